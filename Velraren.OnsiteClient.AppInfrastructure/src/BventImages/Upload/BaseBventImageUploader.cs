/*
 * Base class for the image uploaders of one event. The constructor rejects blank event ids and
 * gets the event's image visitor from BventImageVisitorFactory; the visitor's BasePath is the
 * default local folder. Subclasses implement Upload and use GetRealFullPath to place files
 * locally.
 */
using System;
using System.IO;

namespace Velraren.OnsiteClient.AppInfrastructure.BventImages.Upload
{
    public abstract class BaseBventImageUploader : IBventImageUploader
    {
        public string EventId { get; private set; }
        protected IBventImageVisitor EventImageVisitor { get; private set; }

        protected BaseBventImageUploader(string bventId)
        {
            if (string.IsNullOrWhiteSpace(bventId))
            {
                throw new ArgumentNullException(nameof(bventId));
            }
            EventId = bventId;
            EventImageVisitor = BventImageVisitorFactory.GetEventImageVisitor(bventId);
        }

        /// <summary>
        /// Returns "" for empty input, or when the joined path escapes baseDir; no directories are
        /// created. A path starting with "http" in any case is replaced by Security.GetMd5 of the
        /// whole URL plus the URL's extension. For example, a URL ending in b.png becomes that
        /// value followed by .png.
        /// </summary>
        protected string GetRealFullPath(string localPath, string destDir="")
        {
            if (string.IsNullOrEmpty(localPath))
            {
                return "";
            }
            if (localPath.ToLower().StartsWith("http"))
            {
                string ext = System.IO.Path.GetExtension(localPath);
                localPath = string.Format("{0}{1}", Security.GetMd5(localPath, false), ext);
            }

            var baseDir = (string.IsNullOrEmpty(destDir) ? EventImageVisitor.BasePath : destDir).TrimEnd(new[] { '/', '\\' });
            var fullPath = baseDir + "/" + localPath.Trim(new[] { '/', '\\' });
            var root = Path.GetFullPath(baseDir + "/");
            if (!Path.GetFullPath(fullPath).StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                return "";
            }
            return fullPath;

        }
        public abstract string Upload(string srcPath, string copyNewPathToLocalDir = "");
    }
}

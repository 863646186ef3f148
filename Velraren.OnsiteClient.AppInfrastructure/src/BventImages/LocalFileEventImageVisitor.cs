/*
 * Maps event image paths to files on local disk and loads them, with no network access. The
 * constructor fixes the event's image base directory and its BadgeTemplate subfolder. GetFullPath
 * places a relative path in one of those folders, chosen by image type, and refuses results that
 * escape the chosen folder. Exist, ExistLocalFile, GetImage and TryGetImage first treat the
 * argument as a file path that can be used as is, and only then resolve it through GetFullPath.
 */
using System;
using System.Drawing;
using System.IO;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.Infrastructure;

namespace Velraren.OnsiteClient.AppInfrastructure.BventImages
{
    class LocalFileEventImageVisitor : IBventImageVisitor
    {
        public LocalFileEventImageVisitor(string bventId)
        {
            BventId = bventId;
            BasePath = bventId.GetEventImageBaseDirectory();
            BadgeTemplateBasePath = Path.Combine(BasePath, Constants.DefaultConstant.BadgeTemplateImageDirectoryName);
        }

        public string BventId
        {
            get;
            private set;
        }

        public string BasePath
        {
            get;
            private set;
        }

        public string BadgeTemplateBasePath
        {
            get;
            private set;
        }

        /// <summary>
        /// downloadWidth is ignored here; it belongs to the interface for visitors that download.
        /// </summary>
        public bool Exist(EventImageType type, string path, int downloadWidth = 0)
        {
            if (File.Exists(path))
            {
                return true;
            }
            return File.Exists(GetFullPath(type, path));
        }


        public bool ExistLocalFile(EventImageType type, string path)
        {
            if (File.Exists(path))
            {
                return true;
            }
            return File.Exists(GetFullPath(type, path));

        }



        /// <summary>
        /// Returns an empty string for a blank path, for a result outside the base folder, or on
        /// any exception, which is logged. As a side effect it creates the target's parent
        /// directory. Example: CardDesignCover with "/a.png" trims to "a.png", and the name
        /// GetAvatarRealPath returns is joined under BasePath/BadgeTemplate/Cover. Types other than
        /// the two card-design types go directly under BasePath.
        /// </summary>
        public string GetFullPath(EventImageType type, string path)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(path))
                {
                    return "";
                }
                var fileName = AttendeeExt.GetAvatarRealPath(path.Trim(new[] { '/', '\\', '"' }));
                var localFullPath = "";
                var baseDir = "";

                if (type == EventImageType.CardDesign || type == EventImageType.CardDesignCover)
                {
                    var dir = BadgeTemplateBasePath;
                    if (type == EventImageType.CardDesignCover)
                    {
                        dir = Path.Combine(dir, Constants.DefaultConstant.CoverImageDirectoryName);
                    }
                    baseDir = dir.TrimEnd(new[] { '/', '\\' });
                    localFullPath = baseDir + "/" + fileName;
                }
                else
                {
                    baseDir = BasePath.TrimEnd(new[] { '/', '\\' });
                    localFullPath = baseDir + "/" + fileName;
                }
                if (!IsInsideDirectory(baseDir, localFullPath))
                {
                    return "";
                }
                var dirPath = Path.GetDirectoryName(localFullPath);
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }
                return localFullPath;
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
            return "";
        }

        private static bool IsInsideDirectory(string baseDir, string fullPath)
        {
            // Appending "/" before normalising makes the root end in a separator. So for base
            // avatar, a sibling such as avatar2 is not accepted as inside it. The prefix match
            // ignores case.
            var root = Path.GetFullPath(baseDir + "/");
            return Path.GetFullPath(fullPath).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }



        public Image GetImage(EventImageType type, string path)
        {
            if (File.Exists(path))
            {
                return path.LoadImageFromFileByReadOnly();
            }
            return GetFullPath(type, path).LoadImageFromFileByReadOnly();
        }


        public bool TryGetImage(EventImageType type, string path, out Image img)
        {
            if (File.Exists(path))
            {
                return path.SafeLoadImage(out img);
            }
            return GetFullPath(type, path).SafeLoadImage(out img);
        }
    }
}

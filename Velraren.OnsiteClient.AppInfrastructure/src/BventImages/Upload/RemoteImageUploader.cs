/*
 * Uploads a local file through UploadToFileSite and returns the server's RelativeUrl, or null when
 * no result comes back. When a folder is given, it also copies the source file into that folder
 * under the returned relative path.
 */
using System.IO;

namespace Velraren.OnsiteClient.AppInfrastructure.BventImages.Upload
{
    public class RemoteImageUploader : BaseBventImageUploader
    {
        public RemoteImageUploader(string eid) : base(eid)
        {
        }

        public override string Upload(string srcPath, string copyNewPathToLocalDir = "")
        {
            // A missing source file yields "" with no upload.
            if (string.IsNullOrEmpty(srcPath) || !File.Exists(srcPath))
            {
                return "";
            }
            var uploadInfo = new FileUploadInfo() { File = new FileInfo(srcPath) };
            var resultInfo = uploadInfo.UploadToFileSite();
            if (resultInfo != null && !string.IsNullOrWhiteSpace(copyNewPathToLocalDir))
            {
                // The copy goes to copyNewPathToLocalDir plus RelativeUrl and overwrites any
                // existing file. A path that escapes that folder returns "", even though the
                // upload has already happened.
                var localFullPath = GetRealFullPath(resultInfo.RelativeUrl, copyNewPathToLocalDir);
                if (string.IsNullOrEmpty(localFullPath))
                {
                    return "";
                }
                var dirPath = Path.GetDirectoryName(localFullPath);
                if (!string.IsNullOrEmpty(dirPath))
                {
                    if (!Directory.Exists(dirPath))
                    {
                        Directory.CreateDirectory(dirPath);
                    }
                    File.Copy(srcPath, localFullPath, true);
                }
            }

            return resultInfo?.RelativeUrl;
        }
    }
}

/*
 * Resolves event images the same way as the local visitor, but fills gaps by downloading. When the
 * resolved local file is missing, it builds a URL with GetRemoteFromPart and saves the download to
 * that local path with a WebClient that is disposed after each call. Path mapping, folder creation
 * and the containment check repeat those of LocalFileEventImageVisitor, so both visitors agree on
 * where each image lives. Exist and TryGetImage turn download errors into false, while GetImage
 * lets them reach the caller.
 */
using System;
using System.Drawing;
using System.Net;
using System.IO;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Infrastructure;

namespace Velraren.OnsiteClient.AppInfrastructure.BventImages
{
    class RemoteImageVisitor : IBventImageVisitor
    {
        public RemoteImageVisitor(string bventId)
        {
            this.BventId = bventId;
            BasePath = bventId.GetEventImageBaseDirectory();
            BadgeTemplateBasePath = Path.Combine(BasePath, Constants.DefaultConstant.BadgeTemplateImageDirectoryName);
        }

        public string BventId
        {
            get;
            private set;
        }



        public string BasePath { get; private set; }
        public string BadgeTemplateBasePath { get; private set; }


        /// <summary>
        /// Example: with the file absent, a successful download makes the final File.Exists true,
        /// while any exception during the download returns false. downloadWidth is passed on to
        /// GetRemoteFromPart.
        /// </summary>
        public bool Exist(EventImageType type, string path, int downloadWidth = 0)
        {
            if (File.Exists(path))
            {
                return true;
            }
            var realFullPath = GetFullPath(type, path);
            if (!File.Exists(realFullPath))
            {
                try
                {
                    var remoteUrl = path.GetRemoteFromPart(downloadWidth); ;
                    using (var webClient = new WebClient())
                    {
                        webClient.DownloadFile(remoteUrl, realFullPath);
                    }

                    return File.Exists(realFullPath);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            // Reached when the resolved file is already on disk, with no network call.
            return true;
        }


        /// <summary>
        /// Same checks as Exist, but it never downloads.
        /// </summary>
        public bool ExistLocalFile(EventImageType type, string path)
        {
            if (File.Exists(path))
            {
                return true;
            }
            var realFullPath = GetFullPath(type, path);
            return File.Exists(realFullPath);
        }




        /// <summary>
        /// Kept identical to the local visitor's GetFullPath. It returns empty for a blank path, an
        /// escaping result or an exception, and it creates the parent directory.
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

        /// <summary>
        /// The trailing "/" stops a sibling folder whose name merely starts with the base name from
        /// passing. The comparison ignores case.
        /// </summary>
        private static bool IsInsideDirectory(string baseDir, string fullPath)
        {
            var root = Path.GetFullPath(baseDir + "/");
            return Path.GetFullPath(fullPath).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }


        /// <summary>
        /// Unlike TryGetImage, download failures here are not caught and reach the caller as
        /// exceptions.
        /// </summary>
        public Image GetImage(EventImageType type, string path)
        {
            if (File.Exists(path))
            {
                return path.LoadImageFromFileByReadOnly();
            }
            var localFullPath = GetFullPath(type, path);
            if (File.Exists(localFullPath))
            {
                return localFullPath.LoadImageFromFileByReadOnly();
            }
            // No width argument is passed to GetRemoteFromPart here, unlike in Exist.
            var remoteUrl = path.GetRemoteFromPart(); ;
            using (var webClient = new WebClient())
            {
                webClient.DownloadFile(remoteUrl, localFullPath);
            }

            return localFullPath.LoadImageFromFileByReadOnly();
        }


        public bool TryGetImage(EventImageType type, string path, out Image img)
        {
            if (File.Exists(path))
            {
                return path.SafeLoadImage(out img);
            }
            var localFullPath = GetFullPath(type, path);
            // A file that is missing or fails to load triggers a download over that path. Only a
            // second SafeLoadImage failure, after the download, returns false.
            if (!localFullPath.SafeLoadImage(out img))
            {
                var remoteUrl = path.GetRemoteFromPart();
                using (var webClient = new WebClient())
                {
                    try
                    {
                        webClient.DownloadFile(remoteUrl, localFullPath);
                    }
                    catch (Exception e)
                    {
                        // Download errors are logged and reported as false instead of being
                        // thrown.
                        Logger.Error(e);
                        return false;
                    }
                }
                return localFullPath.SafeLoadImage(out img);
            }
            return true;
        }
    }
}

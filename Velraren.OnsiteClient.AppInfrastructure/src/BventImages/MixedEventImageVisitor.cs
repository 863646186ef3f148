/*
 * Joins the local-file and remote visitors for one event: reads try the local disk first and fall
 * back to the remote visitor, which may download. When a remote read succeeds, a copy is written
 * to the local path so later reads stay local. GetFullPath and the base directories come from the
 * local visitor.
 */
using System;
using System.Drawing;
using System.IO;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Infrastructure;
namespace Velraren.OnsiteClient.AppInfrastructure.BventImages
{
    class MixedEventImageVisitor : IBventImageVisitor
    {
        private readonly IBventImageVisitor _localFileVisitor;
        private readonly IBventImageVisitor _remoteVisitor;
        public MixedEventImageVisitor(string eid)
        {
            BventId = eid;
            _localFileVisitor = new LocalFileEventImageVisitor(eid);
            _remoteVisitor = new RemoteImageVisitor(eid);
            this.BasePath = _localFileVisitor.BasePath;
            BadgeTemplateBasePath = _localFileVisitor.BadgeTemplateBasePath;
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
        public string BadgeTemplateBasePath { get; private set; }


        public string GetFullPath(EventImageType type, string path)
        {
            return _localFileVisitor.GetFullPath(type, path);
        }

        public Image GetImage(EventImageType type, string path)
        {
            Image img;
            if (TryGetImage(type, path, out img))
            {
                return img;
            }
            else
            {
                // Returns null rather than throwing when neither source yields an image.
                return null;
            }
        }

        public bool TryGetImage(EventImageType type, string path, out Image img)
        {
            img = null;
            if (_localFileVisitor.TryGetImage(type, path, out img))
            {
                return true;
            }
            else if (_remoteVisitor.TryGetImage(type, path, out img))
            {
                try
                {
                    // It saves a new Bitmap built from img, only when no file exists there yet.
                    // The copy is disposed while img itself goes back to the caller.
                    var localFilePath = GetFullPath(type, path);
                    if (!File.Exists(localFilePath))
                    {
                        using (var tmpImg = new Bitmap(img))
                        {
                            tmpImg.Save(localFilePath);

                        }
                    }
                }
                catch (Exception e)
                {
                    // A failure to cache is logged but does not fail the read, since img was
                    // already obtained.
                    Logger.Error(e);
                }
                return true;
            }
            return false;
        }



        public bool Exist(EventImageType type, string path, int downloadWidth = 0)
        {
            if (_localFileVisitor.Exist(type, path, downloadWidth))
            {
                return true;
            }
            // The remote Exist may download the file into the local path as a side effect.
            return _remoteVisitor.Exist(type, path, downloadWidth);
        }

        public bool ExistLocalFile(EventImageType type, string path)
        {
            // Checks the disk only, never the network, and passes no download width.
            return _localFileVisitor.Exist(type, path, 0);
        }
    }
}

/*
 * Reads the first image's absolute URL from a JSON array of image field values, and queues a
 * remote image for download into the event's local image folder. GetAbsoluteUrlByJson logs any
 * parse error and returns an empty string. AddImgDownloadQueue builds the local path under the
 * event's base directory, checks that it stays inside that directory, and passes a SynImage to the
 * shared ImageDownloader instance.
 */
using System.IO;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Infrastructure;
using Newtonsoft.Json;

namespace Velraren.OnsiteClient.AppInfrastructure.BventImages.Download
{
    /// <summary>
    /// 图片类型字段保存数据类扩展方法
    /// </summary>
    public static class DownLoadImageExtentions
    {
        /// <summary>
        /// 转换为ImageFieldValue对象
        /// </summary>
        /// <param name="fileInfoJson"></param>
        /// <returns></returns>
        public static string GetAbsoluteUrlByJson(string fileInfoJson)
        {
            // A deserialization failure is logged together with the input JSON, and the method
            // then returns the empty-string result.
            try
            {
                var imageFieldValues = JsonConvert.DeserializeObject<ImageFieldValue[]>(fileInfoJson);
                // A null result (for example, the JSON literal null) or an empty array also
                // returns an empty string.
                if (imageFieldValues != null && imageFieldValues.Length > 0)
                {
                    return imageFieldValues[0].AbsoluteUrl;
                }
            }
            catch (System.Exception e)
            {
                Logger.Error("DownLoadImageExtentions:" + fileInfoJson,e);
            }
            return "";
        }

        public static void AddImgDownloadQueue(this string bventId, string fileId)
        {
            // Trailing slashes and backslashes are trimmed so that joining with "/" leaves exactly
            // one separator.
            var baseDir = bventId.GetEventImageBaseDirectory().TrimEnd(new[] { '/', '\\' });
            var localPath = baseDir + "/" + fileId;
            var root = Path.GetFullPath(baseDir + "/");
            // The resolved local path must start with the resolved base directory. A fileId such
            // as "../x" resolves outside it, and the image is then not queued.
            if (!Path.GetFullPath(localPath).StartsWith(root, System.StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            var downloader = ImageDownloader.Instance;
            var image = new SynImage()
            {
                BventId = bventId,
                ImageKey = fileId,
                LocalPath = localPath,
                RemoteUrl = fileId.GetRemoteFromPart(320),
            };
            downloader.AddNewImage(image);
        }
    }
}

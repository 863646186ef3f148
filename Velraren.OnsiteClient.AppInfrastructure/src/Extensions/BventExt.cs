/*
 * Helpers for a Bvent: they build remote file URLs from the configured file site, map event ids to
 * local image folders under the application directory, copy and load images there, and check or
 * decode check-in codes. The folder helpers chain: the card design cover folder sits inside the
 * badge template folder, which sits inside the per-event image folder. Each level is created on
 * first request, so merely asking for a path touches the disk. The QR code logo methods share one
 * fixed file name in the event folder, so save, load, check and clear all act on the same file.
 */
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using static Velraren.OnsiteClient.Infrastructure.Regexs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Velraren.OnsiteClient.AppInfrastructure.Extensions
{
    public static class BventExt
    {
        /// <summary>
        /// Only a master Bvent can redirect to a check-in point's bound event: a master with a
        /// point whose BindBventId is 'B2' returns 'B2'. A blank binding, a null point or a
        /// non-master Bvent all fall back to MainBventId.
        /// </summary>
        public static string GetCheckinPointBventId(Bvent bvent, CheckinPoint checkinPoint)
        {
            if (bvent.IsMaster)
            {
                if (checkinPoint != null)
                {
                    if (!checkinPoint.BindBventId.IsNullOrWhiteSpace())
                    {
                        return checkinPoint.BindBventId;
                    }
                    else
                    {
                        return bvent.MainBventId;
                    }
                }
                else
                {
                    return bvent.MainBventId;
                }
            }
            else
            {
                return bvent.MainBventId;
            }
        }
       

        public static string GetRemoteFromPart(this string filename, int width = 0)
        {
            if (string.IsNullOrEmpty(filename))
            {
                return null;
            }
            string w = "";
            if (width > 0)
            {
                w = $"?width={width}";
            }
            if (IsWebFile(filename))
            {
                return filename;
            }
            return string.Format("{0}/{1}{2}", Builtin.Application.GetFileSiteUri().TrimEnd('/').Trim(),
                filename.TrimStart('/').Trim(), w);
        }

        /// <summary>
        /// Downloads the bytes synchronously and copies the decoded bitmap into a new Bitmap, so
        /// the returned image no longer needs the disposed memory stream. Any network or decoding
        /// failure yields null instead of an exception.
        /// </summary>
        public static System.Drawing.Bitmap LoadImageFromRemoteUrl(string remoteUrl)
        {
            try
            {
#pragma warning disable SYSLIB0014 // 类型或成员已过时
                using (System.Net.WebClient wc = new System.Net.WebClient())
                {
                    using (var sr = new MemoryStream(wc.DownloadData(remoteUrl)))
                    {
                        using (var img = new System.Drawing.Bitmap(sr))
                        {
                            return new System.Drawing.Bitmap(img);
                        }
                    }
                }
#pragma warning restore SYSLIB0014 // 类型或成员已过时
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Unlike the extension overload, the base URI is prepended as given with no separator
        /// inserted, and both leading and trailing slashes are stripped from the name, so the
        /// caller's base must supply any '/'.
        /// </summary>
        public static string GetRemoteFromPart(string filename, string imgServerBaseUri)
        {
            if (string.IsNullOrEmpty(filename))
            {
                return null;
            }
            if (IsWebFile(filename))
            {
                return filename;
            }
            return string.Format("{0}{1}", imgServerBaseUri, filename.Trim('/').Trim());
        }

        /// <summary>
        /// Builds a resize URL from the default avatar max width with height 0: if that width were
        /// 200, 'a/b.jpg' becomes '{site}/200x0/crop_true/a/b.jpg?allowRedirect=false'. Absolute
        /// http(s) URLs pass through unchanged.
        /// </summary>
        public static string GetCompressedImageUrl(string partUrl)
        {
            if (IsWebFile(partUrl))
            {
                return partUrl;
            }
            var width = Builtin.DefaultDownAttendeeAvatarImageMaxWidth;

            return string.Format("{0}/{1}x0/crop_true/{2}?allowRedirect=false", Builtin.Application.GetFileSiteUri().TrimEnd('/').Trim(),
                width, partUrl.TrimStart('/').Trim());
        }

        /// <summary>
        /// Slashes and backslashes are trimmed from both ends first, because Path.Combine would
        /// treat a rooted part such as '\a.png' as absolute and drop the event folder. A null or
        /// empty path is returned as is.
        /// </summary>
        public static string GetEventImageFullPath(string bventId, string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                var baseDir = GetEventImageBaseDirectory(bventId);
                return Path.Combine(baseDir, path.Trim('/', '\\'));
            }
            else
            {
                return path;
            }
        }

        /// <summary>
        /// Throws for a null Bvent rather than building a folder from a null id.
        /// </summary>
        internal static string GetEventImageBaseDirectory(this Bvent bvent)
        {
            if (bvent == null)
            {
                throw new ArgumentNullException();
            }
            return GetEventImageBaseDirectory(bvent.Id);
        }

        /// <summary>
        /// Returns {app base}\{EventImageBaseDirectoryName}\{eventId}\ with a trailing separator
        /// and creates it if missing, so every caller gets a directory that exists.
        /// </summary>
        internal static string GetEventImageBaseDirectory(this string eventId)
        {
            var basedir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, $"{DefaultConstant.EventImageBaseDirectoryName}\\{eventId}\\");
            if (!Directory.Exists(basedir))
            {
                Directory.CreateDirectory(basedir);
            }
            return basedir;
        }

        internal static string GetEventCardDesignImageBaseDirectory(this Bvent bvent)
        {
            if (bvent == null)
            {
                throw new ArgumentNullException();
            }
            return GetEventCardDesignImageBaseDirectory(bvent.Id);
        }

        /// <summary>
        /// A blank id falls back to the selected Bvent id from the client settings before the
        /// BadgeTemplate subfolder is resolved and created.
        /// </summary>
        internal static string GetEventCardDesignImageBaseDirectory(string eid)
        {
            if (eid.IsNullOrWhiteSpace())
            {
                eid = ClientRuntimes.Settings?.SelectedBventId;
            }
            var basedir = Path.Combine(GetEventImageBaseDirectory(eid), $"BadgeTemplate");
            if (!Directory.Exists(basedir))
            {
                Directory.CreateDirectory(basedir);
            }
            return basedir;
        }

        /// <summary>
        /// Resolves BadgeTemplate\Cover under the event folder, creating each missing level on the
        /// way.
        /// </summary>
        public static string GetEventCardDesignCoverImageBaseDirectory(string eid)
        {
            var basedir = Path.Combine(GetEventCardDesignImageBaseDirectory(eid), $"Cover");
            if (!Directory.Exists(basedir))
            {
                Directory.CreateDirectory(basedir);
            }
            return basedir;
        }

        /// <summary>
        /// True when the path begins with the event's WebFiles folder, compared as a plain
        /// case-insensitive string prefix; a null Bvent or empty path gives false. Resolving the
        /// event folder creates it if absent.
        /// </summary>
        public static bool IsThisEventWebFileDirectory(this Bvent e, string path)
        {
            if (e == null || string.IsNullOrEmpty(path))
            {
                return false;
            }
            var webfileDir = Path.Combine(GetEventImageBaseDirectory(e), $"WebFiles");
            return path.StartsWith(webfileDir, StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool IsWebFile(this string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            return path.StartsWith("http://", StringComparison.InvariantCultureIgnoreCase) || path.StartsWith("https://", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// 将文件拷贝到会议图片目录，如果不存在就自动创建
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <returns></returns>
        public static string SaveFileToImageCatalog(this Bvent bvent, string sourcePath, string rename = "")
        {
            if (bvent == null)
                throw new ArgumentNullException(nameof(bvent));
            // A missing source file is rejected before the event folder is touched.
            if (string.IsNullOrEmpty(sourcePath)
                || !File.Exists(sourcePath))
                throw new ArgumentException("无效的源文件路径或者源文件不存在！");

            var name = Path.GetFileName(sourcePath);

            var baseDir = GetEventImageBaseDirectory(bvent.Id);

            if (!Directory.Exists(baseDir))
            {
                Directory.CreateDirectory(baseDir);
            }
            // The destination is the rename when one is given, else the source's own file name;
            // the copy overwrites an existing file of that name, and the full destination path is
            // returned.
            baseDir = Path.Combine(baseDir, !string.IsNullOrEmpty(rename) ? rename : name);

            File.Copy(sourcePath, baseDir, true);

            return baseDir;
        }

        public static bool IsBuiltinImage(this string relativePath)
        {
            if (string.IsNullOrWhiteSpace(relativePath))
            {
                return false;
            }
            // Only a forward-slash '../images/' prefix, in any letter case, marks a built-in
            // image; blank input is false.
            return relativePath.StartsWith(@"../images/", StringComparison.OrdinalIgnoreCase);



        }

        /// <summary>
        /// 查询并且加载二维码logo
        /// </summary>
        /// <param name="e"></param>
        /// <param name="logo"></param>
        /// <returns></returns>
        public static bool TryLoadQrCodeLogo(this Bvent e, out Image logo)
        {
            logo = null;
            // Existence is checked first, so a missing logo returns false without logging; only
            // read failures are logged.
            if (e.HasQrCodeLogo())
            {
                try
                {
                    var path = Path.Combine(e.GetEventImageBaseDirectory(), EventConstant.EventQrCodeLogoName);
                    logo = ImageHelper.LoadImageFromFileByReadOnly(path);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Error(new Exception("加载二维码自定义LOGO失败", ex));
                    return false;
                }
            }
            return false;
        }

        public static bool HasQrCodeLogo(this Bvent e)
        {
            var path = Path.Combine(e.GetEventImageBaseDirectory(), EventConstant.EventQrCodeLogoName);
            return File.Exists(path);
        }

        /// <summary>
        /// 保存到目录 
        /// </summary>
        /// <param name="e"></param>
        /// <param name="sourcePath">源文件路径</param>
        /// <returns></returns>
        public static string SaveQrCodeLogo(this Bvent e, string sourcePath)
        {
            // Copying under EventConstant.EventQrCodeLogoName replaces any earlier logo, because
            // the copy overwrites.
            return e.SaveFileToImageCatalog(sourcePath, EventConstant.EventQrCodeLogoName);
        }

        public static void ClearQrCodeLogo(this Bvent e)
        {
            var path = Path.Combine(e.GetEventImageBaseDirectory(), EventConstant.EventQrCodeLogoName);
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// 尝试读取会议下面的图片
        /// </summary>
        /// <param name="e"></param>
        /// <param name="imgName"></param>
        /// <param name="img"></param>
        /// <returns></returns>
        public static bool TryLoadEventImage(this Bvent e, string imgName, out Image img)
        {
            img = null;
            if (string.IsNullOrEmpty(imgName))
            {
                return false;
            }
            try
            {
                // Forward slashes become backslashes and leading ones are stripped so Path.Combine
                // keeps the event folder: '/img/a.png' becomes 'img\a.png'. A null Bvent throws
                // inside the try and is logged with 'null' as its title.
                imgName = imgName.Replace("/", "\\").TrimStart('\\');
                var path = Path.Combine(e.GetEventImageBaseDirectory(), imgName);
                if (File.Exists(path))
                {
                    img = ImageHelper.LoadImageFromFileByReadOnly(path);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(new Exception($"加载会议{(e == null ? "null" : e.Title)}下面的图片{imgName}出错！", ex));
                return false;
            }
            return false;
        }


        /// <summary>
        /// Null-safe: a null Bvent is neither an exhibition nor, below, a light event.
        /// </summary>
        public static bool IsExhibition(this Bvent bvent)
        {
            return bvent != null && bvent.IndustryType == IndustryType.Exhibition.Code;
        }

        public static bool IsLightBvent(this Bvent bvent)
        {
            return bvent != null && bvent.RelationType == RelationType.LightEvent.Code;
        }
        /// <summary>
        /// 根据情境获取对应的流程类型
        /// </summary>
        /// <param name="bvent"></param>
        /// <returns></returns>
        public static string GetProcessType(this Bvent bvent)
        {
            // Light events map to the lite registration process, and every other relation type
            // maps to the standard registration code.
            var processType = ProcessTypeEnum.Registration.Code;
            if (bvent.RelationType == RelationType.LightEvent.Code)
            {
                processType = ProcessTypeEnum.LiteRegistration.Code;//轻会议专用流程
            }
            else
            {
                processType = ProcessTypeEnum.Registration.Code;
            }
            return processType;
        }

        /// <summary>
        /// 检测账号是否合法
        /// </summary>
        /// <param name="input"></param>
        /// <param name="bvent"></param>
        /// <returns></returns>
        public static bool IsValidCheckInCode(this Bvent bvent, ref string input)
        {
            bool isvalid = false;
            if (!string.IsNullOrWhiteSpace(input))
            {
                // Input matching NumberRegex is accepted only at length 12 or 19 and is left
                // unchanged; the dynamic e-ticket branch is never tried for it.
                if (NumberRegex.IsMatch(input))
                {
                    return input.Length == 12 || input.Length == 19;
                }
                else if (bvent.EtticketType == BventConstans.EtticketTypeDynamic)
                {
                    // Only Bvents of the dynamic e-ticket type try to decode a signed code; any
                    // other text is rejected.
                    var match = EticketRegex.Match(input);
                    if (match.Success)
                    {
                        try
                        {
                            var s = match.Value;
                            // Splitting the match on the three markers yields four parts: the text
                            // before '?u=', the ticket number, the millisecond timestamp and the
                            // signature. For example, '...?u=A1&ts=1000&s=X' gives [..., 'A1',
                            // '1000', 'X'].
                            var arr = s.Split(new[] { "?u=", "&ts=", "&s=" }, System.StringSplitOptions.None);
                            // The ref input is replaced by the ticket number before the signature
                            // is checked, so the caller sees the bare number even when validation
                            // fails.
                            input = arr[1]; //取出票号
                            var timestamp = arr[2];
                            var passwd = arr[3];
                            DateTime time = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                            time = time.AddMilliseconds(Convert.ToInt64(timestamp)); //时间戳转换为本地时间
                            time = time.ToLocalTime();
                            // The signed object holds u, ts and the Bvent's secret key; Sign
                            // orders them by name, so the hashed string is the secret, then ts,
                            // then u.
                            var jo = new JObject();
                            jo.Add("u", input);
                            jo.Add("ts", timestamp);
                            jo.Add("secret", bvent.EtticketSecretKey);
                            var p = Sign(jo, bvent.EtticketAlgorithm.Value);//生成密码，并与密码进行比较
                            isvalid = p == passwd;
                        }
                        catch (Exception e)
                        {
                            // Bad timestamps, missing parts or hashing errors are logged and leave
                            // the result false.
                            Logger.Error("CheckEticket", e);
                        }
                    }

                }

            }
            return isvalid;
        }

        public static string Sign(JObject codeInfo, int algorithm)
        {
            // Property values are concatenated without separators in name order, so {u:'A1',
            // ts:'1000', secret:'K'} hashes 'K1000A1'. Algorithm 1 selects MD5 and any other value
            // selects SHA-256.
            var pro = codeInfo.Properties().OrderBy(x => x.Name).Select(x => x.Value);
            var docstr = string.Join(string.Empty, pro);
            if (algorithm == 1) //Md5
            {
                return docstr.ToMd5();
            }
            else //SHA256
            {
                return docstr.ToSHA256();
            }
        }
    }
}

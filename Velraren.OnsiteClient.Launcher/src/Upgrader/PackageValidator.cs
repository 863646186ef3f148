/*
 * Reads the upgrade channel and API server address from the appSettings of an executable beside
 * the launcher, and falls back to fixed defaults when the file or key cannot be read. It also
 * fetches text over HTTP GET and joins a base URL with a link. The helpers share no state, and
 * each settings read opens the configuration again. It also declares a two-value HttpMethod enum.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.Launcher.Upgrader
{
    public class PackageValidator
    {
        private string GetUrlContent(Uri url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.ContentType = "application/x-www-form-urlencoded";
            request.Method = "GET";
            request.Timeout = 10000; // 10秒超时
            // GetResponse throws on a timeout or an error status, and nothing here catches it, so
            // the caller gets the exception.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            {
                // The body is decoded as UTF-8 whatever charset the response declares.
                Encoding encoding = System.Text.Encoding.UTF8;
                using (StreamReader reader = new StreamReader(stream, encoding))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        private string GetAppFullPath()
        {
            string targetName = "31会议助手.exe";
            // The name is resolved against the AppDomain base directory, not the working
            // directory.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, targetName);
        }

        // 取得应用设置的升级渠道
        private string GetUpgradeVersionKey()
        {
            string versionKey = "";
            try
            {
                System.Configuration.Configuration configuration = ConfigurationManager.OpenExeConfiguration(GetAppFullPath());

                // A missing key makes the indexer return null and .Value throw; the empty catch
                // turns that, or a failed open, into the default below.
                versionKey = configuration.AppSettings.Settings["UpgradeKey"].Value;
            }
            catch { }
            if (!String.IsNullOrEmpty(versionKey))
            {
                return versionKey;
            }
            else
            {
                return "pc";
            }
        }
        // 取得应用程序设置的服务器API地址
        private string GetApiServerUrl()
        {
            string apiUrl = "";
            try
            {
                System.Configuration.Configuration configuration = ConfigurationManager.OpenExeConfiguration(GetAppFullPath());

                apiUrl = configuration.AppSettings.Settings["ApiSiteUri"].Value;
            }
            catch { }
            if (!String.IsNullOrEmpty(apiUrl))
            {
                return apiUrl;
            }
            else
            {
                return "https://gateway.example";
            }
        }

        // 合并URL路径
        private string CombineUrl(string start, string end)
        {
            // 网络路径不做处理
            if (end.StartsWith("http://") || end.StartsWith("https://"))
            {
                return end;
            }
            else if (end.StartsWith("/")) //绝对路径处理
            {
                int hostEnd = start.IndexOf("/", 8);
                return (hostEnd >= 0 ? start.Substring(0, hostEnd) : start) + end;
            }
            else if (end.StartsWith("?")) //参数路径处理
            {
                if (start.IndexOf("?") >= 0)
                {
                    return start.Substring(0, start.IndexOf("?")) + end;
                }
                else
                {
                    return start + end;
                }
            }
            else //相对路径处理
            {
                return start.Substring(0, start.LastIndexOf("/") + 1) + end;
            }
        }

    }

    public enum HttpMethod
    {
        GET = 0,
        POST = 1
    }
}

/*
 * Uploads files to the configured file site as multipart form posts, and tells whether a path is a
 * local temp file. Upload opens a local file, rewinds it and passes it with a RequestFileModel to
 * UploadFile. UploadFile reads the whole stream into memory, adds the model's fields as text parts
 * plus one 'file' part, posts synchronously and returns the raw response text. Upload then reads
 * relativeUrl from that JSON.
 */
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;



namespace Velraren.OnsiteClient.AppInfrastructure.Extensions
{
    /// <summary>
    /// Metadata sent as form fields alongside the file; null strings go out as empty text, and File
    /// only supplies the uploaded part's file name.
    /// </summary>
    public class RequestFileModel
    {
        public FileInfo File { get; set; }
        public string Id { get; set; }
        /// <summary>
        ///  FileController   OnSiteClient
        /// </summary>
        public string ReFld { get; set; }
        public string RefType { get; set; }
        /// <summary>
        /// bventid
        /// </summary>
        public string BventId { get; set; }
        public string Remarks { get; set; }
        public bool UseOriginName { get; set; } = true;

    }
    public static class FileExtension
    {
        /// <summary>
        /// 上传文件到服务器端
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string Upload(string fileName, string path)
        {
            //type一定要大写。如果传image smile等，都是错误。(生成不了缩略图)
            string extName = Path.GetExtension(fileName).ToUpper().TrimStart('.');
            using (FileStream fs = System.IO.File.OpenRead(path))
            {
                fs.Seek(0, SeekOrigin.Begin);//文件流定位到开始位置

                try
                {
                    // refId is always 'OnSiteClient' here, and the remote file name comes from
                    // fileName, not from path; a blank fileName leaves File null.
                    string fileSite = Builtin.Application.GetFileSiteUri();
                    //FileController    OnSiteClient
                    var retjson = FileExtension.UploadFile(new RequestFileModel() { ReFld ="OnSiteClient", File = string.IsNullOrEmpty(fileName) ? null : new FileInfo(fileName) }, fs, fileSite);
                    var jo = JObject.Parse(retjson);
                    // The response must be JSON containing relativeUrl; any failure is rethrown as
                    // a plain Exception whose message holds the full text of the original.
                    return jo["relativeUrl"].ToString();
                }
                catch (System.Exception e)
                {

                    throw new Exception("上传文件出错" + e.ToString());
                }
            }

        }

        

        public static string UploadFile(RequestFileModel model, Stream stream, string fileSite)
        {
            // This sets the process-wide TLS protocols, which also governs other HTTP calls in the
            // process, such as the WebClient downloads.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
            string result = "";
            // The buffer is sized from stream.Length and filled from the current position, so the
            // stream must be seekable and positioned at its start, which Upload ensures with Seek.
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, bytes.Length);
            //读流
            HttpMessageHandler messageHandle = new HttpClientHandler();
            using (HttpClient httpClient = new HttpClient(messageHandle))
            using (MultipartFormDataContent multiContent = new MultipartFormDataContent())
            {
                var dic = new KeyValuePair<string, string>[] {
                    new KeyValuePair<string,string>("id",model.Id??""),
                    new KeyValuePair<string,string>("refId",model.ReFld??""),
                    new KeyValuePair<string, string>( "refType",model.RefType??""),
                    new KeyValuePair<string, string>( "bventId",model. BventId??""),
                    new KeyValuePair<string,string>("remarks",model.Remarks??"" ),
                    new KeyValuePair<string,string>("useOriginName", model.UseOriginName.ToString() )

                };

                foreach (var item in dic)
                {
                    var s = item.Value;
                    var sc = new StringContent(s);
                    // Field names are sent wrapped in quotes, and useOriginName goes as 'True' or
                    // 'False'.
                    multiContent.Add(sc, $"\"{item.Key}\"");
                }

                // Without a FileInfo the file part is named 'a.jpg'.
                multiContent.Add(new ByteArrayContent(bytes), "file", model.File?.Name ?? "a.jpg");

                // Blocks on the async post and returns the body text for the caller to parse.
                result = httpClient.PostAsync(fileSite, multiContent).Result.Content.ReadAsStringAsync().Result;
            }
            return result;
        }

        public static bool IsLocalTempFile(this string fullPath)
        {
            if (!string.IsNullOrWhiteSpace(fullPath))
            {
                var dir = Path.GetDirectoryName(fullPath);
                // Only files directly in the temp directory count: the parent folder must equal
                // DefaultConstant.TempDirectoryPath ignoring case, so subfolders or a differing
                // trailing separator do not match.
                return !string.IsNullOrWhiteSpace(dir) && dir.Equals(DefaultConstant.TempDirectoryPath, StringComparison.OrdinalIgnoreCase);
            }
            return false;
        }
    }
}

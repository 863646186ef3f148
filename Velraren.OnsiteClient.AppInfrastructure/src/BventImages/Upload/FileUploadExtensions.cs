/*
 * Uploads a local file to the file site as a multipart form POST and parses the JSON reply into a
 * FileUploadResultInfo. The string overload checks that the path exists, wraps it in a
 * FileUploadInfo with only File set, and then calls the model overload. That overload reads the
 * whole file into memory, adds the metadata fields and the file part, and blocks until the HTTP
 * response has been read.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using static Velraren.OnsiteClient.AppInfrastructure.Builtin;
using Newtonsoft.Json;

namespace Velraren.OnsiteClient.AppInfrastructure.BventImages.Upload
{
    public static class FileUploadExtensions
    {
        public static FileUploadResultInfo UploadToFileSite(this FileUploadInfo model)
        {
            var settings = ClientRuntimes.Settings;

            byte[] fileBuffer;
            //打开文件，转换为流
            using (var fileStream = new FileStream(model.File.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // The buffer is sized to the whole file length. FileShare.ReadWrite lets the file
                // be opened even while another process has it open for writing.
                fileBuffer = new byte[fileStream.Length];
                fileStream.Read(fileBuffer, 0, fileBuffer.Length);
            }

            using (var client = new HttpClient())
            {
                using (var formDataContent = new MultipartFormDataContent())
                {
                    //提交的其他参数
                    //使用引号，避免Web API服务器端收到null
                    var parameters = new[]
                    {
                        new KeyValuePair<string, string>("id", model.Id??""),
                        new KeyValuePair<string, string>("refId", model.RefId ?? ""),
                        new KeyValuePair<string, string>("refType", model.RefType ?? ""),
                        new KeyValuePair<string, string>("bventId", model.BventId ?? ""),
                        new KeyValuePair<string, string>("remarks", model.Remarks ?? ""),
                        new KeyValuePair<string, string>("useOriginName", model.UseOriginName.ToString()),
                    };

                    // Null metadata values are sent as empty strings, so every field is always
                    // present in the form.
                    foreach (var parameter in parameters)
                    {
                        formDataContent.Add(new StringContent(parameter.Value), $"\"{parameter.Key}\"");
                    }

                    //文件
                    formDataContent.Add(new ByteArrayContent(fileBuffer), "file", model.File.Name);

                    var fileSiteUri = Builtin.Application.GetFileSiteUri();
                    //提交
                    var postTask = client.PostAsync(fileSiteUri, formDataContent);
                    // Result blocks the calling thread until the POST completes, and the reply
                    // body is then read synchronously as well.
                    var content = postTask.Result.Content;
                    var strContent = content.ReadAsStringAsync().Result;
                    return JsonConvert.DeserializeObject<FileUploadResultInfo>(strContent);
                }
            }
        }
        public static FileUploadResultInfo UploadToFileSite(this string srcFullPath)
        {
            if (!File.Exists(srcFullPath))
            {
                // A missing path throws FileNotFoundException before any request is made.
                throw new FileNotFoundException();
            }
            
            // Only File is set, so id, refId, refType, bventId and remarks are all sent as empty
            // strings.
            return UploadToFileSite(new FileUploadInfo() { File = new FileInfo(srcFullPath) });
        }
    }
}

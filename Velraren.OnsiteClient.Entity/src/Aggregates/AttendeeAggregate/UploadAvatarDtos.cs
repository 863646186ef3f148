/*
 * Defines the request and response shapes for uploading an image. UploadAvatarRequest carries the
 * event id, file name, the image as a Base64 string, the attendee id and a remark.
 * UploadAvatarResponse returns the stored file's id, its absolute, relative and full paths,
 * storage details, transcode state, byte length and upload metadata.
 */
using System;
using Velraren.OnsiteClient.Entity;

namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    /// <summary>
    /// 上传图片请求参数
    /// </summary>
    public class UploadAvatarRequest
    {
        /// <summary>
        /// 会议ID
        /// </summary>
        public string BventId { get; set; }

        /// <summary>
        /// 文件名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 将图片流转为base64的字符串
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// 参会人id
        /// </summary>
        public string AttendeeId { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }

    /// <summary>
    /// 返回图片上传的参数
    /// </summary>
    public class UploadAvatarResponse
    {

        public string Id { get; set; }
        public string AbsoluteUrl { get; set; }
        public string TranscodePath { get; set; }
        /// <summary>
        /// Transcode state is a bare int; no enumeration for its values is given here.
        /// </summary>
        public int TranscodeStatus { get; set; }
        public string StoragePath { get; set; }
        public string Mime { get; set; }
        public DateTime CreatedDate { get; set; }
        public string BventId { get; set; }
        public string Password { get; set; }
        public string Remarks { get; set; }
        public string TaskId { get; set; }
        public string RefType { get; set; }
        public string RelativeUrl { get; set; }
        /// <summary>
        /// StorageType comes from the Velraren.OnsiteClient.Entity namespace imported above.
        /// </summary>
        public StorageType StorageType { get; set; }
        public string FileName { get; set; }
        public string Extension { get; set; }
        public bool IsImage { get; set; }
        /// <summary>
        /// Held as a long, so lengths beyond the int range still fit.
        /// </summary>
        public long ByteLength { get; set; }
        public string UploadedBy { get; set; }
        public string RefId { get; set; }

        public string FullPath { get; set; }
    }
}

/*
 * Carries the record returned after a file such as an avatar is uploaded: where it is stored, the
 * URLs and paths that reach it, and what kind of file it is.
 */
using System;

namespace OnsiteClient.Entity.AddAttendee
{
    public class UploadAvatarResponseViewModel
    {
        public string id { get; set; }
        public string absoluteUrl { get; set; }
        public string transcodePath { get; set; }
        public int transcodeStatus { get; set; }
        public string storagePath { get; set; }
        public string mime { get; set; }
        public DateTime createdDate { get; set; }
        public string bventId { get; set; }
        public string password { get; set; }
        public string remarks { get; set; }
        public string taskId { get; set; }
        public string refType { get; set; }
        public string relativeUrl { get; set; }
        /// <summary>
        /// Stored as a plain int; the StorageType enum in this document numbers providers from
        /// LocalSystem 0 to Huawei 5.
        /// </summary>
        public int storageType { get; set; }
        public string fileName { get; set; }
        public string extension { get; set; }
        public bool isImage { get; set; }
        /// <summary>
        /// A long, so sizes past int's limit of 2,147,483,647 bytes, about 2 GB, still fit.
        /// </summary>
        public long byteLength { get; set; }
        public string uploadedBy { get; set; }
        public string refId { get; set; }
        public string fullPath { get; set; }
    }
}

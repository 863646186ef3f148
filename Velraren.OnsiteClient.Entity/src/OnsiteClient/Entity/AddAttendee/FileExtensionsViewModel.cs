/*
 * Holds a named group of file extensions as a code, label and value, plus a list where each
 * extension is marked allowed or not.
 */
using System.Collections.Generic;

namespace OnsiteClient.Entity.AddAttendee
{
    public class FileExtensionsViewModel
    {
        public string code { get; set; }
        public string codeName { get; set; }
        public string value { get; set; }
        public string label { get; set; }
        public List<FileExtensionsDetialViewModel> extensions { get; set; }
    }

    public class FileExtensionsDetialViewModel
    {
        public string extension { get; set; }
        public bool isAllow { get; set; }
    }
}

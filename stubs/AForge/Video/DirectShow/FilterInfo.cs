// Stand-in for the webcam library's device list: there is always one camera, the file-fed one
// of VideoCaptureDevice.
using System;
using System.Collections.Generic;

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        public FilterInfo(string monikerString)
        {
            MonikerString = monikerString;
        }

        public string MonikerString { get; }
    }

    public class FilterInfoCollection
    {
        private readonly List<FilterInfo> _devices = new List<FilterInfo>();

        /// <summary>
        /// AForge enumerates installed DirectShow devices; this stub lists one fixed camera, for
        /// video input only.
        /// </summary>
        public FilterInfoCollection(Guid category)
        {
            if (category == FilterCategory.VideoInputDevice)
            {
                _devices.Add(new FilterInfo(VideoCaptureDevice.FileCameraMoniker));
            }
        }

        public int Count => _devices.Count;

        public FilterInfo this[int index] => _devices[index];
    }
}

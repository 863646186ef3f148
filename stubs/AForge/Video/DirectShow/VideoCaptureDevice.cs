// Stand-in for the webcam library's capture device: a camera whose frames are the image file
// named by the appSettings key "CameraFrameImageFile" (a path relative to the program's folder,
// or absolute). Without that file the camera offers no frame size. While running it raises
// NewFrame with a copy of the image about ten times a second.
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Threading;

namespace AForge.Video.DirectShow
{
    public class VideoCapabilities
    {
        public VideoCapabilities(Size frameSize)
        {
            FrameSize = frameSize;
        }

        public Size FrameSize { get; }
    }

    public class VideoCaptureDevice
    {
        internal const string FileCameraMoniker = "file-camera";
        private const string FrameImageSettingKey = "CameraFrameImageFile";

        private readonly Bitmap _image;
        private Thread _thread;
        private volatile bool _stopping;

        public VideoCaptureDevice(string deviceMoniker)
        {
            var file = ConfigurationManager.AppSettings[FrameImageSettingKey];
            if (deviceMoniker == FileCameraMoniker && !string.IsNullOrWhiteSpace(file))
            {
                file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
                if (File.Exists(file))
                {
                    using (var loaded = Image.FromFile(file))
                    {
                        _image = new Bitmap(loaded);
                        // 采集卡的帧是内存中新建的位图（96 dpi）；图片文件可能不带分辨率（为 0）
                        _image.SetResolution(96, 96);
                    }
                }
            }
            VideoCapabilities = _image == null
                ? new VideoCapabilities[0]
                : new[] { new VideoCapabilities(_image.Size) };
        }

        public VideoCapabilities[] VideoCapabilities { get; }

        public VideoCapabilities VideoResolution { get; set; }

        public event NewFrameEventHandler NewFrame;

        public void Start()
        {
            if ((_thread != null && _thread.IsAlive) || _image == null) return;
            _stopping = false;
            _thread = new Thread(() =>
            {
                while (!_stopping)
                {
                    Bitmap frame;
                    lock (_image)
                    {
                        frame = (Bitmap)_image.Clone();
                    }
                    NewFrame?.Invoke(this, new NewFrameEventArgs(frame));
                    frame.Dispose();
                    Thread.Sleep(100);
                }
            }) { IsBackground = true, Name = "file camera" };
            _thread.Start();
        }

        public void SignalToStop()
        {
            _stopping = true;
        }

        public void WaitForStop()
        {
            _thread?.Join();
        }

        public void Stop()
        {
            SignalToStop();
            WaitForStop();
        }
    }
}

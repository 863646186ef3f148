// Stand-in for the webcam library's video player control: it starts and stops its video source,
// hands each frame to NewFrame (which may change it) and shows the last frame.
using System.Drawing;
using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;

namespace AForge.Controls
{
    public class VideoSourcePlayer : Control
    {
        public delegate void NewFrameHandler(object sender, ref Bitmap image);

        private VideoCaptureDevice _videoSource;
        private Bitmap _currentFrame;
        private readonly object _frameLock = new object();

        public VideoSourcePlayer()
        {
            DoubleBuffered = true;
        }

        public event NewFrameHandler NewFrame;

        public VideoCaptureDevice VideoSource
        {
            get { return _videoSource; }
            set
            {
                if (_videoSource != null)
                {
                    _videoSource.NewFrame -= VideoSource_NewFrame;
                }
                _videoSource = value;
                if (_videoSource != null)
                {
                    _videoSource.NewFrame += VideoSource_NewFrame;
                }
            }
        }

        public void Start()
        {
            _videoSource?.Start();
        }

        public void SignalToStop()
        {
            _videoSource?.SignalToStop();
        }

        public void WaitForStop()
        {
            _videoSource?.WaitForStop();
        }

        public void Stop()
        {
            _videoSource?.Stop();
        }

        private void VideoSource_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            Bitmap frame = (Bitmap)eventArgs.Frame.Clone();
            NewFrame?.Invoke(this, ref frame);
            lock (_frameLock)
            {
                _currentFrame?.Dispose();
                _currentFrame = frame;
            }
            try
            {
                // Asynchronous, so a UI thread waiting in WaitForStop is never waited on in turn.
                if (IsHandleCreated && !IsDisposed)
                {
                    BeginInvoke((MethodInvoker)Invalidate);
                }
            }
            catch (System.InvalidOperationException)
            {
                // The handle went away between the check and the call.
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            lock (_frameLock)
            {
                if (_currentFrame != null)
                {
                    e.Graphics.DrawImage(_currentFrame, ClientRectangle);
                }
            }
        }
    }
}

/*
 * Captures one webcam frame and saves a portrait crop of it as a PNG, returning the file path
 * through PicturePath with DialogResult.OK. On load the camera is chosen and its widest frame size
 * up to 1920 is set, the preview and review boxes are sized to that aspect ratio inside the
 * 493×277 area, and _showSizeRatio records display width over source width. The shot button only
 * sets _cutout, so the next frame from the player is cloned into picture and the review layout
 * appears. A 22:32 crop frame spanning the full picture height can be dragged sideways, and on
 * confirm its X is scaled back by _showSizeRatio to cut the source bitmap.
 */
using AForge.Controls;
using AForge.Video.DirectShow;
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Presenters.ExternalDevice;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    /// <summary>
    /// 摄像头拍摄
    /// </summary>
    public partial class FrmPhotograph : BaseControls.FrmBase
    {
        #region 字段

        /// <summary>
        /// Built in InitCamera and attached to the player again on each StartPlayer, so retakes
        /// reuse the same device.
        /// </summary>
        private VideoCaptureDevice _videoSource;

        /// <summary>
        /// Chosen frame format; its FrameSize fixes the on-screen size and _showSizeRatio, so it
        /// must be set before ResetVideoSizeAndLocation runs.
        /// </summary>
        private VideoCapabilities _maxVideoCapabilities;

        /// <summary>
        /// 是否进行截图
        /// </summary>
        private bool _cutout;

        /// <summary>
        /// 裁切矩形
        /// </summary>
        private Rectangle _cutRectangle;

        /// <summary>
        /// 身份证照片宽高
        /// </summary>
        private readonly Size _idCardPhotoSize = new Size(22, 32);

        /// <summary>
        /// 图片最大宽
        /// </summary>
        private const int MaxWidth = 493;

        /// <summary>
        /// 图片最大高
        /// </summary>
        private const int MaxHeight = 277;

        /// <summary>
        /// 设计器中展示区域的左边距
        /// </summary>
        private const int DesignLeft = 43;

        /// <summary>
        /// 设计器中展示区域的上边距
        /// </summary>
        private const int DesignTop = 110;

        /// <summary>
        /// 拍摄画面的宽高比
        /// </summary>
        private float _aspectRatio;

        /// <summary>
        /// 当前展示大小相对拍摄源的宽度比率
        /// </summary>
        private float _showSizeRatio;

        /// <summary>
        /// 截图
        /// </summary>
        private Bitmap _sourceBitmap;

        /// <summary>
        /// 是否拖拽裁切区域
        /// </summary>
        private bool _moving;

        /// <summary>
        /// 拖拽时鼠标的横坐标
        /// </summary>
        private int _mouseX;

        /// <summary>
        /// 拖拽时鼠标的纵坐标
        /// </summary>
        private int _mouseY;

        /// <summary>
        /// 最终获取的头像路径
        /// </summary>
        public string PicturePath = "";


        #endregion

        #region 构造函数

        /// <summary>
        /// Only the loading label shows until Load finds a camera; on failure the buttons stay
        /// hidden and only btnClose remains usable.
        /// </summary>
        public FrmPhotograph()
        {
            InitializeComponent();
            btnCancle.Visible = false;
            btnShot.Visible = false;
            btnSure.Visible = false;
            picture.Visible = false;
            videoSourcePlayer.Visible = false;
            lblLoading.Visible = true;
        }

        #endregion

        #region 自定义方法
        /// <summary>
        /// 加载摄像头，找不到摄像头退出
        /// </summary>
        private void FrmPhotograph_Load(object sender, EventArgs e)
        {
            lblTitle.Text = ResourceVisitor.GetString("UploadAvatarView_Title", "采集头像");
            // With no usable camera, sizing and playback are skipped and InitCamera's message
            // stays on screen.
            if (!InitCamera())
            {
                return;
            }
            ResetVideoSizeAndLocation();
            ShowPhotograph();
        }

        /// <summary>
        /// 开启摄像头
        /// </summary>
        /// <returns>是否成功（找到摄像头）</returns>
        private bool InitCamera()
        {
            // Lists DirectShow video input devices; each FilterInfo's MonikerString identifies the
            // device to open.
            FilterInfoCollection cameraList = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            if (cameraList.Count == 0)
            {
                lblInfo.Text = ResourceVisitor.GetString("UploadAvatarView_Tips_OpenCameraFailed", "您无法开启摄像头");
                lblLoading.Text = ResourceVisitor.GetString("UploadAvatarView_Tips_CameraNotFound", "系统未监测到摄像头");
                return false;
            }
            var cameras = new List<FilterInfo>();
            for (int i = 0; i < cameraList.Count; i++)
            {
                cameras.Add(cameraList[i]);
            }

            var defaultCamera = ExternalDeviceConfigManager.Instance.GetConfig().Camera;
            // A setting that is empty or names a device not present falls back to the first
            // camera, and that choice is saved through SavePinter.
            if (string.IsNullOrEmpty(defaultCamera) || !cameras.Any(p => p.MonikerString == defaultCamera))
            {
                defaultCamera = cameras[0].MonikerString;
                ExternalDeviceConfigManager.Instance.SavePinter(defaultCamera);
            }

            _videoSource = new VideoCaptureDevice(defaultCamera);
            // Example: offered widths 640, 1280 and 3840 give 1280. It is null when nothing is
            // listed or every width is above 1920.
            _maxVideoCapabilities = _videoSource.VideoCapabilities.Where(t => t.FrameSize.Width <= 1920).OrderByDescending(t => t.FrameSize.Width).FirstOrDefault();
            if (_maxVideoCapabilities == null)
            {
                lblInfo.Text = ResourceVisitor.GetString("UploadAvatarView_Tips_OpenCameraFailed", "您无法开启摄像头");
                lblLoading.Text = "";
                return false;
            }
            _videoSource.VideoResolution = _maxVideoCapabilities;
            return true;
        }

        /// <summary>
        /// 根据视频源大小重新调整摄像头大小与位置
        /// </summary>
        private void ResetVideoSizeAndLocation()
        {
            // The size is centred inside the 493×277 area whose corner is (43,110); picture gets
            // the same bounds so the review lines up with the preview.
            var videoShowSize = GetShowSize(_maxVideoCapabilities.FrameSize);
            videoSourcePlayer.Size = videoShowSize;
            videoSourcePlayer.Location = new Point(DesignLeft + (MaxWidth - videoShowSize.Width) / 2, DesignTop + (MaxHeight - videoShowSize.Height) / 2);
            picture.Size = videoSourcePlayer.Size;
            picture.Location = videoSourcePlayer.Location;
            // Example for 1280×720: GetShowSize gives 492×277, the location is (43,110), and the
            // ratio is 492/1280 = 0.384375.
            _showSizeRatio = (float)videoShowSize.Width / (float)_maxVideoCapabilities.FrameSize.Width;
        }

        /// <summary>
        /// 根据原始拍摄数据宽高比调整展示区域宽高
        /// </summary>
        /// <param name="videoSize"></param>
        private Size GetShowSize(Size videoSize)
        {
            _aspectRatio = (float)videoSize.Width / (float)videoSize.Height;
            // 493/277 ≈ 1.7798. A 1920×800 source (2.4) is wider, so it gets 493×205. A 640×480
            // source (1.333) takes the height branch below and gets 369×277.
            if (_aspectRatio >= (float)MaxWidth / (float)MaxHeight)//宽度等于宽限制值，高度等于宽限制值除以宽高比
            {
                var newHeight = (float)MaxWidth / _aspectRatio;
                return new Size(MaxWidth, (int)newHeight);
            }
            //高度等于高限制值，宽度等于高限制值乘以宽高比
            return new Size((int)((float)MaxHeight * _aspectRatio), MaxHeight);
        }

        /// <summary>
        /// 拍照点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShot_Click(object sender, EventArgs e)
        {
            // No image is taken here; NewFrame picks up the flag on the next frame.
            _cutout = true;
        }

        /// <summary>
        /// 取消点击事件，
        /// 清空截图图片，重新拍照
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            // Stops the stream and restarts it through ShowPhotograph. The earlier snapshot stays
            // as picture's background until the next shot replaces it.
            StopPlayer();
            ShowPhotograph();
        }

        /// <summary>
        /// 视频源事件触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="image"></param>
        void videoSourcePlayer_NewFrame(object sender, ref Bitmap image)
        {
            // Frames keep arriving while previewing, but only the first one after a shot click is
            // kept.
            if (_cutout)
            {
                // The flag is cleared first so a single click yields a single snapshot.
                _cutout = false;
                // The clone keeps a bitmap separate from the frame object the player hands in.
                _sourceBitmap = (Bitmap)image.Clone();
                this.SafeRunMethod(ShowReview);
            }
        }

        /// <summary>
        /// 展示拍摄区域
        /// </summary>
        private void ShowPhotograph()
        {
            // Playback starts before the preview is shown; the snapshot box is hidden and only the
            // shot button is available.
            StartPlayer();
            btnCancle.Visible = false;
            btnShot.Visible = true;
            btnSure.Visible = false;
            picture.Visible = false;
            lblLoading.Visible = false;
            videoSourcePlayer.Visible = true;
            videoSourcePlayer.BringToFront();
            lblLoading.Text = ResourceVisitor.GetString("UploadAvatarView_LoadingTitle", "请将面部对准头像");
            lblTitle.Text = ResourceVisitor.GetString("UploadAvatarView_Title", "采集头像");
            lblInfo.Text = ResourceVisitor.GetString("UploadAvatarView_LoadingTitle", "请将面部对准头像");
            Refresh();
        }

        /// <summary>
        /// 播放视频
        /// </summary>
        private void StartPlayer()
        {
            videoSourcePlayer.VideoSource = _videoSource;
            videoSourcePlayer.Start();
        }

        /// <summary>
        /// 关闭播放视频
        /// </summary>
        private void StopPlayer()
        {
            if (videoSourcePlayer != null && videoSourcePlayer.IsDisposed == false)
            {
                // The player is signalled, waited on, then stopped. The disposed check matters
                // because FormClosing can call this after btnClose has already done so.
                videoSourcePlayer.SignalToStop();
                videoSourcePlayer.WaitForStop();
                videoSourcePlayer.Stop();
            }
        }

        /// <summary>
        ///展示截图，后续进行照片裁切
        /// </summary>
        private void ShowReview()
        {
            var oldImage = picture.BackgroundImage;
            picture.BackgroundImage = _sourceBitmap;
            // Zoom fits the full-resolution frame into picture, which already has the frame's
            // aspect ratio.
            picture.BackgroundImageLayout = ImageLayout.Zoom;
            if (oldImage != null && oldImage != _sourceBitmap)
            {
                oldImage.Dispose();
            }
            picture.Visible = true;
            btnCancle.Visible = true;
            btnSure.Visible = true;
            lblInfo.Text = ResourceVisitor.GetString("UploadAvatarView_Tips_Preview", "点击确定完成头像采集");
            videoSourcePlayer.Visible = false;
            btnShot.Visible = false;
            Refresh();
            picture.Invalidate();
            picture.BackColor = Color.Transparent;
            // Runs after picture is visible so the frame is sized from picture's final Height and
            // Width.
            ResetCutRectangle();
        }

        /// <summary>
        /// 重置裁切矩形
        /// </summary>
        private void ResetCutRectangle()
        {
            _cutRectangle = new Rectangle(0, 0, 0, 0);
            int cutWidth = 0;
            int height = picture.Height;
            // 根据身份证比例求得宽
            cutWidth = (int)((double)height / (double)_idCardPhotoSize.Height * _idCardPhotoSize.Width);
            _cutRectangle.Width = cutWidth;
            _cutRectangle.Height = height;
            _cutRectangle.X = (picture.Width - _cutRectangle.Width) / 2;
            _cutRectangle.Y = 0;
        }

        #endregion

        #region 窗体事件

        /// <summary>
        /// Releases the camera on every exit path. Failures are logged so they do not block
        /// closing.
        /// </summary>
        private void FrmPhotograph_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                StopPlayer();
                videoSourcePlayer.Dispose();
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            StopPlayer();
            // Setting DialogResult closes a modal dialog, and FormClosing then calls StopPlayer
            // again.
            DialogResult = DialogResult.Cancel;
        }

        private void picture_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Control.MousePosition is converted to picture coordinates, which gives the same
                // point as e.Location.
                var pointToClient = picture.PointToClient(Control.MousePosition);
                // The hit test includes the edges; a press outside the frame clears _moving so
                // stray moves are ignored.
                if (pointToClient.X < _cutRectangle.X || pointToClient.X > _cutRectangle.X + _cutRectangle.Width ||
                    pointToClient.Y < _cutRectangle.Y || pointToClient.Y > _cutRectangle.Y + _cutRectangle.Height)
                {
                    //不在裁切区域内，不进行拖拽
                    _moving = false;
                    return;
                }
                _moving = true;
                _mouseX = pointToClient.X;
                _mouseY = pointToClient.Y;
            }
            catch (Exception)
            {
            }
        }

        private void picture_MouseMove(object sender, MouseEventArgs e)
        {
            if (_moving)
            {
                try
                {
                    var pointToClient = picture.PointToClient(Control.MousePosition);
                    // Moves by the change since the last event, then records the new point as the
                    // reference for the next move.
                    _cutRectangle.X += pointToClient.X - _mouseX;
                    _cutRectangle.Y += pointToClient.Y - _mouseY;
                    _mouseX = pointToClient.X;
                    _mouseY = pointToClient.Y;
                    // Left and top are clamped first, then right and bottom. Because the frame
                    // height equals picture.Height, Y always ends at 0. Example: width 492 with
                    // frame 190 caps X at 302.
                    _cutRectangle.X = _cutRectangle.X < 0 ? 0 : _cutRectangle.X;
                    _cutRectangle.Y = _cutRectangle.Y < 0 ? 0 : _cutRectangle.Y;
                    _cutRectangle.X = _cutRectangle.X + _cutRectangle.Width > picture.Width ? picture.Width - _cutRectangle.Width : _cutRectangle.X;
                    _cutRectangle.Y = _cutRectangle.Y + _cutRectangle.Height > picture.Height ? picture.Height - _cutRectangle.Height : _cutRectangle.Y;
                    picture.Invalidate();

                }
                catch (Exception)
                {
                }
            }
        }

        private void picture_MouseUp(object sender, MouseEventArgs e)
        {
            _moving = false;
        }

        private void picture_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 2px green border, then excludes the frame from clipping so the
            // half-transparent black fill only dims the area outside it.
            using (var penBrush = new SolidBrush(Color.FromArgb(255, 72, 255, 6)))
            using (var pen = new Pen(penBrush, 2))
            using (var fillBrush = new SolidBrush(Color.FromArgb(128, 0, 0, 0)))
            {
                e.Graphics.DrawRectangle(pen, _cutRectangle);
                e.Graphics.ExcludeClip(_cutRectangle);
                // The fill is inset by one pixel on each side.
                e.Graphics.FillRectangle(fillBrush, 1, 1, picture.Width - 2, picture.Height - 2);
            }
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            // Snapshots go into a CollectImage subfolder under the application's temp path, which
            // is created if missing.
            var mainDirectory = Path.Combine(DefaultConstant.TempDirectoryPath, "CollectImage");
            if (!Directory.Exists(mainDirectory))
            {
                Directory.CreateDirectory(mainDirectory);
            }
            // A GUID name keeps each capture from overwriting an earlier one.
            PicturePath = Path.Combine(mainDirectory, $"{Guid.NewGuid()}.PNG");
            // The background holds the snapshot at source resolution, not the zoomed display size.
            var map = ((Bitmap)picture.BackgroundImage.Clone());
            var realSize = GetRealCutSize(map);
            // Display X becomes source X by dividing by _showSizeRatio; Y is 0 because the frame
            // spans the full height. Example: X 151 / 0.384375 = 392.8, so 392, with a 495×720
            // size from a 720-high frame.
            var newMap = ImageHelper.Cut(map, (int)(_cutRectangle.X / _showSizeRatio), 0, realSize.Width, realSize.Height);
            newMap.Save(PicturePath);
            newMap.Dispose();
            map.Dispose();
            // The caller reads PicturePath after seeing OK.
            DialogResult = DialogResult.OK;
        }

        private Size GetRealCutSize(Image map)
        {
            // Uses the same 22:32 proportion as the on-screen frame, but in source pixels: a
            // height of 720 gives a width of 495.
            int height = map.Height;
            return new Size((int)((double)height / (double)_idCardPhotoSize.Height * _idCardPhotoSize.Width), height);
        }

        #endregion
    }
}

/*
 * Waiting layer over a window or control: a transparent overlay (dimmed when
 * changeBackgroundColor is true) covers the owner so it takes no clicks, and a FrmLoading panel
 * with the message sits in its middle. Nothing waits: the constructor returns at once, so callers
 * wrap awaited work in `using (new LoadingLayer(...))` and Dispose takes the layer away. With a
 * dispatch key the layer follows the export events published under that key (their Message
 * becomes its text) and takes itself away on Completed or Finished. Calls may come from any
 * thread; they are run on the owner's UI thread. An owner that is null or disposed gets no layer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure.EventArgs;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Infrastructure.EventDispatch;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// 等待遮罩层
    /// </summary>
    public class LoadingLayer : IDisposable
    {
        private readonly UcTransparentControl _layer;
        private readonly FrmLoading _frmLoading;
        private readonly string _dispatchKey;

        public LoadingLayer(string message, IWin32Window owner, bool changeBackgroundColor = true)
        {
            var host = owner as Control ?? (owner != null ? Control.FromHandle(owner.Handle) : null);
            if (host == null || host.IsDisposed)
            {
                IsDisposed = true;
                return;
            }

            _layer = new UcTransparentControl
            {
                Dock = DockStyle.Fill,
                BackColor = Color.Black,
                Alpha = changeBackgroundColor ? 80 : 0
            };
            _frmLoading = new FrmLoading
            {
                TopLevel = false,
                EnableShadowStyle = false
            };
            _layer.Controls.Add(_frmLoading);
            _layer.Resize += (s, e) => CenterLoading();
            host.SafeRunMethod(() =>
            {
                host.Controls.Add(_layer);
                _layer.BringToFront();
                _frmLoading.Show();
                _frmLoading.Message = message ?? "";
                CenterLoading();
            });
        }

        public LoadingLayer(string message, IWin32Window owner, string dispatchKey)
            : this(message, owner, true)
        {
            if (IsDisposed || string.IsNullOrEmpty(dispatchKey)) return;
            _dispatchKey = dispatchKey;
            EventBus.Subscribe<ExportCheckinPointStateChangedEventArgs>(_dispatchKey, OnExportStateChanged);
        }

        public bool IsDisposed { get; private set; }

        private void CenterLoading()
        {
            _frmLoading.Location = new Point(Math.Max(0, (_layer.Width - _frmLoading.Width) / 2),
                                             Math.Max(0, (_layer.Height - _frmLoading.Height) / 2));
        }

        private void OnExportStateChanged(object sender, ExportCheckinPointStateChangedEventArgs e)
        {
            if (e.ExportDataStatus == ExportDataStatusEnum.Completed.Code
                || e.ExportDataStatus == ExportDataStatusEnum.Finished.Code)
            {
                Dispose();
                return;
            }
            if (!string.IsNullOrEmpty(e.Message)) ShowMessage(e.Message);
        }

        /// <summary>
        /// 更新提示信息
        /// </summary>
        public void ShowMessage(string message)
        {
            if (IsDisposed) return;
            _layer.SafeRunMethod(() =>
            {
                if (_frmLoading.IsDisposed) return;
                _frmLoading.Message = message ?? "";
            });
        }

        public void Dispose()
        {
            if (IsDisposed) return;
            IsDisposed = true;
            if (_dispatchKey != null)
            {
                EventBus.UnSubscribe<ExportCheckinPointStateChangedEventArgs>(_dispatchKey, OnExportStateChanged);
            }
            _layer.SafeRunMethod(() =>
            {
                _layer.Parent?.Controls.Remove(_layer);
                _frmLoading.Dispose();
                _layer.Dispose();
            });
        }
    }
}

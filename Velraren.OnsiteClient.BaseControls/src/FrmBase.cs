/*
 * Base window for the client's forms. It removes the border, registers its error display as the
 * process-wide exception handler, marks itself loaded once shown, and sends errors, warnings,
 * questions and messages to MessageBoxEx. ShowWaiting and ShowProgress share one LoadingLayer
 * overlay, which either Hide method disposes and clears, so the next show after a hide builds a
 * new overlay.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// 窗体基类
    /// </summary>
    public class FrmBase : SkinForm.FrmSkinBase, Velraren.OnsiteClient.Views.IViewBase
    {
        #region 构造函数

        public FrmBase()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            // Only the first FrmBase created sets the handler, so errors reported through
            // ClientRuntimes keep going to that form even after other forms open.
            if (ClientRuntimes.ExceptionHandler == null)
            {
                ClientRuntimes.ExceptionHandler = HandleException;
            }
        }

        #endregion

        #region 构造加载完成状态

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Stays false until the form has been shown once, not merely loaded.
            Loaded = true;
        }

        public bool Loaded { get; protected set; }
        #endregion

        #region IViewBase 成员

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)] 
        public virtual ToolTip DefaultToolTip
        {
            get;
        }

        public virtual void HandleException(Exception ex)
        {
            if (ex != null)
            {
                // Only one level is unwrapped: the inner exception's message replaces the outer
                // one. A null exception shows nothing.
                if (ex.InnerException != null)
                {
                    this.ShowError(ex.InnerException.Message, "");
                    return;
                }

                this.ShowError(ex.Message, "");
            }
        }

        /// <summary>
        /// Null or disposed means no overlay is currently shown.
        /// </summary>
        LoadingLayer _loadingLayer;

        public virtual bool HasWaitLayer()
        {
            return this._loadingLayer != null && !this._loadingLayer.IsDisposed;
        }

        /// <summary>
        /// Runs the action on this form's UI thread.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Action<Action> UiInvoke => action => this.SafeRunMethod(action);

        public virtual void HideProgress()
        {
            // Does nothing when there is no overlay or it was already disposed elsewhere.
            if (this._loadingLayer == null || this._loadingLayer.IsDisposed) return;
            this._loadingLayer.Dispose();
            this._loadingLayer = null;
        }

        public virtual void HideWaiting()
        {
            if (this._loadingLayer == null || this._loadingLayer.IsDisposed) return;
            this._loadingLayer.Dispose();
            this._loadingLayer = null;
        }

        public virtual void ShowError(string error, string title = "")
        {
            MessageBoxEx.ShowWarning(error, "");
        }

        public virtual void ShowMessage(string message, string title = "")
        {
            // A form embedded in another form uses its parent form as the message owner.
            MessageBoxEx.ShowMessage(this.ParentForm ?? this, message);
        }

        public virtual void ShowProgress(int progress, string useState = "", bool showInWaitingLayer = true)
        {
            // The first call creates the overlay with useState as its text, and later calls only
            // change that text.
            if (this._loadingLayer == null || this._loadingLayer.IsDisposed)
            {
                this._loadingLayer = new LoadingLayer(useState, this, false);
            }
            else {
                this._loadingLayer.ShowMessage(useState);
            }
        }

        public virtual DialogResult ShowQuestion(string question, string title = "提示", MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
           return  MessageBoxEx.ShowQuestion(question, "", "", default(System.Drawing.Size?));
        }

        public virtual void ShowWaiting()
        {
            // When an overlay already exists, including one created by ShowProgress, its text is
            // left unchanged.
            if (this._loadingLayer == null || this._loadingLayer.IsDisposed)
            {
                this._loadingLayer = new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "正在处理..."), this, false);
            }
        }

        public virtual void ShowWarning(string warning, string title = "警告")
        {
            MessageBoxEx.ShowWarning(warning, "");
        }

        public virtual string Title { get; set; }

        #endregion
    }
}

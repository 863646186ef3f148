/*
 * Shows a 16×16 tri-state checkbox whose look comes only from swapping the zoomed background
 * image, and raises CheckStateChanged whenever the state is assigned.
 */
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// 自定义选择框
    /// </summary>
    public class CheckBoxEx : Control
    {
        /// <summary>
        /// Starts as Unchecked, the enum default, which matches the unchecked image set in the
        /// constructor; the constructor does not raise the event.
        /// </summary>
        private CheckState _checkState;

        /// <summary>
        /// 选择状态改变事件
        /// </summary>
        public event System.EventHandler CheckStateChanged;

        /// <summary>
        /// 初始化<see cref="CheckBoxEx"/>类的新实例
        /// </summary>
        public CheckBoxEx()
        {
            Size = new System.Drawing.Size(16, 16);
            // This style must be set before the transparent BackColor below is assigned, because a
            // Control rejects a transparent back color without it.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackgroundImage = Properties.Resources.icon_uncheck;
            BackgroundImageLayout = ImageLayout.Zoom;
            BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// 选择的状态
        /// </summary>
        public CheckState CheckState
        {
            get { return _checkState; }
            set
            {
                _checkState = value;
                if (_checkState == CheckState.Checked)
                {
                    BackgroundImage = Properties.Resources.icon_checkall;
                }
                else if (_checkState == CheckState.Indeterminate)
                {
                    BackgroundImage = Properties.Resources.icon_checkpage;
                }
                else
                {
                    BackgroundImage = Properties.Resources.icon_uncheck;
                }

                // Raised on every assignment, including one that repeats the current state, so
                // handlers must tolerate duplicate notifications.
                OnCheckStateChanged(new System.EventArgs());
            }
        }

        /// <summary>
        /// 引发 <see cref="E:CheckStateChanged"/> 事件。
        /// </summary>
        /// <param name="e">一个包含事件数据的 <see cref="System.EventArgs"/> 对象</param>
        protected virtual void OnCheckStateChanged(System.EventArgs e)
        {
            CheckStateChanged?.Invoke(this, e);
        }
    }
}

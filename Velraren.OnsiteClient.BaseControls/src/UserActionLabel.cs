/*
 * Gives a label the same permission metadata and online-only guard: if an online-only label is
 * clicked while there is no external network, it shows a warning instead of raising Click.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Authorize;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// 支持模块权限管控的Label
    /// </summary>
    public class UserActionLabel : Label, IUserAction
    {
        /// <summary>
        /// These properties only store values, and this class never reads them.
        /// </summary>
        [Description("操作对应权限名称")]
        public string ActionName { get; set; }
        [Description("操作对应的权限描述")]
        public string ActionDescription { get; set; }
        [Description("操作所属行为(导出、保存、查看等等)")]
        public string ActionBehavior { get; set; }
        [Description("操作的目标数据类型")]
        public string ActionDataType { get; set; }
        [Description("是否在线操作")]
        public bool IsOnlineOperation { get; set; }

        /// <summary>
        /// The network state is read again on every click, so the same label works again once the
        /// connection returns.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            // 如果是在线操作但是又没有网络，取消点击事件
            if (this.IsOnlineOperation && !NetworkStatusMonitor.HasExtranet)
            {
                MessageBox.Show("当前网络连接有问题，请检查网络！", "警告",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Skipping base.OnClick suppresses the Click event for every subscriber.
                return;
            }

            base.OnClick(e);
        }
    }
}

/*
 * Adds permission metadata and an online-only guard to a standard button: when IsOnlineOperation
 * is set and NetworkStatusMonitor reports no external network at the moment of the click, a
 * warning box is shown instead of the click.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Authorize;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// 支持模块权限管控的Button
    /// </summary>
    public class UserActionButton : Button, IUserAction
    {
        /// <summary>
        /// The four Action properties only hold values for outside readers; nothing in this class
        /// reads them.
        /// </summary>
        [Description("操作对应权限名称")]
        public string ActionName { get; set; }
        [Description("操作对应的权限描述")]
        public string ActionDescription { get; set; }
        [Description("操作所属行为(导出、保存、查看等等)")]
        public string ActionBehavior { get; set; }
        [Description("操作的目标数据类型")]
        public string ActionDataType { get; set; }

        public bool IsOnlineOperation { get; set; }

        protected override void OnClick(EventArgs e)
        {
            // 如果是在线操作但是又没有网络，取消点击事件
            if (this.IsOnlineOperation && !NetworkStatusMonitor.HasExtranet)
            {
                // Returning before base.OnClick means the Click event is never raised, so no
                // subscribed handler runs.
                MessageBox.Show("当前网络连接有问题，请检查网络！", "警告",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            base.OnClick(e);
        }
    }
}

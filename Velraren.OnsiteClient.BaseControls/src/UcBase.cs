/*
 * Gives every view a base that forwards message boxes, waiting and progress display, exception
 * handling, the tooltip and UI invocation to its host form, found through ParentForm as
 * IMainContainerView. When the view is not on such a form, each call does nothing, and the members
 * that return a value give false, None or null. It also records Loaded once the control has
 * loaded. It builds DataGridView text columns whose headers come from field names.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Views;

namespace Velraren.OnsiteClient.BaseControls
{
    public class UcBase : UserControl, IViewBase
    {
        #region 设计器属性隐藏

        /// <summary>
        /// Hides the inherited ActiveControl: reading always gives null, and any assignment clears
        /// the base value instead of storing it.
        /// </summary>
        public new Control ActiveControl
        {
            get => null;
            set => base.ActiveControl = null;
        }

        /// <summary>
        /// UI invocation delegate of the hosting main container, or null when there is none.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Action<Action> UiInvoke => MainContainer?.UiInvoke;

        #endregion


        #region IViewBase 成员

        public ToolTip DefaultToolTip => MainContainer?.DefaultToolTip;

        public virtual string Title { get; set; }

        /// <summary>
        /// Set only after base.OnLoad returns, so Load event handlers still see false.
        /// </summary>
        public virtual bool Loaded { get; protected set; }

        /// <summary>
        /// 控件加载时设置Loaded标志
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Loaded = true;
        }

        /// <summary>
        /// Virtual and true here; an override can refuse going back.
        /// </summary>
        public virtual bool CanGoBack()
        {
            return true;
        }
        public bool IsCloseByGoBack { get; set; }
        /// <summary>
        /// 查找该控件所引用的MainContainer并调用其对应的IViewBase成员。
        /// 该方法找不到MainContainer时忽略该调用。
        /// </summary>
        protected IMainContainerView MainContainer => ParentForm as IMainContainerView;

        public void HandleException(Exception ex)
        {
            MainContainer?.HandleException(ex);
        }

        public bool HasWaitLayer()
        {
            return MainContainer?.HasWaitLayer() ?? false;
        }

        public void HideProgress()
        {
            MainContainer?.HideProgress();
        }

        public void HideWaiting()
        {
            MainContainer?.HideWaiting();
        }

        public virtual void ShowError(string error, string title = "错误")
        {
            MainContainer?.ShowError(error, title);
        }

        public virtual void ShowMessage(string message, string title = "提示")
        {
            MainContainer?.ShowMessage(message, title);
        }

        /// <summary>
        /// The progress value and flags are passed on unchanged; this view does no range checks.
        /// </summary>
        public void ShowProgress(int progress, string useState = "", bool showInWaitingLayer = true)
        {
            MainContainer?.ShowProgress(progress, useState, showInWaitingLayer);
        }

        /// <summary>
        /// Returns DialogResult.None when no main container is found, so a caller testing for Yes
        /// or OK takes it as a refusal.
        /// </summary>
        public DialogResult ShowQuestion(string question, string title = "提示",
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            return MainContainer?.ShowQuestion(question, title, defaultButton) ?? DialogResult.None;
        }

        public void ShowWaiting()
        {
            MainContainer?.ShowWaiting();
        }

        public virtual void ShowWarning(string warning, string title = "警告")
        {
            MainContainer?.ShowWarning(warning, title);
        }

        #endregion

        #region UcBase Method

        /// <summary>
        /// Column for an entity type. The header text comes from GetEntityDisplayName for T, the
        /// name is the field prefixed with col, and Tag keeps the bare field name. Example: field
        /// Mobile gives column colMobile with Tag Mobile. Each call creates a new cell style and a
        /// new 12-pixel font.
        /// </summary>
        public DataGridViewTextBoxColumn GetColumn<T>(string fieldName, int displayIndex, int width = 200,
            DataGridViewColumnSortMode sortMode = DataGridViewColumnSortMode.NotSortable)
        {
            return new DataGridViewTextBoxColumn
            {
                Name = "col" + fieldName,
                HeaderText = fieldName.GetEntityDisplayName<T>(),
                SortMode = sortMode,
                Tag = fieldName,
                Width = width,
                DisplayIndex = displayIndex,
                DefaultCellStyle = new DataGridViewCellStyle() { Font = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel, 134) }
            };
        }

        /// <summary>
        /// 参会人员DataGridView列
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="displayIndex"></param>
        /// <param name="width"></param>
        /// <param name="sortMode"></param>
        /// <returns></returns>
        public DataGridViewTextBoxColumn GetColumn(string fieldName, int displayIndex, int width = 200,
            DataGridViewColumnSortMode sortMode = DataGridViewColumnSortMode.NotSortable)
        {
            // Same layout as the generic overload, but the header comes from
            // GetAttendeeFieldDisplayName.
            return new DataGridViewTextBoxColumn
            {
                Name = "col" + fieldName,
                HeaderText = fieldName.GetAttendeeFieldDisplayName(),
                Tag = fieldName,
                SortMode = sortMode,
                Width = width,
                DisplayIndex = displayIndex,
                DefaultCellStyle = new DataGridViewCellStyle() { Font = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel, 134) }
            };
        }
        /// <summary>
        /// 参展商DataGridView列
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="displayIndex"></param>
        /// <param name="width"></param>
        /// <param name="sortMode"></param>
        /// <returns></returns>
        public DataGridViewTextBoxColumn GetExhibitorColumn(string fieldName, int displayIndex, int width = 200,
            DataGridViewColumnSortMode sortMode = DataGridViewColumnSortMode.NotSortable)
        {
            // Header from GetExhibitorFieldDisplayName; the name and Tag follow the same col
            // prefix rule.
            return new DataGridViewTextBoxColumn
            {
                Name = "col" + fieldName,
                HeaderText = fieldName.GetExhibitorFieldDisplayName(),
                SortMode = sortMode,
                Tag = fieldName,
                Width = width,
                DisplayIndex = displayIndex,
                DefaultCellStyle = new DataGridViewCellStyle() { Font = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel, 134) }
            };
        }
        /// <summary>
        /// 自定义DataGridView列
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="displayName"></param>
        /// <param name="displayIndex"></param>
        /// <param name="width"></param>
        /// <param name="sortMode"></param>
        /// <returns></returns>
        public DataGridViewTextBoxColumn GetColumn(string fieldName, string displayName, int displayIndex, int width = 200,
            DataGridViewColumnSortMode sortMode = DataGridViewColumnSortMode.NotSortable)
        {
            // Here the column name is the field name itself, without the col prefix, so lookups by
            // name differ from the other overloads. The header is the given display name.
            return new DataGridViewTextBoxColumn
            {
                Name = fieldName,
                HeaderText = displayName,
                SortMode = sortMode,
                Tag = fieldName,
                Width = width,
                DisplayIndex = displayIndex,
                DefaultCellStyle = new DataGridViewCellStyle() { Font = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel, 134) }
            };
        }

        #endregion
    }
}

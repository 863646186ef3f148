using System;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.Views
{
    public interface IViewBase
    {
        /// <summary>
        ///     显示消息
        /// </summary>
        void ShowMessage(string message, string title = "提示");

        /// <summary>
        ///     显示警告
        /// </summary>
        void ShowWarning(string warning, string title = "警告");

        /// <summary>
        ///     显示错误信息
        /// </summary>
        void ShowError(string error, string title = "错误");

        /// <summary>
        ///     显示疑问对话框
        /// </summary>
        DialogResult ShowQuestion(string question, string title = "提示",
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1);

        /// <summary>
        ///     处理异常，如果没有特殊的逻辑处理异常 ，那么就简单的显示异常的消息
        /// </summary>
        void HandleException(Exception ex);

        /// <summary>
        ///     显示等待打开元素
        /// </summary>
        void ShowWaiting();

        /// <summary>
        ///     是否有等待打开元素
        /// </summary>
        bool HasWaitLayer();

        /// <summary>
        ///     显示进度
        /// </summary>
        /// <param name="progress">0~100</param>
        /// <param name="showInWaitingLayer">是否在等待层显示，默认为true</param>
        void ShowProgress(int progress, string useState = "", bool showInWaitingLayer = true);

        /// <summary>
        ///     隐藏显示进度
        /// </summary>
        void HideProgress();

        /// <summary>
        ///     隐藏等待元素
        /// </summary>
        void HideWaiting();

        /// <summary>
        ///     执行ui线程 调用
        /// </summary>
        Action<Action> UiInvoke { get; }

        /// <summary>
        ///     界面默认的ToolTip
        /// </summary>
        ToolTip DefaultToolTip { get; }
        /// <summary>
        ///     界面的标题
        /// </summary>
        string Title { get; set; }
        /// <summary>
        /// 视图是否加载完成
        /// </summary>
        bool Loaded { get; }
    }
}

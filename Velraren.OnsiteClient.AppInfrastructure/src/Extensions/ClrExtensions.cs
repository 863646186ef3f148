/*
 * Runs an action on a WinForms control's UI thread, calling it directly when already on that
 * thread and marshaling through Control.Invoke otherwise. Failures are not passed to the caller.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

using Velraren.OnsiteClient.Infrastructure;

namespace Velraren.OnsiteClient.AppInfrastructure.Extensions
{
    public static class ClrExtensions
    {
        /// <summary>
        /// 控件安全delegate
        /// </summary>
        /// <param name="control"></param>
        /// <param name="action"></param>
        public static void SafeRunMethod(this Control control, Action action)
        {
            if (control == null)
                throw new ArgumentNullException(nameof(control));
            if (action == null)
                throw new ArgumentNullException(nameof(action));
            try
            {
                // Invoke is synchronous, so the caller waits until the action finishes on the UI
                // thread. A control already disposed at this point makes the call do nothing.
                if (control.InvokeRequired)
                {
                    if (!control.IsDisposed)
                    {
                        control.Invoke((MethodInvoker)action.Invoke);
                    }
                }
                else
                {
                    action.Invoke();
                }
            }
            catch (ObjectDisposedException)
            {
                if (control.IsDisposed)
                    return;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }
    }
}

// Stand-in for the embedded-Chromium browser control: no page is rendered. It takes the address,
// raises the load events, records every script it is asked to run, and lets a caller do what a
// page would: call the methods of the JS objects registered on it, or send a client command.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Velraren.OnsiteClient.Cef.EventArgs;

namespace Velraren.OnsiteClient.Cef
{
    public class UcCefBrowser : UserControl
    {
        private readonly Dictionary<string, object> _jsObjects = new Dictionary<string, object>();
        private readonly List<string> _executedScripts = new List<string>();

        public UcCefBrowser(bool enableScript) : this("", enableScript)
        {
        }

        // The flag is not used: there is no script engine to switch.
        public UcCefBrowser(string url, bool enableScript)
        {
            if (!string.IsNullOrWhiteSpace(url))
            {
                LoadPage(url);
            }
        }

        public bool IsWhenDisposingClearLocalStorage { get; set; }

        /// <summary>The address of the page last loaded.</summary>
        public string Address { get; private set; } = "";

        public event EventHandler<LoadPageCompletedEventArgs> LoadPageCompleted;

        public event EventHandler<JavaScriptExecuteClientCommandEventArgs> JavaScriptExecuteClientCommand;

        public void LoadPage(string url)
        {
            Address = url ?? "";
            Invalidate();
            LoadPageCompleted?.Invoke(this, new LoadPageCompletedEventArgs(Address));
        }

        public void Reload()
        {
            LoadPage(Address);
        }

        public void RegisterJsObject(string jsName, object jsObject)
        {
            lock (_jsObjects)
            {
                _jsObjects[jsName] = jsObject;
            }
        }

        public void ExecScript(string script)
        {
            lock (_executedScripts)
            {
                _executedScripts.Add(script);
            }
        }

        /// <summary>The scripts run so far, oldest first.</summary>
        public IList<string> ExecutedScripts
        {
            get
            {
                lock (_executedScripts)
                {
                    return _executedScripts.ToList();
                }
            }
        }

        /// <summary>Calls a public method of a registered JS object, as the page's script would.</summary>
        public object InvokeJsObjectMethod(string jsName, string methodName, params object[] args)
        {
            object target;
            lock (_jsObjects)
            {
                if (!_jsObjects.TryGetValue(jsName, out target))
                {
                    throw new InvalidOperationException($"No JS object named '{jsName}' is registered.");
                }
            }
            args = args ?? new object[0];
            var method = target.GetType().GetMethods()
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
            if (method == null)
            {
                throw new MissingMethodException(target.GetType().Name, methodName);
            }
            var parameters = method.GetParameters();
            var values = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                values[i] = args[i] == null ? null : Convert.ChangeType(args[i], parameters[i].ParameterType);
            }
            return method.Invoke(target, values);
        }

        /// <summary>Sends a command to the client, as the page's script would.</summary>
        public void ExecuteClientCommand(string command, string args)
        {
            JavaScriptExecuteClientCommand?.Invoke(this, new JavaScriptExecuteClientCommandEventArgs(command, args));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Address, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}

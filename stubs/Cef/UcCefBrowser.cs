// Stand-in for the embedded-Chromium browser control: no page is rendered. It takes the address,
// raises the load events (for an http(s) address it also GETs the page and, when the page redirects
// elsewhere, completes loading the final address), records every script it is asked to run, and lets
// a caller do what a page would: call the methods of the JS objects registered on it, or send a
// client command.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Threading;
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
            Completed(url ?? "");
            if (!Uri.TryCreate(Address, UriKind.Absolute, out var uri) || !uri.Scheme.StartsWith("http")) return;
            // As a browser does: GET the page off the UI thread, following its redirects; when it ends on
            // another address (an error page too), that address completes loading as well.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    var request = (HttpWebRequest)WebRequest.Create(uri);
                    try { request.GetResponse().Close(); }
                    catch (WebException ex) when (ex.Response != null) { ex.Response.Close(); }
                    if (request.Address != uri)
                        BeginInvoke((Action)(() => { if (!IsDisposed && Address == uri.OriginalString) Completed(request.Address.AbsoluteUri); }));
                }
                catch (Exception)
                {
                    // The site is unreachable or the control is gone: nothing more loads.
                }
            });
        }

        private void Completed(string url)
        {
            Address = url;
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
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
        }
    }
}

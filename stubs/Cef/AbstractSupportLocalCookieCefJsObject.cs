// Stand-in for the embedded-Chromium wrapper's base of objects that pages call from script: it
// registers itself on the browser under its JS name and runs scripts through it. There is no
// cookie store here, so the cookie address is not used.
namespace Velraren.OnsiteClient.Cef
{
    public abstract class AbstractSupportLocalCookieCefJsObject
    {
        protected AbstractSupportLocalCookieCefJsObject(UcCefBrowser browser, string jsName, string cookieUrl)
        {
            Browser = browser;
            browser.RegisterJsObject(jsName, this);
        }

        public UcCefBrowser Browser { get; }

        public void ExecScript(string script)
        {
            Browser.ExecScript(script);
        }
    }
}

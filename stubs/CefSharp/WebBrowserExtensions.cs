// Stand-in for CefSharp's WebBrowserExtensions: script execution and developer tools on a browser.
using CefSharp.WinForms;

namespace CefSharp
{
    public static class WebBrowserExtensions
    {
        public static void ExecuteScriptAsync(this IWebBrowser browser, string script)
        {
            ((ChromiumWebBrowser)browser).RunScript(script);
        }

        public static void ShowDevTools(this IWebBrowser browser)
        {
            // Unlike CefSharp, which opens a DevTools window, this only prints the browser's
            // address.
            PageOutput.WriteLine("devtools: " + ((ChromiumWebBrowser)browser).Address);
        }
    }

    internal static class PageOutput
    {
        static readonly object sLock = new object();

        internal static void WriteLine(string line)
        {
            lock (sLock)
            {
                System.Console.Out.WriteLine(line);
                System.Console.Out.Flush();
            }
        }
    }
}

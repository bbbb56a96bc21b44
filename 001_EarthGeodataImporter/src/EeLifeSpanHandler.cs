using System;
using System.Diagnostics;
using CefSharp;

namespace EarthGeodataImporter
{
    /// <summary>
    /// Keeps popups from opening new embedded browser windows and sends web links to the system's
    /// default browser instead.
    /// </summary>
    class EeLifeSpanHandler : ILifeSpanHandler
    {
        public bool DoClose(IWebBrowser chromiumWebBrowser, IBrowser browser)
        {
            //For now, don't do special logic for JS elements trying to close the main window
            return false; //meaning use default calls (CefSharp in our case)
        }

        public void OnAfterCreated(IWebBrowser chromiumWebBrowser, IBrowser browser)
        {
        }

        public void OnBeforeClose(IWebBrowser chromiumWebBrowser, IBrowser browser)
        {
        }

        /// <summary>
        /// Every popup is cancelled by returning true, whatever the URL; only http and https
        /// targets are passed to the shell.
        /// </summary>
        public bool OnBeforePopup(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser)
        {
            //Set new Browser to null so a new one won't be created, then use system's default browser for target URL
            newBrowser = null;
            // Non-web schemes are dropped so that Process.Start never runs a local file or any
            // other protocol handler.
            if (IsWebUrl(targetUrl))
                Process.Start(targetUrl);
            return true;
        }

        /// <summary>
        /// The URL must parse as absolute; relative or malformed strings return false instead of
        /// throwing.
        /// </summary>
        private static bool IsWebUrl(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
    }
}

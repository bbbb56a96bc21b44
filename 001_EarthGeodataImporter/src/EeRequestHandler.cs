/*
 * Limits what the embedded browser may load. Navigation stays within local file: pages and
 * devtools, http and https links go to the system's default browser, and any other target is
 * cancelled. Authentication, certificate errors and client certificate selection are declined by
 * returning false, and a terminated render process raises an exception.
 */
using System;
using System.Diagnostics;
using CefSharp;

namespace EarthGeodataImporter
{
    class EeRequestHandler : IRequestHandler
    {
        public bool GetAuthCredentials(IWebBrowser chromiumWebBrowser, IBrowser browser, string originUrl, bool isProxy, string host, int port, string realm, string scheme, IAuthCallback callback)
        {
            // The callback is disposed without being used, and false cancels the authentication
            // request.
            callback.Dispose();
            return false;
        }

        /// <summary>
        /// Null keeps CefSharp's default per-resource handling.
        /// </summary>
        public IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling)
        {
            //Default
            return null;
        }

        public bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool userGesture, bool isRedirect)
        {
            //Manage opening explicit HTTP(S) links in external browser
            string targetUrl = request.Url;
            // True cancels the in-browser navigation, so a non-web scheme such as mailto: is
            // neither loaded nor opened.
            if (!targetUrl.StartsWith("file:") && !targetUrl.StartsWith("devtools"))
            {
                if (IsWebUrl(targetUrl))
                    Process.Start(targetUrl);
                return true;
            }

            return false;
        }

        private static bool IsWebUrl(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        public bool OnCertificateError(IWebBrowser chromiumWebBrowser, IBrowser browser, CefErrorCode errorCode, string requestUrl, ISslInfo sslInfo, IRequestCallback callback)
        {
            // The callback is disposed unused, and false cancels the request that hit the
            // certificate error.
            callback.Dispose();
            return false;
        }

        public void OnDocumentAvailableInMainFrame(IWebBrowser chromiumWebBrowser, IBrowser browser)
        {
        }

        public bool OnOpenUrlFromTab(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, WindowOpenDisposition targetDisposition, bool userGesture)
        {
            return false;
        }

        public void OnRenderProcessTerminated(IWebBrowser chromiumWebBrowser, IBrowser browser, CefTerminationStatus status)
        {
            // The exception is raised on the callback's thread, and nothing in this class catches
            // it.
            throw new Exception("Browser render process is terminated!");
        }

        public void OnRenderViewReady(IWebBrowser chromiumWebBrowser, IBrowser browser)
        {
        }

        public bool OnSelectClientCertificate(IWebBrowser chromiumWebBrowser, IBrowser browser, bool isProxy, string host, int port, System.Security.Cryptography.X509Certificates.X509Certificate2Collection certificates, ISelectClientCertificateCallback callback)
        {
            callback.Dispose();
            return false;
        }
    }
}

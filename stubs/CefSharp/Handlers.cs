// Stand-in for CefSharp's handler interfaces and the parameter types of their methods; the stand-in browser only
// stores the handlers and calls none of their methods, so the interfaces declare none.
using System;

namespace CefSharp
{
    public interface IWebBrowser
    {
    }

    public interface IBrowser
    {
    }

    public interface IFrame
    {
    }

    public interface IContextMenuParams
    {
    }

    public interface IRunContextMenuCallback
    {
    }

    public interface IMenuModel
    {
        void Clear();
    }

    public enum CefMenuCommand
    {
    }

    [Flags]
    public enum CefEventFlags
    {
    }

    public interface IContextMenuHandler
    {
    }

    public enum WindowOpenDisposition
    {
    }

    public interface IPopupFeatures
    {
    }

    public interface IWindowInfo
    {
    }

    public interface IBrowserSettings
    {
    }

    public interface ILifeSpanHandler
    {
    }

    public interface IRequest
    {
        string Url { get; }
    }

    public interface IAuthCallback : IDisposable
    {
    }

    public interface IRequestCallback : IDisposable
    {
    }

    public interface ISelectClientCertificateCallback : IDisposable
    {
    }

    public interface IResourceRequestHandler
    {
    }

    public interface ISslInfo
    {
    }

    public enum CefErrorCode
    {
    }

    public enum CefTerminationStatus
    {
    }

    public interface IRequestHandler
    {
    }
}

// Stand-in for CefSharp.WinForms.ChromiumWebBrowser: a control that shows the address of the page it was given
// and plays the page's part from a text file of page actions (CEFSHARP_PAGE_ACTIONS).
using System;
using System.IO;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        public const string PageActionsVariable = "CEFSHARP_PAGE_ACTIONS";

        readonly JavascriptObjectRepository mRepository = new JavascriptObjectRepository();
        readonly bool mPageExists;
        bool mInitialized;
        PageActionRunner mRunner;

        /// <summary>
        /// This stub loads nothing: it only checks that a local file exists at the address and
        /// shows the address in a label, whereas CefSharp's control renders the page.
        /// </summary>
        public ChromiumWebBrowser(string address)
        {
            Address = address;
            Dock = DockStyle.Fill;
            mPageExists = File.Exists(ToLocalPath(address));
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                Text = address + Environment.NewLine + (mPageExists ? "(page loaded)" : "(page not found)")
            });
        }

        public event EventHandler IsBrowserInitializedChanged;

        public string Address { get; }
        public IContextMenuHandler MenuHandler { get; set; }
        public ILifeSpanHandler LifeSpanHandler { get; set; }
        public IRequestHandler RequestHandler { get; set; }
        public IJavascriptObjectRepository JavascriptObjectRepository => mRepository;

        internal void RunScript(string script)
        {
            // No script runs in this stub; the script is only written to the page output.
            PageOutput.WriteLine("script: " + script);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (mInitialized)
                return;
            mInitialized = true;
            IsBrowserInitializedChanged?.Invoke(this, EventArgs.Empty);
            // Posted, so the page starts once the window's message loop runs (after the form's Load).
            BeginInvoke(new Action(StartPage));
        }

        void StartPage()
        {
            string actions = Environment.GetEnvironmentVariable(PageActionsVariable);
            if (IsDisposed || Disposing || string.IsNullOrEmpty(actions))
                return;
            if (!mPageExists)
            {
                PageOutput.WriteLine("error page: not found " + Address);
                return;
            }
            mRunner = new PageActionRunner(actions, mRepository);
            Form form = FindForm();
            if (form != null)
                form.FormClosed += (s, a) => mRunner.Stop();
            mRunner.Start();
        }

        static string ToLocalPath(string address)
        {
            return address.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(address).LocalPath : address;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                mRunner?.Stop();
            base.Dispose(disposing);
        }
    }
}

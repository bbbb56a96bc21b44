/*
 * Hosts a maximized CefSharp browser that shows a local HTML page from the application's resources
 * folder, with custom context menu, life span and request handlers. When the page's script asks
 * for a bound object, ResolveObject registers an EeImportManager wrapping the same browser under
 * the name ImportManager; any other name logs a failure and exits. A missing page only sets
 * mMustClose in the constructor, and the Load handler then calls Exit.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;

namespace EarthGeodataImporter
{
    public class EeMainForm : Form
    {
        private readonly ChromiumWebBrowser mBrowser;
        private readonly bool mShowDevTools;
        private bool mMustClose;
        private IContainer components;

        public EeMainForm()
        {
            InitializeComponent();
            WindowState = FormWindowState.Maximized;

            var begin = $"{Application.StartupPath}\\resources\\web\\html\\EarthGeodataImporterMain.html";

            if (!File.Exists(begin))
            {
                EeLogger.Log("Html file not found. Try to repair or reinstall Lands design : " + begin);
                // The browser is still created below; the Load handler sees this flag and exits.
                mMustClose = true;
            }

            mBrowser = new ChromiumWebBrowser(begin)
            {
                MenuHandler = new EeContextMenuHandler(),
                LifeSpanHandler = new EeLifeSpanHandler(),
                RequestHandler = new EeRequestHandler()
            };

            Controls.Add(mBrowser);

            mBrowser.IsBrowserInitializedChanged += OnIsBrowserInitializedChanged;
            // ResolveObject is raised when page script requests an object that has not been
            // registered yet.
            mBrowser.JavascriptObjectRepository.ResolveObject += ResolveObject;
        }

        private void EeMainForm_Load(object sender, EventArgs e)
        {
            if (mMustClose)
            {
                Exit();
                return;
            }

            EeLogger.Log("EarthGeodataImporter settings Ok. Ready to do Javascript binding", EeLogger.MessageType.Info);
        }

        private void OnIsBrowserInitializedChanged(object sender, EventArgs e)
        {
            if (mShowDevTools)
                mBrowser.ShowDevTools();
        }

        private void ResolveObject(object sender, JavascriptBindingEventArgs e)
        {
            var repo = e.ObjectRepository;

            if (e.ObjectName == "ImportManager")
            {
                // Without a converter, bound member names reach script as they are declared in
                // .NET.
                repo.NameConverter = null;
                // The third argument registers the object for asynchronous binding.
                repo.Register("ImportManager", new EeImportManager(mBrowser), true);
            }
            else
            {
                EeLogger.Log("Failed Async Javascript binding!");

                // BeginInvoke queues Exit on the form's thread instead of running it inside the
                // binding callback.
                BeginInvoke(new Action(Exit));
            }
        }

        private void Exit()
        {
            mBrowser?.Dispose();
            Cef.Shutdown();
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(EeMainForm));
            SuspendLayout();
            // 
            // EeMainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 450);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "EeMainForm";
            Text = "Import Earth's elevation data";
            Load += EeMainForm_Load;
            ResumeLayout(false);
        }
    }
}

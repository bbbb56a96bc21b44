/*
 * Starts the process. EeEnvironment.Setup first parses the arguments and builds the working
 * folders, then Chromium is configured and initialized. The mode then chooses between showing the
 * main form as a modal dialog over an external owner window and running EeSilentImporter with no
 * form. Setup must come first because the log, locale and cache settings read paths and the
 * language that it derives.
 */
using System;
using System.IO;
using CefSharp;
using CefSharp.WinForms;
using System.Windows.Forms;

namespace EarthGeodataImporter
{
    static class EeEntryPoint
    {
        [STAThread]
        static void Main(string[] args)
        {
            // False means faulted arguments or unwritable folders, and the reason has already been
            // logged.
            if(!EeEnvironment.Setup(args))
                return;
            
            var settings = new CefSettings();
            settings.CefCommandLineArgs.Add("allow-file-access-from-files", "1");
            settings.CefCommandLineArgs.Add("allow-universal-access-from-files", "1");
            settings.CefCommandLineArgs.Add("disable-gpu-shader-disk-cache", "1"); //For Cef 100+ users
            settings.LogFile = Path.Combine(EeEnvironment.ImportSettingsDir, "debug.log");
            settings.Locale = GetLocaleString();
            settings.RootCachePath = Path.Combine(EeEnvironment.CacheMainDir, "Earth Geodata", "Cef Cache");

            // Creating or truncating this file relies on ImportSettingsDir having been created by
            // Setup.
            File.WriteAllText(settings.LogFile, ""); //Clear debug file

            //Perform dependency check
            if (!Cef.Initialize(settings, shutdownOnProcessExit: true, browserProcessHandler: null))
            {
                EeLogger.Log("Cef couldn't initialize its settings");
                return;
            }

            Application.EnableVisualStyles();
            
            if (EeEnvironment.Mode == ImportMode.Normal)
            {
                EeMainForm mainForm = new EeMainForm();
                // The owner is a raw window handle received on the command line, wrapped so that
                // ShowDialog can accept it as an IWin32Window.
                EeEntryPoint.OwnerWindow mapMakerWindow = new EeEntryPoint.OwnerWindow(EeEnvironment.CmdLineArgs.OwnerWindowHandle);
                mainForm.ShowDialog(mapMakerWindow);
            }
            else if (EeEnvironment.Mode == ImportMode.Silent)
            {
                EeSilentImporter silentImporter = new EeSilentImporter();
                silentImporter.Import();
            }
        }

        /// <summary>
        /// Looks for a Chromium locale pack in "locales\" next to the executable: "es-ES" tries
        /// es-ES.pak, then the part before the first hyphen, es.pak. Null is returned when neither
        /// file exists or no language was given, which is always the case in mode 1 because
        /// Language is never set there.
        /// </summary>
        private static string GetLocaleString()
        {
            string localesDir = Path.Combine(Application.StartupPath, "locales\\");
            string primaryLocalecode = EeEnvironment.CmdLineArgs.Language; //for example: es-ES or en-US
            string fileExt = ".pak";

            if (string.IsNullOrEmpty(primaryLocalecode)) //Nonexistent value, don't try anything
                return null;
            else if (File.Exists(localesDir + primaryLocalecode + fileExt)) //es-ES exists
                return primaryLocalecode;
            else
            {
                //Try the reduced version of the code
                string reducedLocalecode = primaryLocalecode.Split('-')[0];
                if (File.Exists(localesDir + reducedLocalecode + fileExt)) //es exists
                    return reducedLocalecode;
                else //Nothing works, report to outer scope for correction
                    return null;
            }
        }
        
        class OwnerWindow : IWin32Window
        {
            public IntPtr Handle { get; private set; }

            public OwnerWindow(IntPtr windowHandle)
            {
                Handle = windowHandle;
            }
        }
    }
}

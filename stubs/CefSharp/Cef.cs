// Stand-in for CefSharp's Cef class and CefSharp.WinForms.CefSettings: process-wide start and stop of the browser.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CefSharp.WinForms;

namespace CefSharp
{
    public interface IBrowserProcessHandler
    {
    }

    public static class Cef
    {
        static CefSettings sSettings;

        /// <summary>
        /// In this stub no browser process is started and the result is always true, whereas
        /// CefSharp's Initialize starts CEF and can return false.
        /// </summary>
        public static bool Initialize(CefSettings settings, bool shutdownOnProcessExit, IBrowserProcessHandler browserProcessHandler)
        {
            if (sSettings != null)
                throw new InvalidOperationException("Cef can only be initialized once per process.");
            sSettings = settings;
            if (!string.IsNullOrEmpty(settings.RootCachePath))
                Directory.CreateDirectory(settings.RootCachePath);
            if (shutdownOnProcessExit)
                AppDomain.CurrentDomain.ProcessExit += (s, e) => Shutdown();
            string args = string.Join(" ", settings.CefCommandLineArgs.Select(a => "--" + a.Key + "=" + a.Value));
            Log($"Initialize: locale={settings.Locale ?? "(default)"} cache={settings.RootCachePath} args={args} shutdownOnProcessExit={shutdownOnProcessExit} processHandler={(browserProcessHandler == null ? "none" : browserProcessHandler.GetType().Name)}");
            return true;
        }

        public static void Shutdown()
        {
            if (sSettings == null)
                return;
            Log("Shutdown");
            sSettings = null;
        }

        static void Log(string line)
        {
            if (!string.IsNullOrEmpty(sSettings.LogFile))
                File.AppendAllText(sSettings.LogFile, line + Environment.NewLine);
        }
    }
}

namespace CefSharp.WinForms
{
    public class CefSettings
    {
        public Dictionary<string, string> CefCommandLineArgs { get; } = new Dictionary<string, string>();
        public string LogFile { get; set; }
        public string Locale { get; set; }
        public string RootCachePath { get; set; }
    }
}

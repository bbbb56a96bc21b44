using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace EarthGeodataImporter.Tests
{
    /// <summary>
    /// Starts the map tile server stand-in on a free loopback port and points the importer at it:
    /// in this process through the setting, and for the started program through its config file.
    /// </summary>
    public sealed class TileServer : IDisposable
    {
        readonly Process mServer;
        public string Url { get; }

        public TileServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            string exe = Path.Combine(Path.GetDirectoryName(ImporterRun.ExePath), "MapboxServer.exe");
            mServer = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {port}") { UseShellExecute = false, RedirectStandardOutput = true });
            mServer.StandardOutput.ReadLine(); // "listening on ..."
            System.Threading.Tasks.Task.Run(() => mServer.StandardOutput.ReadToEnd());

            Url = "http://127.0.0.1:" + port;
            PointImporterAt(Url);
        }

        public static void PointImporterAt(string url)
        {
            Properties.Settings.Default["MapApiBaseUrl"] = url;
            string config = ImporterRun.ExePath + ".config";
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), "<value>[^<]*</value>", "<value>" + url + "</value>"));
        }

        public void Dispose()
        {
            if (!mServer.HasExited)
                mServer.Kill();
            mServer.Dispose();
        }
    }
}

/*
 * Launches the importer under mono as a child process and collects each line it writes to standard
 * output. A test can hand it a file of page actions through an environment variable. Collection
 * stops when a line matches the predicate, the output closes, or the timeout passes. NewFolder
 * gives a test its own empty temp directory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace EarthGeodataImporter.Tests
{
    /// <summary>
    /// Starts the importer as its user does (mono EarthGeodataImporter.exe ARGS) with a page-actions
    /// file, and collects what it prints until a line matches or the time runs out.
    /// </summary>
    static class ImporterRun
    {
        public static string ExePath => typeof(EeEnvironment).Assembly.Location;

        public static List<string> Run(string[] args, string[] pageActions, Func<string, bool> until, int timeoutMs = 60000)
        {
            // Each argument is wrapped in double quotes so that a value containing spaces, such as
            // a folder path, still reaches the program as one argument.
            var psi = new ProcessStartInfo("mono", "\"" + ExePath + "\" " + string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = Path.GetDirectoryName(ExePath)
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            if (pageActions != null)
            {
                string actions = Path.GetTempFileName();
                File.WriteAllLines(actions, pageActions);
                psi.EnvironmentVariables["CEFSHARP_PAGE_ACTIONS"] = actions;
            }

            var lines = new List<string>();
            var done = new System.Threading.ManualResetEventSlim();
            using (var p = Process.Start(psi))
            {
                p.OutputDataReceived += (s, e) =>
                {
                    // Null Data marks the end of the output stream, so the wait also ends when the
                    // process closes its output.
                    if (e.Data == null) { done.Set(); return; }
                    // The handler runs on a thread-pool thread, so the lock keeps adds from racing
                    // with the copy taken at the end.
                    lock (lines) lines.Add(e.Data);
                    if (until != null && until(e.Data)) done.Set();
                };
                p.BeginOutputReadLine();
                done.Wait(timeoutMs);
                // With a predicate, the process gets no extra time after the match or timeout and
                // is killed if still running. Without one, the wait ends only when the output
                // closes, and the process then gets up to another timeoutMs to exit.
                if (!p.WaitForExit(until == null ? timeoutMs : 0))
                    p.Kill();
                // Waits again after a kill so the process has fully exited before it is disposed.
                p.WaitForExit();
            }
            // Returns a copy made under the lock, because output events can still arrive while the
            // caller reads the list.
            lock (lines) return new List<string>(lines);
        }

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "eeTest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}

using System.IO;
using System.Windows.Forms;

namespace EarthGeodataImporter
{
    /// <summary>
    /// Contains methods for elevation and imagery logging. Runs a singleton.
    /// </summary>
    public class EeLogger //Has been left public for test suite
    {
        //Singleton Instance
        private static EeLogger mInstance;
        private static readonly object mWriteLock = new object(); // parallel downloads log at once

        //Private members
        private string mLogFilePath;
        /// <summary>
        /// Fallback under the shared Documents folder, used when the normal log's folder does not
        /// exist.
        /// </summary>
        private string mAlternativeLogFilePath;
        private bool mUseAlternativeFlag;
        public string LogFilePath
        {
            get
            {
                if (!mUseAlternativeFlag)
                    return mLogFilePath;
                else
                    return mAlternativeLogFilePath;
            }
        }

        public enum MessageType { Info, Warning, Error, Fatal }

        //Private Constructor, initializes singleton
        private EeLogger()
        {
            // Read when the logger is first used, so it is null if logging happens before
            // EeEnvironment.Setup.
            mLogFilePath = EeEnvironment.LogFilePath;
            mAlternativeLogFilePath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments), "Lands", "EarthGeodata Import Settings", "debugCS_Alternative.log");

          
            //Clean logs
            if (File.Exists(mAlternativeLogFilePath))
                File.Delete(mAlternativeLogFilePath);

            // The main log is truncated on startup, so each run starts with an empty log.
            if (File.Exists(mLogFilePath))
                File.WriteAllText(mLogFilePath, ""); //Clear log

            //Logic that checks whether it can write debug data to its normal directory or not
            //Saves its alternative path on failing conditions
            if (mLogFilePath != null && Directory.GetParent(mLogFilePath).Exists)
            {
                File.WriteAllText(mLogFilePath, "");
                mUseAlternativeFlag = false;
            }
            else
            {
                Directory.CreateDirectory(Path.GetDirectoryName(mAlternativeLogFilePath));
                File.WriteAllText(mAlternativeLogFilePath, "");
                mUseAlternativeFlag = true;
            }
        }

        //Public interface

        private static EeLogger Instance
        {
            get
            {
                if (mInstance == null)
                    mInstance = new EeLogger();

                return mInstance;
            }
        }

        /// <summary>
        /// Entries logged without a type are recorded as Error.
        /// </summary>
        public static void Log (string message, string logFilePath = null) //This function should never throw exceptions due to performance issues
        {
            Log(message, MessageType.Error, logFilePath);
        }

        public static void Log(string message, MessageType logType, string logFilePath = null) //Log type variant
        {
            var typedMessage = logType.ToString() + ": " + message;
            string logPath;

            if (logFilePath != null)
                logPath = logFilePath;
            else
                logPath = Instance.LogFilePath;

            try
            {
                // The file is opened and closed for every message, so nothing is lost if the
                // process dies, at the cost of speed.
                lock (mWriteLock)
                using (StreamWriter sw = File.AppendText(logPath))
                {
                    sw.WriteLine(typedMessage);
                }
            }
            catch (System.Exception e) { LogToUser("Error writing to log: " + e.Message + " \nIntended log message: " + message); } //If everything else fails
        }

        /// <summary>
        /// The path is accepted only if its parent folder exists; otherwise the call silently keeps
        /// the current log.
        /// </summary>
        public static void SetLogFilePath (string logFilePath) //This path is the full name and file destination of the log file
        {
            if (logFilePath != null && Directory.GetParent(logFilePath).Exists)
            {
                File.WriteAllText(logFilePath, "");
                Instance.mLogFilePath = logFilePath;
                Instance.mUseAlternativeFlag = false;
            };
        }
        
        #region Private members
        private static void LogToUser(string message)
        {
            MessageBox.Show(message);
        }
        #endregion
    }
}

// Stand-in for the ASCOM Platform's TraceLogger, which no package registry serves. While Enabled,
// each message is appended as a line to a log file in the user's documents folder, under
// ASCOM/Logs, created on the first message; while disabled nothing is written.
using System;
using System.Globalization;
using System.IO;

namespace ASCOM.Utilities
{
    public class TraceLogger : IDisposable
    {
        private readonly string logFileType;
        private StreamWriter writer;

        /// <param name="logFileName">Empty, as the driver passes it: the file is named from the type and the time.</param>
        /// <param name="logFileType">The first part of the log file's name.</param>
        public TraceLogger(string logFileName, string logFileType)
        {
            this.logFileType = logFileType;
        }

        public bool Enabled { get; set; }

        public void LogMessage(string identifier, string message)
        {
            if (!Enabled)
            {
                return;
            }
            if (writer == null)
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "ASCOM", "Logs");
                Directory.CreateDirectory(folder);
                string name = logFileType + "." + DateTime.Now.ToString("yyyyMMdd.HHmmss.fffffff", CultureInfo.InvariantCulture) + ".txt";
                writer = new StreamWriter(Path.Combine(folder, name), true) { AutoFlush = true };
            }
            writer.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + identifier + " " + message);
        }

        public void Dispose()
        {
            writer?.Dispose();
            writer = null;
        }
    }
}

using System;
using System.IO;

namespace ADLib
{
    /// <summary>
    /// One monitoring log: a file a day named Path + PrefixFileName + "_yyyyMMdd.txt", whose first
    /// line is "Time" + HeaderText, then one timestamped row per Print.
    /// </summary>
    class MonitoringLog
    {
        public string Path { get; set; } = "";
        public string PrefixFileName { get; set; } = "";
        public string HeaderText { get; set; } = "";

        public void Print(string text)
        {
            try
            {
                Directory.CreateDirectory(Path);
                string file = Path + PrefixFileName + "_" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                string header = File.Exists(file) ? "" : "Time" + HeaderText + Environment.NewLine;
                File.AppendAllText(file, header + DateTime.Now.ToString("HH:mm:ss.fff") + text + Environment.NewLine);
            }
            catch (Exception ex)
            {
                SystemLog.ExceptionLog(ex);
            }
        }
    }
}

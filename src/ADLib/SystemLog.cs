using System;
using System.IO;
using System.Windows.Forms;

namespace ADLib
{
    /// <summary>
    /// Appends timestamped debug, error and exception lines to the system log file in the
    /// program's log folder. The receive thread and the UI thread write at once, so each write
    /// holds one lock.
    /// </summary>
    static class SystemLog
    {
        private static readonly object m_lock = new object();

        public static void DBGOUT(string msg)
        {
            Write("DBG", msg);
        }

        public static void ERROUT(string msg)
        {
            Write("ERR", msg);
        }

        /// <summary>
        /// Writes the exception's type, message and stack trace.
        /// </summary>
        public static void ExceptionLog(Exception ex)
        {
            Write("EXC", ex.ToString());
        }

        private static void Write(string level, string msg)
        {
            lock (m_lock)
            {
                try
                {
                    string path = Application.StartupPath + "\\log\\";
                    Directory.CreateDirectory(path);
                    File.AppendAllText(path + "system_" + DateTime.Now.ToString("yyyyMMdd") + ".txt",
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + level + "] " + msg + Environment.NewLine);
                }
                catch (Exception)
                {
                    // A log that cannot be written must not stop the caller.
                }
            }
        }
    }
}

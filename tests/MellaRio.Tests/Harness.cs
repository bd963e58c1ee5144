using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnitedUI;
using Xunit;

// Define holds the program's state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MellaRio.Tests
{
    /// <summary>
    /// Puts the shared state where Program.Main leaves it after a login, and feeds the receive
    /// thread as the main window's port poll does.
    /// </summary>
    static class Harness
    {
        public static void Login(Define.LoginIds loginId)
        {
            Define.LoginId = loginId;
            Define.GV = new Class.GlobalVariables();
            Define.TouchLog = new ADLib.MonitoringLog();
            Define.PercentLog = new ADLib.MonitoringLog();
            Define.RegControl.RegistRegisters();
            Define.MonData = new MonitorData();
            Define.T_RecvDataQue.Clear();
            Define.T_RPKQue.Clear();
            Define.PercentFilter = false;
            Define.T_AverageCnt = 1;
            Define.T_SenseLoop = 10;
            Define.T_MDDisplay = Define.MDDisplay.None;
        }

        /// <summary>
        /// Runs ReceiveThread.DoWork over the chunks, then stops it once it has taken them all,
        /// and waits for the thread to end, so every packet is in T_RPKQue before it is read.
        /// </summary>
        public static void Receive(params string[] chunks)
        {
            foreach (string chunk in chunks)
            {
                Define.T_RecvDataQue.Enqueue(chunk);
            }
            ReceiveThread receiver = new ReceiveThread();
            Thread thread = new Thread(receiver.DoWork);
            thread.Start();
            Stopwatch watch = Stopwatch.StartNew();
            while (Define.T_RecvDataQue.Count != 0 && watch.ElapsedMilliseconds < 10000)
            {
                Thread.Sleep(1);
            }
            receiver.Stop();
            thread.Join();
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "mellario-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// The lines of today's file of a monitoring log.
        /// </summary>
        public static string[] LogLines(string folder, string prefix)
        {
            return File.ReadAllLines(Path.Combine(folder, prefix + "_" + DateTime.Now.ToString("yyyyMMdd") + ".txt"));
        }
    }
}

/*
 * Process helpers for the updater. StartProcessAndExit launches the configured AppName from the
 * base directory, pauses about one to two seconds, and returns; it ends the process itself only
 * when that executable is missing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.Update
{
    public class ProcessHelper
    {
        /// <summary>
        /// 根据进程名杀死进程
        /// </summary>
        /// <param name="processName">进程名</param>
        public static void KillProcess(string processName)
        {
            Process[] arrProcess = Process.GetProcesses();

            foreach (var process in arrProcess)
            {
                // Matches the name exactly and case-sensitively, without the ".exe" extension, and
                // sleeps a second after each kill.
                if (process.ProcessName == processName)
                {
                    process.Kill();
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// 进程退出
        /// </summary>
        public static void ProcessExit()
        {
            Environment.Exit(0);
        }

        /// <summary>
        /// 启动进程并且退出自动更新
        /// </summary>
        public static void StartProcessAndExit()
        {
            //启动主程序
            if (File.Exists(Path.Combine(FileHelper.BaseDirectory, Config.Instance.AppName)))
            {
                try
                {

                    // Waits on the named auto-reset event "ExpressUpdate" for up to 1000 ms, then
                    // sleeps another second, so the total pause is one to two seconds.
                    EventWaitHandle er = new EventWaitHandle(false, EventResetMode.AutoReset, "ExpressUpdate");
                    Process.Start(Path.Combine(FileHelper.BaseDirectory, Config.Instance.AppName));
                    er.WaitOne(1000);//等待1000毫秒，然后再退出自动更新程序
                    Thread.Sleep(1000);
                }
                catch (Exception ex)
                {
                    Logger.WriteLog("启动组程序发生异常:" + ex);
                }
            }
            else
            {
                // A missing executable shows a message and exits with code 0, so no completion
                // event is raised.
                MessageBox.Show("应用文件不存在,应用程序名:" + Config.Instance.AppName);
                Environment.Exit(0);
            }
        }
    }
}

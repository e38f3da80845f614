/*
 * Starts the scanning station's main window after three steps in order: routing unhandled
 * exceptions to the log, ensuring only one copy runs, and ensuring the process is elevated. If an
 * older copy is running, the user either kills it or abandons this launch. A non-administrator
 * process relaunches itself through the runas verb and exits without showing a form.
 */
using System;
using System.Threading;

using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Security.Principal;
using AuxiliaryPlugin;

namespace BarcodeScaner
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // 添加未处理的异常
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            //设置应用程序处理异常方式：ThreadException处理
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            //处理未捕获的异常
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);


            // The exception handlers above are registered before any form exists, so failures
            // during the checks below are logged too.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Process current = Process.GetCurrentProcess();
            // Looks at every process with the same name except this one.
            foreach (Process process in Process.GetProcessesByName(current.ProcessName))
            {
                //忽略当前进程
                if (process.Id != current.Id)
                {
                    // Only a copy started no later than this one counts, so a newer copy is left
                    // alone. OK kills that copy and waits for it to exit; Cancel ends this launch.
                    // A copy this process is not allowed to read or end is skipped.
                    try
                    {
                        if ((process.StartTime - current.StartTime).TotalMilliseconds <= 0)
                        {
                            if (System.Windows.Forms.MessageBox.Show("程序已打开，是否关闭原有的程序？", "提示",
                          MessageBoxButtons.OKCancel) == DialogResult.OK)
                            {
                                // 关闭原有程序的进程
                                process.Kill();
                                process.WaitForExit();
                                // Stops after one kill, so any further older copies are not checked.
                                break;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    catch (Win32Exception)
                    {
                    }
                }
            }

            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            // An administrator runs the form directly. Otherwise the executable is restarted with
            // the runas verb, which needs UseShellExecute and brings up the elevation prompt.
            if (principal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                //已是管理员权限
                Application.Run(new MainForm());
            }
            else
            {
                //重启
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.UseShellExecute = true;
                startInfo.WorkingDirectory = Environment.CurrentDirectory;
                startInfo.FileName = Application.ExecutablePath;
                startInfo.Verb = "runas";
                try
                {
                    // If starting the elevated copy throws, for example when the prompt is
                    // declined, this process simply returns.
                    Process.Start(startInfo);
                }
                catch
                {
                    //权限too低 退出
                    return;
                }
                //退出
                Application.Exit();
            }

        }




        /// <summary>
        /// Winform 线程异常 可能ui线程(主线程)未处理的异常在这里被获取，记录日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                // Logs a fixed message and then the exception. If that logging throws, it logs the
                // message again with only the new error's text.
                System.Exception ex = e.Exception;
                LogSystem.Log.Error("程序未捕捉异常");
                LogSystem.Log.Error(ex);
            }
            catch (Exception exp)
            {
                LogSystem.Log.Error("程序未捕捉异常");
                LogSystem.Log.Error(exp.Message);
            }
        }

        /// <summary>
        /// 非UI线程未捕获异常在这里拿到 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // ExceptionObject need not be an Exception. A failed cast falls into the catch,
                // which logs the cast error's message instead.
                System.Exception ex = (System.Exception)e.ExceptionObject;
                LogSystem.Log.Error("程序未捕捉异常");
                LogSystem.Log.Error(ex);
            }
            catch (Exception exp)
            {
                LogSystem.Log.Error("程序未捕捉异常");
                LogSystem.Log.Error(exp.Message);
            }
        }

    }
}

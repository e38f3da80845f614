/*
 * Two-stage startup. When the AppDomain has no data under the handle name, Start takes a named
 * mutex without waiting, extracts the embedded shell executable to the temp folder, launches it
 * with the main path, sign, timeout and handle name as arguments, and releases the mutex. When the
 * AppDomain does hold a ManualResetEvent under that name, Start runs the entry delegate and sets
 * the event afterwards, even if the delegate throws.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Reflection;

namespace NORRAREL.Framework.Client.Update
{
    /// <summary>
    /// 外壳程序加载器。
    /// </summary>
    public class ShellLoader
    {
        #region private consts

        /// <summary>
        /// Normalized to a full path at construction, so a relative path resolves against the
        /// current directory at that moment.
        /// </summary>
        private readonly string _mainAppExePath;
        private readonly string _mainStartSign;
        private readonly int _timeout;

        private const string SHELL_EXE = "NORRAREL.Framework.Client.Update.Shell.exe";

        //关闭时创建的 ManualResetEvent 的名称。设置此标志，说明不是第一次启动。
        private const string WAITHANDLE_NAME = "ManualResetEvent_72EDDEE99604";

        #endregion

        /// <summary>
        /// All three fields must be set; an empty path or sign, or a timeout of zero or less,
        /// throws before anything starts.
        /// </summary>
        public ShellLoader(ShellStartInfo startInfo)
        {
            if (string.IsNullOrEmpty(startInfo.MainAppExePath))
            {
                throw new ArgumentNullException();
            }
            if (string.IsNullOrEmpty(startInfo.MainStartSign))
            {
                throw new ArgumentNullException();
            }
            if (startInfo.Timeout <= 0)
            {
                throw new ArgumentNullException("timeout 小于等于 0！");
            }
            _mainAppExePath = Path.GetFullPath(startInfo.MainAppExePath);
            _mainStartSign = startInfo.MainStartSign;
            _timeout = startInfo.Timeout;
        }

        public void Start(Action<string[]> entryMethod, string[] args)
        {
            //非第一次启动时，会向 AppDomain 中写入一个名为 "ManualResetEvent_72EDDEE99604" 的 WaitHandle。

            if (AppDomain.CurrentDomain.GetData(WAITHANDLE_NAME) != null)
            {
                PrepareToRunMainApp(entryMethod, args);
            }
            else
            {
                ReleaseAndRunShell();
            }
        }

        /// <summary>
        /// 第一次启动，释放外壳程序，并启动外壳程序的进程。
        /// </summary>
        private void ReleaseAndRunShell()
        {
            // The mutex is named by the sign, so only one process per sign can be in the
            // extract-and-launch step; WaitOne(0) fails at once if another process holds it.
            Mutex shellMutex = new Mutex(false, _mainStartSign);

            //这里必须用有时限的等待，不能用无限制等待。
            //因为 if 里就是启动 shell 进程的地方。
            if (!shellMutex.WaitOne(0))
            {
                throw new Exception("无法获得主程序的同步标识控制权！有可能时由于同时启动程序的多个实例引起的。");
            }

            try
            {
                string tempShellExePath = ReleaseShellExe();
                Process process = new Process();
                process.StartInfo.FileName = tempShellExePath;
                process.StartInfo.UseShellExecute = false;

                // Only the path is quoted because it may contain spaces; the other three values
                // are passed bare, e.g. "C:\App\x.exe" <sign> 2000 <handle name>.
                process.StartInfo.Arguments = string.Format("\"{0}\" {1} {2} {3}",
                                                                                _mainAppExePath,
                                                                                _mainStartSign,
                                                                                _timeout,
                                                                                WAITHANDLE_NAME);
                process.Start();
            }
            finally
            {
                // Released in finally so a failed extraction or launch still frees the mutex; the
                // shell process is started before the release.
                shellMutex.ReleaseMutex();
                shellMutex.Close();
            }
        }

        private void PrepareToRunMainApp(Action<string[]> entryMethod, string[] args)
        {
            // Anything other than a ManualResetEvent stored under the name makes this cast throw
            // InvalidCastException.
            ManualResetEvent shellEvent = (ManualResetEvent)AppDomain.CurrentDomain.GetData(WAITHANDLE_NAME);
            if (shellEvent == null)
            {
                throw new InvalidProgramException();
            }
            try
            {
                entryMethod(args);
            }
            finally
            {
                // Set in finally so whoever waits on the event is signalled even when the entry
                // method throws.
                shellEvent.Set();
            }
        }

        /// <summary>
        /// 释放外壳程序
        /// </summary>
        private string ReleaseShellExe()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            //获取程序所在的文件夹
            string mainAppPath = Path.GetDirectoryName(_mainAppExePath);

            //释放外壳程序到临时文件夹
            string shellFileName = Path.GetFileNameWithoutExtension(_mainAppExePath);
            // For a main exe named App.exe this gives <temp>\App_shell_<random name>; the random
            // name carries its own extension, which the next line replaces with .exe.
            shellFileName = Path.Combine(Path.GetTempPath(), shellFileName + "_shell_" + Path.GetRandomFileName());
            shellFileName = Path.ChangeExtension(shellFileName, "exe");
            // The temp path is already rooted, so Path.Combine returns it unchanged and
            // mainAppPath does not affect the location.
            string tempShellFileFullPath = Path.Combine(mainAppPath, shellFileName);

            // GetManifestResourceStream returns null if no resource has this exact name, and the
            // Read below would then throw NullReferenceException.
            using (Stream input = assembly.GetManifestResourceStream(SHELL_EXE))
            {
                using (FileStream output = new FileStream(tempShellFileFullPath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    byte[] buffer = new byte[1024];
                    int srcBytesRead;
                    // Copies in 1024-byte chunks until Read returns 0; only the bytes actually
                    // read are written.
                    while ((srcBytesRead = input.Read(buffer, 0, 1024)) > 0)
                    {
                        output.Write(buffer, 0, srcBytesRead);
                    }
                    output.Close();
                    input.Close();
                }
            }
            return tempShellFileFullPath;
        }
    }
}

/*
 * Runs the main program inside a shadow-copying AppDomain after taking the named mutex passed in,
 * and returns its exit code; 1 means too few arguments and 2 that the mutex was not obtained in
 * time.
 */
using System;
using System.IO;
using System.Threading;

namespace Shell
{
    /// <summary>
    /// 外壳程序：由主程序的 ShellLoader 释放到临时文件夹并启动，
    /// 参数为 "主程序路径" 启动标识 超时毫秒 WaitHandle名称。
    /// 在影像复制的 AppDomain 中再次运行主程序，使主程序可以覆盖自身文件。
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                return 1;
            }
            string mainAppExePath = args[0];
            string mainStartSign = args[1];
            // int.Parse throws on a non-numeric value; -1 makes both waits below infinite.
            int timeout = int.Parse(args[2]);
            string waitHandleName = args[3];

            //等待主程序释放同步标识，运行期间持有它，防止同时启动多个实例
            using (Mutex shellMutex = new Mutex(false, mainStartSign))
            {
                if (!shellMutex.WaitOne(timeout))
                {
                    return 2;
                }
                try
                {
                    AppDomainSetup setup = new AppDomainSetup
                    {
                        ApplicationName = Path.GetFileNameWithoutExtension(mainAppExePath),
                        ApplicationBase = Path.GetDirectoryName(mainAppExePath),
                        ConfigurationFile = mainAppExePath + ".config",
                        ShadowCopyFiles = "true"
                    };
                    AppDomain domain = AppDomain.CreateDomain(setup.ApplicationName, null, setup);
                    using (ManualResetEvent shellEvent = new ManualResetEvent(false))
                    {
                        // The event is stored in the new domain's data under the given name; as a
                        // MarshalByRefObject it is shared by reference.
                        domain.SetData(waitHandleName, shellEvent);
                        int exitCode = domain.ExecuteAssembly(mainAppExePath);
                        // The shell never sets this event itself, so unless code in the domain
                        // does, it waits the full timeout before unloading.
                        shellEvent.WaitOne(timeout);
                        AppDomain.Unload(domain);
                        return exitCode;
                    }
                }
                finally
                {
                    shellMutex.ReleaseMutex();
                }
            }
        }
    }
}

/*
 * Starts, ends and counts operating-system processes by file path or name through
 * System.Diagnostics.Process. Every method catches all exceptions and reports failure through its
 * return value instead of throwing. Starting first resolves the file path, then builds start info
 * with optional elevation, a hidden window and a working folder. Ending and counting look
 * processes up by name.
 */
using System;
using System.Diagnostics;
using System.Linq;

namespace NORRAREL.SubSystem.Common {
    /// <summary>
    /// 进程管理帮助类
    /// </summary>
    public class ProcessHelper {

        /// <summary>
        /// 启动进程
        /// </summary>
        /// <param name="filePath">执行文件名</param>
        /// <param name="useAdmin">是否以管理员的身份执行</param>
        /// <param name="isBackground">是否在后台进行</param>
        /// <param name="workingPath">工作目录类型</param>
        public static bool StartProcess(string filePath, bool useAdmin = false, bool isBackground = false, WorkingPath workingPath = WorkingPath.StartingPath) {
            bool result = false;
            try {
                ProcessStartInfo start = new ProcessStartInfo();
                // Shell execute is needed for the runas verb to have effect.
                start.UseShellExecute = true;
                // A path not found as given is retried by appending it directly to the current
                // directory, so a relative path needs a leading separator, e.g. "\app.exe"; a file
                // missing both ways throws and the catch returns false.
                if (!System.IO.File.Exists(filePath)) {
                    if (System.IO.File.Exists(Environment.CurrentDirectory + filePath)) {
                        filePath = Environment.CurrentDirectory + filePath;
                    } else {
                        throw new Exception("要启动的文件不存在！");
                    }
                }
                start.FileName = filePath;
                if (useAdmin) {
                    start.Verb = "runas";
                }
                if (isBackground) {
                    start.WindowStyle = ProcessWindowStyle.Hidden;
                }

                // FilePath uses the executable's own folder; any other value uses the current
                // directory.
                if (workingPath == WorkingPath.FilePath) {
                    string filePathDir = System.IO.Path.GetDirectoryName(filePath);
                    start.WorkingDirectory = filePathDir;
                } else {
                    start.WorkingDirectory = Environment.CurrentDirectory;
                }
                Process.Start(start);
                result = true;
            } catch (Exception) {
            }
            return result;
        }

        /// <summary>
        /// 结束进程
        /// </summary>
        /// <param name="processName">进程名称</param>
        /// <param name="killAll">是否杀死所有</param>
        public static bool KillProcess(string processName, bool killAll = true) {
            // Result starts true, so finding no matching process also counts as success.
            bool result = true;
            try {
                var process = Process.GetProcessesByName(processName);
                if (!process.Any()) {
                    return result;
                }
                if (killAll) {
                    process.ForEach(m => m.Kill());
                } else {
                    // Only the first process returned by GetProcessesByName is ended.
                    process.First().Kill();
                }
                return result;
            } catch (Exception) {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 查看指定名称的进程是否存在
        /// </summary>
        /// <param name="processName">进程名称</param>
        public static int ExistProcess(string processName) {
            // Any lookup failure leaves the count at zero, the same as no matches.
            int existProcessCount = 0;
            try {
                var process = Process.GetProcessesByName(processName);
                existProcessCount = process.Count();
            } catch (Exception) {
            }
            return existProcessCount;
        }
    }
}

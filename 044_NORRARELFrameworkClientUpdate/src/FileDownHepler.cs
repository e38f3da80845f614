/*
 * Runs one update pass: it asks FileHelper for the manifest entries whose local file is missing or
 * has a different MD5, then downloads each one into the per-run temp directory. Progress and
 * status go out through events raised on the calling thread, so subscribers must marshal to their
 * UI thread. Only when every download succeeds is the temp tree copied over the application
 * directory. In every outcome the pass ends by raising StartMainPrcess and then
 * DownloadCompletedEvent.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace NORRAREL.Framework.Client.Update
{
    public class FileDownHepler
    {
        /// <summary>
        /// 开始下载事件
        /// </summary>
        public event Action<string> StartDownloadEvent;
        /// <summary>
        /// 下载完成事件
        /// </summary>
        public event Action<bool> DownloadCompletedEvent;
        /// <summary>
        /// 下载改变事件
        /// </summary>
        public event Action<string, int> DownloadChangeEvent;

        public event Action<int> DownFilesCount;

        public event Action<bool> ProcessBarVisable;
        /// <summary>
        /// 启动主程序事件
        /// </summary>
        public event Action StartMainPrcess;


        public void SysytemAutoUpdate()
        {
            string errorMessage = null;
            StartDownloadEvent?.Invoke("获取服务器版本信息..");
            IList<UpdateFileInfo> files = FileHelper.CompareVersion(ref errorMessage);
            // Starts true and is changed only after a download loop, so a manifest error or an
            // empty list still reports completion as true.
            bool allDownloaded = true;
            if (string.IsNullOrEmpty(errorMessage))
            {
                int successCount = 0;
                int failCount = 0;//下载失败的文件
                // Gives the 1-based position passed with each progress event. With 3 files it
                // reports 1, 2, 3, matching the Maximum set through DownFilesCount.
                int downCount = 0;//需要下载的文件，和progressBarDownlaod.properties.Maximum对应
                if (files != null && files.Count > 0)
                {
                    ProcessBarVisable?.Invoke(true);
                    DownFilesCount?.Invoke(files.Count);
                    foreach (var item in files)
                    {
                        downCount++;
                        string url = Config.Instance.DownloadUrl + "?path=" + item.Path;
                        string tempDirectory = FileHelper.TempDirectoryPath;
                        string path = tempDirectory + "\\" + item.Path;
                        bool isSucess = false;
                        // Rejects manifest paths that resolve outside the temp directory, such as
                        // "..\\x.dll". Such an entry is counted as a failure, which also blocks
                        // the final copy.
                        if (IsInsideDirectory(path, tempDirectory))
                        {
                            FileHelper.DownFile(url, path, out isSucess);
                        }
                        else
                        {
                            Logger.WriteLog("更新文件路径无效:" + item.Path);
                        }
                        if (isSucess)
                        {
                            successCount++;

                        }
                        else
                        {
                            failCount++;
                        }
                        DownloadChangeEvent?.Invoke(string.Format("正在更新文件:需要更新{0}，成功{1},失败{2}", files.Count, successCount, failCount), downCount);
                    }
                    // A single failure skips the copy entirely, so the application directory is
                    // never updated with only part of the set.
                    allDownloaded = failCount == 0;
                    if (allDownloaded)
                    {
                        FileHelper.CopyDirectory(FileHelper.TempDirectoryPath, FileHelper.BaseDirectory, true);
                    }
                }
            }
            else
            {
                ProcessBarVisable?.Invoke(false);
                DownloadChangeEvent?.Invoke(errorMessage, 0);
            }
            // The main program is started whether or not the update succeeded.
            StartMainPrcess?.Invoke();
            DownloadCompletedEvent?.Invoke(allDownloaded);
        }

        /// <summary>
        /// Both paths are normalized with GetFullPath, and a trailing separator is added so that
        /// "C:\\tmp\\ab" does not match a file under "C:\\tmp\\abc". The comparison ignores case,
        /// and any exception from an invalid path returns false.
        /// </summary>
        private static bool IsInsideDirectory(string path, string baseDirectory)
        {
            try
            {
                string basePath = Path.GetFullPath(baseDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string fullPath = Path.GetFullPath(path);
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

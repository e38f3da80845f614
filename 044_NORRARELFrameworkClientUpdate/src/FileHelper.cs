/*
 * Static helpers that drive the update's file and network work. CompareVersion calls
 * GetOnlineVersion, which downloads the server manifest through DownFile into a temp directory
 * named by a per-process GUID and deserializes it. Each listed file is then checked against the
 * copy under BaseDirectory by existence and MD5 hash. CopyDirectory later moves the downloaded
 * tree into place. Failures are reported through the errorMessage reference or a bool and logged,
 * not thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;

namespace NORRAREL.Framework.Client.Update
{
    public class FileHelper
    {
        /// <summary>
        /// 应用程序基目录
        /// </summary>
        public static string BaseDirectory { get; } = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// 临时目录路径
        /// </summary>
        public static string TempDirectoryPath
        {
            // Every access re-checks the directory and creates it if needed, so callers may assume
            // it exists. The GUID keeps the path the same for the whole process and different
            // between runs.
            get
            {
                string fullPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), guid);
                if (!Directory.Exists(fullPath))
                {
                    Directory.CreateDirectory(fullPath);
                }
                return fullPath; ;
            }
        }

        public static string guid = Guid.NewGuid().ToString();

        /// <summary>
        /// Tries to open the file exclusively. Any exception, including file-not-found or
        /// access-denied, is reported as in use.
        /// </summary>
        public static bool IsFileInUsed(string fileName)
        {
            FileStream fs = null;
            try
            {
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
                return false;
            }
            catch
            {
                return true;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 拷贝文件夹及文件夹中的内容
        /// </summary>
        /// <param name="sourcePath">原始文件夹</param>
        /// <param name="destinationPath">目标文件夹</param>
        /// <param name="overwriteexisting">是否重写</param>
        /// <returns>true 拷贝成功 false 拷贝失败</returns>
        public static bool CopyDirectory(string sourcePath, string destinationPath, bool overwriteexisting)
        {
            bool result = false;
            try
            {
                // A trailing backslash is enforced so that destinationPath + name below forms a
                // full file path.
                sourcePath = sourcePath.EndsWith(@"\") ? sourcePath : sourcePath + @"\";
                destinationPath = destinationPath.EndsWith(@"\") ? destinationPath : destinationPath + @"\";

                // A source that does not exist copies nothing and still returns true.
                if (Directory.Exists(sourcePath))
                {
                    if (!Directory.Exists(destinationPath))
                    {
                        Directory.CreateDirectory(destinationPath);
                    }

                    foreach (string fileName in Directory.GetFiles(sourcePath))
                    {
                        FileInfo fileInfo = new FileInfo(fileName);
                        // When overwriteexisting is false, an existing target throws. The catch
                        // turns that into a false result.
                        fileInfo.CopyTo(destinationPath + fileInfo.Name, overwriteexisting);
                    }

                    foreach (string drs in Directory.GetDirectories(sourcePath))
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(drs);
                        // Recursion stops at the first subdirectory that fails. Files already
                        // copied stay where they are.
                        if (!CopyDirectory(drs, destinationPath + directoryInfo.Name, overwriteexisting))
                        {
                            return false;
                        }
                    }
                }
                result = true;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 复制文件夹及文件夹中的内容到目标文件夹
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="destinationFile"></param>
        /// <param name="overwrite"></param>
        public static void Copy(string sourceFile, string destinationFile, bool overwrite)
        {
            File.Copy(sourceFile, destinationFile, overwrite);
        }

        /// <summary>
        /// 获取本地版本
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public static UpdateInfo GetLocalVersion(ref string errorMessage)
        {
            var result = new UpdateInfo();
            // With no local manifest, an empty UpdateInfo with null Version and Files is returned
            // and no error is set.
            if (File.Exists(Path.Combine(BaseDirectory, Config.Instance.UpdateConfigFileName)))
            {
                try
                {
                    result = SerializerHelper.Deserialize<UpdateInfo>(Path.Combine(BaseDirectory, Config.Instance.UpdateConfigFileName));
                }
                catch (Exception ex)
                {
                    errorMessage = "解析本地版本文件发生了错误:" + ex.Message;
                    Logger.WriteLog(errorMessage + ex.StackTrace);
                }
            }
            return result;
        }

        /// <summary>
        /// 比较本地与服务器的版本差异
        /// 匹配MD5 哈希值   如果MD5 哈希值不同则
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public static IList<UpdateFileInfo> CompareVersion(ref string errorMessage)
        {
            IList<UpdateFileInfo> result = new List<UpdateFileInfo>();
            //远程版本object
            var olds = GetOnlineVersion(ref errorMessage);
            // Returns null rather than an empty list on error. SysytemAutoUpdate checks
            // errorMessage before touching the result.
            if (!string.IsNullOrEmpty(errorMessage)) return null;
            // When Files is null, the null-conditional comparison is false and an empty list is
            // returned.
            if (olds.Files?.Count > 0)
            {
                foreach (var item in olds.Files)
                {
                    var file = GetFileInfo(item.Path);
                    if (!file.Exists)
                        result.Add(item);
                    else if (MD5GenerateHash(file.FullName) != item.Hashcode)
                        result.Add(item);

                }
            }
            return result;
        }

        /// <summary>
        /// 泛型MD5
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static string MD5GenerateHash(string fileName)
        {
            // Hashes the whole file. For example, digest bytes 0x0A,0xFF render as "0AFF", giving
            // 32 characters in total.
            FileStream file = File.OpenRead(fileName);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(file);
            file.Close();
            return BitConverter.ToString(retVal).Replace("-", "");
        }

        /// <summary>
        /// 获取远程版本
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public static UpdateInfo GetOnlineVersion(ref string errorMessage)
        {
            UpdateInfo result = new UpdateInfo();
            // The manifest is fetched through the same ?path= endpoint as the update files.
            string url = Config.Instance.DownloadUrl + "?path=" + Config.Instance.UpdateConfigFileName;
            //缓存文件
            string tempFileName = TempDirectoryPath + "\\" + Config.Instance.UpdateConfigFileName;
            FileHelper.DownFile(url, tempFileName, out bool isSucess);
            // A successful download whose file is then absent leaves the default UpdateInfo and no
            // error message.
            if (isSucess)
            {
                if (File.Exists(tempFileName))
                {
                    try
                    {
                        result = SerializerHelper.Deserialize<UpdateInfo>(tempFileName);
                    }
                    catch (Exception ex)
                    {
                        errorMessage = "解析远程服务器版本文件发生了错误:" + ex.Message;
                        Logger.WriteLog(errorMessage + ex.StackTrace);
                    }
                }
            }
            else
            {
                errorMessage = "获取远程服务器更新文件失败";
            }
            return result;
        }

        /// <summary>
        /// 通过WebClient类下载文件
        /// </summary>
        /// <param name="address">下载地址</param>
        /// <returns>返回是否成功</returns>
        public static void DownFile(string address, string fileName, out bool isSucess)
        {
            // Creates the parent directories first, so nested paths such as "plugins\\a.dll" can
            // be written. Any exception is logged and reported as isSucess false, and the out
            // value is set on both paths.
            try
            {
                using (WebClient wc = new WebClient())
                {
                    string path = Path.GetDirectoryName(fileName);
                    if (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    wc.DownloadFile(address, fileName);
                    isSucess = true;
                }
            }
            catch (Exception e)
            {
                Logger.WriteLog("下载文件失败:" + e);
                isSucess = false;
            }
        }

        public static void DeleteFile(string filePath)
        {
            File.Delete(filePath);
        }

        public static FileInfo GetFileInfo(string fileName)
        {
            // Resolves relative manifest paths against BaseDirectory. If fileName is rooted,
            // Path.Combine returns it unchanged.
            return new FileInfo(System.IO.Path.Combine(BaseDirectory, fileName));
        }

        /// <summary>
        /// Public counterpart of MD5GenerateHash, producing the same uppercase, dash-free hex.
        /// </summary>
        public static string Md5GenerateHash(string fileName)
        {
            FileStream file = System.IO.File.OpenRead(fileName);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(file);
            file.Close();
            return BitConverter.ToString(retVal).Replace("-", "");
        }
    }
}

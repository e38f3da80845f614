/*
 * Filesystem helpers for the upgrade: deleting files and folders with retries, granting the
 * built-in Users group rights on folders, moving files, and listing files or folders under a path.
 * Each Safe* method calls a private or public try-once helper and, on failure, retries up to
 * UpgradeConst.MaxRetryCount times with growing pauses; final failure is neither thrown nor
 * returned. The helpers catch and log exceptions through Logger and return false or an empty list,
 * while GetFiles and GetFolders let exceptions propagate.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;

namespace NORRAREL.Framework.Client.Update.Upgrade
{
    public class FileUtil
    {
        /// <summary>
        /// 多次尝试安全删除文件
        /// </summary>
        /// <param name="path"></param>
        public static void SafeDeleteFile(string path)
        {
            // With MaxRetryCount 3 this makes at most four attempts, sleeping 500, 1000 and 1500
            // ms between them, 3 seconds in all.
            bool result = DeleteFile(path);
            if (result)
            {
                return;
            }
            //删除不成功，按照最大次数重试
            for (int i = 1; i <= UpgradeConst.MaxRetryCount; ++i)
            {
                Thread.Sleep(500 * i);
                result = DeleteFile(path);
                if (result)
                {
                    return;
                }
            }
        }

        public static void SafeDeleteDirectory(string dir)
        {
            // Same retry schedule as SafeDeleteFile; DeleteDirectory is not recursive, so a folder
            // that still has contents fails every attempt.
            bool result = DeleteDirectory(dir);
            if (result)
            {
                return;
            }
            //删除不成功，按照最大次数重试
            for (int i = 1; i <= UpgradeConst.MaxRetryCount; ++i)
            {
                Thread.Sleep(500 * i);
                result = DeleteDirectory(dir);
                if (result)
                {
                    return;
                }
            }
        }

        public static void SafeSetDirModifyPermission(string path)
        {
            Logger.WriteLog(string.Format("【设置用户目录权限】目录：{0} 权限：完全控制", path));
            var toBeSetted = new List<FileSystemRights>() {
                FileSystemRights.FullControl
            };
            // FullControl is counted as present only when some Allow rule for BUILTIN\Users has
            // exactly the FullControl value, since Intersect compares whole enum values.
            int cnt = GetUsersDirectoryPermissions(path).Intersect(toBeSetted).Count();

            if (cnt == toBeSetted.Count)
            {
                Logger.WriteLog(string.Format("【设置用户目录权限】应用程序根目录权限已经是完全控制"));
                return;
            }

            // Each attempt and its result are logged; after the last failed retry the method
            // returns without signalling the failure.
            var result = SetDirectoryPermissions(path, toBeSetted);
            Logger.WriteLog(string.Format("【设置用户目录权限】目录：{0} 权限：完全控制 设置结果：{1}", path, result));
            if (result)
            {
                return;
            }
            for (int i = 1; i <= UpgradeConst.MaxRetryCount; ++i)
            {
                Thread.Sleep(500 * i);
                result = SetDirectoryPermissions(path, toBeSetted);
                Logger.WriteLog(string.Format("【设置用户目录权限】目录：{0} 权限：完全控制 设置结果：{1}", path, result));
                if (result)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Lists rights from every explicit and inherited rule for any identity, Allow and Deny
        /// alike; a missing folder or an exception gives an empty or partial list.
        /// </summary>
        public static List<FileSystemRights> GetDirectoryPermissions(string dir)
        {
            var rightsList = new List<FileSystemRights>();
            try
            {
                if (!Directory.Exists(dir))
                {
                    return rightsList;
                }
                System.Security.AccessControl.DirectorySecurity directorySecurity = System.IO.Directory.GetAccessControl(new DirectoryInfo(dir).FullName);
                AuthorizationRuleCollection authRuleCollection = directorySecurity.GetAccessRules(true, true, typeof(NTAccount));
                foreach (FileSystemAccessRule accessRule in authRuleCollection)
                {
                    rightsList.Add(accessRule.FileSystemRights);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog(string.Format("获取文件夹权限列表异常：{0}", ex.ToString()));
            }
            return rightsList;
        }

        private static List<FileSystemRights> GetUsersDirectoryPermissions(string dir)
        {
            var rightsList = new List<FileSystemRights>();
            try
            {
                if (!Directory.Exists(dir))
                {
                    return rightsList;
                }
                // Matching the well-known BUILTIN\Users SID instead of an account name works
                // whatever the system language, and rules are read as SecurityIdentifier so no
                // name lookup is needed.
                var usersSid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                DirectorySecurity directorySecurity = Directory.GetAccessControl(new DirectoryInfo(dir).FullName);
                AuthorizationRuleCollection authRuleCollection = directorySecurity.GetAccessRules(true, true, typeof(SecurityIdentifier));
                foreach (FileSystemAccessRule accessRule in authRuleCollection)
                {
                    // Only Allow rules for that SID are kept; Deny rules and other identities are
                    // ignored.
                    if (accessRule.AccessControlType == AccessControlType.Allow && usersSid.Equals(accessRule.IdentityReference))
                    {
                        rightsList.Add(accessRule.FileSystemRights);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLog(string.Format("获取文件夹权限列表异常：{0}", ex.ToString()));
            }
            return rightsList;
        }

        /// <summary>
        /// Grants "Users" a right in two steps and writes the ACL only if both steps changed it;
        /// nothing is written when the folder is missing or either step reports no change.
        /// </summary>
        public static bool SetDirectoryPermission(string dir, FileSystemRights permission)
        {
            bool ret = false;
            try
            {
                if (!Directory.Exists(dir))
                {
                    return ret;
                }
                // First rule covers the folder itself only (no inheritance);
                // AccessControlModification.Set replaces the existing Allow rules for that
                // identity with it.
                FileSystemAccessRule accessRuleSelf = new FileSystemAccessRule("Users", permission, InheritanceFlags.None, PropagationFlags.NoPropagateInherit, AccessControlType.Allow);

                DirectoryInfo dirInfo = new DirectoryInfo(dir);
                DirectorySecurity dirSecurity = dirInfo.GetAccessControl(AccessControlSections.Access);
                bool isModified = false;

                dirSecurity.ModifyAccessRule(AccessControlModification.Set, accessRuleSelf, out isModified);
                if (!isModified)
                {
                    return ret;
                }

                //文件夹自身 子目录 文件
                InheritanceFlags inheritanceFlags = InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit;
                // Second rule is InheritOnly with container and object inheritance, so it applies
                // to subfolders and files but not to the folder itself.
                FileSystemAccessRule accessRuleAll = new FileSystemAccessRule("Users", permission, inheritanceFlags, PropagationFlags.InheritOnly, AccessControlType.Allow);
                dirSecurity.ModifyAccessRule(AccessControlModification.Add, accessRuleAll, out isModified);
                if (!isModified)
                {
                    return ret;
                }
                // The changes exist only in the in-memory DirectorySecurity until this call writes
                // them back.
                dirInfo.SetAccessControl(dirSecurity);
                ret = true;
            }
            catch (Exception ex)
            {
                Logger.WriteLog(ex.ToString());
            }
            return ret;
        }

        /// <summary>
        /// 设置用户目录权限
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="permissions"></param>
        /// <returns></returns>
        public static bool SetDirectoryPermissions(string dir, List<FileSystemRights> permissions)
        {
            bool ret = false;
            try
            {
                if (!Directory.Exists(dir))
                {
                    return ret;
                }
                if (permissions == null || (!permissions.Any()))
                {
                    return ret;
                }
                // Each right is applied with its own read and write of the ACL; the loop stops at
                // the first failure, and rights already written stay in place.
                foreach (FileSystemRights right in permissions)
                {
                    if (!SetDirectoryPermission(dir, right))
                    {
                        ret = false;
                        return ret;
                    }
                }

                ret = true;
            }
            catch (Exception ex)
            {
                Logger.WriteLog(ex.ToString());
            }
            return ret;
        }

        /// <summary>
        /// 移动文件
        /// </summary>
        /// <param name="myFile">源文件信息</param>
        /// <param name="savedPath">移动后位置</param>
        public static void SafeMoveTo(FileInfo myFile, string savedPath)
        {
            // A null FileInfo is ignored; File.Move throws if the destination already exists, and
            // that or any other exception is only logged, so the caller cannot tell the move
            // failed.
            try
            {
                if (myFile == null)
                {
                    return;
                }
                File.Move(myFile.FullName, savedPath);
            }
            catch (Exception ex)
            {
                Logger.WriteLog(string.Format("移动文件至{0}异常:{1}", savedPath, ex));
            }
        }


        /// <summary>
        /// 获取某目录下的所有文件
        /// </summary>
        /// <param name="dirPath">目录路径</param>
        /// <param name="isRecursive">是否递归</param>
        /// <returns></returns>
        public static List<string> GetFiles(string dirPath, bool isRecursive = true)
        {
            // Depth-first: a subfolder's files appear at that subfolder's position in the
            // enumeration; a missing or unreadable folder throws to the caller.
            List<string> files = new List<string>();
            DirectoryInfo dirinfo = new DirectoryInfo(dirPath);
            foreach (FileSystemInfo filesystemInfo in dirinfo.GetFileSystemInfos())
            {
                if (filesystemInfo is DirectoryInfo)
                {
                    if (isRecursive)
                    {
                        List<string> rtn = GetFiles(filesystemInfo.FullName, isRecursive);
                        files.AddRange(rtn);
                    }
                }
                else
                {
                    files.Add(filesystemInfo.FullName);
                }
            }
            return files;
        }


        /// <summary>
        /// 获取某目录下的所有文件夹
        /// </summary>
        /// <param name="dirPath">目录路径</param>
        /// <param name="isRecursive">是否递归</param>
        /// <returns></returns>
        public static List<string> GetFolders(string dirPath, bool isRecursive = true)
        {
            // Pre-order: each folder appears before its descendants, so A containing B containing
            // C gives [A\B, A\B\C].
            List<string> folders = new List<string>();
            DirectoryInfo dirinfo = new DirectoryInfo(dirPath);
            foreach (FileSystemInfo filesystemInfo in dirinfo.GetFileSystemInfos())
            {
                if (filesystemInfo is DirectoryInfo)
                {
                    folders.Add(filesystemInfo.FullName);

                    if (isRecursive)
                    {
                        List<string> rtn = GetFolders(filesystemInfo.FullName, isRecursive);
                        folders.AddRange(rtn);
                    }
                }
            }
            return folders;
        }

        private static bool DeleteFile(string path)
        {
            bool result = false;
            try
            {
                // A file that is already absent counts as deleted, so retries stop once another
                // process removes it.
                if (!File.Exists(path))
                {
                    result = true;
                    return result;
                }
                Logger.WriteLog(string.Format("删除文件：{0}", path));
                File.Delete(path);
                result = true;
            }
            catch (Exception ex)
            {
                Logger.WriteLog(string.Format("删除文件异常：{0}", ex));
            }
            return result;
        }


        private static bool DeleteDirectory(string dir)
        {
            bool result = false;
            try
            {
                if (!Directory.Exists(dir))
                {
                    result = true;
                    return result;
                }
                Logger.WriteLog(string.Format("删除文件夹：{0}", dir));
                // Non-recursive delete: a folder with any files or subfolders throws, is logged,
                // and returns false.
                Directory.Delete(dir);
                result = true;
            }
            catch (Exception ex)
            {
                Logger.WriteLog(string.Format("删除文件夹异常：{0}", ex));
            }
            return result;
        }
    }
}

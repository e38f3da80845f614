/*
 * Asks the version upgrade service whether a different release exists and keeps the local version
 * file in step with what is installed. SafeCheckUpdateVersion wraps CheckUpdateVersion and turns
 * any exception into a failure with code -1. CheckUpdateVersion first calls GetLocalVersion, which
 * creates the file on first run, then builds a signed and DES-encoded request from it, POSTs it
 * and DES-decodes the reply. SetUpgradeStatus reads the same file after an upgrade attempt and
 * writes the outcome back. The file under LocalVersionFile is the only state the three public
 * methods share.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace NORRAREL.Framework.Client.Update.Upgrade
{
    /// <summary>
    /// 新版升级服务：向 VersionUpgradeApiUrl 查询最新版本，维护本地版本文件 _LocalVersion.ini
    /// </summary>
    public class VerUpgradeService
    {
        /// <summary>
        /// The file sits in the program's base directory, and GetLocalVersion and SetUpgradeStatus
        /// both read and rewrite this one path.
        /// </summary>
        private static string LocalVersionFile
        {
            get { return Path.Combine(FileHelper.BaseDirectory, UpgradeConst.SavedFileName); }
        }

        /// <summary>
        /// 检查版本：失败且无返回对象时按旧版升级；失败但有返回对象说明本地与远程版本一致；成功时返回新版本
        /// </summary>
        public static AppExecuteResult<JSoftInfoDTO> SafeCheckUpdateVersion()
        {
            try
            {
                return CheckUpdateVersion();
            }
            catch (Exception ex)
            {
                Logger.WriteLog("检查新版升级异常:" + ex);
                // The result gets code -1 and the exception's message, and keeps the exception in
                // InnerException.
                return new AppExecuteResult<JSoftInfoDTO>(false, -1, ex.Message) { InnerException = ex };
            }
        }

        private static AppExecuteResult<JSoftInfoDTO> CheckUpdateVersion()
        {
            if (string.IsNullOrEmpty(Config.Instance.VersionUpgradeApiUrl))
            {
                // A missing address gives a failure with no version object, the same shape as an
                // exception, so the caller treats it like a failed check.
                return new AppExecuteResult<JSoftInfoDTO>(false, -1, "未配置新版升级地址");
            }
            LocalVersionInfo localVersion = GetLocalVersion().ReturnObject;
            JAppBaseVo<JAppSoftVersionVO> request = new JAppBaseVo<JAppSoftVersionVO>
            {
                Data = new JAppSoftVersionVO
                {
                    ApplicationName = UpgradeConst.ApplicationName,
                    ApplicationCode = UpgradeConst.ApplicationCode
                },
                VerionCode = localVersion.VerionCode,
                VerionName = localVersion.VerionName,
                OrgCode = localVersion.OrgCode,
                OrgName = localVersion.OrgName,
                DeviceNo = localVersion.NetCardMac,
                UserCode = localVersion.UserCode,
                UserName = localVersion.UserName
            };
            // Sign covers only the serialized Data part. It must be set before the next line,
            // because that line serializes the whole request, Sign included, and then DES-encodes
            // it.
            request.Sign = Md5Util.ComputeHash(JsonConvert.SerializeObject(request.Data), UpgradeConst.AppSecretKey);
            string body = DesUtil.DesEncode(JsonConvert.SerializeObject(request));

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(Config.Instance.VersionUpgradeApiUrl);
            webRequest.Method = "POST";
            webRequest.ContentType = "application/json;charset=UTF-8";
            // ReqTimeOutSeconds is in seconds and Timeout takes milliseconds, so a value of 15
            // becomes 15000.
            webRequest.Timeout = UpgradeConst.ReqTimeOutSeconds * 1000;
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            // The request stream is closed before GetResponse so the full body has been sent.
            using (Stream stream = webRequest.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }
            string response;
            using (WebResponse webResponse = webRequest.GetResponse())
            using (StreamReader reader = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8))
            {
                response = reader.ReadToEnd();
            }

            // The reply is DES-decoded before JSON parsing, mirroring how the request body was
            // encoded.
            JAppResult<JSoftInfoDTO> result = JsonConvert.DeserializeObject<JAppResult<JSoftInfoDTO>>(DesUtil.DesDecode(response));
            // Success must be exactly 1 and Data must be present. The message prefers Msg, then
            // Message, and stays null when nothing was parsed.
            if (result == null || result.Success != 1 || result.Data == null)
            {
                return new AppExecuteResult<JSoftInfoDTO>(false, -1, result?.Msg ?? result?.Message);
            }
            // When the numbers match, the result is a failure that still carries the server's
            // data, which tells the caller there is no upgrade to do.
            if (result.Data.SoftwareVersionNo == localVersion.VerionCode)
            {
                return AppExecuteResult<JSoftInfoDTO>.CreateFailedResult(result.Data);
            }
            // Only equality is checked, so any version number that differs from the local one,
            // lower or higher, counts as new.
            return AppExecuteResult<JSoftInfoDTO>.CreateSuccessResult(result.Data);
        }

        /// <summary>
        /// 读取本地版本，第一次运行时以初始版本创建本地版本文件
        /// </summary>
        public static AppExecuteResult<LocalVersionInfo> GetLocalVersion()
        {
            try
            {
                // An existing file is used as is, and nothing in it is refreshed on read.
                if (File.Exists(LocalVersionFile))
                {
                    return AppExecuteResult<LocalVersionInfo>.CreateSuccessResult(SerializerHelper.Deserialize<LocalVersionInfo>(LocalVersionFile));
                }
                string errorMessage = null;
                // On first run, the record stores the machine's network and user identity and
                // starts at the initial version constants.
                LocalVersionInfo localVersion = new LocalVersionInfo
                {
                    LocalVerId = Guid.NewGuid().ToString(),
                    NetCardIP = ComputerUtil.GetNetCardIP(),
                    NetCardMac = ComputerUtil.GetNetCardMac(),
                    MachineName = ComputerUtil.GetMachineName(),
                    MachineUserName = ComputerUtil.GetMachineUserName(),
                    UpdateXmlVerNo = FileHelper.GetLocalVersion(ref errorMessage).Version,
                    Version = UpgradeConst.InitVersion,
                    VerionCode = UpgradeConst.InitVersionNo,
                    VerionName = UpgradeConst.InitVersionName,
                    OpTime = DateTime.Now.ToString(UpgradeConst.DateFormatLong),
                    Remark = UpgradeConst.InitRemark
                };
                // The file is written before returning, so the next call takes the File.Exists
                // branch and keeps this LocalVerId.
                SerializerHelper.Serialiaze<LocalVersionInfo>(LocalVersionFile, localVersion);
                return AppExecuteResult<LocalVersionInfo>.CreateSuccessResult(localVersion);
            }
            catch (Exception ex)
            {
                Logger.WriteLog("读取本地版本异常:" + ex);
                return new AppExecuteResult<LocalVersionInfo>(false, -1, ex.Message) { InnerException = ex };
            }
        }

        /// <summary>
        /// 记录本次升级结果，升级完成时本地版本改为新版本
        /// </summary>
        public static void SetUpgradeStatus(bool isUpgraded, JSoftInfoDTO softInfo)
        {
            try
            {
                // This goes through GetLocalVersion, so a missing file is first created with the
                // initial version and then updated here.
                LocalVersionInfo localVersion = GetLocalVersion().ReturnObject;
                if (localVersion == null)
                {
                    return;
                }
                // Version fields are replaced only for a finished upgrade with server data, and
                // VerionName takes SoftwareVersion just as Version does. Otherwise only IsUpgraded
                // and OpTime change.
                if (isUpgraded && softInfo != null)
                {
                    string errorMessage = null;
                    localVersion.Version = softInfo.SoftwareVersion;
                    localVersion.VerionCode = softInfo.SoftwareVersionNo;
                    localVersion.VerionName = softInfo.SoftwareVersion;
                    localVersion.VerionDesc = softInfo.VersionDesc;
                    localVersion.UpdateXmlVerNo = FileHelper.GetLocalVersion(ref errorMessage).Version;
                }
                localVersion.IsUpgraded = isUpgraded;
                localVersion.OpTime = DateTime.Now.ToString(UpgradeConst.DateFormatLong);
                SerializerHelper.Serialiaze<LocalVersionInfo>(LocalVersionFile, localVersion);
            }
            catch (Exception ex)
            {
                // Failures are only logged, and the caller is not told that the status was not
                // saved.
                Logger.WriteLog("保存升级状态异常:" + ex);
            }
        }
    }
}

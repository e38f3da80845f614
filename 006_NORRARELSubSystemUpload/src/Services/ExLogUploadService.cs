/*
 * Validates a log-upload request, posts a zipped log file with device, user and version fields as
 * multipart form data to the app manager's error endpoint, and turns the JSON reply into an
 * UploadLogResponse. The base URL is read once in the static constructor. The log file is deleted
 * in the finally block whatever the outcome. GetVersionNo reads the client version from an update
 * XML file or from the assembly, and caches it in a shared static array.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Service.Contract.Model;
using Newtonsoft.Json;
using NORRAREL.SubSystem.Common;
using System.Diagnostics;
using System.Reflection;
using System.Xml;

namespace NORRAREL.SubSystem.Upload.Services
{
    public class ExLogUploadService
    {
        /// <summary>
        /// Null when the appManagerURLForUpload entry is absent, in which case the concatenation
        /// below leaves uploadUrl as just the path.
        /// </summary>
        private static readonly string baseURLForUpload;
        static ExLogUploadService()
        {
            baseURLForUpload = ServiceConfigs.GetServiceElement("appManagerURLForUpload")?.ServiceAddress;
        }

        public static UploadLogResponse UploadLog(JUploadBaseRequest<UploadLogRequest> request)
        {
            // Starts as a failure, and the checks below only fill Message. A non-empty Message
            // rejects the request before any file is read or deleted.
            UploadLogResponse result = new UploadLogResponse() { Success = AppConst.Fail };
            if (request == null)
            {
                result.Message = "请求为空";
            }
            else if (request.Data == null)
            {
                result.Message = "请求上传信息为空";
            }
            else if (string.IsNullOrWhiteSpace(request.ErrorContent))
            {
                result.Message = "请输入日志说明";
            }
            if (!string.IsNullOrEmpty(result.Message))
            {
                return result;
            }
            Stopwatch sw = Stopwatch.StartNew(); // 开始时间
            try
            {
                //构造提交数据
                string uploadUrl = baseURLForUpload + "/interface/error/save";
                string fileKeyName = "file";
                FileInfo fileInfo = (new FileInfo(request.UploadFilePath));
                FileStream fs = new FileStream(request.UploadFilePath, FileMode.Open, FileAccess.Read);
                byte[] fileBytes = new byte[fs.Length];
                fs.Read(fileBytes, 0, fileBytes.Length);
                fs.Close();
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("verionCode", request.VerionCode);
                dic.Add("verionName", request.VerionName);
                dic.Add("sign", request.Sign);
                dic.Add("orgCode", request.OrgCode);
                dic.Add("orgName", request.OrgName);
                dic.Add("deviceNo", request.DeviceNo);
                dic.Add("userCode", request.UserCode);
                dic.Add("userName", request.UserName);
                dic.Add("errorContent", request.ErrorContent);
                dic.Add("errorType", request.ErrorType);
                dic.Add("data", request.Data);
                //文件内容
                dic.Add(fileKeyName, new FileParameter(fileBytes, fileInfo.Name, "application/x-zip-compressed"));

                string userAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; Maxthon; .NET CLR 1.1.4322); Http STdns";
                string str;
                using (var response = FormUpload.MultipartFormDataPost(uploadUrl, userAgent, dic))
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    str = reader.ReadToEnd();
                }
                try
                {
                    if (!string.IsNullOrWhiteSpace(str))
                    {
                        // Deserializing the JSON literal null yields a null result, which the
                        // finally block replaces with the global upload error.
                        result = JsonConvert.DeserializeObject<UploadLogResponse>(str);
                    }
                    else
                    {
                        result = new UploadLogResponse() { Success = AppConst.Fail, Message = str };
                    }
                }
                catch (Exception ex)
                {
                    // On a parse failure, result keeps the initial failure object with no message.
                    Logger.Write(new Exception("反序列化对象失败:" + str, ex).ToString());
                }

            }
            catch (Exception ex)
            {
                Logger.Write("日志上传接口异常:" + ex);
                result = null;
            }
            finally
            {
                // Runs on success and failure alike, so the log zip never outlives an upload
                // attempt that passed validation.
                ZipHelper.SafeDeleteFile(request.UploadFilePath);
                if (result == null)
                {
                    result = new UploadLogResponse() { Success = AppConst.Fail, Message = NORRAREL.Framework.Client.CoreManager.AppConst.GlobalUploadError };
                }
                sw.Stop();
                Logger.Write(string.Format("日志上传耗时：{0}毫秒，请求：{1}，应答:{2}", sw.ElapsedMilliseconds, JsonConvert.SerializeObject(request), JsonConvert.SerializeObject(result)));
            }
            return result;
        }

        /// <summary>
        /// Index 0 holds the display version and index 1 the same version without dots. The array
        /// itself is returned, so callers share the cache.
        /// </summary>
        static string[] versionArr = new string[2];

        public static string[] GetVersionNo()
        {
            // Only the first element is checked. If the XML exists but has no UpdateInfo node,
            // nothing is stored and the file is read again on the next call.
            if(!string.IsNullOrEmpty(versionArr[0]))
            {
                return versionArr;
            }
            try
            {
                string xmlPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppConst.UpdateXml);
                if (!File.Exists(xmlPath))
                {
                    versionArr[0] = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    versionArr[1] = Assembly.GetExecutingAssembly().GetName().Version.ToString().Replace(".", "");
                    return versionArr;
                }
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(xmlPath);
                XmlNode versionInfo = xmlDoc.SelectSingleNode("//UpdateInfo");
                if (versionInfo != null && versionInfo.Attributes != null)
                {
                    // Example: version 1.2.3_试点版 gives 1.2.3 here and 123 below. A missing version
                    // attribute throws, and the catch logs it and leaves the array as it was.
                    versionArr[0] = versionInfo.Attributes["version"].Value.Replace("_试点版", "").Replace("_支付宝版", "");
                    versionArr[1] = versionInfo.Attributes["version"].Value.Replace("_试点版", "").Replace("_支付宝版", "").Replace(".", "");
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex.ToString());
            }
            return versionArr;
        }
    }
}

/*
 * Static gateway between the sign-off client and two configured servers. The two check calls post
 * a dictionary to the search address and hand back the raw reply, or null if the call threw. The
 * two upload calls post each receipt record on its own to the upload address and write the outcome
 * onto that same record. Both addresses are read once in the static constructor and shared by
 * every method.
 */
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SecurityCenter.Core;
using System;

namespace NORRAREL.SubSystem.Signature
{
    /// <summary>
    /// 签收类
    /// </summary>
    public class SignatureServices
    {
        private static readonly string baseURLForSearch; //数据下载服务器
        private static readonly string baseURLForUpload; //数据上传服务器
        /// <summary>
        /// Runs once before first use, so a config change needs a restart to take effect.
        /// </summary>
        static SignatureServices()
        {
            // The ?. operator means a missing config entry leaves the address null here instead of
            // throwing.
            baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
            baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;
        }
        /// <summary>
        /// 正常签收校验
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static BodyResponse<object> NormalSignatureCheck(IDictionary<string, object> info)
        {
            
            string baseURL = baseURLForSearch + "/check/normalSignatureCheck";
            BodyResponse<object> result = null;
            try
            {
                // Any exception is swallowed below, leaving result null.
                result = NetHelper.SendJsonDataForSearch<BodyResponse<object>>(baseURL, info, 10);
            }
            catch (System.Exception ex)
            {
                // Only the check calls sound a warning; the upload paths below only log.
                Sounder.Warning();
                Logger.Write("正常签收校验接口异常:" + ex);
            }
            // A non-null reply may still carry a non-success code, so callers must inspect it as
            // well as testing for null.
            return result;
        }
       /// <summary>
        /// 异常签收校验接口
       /// </summary>
       /// <param name="info"></param>
       /// <returns></returns>
        public static BodyResponse<object> AbnormalSignatureCheck(IDictionary<string, object> info)
        {
          
            string baseURL = baseURLForSearch + "/check/abnormalSignatureCheck";
            BodyResponse<object> result = null;
            try
            {
                result = NetHelper.SendJsonDataForSearch<BodyResponse<object>>(baseURL, info, 10);
            }
            catch (System.Exception ex)
            {
                Sounder.Warning();
                // Unlike the normal check, this log line also records the target address.
                Logger.Write("异常签收校验接口异常:" + baseURL + ex);
            }
            return result;
        }

        /// <summary>
        /// 上传成功数据
        /// </summary>
        /// <param name="signSuccessInfos"></param>
        /// <returns></returns>
        public static IList<SignatureInfo> UploadSucessSignInfo(IList<SignatureInfo> signSuccessInfos)
        {
            // The list must not be null. Each record is posted separately, so one failed post does
            // not stop the rest.
            foreach (var sucess in signSuccessInfos)
            {
                string sucessURL = baseURLForUpload + "/op/normalSignature";
                BodyResponse<IList<string>> bodyIdList = null; 
                try
                {
                    // An exception here leaves bodyIdList null, which routes the record into the
                    // network-failure branch below.
                    bodyIdList = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(sucessURL, sucess, 10, null);
                }
                catch (System.Exception ex)
                {
                    Logger.Write("上传正常签收数据:" + ex);
                }
                //如果服务器端处理返回成功编码则已经成功
                if (bodyIdList != null)
                {
                   
                    // Only this exact code counts as success; any other code marks the record
                    // failed with the server's own message.
                    if (bodyIdList.code == PdaHttpStatus.SERVER_SUCCESS)
                    {
                        // 上传状态（1：未上传2：上传成功 4：上传失败）
                        sucess.UploadStatus = 2;
                        sucess.UploadResult = "上传成功";
                        sucess.UploadTime = CoreTime.GetSystemTime;
                    }
                    else
                    {
                        sucess.UploadStatus = 4; //上传失败
                        sucess.UploadResult = bodyIdList.message;
                        sucess.UploadTime = CoreTime.GetSystemTime;
                    }
                }
                else  //如果网络异常则保存为上传失败
                {
                    // Reached when the post threw or returned null; every branch stamps a status,
                    // a result text and a time.
                    sucess.UploadStatus = 4;
                    sucess.UploadResult = "您的电脑网络异常，请检查网络并手动上传数据";
                    sucess.UploadTime = CoreTime.GetSystemTime;
                }
            }
            // The same list instance is returned, with its records changed in place.
            return signSuccessInfos;
        }

        /// <summary>
        /// 上传失败数据
        /// </summary>
        /// <param name="signFailInfos"></param>
        /// <returns></returns>
        public static IList<SignatureInfo> UploadFailSignInfo(IList<SignatureInfo> signFailInfos)
        {
            // Built once outside the loop, since every record goes to the same address.
            string failURL = baseURLForUpload + "/op/abnormalSignature";
            foreach (var fail in signFailInfos)
            {
                BodyResponse<IList<string>> bodyIdList = null;
                try
                {
                     // Same flow as the normal upload: a throw leaves bodyIdList null and the
                     // record is marked failed.
                     bodyIdList = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(failURL, fail, 10, null);
                }
                catch (System.Exception ex)
                {
                    Logger.Write("上传异常签收数据:" + ex);
                }
                //如果服务器端处理返回成功编码则已经成功
                if (bodyIdList != null)
                {
                   
                    if (bodyIdList.code == PdaHttpStatus.SERVER_SUCCESS)
                    {
                        // 上传状态（1：未上传2：上传成功 4：上传失败）
                        fail.UploadStatus = 2;
                        fail.UploadResult = "上传成功";
                        fail.UploadTime = CoreTime.GetSystemTime;
                    }
                    else
                    {
                        fail.UploadStatus = 4; //上传失败
                        fail.UploadResult = bodyIdList.message;
                        fail.UploadTime = CoreTime.GetSystemTime;
                    }
                }
                else  //如果网络异常则保存为上传失败
                {
                    fail.UploadStatus = 4;
                    fail.UploadResult = "您的电脑网络异常，请检查网络并手动上传数据";
                    fail.UploadTime = CoreTime.GetSystemTime;
                }
            }
            // Returns the caller's list, modified in place.
            return signFailInfos;
        }
    }
}

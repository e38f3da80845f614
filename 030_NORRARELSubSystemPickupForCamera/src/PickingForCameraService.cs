/*
 * Checks with a central gateway whether a waybill may be picked up, sends pickup records to an
 * upload gateway, and withdraws records through that same upload endpoint. Both gateway addresses
 * are read once, in the static constructor, so every call uses the configuration present when the
 * class was first touched. Each call times its request with a Stopwatch and logs the elapsed
 * milliseconds with the serialized response. Upload and delete write their outcome back into the
 * passed PickingInfo objects (UploadStatus, UploadResult, UploadTime) rather than returning a
 * separate result, so callers read and persist those objects afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;
using Newtonsoft.Json;
namespace NORRAREL.SubSystem.PickupForCamera
{
    /// <summary>
    /// 取件接口对接服务
    /// </summary>
    public class PickingForCameraService
    {
        /// <summary>
        /// 查询网关地址
        /// </summary>
        static readonly string _baseURLForSearch;
        /// <summary>
        /// 上传网关地址
        /// </summary>
        static readonly string _baseURLForUpload;

        /// <summary>
        /// 构造函数
        /// </summary>
        static PickingForCameraService()
        {
            // A missing config entry leaves the address null through ?., and string concatenation
            // later turns null into an empty prefix, so the request would go to the bare path.
            var serviceConfigElement = ServiceConfigs.GetServiceElement("baseURLForSearch");
            _baseURLForSearch = serviceConfigElement?.ServiceAddress;
            
            serviceConfigElement = ServiceConfigs.GetServiceElement("baseURLForUpload");
            _baseURLForUpload = serviceConfigElement?.ServiceAddress;
        }


        /// <summary>
        /// 取件校验
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        public static BodyResponse<object> CheckPickingInfo(string waybillNo)
        {
            BodyResponse<object> bodyResponse = null;
            
            // The request body carries the waybill and the station id of the logged-in user, so
            // AuthManager.AuthUserInfo must already be populated.
            var cheackPickParam = new Dictionary<string, string>
            {
                {"waybillNo",waybillNo},
                {"orgCode",AuthManager.AuthUserInfo.StationId}
            };
            try
            {
                Stopwatch uploadStopwatch = Stopwatch.StartNew();
                bodyResponse = NetHelper.SendJsonDataForSearch<BodyResponse<object>>(_baseURLForSearch + "/check/pickup", cheackPickParam,10);
                uploadStopwatch.Stop();
                // The log line dereferences bodyResponse, so a null response throws here and ends
                // in the catch below, giving the same null result as a failed request.
                Logger.Write("单号为：" + waybillNo + "调用取件校验接口耗时：" + uploadStopwatch.ElapsedMilliseconds + "毫秒，接口返回值:"
                             + bodyResponse.code + "-------" + bodyResponse.message +
                             "------" + JsonConvert.SerializeObject(bodyResponse));
            }
            catch (Exception ex)
            {
                Logger.Write("取件校验接口异常:" + ex);
                // Null means only "no usable response"; a response with a non-success code is
                // returned as is, and the caller must inspect its code.
                return null;
            }
            return bodyResponse;
        }

        /// <summary>
        /// 批量上传data所需字段
        /// </summary>
        /// <param name="pickInfos"></param>
        /// <returns></returns>
        public static IList<PickingInfo> UploadPickingInfos(IList<PickingInfo> pickInfos)
        {
            // Records are sent one at a time and a failure on one does not stop the rest; each
            // object is updated in place.
            foreach (var pickInfo in pickInfos)
            {
                BodyResponse<IList<string>> bodyResponse = null;
                try
                {
                    Stopwatch uploadStopwatch = Stopwatch.StartNew();
                    bodyResponse =
                        NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(_baseURLForUpload + "/op/pickup",
                            pickInfo,10);
                    uploadStopwatch.Stop();
                    Logger.Write("单号为：" + pickInfo.WaybillNo + "调用取件上传接口耗时：" + uploadStopwatch.ElapsedMilliseconds + "毫秒，接口返回值:"
                                    + bodyResponse.code + "-------" + bodyResponse.message +
                                    "------" + JsonConvert.SerializeObject(bodyResponse));
                }
                catch(Exception ex)
                {
                    Logger.Write("上传取件数据发生异常:" + ex);
                    // bodyResponse stays null after an exception, so the null branch below runs as
                    // well and writes the same failure values again.
                    pickInfo.UploadStatus = (int)UploadStatus.UploadFail;
                    pickInfo.UploadResult = "您的电脑网络异常，请检查网络并手动上传数据";
                    pickInfo.UploadTime = CoreTime.GetSystemTime;
                }
                if (bodyResponse != null)
                {
                    // Only PdaHttpStatus.SERVER_SUCCESS counts as uploaded; any other code is a
                    // rejection, and the server's message becomes the stored result.
                    if (bodyResponse.code == PdaHttpStatus.SERVER_SUCCESS)
                    {
                        pickInfo.UploadStatus = (int)UploadStatus.UploadSuccess;
                        pickInfo.UploadResult = "上传成功";
                        pickInfo.UploadTime = CoreTime.GetSystemTime;
                    }
                    else
                    {
                        pickInfo.UploadStatus = (int)UploadStatus.UploadFail;
                        pickInfo.UploadResult = bodyResponse.message;
                        pickInfo.UploadTime = CoreTime.GetSystemTime;
                    }
                }
                else
                {
                    // Reached whenever no response object exists, which covers every caught
                    // exception.
                    pickInfo.UploadStatus = (int)UploadStatus.UploadFail;
                    pickInfo.UploadResult = "您的电脑网络异常，请检查网络并手动上传数据";
                    pickInfo.UploadTime = CoreTime.GetSystemTime;
                }

            }
            // The returned list is the same instance that was passed in, now carrying each
            // record's outcome.
            return pickInfos;
        }

        /// <summary>
        /// 刪除上传成功数据
        /// </summary>
        /// <param name="alreadyUpload"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool DeletePickingInfo(PickingInfo alreadyUpload, ref string msg)
        {
            // The flag is set on the caller's object before sending and is never reset, so it
            // stays "DELETE" whatever the outcome; only this flag distinguishes the request from
            // an upload to /op/pickup.
            alreadyUpload.AuxOpCode = "DELETE";
            BodyResponse<IList<string>> bodyResponse = null;
            try
            {
                Stopwatch uploadStopwatch = Stopwatch.StartNew();
                bodyResponse = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(_baseURLForUpload + "/op/pickup",
                        alreadyUpload,10);
                uploadStopwatch.Stop();
                Logger.Write("单号为：" + alreadyUpload.WaybillNo + "调用取件校验接口耗时：" + uploadStopwatch.ElapsedMilliseconds + "毫秒，接口返回值:"
                             + bodyResponse.code + "-------" + bodyResponse.message +
                             "------" + JsonConvert.SerializeObject(bodyResponse));
            }
            catch(Exception ex)
            {
                // msg is not set here; the null-response branch below supplies it.
                Logger.Write("刪除数据发生异常:" + ex);
            }
            if (bodyResponse != null)
            {
                if (bodyResponse.code == PdaHttpStatus.SERVER_SUCCESS)
                {
                    // On success msg is left untouched, so callers should rely on the return
                    // value, not on msg.
                    alreadyUpload.UploadResult = "刪除成功";
                    alreadyUpload.UploadTime = CoreTime.GetSystemTime;
                    alreadyUpload.UploadStatus = (int)UploadStatus.UploadSuccess;
                    return true;
                }
                alreadyUpload.UploadResult = bodyResponse.message;
                alreadyUpload.UploadTime = CoreTime.GetSystemTime;
                alreadyUpload.UploadStatus = (int)UploadStatus.UploadFail;
                // For a rejection, the server's message is both stored on the record and handed
                // back through msg.
                msg = bodyResponse.message;
                return false;
            }
            else
            {
                // A fixed marker recorded on the record when no response object exists, either
                // because the request threw or because it returned null.
                alreadyUpload.UploadResult = "接口异常|DELETE";
                alreadyUpload.UploadTime = CoreTime.GetSystemTime;
                alreadyUpload.UploadStatus = (int)UploadStatus.UploadFail;
                msg = "取件删除接口异常";
                return false;
            }
        }
    }
}

/*
 * Sends delivery hand-off data to remote endpoints and turns the replies into results the desk
 * screens use. Four base addresses are read once from service configuration when the class is
 * first used. Every method appends a fixed path to one of them and posts JSON through NetHelper.
 * Single uploads and deletions go to the upload address, the pre-delivery check goes to the search
 * address, the paged list download goes to the download address, and batch upload has its own
 * address. All methods except the download time the call and log the raw reply. The only state
 * shared between calls is those four addresses.
 */
using System;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.OsdMonitor;
using NORRAREL.SubSystem.Service.Contract.Model;


namespace NORRAREL.SubSystem.Sending
{
    public class SendingService
    {
        /// <summary>
        /// 服务器端URL
        /// </summary>
        private static readonly string baseURLForSearch;
        private static readonly string baseURLForUpload;
        private static readonly string baseURLForDownload;

        /// <summary>
        /// 批量上传
        /// </summary>
        private static readonly string baseURLForUploadBatch;

        /// <summary>
        /// Runs once, before the first use of any member; a missing configuration element leaves
        /// its address null because of the ?. operator.
        /// </summary>
        static SendingService()
        {
            baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
            baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;
            baseURLForDownload = ServiceConfigs.GetServiceElement("baseURLForDownload")?.ServiceAddress;
            baseURLForUploadBatch = ServiceConfigs.GetServiceElement("baseURLForUploadBatch")?.ServiceAddress;
        }

        #region 网络请求上传相关

        /// <summary>
        /// 及时上传
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static UploadResult<List<BillSendingReturn>> UpLoadSendInfo(BillSendingInfo info)
        {
            var cameraConfig = MonitorCameraExp.InitMonitorCameraConfig();
            // Only the exact string "YES" turns the camera hand-off on; a null config leaves it
            // off.
            bool isOpenCameraVideo = cameraConfig?.IsSendDataToServer == "YES"; //是否开启摄像头
            BodyResponse<List<string>> result = null;
            try
            {
                var watch = new System.Diagnostics.Stopwatch(); watch.Start();
                result = NetHelper.SendJsonDataForUpload<BodyResponse<List<string>>>(baseURLForUpload + "/op/handon", info);
                watch.Stop();
                Logger.Write("单号为：" + info.WaybillNo + "调用派件上传接口耗时：" + watch.ElapsedMilliseconds + "毫秒，接口返回值:" + JsonConvert.SerializeObject(result));

                // Camera data is sent whenever the upload call returned without throwing, whatever
                // result code the server gave.
                if (isOpenCameraVideo)
                {
                    OsdMonitorCameraService.SendCameraDataToServer(info.WaybillNo, info.OpCode.ToString());
                }
            }
            catch (Exception ex)
            {
                Logger.Write("上传派件数据发生异常:" + ex);
            }
            // Codes "200" and "613" both count as success; a null result (the call threw or
            // returned nothing) is always a failure.
            var uploadresult = (result != null && (result.code == "200" || result.code == "613"));
            // When the server returns no ids, one record is built from the local info.Id, with
            // either the connection-failure text (null result) or the server message. Otherwise
            // there is one record per returned id, all sharing the same status. For example, code
            // "200" with Data ["a","b"] gives two Success records reading "上传成功", while code "500"
            // with empty Data gives one PickUpReject record for info.Id carrying the server
            // message.
            return new UploadResult<List<BillSendingReturn>>
            {
                IsSuccess = uploadresult,
                Data = (result?.Data == null || !result.Data.Any()) ?
                        new List<BillSendingReturn>() { new BillSendingReturn() { Id = info.Id, UploadResult = result == null ?  "连接服务器失败,请检查网络连接状况": result?.message, UploadStatus = uploadresult ? (int)PdaUploadStatus.Success : (int)PdaUploadStatus.PickUpReject } } :
                        result?.Data?.Select(id => new BillSendingReturn { Id = id, UploadResult = uploadresult ? "上传成功" : result.message, UploadStatus = uploadresult ? (int)PdaUploadStatus.Success : (int)PdaUploadStatus.PickUpReject }).ToList()
            };
        }

        /// <summary>
        /// 派件校验接口--成功才可以保存--调用接口
        /// </summary>
        /// <param name="validinfo"></param>
        public static BodyResponse<object> CheckSendingInfo(SendBillValidateInput validinfo)
        {
            BodyResponse<object> result = null;
            try
            {
                var watch = new System.Diagnostics.Stopwatch(); watch.Start();
                result = NetHelper.SendJsonDataForSearch<BodyResponse<object>>(baseURLForSearch + "/check/handonCheck", validinfo);
                watch.Stop();
                Logger.Write("单号为：" + validinfo.WaybillNo + "调用派件校验接口耗时：" + watch.ElapsedMilliseconds + "毫秒，接口返回值:" + JsonConvert.SerializeObject(result));
            }
            catch (Exception ex)
            {
                Logger.Write("派件校验接口异常:" + ex);
                // Returning null here lets the caller tell a thrown exception apart from a server
                // reply, so callers must treat null as a failed check.
                return null;
            }
            return result;
        }

        /// <summary>
        /// 删除服务端已经上传的记录
        /// </summary>
        /// <param name="sendinfo"></param>
        /// <returns></returns>
        public static bool DeleteDetail(BillSendingInfo sendinfo, ref string msg)
        {
            BodyResponse<List<string>> result = null;
            try
            {
                var watch = new System.Diagnostics.Stopwatch(); watch.Start();
                result = NetHelper.SendJsonDataForUpload<BodyResponse<List<string>>>(baseURLForUpload + "/op/delHandon", sendinfo);
                watch.Stop();
                Logger.Write("运单号为" + sendinfo.WaybillNo + ",调用删除派件记录接口耗时：" + watch.ElapsedMilliseconds + "毫秒，接口返回值:" + JsonConvert.SerializeObject(result));
            }
            catch (Exception ex)
            {
                // On an exception the user hears a warning and sees the UI error handler, and msg
                // is left untouched.
                Sounder.Warning();
                CommonUI.HandleUIException(ex);
                Logger.Write("上传派件数据发生异常:" + ex);
                return false;
            }
            // SERVER_SUCCESS and RECORD_EXISTED both count as a successful delete; any other code
            // plays a warning and copies the server's msg into the ref parameter.
            var dityRetStatus = (result != null && (result.code == PdaHttpStatus.SERVER_SUCCESS || result.code == PdaHttpStatus.RECORD_EXISTED));
            if (!dityRetStatus)
            {
                Sounder.Warning();
                msg = result?.msg ?? msg;
            }
            return dityRetStatus;
        }

        #endregion 网络请求上传相关


        #region 下载派件相关网络接口

        /// <summary>
        /// 下载所有单一派件信息
        /// </summary>
        public static Tuple<List<OneKeyBillSendingInfo>, List<OneKeyBillSendingInfo>> DownloadSendingDatas(string beginDate, string endDate, List<string> orgCodeList)
        {
            try
            {
                var resultpickList = new List<OneKeyBillSendingInfo>();
                var resultwantList = new List<OneKeyBillSendingInfo>();
                // Pages are numbered from zero and requested one at a time until the server
                // reports the last page.
                int pageIndex = 0;
                // Despite its name, the loop runs while this flag is true, and it is set to the
                // opposite of the server's IsLastPage.
                bool isLastPage = true;//针对昨日推送分页下载
                while (isLastPage)
                {
                    var request = new
                    {
                        BeginTime = beginDate,
                        EndTime = endDate,
                        CurrPage = pageIndex,
                        OrgCode = orgCodeList
                    };
                    var result = NetHelper.SendJsonDataForSearch<BodyResponse<SendingDatasResponse>>(baseURLForDownload + "/oneKeyAction/handon", request);
                    // A non-success code or a null Data ends the loop and keeps the pages already
                    // collected. For example, page 0 with IsLastPage false is followed by page 1;
                    // if page 1 has IsLastPage true, the loop ends with two pages merged.
                    if (result?.code == PdaHttpStatus.SERVER_SUCCESS)
                    {
                        if (result?.Data != null)
                        {
                            // A missing list on a page is treated as empty, so one list can be
                            // null while the other still adds rows.
                            var curpickList = result.Data?.HandonList ?? new List<OneKeyBillSendingInfo>();
                            var curwantList = result.Data?.WantedList ?? new List<OneKeyBillSendingInfo>();
                            if (curpickList.Count > 0)
                            {
                                resultpickList.AddRange(curpickList);
                            }
                            if (curwantList.Count > 0)
                            {
                                resultwantList.AddRange(curwantList);
                            }
                            pageIndex++;
                            isLastPage = !result.Data.IsLastPage;
                            continue;
                        }
                    }
                    isLastPage = false;
                }
                return new Tuple<List<OneKeyBillSendingInfo>, List<OneKeyBillSendingInfo>>(resultpickList, resultwantList);
            }
            catch (Exception ex)
            {
                Sounder.Warning();
                CommonUI.HandleUIException(ex);
                Logger.Write("查询一键派件数据发生异常:" + ex);
                return null;
            }
        }

        #endregion


        /// <summary>
        /// 一键派件批量上传数据
        /// </summary>
        /// <param name="pickUpList"></param>
        /// <returns></returns>
        public static BodyResponse<SendingBatchResult> UploadBatchSendingDatas(IList<OneKeyBillSendingInfo> pickUpList)
        {
            BodyResponse<SendingBatchResult> result = null;
            // An empty list returns null without a network call; a null list skips this check and
            // is posted as is.
            if (pickUpList != null && pickUpList.Count == 0)
            {
                return result;
            }

            var url = baseURLForUploadBatch + "/op/handon/batch";
            var watch = new System.Diagnostics.Stopwatch();
            watch.Start();
            // The server receives the whole list under ExpOpRecordHandonList, and WantedBillFlag
            // is always true.
            var postData = new
            {
                ExpOpRecordHandonList = pickUpList,
                WantedBillFlag = true
            };
            try
            {
                // An exception leaves result null. Timing and logging still happen below, so the
                // caller gets null for both a thrown call and an empty reply.
                result = NetHelper.SendJsonDataForUpload<BodyResponse<SendingBatchResult>>(url, postData);
            }
            catch (Exception ex)
            {
                Logger.Write("上传数据发生异常:" + ex);
            }
            watch.Stop();
            Logger.Write("批量上传一键派件数量为：" + pickUpList?.Count + "调用一键派件上传接口耗时：" + watch.ElapsedMilliseconds + "毫秒，接口返回值:" + JsonConvert.SerializeObject(result));
            return result;
        }

    }
}

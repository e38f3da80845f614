/*
 * Wraps the server calls for outbound truck unloading. Two checks post a container number, and for
 * the detail check a waybill, with the station's org code to the search service. Three upload
 * calls post records to one upload endpoint, and a deletion is that same upload with AuxOpCode set
 * to DELETE. Both base addresses are read once in the static constructor and shared by every
 * method. After an upload, camera data is sent for the waybill when the monitor camera config says
 * YES, and most calls are timed with a Stopwatch and logged with the full response.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.OsdMonitor;
using Newtonsoft.Json;
using System.Diagnostics;

namespace NORRAREL.SubSystem.TruckUnLoading
{
    public static class OpRecordContainerUnLoadingService
    {
        /// <summary>
        /// Search service base address, joined with a path in each check. If the config element is
        /// missing it is null, and concatenation then leaves only the path.
        /// </summary>
        private static readonly string baseURLForSearch;
        private static readonly string baseURLForUpload;

        /// <summary>
        /// Runs once before the class is first used, so a config change needs a restart of the
        /// process to take effect here.
        /// </summary>
        static OpRecordContainerUnLoadingService()
        {
            baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
            baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;
        }
        /// <summary>
        /// 出港下车校验是否完成车签主记录
        /// </summary>
        public static BodyResponse<object> CheckOpDownCarOut(string containerNo)
        {
            // Built before the empty check, so the org code and system time are read even when no
            // call is made. opCode is sent as the fixed string 170.
            var requestParams = new Dictionary<string, string>
            {
                {"containerNo", containerNo},
                {"orgCode", AuthManager.AuthUserInfo.StationId},
                {"uploadTime", CoreTime.GetSystemTime},
                {"opCode", "170"},
            };
            BodyResponse<object> resp = null;
            // A null or empty container number skips the request and returns null, so callers must
            // handle a null response.
            if (!string.IsNullOrEmpty(containerNo))
            {
                try
                {
                    Stopwatch stopwatch = new Stopwatch();
                    stopwatch.Start(); //  开始监视代码运行时间
                    resp = NetHelper.SendJsonDataForSearch<BodyResponse<object>>(baseURLForSearch + "/check/container/outboundOffCar",
                         requestParams);
                    stopwatch.Stop(); //  停止监视
                    //计算时间
                    Logger.Write($"单号为：{containerNo}出港下车调用车签主记录校验接口耗时：{stopwatch.ElapsedMilliseconds}毫秒，接口返回值:{resp.code}-------{resp.message}------{JsonConvert.SerializeObject(resp)}");
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and swallowed, and the method then returns whatever
                    // resp held, usually null.
                    Logger.Write("出港下车主记录校验接口异常:" + ex);
                }
            }
            return resp;
        }

        /// <summary>
        /// 出港下车校验是否完成车签分拣记录
        /// </summary>
        public static BodyResponse<object> CheckOpDownCarInDetail(string containerNo, string waybillNo)
        {
            // Same request shape as the main check plus the waybill but without an upload time.
            // This call is not timed or logged on success.
            var requestParams = new Dictionary<string, string>
            {
                {"containerNo", containerNo},
                {"waybillNo", waybillNo},
                {"orgCode", AuthManager.AuthUserInfo.StationId },
                {"opCode", "171"},
            };
            BodyResponse<object> resp = null;
            if (!string.IsNullOrEmpty(containerNo))
            {
                try
                {
                    resp = NetHelper.SendJsonDataForSearch<BodyResponse<object>>(baseURLForSearch + "/check/container/outboundUnload",
                         requestParams);
                }
                catch (Exception ex)
                {
                    Logger.Write("出港下车明细校验接口异常:" + ex);
                }
            }
            return resp;
        }

        /// <summary>
        /// 出港下车上传第一票扫描单号和主记录
        /// </summary>
        public static BodyResponse<IList<string>> AddArrivalDownCarMainInfo(OpRecordArrivalDownCarInfo downCarMainInfo, OpRecordArrivalDownCarInfo recordArrivalDownCarInfo)
        {

            // Evaluated on every call. A null config or any value other than YES turns camera
            // sending off.
            bool needSendCamera = MonitorCameraExp.InitMonitorCameraConfig()?.IsSendDataToServer == "YES";
            BodyResponse<IList<string>> resp = null;

            // A main record with a container number goes in the same request as the first detail,
            // main first. Otherwise only the detail is sent. Example: main ContainerNo C1 gives a
            // two-element outboundUnloadList, and a null main gives one element.
            if (downCarMainInfo?.ContainerNo != null)
            {
                var addArrivalDownCarInfos = new List<OpRecordArrivalDownCarInfo>
                {
                    downCarMainInfo,
                    recordArrivalDownCarInfo,
                };
                //上传车签号主记录数据
                var requestStrs = new { outboundUnloadList = addArrivalDownCarInfos.ToArray() };
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start(); //  开始监视代码运行时间
                // There is no try/catch here, so a failed send throws to the caller and no camera
                // data is sent.
                resp = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(baseURLForUpload + "/op/container/outboundUnload",
                    requestStrs);
                stopwatch.Stop(); //  停止监视
                //计算时间
                Logger.Write($"单号为：{recordArrivalDownCarInfo.WaybillNo}调用上传出港下车主记录和第一票明细接口耗时：{stopwatch.ElapsedMilliseconds}" +
                    $"毫秒，接口返回值:{resp.code}-------{resp.message}------{JsonConvert.SerializeObject(resp)}");
                // Sent after the upload whatever the response code, keyed by the detail record's
                // waybill and op code.
                if (needSendCamera)
                {
                    OsdMonitorCameraService.SendCameraDataToServer(recordArrivalDownCarInfo.WaybillNo, recordArrivalDownCarInfo.OpCode);
                }
            }
            else
            {
                var addArrivalDownCarInfos = new List<OpRecordArrivalDownCarInfo>
                {
                    recordArrivalDownCarInfo,  
                };
                var requestStrs = new { outboundUnloadList = addArrivalDownCarInfos.ToArray() };
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start(); //  开始监视代码运行时间
                resp = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(baseURLForUpload + "/op/container/outboundUnload",
                    requestStrs);
                stopwatch.Stop(); //  停止监视
                //计算时间
                Logger.Write($"单号为：{recordArrivalDownCarInfo.WaybillNo}调用上传出港下车明细接口耗时：{stopwatch.ElapsedMilliseconds}" +
                    $"毫秒，接口返回值:{resp.code}-------{resp.message}------{JsonConvert.SerializeObject(resp)}");
                if (needSendCamera)
                {
                    OsdMonitorCameraService.SendCameraDataToServer(recordArrivalDownCarInfo.WaybillNo, recordArrivalDownCarInfo.OpCode);
                }
            }
            return resp;

        }

        /// <summary>
        /// 出港下车上传分拣信息
        /// </summary>
        public static BodyResponse<IList<string>> AddArrivalDownCarDetailInfo(OpRecordArrivalDownCarInfo recordArrivalDownCarInfo)
        {
            bool needSendCamera = MonitorCameraExp.InitMonitorCameraConfig()?.IsSendDataToServer == "YES";
            var addArrivalDownCarInfos = new List<OpRecordArrivalDownCarInfo>
            {
                recordArrivalDownCarInfo,
            };
            var requestStrs = new { outboundUnloadList = addArrivalDownCarInfos.ToArray() };

            // Unlike the main upload, this path is neither timed nor logged, and exceptions reach
            // the caller.
            var resp = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(baseURLForUpload + "/op/container/outboundUnload",
                requestStrs);

            if (needSendCamera)
            {
                OsdMonitorCameraService.SendCameraDataToServer(recordArrivalDownCarInfo.WaybillNo, recordArrivalDownCarInfo.OpCode);
            }

            return resp;
        }

        /// <summary>
        /// 出港下车删除上传分拣信息
        /// </summary>
        public static bool DeleteOpRecordArrivalDownCar(OpRecordArrivalDownCarInfo arrivalDownCarInfo, ref string refMessage)
        {
            // Set on the caller's object before sending and left set afterward, so reusing the
            // object later still carries DELETE.
            arrivalDownCarInfo.AuxOpCode = "DELETE";
            BodyResponse<IList<string>> resp = null;
            try
            {
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start(); //  开始监视代码运行时间
                var addArrivalDownCarInfos = new List<OpRecordArrivalDownCarInfo>
                {
                    arrivalDownCarInfo,
                };
                var requestStrs = new { outboundUnloadList = addArrivalDownCarInfos.ToArray() };

                resp = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(baseURLForUpload + "/op/container/outboundUnload",
                    requestStrs);
                stopwatch.Stop(); //  停止监视
                //计算时间
                Logger.Write($"单号为：{arrivalDownCarInfo.WaybillNo}调用出港下车删除接口耗时：{stopwatch.ElapsedMilliseconds}" +
                    $"毫秒，接口返回值:{resp.code}-------{resp.message}------{JsonConvert.SerializeObject(resp)}");
            }
            catch (Exception ex)
            {
                // Any exception, including one while logging the response, returns false with a
                // fixed message instead of the server's.
                Logger.Write("刪除数据发生异常:" + ex);
                refMessage = "刪除数据发生异常";
                return false;
            }
            // Success only when code equals PdaHttpStatus.SERVER_SUCCESS. In both branches the
            // server's message is passed back through refMessage.
            if (resp.code == PdaHttpStatus.SERVER_SUCCESS)
            {
                refMessage = resp.message;
                return true;
            }
            else
            {
                refMessage = resp.message;
                return false;
            }

        }



    }

}

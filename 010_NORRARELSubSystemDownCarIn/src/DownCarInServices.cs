/*
 * Wraps the server calls for inbound unloading. Two check calls post a container number (and a
 * waybill number) to the search address, and three upload calls post records to one upload path.
 * Each call times itself, logs the reply and swallows exceptions, so callers may receive null (or
 * false for delete) instead of an exception. The two add calls also push camera data when the
 * camera config asks for it, whether or not the upload succeeded.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.OsdMonitor;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.DownCarIn
{
    public class DownCarInServices
    {
        /// <summary>
        /// Resolved once, when the class is first used. If the config entry is missing, the address
        /// is null and each request goes to the bare relative path, e.g.
        /// "/check/container/inboundOffCar".
        /// </summary>
        private static readonly string baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
        private static readonly string baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;

        /// <summary>
        /// 接口校验进港下车主记录信息
        /// </summary>
        /// <param name="containerNo"></param>
        /// <returns></returns>
        public static BodyResponse<object> CheckDownCarInMain(string containerNo)
        {
            string methodName = baseURLForSearch + "/check/container/inboundOffCar";
            // Built before the empty check, so the signed-in user's station id is read even when
            // the method returns early. opCode 170 is sent as text.
            var dict = new Dictionary<string, string>
            {
                {"containerNo", containerNo},
                {"orgCode", AuthManager.AuthUserInfo.StationId },
                {"opCode", 170.ToString()}
            };
            BodyResponse<object> responseData = null;
            // Only an empty or null container number short-circuits; the method then returns null
            // without contacting the server.
            if (string.IsNullOrEmpty(containerNo))
            {
                return null;
            }
            try
            {
                Stopwatch watch = new Stopwatch();
                watch.Start();
                // If the send returns null, the log line below throws on responseData.code, the
                // catch logs it, and null is returned.
                responseData = NetHelper.SendJsonDataForSearch<BodyResponse<object>>(methodName, dict, 10);
                watch.Stop();
                Logger.Write("车签号为：" + containerNo + "调用进港下车主记录校验接口耗时：" + watch.ElapsedMilliseconds + "毫秒，接口返回值:" + responseData.code + "-------" + responseData.message + "------" + JsonConvert.SerializeObject(responseData));
            }
            catch (Exception ex)
            {
                Logger.Write("进港下车主记录校验接口异常:" + ex);
            }
            return responseData;
        }

        /// <summary>
        /// 接口校验进港下车明细信息
        /// </summary>
        /// <param name="containerNo"></param>
        /// <param name="waybillNo"></param>
        /// <param name="ioType"></param>
        /// <returns></returns>
        public static BodyResponse<object> CheckDownCarInDetail(string containerNo, string waybillNo, string ioType)
        {
            string methodName = baseURLForSearch + "/check/container/inboundUnload";
            // Same shape as the main check, but adds waybillNo and ioType and sends opCode 171.
            var dict = new Dictionary<string, string>
            {
                {"containerNo", containerNo},
                {"waybillNo", waybillNo},
                {"orgCode", AuthManager.AuthUserInfo.StationId },
                {"opCode", 171.ToString()},
                {"ioType",ioType}
            };
            BodyResponse<object> responseData = null;
            // Only containerNo is checked; an empty waybill number or ioType still goes to the
            // server.
            if (string.IsNullOrEmpty(containerNo))
            {
                return null;
            }
            try
            {
                Stopwatch watch = new Stopwatch();
                watch.Start();
                responseData = NetHelper.SendJsonDataForSearch<BodyResponse<object>>(methodName, dict, 10);
                watch.Stop();
                Logger.Write("车签号为：" + containerNo + "运单号为：" + waybillNo + "调用进港下车明细校验接口耗时：" + watch.ElapsedMilliseconds + "毫秒，接口返回值:" + responseData.code + "-------" + responseData.message + "------" + JsonConvert.SerializeObject(responseData));
            }
            catch (Exception ex)
            {
                Logger.Write("进港下车明细校验接口异常:" + ex);
            }
            return responseData;
        }

        /// <summary>
        /// 删除下车信息
        /// </summary>
        /// <param name="downCarInInfo"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool DeleteDownCarInfo(DownCarInInfo downCarInInfo, ref string msg)
        {
            // Uses the same path as the add methods, but the body carries the single record under
            // inboundUnloadList, not an array.
            string methodName = baseURLForUpload + "/op/container/inboundUnload";
            BodyResponse<IList<string>> responseData = null;

            try
            {
                Stopwatch watch = new Stopwatch();
                watch.Start();
                var dict = new Dictionary<string, object>
                    {
                        {"inboundUnloadList", downCarInInfo}
                    };
                responseData = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(methodName, dict, 10);
                watch.Stop();
                // Dereferencing responseData here means a null reply throws inside the try and
                // ends in the catch, so responseData is never null past this block.
                Logger.Write("单号为：" + downCarInInfo.WaybillNo + "调用进港下车删除接口耗时：" + watch.ElapsedMilliseconds + "毫秒，接口返回值:" + responseData.code + "-------" + responseData.message + "------" + JsonConvert.SerializeObject(responseData));
            }
            catch (Exception ex)
            {
                Logger.Write("刪除数据发生异常:" + ex);
                // Every exception, including a null reply, yields this fixed message and false.
                msg = "请求超时或服务器删除失败！";
                return false;
            }
            // Success means the code equals SERVER_SUCCESS exactly. In both outcomes the server's
            // message is passed back through msg.
            if (responseData.code == PdaHttpStatus.SERVER_SUCCESS)
            {
                msg = responseData.message;
                return true;
            }
            else
            {
                msg = responseData.message;
                return false;
            }
        }

        /// <summary>
        /// 添加下车主记录信息
        /// </summary>
        /// <param name="downCarInMainInfo"></param>
        /// <param name="downCarInCarInfo"></param>
        /// <returns></returns>
        public static BodyResponse<IList<string>> AddDownCarInMainInfo(DownCarInInfo downCarInMainInfo, DownCarInInfo downCarInCarInfo)
        {
            // True only when the camera config loads and its flag equals "YES" exactly; a null
            // config gives false.
            bool isSendData = MonitorCameraExp.InitMonitorCameraConfig()?.IsSendDataToServer == "YES";
            string methodName = baseURLForUpload + "/op/container/inboundUnload";
            BodyResponse<IList<string>> responseData = null;
            // The main record is included whenever its ContainerNo is non-null, even if empty.
            // Main and detail then go in one request, main first, e.g. [main, car]; otherwise only
            // the detail record is sent.
            if (downCarInMainInfo?.ContainerNo != null)
            {
                var model = new { inboundUnloadList = new DownCarInInfo[] { downCarInMainInfo, downCarInCarInfo } };
                try
                {
                    Stopwatch watch = new Stopwatch();
                    watch.Start();
                    responseData = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(methodName, model, 10);
                    watch.Stop();
                    Logger.Write("实物条码为：" + downCarInCarInfo.WaybillNo + "调用下车上传接口,含主记录耗时：" + watch.ElapsedMilliseconds + "毫秒，接口返回值:" + responseData.code + "-------" + responseData.message + "------" + JsonConvert.SerializeObject(responseData));
                }
                catch (Exception ex)
                {
                    Logger.Write("调用下车上传接口发生异常:" + ex);
                }
                // Camera data is sent even when the upload threw or failed, keyed by the detail
                // record's waybill number and op code. downCarInCarInfo must be non-null, because
                // this call sits outside the try.
                if (isSendData)
                {
                    OsdMonitorCameraService.SendCameraDataToServer(downCarInCarInfo.WaybillNo, downCarInCarInfo.OpCode);
                }
            }
            else
            {
                var model = new { inboundUnloadList = new DownCarInInfo[] { downCarInCarInfo } };
                try
                {
                    Stopwatch watch = new Stopwatch();
                    watch.Start();
                    responseData = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(methodName, model, 10);
                    watch.Stop();
                    Logger.Write("实物条码为：" + downCarInCarInfo.WaybillNo + "调用下车上传接口耗时：" + watch.ElapsedMilliseconds + "毫秒，接口返回值:" + responseData.code + "-------" + responseData.message + "------" + JsonConvert.SerializeObject(responseData));
                }
                catch (Exception ex)
                {
                    Logger.Write("调用下车上传接口发生异常:" + ex);
                }
                if (isSendData)
                {
                    OsdMonitorCameraService.SendCameraDataToServer(downCarInCarInfo.WaybillNo, downCarInCarInfo.OpCode);
                }
            }
            return responseData;
        }

        /// <summary>
        /// 添加下车明细信息
        /// </summary>
        /// <param name="downCarInCarInfo"></param>
        /// <returns></returns>
        public static BodyResponse<IList<string>> AddDownCarInDetailInfo(DownCarInInfo downCarInCarInfo)
        {
            // Same upload as the detail-only branch above, but without timing or reply logging;
            // only exceptions are logged.
            bool isSendData = MonitorCameraExp.InitMonitorCameraConfig()?.IsSendDataToServer == "YES";
            string methodName = baseURLForUpload + "/op/container/inboundUnload";
            BodyResponse<IList<string>> responseData = null;
            var model = new { inboundUnloadList = new DownCarInInfo[] { downCarInCarInfo } };
            try
            {
                responseData = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(methodName, model, 10);
            }
            catch (Exception ex)
            {
                Logger.Write("调用下车上传接口发生异常:" + ex);
            }
            // As above, camera data goes out whatever the upload result.
            if (isSendData)
            {
                OsdMonitorCameraService.SendCameraDataToServer(downCarInCarInfo.WaybillNo, downCarInCarInfo.OpCode);
            }
            // Null when the send threw; callers must check it before reading code.
            return responseData;
        }
    }
}

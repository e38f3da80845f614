/*
 * Wraps the server calls for inbound unloading. Two check methods ask the search service whether a
 * container, and then each waybill in it, may be unloaded. The other methods post DownCarInInfo
 * records to one inboundUnload path on the upload service. Both base addresses are read once in
 * the static constructor and shared by every method. The check methods catch and log every
 * exception and hand back whatever response was assigned. The delete method turns a failure into
 * false plus a message, while the add methods let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract;
using NORRAREL.SubSystem.Service.Contract.Model;

using Newtonsoft.Json;
namespace NORRAREL.SubSystem.DownCarInForCamera
{
    public class DownCarInForCameraServices
    {
        /// <summary>
        /// Each address stays null if its config element is absent, because the null-conditional
        /// yields null; string concatenation then leaves just the relative path.
        /// </summary>
        private static readonly string _baseURLForSearch;
        private static readonly string _baseURLForUpload;

        /// <summary>
        /// Runs once, before the first call to any method, so every request built later reuses
        /// these two values.
        /// </summary>
        static DownCarInForCameraServices()
        {
            _baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
            _baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;
        }
        /// <summary>
        /// 判断是否能下主单车
        /// </summary>
        public static BodyResponse<object> CheckDownCarInMain(string containerNo)
        {
            string uri = _baseURLForSearch + "/check/container/inboundOffCar";
            // The station id comes from the current login, and opCode is sent as the string "170".
            Dictionary<string, string> dic = new Dictionary<string, string>()
            {
                {"containerNo",containerNo},
                {"orgCode",AuthManager.AuthUserInfo.StationId},
                {"opCode",170.ToString()}
            };
            BodyResponse<object> response = null;
            // A null or empty container number returns null without any request, the same value a
            // caller sees when the send throws.
            if (string.IsNullOrEmpty(containerNo))
            {
                return null;
            }
            // The catch covers both the send and the log line; response keeps whatever was
            // assigned before the throw, which is null if the send itself failed.
            try
            {
                // The stopwatch times only the network call, for the log entry.
                Stopwatch sw = Stopwatch.StartNew();
                response = NetHelper.SendJsonDataForSearch<BodyResponse<object>>(uri, dic);
                sw.Stop();
                Logger.Write("车签号为：" + containerNo + "调用进港下车主记录校验接口耗时：" + sw.ElapsedMilliseconds + "毫秒，接口返回值:" + response.code + "-------" + response.message + "------"
                    +JsonConvert.SerializeObject(response));
            }
            catch (Exception ex)
            {
                Logger.Write("进港下车主记录校验接口异常:" + ex);
            }
            return response;
        }

        /// <summary>
        /// 判断是否能下车
        /// </summary>
        public static BodyResponse<object> CheckDownCarInDetail(string containerNo,string waybillNo,string ioType)
        {
            // Same flow as the container check, but per waybill with opCode "171" and the caller's
            // ioType passed through unchanged; only containerNo is tested for emptiness.
            string uri = _baseURLForSearch + "/check/container/inboundUnload";
            Dictionary<string, string> dic = new Dictionary<string, string>()
            {
                {"containerNo",containerNo},
                {"waybillNo",waybillNo},
                {"orgCode",AuthManager.AuthUserInfo.StationId},
                {"opCode",171.ToString()},
                {"ioType",ioType}
            };
            BodyResponse<object> response = null;
            if (string.IsNullOrEmpty(containerNo))
            {
                return null;
            }
            try
            {
                Stopwatch sw = Stopwatch.StartNew();
                response = NetHelper.SendJsonDataForSearch<BodyResponse<object>>(uri, dic);
                sw.Stop();
                Logger.Write("车签号为：" + containerNo + "运单号为：" + waybillNo + "调用进港下车明细校验接口耗时：" + sw.ElapsedMilliseconds + "毫秒，接口返回值:" + response.code + "-------" + response.message + "------"
                    + JsonConvert.SerializeObject(response));
            }
            catch (Exception ex)
            {
                Logger.Write("进港下车明细校验接口异常:" + ex);
            }

            return response;
        }

        /// <summary>
        /// 删除单条进港下车记录
        /// </summary>
        public static bool DeleteDownCarInfo(DownCarInInfo downCarInInfo, ref string msg)
        {
            // Returns true only when the server code equals PdaHttpStatus.SERVER_SUCCESS; msg
            // carries the server message on either outcome, or a fixed timeout text when the
            // request throws.
            string uri = _baseURLForUpload + "/op/container/inboundUnload";
            BodyResponse<IList<string>> response=null;
            try
            {
                Stopwatch sw = Stopwatch.StartNew();
                // The single record is sent directly as the value of inboundUnloadList, not
                // wrapped in an array as in the add methods.
                response = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(uri, new Dictionary<string, object>() { { "inboundUnloadList", downCarInInfo } });
                sw.Stop();
                Logger.Write("单号为：" + downCarInInfo.WaybillNo + "调用进港下车删除接口耗时：" + sw.ElapsedMilliseconds
                    + "毫秒，接口返回值:" + response.code + "-------" + response.message + "------"
                    + JsonConvert.SerializeObject(response));
            }
            catch (Exception ex)
            {
                Logger.Write("刪除数据发生异常:" + ex);
                msg = "请求超时或服务器删除失败！";
                return false;
            }
            if (response.code == PdaHttpStatus.SERVER_SUCCESS)
            {
                msg = response.message;
                return true;
            }
            msg = response.message;
            return false;
        }

        /// <summary>
        /// 进港下车(上传主记录和下车记录)
        /// </summary>
        public static BodyResponse<IList<string>> AddDownCarInMainInfo(DownCarInInfo downCarInMainInfo, DownCarInInfo downCarInCarInfo)
        {
            // The payload depends on the main record: if its ContainerNo is set, for example "C1",
            // main and detail go out as a two-element list; if it is null, only the detail is
            // sent.
            string uri = _baseURLForUpload + "/op/container/inboundUnload";
            BodyResponse<IList<string>> response=null;
            // A null main record also takes the detail-only branch, because ?. yields null.
            if (downCarInMainInfo?.ContainerNo != null)
            {
                //车签号存在则同时上传主记录
                DownCarInInfo[] list = new DownCarInInfo[] { downCarInMainInfo, downCarInCarInfo };
                Stopwatch sw = Stopwatch.StartNew();
                // There is no try/catch here, so exceptions from the send or the log line
                // propagate to the caller.
                response = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(uri, new { inboundUnloadList = list });
                sw.Stop();
                Logger.Write("实物条码为：" + downCarInCarInfo.WaybillNo + "调用上车上传接口,含主记录耗时：" + sw.ElapsedMilliseconds
                    + "毫秒，接口返回值:" + response.code + "-------" + response.message + "------" + JsonConvert.SerializeObject(response));
            }
            else
            {

                DownCarInInfo[] list = new DownCarInInfo[] { downCarInCarInfo };
                Stopwatch sw = Stopwatch.StartNew();
                response = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(uri, new { inboundUnloadList = list });
                sw.Stop();
                Logger.Write("实物条码为：" + downCarInCarInfo.WaybillNo + "调用上车上传接口耗时：" + sw.ElapsedMilliseconds
                    + "毫秒，接口返回值:" + response.code + "-------" + response.message + "------"
                    + JsonConvert.SerializeObject(response));
            }
            return response;
        }

        /// <summary>
        /// 进港下车(上传下车记录)
        /// </summary>
        public static BodyResponse<IList<string>> AddDownCarInDetailInfo(DownCarInInfo downCarInCarInfo)
        {
            // Bare upload of one detail record with no timing, logging or exception handling; the
            // caller gets the raw response or the exception.
            string uri = _baseURLForUpload + "/op/container/inboundUnload";

            BodyResponse<IList<string>> respones;

            DownCarInInfo[] list = new DownCarInInfo[] { downCarInCarInfo };

            respones = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(uri, new { inboundUnloadList = list });

            return respones;
        }
    }
}

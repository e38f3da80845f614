/*
 * Wraps the backend calls for delivery hand-over records: per-item validation, upload and delete,
 * paged download, and batch upload. Every method is static and builds its request address from one
 * of four base addresses, which the static constructor reads from service configuration. Each call
 * is timed with a Stopwatch and its reply is logged as JSON. The calls share no other state and
 * need no order between them. The nested classes describe the JSON shapes sent to or received from
 * the server.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.SendingForCamera
{
    /// <summary>
    /// Stateless apart from the four read-only addresses, so any method can be called from any
    /// place without setup.
    /// </summary>
    public class SendingForCameraService
    {
        /// <summary>
        /// Each base address is null when its configuration entry is missing. A null string
        /// concatenates as empty, so the request would then go to the bare relative path.
        /// </summary>
        private static readonly string _baseURLForSearch;
        private static readonly string _baseURLForUpload;
        private static readonly string _baseURLForDownload;
        private static readonly string _baseURLForUploadBatch;

        /// <summary>
        /// Runs once, before the first use of the class, so configuration changes made after that
        /// are not seen.
        /// </summary>
        static SendingForCameraService()
        {
            _baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
            _baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;
            _baseURLForDownload = ServiceConfigs.GetServiceElement("baseURLForDownload")?.ServiceAddress;
            _baseURLForUploadBatch = ServiceConfigs.GetServiceElement("baseURLForUploadBatch")?.ServiceAddress;
        }

        /// <summary>
        /// 上传派件数据
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static UploadResult<List<BillSendingReturn>> UpLoadSendInfo(BillSendingInfo info)
        {
            // Stays null when the request throws, and the mapping below treats that as a
            // connection failure.
            BodyResponse<List<string>> result = null;
            try
            {
                Stopwatch watch = new Stopwatch();
                watch.Start();
                result = NetHelper.SendJsonDataForUpload<BodyResponse<List<string>>>(_baseURLForUpload + "/op/handon", info);
                watch.Stop();
                Logger.Write("单号为：" + info.WaybillNo + "调用派件上传接口耗时：" + watch.ElapsedMilliseconds + "毫秒，接口返回值:" + result.code + "-------" + result.message + "------" + JsonConvert.SerializeObject(result));

            }
            catch (Exception e)
            {
                Logger.Write("上传派件数据发生异常:" + e);
            }
            //只做200和613的判断，其他的回调一切算作上传失败的。
            var uploadresult = result != null && (result.code == "200" || result.code == "613");
            // An id list in the reply yields one row per returned id; otherwise a single row is
            // built for the submitted record. Example: code "613" with Data ["a","b"] gives two
            // rows, both marked Success with the success text. A null reply gives one row with
            // info.Id, the network-failure text and Failed.
            var data = result?.Data != null && result.Data.Any() ? result?.Data.Select(id => new BillSendingReturn()
            {
                Id = id,
                UploadResult = uploadresult ? "上传成功" : result.message,
                UploadStatus = uploadresult ? (int)UploadStatus.Success : (int)UploadStatus.Failed
            })?.ToList() : new List<BillSendingReturn>()
            {
                new BillSendingReturn()
                {
                    // Fallback row keyed by the local record's Id, so the caller can still match
                    // the outcome to what it sent.
                    Id = info.Id,
                    UploadResult = result==null?"连接服务器失败,请检查网络连接状况":result?.message,
                    UploadStatus = uploadresult ? (int)UploadStatus.Success : (int)UploadStatus.Failed
                }
            };
            // IsSuccess mirrors the same 200/613 test that set every row's status, so it agrees
            // with the rows.
            return new UploadResult<List<BillSendingReturn>>()
            {
                IsSuccess = uploadresult,
                Data = data
            };
        }

        /// <summary>
        /// 校验派件数据
        /// </summary>
        /// <param name="validinfo"></param>
        /// <returns></returns>
        public static BodyResponse<SendBillValidateResult> CheckSendingInfo(SendBillValidateInput validinfo)
        {
            // The server's code is not interpreted here. Callers receive the raw response and must
            // check both for null and for the code.
            BodyResponse<SendBillValidateResult> result = null;
            try
            {
                Stopwatch watch = new Stopwatch();
                watch.Start();
                result = NetHelper.SendJsonDataForSearch<BodyResponse<SendBillValidateResult>>(_baseURLForSearch + "/check/handonCheck", validinfo);
                watch.Stop();
                Logger.Write("单号为：" + validinfo.WaybillNo + "调用派件校验接口耗时：" + watch.ElapsedMilliseconds + "毫秒，接口返回值:" + result.code + "-------" + result.message + "------" + JsonConvert.SerializeObject(result));
            }
            catch (Exception e)
            {
                Logger.Write("派件校验接口异常:" + e);
                // Null means the call itself failed, as distinct from a server reply that rejects
                // the waybill.
                return null;
            }

            return result;
        }
        /// <summary>
        /// 删除单件数据
        /// </summary>
        /// <param name="sendinfo"></param>
        /// <returns></returns>
        public static bool DeleteDetail(BillSendingInfo sendinfo, ref string msg)
        {
            BodyResponse<List<string>> result = null;
            try
            {
                Stopwatch watch = new Stopwatch();
                watch.Start();
                result = NetHelper.SendJsonDataForUpload<BodyResponse<List<string>>>(_baseURLForUpload + "/op/delHandon", sendinfo);
                watch.Stop();
                Logger.Write("运单号为" + sendinfo.WaybillNo + ",调用删除派件记录接口耗时：" + watch.ElapsedMilliseconds + "毫秒，接口返回值:" + result.code + "-------" + result.message + "------" + JsonConvert.SerializeObject(result));

            }
            catch (Exception e)
            {
                // On an exception the user hears a warning and the UI handler is invoked before
                // false is returned.
                Sounder.Warning();
                CommonUI.HandleUIException(e);
                Logger.Write("上传派件数据发生异常:" + e);
                return false;
            }

            var retVal = result.code == PdaHttpStatus.SERVER_SUCCESS || result.code == PdaHttpStatus.RECORD_EXISTED;
            if (!retVal)
            {
                Sounder.Warning();
                // The rejection text is taken from the reply's msg member, whereas the log line
                // above prints message.
                msg = result.msg;
            }
            return retVal;
        }

        /// <summary>
        /// 下载派件数据
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="orgCodeList"></param>
        /// <returns></returns>
        public static List<BillSendingInfo> DownloadSendingDatas(string beginDate, string endDate, List<string> orgCodeList)
        {
            // Pages accumulate here, so records from pages fetched before a failing page are still
            // returned.
            List<BillSendingInfo> ret = new List<BillSendingInfo>();
            // Paging starts at 0 and is counted locally; the CurrPage sent back by the server is
            // never read.
            int currPage = 0;
            bool hasMore = true;
            while (hasMore)
            {
                var input = new { BeginTime = beginDate, EndTime = endDate, CurrPage = currPage, OrgCode = orgCodeList };
                // Exceptions thrown by this call are not caught here and propagate to the caller.
                var response = NetHelper.SendJsonDataForSearch<BodyResponse<SendingDatasResponse>>(_baseURLForDownload + "/oneKeyAction/handon", input);
                // 返回数据不正确
                if (response?.code != PdaHttpStatus.SERVER_SUCCESS)
                {
                    hasMore = false;
                    continue;
                }
                // 一键派件不存在数据，直接返回
                if (response?.Data == null)
                {
                    hasMore = false;
                    continue;
                }

                // A page with a null list adds nothing but still advances the page counter.
                List<BillSendingInfo> data = response.Data?.HandonList ?? new List<BillSendingInfo>();
                if (data.Count > 0)
                {
                    ret.AddRange(data);
                }
                currPage++;
                // Example: pages 0 and 1 succeed and page 1 reports IsLastPage, so exactly two
                // requests are sent.
                hasMore = !response.Data.IsLastPage;
            }
            return ret;
        }

        /// <summary>
        /// Shape of one download page. The loop reads only IsLastPage and HandonList.
        /// </summary>
        public class SendingDatasResponse
        {
            /// <summary>
            /// 是否最后一页
            /// </summary>
            public bool IsLastPage { get; set; }

            /// <summary>
            /// 当前页码
            /// </summary>
            public int CurrPage { get; set; }

            /// <summary>
            /// 已经派件的数据列表
            /// </summary>
            public List<BillSendingInfo> HandonList { get; set; }
        }

        /// <summary>
        /// 一键派件批量上传接口
        /// </summary>
        /// <param name="pickUpList"></param>
        /// <returns></returns>
        public static BodyResponse<SendingBatchResult> UploadBatchSendingDatas(IList<BillSendingInfo> pickUpList)
        {
            BodyResponse<SendingBatchResult> result = null;
            // An empty list returns null without contacting the server, which matches the result
            // of a failed call. Only a non-null, empty list takes this path.
            if (pickUpList != null && pickUpList.Count == 0)
                return result;
            var requestAddress = _baseURLForUploadBatch + "/op/handon/batch";
            var watch = new Stopwatch();
            watch.Start();
            // The anonymous wrapper is serialized with the property names ExpOpRecordHandonList
            // and WantedBillFlag as the request body.
            var uploadData = new { ExpOpRecordHandonList = pickUpList, WantedBillFlag = true };
            try
            {
                //一键派件批量上传超时时间为60s
                result = NetHelper.SendJsonDataForUpload<BodyResponse<SendingBatchResult>>(requestAddress, uploadData, 60);
            }
            catch (Exception e)
            {
                Logger.Write("上传数据发生异常:" + e);
            }
            watch.Stop();
            // Logged whether or not the call succeeded. The null-conditional operators keep a null
            // result from breaking the log line.
            Logger.Write($"批量上传一键派件数量为：{pickUpList.Count}调用一键派件上传接口耗时：{ watch.ElapsedMilliseconds }毫秒，接口返回值:{ result?.code }-------{ result?.message }------{ JsonConvert.SerializeObject(result) }");
            return result;
        }

        /// <summary>
        /// The initializers leave empty collections when a list or the dictionary is absent from
        /// the reply. Callers can then iterate without null checks unless the server sends an
        /// explicit null.
        /// </summary>
        public class SendingBatchResult
        {
            /// <summary>
            /// 成功订单号列表
            /// </summary>
            public List<string> SuccessList { get; set; } = new List<string>();
            /// <summary>
            /// 失败订单号列表
            /// </summary>
            public List<string> ErrorList { get; set; } = new List<string>();
            /// <summary>
            /// 错误信息详情，key-订单号 value-错误原因
            /// </summary>
            public Dictionary<string, string> ErrorDetails { get; set; } = new Dictionary<string, string>();
        }

        /// <summary>
        /// CpRuleOpen is a public field, not a property. Newtonsoft.Json serializes public fields
        /// too, so it is sent with the other values.
        /// </summary>
        public class SendBillValidateInput
        {
            /// <summary>
            /// 是否开启CP的校验开关
            /// </summary>
            public bool CpRuleOpen;

            /// <summary>
            /// 三方代码
            /// </summary>
            public string ThreeCode { get; set; }
            /// <summary>
            ///始发网点是否临时资源
            /// </summary>
            public string IsOrgCodeHold { get; set; }
            /// <summary>
            /// 运单号
            /// </summary>
            public string WaybillNo { get; set; }

            /// <summary>
            /// 网点编码
            /// </summary>
            public string OrgCode { get; set; }

            /// <summary>
            /// 员工代码
            /// </summary>
            public string EmpCode { get; set; }
        }

        /// <summary>
        /// Data part of the validation reply. Only the collection-on-delivery amount is mapped.
        /// </summary>
        public class SendBillValidateResult
        {
            /// <summary>
            /// 代收金额
            /// </summary>
            public double CodAmount { get; set; }
        }
    }
}

/*
 * Wraps four return-parcel calls: return print details, destination branch and employee, sorting
 * codes for a chosen branch, and the return-record upload. Lookups post to the address configured
 * as baseURLForSearch and the upload to baseURLForUpload, all through NetHelper's search helper
 * with the shared timeout. When validation fails, each method returns a BAD_REQUEST response
 * without a network call. Otherwise it upper-cases the waybill number on the caller's request,
 * sends it, and in finally swaps a null reply for a failure with an operator message before
 * logging elapsed milliseconds with the serialized request and response. Send exceptions are
 * logged, never rethrown.
 */
using System;
using System.Windows.Forms;

using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SubSystem.Service.Contract;
using NORRAREL.SubSystem.Service.Contract.Model;

using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.SubSystem.ReturnBillPrinter
{
    public class OpRecordPrintReturnBillService
    {
        /// <summary>
        /// Read once in the static constructor and shared by the three lookups. A missing config
        /// entry leaves it null, which turns each lookup URL into just its relative path.
        /// </summary>
        static readonly string baseURLForSearch;
        /// <summary>
        /// Used only by UploadExpReturn, so uploads can be pointed at a different host from lookups
        /// by configuration alone.
        /// </summary>
        static readonly string baseURLForUpload;

        static OpRecordPrintReturnBillService()
        {
            baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
            baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;
        }

        /// <summary>
        /// 查询退回补充打印信息
        /// http://{ip}:{port}/newReturnAndforward/getExpReturn
        /// </summary>
        public static BodyResponse<GetExpReturnResponse> GetExpReturn(GetExpReturnRequest request)
        {
            // Begins as success with a null body; the checks below can only flip it to failure,
            // and IsRequestOK decides whether the request is sent.
            BodyResponse<GetExpReturnResponse> response = BodyResponse<GetExpReturnResponse>.CreateSuccessResp(null);

            if (request == null)
            {
                response.SetFail("请求为空", BodyResponseCodeFlag.BAD_REQUEST);
            }
            else if (string.IsNullOrWhiteSpace(request.WaybillNo))
            {
                response.SetFail("请输入需要打印的运单号", BodyResponseCodeFlag.BAD_REQUEST);
            }

            // The early return skips the timing log, so rejected requests leave no log entry.
            if (!response.IsRequestOK)
            {
                return response;
            }

            // Upper-casing changes the caller's own request, so "ab123" becomes "AB123" there as
            // well as in what is sent.
            request.WaybillNo = request.WaybillNo?.ToUpper();

            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

            try
            {
                response = NetHelper.SendJsonDataForSearch<BodyResponse<GetExpReturnResponse>>(baseURLForSearch + "/newReturnAndforward/getExpReturn", request, AppConst.ReqTimeOutSeconds);
            }
            catch (Exception ex)
            {
                // The exception text, stack trace included, goes to the log, and execution
                // continues into finally.
                Framework.Core.Logger.Write("查询退回补充打印信息接口newReturnAndforward/getExpReturn异常:" + ex);
                response = null;
            }
            finally
            {
                // Reached when the send returned null or threw; the operator message reports a
                // network problem and asks for a retry later.
                if (response == null)
                {
                    response = BodyResponse<GetExpReturnResponse>.CreateFailedResp(null);
                    response.message = "您的电脑网络异常，请稍后重试";
                }

                //记录请求耗时
                sw.Stop();
                // The request is logged after upper-casing, so the log shows the waybill number
                // exactly as sent.
                Framework.Core.Logger.Write(string.Format("查询退回补充打印信息耗时：{0}毫秒，请求：{1}，应答:{2}", sw.ElapsedMilliseconds, Newtonsoft.Json.JsonConvert.SerializeObject(request), Newtonsoft.Json.JsonConvert.SerializeObject(response)));
            }

            return response;
        }

        /// <summary>
        /// 获取退回目的网点和业务员
        /// http://{ip}:{port}/newReturnAndforward/destOrgCodeAndEmployee
        /// </summary>
        public static BodyResponse<GetReturnBillResponse> GetReturnBill(GetReturnBillRequest request)
        {
            // Follows the same sequence as GetExpReturn, requiring only the waybill number.
            BodyResponse<GetReturnBillResponse> response = BodyResponse<GetReturnBillResponse>.CreateSuccessResp(null);

            if (request == null)
            {
                response.SetFail("请求为空", BodyResponseCodeFlag.BAD_REQUEST);
            }
            else if (string.IsNullOrWhiteSpace(request.WaybillNo))
            {
                response.SetFail("请输入运单号", BodyResponseCodeFlag.BAD_REQUEST);
            }

            if (!response.IsRequestOK)
            {
                return response;
            }

            request.WaybillNo = request.WaybillNo?.ToUpper();

            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

            try
            {
                response = NetHelper.SendJsonDataForSearch<BodyResponse<GetReturnBillResponse>>(baseURLForSearch + "/newReturnAndforward/destOrgCodeAndEmployee", request, AppConst.ReqTimeOutSeconds);
            }
            catch (Exception ex)
            {
                Framework.Core.Logger.Write("获取退回目的网点和业务员接口newReturnAndforward/destOrgCodeAndEmployee:" + ex);
                response = null;
            }
            finally
            {
                if (response == null)
                {
                    response = BodyResponse<GetReturnBillResponse>.CreateFailedResp(null);
                    response.message = "您的电脑网络异常，请稍后重试";
                }

                //记录请求耗时
                sw.Stop();
                Framework.Core.Logger.Write(string.Format("获取退回目的网点和业务员信息耗时：{0}毫秒，请求：{1}，应答:{2}", sw.ElapsedMilliseconds, Newtonsoft.Json.JsonConvert.SerializeObject(request), Newtonsoft.Json.JsonConvert.SerializeObject(response)));
            }

            return response;
        }

        /// <summary>
        /// 获取三段码信息
        /// http://{ip}:{port}/newReturnAndforward/getThreeCode
        /// </summary>
        public static BodyResponse<GetThreeCodeResponse> GetThreeCode(GetThreeCodeRequest request)
        {
            BodyResponse<GetThreeCodeResponse> response = BodyResponse<GetThreeCodeResponse>.CreateSuccessResp(null);

            if (request == null)
            {
                response.SetFail("请求为空", BodyResponseCodeFlag.BAD_REQUEST);
            }
            else if (string.IsNullOrWhiteSpace(request.WaybillNo))
            {
                response.SetFail("请输入运单号", BodyResponseCodeFlag.BAD_REQUEST);
            }
            else if (string.IsNullOrWhiteSpace(request.DestOrgCode))
            {
                response.SetFail("请选择目的网点", BodyResponseCodeFlag.BAD_REQUEST);
            }

            if (!response.IsRequestOK)
            {
                return response;
            }

            // The number is upper-cased only after both fields pass, and DestOrgCode is sent
            // exactly as supplied.
            request.WaybillNo = request.WaybillNo?.ToUpper();

            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

            try
            {
                response = NetHelper.SendJsonDataForSearch<BodyResponse<GetThreeCodeResponse>>(baseURLForSearch + "/newReturnAndforward/getThreeCode", request, AppConst.ReqTimeOutSeconds);
            }
            catch (Exception ex)
            {
                Framework.Core.Logger.Write("获取三段码信息接口newReturnAndforward/getThreeCode:" + ex);
                response = null;
            }
            finally
            {
                if (response == null)
                {
                    response = BodyResponse<GetThreeCodeResponse>.CreateFailedResp(null);
                    response.message = "您的电脑网络异常，请稍后重试";
                }

                //记录请求耗时
                sw.Stop();
                // Each log entry carries both the upper-cased waybill number and the branch code
                // as sent, so a failed lookup can be matched to its inputs.
                Framework.Core.Logger.Write(string.Format("获取三段码信息耗时：{0}毫秒，请求：{1}，应答:{2}", sw.ElapsedMilliseconds, Newtonsoft.Json.JsonConvert.SerializeObject(request), Newtonsoft.Json.JsonConvert.SerializeObject(response)));
            }

            return response;
        }

        /// <summary>
        /// 退回单上传
        /// http://{ip}:{port}/newReturnAndforward/uploadExpReturn
        /// </summary>
        public static BodyResponse<UploadExpReturnResponse> UploadExpReturn(UploadExpReturnRequest request)
        {
            // Validation matches the lookups; only the address and the fallback message differ.
            BodyResponse<UploadExpReturnResponse> response = BodyResponse<UploadExpReturnResponse>.CreateSuccessResp(null);

            if (request == null)
            {
                response.SetFail("请求为空", BodyResponseCodeFlag.BAD_REQUEST);
            }
            else if (string.IsNullOrWhiteSpace(request.WaybillNo))
            {
                response.SetFail("请输入运单号", BodyResponseCodeFlag.BAD_REQUEST);
            }

            if (!response.IsRequestOK)
            {
                return response;
            }

            request.WaybillNo = request.WaybillNo?.ToUpper();

            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

            try
            {
                // The upload goes through the same search helper as the lookups, but against
                // baseURLForUpload.
                response = NetHelper.SendJsonDataForSearch<BodyResponse<UploadExpReturnResponse>>(baseURLForUpload + "/newReturnAndforward/uploadExpReturn", request, AppConst.ReqTimeOutSeconds);
            }
            catch (Exception ex)
            {
                Framework.Core.Logger.Write("退回单上传信息接口newReturnAndforward/uploadExpReturn:" + ex);
                response = null;
            }
            finally
            {
                if (response == null)
                {
                    response = BodyResponse<UploadExpReturnResponse>.CreateFailedResp(null);
                    // Upload failures carry the shared AppConst.GlobalUploadError text rather than
                    // the network message.
                    response.message = AppConst.GlobalUploadError;
                }

                //记录请求耗时
                sw.Stop();
                Framework.Core.Logger.Write(string.Format("退回单上传信息耗时：{0}毫秒，请求：{1}，应答:{2}", sw.ElapsedMilliseconds, Newtonsoft.Json.JsonConvert.SerializeObject(request), Newtonsoft.Json.JsonConvert.SerializeObject(response)));
            }

            return response;
        }
    }
}

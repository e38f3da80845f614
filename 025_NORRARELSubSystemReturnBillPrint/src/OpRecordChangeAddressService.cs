/*
 * Wraps four calls to the service configured as pdaWebURL: parsing a typed delivery address,
 * uploading a re-addressed parcel, and fetching re-address and flagged-parcel details by waybill
 * number. Every method follows one path: begin with a success response, flip it to a BAD_REQUEST
 * failure when the request or its key field is blank, post JSON through NetHelper with the shared
 * timeout, then in finally replace a null result with a failure carrying an operator message. It
 * then logs elapsed milliseconds with the serialized request and response. Exceptions from the
 * send are logged and not rethrown, so callers only inspect the returned response.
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
    public class OpRecordChangeAddressService
    {
        /// <summary>
        /// Read once when the class is first used and shared by all four calls. A missing pdaWebURL
        /// entry leaves it null through the ?. operator, and since concatenating null yields an
        /// empty string, each URL then becomes only its relative path.
        /// </summary>
        static readonly string _pdaWebUrl;

        static OpRecordChangeAddressService()
        {
            _pdaWebUrl = ServiceConfigs.GetServiceElement("pdaWebURL")?.ServiceAddress;
        }

        /// <summary>
        /// 智能解析收件地址
        /// http://{ip}:{port}/external/query/smartParse.action
        /// </summary>
        public static BodyResponse<SmartParseAddressResponse> SmartParseAddress(SmartParseAddressRequest request)
        {
            // Starting as success with a null body means the checks below only have to flip it to
            // failure, and IsRequestOK then decides whether the network is contacted.
            BodyResponse<SmartParseAddressResponse> response = BodyResponse<SmartParseAddressResponse>.CreateSuccessResp(null);

            if (request == null)
            {
                response.SetFail("请求为空", BodyResponseCodeFlag.BAD_REQUEST);
            }
            else if (string.IsNullOrWhiteSpace(request.DetailAddress))
            {
                response.SetFail("请输入新收件地址", BodyResponseCodeFlag.BAD_REQUEST);
            }

            // Returning here skips both the call and the timing log, so a rejected request leaves
            // no log entry.
            if (!response.IsRequestOK)
            {
                return response;
            }

            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

            try
            {
                response = NetHelper.SendJsonDataForSearch<BodyResponse<SmartParseAddressResponse>>(_pdaWebUrl + "/external/query/smartParse.action", request, AppConst.ReqTimeOutSeconds);
            }
            catch (Exception ex)
            {
                // Concatenating the exception writes its full text, stack trace included;
                // execution continues into finally and the method still returns normally.
                Framework.Core.Logger.Write("智能解析地址接口/external/query/smartParse.action异常:" + ex);
                response = null;
            }
            finally
            {
                // Only a send that returned null or threw lands here; the fallback message reports
                // a network problem on this computer and asks the operator to retry later.
                if (response == null)
                {
                    response = BodyResponse<SmartParseAddressResponse>.CreateFailedResp(null);
                    response.message = "您的电脑网络异常，请稍后重试";
                }

                //记录请求耗时
                sw.Stop();
                // Both objects are serialized in full, so the log keeps every field sent and
                // received, including the fallback failure built just above.
                Framework.Core.Logger.Write(string.Format("智能解析地址耗时：{0}毫秒，请求：{1}，应答:{2}", sw.ElapsedMilliseconds, Newtonsoft.Json.JsonConvert.SerializeObject(request), Newtonsoft.Json.JsonConvert.SerializeObject(response)));
            }

            return response;
        }

        /// <summary>
        /// 更址件上传
        /// </summary>
        public static BodyResponse<UploadChangeAddressBillResponse> UploadChangeAddressBill(UploadChangeAddressBillRequest request)
        {
            // Follows the same validate, send, fallback and log sequence as SmartParseAddress,
            // with the waybill number as the required field.
            BodyResponse<UploadChangeAddressBillResponse> response = BodyResponse<UploadChangeAddressBillResponse>.CreateSuccessResp(null);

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

            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

            try
            {
                // Goes through the upload variant of NetHelper with an extra null argument. Unlike
                // the lookups, this method sends the waybill number exactly as typed, without
                // upper-casing it.
                response = NetHelper.SendJsonDataForUpload<BodyResponse<UploadChangeAddressBillResponse>>(_pdaWebUrl + "/external/forWardUpload", request, AppConst.ReqTimeOutSeconds, null);
            }
            catch (Exception ex)
            {
                Framework.Core.Logger.Write("更址件上传接口/external/forWardUpload:" + ex);
                response = null;
            }
            finally
            {
                if (response == null)
                {
                    response = BodyResponse<UploadChangeAddressBillResponse>.CreateFailedResp(null);
                    // Upload failures use the shared AppConst.GlobalUploadError text instead of
                    // the network message used by the lookups.
                    response.message = AppConst.GlobalUploadError;
                }

                //记录请求耗时
                sw.Stop();
                Framework.Core.Logger.Write(string.Format("更址件上传耗时：{0}毫秒，请求：{1}，应答:{2}", sw.ElapsedMilliseconds, Newtonsoft.Json.JsonConvert.SerializeObject(request), Newtonsoft.Json.JsonConvert.SerializeObject(response)));
            }

            return response;
        }

        /// <summary>
        /// 获取更址件信息
        /// http://{ip}:{port}/external/delayPrint
        /// </summary>
        public static BodyResponse<GetExpChangeAddressBillResponse> GetExpChangeAddressBill(GetExpChangeAddressBillRequest request)
        {
            BodyResponse<GetExpChangeAddressBillResponse> response = BodyResponse<GetExpChangeAddressBillResponse>.CreateSuccessResp(null);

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

            // The number is upper-cased after validation so the lookup always sends one case; for
            // example, "ab123" goes out as "AB123". The caller's request object itself is changed,
            // so the caller sees the new value afterwards.
            request.WaybillNo = request.WaybillNo?.ToUpper();

            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

            try
            {
                response = NetHelper.SendJsonDataForSearch<BodyResponse<GetExpChangeAddressBillResponse>>(_pdaWebUrl + "/external/delayPrint", request, AppConst.ReqTimeOutSeconds);
            }
            catch (Exception ex)
            {
                Framework.Core.Logger.Write("获取更址件信息接口/external/delayPrint:" + ex);
                response = null;
            }
            finally
            {
                if (response == null)
                {
                    response = BodyResponse<GetExpChangeAddressBillResponse>.CreateFailedResp(null);
                    response.message = "您的电脑网络异常，请稍后重试";
                }

                //记录请求耗时
                sw.Stop();
                Framework.Core.Logger.Write(string.Format("获取更址件信息耗时：{0}毫秒，请求：{1}，应答:{2}", sw.ElapsedMilliseconds, Newtonsoft.Json.JsonConvert.SerializeObject(request), Newtonsoft.Json.JsonConvert.SerializeObject(response)));
            }

            return response;
        }

        /// <summary>
        /// 获取通缉件信息
        /// http://{ip}:{port}/external/query/wantend
        /// </summary>
        public static BodyResponse<GetExpWantedBillResponse> GetExpWantedBill(GetExpWantedBillRequest request)
        {
            BodyResponse<GetExpWantedBillResponse> response = BodyResponse<GetExpWantedBillResponse>.CreateSuccessResp(null);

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

            // Applies the same upper-casing as the re-address lookup to the caller's request
            // before the flagged-parcel query.
            request.WaybillNo = request.WaybillNo?.ToUpper();

            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

            try
            {
                response = NetHelper.SendJsonDataForSearch<BodyResponse<GetExpWantedBillResponse>>(_pdaWebUrl + "/external/query/wantend", request, AppConst.ReqTimeOutSeconds);
            }
            catch (Exception ex)
            {
                Framework.Core.Logger.Write("获取通缉件信息接口/external/query/wantend:" + ex);
                response = null;
            }
            finally
            {
                if (response == null)
                {
                    response = BodyResponse<GetExpWantedBillResponse>.CreateFailedResp(null);
                    response.message = "您的电脑网络异常，请稍后重试";
                }

                //记录请求耗时
                sw.Stop();
                Framework.Core.Logger.Write(string.Format("获取通缉件信息耗时：{0}毫秒，请求：{1}，应答:{2}", sw.ElapsedMilliseconds, Newtonsoft.Json.JsonConvert.SerializeObject(request), Newtonsoft.Json.JsonConvert.SerializeObject(response)));
            }

            return response;
        }
    }
}

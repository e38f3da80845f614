/*
 * Forwards a sorting scan to the smart-cabinet web API configured for the operator's station.
 * GetRemoteApiUrl looks up the address for a user and org, defaulting both to the logged-in user.
 * CheckNeedSendSortDeskScan turns an empty address into a failed result. SendSortDeskScan uses the
 * request's own ApiUrl or falls back to that lookup, then validates the request, fills a missing
 * MAC and IP from the local network card, posts JSON and maps the reply. Call errors become a
 * response carrying the unknown code.
 */
using System;
using Newtonsoft.Json;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.BaseSetting
{
    /// <summary>
    /// 主要功能
    /// 1、调用中转运单服务【发送分拣数据】。
    /// </summary>
    public class SortDeskService
    {
        /// <summary>
        /// _Unknown marks "no usable reply". Any other code sets IsRequestOK, and only _Success
        /// skips the failure log.
        /// </summary>
        static readonly int _Success = 200, _Fail = 400, _ValidateFail = 10001, _Unknown = -102030486;
        static readonly string baseURLForSearch;
        static SortDeskService()
        {
            var defaultService = ServiceConfigs.GetServiceElement("baseURLForSearch");
            baseURLForSearch = defaultService?.ServiceAddress;
        }
        /// <summary>
        /// 获取智能柜接口地址
        /// </summary>
        public static string GetRemoteApiUrl(string userCode = "", string orgCode = "", bool isFresh = false)
        {
            String apiUrl = "";
            try
            {
                // Blank arguments fall back to the logged-in user's station and code. Any
                // exception, including one from the lookup, is logged and yields an empty string.
                if (string.IsNullOrWhiteSpace(orgCode))
                {
                    orgCode = AuthManager.AuthUserInfo.StationId;
                }
                if (string.IsNullOrWhiteSpace(userCode))
                {
                    userCode = AuthManager.AuthUserInfo.UserCode;
                }
                apiUrl = SortDeskConfigService.FindSortDeskApiUrl(userCode, orgCode, isFresh);
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
            return apiUrl;
        }
        /// <summary>
        /// 检查是否需要请求并返回请求地址
        /// </summary>
        /// <returns>智能柜接口请求地址【返回不为空表示网点配置了地址，需要请求】</returns>
        public static ExecuteResult<string> CheckNeedSendSortDeskScan()
        {
            // Starts as a success with an empty address. A blank lookup turns it into a failure
            // with code -1; otherwise ReturnObject carries the address.
            ExecuteResult<string> result = ExecuteResult<string>.CreateSuccessResult("");
            var apiUrl = GetRemoteApiUrl();
            if (string.IsNullOrWhiteSpace(apiUrl))
            {
                result.SetFail("没有配置智能柜服务地址", -1);
                return result;
            }
            result.ReturnObject = apiUrl;
            return result;
        }
        /// <summary>
        /// 调用WebAPI发送数据
        /// </summary>
        /// <param name="request"></param>
        public static SendSortDeskScanResponse SendSortDeskScan(SendSortDeskScanRequest request)
        {
            SendSortDeskScanResponse response = new SendSortDeskScanResponse { Code = _Unknown, Msg = string.Empty };
            // A request with its own ApiUrl skips the lookup. A null request still goes through
            // the lookup and is rejected below.
            String apiUrl = request?.ApiUrl;
            if (string.IsNullOrWhiteSpace(apiUrl))
            {
                ExecuteResult<string> state = CheckNeedSendSortDeskScan();
                if (!state.IsOK)
                {
                    response.Msg = "没有配置智能柜接口地址";
                    return response;
                }
                apiUrl = state.ReturnObject;
            }
            if (string.IsNullOrWhiteSpace(apiUrl))
            {
                response.Msg = "请配置智能柜请求接口路径";
            }
            else if (request == null)
            {
                response.Msg = "智能柜请求为空";
            }
            else if (string.IsNullOrWhiteSpace(request.WaybillNo))
            {
                response.Msg = "运单号为空";
            }
            // Validation failures return with the unknown code and IsRequestOK false. A null
            // request is logged as an empty request object.
            if (!string.IsNullOrWhiteSpace(response.Msg))
            {
                Logger.Write($"【验证失败】智能柜分拣请求：{JsonConvert.SerializeObject(request ?? new SendSortDeskScanRequest())}，应答:{JsonConvert.SerializeObject(response)}");
                return response;
            }
            // The MAC and IP are written onto the caller's own request object, so the caller sees
            // them afterwards.
            if (string.IsNullOrWhiteSpace(request.Mac))
            {
                request.Mac = ComputerHelper.GetNetCardMac();
            }

            if (string.IsNullOrWhiteSpace(request.IP))
            {
                request.IP = ComputerHelper.GetNetCardIP();
            }

            var jsonResponse = "";
            try
            {
                var jsonRequest = JsonConvert.SerializeObject(request);
                jsonResponse = NetHelper.PostJson(apiUrl, jsonRequest, AppConst.ReqTimeOutSeconds);
                if (string.IsNullOrEmpty(jsonResponse))
                {
                    // An empty reply is treated like a failed call and keeps the unknown code.
                    response = new SendSortDeskScanResponse() { Code = _Unknown, Msg = "智能柜远程接口调用失败，返回信息为空" };
                }
                else
                {
                    response = JsonConvert.DeserializeObject<SendSortDeskScanResponse>(jsonResponse);
                }
            }
            catch (Exception ex)
            {
                // Failures while serializing, posting or parsing become an unknown-code response
                // carrying the raw reply and the exception text.
                response = new SendSortDeskScanResponse() { Code = _Unknown, Msg = $"智能柜远程接口调用失败 返回：{jsonResponse} 异常：{ex}" };
            }
            // IsRequestOK only means the service answered with a code. A reply of 400 sets it and
            // is also logged as a failure, while 200 sets it and is not logged.
            if (response.Code != _Unknown)
            {
                response.IsRequestOK = true;
            }
            if (response.Code != _Success)
            {
                Logger.Write($"【失败】智能柜分拣请求：{JsonConvert.SerializeObject(request)}，应答:{JsonConvert.SerializeObject(response)}");
            }

            return response;
        }
    }
}

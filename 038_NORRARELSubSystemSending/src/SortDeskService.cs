/*
 * Talks to a station's smart parcel cabinet for deliveries. It finds the cabinet's address for the
 * signed-in user's station, or for a given user and station. It posts scan requests to that
 * address, retrying with growing pauses, and asks the search service whether a waybill may be
 * handed out through the cabinet. Responses are marked IsRequestOK when the cabinet replied with
 * anything other than the _Unknown code, and that flag is what the retry loop watches. Failures
 * are always logged with the serialized request and answer.
 */
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Threading;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Sending
{
    /// <summary>
    /// 智能柜服务业务
    /// </summary>
    public class SortDeskService
    {
        #region 数据结构定义

        /// <summary>
        /// 成功
        /// </summary>
        private static readonly int _Success = 200;

        /// <summary>
        /// 失败
        /// </summary>
        private static readonly int _Fail = 400;

        /// <summary>
        /// 验证失败
        /// </summary>
        private static readonly int _ValidateFail = 10001;

        /// <summary>
        /// 未知异常
        /// </summary>
        private static readonly int _Unknown = -102030486;

        #endregion

        #region 请求相关的配置

        /// <summary>
        /// 服务器端URL
        /// </summary>
        private static readonly string baseURLForSearch;

        /// <summary>
        /// Reads the search address once; a missing configuration element leaves it null.
        /// </summary>
        static SortDeskService()
        {
            baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress; ;
        }

        /// <summary>
        /// 获得网点智能柜的远程接口应用路径
        /// </summary>
        /// <returns></returns>
        public static string GetRemoteApiUrl(string userCode = "", string orgCode = "", bool isFresh = false)
        {
            var result = "";
            try
            {
                // Blank arguments fall back to the signed-in user's StationId and UserCode, so a
                // call with no arguments looks up the current station.
                if (string.IsNullOrWhiteSpace(orgCode))
                {
                    orgCode = AuthManager.AuthUserInfo.StationId;
                }
                if (string.IsNullOrWhiteSpace(userCode))
                {
                    userCode = AuthManager.AuthUserInfo.UserCode;
                }
                result = SortDeskConfigService.FindSortDeskApiUrl(userCode, orgCode, isFresh);
            }
            catch (Exception ex)
            {
                // Lookup errors are only logged, so callers get an empty string and cannot tell an
                // error from a station with no cabinet.
                Logger.Write(ex);
            }
            return result;
        }

        /// <summary>
        /// 检查网点是否需要发送智能柜请求
        /// </summary>
        /// <returns></returns>
        public static ExecuteResult<string> CheckNeedSendSortDeskScan()
        {
            var result = ExecuteResult<string>.CreateSuccessResult("");

            //读取智能柜的URL
            var sortDeskApiUrl = SortDeskService.GetRemoteApiUrl();
            // A blank address fails the result with code -1, so callers use IsOK to decide whether
            // to talk to a cabinet at all.
            if (string.IsNullOrWhiteSpace(sortDeskApiUrl))
            {
                //这是最常见的情况,不用检测。
                result.SetFail("没有配置智能柜服务地址", -1, null);
            }
            else
            {
                result.ReturnObject = sortDeskApiUrl;
            }

            return result;
        }


        /// <summary>
        /// 安全的发送SS扫描 开启访问出错重试机制
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static SendSortDeskScanResponse SafeSendSortDeskScan(SendSortDeskScanRequest request)
        {
            // The first try has no pause; a parsed cabinet reply, even a failing code, stops all
            // retries.
            var result = SendSortDeskScan(request);
            if (result.IsRequestOK)
            {
                return result;
            }

            // Retry i waits 100*i ms. With MaxRetryCount 3 that is pauses of 100, 200 and 300 ms,
            // so up to four calls. Validation failures keep the _Unknown code and so are retried
            // too.
            for (var i = 1; i <= AppConst.MaxRetryCount; i++)
            {
                Thread.Sleep(100 * i);
                result = SendSortDeskScan(request);
                if (result.IsRequestOK)
                {
                    break;
                };
            }
            return result;
        }


        /// <summary>
        /// 向智能柜发送扫描请求
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static SendSortDeskScanResponse SendSortDeskScan(SendSortDeskScanRequest request)
        {
            var result = new SendSortDeskScanResponse() { Code = _Unknown, Msg = string.Empty };

            //验证参数
            var sortDeskApiUrl = request?.ApiUrl;
            // A request without ApiUrl falls back to the current station's configured cabinet
            // address; a null request also goes this way before its null check.
            if (string.IsNullOrWhiteSpace(sortDeskApiUrl))
            {
                //这是最常见的情况,不用检测。
                var ret = CheckNeedSendSortDeskScan();
                if (!ret.IsOK)
                {
                    result.Msg = "没有配置智能柜接口地址";
                    return result;
                }
                sortDeskApiUrl = ret.ReturnObject;
            }

            if (string.IsNullOrWhiteSpace(sortDeskApiUrl))
            {
                result.Msg = "请配置智能柜请求接口路径";
            }
            else if (request == null)
            {
                result.Msg = "智能柜请求为空";
            }
            else if (string.IsNullOrWhiteSpace(request.WaybillNo))
            {
                result.Msg = "运单号为空";
            }

            // Any message set so far means validation failed; the request is logged and returned
            // without a network call.
            if (!string.IsNullOrWhiteSpace(result.Msg))
            {
                Logger.Write($"【验证失败】智能柜分拣请求：{JsonConvert.SerializeObject(request??new SendSortDeskScanRequest())}，应答:{JsonConvert.SerializeObject(result)}");
                return result;
            }

            // Mac and IP are filled in on the caller's own request object, so later retries reuse
            // the values found here.
            if (string.IsNullOrWhiteSpace(request.Mac))
            {
                request.Mac = ComputerHelper.GetNetCardMac();
            }

            if (string.IsNullOrWhiteSpace(request.IP))
            {
                request.IP = ComputerHelper.GetNetCardIP();
            }
            var response = "";
            try
            {
                var req = JsonConvert.SerializeObject(request);
                response = NetHelper.PostJson(sortDeskApiUrl, req, AppConst.ReqTimeOutSeconds);
                if (string.IsNullOrEmpty(response))
                {
                    // An empty reply keeps the _Unknown code so that SafeSendSortDeskScan retries
                    // it.
                    result = new SendSortDeskScanResponse() { Code = _Unknown, Msg = "智能柜远程接口调用失败，返回信息为空" };
                }
                else
                {
                    result = JsonConvert.DeserializeObject<SendSortDeskScanResponse>(response);
                }
            }
            catch (Exception ex)
            {
                // The raw reply is kept in the message, so a reply that could not be parsed is
                // visible in the log.
                result = new SendSortDeskScanResponse() { Code = _Unknown, Msg = $"智能柜远程接口调用失败 返回：{response} 异常：{ex}" };
            }

            if (result.Code != _Unknown)
            {
                result.IsRequestOK = true;
            }

            // Every non-200 outcome is logged, including replies the cabinet did answer.
            if (result.Code != _Success)
            {
                Logger.Write($"【失败】智能柜分拣请求：{JsonConvert.SerializeObject(request)}，应答:{JsonConvert.SerializeObject(result)}");
            }
            return result;
        }


        /// <summary>
        /// 验证是否可以开箱派件
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static BodyResponse<VerifySortDeskSendingResponse> VerifySortDeskSending(VerifySortDeskSendingRequest request)
        {
            // Starts as a success so that only the input checks below can stop the method before
            // the network call.
            var result = BodyResponse<VerifySortDeskSendingResponse>.CreateSuccessResp(null);

            string error = null;
            if (request == null)
            {
                error = "请求为空";
            }
            else if (string.IsNullOrWhiteSpace(request.WaybillNo))
            {
                error = "请输入运单号";
            }

            if (!string.IsNullOrWhiteSpace(error))
            {
                result.SetFail(error, 400);
            }

            // Validation errors are recorded with SetFail, and the method returns whenever
            // IsRequestOK is false, before any network call.
            if (!result.IsRequestOK)
            {
                return result;
            }
            // The waybill is upper-cased on the caller's object before it is sent, so any later
            // reads of that object see the changed value.
            request.WaybillNo = request.WaybillNo?.ToUpper();
            var sw = Stopwatch.StartNew();
            try
            {
                result = NetHelper.SendJsonDataForSearch<BodyResponse<VerifySortDeskSendingResponse>>(baseURLForSearch + "/check/handonCheck", request, AppConst.ReqTimeOutSeconds);
            }
            catch (Exception ex)
            {
                Logger.Write("智能柜派件校验接口" + "/check/handonCheck" + "异常:" + ex);
                result = null;
            }
            finally
            {
                // Covers both a thrown call and a null reply with one failed response and a
                // network message; the finally block also makes sure the timing log is always
                // written.
                if (result == null)
                {
                    result = BodyResponse<VerifySortDeskSendingResponse>.CreateFailedResp(null);
                    result.message = "您的电脑网络异常，请稍后重试";
                }
                sw.Stop();
                Logger.Write($"智能柜派件校验耗时：{sw.ElapsedMilliseconds}毫秒，请求：{JsonConvert.SerializeObject(request)}，应答:{JsonConvert.SerializeObject(result)}");
            }
            return result;
        }

        #endregion

    }
}

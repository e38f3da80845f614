/*
 * Sends pickup records, deletions, waybill checks and problem-parcel reports to two configured
 * service addresses, and checks a per-destination weight limit held locally. The static
 * constructor reads the search and upload base URLs and creates the weight DAO once. Every network
 * method builds a payload, posts it through NetHelper under the matching base URL and, in most
 * cases, logs the elapsed time. Upload and delete write the outcome back onto the record objects
 * themselves: status "2" for the server's success code and "4" otherwise, plus a result text and
 * the system time. Exceptions are logged and turned into null, false or a failed status rather
 * than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TakingForThirdPart
{
    public static class OpRecordTakingForThirdPartService
    {
        /// <summary>
        /// Base for the waybill check; null when the configuration has no such element.
        /// </summary>
        private static readonly string _baseURLForSearch;
        /// <summary>
        /// Base for upload, delete and problem-report calls; null when the configuration has no
        /// such element.
        /// </summary>
        private static readonly string _baseURLForUpload;
        /// <summary>
        /// Used only by CheckSendingWeight.
        /// </summary>
        private static IWeightDao _weightDao;
        static OpRecordTakingForThirdPartService()
        {
            _baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
            _baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;
            _weightDao = new WeightDao();
        }

        /// <summary>
        /// 检查数据
        /// </summary>
        /// <param name="billNo"></param>
        /// <returns></returns>
        public static BodyResponse<NORRAREL.SubSystem.Service.Contract.Model.TakingCheckResult> SearchOpRecordTaking(string billNo)
        {
            // Walks up from the user's station through ParentOrgId until an org whose Type is
            // BRANCH (compared upper-cased) is found or a lookup returns null.
            var org = Mdm.Client.OrgDataService.FindStationByCode(AuthManager.AuthUserInfo.StationId);
            while (org != null && org.Type.ToUpper() != "BRANCH".ToUpper())
            {
                org =Mdm.Client.OrgDataService.FindStationByCode(org.ParentOrgId);
            }
            // If no branch was found, or its code is blank, the station id is sent as companyCode
            // too. For example, station S whose parent P is a BRANCH with code B gives orgCode S
            // and companyCode B.
            var branchCode = string.IsNullOrWhiteSpace(org?.Code)?AuthManager.AuthUserInfo.StationId: org.Code;
            Dictionary<string, string> jsonData = new Dictionary<string, string>()
            {
                {"waybillNo", billNo},
                {"orgCode", AuthManager.AuthUserInfo.StationId}, 
                {"companyCode",branchCode}
            };
            // A null or empty bill number returns null without calling the service, although the
            // org lookup above has already run.
            if (!String.IsNullOrEmpty(billNo))
            {
                try
                {
                    var stopWatch = Stopwatch.StartNew();
                    var response = NetHelper.SendJsonDataForSearch<BodyResponse<NORRAREL.SubSystem.Service.Contract.Model.TakingCheckResult>>(_baseURLForSearch + "/check/taking", jsonData);
                    stopWatch.Stop();
                    return response;
                }
                catch (Exception ex)
                {
                    // Callers get null both for an empty bill number and for a failed call.
                    Logger.Write($"出港下车主记录校验接口异常:{ex}");
                }
                return null;

            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 上传揽收信息
        /// </summary>
        /// <param name="recordTakingInfoList"></param>
        /// <returns></returns>
        public static IList<NewOpRecordTakingInfo> UploadTakingInfos(IList<NewOpRecordTakingInfo> recordTakingInfoList)
        {
            // Each record is posted separately and updated in place, so the returned list is the
            // same instance the caller passed in.
            foreach (NewOpRecordTakingInfo recordTakingInfo in recordTakingInfoList)
            {
                BodyResponse<IList<String>> result = null;
                try
                {
                    var stopWatch = Stopwatch.StartNew();
                    // The response is assigned before logging, so if the log line throws, the
                    // response still decides the status below. A null response makes the log line
                    // throw, which leads to the network-failure branch.
                    result = NetHelper.SendJsonDataForUpload<BodyResponse<IList<String>>>(_baseURLForUpload + "/op/taking", recordTakingInfo);
                    stopWatch.Stop();
                    Logger.Write($"单号为：{recordTakingInfo.WaybillNo}调用揽收上传接口耗时：{stopWatch.ElapsedMilliseconds}毫秒，接口返回值:{result.code}-------{result.message}------{Newtonsoft.Json.JsonConvert.SerializeObject(result)}服务端本身总耗时：{result.costTime}毫秒！");

                }
                catch (Exception ex)
                {
                    Logger.Write($"上传揽收数据发生异常:{ex}");
                }

                // A null result means the call threw or returned nothing. The record is then
                // marked failed and the message asks the user to check the network and upload by
                // hand.
                if (null != result)
                {
                    //服务端返回成功
                    if (result.code == PdaHttpStatus.SERVER_SUCCESS)
                    {
                        // Statuses are kept as strings: "2" for sent and "4" for failed.
                        recordTakingInfo.UploadStatus = 2.ToString();
                        recordTakingInfo.UploadResult = "上传成功";
                        recordTakingInfo.UploadTime = CoreTime.GetSystemTime;
                    }
                    else
                    {
                        recordTakingInfo.UploadStatus = 4.ToString();
                        recordTakingInfo.UploadResult = result.message;
                        recordTakingInfo.UploadTime = CoreTime.GetSystemTime;
                    }
                }
                else
                {
                    recordTakingInfo.UploadStatus = 4.ToString();
                    recordTakingInfo.UploadResult = "您的电脑网络异常，请检查网络并手动上传数据";
                    recordTakingInfo.UploadTime = CoreTime.GetSystemTime;
                }
            }
            return recordTakingInfoList;
        }

        /// <summary>
        /// 删除上传数据
        /// </summary>
        /// <param name="takingInfo"></param>
        /// <param name="refMessage"></param>
        /// <returns></returns>
        public static bool DeleteOpRecordTaking(NewOpRecordTakingInfo takingInfo,ref string refMessage)
        {
            // Uses the same endpoint as uploads; the record is flagged with AuxOpCode DELETE, and
            // that flag stays on the object afterwards.
            takingInfo.AuxOpCode = "DELETE";
            BodyResponse<IList<String>> result = null;
            try
            {
                var stopWatch = Stopwatch.StartNew();
                result = NetHelper.SendJsonDataForUpload<BodyResponse<IList<String>>>(_baseURLForUpload + "/op/taking", takingInfo);
                stopWatch.Stop();
                Logger.Write($"单号为：{takingInfo.WaybillNo}调用揽收删除接口耗时：{stopWatch.ElapsedMilliseconds}毫秒，接口返回值:{result.code}-------{result.message}------{Newtonsoft.Json.JsonConvert.SerializeObject(result)}服务端本身总耗时：{result.costTime}毫秒！");

            }
            catch (Exception ex)
            {
                // On an exception, the record's status fields are left as they were. A null
                // response also ends here, because the log line dereferences it.
                Logger.Write($"刪除数据发生异常:{ex}");
                refMessage = "刪除数据发生异常";
                return false;
            }
            // The result cannot be null here, since a null response already threw inside the try.
            if (result.code == PdaHttpStatus.SERVER_SUCCESS)
            {
                takingInfo.UploadResult = "删除成功！";
                takingInfo.UploadTime = CoreTime.GetSystemTime;
                takingInfo.UploadStatus = 2.ToString();
                return true;
            }
            else
            {
                // refMessage is set only on failure; on success it keeps the caller's value.
                takingInfo.UploadResult = "删除失败" + result.message;
                takingInfo.UploadTime = CoreTime.GetSystemTime;
                takingInfo.UploadStatus = 4.ToString();
                refMessage = result.message;
                return false;
            }
        }


        /// <summary>
        /// Deletes by waybill number alone, stamping the request with the logged-in user's station,
        /// code, name and the system time, and an empty id. msg receives the server message on both
        /// success and failure, but is not touched if the call or a null response throws.
        /// </summary>
        public static bool DeleteTakingOnline(string waybillNo, ref string msg)
        {
            Dictionary<string, string> takingInfo = new Dictionary<string, string>();
            takingInfo.Add("auxOpCode", "DELETE");
            takingInfo.Add("createOrgCode", AuthManager.AuthUserInfo.StationId);
            takingInfo.Add("createTime", CoreTime.GetSystemTime);
            takingInfo.Add("createUserCode", AuthManager.AuthUserInfo.UserCode);
            takingInfo.Add("createUserName", AuthManager.AuthUserInfo.UserName);
            takingInfo.Add("id", "");
            takingInfo.Add("waybillNo", waybillNo);
            BodyResponse<object> result = null;
            try
            {
                var stopWatch = Stopwatch.StartNew();
                result = NetHelper.SendJsonDataForUpload<BodyResponse<object>>(_baseURLForUpload + "/op/delTaking", takingInfo);
                stopWatch.Stop();
                Logger.Write($"单号为：{waybillNo}调用在线删除揽收功能校验接口耗时：{stopWatch.ElapsedMilliseconds}毫秒，接口返回值:{result.code}-------{result.message}------{Newtonsoft.Json.JsonConvert.SerializeObject(result)}服务端本身总耗时：{result.costTime}毫秒！");
                msg = result.message;
                //服务端返回成功
                if (result.code == PdaHttpStatus.SERVER_SUCCESS)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.Write($"在线删除揽收接口异常:{ex}");
                return false;
            }
        }

        /// <summary>
        /// 自带校验：默认为如果设置了可发量，则输入的重量小于等于可发量为成功
        /// </summary>
        /// <param name="destOrgcode"></param>
        /// <param name="inweight"></param>
        /// <returns></returns>
        public static Tuple<bool, double> CheckSendingWeight(string destOrgcode,double inweight)
        {
            // Item1 says whether the weight may be sent, and Item2 is the parsed limit, or 0 when
            // no limit applies. A configured limit of "0" also gives Item2 0, so Item2 alone
            // cannot tell it apart from no limit.
            var weightInfo = _weightDao.FindWeightByOrgCode(destOrgcode);
            //如果没有设置可发量，则直接返回true,表示可以继续发
            if (weightInfo == null)
                return new Tuple<bool, double>(true, 0);
            double maxWeight;
            // Parsed with the current culture. For example, "50" with inweight 50 gives (true,
            // 50), with 50.5 gives (false, 50), and a non-numeric value gives (true, 0).
            bool maxWeightRight = double.TryParse(weightInfo.DeliveryWeightMax, out maxWeight);
            //如果可发量转换为浮点型失败，则直接认为可以继续发
            if(maxWeightRight == false)
                return new Tuple<bool, double>(true, 0);
            //正常意义上的判读结果：拿到的重量小于等于可发量，则可以继续发
            return new Tuple<bool, double>(maxWeight >= inweight, maxWeight);
        }

        /// <summary>
        /// 异常上传
        /// </summary>
        /// <param name="waybill"></param>
        /// <param name="msg"></param>
        /// <param name="errorCode"></param>
        public static void UploadErrorInfo(string waybill, string msg, string errorCode)
        {
            // Builds one report with op code 310, a 32-character dashless GUID as id, the user
            // code as both creator and employee, and the upper-cased station code. It then hands
            // the report to a background task, so this method returns before the post completes
            // and the response is discarded.
            var inputInfo = new ErrorUploadInput()
            {
                Message = msg,
                ContainerNo = "",
                CreateUserCode = AuthManager.AuthUserInfo.UserCode,
                EmpCode = AuthManager.AuthUserInfo.UserCode,
                ErrorCode = errorCode,
                Id = Guid.NewGuid().ToString("N"),
                IoType = "",
                OpOrgCode = AuthManager.AuthUserInfo.StationCode.ToUpper(),
                OpCode = "310",
                OpTime = CoreTime.GetSystemTime,
                WaybillNo = waybill
            };
            //异步执行，对主流程没什么影响，不进行回调
            Task.Factory.StartNew((o) => { UpdateErrorData(o as ErrorUploadInput); }, inputInfo);
        }

        /// <summary>
        /// Sends a single report as a one-element list.
        /// </summary>
        public static BodyResponse<ErrorUploadOutput> UpdateErrorData(ErrorUploadInput errorData)
        {
            return UpdateErrorDataList(new List<ErrorUploadInput>() {errorData});
        }

        /// <summary>
        /// Sends all reports in one request, wrapped under expErrorInfoList. It returns the
        /// response, or null on an exception; a null response throws at the log line and also
        /// yields null.
        /// </summary>
        public static BodyResponse<ErrorUploadOutput> UpdateErrorDataList(List<ErrorUploadInput> errorDatas)
        {
            try
            {
                var stopWatch = new Stopwatch();
                stopWatch.Start();
                var result = NetHelper.SendJsonDataForUpload<BodyResponse<ErrorUploadOutput>>(
                    _baseURLForUpload + "/op/errorRecord", new {expErrorInfoList = errorDatas});
                stopWatch.Stop();
                // Waybill numbers are joined with commas for the log.
                Logger.Write(
                    $"单号为：{string.Join(",",errorDatas.Select(e=>e.WaybillNo))}调用异常走件上传接口耗时：{stopWatch.ElapsedMilliseconds}毫秒，接口返回值:{Newtonsoft.Json.JsonConvert.SerializeObject(result)}服务端本身总耗时：{result.costTime}毫秒！");
                return result;
            }
            catch (Exception ex)
            {
                Logger.Write($"异常走件上传接口异常:{ex}");
            }
            return null;
        }
    }
}

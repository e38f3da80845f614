/*
 * Talks to the online service for combined pickup-and-packaging scanning and reads destination
 * weight limits from local master data. The check methods post a package label or a waybill and
 * return the service response, or null when the call throws. UploadPackageDetail posts a batch and
 * writes each record's outcome back onto the objects passed in, leaving saving to the caller.
 * Error reports are built from the logged-in user and sent on a background task. Every network
 * call is timed and its response logged.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Newtonsoft.Json;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TakingAndBuildPackage
{
    /// <summary>
    /// 包签在线接口
    /// </summary>
    public class TakingAndBuildPackageService
    {
        private static readonly string baseURLForSearch;
        private static readonly string baseURLForUpload;
        private static readonly string baseURLForUploadBatch;

        /// <summary>
        /// Local master-data lookup, used only by CheckSendingWeight.
        /// </summary>
        private static IWeightDao weightDao;

        static TakingAndBuildPackageService()
        {
            // Each address is looked up by key once per process. The null-conditional leaves the
            // field null when the key is not configured, instead of throwing here.
            baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
            baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;
            baseURLForUploadBatch = ServiceConfigs.GetServiceElement("baseURLForUploadBatch")?.ServiceAddress;

            weightDao = new WeightDao();
        }

        /// <summary>
        /// 校验揽建合一明细记录
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static BodyResponse<PackageDetailValidateResult> CheckPackageDetail(PackageDetailValidateInput input)
        {
            // Stays null unless the call returns. Any exception from the call or from the log line
            // is caught and logged, so callers must handle a null response.
            BodyResponse<PackageDetailValidateResult> result = null;
            try
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();
                // Trailing slashes are trimmed so that a configured base ending in '/' does not
                // produce '//' before the path.
                result = NetHelper.SendJsonDataForSearch<BodyResponse<PackageDetailValidateResult>>(string.Format("{0}/check/takingAndPackage", baseURLForSearch.TrimEnd('/')), input, 10);
                sw.Stop();
                Logger.Write("包签号为：" + input.ContainerNo + ",运单号为：" + input.WaybillNo + ",调用揽建合一明细记录校验接口耗时：" + sw.ElapsedMilliseconds + "毫秒，接口返回值:" + result.code + "-------" + result.message + "------" + JsonConvert.SerializeObject(result));
            }
            catch (Exception e)
            {
                Logger.Write("校验建包明细发生异常:" + e);
            }

            return result;
        }
        /// <summary>
        /// 校验揽建合一主记录
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static BodyResponse<PackageValidateResult> CheckPackage(PackageValidateInput input)
        {
            BodyResponse<PackageValidateResult> result = null;
            try
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();
                result = NetHelper.SendJsonDataForSearch<BodyResponse<PackageValidateResult>>(string.Format("{0}/check/container/package", baseURLForSearch.TrimEnd('/')), input, 10);
                sw.Stop();
                // The null-conditionals let a null response be logged and returned instead of
                // throwing inside the log line.
                Logger.Write("包签号为：" + input.ContainerNo + "调用揽建合一主记录校验接口耗时：" + sw.ElapsedMilliseconds + "毫秒，接口返回值:" + result?.code + "-------" + result?.message + "------" + JsonConvert.SerializeObject(result));
            }
            catch (Exception e)
            {
                Logger.Write("校验建包主记录发生异常:" + e);
            }

            return result;
        }

        /// <summary>
        /// 上传揽建合一明细
        /// </summary>
        /// <param name="details"></param>
        /// <returns></returns>
        public static bool UploadPackageDetail(List<OpRecordTakingAndBuildPackage> details)
        {
            BodyResponse<TakingAndBuildBatchResult> upResult = null;
            try
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();
                // The batch is wrapped in an object whose TakingAndPackageList property carries
                // the records. The response reports record Ids grouped by outcome.
                upResult = NetHelper.SendJsonDataForUpload<BodyResponse<TakingAndBuildBatchResult>>(string.Format("{0}/op/takingAndPackage", baseURLForUploadBatch.TrimEnd('/')), new { TakingAndPackageList = details }, 10);
                sw.Stop();
                Logger.Write("上传揽建合一数据：" + string.Join(",", details.Select(d => d.WaybillNo)) + "接口耗时：" + sw.ElapsedMilliseconds + "毫秒，接口返回值:" + upResult.code + "-------" + upResult.message + "------" + JsonConvert.SerializeObject(upResult));
            }
            catch (Exception e)
            {
                Logger.Write("上传揽建合一数据发生异常:" + e);
            }

            // No response code means the service was not reached or the call failed. The records
            // get a time and a retry message but keep their UploadStatus, and false tells the
            // caller not to save them, so they are picked again on the next pass.
            if (string.IsNullOrWhiteSpace(upResult?.code))
            {
                details.ForEach(d =>
                {
                    d.UploadTime = CoreTime.GetSystemTime;
                    d.UploadResult = "调用接口失败,稍后自动重试";
                });
                return false;
            }

            // On a success code each record is matched by Id against the returned lists. For
            // example, with Ids A, B and C, SuccessList [A] and ErrorList [C]: A becomes 2, C
            // becomes 4 with its ErrorDetails text or a generic failure, and B is left untouched
            // for a later pass.
            if (upResult.code == PdaHttpStatus.SERVER_SUCCESS)
            {
                // A success code without data returns false, so nothing is saved and the records
                // keep their status.
                if (upResult.Data == null)
                {
                    return false;
                }

                foreach (var p in details.Where(d => upResult.Data.SuccessList.Contains(d.Id)))
                {
                    p.UploadStatus = 2;
                    p.UploadResult = "上传成功";
                    p.UploadTime = CoreTime.GetSystemTime;
                }

                foreach (var p in details.Where(d => upResult.Data.ErrorList.Contains(d.Id)))
                {
                    p.UploadStatus = 4;
                    p.UploadResult = upResult.Data.ErrorDetails.ContainsKey(p.Id) ? upResult.Data.ErrorDetails[p.Id] : "上传失败";
                    p.UploadTime = CoreTime.GetSystemTime;
                }
            }
            else
            {
                // Any other code fails the whole batch. Every record is set to status 4 with the
                // service's message, so the status-1 selection does not pick it again.
                details.ForEach(d =>
                {
                    d.UploadStatus = 4;
                    d.UploadResult = upResult.message;
                    d.UploadTime = CoreTime.GetSystemTime;
                });
            }

            // True means the outcome fields were set and should be saved, even when some records
            // failed.
            return true;
        }

        public static BodyResponse<Object> DeletePackageDetail(OpRecordTakingAndBuildPackage detail)
        {
            string url = baseURLForUpload + "/op/deleteTakingAndPackage";
            BodyResponse<Object> result = null;
            try
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();
                // The request identifies the record by container, waybill and creating org, and
                // stamps it with the current user and the current system time.
                result = NetHelper.SendJsonDataForUpload<BodyResponse<Object>>(url, new
                {
                    ContainerNo = detail.ContainerNo,
                    CreateOrgCode = detail.CreateOrgCode,
                    CreateTime = CoreTime.GetSystemTime,
                    CreateUserCode = AuthManager.AuthUserInfo.UserCode,
                    CreateUserName = AuthManager.AuthUserInfo.UserName,
                    WaybillNo = detail.WaybillNo
                }, 10);
                sw.Stop();
                Logger.Write("单号为：" + detail.WaybillNo + "调用在线删除揽建合一功能接口耗时：" + sw.ElapsedMilliseconds + "毫秒，接口返回值:" + result.code + "-------" + result.message + "------" + JsonConvert.SerializeObject(result) + "服务端本身总耗时：" + result.costTime + "毫秒！");
            }
            catch (Exception e)
            {
                Logger.Write("在线删除揽收接口异常:" + e);
                // After an exception the result is whatever was assigned before it, which is null
                // if the call itself threw.
                return result;
            }
            return result;
        }

        /// <summary>
        /// 上传异常走件信息
        /// </summary>
        /// <param name="waybill"></param>
        /// <returns></returns>
        public static void UploadErrorTakingInfo(string container, string waybill, string iotype, string msg, string errorCode)
        {
            // The report is built on the calling thread from the current user and time. The Id is
            // a fresh GUID in 32-digit form without hyphens.
            var data = new ErrorUploadInput
            {
                Message = msg,
                ContainerNo = container,
                CreateUserCode = AuthManager.AuthUserInfo.UserCode,
                EmpCode = AuthManager.AuthUserInfo.UserCode,
                ErrorCode = errorCode,
                Id = Guid.NewGuid().ToString("N"),
                IoType = iotype,
                OpOrgCode = AuthManager.AuthUserInfo.StationCode.ToUpper(),
                OpCode = "111",
                OpTime = CoreTime.GetSystemTime,
                WaybillNo = waybill
            };
            // Fire-and-forget: the data is passed as task state, the caller does not wait, and the
            // response is discarded. Failures end up only in the log written by
            // UpdateErrorDataList.
            System.Threading.Tasks.Task.Factory.StartNew((o) =>
            {
                UpdateErrorData(o as ErrorUploadInput);
            }, data);
        }

        /// <summary>
        /// 校验站点超载
        /// </summary>
        /// <param name="destOrgcode"></param>
        /// <param name="inweight"></param>
        /// <returns></returns>
        public static Tuple<bool, double> CheckSendingWeight(string destOrgcode, double inweight)
        {
            // A missing entry, or a limit that does not parse, returns (true, 0), so the check
            // passes when no limit is known.
            var weightInfo = weightDao.FindWeightByOrgCode(destOrgcode);
            double deliveryMax;
            if (weightInfo == null || !double.TryParse(weightInfo.DeliveryWeightMax, out deliveryMax))
            {
                return new Tuple<bool, double>(true, 0);
            }

            // Item1 says whether the weight is within the limit, with equal passing, and Item2 is
            // the limit itself. For example, limit '30' with 25 gives (true, 30), and with 35
            // gives (false, 30).
            return new Tuple<bool, double>(deliveryMax >= inweight, deliveryMax);
        }

        #region 异常走件

        /// <summary>
        /// 异常走件裁运上传
        /// </summary>
        /// <param name="errorData"></param>
        /// <returns></returns>
        public static BodyResponse<ErrorUploadOutput> UpdateErrorData(ErrorUploadInput errorData)
        {
            // Sends one record through the list endpoint, so both methods share the same request
            // shape and error handling.
            return UpdateErrorDataList(new List<ErrorUploadInput>() { errorData });
        }

        /// <summary>
        /// 异常走件裁运上传
        /// </summary>
        /// <param name="errorDatas"></param>
        /// <returns></returns>
        public static BodyResponse<ErrorUploadOutput> UpdateErrorDataList(List<ErrorUploadInput> errorDatas)
        {
            try
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();
                BodyResponse<ErrorUploadOutput> result = NetHelper.SendJsonDataForUpload<BodyResponse<ErrorUploadOutput>>(baseURLForUpload + "/op/errorRecord", new { expErrorInfoList = errorDatas }, 10);
                sw.Stop();
                Logger.Write("单号为：" + string.Join(",", errorDatas.Select(e => e.WaybillNo)) + "调用异常走件上传接口耗时：" + sw.ElapsedMilliseconds + "毫秒，接口返回值:" + JsonConvert.SerializeObject(result) + "服务端本身总耗时：" + result.costTime + "毫秒！");
                return result;
            }
            catch (Exception e)
            {
                Logger.Write("异常走件上传接口异常:" + e);
            }
            // Reached only after an exception, so null means the upload did not complete,
            // including when only the log line threw.
            return null;     
        }

        #endregion
    }
}

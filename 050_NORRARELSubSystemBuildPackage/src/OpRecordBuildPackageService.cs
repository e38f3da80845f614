/*
 * Sends a courier outlet's bagging operations to the backend as JSON and returns the backend's
 * reply. Uploads and deletes both post to the addPackage endpoint on the upload address, which the
 * static constructor reads once. An upload can put a generated main record ahead of the item
 * record, and a delete is marked only by the AuxOpCode and OpCode it writes into the record. Bag
 * and item checks post to the search address. Error records are always wrapped in a list before
 * posting. Every call is timed and logged, and an exception is logged and swallowed, so callers
 * get null and must check for it.
 */
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.OsdMonitor;
using NORRAREL.SubSystem.Service.Contract.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
namespace NORRAREL.SubSystem.BuildPackage
{
    public class OpRecordBuildPackageService
    {
        /// <summary>
        /// Read once from service config and used by both check methods; the ?. makes it null when
        /// the config element is absent.
        /// </summary>
        private static readonly string baseURLForSearch;
        private static readonly string baseURLForUpload;

        /// <summary>
        /// A static constructor runs once before first use, so both addresses stay fixed for the
        /// life of the process.
        /// </summary>
        static OpRecordBuildPackageService()
        {
            baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
            baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;
        }

        /// <summary>
        /// With needPackage true the posted PackageList is [main record, detail]; with false it is
        /// [detail] alone. Returns null if anything throws.
        /// </summary>
        public static BodyResponse<List<string>> UploadPackageDetail(OpRecordBuildPackageDetailInfo detail, bool needPackage = true)
        {
            // True only when the config value is exactly the string "YES" (case-sensitive); a null
            // config also gives false.
            var isSendDataToServer = MonitorCameraExp.InitMonitorCameraConfig()?.IsSendDataToServer == "YES" ? true : false;
            BodyResponse<List<string>> result = null;
            List<OpRecordBuildPackageDetailInfo> list = new List<OpRecordBuildPackageDetailInfo>
            {
                detail
            };

            try
            {
                if (needPackage)
                {
                    OpRecordBuildPackageDetailInfo mainRecord = BuildPackageInfo(detail);
                    // UploadStatus is set to 1 on the generated main record only; the caller's
                    // detail keeps whatever status it already has.
                    mainRecord.UploadStatus = 1;

                    // Inserting at index 0 places the main record before the item record in the
                    // posted list.
                    list.Insert(0, mainRecord);
                }

                Stopwatch sw = new Stopwatch();
                sw.Start();
                result = NetHelper.SendJsonDataForUpload<BodyResponse<List<string>>>($"{baseURLForUpload.TrimEnd('/')}/op/container/addPackage", new { PackageList = list }, 10);
                sw.Stop();

                Logger.Write($"包签号为：{detail.ContainerNo},包含主记录:{needPackage.ToString()},运单号为{detail.WaybillNo},调用上传建包数据接口耗时：{sw.ElapsedMilliseconds}毫秒，接口返回值:{result?.code}-------{result?.message}------{Newtonsoft.Json.JsonConvert.SerializeObject(result)}");
                // Camera data is sent whenever the upload call returns without throwing, whatever
                // code the backend replies with.
                if (isSendDataToServer)
                {
                    OsdMonitorCameraService.SendCameraDataToServer(detail.WaybillNo, detail.OpCode.ToString());
                }
            }
            catch (Exception ee)
            {
                Logger.Write($"上传建包数据发生异常:{ee}");
            }
            return result;
        }

        /// <summary>
        /// Mutates the caller's object: AuxOpCode and OpCode are overwritten before sending, and
        /// they stay changed after return, even when the call fails.
        /// </summary>
        public static BodyResponse<List<string>> DeletePackageDetail(OpRecordBuildPackageDetailInfo detail)
        {
            BodyResponse<List<string>> result = null;
            detail.AuxOpCode = "DELETE";
            detail.OpCode = 111.ToString();
            try
            {
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();
                // Posts to the same endpoint as an upload, as a one-element list with no main
                // record; only the fields set above mark it as a delete.
                result = NetHelper.SendJsonDataForUpload<BodyResponse<List<string>>>($"{baseURLForUpload.TrimEnd('/')}/op/container/addPackage", new
                {
                    PackageList = new OpRecordBuildPackageDetailInfo[1] { detail }
                }, 10);
                stopwatch.Stop();
                Logger.Write($"包签号为：{detail.ContainerNo},运单号为{detail.WaybillNo},调用删除建包记录校验接口耗时：{stopwatch.ElapsedMilliseconds}毫秒，接口返回值:{result.code}-------{result.message}------{Newtonsoft.Json.JsonConvert.SerializeObject(result)}");
            }
            catch (Exception ee)
            {
                Logger.Write($"删除建包数据发生异常:{ee}");
            }

            return result;
        }

        /// <summary>
        /// 调用后台校验建包明细（主记录）方法
        /// </summary>
        /// <param name="checkPackage"></param>
        /// <returns></returns>
        public static BodyResponse<PackageValidResult> CheckPackage(PackageValidateInput checkPackage)
        {
            BodyResponse<PackageValidResult> result = null;
            try
            {
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();
                // The input is serialized directly, so its getter-only OpCode and OrgCode are read
                // at this point. Newtonsoft includes public getter-only properties.
                result = NetHelper.SendJsonDataForSearch<BodyResponse<PackageValidResult>>($"{baseURLForSearch.TrimEnd('/')}/check/container/package", checkPackage, 10);
                stopwatch.Stop();
                Logger.Write($"包签号为：{checkPackage.ContainerNo}调用建包主记录校验接口耗时：{stopwatch.ElapsedMilliseconds}毫秒，接口返回值:{result?.code}-------{result?.message}------{Newtonsoft.Json.JsonConvert.SerializeObject(result)}");
            }
            catch (Exception ee)
            {
                Logger.Write($"校验建包主记录发生异常:{ee}");
            }
            return result;
        }

        /// <summary>
        /// 调用后端接口校验建包明细
        /// </summary>
        /// <param name="checkDetail"></param>
        /// <returns></returns>
        public static BodyResponse<PackageDetailValidResult> CheckPackageDetail(PackageDetailValidateInput checkDetail)
        {
            BodyResponse<PackageDetailValidResult> result = null;
            try
            {
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();
                // Uses the search address like CheckPackage, but a different path. The reply
                // carries weight, forwarding flag and destination for the item.
                result = NetHelper.SendJsonDataForSearch<BodyResponse<PackageDetailValidResult>>($"{baseURLForSearch.TrimEnd('/')}/check/container/packageItem", checkDetail, 10);
                stopwatch.Stop();
                Logger.Write($"包签号为：{checkDetail.ContainerNo},运单号为：{checkDetail.WaybillNo},调用建包明细记录校验接口耗时：{stopwatch.ElapsedMilliseconds}毫秒，接口返回值:{result.code}-------{result.message}------{Newtonsoft.Json.JsonConvert.SerializeObject(result)}");
            }
            catch (Exception ee)
            {
                Logger.Write($"校验建包明细发生异常:{ee}");
            }
            return result;
        }

        /// <summary>
        /// 异常走件上传
        /// </summary>
        public static void UploadErrorInfo(string container, string waybill, string iotype, string msg, string errorCode)
        {
            var input = new ErrorUploadInput()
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
            // The returned response is discarded, so callers of this method cannot tell whether
            // the upload succeeded.
            OpRecordBuildPackageService.UpdateErrorData(input);
        }

        /// <summary>
        /// 构建建包主记录
        /// </summary>
        /// <param name="detail"></param>
        /// <returns></returns>
        private static OpRecordBuildPackageDetailInfo BuildPackageInfo(OpRecordBuildPackageDetailInfo detail)
        {
            return new OpRecordBuildPackageDetailInfo
            {
                Id = Guid.NewGuid().ToString(),
                AuxOpCode = "NEW",
                CreateOrgCode = AuthManager.AuthUserInfo.StationCode,
                CreateOrgName = AuthManager.AuthUserInfo.StationName,
                CreateTime = CoreTime.GetSystemTime,
                CreateUserCode = AuthManager.AuthUserInfo.UserCode,
                CreateUserName = AuthManager.AuthUserInfo.UserName,
                DestOrgCode = detail.DestOrgCode,
                DestOrgName = detail.DestOrgName,
                OpCode = 110.ToString(),
                OpOrgType = "BRANCH",
                OrgCode = "",
                ContainerNo = detail.ContainerNo,
                SourceOrgCode = "",
                WaybillNo = detail.WaybillNo,
                Weight = detail.Weight,
                WithMainRecord = false
            };
        }

        /// <summary>
        /// Wraps the single record in a one-element list so that every error upload goes through
        /// UpdateErrorDataList.
        /// </summary>
        public static BodyResponse<ErrorUploadOutput> UpdateErrorData(ErrorUploadInput errorData) => OpRecordBuildPackageService.UpdateErrorDataList(new List<ErrorUploadInput>()
    {
      errorData
    });

        public static BodyResponse<ErrorUploadOutput> UpdateErrorDataList(List<ErrorUploadInput> errorDatas)
        {
            try
            {
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();
                // The JSON body property is expErrorInfoList. Unlike the other calls, the base
                // address is concatenated without trimming.
                BodyResponse<ErrorUploadOutput> bodyResponse = NetHelper.SendJsonDataForUpload<BodyResponse<ErrorUploadOutput>>(OpRecordBuildPackageService.baseURLForUpload + "/op/errorRecord", new
                {
                    expErrorInfoList = errorDatas
                }, 10);
                stopwatch.Stop();
                // The log joins waybill numbers with commas, e.g. "A1,B2", and adds the server's
                // own costTime next to the client-measured time.
                Logger.Write($"单号为：{string.Join(",", errorDatas.Select(e => e.WaybillNo))}调用异常走件上传接口耗时：{stopwatch.ElapsedMilliseconds}毫秒，接口返回值:{Newtonsoft.Json.JsonConvert.SerializeObject(bodyResponse)}服务端本身总耗时：{bodyResponse.costTime}毫秒！");
                return bodyResponse;
            }
            catch (Exception ee)
            {
                Logger.Write($"异常走件上传接口异常:{ee}");
            }
            return null;
        }
    }
}

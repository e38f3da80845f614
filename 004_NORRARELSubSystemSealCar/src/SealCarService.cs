/*
 * Sends the seal scans (OpCode 139) to the truck endpoint on the upload address and writes each
 * outcome back onto the record; a delete is the same record with AuxOpCode DELETE. The tag check
 * posts to the truck check on the search address. Exceptions are logged and count as failures.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.SealCar
{
    /// <summary>
    /// 封车扫描上传
    /// </summary>
    public static class SealCarService
    {
        private static readonly string baseURLForSearch;
        private static readonly string baseURLForUpload;

        static SealCarService()
        {
            baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
            baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;
        }

        /// <summary>
        /// 逐条上传封车数据，结果写回各条
        /// </summary>
        public static void UploadSealCarInfos(IList<StartCarInfo> infos)
        {
            foreach (var info in infos)
            {
                var response = Send(info);
                info.UploadStatus = response == null || response.code != PdaHttpStatus.SERVER_SUCCESS ? 4 : 2;
                info.UploadResult = response == null ? "您的电脑网络异常，请检查网络并手动上传数据" : response.code == PdaHttpStatus.SERVER_SUCCESS ? "上传成功" : response.message;
                info.UploadTime = CoreTime.GetSystemTime;
            }
        }

        /// <summary>
        /// 车签封车校验：成功时 Data 带下一网点 nextOrgCode
        /// </summary>
        public static BodyResponse<object> CheckSealCarInfo(string waybillNo)
        {
            try
            {
                return NetHelper.SendJsonDataForSearch<BodyResponse<object>>(baseURLForSearch + "/check/checkTruck", new Dictionary<string, string>
                {
                    { "containerNo", waybillNo },
                    { "orgCode", AuthManager.AuthUserInfo.StationId },
                    { "opCode", "139" }
                }, 10);
            }
            catch (Exception ex)
            {
                Logger.Write("封车校验接口异常:" + ex);
                return null;
            }
        }

        /// <summary>
        /// 删除服务器上的封车数据
        /// </summary>
        public static bool DeleteSealCarInfo(StartCarInfo sealInfo, ref string msg)
        {
            var response = Send(sealInfo);
            if (response != null && response.code == PdaHttpStatus.SERVER_SUCCESS)
            {
                return true;
            }
            msg = response?.message ?? "封车删除接口异常";
            return false;
        }

        private static BodyResponse<IList<string>> Send(StartCarInfo info)
        {
            try
            {
                var response = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(baseURLForUpload + "/op/truck", info, 10);
                Logger.Write($"车签：{info.WaybillNo}调用封车接口({info.AuxOpCode})，接口返回值:{response?.code}-{response?.message}");
                return response;
            }
            catch (Exception ex)
            {
                Logger.Write("上传封车数据发生异常:" + ex);
                return null;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Taking
{
    /// <summary>
    /// 揽收服务：校验、上传、删除与异常上报，走 baseURLForSearch/baseURLForUpload 下的揽收接口
    /// </summary>
    public static class OpRecordTakingService
    {
        private static readonly string _baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
        private static readonly string _baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;
        private static readonly IWeightDao _weightDao = new WeightDao();

        /// <summary>
        /// 检查数据
        /// </summary>
        public static BodyResponse<TakingCheckResult> SearchOpRecordTaking(string billNo)
        {
            if (String.IsNullOrEmpty(billNo))
                return null;
            var org = OrgDataService.FindStationByCode(AuthManager.AuthUserInfo.StationId);
            while (org != null && org.Type.ToUpper() != "BRANCH")
            {
                org = OrgDataService.FindStationByCode(org.ParentOrgId);
            }
            var jsonData = new Dictionary<string, string>()
            {
                {"waybillNo", billNo},
                {"orgCode", AuthManager.AuthUserInfo.StationId},
                {"companyCode", string.IsNullOrWhiteSpace(org?.Code) ? AuthManager.AuthUserInfo.StationId : org.Code}
            };
            try
            {
                return NetHelper.SendJsonDataForSearch<BodyResponse<TakingCheckResult>>(_baseURLForSearch + "/check/taking", jsonData);
            }
            catch (Exception ex)
            {
                Logger.Write($"揽收校验接口异常:{ex}");
            }
            return null;
        }

        /// <summary>
        /// 上传揽收信息：成功置 2，失败置 4
        /// </summary>
        public static IList<NewOpRecordTakingInfo> UploadTakingInfos(IList<NewOpRecordTakingInfo> recordTakingInfoList)
        {
            foreach (NewOpRecordTakingInfo recordTakingInfo in recordTakingInfoList)
            {
                BodyResponse<IList<String>> result = null;
                try
                {
                    result = NetHelper.SendJsonDataForUpload<BodyResponse<IList<String>>>(_baseURLForUpload + "/op/taking", recordTakingInfo);
                }
                catch (Exception ex)
                {
                    Logger.Write($"上传揽收数据发生异常:{ex}");
                }
                recordTakingInfo.UploadTime = CoreTime.GetSystemTime;
                if (result == null)
                {
                    recordTakingInfo.UploadStatus = 4.ToString();
                    recordTakingInfo.UploadResult = "您的电脑网络异常，请检查网络并手动上传数据";
                }
                else if (result.code == PdaHttpStatus.SERVER_SUCCESS)
                {
                    recordTakingInfo.UploadStatus = 2.ToString();
                    recordTakingInfo.UploadResult = "上传成功";
                }
                else
                {
                    recordTakingInfo.UploadStatus = 4.ToString();
                    recordTakingInfo.UploadResult = result.message;
                }
            }
            return recordTakingInfoList;
        }

        /// <summary>
        /// 删除上传数据（同一上传接口，AuxOpCode 为 DELETE）
        /// </summary>
        public static bool DeleteOpRecordTaking(NewOpRecordTakingInfo takingInfo, ref string refMessage)
        {
            takingInfo.AuxOpCode = "DELETE";
            BodyResponse<IList<String>> result;
            try
            {
                result = NetHelper.SendJsonDataForUpload<BodyResponse<IList<String>>>(_baseURLForUpload + "/op/taking", takingInfo);
                if (result == null)
                    throw new InvalidOperationException("no response");
            }
            catch (Exception ex)
            {
                Logger.Write($"刪除数据发生异常:{ex}");
                refMessage = "刪除数据发生异常";
                return false;
            }
            takingInfo.UploadTime = CoreTime.GetSystemTime;
            if (result.code == PdaHttpStatus.SERVER_SUCCESS)
            {
                takingInfo.UploadResult = "删除成功！";
                takingInfo.UploadStatus = 2.ToString();
                return true;
            }
            takingInfo.UploadResult = "删除失败" + result.message;
            takingInfo.UploadStatus = 4.ToString();
            refMessage = result.message;
            return false;
        }

        /// <summary>
        /// 在线删除揽件（按运单号）
        /// </summary>
        public static bool DeleteTakingOnline(string waybillNo, ref string msg)
        {
            var takingInfo = new Dictionary<string, string>
            {
                {"auxOpCode", "DELETE"},
                {"createOrgCode", AuthManager.AuthUserInfo.StationId},
                {"createTime", CoreTime.GetSystemTime},
                {"createUserCode", AuthManager.AuthUserInfo.UserCode},
                {"createUserName", AuthManager.AuthUserInfo.UserName},
                {"id", ""},
                {"waybillNo", waybillNo}
            };
            try
            {
                var result = NetHelper.SendJsonDataForUpload<BodyResponse<object>>(_baseURLForUpload + "/op/delTaking", takingInfo);
                msg = result.message;
                return result.code == PdaHttpStatus.SERVER_SUCCESS;
            }
            catch (Exception ex)
            {
                Logger.Write($"在线删除揽收接口异常:{ex}");
                return false;
            }
        }

        /// <summary>
        /// 可发量校验：设置了可发量时，重量不超过可发量为成功
        /// </summary>
        public static Tuple<bool, double> CheckSendingWeight(string destOrgcode, double inweight)
        {
            var weightInfo = _weightDao.FindWeightByOrgCode(destOrgcode);
            double maxWeight;
            if (weightInfo == null || !double.TryParse(weightInfo.DeliveryWeightMax, out maxWeight))
                return new Tuple<bool, double>(true, 0);
            return new Tuple<bool, double>(maxWeight >= inweight, maxWeight);
        }

        /// <summary>
        /// 异常上传（后台执行，不回调）
        /// </summary>
        public static void UploadErrorInfo(string waybill, string msg, string errorCode)
        {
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
            Task.Factory.StartNew(() =>
            {
                try
                {
                    NetHelper.SendJsonDataForUpload<BodyResponse<ErrorUploadOutput>>(_baseURLForUpload + "/op/errorRecord", new { expErrorInfoList = new List<ErrorUploadInput> { inputInfo } });
                }
                catch (Exception ex)
                {
                    Logger.Write($"异常走件上传接口异常:{ex}");
                }
            });
        }
    }
}

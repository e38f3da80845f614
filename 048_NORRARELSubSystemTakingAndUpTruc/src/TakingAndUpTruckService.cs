using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TakingAndUpTruck
{
    /// <summary>
    /// 揽发合一服务：揽收校验、车签校验、揽发合一记录的上传与删除、异常上报
    /// </summary>
    public static class TakingAndUpTruckService
    {
        private static readonly string _baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
        private static readonly string _baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;
        private static readonly IWeightDao _weightDao = new WeightDao();

        /// <summary>
        /// 揽收校验
        /// </summary>
        public static BodyResponse<TakingCheckResult> SearchOpRecordTaking(string billNo)
        {
            if (string.IsNullOrEmpty(billNo))
                return null;
            try
            {
                return NetHelper.SendJsonDataForSearch<BodyResponse<TakingCheckResult>>(_baseURLForSearch + "/check/taking",
                    new Dictionary<string, string> { { "waybillNo", billNo }, { "orgCode", AuthManager.AuthUserInfo.StationId } });
            }
            catch (Exception ex)
            {
                Logger.Write($"揽收校验接口异常:{ex}");
            }
            return null;
        }

        /// <summary>
        /// 车签校验：失败时返回 msg，成功时返回服务器所知的车签信息（status、containerNo、lineNo、nextOrgCode、frequencyNo …）
        /// </summary>
        public static IDictionary<string, string> CheckInCarService(string containerNo)
        {
            var result = NetHelper.SendJsonDataForSearch<BodyResponse<JObject>>(_baseURLForSearch + "/check/container/inCar",
                new Dictionary<string, string> { { "containerNo", containerNo }, { "orgCode", AuthManager.AuthUserInfo.StationId } });
            if (result == null || result.code != PdaHttpStatus.SERVER_SUCCESS)
                return new Dictionary<string, string> { { "msg", result?.message ?? "车签校验失败" } };
            var dictionary = new Dictionary<string, string>();
            foreach (var property in result.Data?.Properties() ?? Enumerable.Empty<JProperty>())
            {
                if (property.Value.Type != JTokenType.Object && property.Value.Type != JTokenType.Array)
                    dictionary[char.ToLower(property.Name[0]) + property.Name.Substring(1)] = property.Value.ToString();
            }
            return dictionary;
        }

        /// <summary>
        /// 上传揽发合一信息：成功置 2，失败置 4
        /// </summary>
        public static IList<OpRecordTakingAndUpTruckInfo> UploadTakingAndUpTruckService(IList<OpRecordTakingAndUpTruckInfo> list)
        {
            foreach (var info in list)
            {
                BodyResponse<IList<string>> result = null;
                try
                {
                    result = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(_baseURLForUpload + "/op/takingAndLoad", info);
                }
                catch (Exception ex)
                {
                    Logger.Write($"上传揽发合一数据发生异常:{ex}");
                }
                info.UploadTime = CoreTime.GetSystemTime;
                if (result == null)
                {
                    info.UploadStatus = (int)TakingUploadStatus.UploadError;
                    info.UploadResult = "您的电脑网络异常，请检查网络并手动上传数据";
                }
                else if (result.code == PdaHttpStatus.SERVER_SUCCESS)
                {
                    info.UploadStatus = (int)TakingUploadStatus.UploadSuccess;
                    info.UploadResult = "上传成功";
                }
                else
                {
                    info.UploadStatus = (int)TakingUploadStatus.UploadError;
                    info.UploadResult = result.message;
                }
            }
            return list;
        }

        /// <summary>
        /// 删除揽发合一记录（同一上传接口，AuxOpCode 为 DELETE）
        /// </summary>
        public static bool DeleteOpRecordTakingAndUpTruck(OpRecordTakingAndUpTruckInfo info, ref string refMessage)
        {
            info.AuxOpCode = "DELETE";
            BodyResponse<IList<string>> result;
            try
            {
                result = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(_baseURLForUpload + "/op/takingAndLoad", info);
                if (result == null)
                    throw new InvalidOperationException("no response");
            }
            catch (Exception ex)
            {
                Logger.Write($"刪除数据发生异常:{ex}");
                refMessage = "刪除数据发生异常";
                return false;
            }
            info.UploadTime = CoreTime.GetSystemTime;
            if (result.code == PdaHttpStatus.SERVER_SUCCESS)
            {
                info.UploadResult = "删除成功！";
                info.UploadStatus = (int)TakingUploadStatus.UploadSuccess;
                return true;
            }
            info.UploadResult = "删除失败" + result.message;
            info.UploadStatus = (int)TakingUploadStatus.UploadError;
            refMessage = result.message;
            return false;
        }

        /// <summary>
        /// 在线删除揽发合一记录（按运单号）
        /// </summary>
        public static bool DeleteTakingAndUpTruckOnline(string waybillNo, ref string msg)
        {
            var info = new Dictionary<string, string>
            {
                {"auxOpCode", "DELETE"},
                {"createOrgCode", AuthManager.AuthUserInfo.StationId},
                {"createTime", CoreTime.GetSystemTime},
                {"createUserCode", AuthManager.AuthUserInfo.UserCode},
                {"createUserName", AuthManager.AuthUserInfo.UserName},
                {"waybillNo", waybillNo}
            };
            try
            {
                var result = NetHelper.SendJsonDataForUpload<BodyResponse<object>>(_baseURLForUpload + "/op/delTakingAndLoad", info);
                msg = result.message;
                return result.code == PdaHttpStatus.SERVER_SUCCESS;
            }
            catch (Exception ex)
            {
                Logger.Write($"在线删除揽发合一接口异常:{ex}");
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

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// 揽收类视图（揽收扫描、揽发合一）共用的后台调用：揽收校验、记录上传与删除、在线删除、可发量校验、异常上报，
    /// 走 baseURLForSearch/baseURLForUpload；上传状态的写法（字符串或整数）由调用方给出
    /// </summary>
    public static class TakingServiceCalls
    {
        private static readonly string _baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
        private static readonly string _baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;
        private static readonly IWeightDao _weightDao = new WeightDao();

        /// <summary>
        /// 揽收校验；withCompanyCode 时带上本站所属分公司（向上找到 BRANCH，找不到用本站）
        /// </summary>
        public static BodyResponse<TakingCheckResult> SearchOpRecordTaking(string billNo, bool withCompanyCode)
        {
            if (string.IsNullOrEmpty(billNo))
                return null;
            var jsonData = new Dictionary<string, string> { { "waybillNo", billNo }, { "orgCode", AuthManager.AuthUserInfo.StationId } };
            if (withCompanyCode)
            {
                var org = OrgDataService.FindStationByCode(AuthManager.AuthUserInfo.StationId);
                while (org != null && org.Type.ToUpper() != "BRANCH")
                {
                    org = OrgDataService.FindStationByCode(org.ParentOrgId);
                }
                jsonData["companyCode"] = string.IsNullOrWhiteSpace(org?.Code) ? AuthManager.AuthUserInfo.StationId : org.Code;
            }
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
        /// 逐条上传到 path：写上传时间与结果，setStatus(记录, 是否成功) 写上传状态
        /// </summary>
        public static void Upload<T>(IEnumerable<T> records, string path, string name, Action<T, bool> setStatus) where T : UploadBaseInfo
        {
            foreach (var record in records)
            {
                BodyResponse<IList<string>> result = null;
                try
                {
                    result = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(_baseURLForUpload + path, record);
                }
                catch (Exception ex)
                {
                    Logger.Write($"上传{name}数据发生异常:{ex}");
                }
                record.UploadTime = CoreTime.GetSystemTime;
                if (result == null)
                {
                    setStatus(record, false);
                    record.UploadResult = "您的电脑网络异常，请检查网络并手动上传数据";
                }
                else
                {
                    setStatus(record, result.code == PdaHttpStatus.SERVER_SUCCESS);
                    record.UploadResult = result.code == PdaHttpStatus.SERVER_SUCCESS ? "上传成功" : result.message;
                }
            }
        }

        /// <summary>
        /// 删除已上传记录（调用方已置 AuxOpCode 为 DELETE，走同一上传接口）
        /// </summary>
        public static bool Delete<T>(T record, string path, Action<T, bool> setStatus, ref string refMessage) where T : UploadBaseInfo
        {
            BodyResponse<IList<string>> result;
            try
            {
                result = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(_baseURLForUpload + path, record);
                if (result == null)
                    throw new InvalidOperationException("no response");
            }
            catch (Exception ex)
            {
                Logger.Write($"刪除数据发生异常:{ex}");
                refMessage = "刪除数据发生异常";
                return false;
            }
            record.UploadTime = CoreTime.GetSystemTime;
            var success = result.code == PdaHttpStatus.SERVER_SUCCESS;
            setStatus(record, success);
            record.UploadResult = success ? "删除成功！" : "删除失败" + result.message;
            if (!success)
                refMessage = result.message;
            return success;
        }

        /// <summary>
        /// 按运单号在线删除（withId 时请求带空 id）
        /// </summary>
        public static bool DeleteOnline(string path, string name, string waybillNo, bool withId, ref string msg)
        {
            var info = new Dictionary<string, string>
            {
                {"auxOpCode", "DELETE"},
                {"createOrgCode", AuthManager.AuthUserInfo.StationId},
                {"createTime", CoreTime.GetSystemTime},
                {"createUserCode", AuthManager.AuthUserInfo.UserCode},
                {"createUserName", AuthManager.AuthUserInfo.UserName}
            };
            if (withId)
                info.Add("id", "");
            info.Add("waybillNo", waybillNo);
            try
            {
                var result = NetHelper.SendJsonDataForUpload<BodyResponse<object>>(_baseURLForUpload + path, info);
                msg = result.message;
                return result.code == PdaHttpStatus.SERVER_SUCCESS;
            }
            catch (Exception ex)
            {
                Logger.Write($"在线删除{name}接口异常:{ex}");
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

/*
 * Holds the station's parameter list in static state and answers lookups on it by key. SysParams
 * is assigned from outside, by the startup task, and every reader shares that one list, so each
 * lookup sees the latest assignment. The lenient readers (GetIntValue, GetStringValue and their Ab
 * overrides) return the caller's default when a key is absent or a read fails. The range readers
 * (GetParamsByRange, SingleParamsByRange, AbSingleParamsByRange) throw when the list is missing or
 * the key is absent. The string fields are key names passed into these lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Common.Client
{
    public class LHSystemData : AbstractSystemData
    {
        /// <summary>
        /// 所有的系统参数信息
        /// </summary>
        public static IList<StationManager.Security.Model.TSysParams> SysParams { get; set; }


        /// <summary>
        /// 指定key得到该系统参数信息
        /// </summary>
        /// <param name="key">系统参数的key</param>
        /// <returns>参数信息</returns>
        public static StationManager.Security.Model.TSysParams GetSystemParamInfo(string key)
        {
            // Returns null both before SysParams is assigned and when no entry matches. With
            // duplicate keys the first entry in list order wins, whatever its User_range or
            // Is_user.
            if (SysParams != null)
            {
                return SysParams.ToList().FirstOrDefault(info => info.Par_key == key);
            }

            return null;
        }


        /// <summary>
        /// 获取WEB参数
        /// </summary>
        /// <returns></returns>
        public static List<StationManager.Security.Model.TSysParams> GetParamsByRange()
        {
            if (SysParams != null)
            {
                // The range depends only on whether any entry is keyed "User_range", not on that
                // entry's value. If one exists, only entries whose User_range is "PC" are
                // returned; otherwise only "WEB" entries are returned.
                var dType = GetSystemParamInfo("User_range");
                if (dType != null)
                {
                    return SysParams.Where(w => w.User_range == "PC").ToList();
                }
                else
                {
                    return SysParams.Where(w => w.User_range == "WEB").ToList();
                }
            }
            else
            {
                // A null SysParams means the parameters were never loaded. SingleParamsByRange and
                // AbSingleParamsByRange let this exception propagate to their callers.
                throw new Exception("程序取基础参数错误，请退出重新登陆！");
            }
        }


        /// <summary>
        /// 指定key得到该查询参数
        /// </summary>
        /// <param name="key">系统参数的key</param>
        /// <returns>参数信息</returns>
        public static StationManager.Security.Model.TSysParams SingleParamsByRange(string key)
        {
            var list = GetParamsByRange();

            // An empty range list and a missing or inactive key raise the same message, so callers
            // cannot tell them apart. Only entries whose Is_user equals IsUse (1) count, so an
            // entry with the right key but Is_user 0 is treated as absent.
            if (list != null && list.Count > 0)
            {
                var result = list.FirstOrDefault(info => info.Par_key == key && info.Is_user == IsUse);
                if (result == null)
                {
                    throw new Exception("程序取基础参数错误，请退出重新登陆！");
                }
                return result;
            }
            else
            {
                throw new Exception("程序取基础参数错误，请退出重新登陆！");
            }
        }

        /// <summary>
        /// 获取INT类型的系统参数的值
        /// </summary>
        /// <param name="key">参数key</param>
        /// <param name="defaultValue">没有该参数默认值</param>
        /// <returns>参数值</returns>
        public static int GetIntValue(string key, int defaultValue)
        {
            try
            {
                var info = GetSystemParamInfo(key);

                // Starts at the default, so a missing key returns it unchanged. A present but
                // non-numeric Par_value makes Convert.ToInt32 throw, and the catch also returns
                // the default: "30" gives 30, while "abc" gives defaultValue. A null Par_value
                // converts to 0, not to the default.
                int value = defaultValue;

                if (info != null)
                {
                    value = Convert.ToInt32(info.Par_value);
                }

                return value;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 获取string类型的系统参数的值
        /// </summary>
        /// <param name="key">参数key</param>
        /// <param name="defaultValue">没有该参数默认值</param>
        /// <returns>参数值</returns>
        public static string GetStringValue(string key, string defaultValue)
        {
            // Unlike GetIntValue, a present key returns Par_value exactly as stored, including
            // null or empty text. The default is used only when no entry has the key.
            try
            {
                var info = GetSystemParamInfo(key);

                if (info != null)
                {
                    return info.Par_value;
                }

                return defaultValue;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }



        /// <summary>
        /// Instance override for callers that hold the AbstractSystemData type. It reads the same
        /// static SysParams and behaves exactly like GetStringValue.
        /// </summary>
        public override string AbGetStringValue(string key, string defaultValue)
        {
            try
            {
                var info = GetSystemParamInfo(key);

                if (info != null)
                {
                    return info.Par_value;
                }

                return defaultValue;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Instance counterpart of GetIntValue with the same fallbacks: it returns the default for
        /// a missing key or an unparsable value.
        /// </summary>
        public override int AbGetIntValue(string key, int defaultValue)
        {
            try
            {
                var info = GetSystemParamInfo(key);

                int value = defaultValue;

                if (info != null)
                {
                    value = Convert.ToInt32(info.Par_value);
                }

                return value;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Same filtering and exceptions as SingleParamsByRange, but it returns the Par_value text
        /// instead of the whole entry.
        /// </summary>
        public override string AbSingleParamsByRange(string key)
        {
            var list = GetParamsByRange();

            if (list != null && list.Count > 0)
            {
                var result = list.FirstOrDefault(info => info.Par_key == key && info.Is_user == IsUse);
                if (result == null)
                {
                    throw new Exception("程序取基础参数错误，请退出重新登陆！");
                }
                return result.Par_value;
            }
            else
            {
                throw new Exception("程序取基础参数错误，请退出重新登陆！");
            }
        }



        /// <summary>
        /// 系统是否使用 1为使用
        /// </summary>
        private static int IsUse = 1;

        /// <summary>
        /// 订单表上传的间隔时间(单位:秒)
        /// </summary>
        public static string UPLOAD_BILL_BETWEEN_TIME = "UPLOAD_BILL_BETWEEN_TIME";

        /// <summary>
        /// 客户表上传的间隔时间(单位:秒)
        /// </summary>
        public static string UPLOAD_CUSTOMER_BETWEEN_TIME = "UPLOAD_CUSTOMER_BETWEEN_TIME";

        /// <summary>
        /// 订单状态表上传的间隔时间(单位:秒)
        /// </summary>
        public static string UPLOAD_ORDER_BETWEEN_TIME = "UPLOAD_ORDER_BETWEEN_TIME";

        /// <summary>
        /// 温馨提醒消息查询间隔时间
        /// </summary>
        public static string REMIND_NOTICE_BETWEEN_TIME = "REMIND_NOTICE_BETWEEN_TIME";
        /// <summary>
        /// 检查服务器时间的间隔时间(单位:秒)
        /// </summary>
        public static string CHECK_TIME_BETWEEN_TIME = "CHECK_TIME_BETWEEN_TIME";

        /// <summary>
        /// Each key field holds its own name as text, so passing it to a lookup matches the Par_key
        /// with the same spelling. For example, GetIntValue(CHECK_TIME_BETWEEN_TIME, 60) finds the
        /// entry keyed "CHECK_TIME_BETWEEN_TIME", or returns 60 if there is none.
        /// </summary>
        public static string QQComplaintAddress = "QQComplaintAddress";

        /// <summary>
        /// 允许下载主数据
        /// </summary>
        public static string ALLOW_DOWN_MDM = "ALLOW_DOWN_MDM";

        /// <summary>
        /// 允许下载物料主数据
        /// </summary>
        public static string ALLOW_DOWN_MAT = "ALLOW_DOWN_MAT";

        /// <summary>
        /// 允许下载基础数据
        /// </summary>
        public static string ALLOW_DOWN_ROM = "ALLOW_DOWN_ROM";

        /// <summary>
        /// 允许下载客户资料
        /// </summary>
        public static string ALLOW_DOWN_ROM_CUS = "ALLOW_DOWN_ROM_CUS";

        /// <summary>
        /// 允许上传中转资料
        /// </summary>
        public static string ALLOW_UP_TRANSFER_COUNT = "ALLOW_UP_TRANSFER_COUNT";

        /// <summary>
        /// 允许上传基础资料
        /// </summary>
        public static string ALLOW_UP_BASIC_COUNT = "ALLOW_UP_BASIC_COUNT";

        /// <summary>
        /// 允许上传中转费资料
        /// </summary>
        public static string ALLOW_UP_TRANSFERFEE_COUNT = "ALLOW_UP_TRANSFERFEE_COUNT";

        /// <summary>
        /// 允许上传挂账包裹资料
        /// </summary>
        public static string ALLOW_UP_ACCOUNT_COUNT = "ALLOW_UP_ACCOUNT_COUNT";

        /// <summary>
        /// 正式系统
        /// </summary>
        public const string PilotUse = "Pilot";

        /// <summary>
        /// 测试系统
        /// </summary>
        public const string ProduceUse = "Produce";


        /// <summary>
        /// 阿里云 Arhat服务地址
        /// </summary>
        public static string ArhatService = "ArhatService";

        /// <summary>
        /// 阿里云 Arhat下载服务地址
        /// </summary>
        public static string ArhatDownloadService = "ArhatDownloadService";

        /// <summary>
        /// 阿里云 Arhat调账服务地址
        /// </summary>
        public static string ArhatAdjustService = "ArhatAdjustService";

        /// <summary>
        /// 阿里云 获取订单状态服务地址
        /// </summary>
        public static string ArhatAuthService = "ArhatAuthService";

        /// <summary>
        /// 阿里云 保存单子服务地址
        /// </summary>
        public static string ArhatBillService = "ArhatBillService";
        /// <summary>
        /// 阿里云 包裹解冻服务地址
        /// </summary>
        public static string ArhatDeliveryService = "ArhatDeliveryService";

        /// <summary>
        /// 阿里云 同步物料服务
        /// </summary>
        public static string ArhatMatService = "ArhatMatService";

        /// <summary>
        /// ArhatOtherService, further below, is read through SingleParamsByRange during startup, so
        /// a missing or inactive entry for it aborts parameter loading.
        /// </summary>
        public static string ExpressInformationService = "ExpressInformationService";

        /// <summary>
        /// 后台 操作问题件上传地址
        /// </summary>
        public static string FrontOpIssue = "FrontOpIssue";

        /// <summary>
        /// 后台 credit操作上传地址
        /// </summary>
        public static string FrontOpData = "FrontOpData";

        /// <summary>
        /// 同步款箱监控服务地址
        /// </summary>
        public static string InMonitor = "InMonitor";


        /// <summary>
        /// 阿里云 其他服务地址
        /// </summary>
        public static string ArhatOtherService = "ArhatOtherService";

        /// <summary>
        /// Keys are compared with Par_key using string equality, which is case-sensitive, so an
        /// entry keyed "billserver" would not match BillServer.
        /// </summary>
        public static string LhCodServer = "LhCodServer";

        public static string BillServer = "BillServer";

    }
}

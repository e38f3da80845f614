/*
 * Wraps the pickup web services behind static calls. Two base addresses are read once from service
 * configuration and shared by every request: one for checks and payment-platform calls, one for
 * uploads and deletes. Each call builds a body, posts it as JSON through NetHelper, times and logs
 * it, and turns exceptions into a null, false or empty result instead of throwing. Upload and
 * delete write the server's verdict back onto the passed-in NewOpRecordTakingInfo objects so the
 * caller can persist it. Printing goes either to the cloud printer helper or to PrintManager on a
 * background task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SubSystem.Common;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Service.Contract.Model;
using Newtonsoft.Json;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Model;

namespace NORRAREL.SubSystem.AliPayPrinter
{
    // ListBox绑定 写一个传值类
    public class ListItem
    {
        public string Text { get; set; }
        public string Value { get; set; }
        public ListItem(String text, String value)
        {
            this.Text = text;
            this.Value = value;
        }
        /// <summary>
        /// Returning Text means a list control bound to these items shows the text, while Value
        /// stays reachable through the selected item.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
    /// <summary>
    /// 揽件web接口访问
    /// </summary>
    public class OpRecordPrintTakingService
    {
        /// <summary>
        /// Root address for the query-style endpoints. It is null when the configuration element is
        /// missing because of the ?. operator, and concatenating null with a path then leaves just
        /// the path, for example "/check/taking".
        /// </summary>
        private static readonly string baseURLForSearch;
        /// <summary>
        /// Root address for the upload-style endpoints, with the same null behaviour as
        /// baseURLForSearch.
        /// </summary>
        private static readonly string baseURLForUpload;

        /// <summary>
        /// Runs once before the first static member is used, so a configuration change needs a
        /// restart to take effect.
        /// </summary>
        static OpRecordPrintTakingService()
        {
            baseURLForSearch = ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
            baseURLForUpload = ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;
        }

        /// <summary>
        /// 验证打印机是否初始化成功
        /// </summary>
        public bool CloudPrintInited
        {
            // Queried on every read, using the same loopback address that CloudPrint uses.
            get { return CloudPrinterHelper.Instance("127.0.0.1").IsPrinterActive; }
        }

        #region 运单查询

        /// <summary>
        /// 揽收校验
        /// </summary>
        /// <param name="billNo">运单号</param>
        /// <returns></returns>
        public static BodyResponse<object> SearchOpRecordTaking(string billNo)
        {
            // Walks up the organisation tree through ParentOrgId until it reaches a station whose
            // Type is BRANCH, compared case-insensitively through ToUpper, or until a lookup
            // returns null.
            StationInfo station = OrgDataService.FindStationByCode(AuthManager.AuthUserInfo.StationId);
            while (station != null && station.Type.ToUpper() != "BRANCH".ToUpper())
            {
                station = OrgDataService.FindStationByCode(station.ParentOrgId);
            }
            // If no branch ancestor was found, or its code is blank, the user's own station id is
            // sent. Example: user station S1 has parent B1 of type "Branch", so companyCode is B1
            // and orgCode is S1.
            string companyCode = string.IsNullOrWhiteSpace(station?.Code) ? AuthManager.AuthUserInfo.StationId : station.Code;
            Dictionary<string, string> reqDic = new Dictionary<string, string>
            {
                { "waybillNo", billNo },
                { "orgCode", AuthManager.AuthUserInfo.StationId },
                { "companyCode", companyCode }
            };

            // An empty waybill number returns null without a request, which is the same result as
            // a failed call.
            if (string.IsNullOrEmpty(billNo)) return null;
            try
            {
                System.Diagnostics.Stopwatch dateBegin = new System.Diagnostics.Stopwatch();
                dateBegin.Start();
                // Any non-null response is returned whatever its code, so the caller must read
                // code and message itself.
                BodyResponse<object> rep = NetHelper.SendJsonDataForSearch<BodyResponse<object>>(baseURLForSearch + "/check/taking", reqDic);
                dateBegin.Stop();
                return rep;
            }
            catch (Exception ex)
            {
                Logger.Write("出港下车主记录校验接口异常:" + ex);
                return null;
            }
        }

         #endregion

        #region 数据上传

        /// <summary>
        /// 揽件上传
        /// </summary>
        /// <param name="recordTakingInfoList">揽件信息</param>
        /// <returns></returns>
        public static IList<NewOpRecordTakingInfo> UploadTakingInfos(IList<NewOpRecordTakingInfo> recordTakingInfoList)
        {
            // Each record goes in its own request so that one failure doesn't stop the rest. The
            // list is updated in place and the same instance is returned.
            foreach (NewOpRecordTakingInfo recordTakingInfo in recordTakingInfoList)
            {
                BodyResponse<IList<string>> rep = null;
                try
                {
                     System.Diagnostics.Stopwatch dateBegin = new System.Diagnostics.Stopwatch();
                     dateBegin.Start();
                    rep = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(baseURLForUpload + "/op/taking", recordTakingInfo);
                    dateBegin.Stop();
                    Logger.Write("单号为：" + recordTakingInfo.WaybillNo + "调用揽收上传接口耗时：" + dateBegin.ElapsedMilliseconds + "毫秒，接口返回值:" +
                    rep.code + "-------" + rep.message + "------" + JsonConvert.SerializeObject(rep) +"服务端本身总耗时：" +rep.costTime+"毫秒！");
                }
                catch (Exception ex)
                {
                    Logger.Write("上传揽收数据发生异常:" + ex);
                }

                // Three outcomes: the success code marks the record Uploaded; any other code marks
                // it UploadFail with the server's message; no response at all (an exception) marks
                // it UploadFail with a network-problem message. All three stamp UploadTime.
                if (rep != null)
                {
                    if (rep.code == PdaHttpStatus.SERVER_SUCCESS)
                    {
                        // The status is stored as the enum's numeric value in string form.
                        recordTakingInfo.UploadStatus = ((int) TakingInfoEnum.Uploaded).ToString();
                        recordTakingInfo.UploadResult = "上传成功";
                        recordTakingInfo.UploadTime = CoreTime.GetSystemTime;
                    }
                    else
                    {
                        recordTakingInfo.UploadStatus = ((int) TakingInfoEnum.UploadFail).ToString();
                        recordTakingInfo.UploadResult = rep.message;
                        recordTakingInfo.UploadTime = CoreTime.GetSystemTime;
                    }
                }
                else
                {
                    recordTakingInfo.UploadStatus = ((int)TakingInfoEnum.UploadFail).ToString();
                    recordTakingInfo.UploadResult = "您的电脑网络异常，请检查网络并手动上传数据";
                    recordTakingInfo.UploadTime = CoreTime.GetSystemTime;
                }
                
            }
            return recordTakingInfoList;
        }
        #endregion

        #region 数据删除

        /// <summary>
        /// 删除揽件数据
        /// </summary>
        /// <param name="takingInfo"></param>
        /// <param name="refMessage"></param>
        /// <returns></returns>
        public static bool DeleteOpRecordTaking(NewOpRecordTakingInfo takingInfo, ref string refMessage)
        {
            // The delete reuses the upload endpoint, and AuxOpCode DELETE tells the two apart. The
            // caller's object keeps this mark after the call returns.
            takingInfo.AuxOpCode = "DELETE";
            BodyResponse<IList<string>> rep = null;
            try
            {
                System.Diagnostics.Stopwatch dateBegin = new System.Diagnostics.Stopwatch();
                dateBegin.Start();
                rep = NetHelper.SendJsonDataForUpload<BodyResponse<IList<string>>>(baseURLForUpload + "/op/taking", takingInfo);
                dateBegin.Stop();
                Logger.Write("单号为：" + takingInfo.WaybillNo + "调用揽收删除接口耗时：" + dateBegin.ElapsedMilliseconds + "毫秒，接口返回值:" +
                rep.code + "-------" + rep.message + "------" + JsonConvert.SerializeObject(rep) + "服务端本身总耗时：" + rep.costTime + "毫秒！");
            }
            catch (Exception ex)
            {
                Logger.Write("刪除数据发生异常:" + ex);
                // An exception returns false with a generic message, and the record's status
                // fields are left untouched.
                refMessage = "刪除数据发生异常";
                return false;
            }

            // On the success code the record is marked Uploaded with a deletion note.
            if (rep.code == PdaHttpStatus.SERVER_SUCCESS)
            {
                takingInfo.UploadResult = "删除成功！";
                takingInfo.UploadTime = CoreTime.GetSystemTime;
                takingInfo.UploadStatus = ((int)TakingInfoEnum.Uploaded).ToString();
                try
                {
                    return true;
                }
                catch (Exception ex)
                {
                    refMessage = "刪除数据发生异常";
                    return false;
                }
            }
            else
            {
                takingInfo.UploadResult = "删除失败！" + rep.message;
                takingInfo.UploadTime = CoreTime.GetSystemTime;
                takingInfo.UploadStatus = ((int)TakingInfoEnum.UploadFail).ToString();
                // The server's rejection message reaches the caller through refMessage as well as
                // being stored on the record.
                refMessage = rep.message;
                return false;
            }

        }

        /// <summary>
        /// Deletes a pickup by waybill number alone through the delTaking endpoint. The current
        /// user's station, code and name plus the system time are sent as the creator fields, with
        /// an empty id.
        /// </summary>
        public static bool DeleteTakingOnline(string waybillNo, ref string msg)
        {
            Dictionary<string, string> reqDic = new Dictionary<string, string>();
            reqDic.Add("auxOpCode", "DELETE");
            reqDic.Add("createOrgCode", AuthManager.AuthUserInfo.StationId);
            reqDic.Add("createTime", CoreTime.GetSystemTime);
            reqDic.Add("createUserCode", AuthManager.AuthUserInfo.UserCode);
            reqDic.Add("createUserName", AuthManager.AuthUserInfo.UserName);
            reqDic.Add("id", "");
            reqDic.Add("waybillNo", waybillNo);

            BodyResponse<object> rep = null;
            try
            {
                System.Diagnostics.Stopwatch dateBegin = new System.Diagnostics.Stopwatch();
                dateBegin.Start();
                rep = NetHelper.SendJsonDataForUpload<BodyResponse<object>>(baseURLForUpload + "/op/delTaking", reqDic);
                dateBegin.Stop();
                Logger.Write("单号为：" + waybillNo + "调用在线删除揽收功能校验接口耗时：" + dateBegin.ElapsedMilliseconds + "毫秒，接口返回值:" +
                rep.code + "-------" + rep.message + "------" + JsonConvert.SerializeObject(rep) + "服务端本身总耗时：" + rep.costTime + "毫秒！");
                // msg is set only when a response arrives; after an exception it keeps whatever
                // value the caller passed in.
                msg = rep.message;
                return rep.code == PdaHttpStatus.SERVER_SUCCESS;
            }
            catch (Exception ex)
            {
                Logger.Write("在线删除揽收接口异常:" + ex);
                return false;
            }

        }
        #endregion

        #region 支付宝物料获取
        /// <summary>
        /// 获取物料编码
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetAliPayMaterial(string item)
        {
            // Returns the server's dictionary on the success code. Any other code, or an
            // exception, yields a new empty dictionary.
            try
            {
                System.Diagnostics.Stopwatch dateBegin = new System.Diagnostics.Stopwatch();
                dateBegin.Start();
                // The anonymous object is serialized as a JSON body with a single Itemstyle
                // property.
                BodyResponse<Dictionary<string, string>> rep = NetHelper.SendJsonDataForSearch<BodyResponse<Dictionary<string, string>>>(baseURLForSearch + "/norrarelAlipayZfb/getAlipayitem", new { Itemstyle = item });
                dateBegin.Stop();
                Logger.Write(string.Format("调用支付宝物料获取接口耗时：{0}毫秒,参数{{Itemstyle:{1}}},返回值{2}", dateBegin.ElapsedMilliseconds, item, JsonConvert.SerializeObject(rep)));
                if (rep.code == PdaHttpStatus.SERVER_SUCCESS)  return rep.Data; 
            }
            catch (Exception ex)
            { 
                Logger.Write("支付宝物料获取接口异常:" + ex);
            }
            return new Dictionary<string, string>();
        }



        /// <summary>
        /// Binds a payment-platform service order (barCode) to the current station and user,
        /// together with the material code and the scan flag. It returns the raw response, or null
        /// after an exception.
        /// </summary>
        public static BodyResponse<AlipayOrderItem> GetAliPayredPacket(string prov, string barFlag, string barCode, string materid)
        {
            try
            {
                var tmp = new
                           {
                               Province = prov, //省级快递公司Id（订单省级快递公司ID前7位）
                               barCode = barCode, //支付宝服务订单号
                               orgCode = AuthManager.AuthUserInfo.StationId, //揽件网点编码
                               userCode = AuthManager.AuthUserInfo.UserCode, //揽件网点用户工号
                               userName = AuthManager.AuthUserInfo.UserName, //揽件网点用户姓名
                               itemId = materid, //物料编码
                               barFlag = barFlag//是否首中转扫描
                           };
                System.Diagnostics.Stopwatch dateBegin = new System.Diagnostics.Stopwatch();
                dateBegin.Start();
                // The fields are nested under a Model property instead of being sent at the top
                // level of the body.
                BodyResponse<AlipayOrderItem> rep = NetHelper.SendJsonDataForSearch<BodyResponse<AlipayOrderItem>>(baseURLForSearch + "/norrarelAlipayZfb/expAlipayOrderAction", new { Model = tmp });
                dateBegin.Stop();
                Logger.Write(string.Format("调用--支付宝绑定运单接口--耗时：{0}毫秒,参数{1},返回值{2}", dateBegin.ElapsedMilliseconds, JsonConvert.SerializeObject(tmp), JsonConvert.SerializeObject(rep)));
                return rep;
            }
            catch (Exception ex)
            { 
                Logger.Write("支付宝绑定运单接口异常:" + ex);
                return null;
            }
        }
        #endregion 

        #region 打印数据
        /// <summary>
        /// 云打印
        /// </summary>
        /// <param name="waybillno"></param>
        /// <param name="pringData"></param>
        public static void CloudPrint(string waybillno, string pringData)
        {
            // Builds a NoobPrintModel from the waybill number and print data, serializes it to
            // JSON and hands it to the helper. No result or error comes back to the caller.
            CloudPrinterHelper helper = CloudPrinterHelper.Instance("127.0.0.1");
            NoobPrintModel personalite = new NoobPrintModel();
            personalite.BuildPersonalite(waybillno, pringData);
            helper.Send(JsonConvert.SerializeObject(personalite));
        }

        /// <summary>
        ///  使用老打印机打印
        /// </summary>
        /// <param name="billinfo"></param>
        public static void NormalPrint(View_OrderInfo billinfo)
        {
            // Runs on a thread-pool task so the caller does not wait for the printer. Each call
            // creates a fresh PrintManager, so concurrent prints don't share a document or an
            // order. The caller never observes exceptions raised inside the task.
            System.Threading.Tasks.Task.Factory.StartNew(obj =>
            {
                new PrintManager().PrintOrder(obj);
            }, billinfo);
        }
        #endregion


        #region 异常件上传功能

        /// <summary>
        /// 异常件上传【支持批量】
        /// </summary>
        /// <param name="errorData"></param>
        public static BodyResponse<ErrorUploadOutput> UpdateErrorData(ErrorUploadInput errorData)
        {
            // A single record is wrapped in a one-item list so that single and batch uploads share
            // one request path.
            List<ErrorUploadInput> errorDatas = new List<ErrorUploadInput> { errorData };
            return UpdateErrorDataList(errorDatas);
        }
        public static BodyResponse<ErrorUploadOutput> UpdateErrorDataList(List<ErrorUploadInput> errorDatas)
        {
            try
            {
                System.Diagnostics.Stopwatch dateBegin = new System.Diagnostics.Stopwatch();
                dateBegin.Start();
                // The whole batch goes in one request under the errorList property, and the log
                // joins all waybill numbers with commas.
                BodyResponse<ErrorUploadOutput> rep = NetHelper.SendJsonDataForUpload<BodyResponse<ErrorUploadOutput>>(baseURLForUpload + "/op/errorRecord", new { errorList = errorDatas });
                dateBegin.Stop();
                Logger.Write("单号为：" + string.Join(",", errorDatas.Select(e => e.WaybillNo)) + "调用异常走件上传接口耗时：" + dateBegin.ElapsedMilliseconds + "毫秒，接口返回值:" + JsonConvert.SerializeObject(rep) + "服务端本身总耗时：" + rep.costTime + "毫秒！");
                return rep;
            }
            catch (Exception ex)
            {
                Logger.Write("异常走件上传接口异常:" + ex);
            }
            return null;
        }
        #endregion
    }
}

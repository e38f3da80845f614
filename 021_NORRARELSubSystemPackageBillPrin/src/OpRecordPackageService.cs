/*
 * Wraps the gateway's bag-print endpoints as static calls that share one gateway address read at
 * type load. Each call rejects bad input early with a 400 failure, then times a JSON POST through
 * NetHelper.SendJsonDataForSearch. A finally block swaps a null reply for a network failure, logs
 * the elapsed time with the request and reply serialized, and fills an empty Data object. A pass
 * over the returned rows then stamps paging and type descriptions, and GetStationName fills blank
 * station names by looking up their codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Model;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Service.Contract;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;

using NORRAREL.Framework.Core;

using System.Diagnostics;
using Newtonsoft.Json;
namespace NORRAREL.SubSystem.PackageBillPrinter
{
    /// <summary>
    /// All members are static, so the only shared state is the gateway address set once by the
    /// static constructor.
    /// </summary>
    public class OpRecordPackageService
    {
        /// <summary>
        /// PDA网关地址
        /// </summary>
        static readonly string _pdaWebUrl;
        static OpRecordPackageService()
        {

            // The static constructor runs once before first use. The ?. leaves _pdaWebUrl null
            // when no "pdaWebURL" element is configured; C# concatenates null as empty, so the
            // URLs below become bare paths such as "/bagPrint/getBagRuleList".
            _pdaWebUrl = ServiceConfigs.GetServiceElement("pdaWebURL")?.ServiceAddress;

        }

        /// <summary>
        /// 查询待打印包签号列表
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static BodyResponse<GetNotPrintNumResponse> GetNotPrintNum(GetNotPrintNumRequest request)
        {
            // Starts as a success so the checks below only need to flip it with SetFail; when none
            // fires, the IsRequestOK test lets the call proceed.
            var result = BodyResponse<GetNotPrintNumResponse>.CreateSuccessResp(null);
            // The else-if chain reports only the first failing check: a request with a blank
            // OrgCode and a blank PackageType gets only the org-code message.
            if (request == null)
            {
                result.SetFail("请求为空", 400);
            }
            else if (string.IsNullOrWhiteSpace(request.OrgCode))
            {
                result.SetFail("网点编码为空", 400);
            }
            else if (string.IsNullOrWhiteSpace(request.PackageType))
            {
                result.SetFail("建包类型为空", 400);
            }
            else if (!Enum.GetNames(typeof(PackageTimeTypeEnum)).Contains(request.PackageType))
            {
                // Reached when PackageType is not exactly one of the enum member names; the
                // comparison is ordinal and case-sensitive, so "PackagedAuto" passes and
                // "packagedauto" fails.
                result.SetFail($"建包类型{request.PackageType}不合法", 400);
            }
            if (!result.IsRequestOK)
            {
                return result;
            }
            //多途派网站过滤多包裹号
            request.PackageName = BuildQueryPackageName(request.PackageName);


            // Timing starts after validation and after PackageName was rewritten in place, so the
            // logged request already shows the joined, de-duplicated form.
            Stopwatch sw = Stopwatch.StartNew();
            try
            {
                //查询
                string url = _pdaWebUrl + "/bagPrint/getBagRuleList";
                //转换
                result = NetHelper.SendJsonDataForSearch<BodyResponse<GetNotPrintNumResponse>>(url, request, AppConst.ReqTimeOutSeconds);


            }
            catch (Exception ex)

            {
                Logger.Write("查询包签打印列表接口bagPrint/getBagRuleList:" + ex);
                result = null;
            }
            finally
            {
                // A null reply or a failed call becomes a failure carrying the network message,
                // so the steps below never see a null result.
                if (result == null)
                {
                    result = BodyResponse<GetNotPrintNumResponse>.CreateFailedResp(null);
                    result.message = "您的电脑网络异常，请稍后重试";
                }
                sw.Stop();
                Logger.Write(string.Format("查询包签打印列表耗时：{0}毫秒，请求：{1}，应答:{2}", sw.ElapsedMilliseconds, JsonConvert.SerializeObject(request), JsonConvert.SerializeObject(result)));
                result = result ?? new BodyResponse<GetNotPrintNumResponse>();

                if (result.Data == null)
                {
                    // An empty page that echoes the requested Page and Rows, so the row pass below
                    // and the caller always get a non-null Rows list.
                    result.Data = new GetNotPrintNumResponse()
                    {
                        Total = 0,
                        Page = request.Page,
                        PageSize = request.Rows,
                        Rows = new List<PackageNotPrintNumInfo>(),
                    };
                }

            }

            // Page and PageSize are overwritten from the request whatever the gateway sent back.
            if (result.Data != null && result.Data.Rows != null)
            {
                result.Data.Page = request.Page;
                result.Data.PageSize = request.Rows;
                result.Data.Rows.ForEach(x =>
                {
                    // Every row is stamped with the request's PackageType and that enum member's
                    // description.
                    x.PackageType = request.PackageType;
                    x.PackageTypeName = EnumHelper.GetDescriptionByEnumKey<PackageTimeTypeEnum>(request.PackageType);
                    //如果拆包地网点名为空，则根据编码查字典
                    x.TakeApartOrgName = GetStationName(x.WebsiteCode, x.TakeApartOrgName);

                    //如果有清单号查询时,则设置为未打印
                    if (!string.IsNullOrWhiteSpace(request.PackageName))
                    {
                        // When package names were given, each row's NotPrintNum is forced to 1
                        // whatever count came back; searching "A" and "B" shows 1 on every
                        // matching row.
                        x.NotPrintNum = 1;
                    }
                });
            }
            return result;

        }

        /// <summary>
        /// 查询已打印包签号列表
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static BodyResponse<GetNotPrintNumResponse> GetPrintedNum(GetPrintedNumRequest request)
        {
            var result = BodyResponse<GetNotPrintNumResponse>.CreateSuccessResp(null);
            if (request == null)
            {
                result.SetFail("请求为空", 400);
            }
            else if (string.IsNullOrWhiteSpace(request.OrgCode))
            {
                result.SetFail("网点编码为空", 400);
            }
            if (!result.IsRequestOK)
            {
                return result;
            }

            Stopwatch sw = Stopwatch.StartNew();
            // Same flow as GetNotPrintNum, but against printRecords, and the reply is read into
            // the same GetNotPrintNumResponse shape.
            try
            {
                //查询
                string url = _pdaWebUrl + "/bagPrint/printRecords";
                //转换
                result = NetHelper.SendJsonDataForSearch<BodyResponse<GetNotPrintNumResponse>>(url, request, AppConst.ReqTimeOutSeconds);


            }
            catch (Exception ex)

            {
                Logger.Write("查询包签打印数量列表接口bagPrint/printRecords:" + ex);
                result = null;
            }
            finally
            {
                if (result == null)
                {
                    result = BodyResponse<GetNotPrintNumResponse>.CreateFailedResp(null);
                    result.message = "您的电脑网络异常，请稍后重试";
                }


                sw.Stop();
                Logger.Write(string.Format("查询包签打印数量列表耗时：{0}毫秒，请求：{1}，应答:{2}", sw.ElapsedMilliseconds, JsonConvert.SerializeObject(request), JsonConvert.SerializeObject(result)));
                result = result ?? new BodyResponse<GetNotPrintNumResponse>();

                if (result.Data == null)
                {
                    result.Data = new GetNotPrintNumResponse()
                    {
                        Total = 0,
                        Page = request.Page,
                        PageSize = request.Rows,
                        Rows = new List<PackageNotPrintNumInfo>(),
                    };
                }

            }

            if (result.Data != null && result.Data.Rows != null)
            {
                result.Data.Page = request.Page;
                result.Data.PageSize = request.Rows;
                result.Data.Rows.ForEach(x =>
                {
                    x.PackageType = request.PackageType;
                    x.PackageTypeName = EnumHelper.GetDescriptionByEnumKey<PackageTimeTypeEnum>(request.PackageType);
                    //如果拆包地网点名为空，则根据编码查字典
                    x.TakeApartOrgName = GetStationName(x.WebsiteCode, x.TakeApartOrgName);
                    // Copies the printed count into NotPrintNum, the field GetNotPrintNum sets, so
                    // both queries expose their count through the same property.
                    x.NotPrintNum = x.PrintNum;
                });
            }
            return result;

        }

        /// <summary>
        /// 查询已打印列表
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static BodyResponse<GetHavePrintResponse> GetHavePrint(GetHavePrintRequest request)
        {
            var result = BodyResponse<GetHavePrintResponse>.CreateSuccessResp(null);
            if (request == null)
            {
                result.SetFail("请求为空", 400);
            }
            else if (string.IsNullOrWhiteSpace(request.OrgCode))
            {
                result.SetFail("网点编码为空", 400);
            }
            if (!result.IsRequestOK)
            {
                return result;
            }

            Stopwatch sw = Stopwatch.StartNew();
            // Same timed call pattern, but the rows are PackageHavePrintInfo and carry their own
            // type and org codes.
            try
            {
                //查询
                string url = _pdaWebUrl + "/bagPrint/queryBagPrintList";

                //转换
                result = NetHelper.SendJsonDataForSearch<BodyResponse<GetHavePrintResponse>>(url, request, AppConst.ReqTimeOutSeconds);


            }
            catch (Exception ex)

            {
                Logger.Write("查询已打印的包签列表接口bagPrint/queryBagPrintList异常:" + ex);
                result = null;
            }
            finally
            {
                if (result == null)
                {
                    result = BodyResponse<GetHavePrintResponse>.CreateFailedResp(null);
                    result.message = "您的电脑网络异常，请稍后重试";
                }
                sw.Stop();
                Logger.Write(string.Format("查询已打印的包签列表耗时：{0}毫秒，请求：{1}，应答:{2}", sw.ElapsedMilliseconds, JsonConvert.SerializeObject(request), JsonConvert.SerializeObject(result)));
                result = result ?? new BodyResponse<GetHavePrintResponse>();

                if (result.Data == null)
                {
                    result.Data = new GetHavePrintResponse()
                    {
                        Total = 0,
                        Page = request.Page,
                        PageSize = request.Rows,
                        Rows = new List<PackageHavePrintInfo>(),
                    };
                }

            }
            if (result.Data != null && result.Data.Rows != null)
            {
                result.Data.Page = request.Page;
                result.Data.PageSize = request.Rows;
                result.Data.Rows.ForEach(x =>
                {
                    // The description is taken from each row's own PackageType here, not from the
                    // request as in the two count queries.
                    x.PackageTypeName = EnumHelper.GetDescriptionByEnumKey<PackageTimeTypeEnum>(x.PackageType);
                    // The kind name is copied verbatim from BuildPageKind, with no lookup.
                    x.BuildPageKindName = x.BuildPageKind;
                    //如果拆包地网点名为空，则根据编码查字典
                    x.TakeApartOrgName = GetStationName(x.TakeApartOrgCode, x.TakeApartOrgName);
                    // Both the take-apart station and the operating station get a name by code
                    // lookup when the gateway left theirs blank.
                    x.OpOrgName = GetStationName(x.OpOrgCode, x.OpOrgName);
                });
            }
            return result;

        }

        /// <summary>
        /// 上传运单信息
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static BodyResponse<UploadPackageBillResponse> UploadPackageBill(UploadPackageBillRequest request)
        {
            var result = BodyResponse<UploadPackageBillResponse>.CreateSuccessResp(null);
            if (request == null)
            {
                result.SetFail("请求为空", 400);
            }
            else if (request.EntList == null || !request.EntList.Any())
            {
                // An EntList that is empty fails the same way as a null one.
                result.SetFail("请求实体列表为空", 400);
            }

            if (!result.IsRequestOK)
            {
                return result;
            }


            // Entries are checked in order and the first failure returns at once. An entry with a
            // blank PackageName and PrintNum 0 reports only the name, and later entries are not
            // examined.
            foreach (var item in request.EntList)
            {
                if (string.IsNullOrWhiteSpace(item.PackageName))
                {
                    result.SetFail("包签拉取单号打印,包签名称为空", 400);
                }
                else if (string.IsNullOrWhiteSpace(item.TakeApartOrgCode))
                {
                    result.SetFail("拆包地网点编号为空", 400);
                }
                else if (string.IsNullOrWhiteSpace(item.PackageType))
                {
                    result.SetFail("建包类型为空", 400);
                }
                else if (string.IsNullOrWhiteSpace(item.ProductType))
                {
                    result.SetFail("产品类型为空", 400);
                }
                else if (item.PrintNum < 1)
                {
                    // PrintNum must be at least 1; 0 or -2 fails, with the offending value in the
                    // message.
                    result.SetFail($"打印数量为{item.PrintNum}", 400);
                }
                if (!result.IsRequestOK)
                {
                    return result;
                }
            }

            // Holds the gateway's per-entry results so the finally block can wrap them into Data
            // even when the status copy above produced no Data.
            List<UploadPackageBillRespEnt> respList = null;

            Stopwatch sw = Stopwatch.StartNew();
            try
            {
                //查询
                string url = _pdaWebUrl + "/bagPrint/print";

                //转换
                var resp = NetHelper.SendJsonDataForSearch<BodyResponse<List<UploadPackageBillRespEnt>>>(url, request, AppConst.ReqTimeOutSeconds);
                if (resp != null)
                {
                    // The gateway replies with a bare list rather than an
                    // UploadPackageBillResponse, so the status fields are copied one by one and
                    // the list is kept aside in respList.
                    result.code = resp.code;
                    result.message = resp.message;
                    result.msg = resp.msg;
                    result.status = resp.status;
                    result.success = resp.success;
                    result.costTime = resp.costTime;
                    result.time = resp.time;
                    respList = resp.Data;
                }
                else
                {
                    // A null reply replaces the whole result with a failure; respList stays null
                    // and is wrapped as an empty list below.
                    result = BodyResponse<UploadPackageBillResponse>.CreateFailedResp(null);

                    result.message = "您的电脑网络异常，请检查网络并重试";
                }
            }
            catch (Exception ex)

            {
                Logger.Write("包签拉取单号打印接口bagPrint/print:" + ex);
                result = null;
            }
            finally
            {
                if (result == null)
                {
                    result = BodyResponse<UploadPackageBillResponse>.CreateFailedResp(null);

                    result.message = "您的电脑网络异常，请检查网络并重试";
                }

                if (result.Data == null)
                {
                    // Wraps the gateway list, or an empty list when none arrived, as EntList, so
                    // callers always get a non-null EntList.
                    result.Data = new UploadPackageBillResponse()
                    {
                        EntList = respList ?? new List<UploadPackageBillRespEnt>()
                    };
                }
                // Unlike the query methods, timing stops after Data is built, so the log shows the
                // wrapped EntList.
                sw.Stop();
                Logger.Write(string.Format("包签拉取单号打印耗时：{0}毫秒，请求：{1}，应答:{2}", sw.ElapsedMilliseconds, JsonConvert.SerializeObject(request), JsonConvert.SerializeObject(result)));


            }

            return result;

        }

        /// <summary>
        /// 查询包签库存数量列表
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static BodyResponse<GetPackageStockNumResponse> GetPackageStockNum(GetPackageStockNumRequest request)
        {
            var result = BodyResponse<GetPackageStockNumResponse>.CreateSuccessResp(null);
            if (request == null)
            {
                result.SetFail("请求为空", 400);
            }
            else if (string.IsNullOrWhiteSpace(request.OrgCode))
            {
                result.SetFail("网点编码为空", 400);
            }
            if (!result.IsRequestOK)
            {
                return result;
            }

            Stopwatch sw = Stopwatch.StartNew();
            try
            {
                //查询
                string url = _pdaWebUrl + "/bagPrint/getPrintNum";

                //转换
                result = NetHelper.SendJsonDataForSearch<BodyResponse<GetPackageStockNumResponse>>(url, request, AppConst.ReqTimeOutSeconds);


            }
            catch (Exception ex)

            {
                Logger.Write("查询包签库存总量接口bagPrint/getPrintNum发生异常:" + ex);
                result = null;
            }
            finally
            {
                if (result == null)
                {
                    result = BodyResponse<GetPackageStockNumResponse>.CreateFailedResp(null);
                    result.message = "您的电脑网络异常，请稍后重试";
                }

                sw.Stop();
                Logger.Write(string.Format("查询包签库存总量耗时：{0}毫秒，请求：{1}，应答:{2}", sw.ElapsedMilliseconds, JsonConvert.SerializeObject(request), JsonConvert.SerializeObject(result)));
                result = result ?? new BodyResponse<GetPackageStockNumResponse>();

                if (result.Data == null)
                {
                    // Stock replies default to Total 0 only; this response type gets no paging
                    // fields.
                    result.Data = new GetPackageStockNumResponse()
                    {
                        Total = 0,

                    };
                }

            }
            return result;

        }

        /// <summary>
        /// 查询包签类型集合
        /// </summary>
        /// <returns></returns>
        public static List<string> GetPackageTyes()
        {
            // Returns the two enum names in this fixed order; both pass the enum-name check in
            // GetNotPrintNum.
            var result = new List<string>()
            {
                PackageTimeTypeEnum.PackagedAuto.ToString(),
                PackageTimeTypeEnum.PackagedManual.ToString()
            };
            return result;
        }

        /// <summary>
        /// 包裹号规则
        /// 1. 输入框支持输入多个包裹号（包裹号之间使用分行符分开），全部匹配
        /// 2. 多个单号 将输入的包裹号组装成；eg: 777800000001,777800000002,777800000003
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private static string BuildQueryPackageName(string input)
        {
            string result = "";
            if (string.IsNullOrWhiteSpace(input))
            {
                // Blank input yields null rather than "", so the NotPrintNum override in
                // GetNotPrintNum treats it as no filter.
                result = null;
                return result;
            }
            //多包裹单号查询
            string[] packages = input.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            //去重
            result = string.Join(",", packages.Distinct());
            // The input is split on both CR and LF, and the empty piece between a CR and an LF is
            // dropped. Distinct keeps first-seen order: "7778\r\n7779\n7778" becomes "7778,7779".
            return result;

        }

        /// <summary>
        /// 获取网点名称
        /// </summary>
        /// <param name="orgCode"></param>
        /// <param name="orgName"></param>
        /// <returns></returns>
        private static string GetStationName(string orgCode, string orgName)
        {
            string result = orgName;
            // A non-blank name already supplied by the gateway wins, and no lookup is made.
            if (!string.IsNullOrWhiteSpace(orgName))
            {
                return result;
            }
            // A blank code cannot be looked up, so the original name, possibly null or blank, is
            // returned unchanged.
            if (string.IsNullOrWhiteSpace(orgCode))
            {
                return result;
            }
            // The looked-up name is used only when a station is found and its Name is non-blank;
            // otherwise the original orgName is kept.
            StationInfo stationInfo = OrgDataService.FindStationByCode(orgCode);
            if (stationInfo != null && !string.IsNullOrWhiteSpace(stationInfo.Name))
            {
                result = stationInfo.Name;
            }
            return result;
        }
    }

}

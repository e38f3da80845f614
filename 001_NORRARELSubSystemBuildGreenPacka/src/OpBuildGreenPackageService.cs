/*
 * Wraps the HTTP calls behind eco-bag bagging: uploading and deleting bagging records, checking a
 * bag label or an item against the server, binding or removing a chip number, and reporting scan
 * errors. A static constructor reads two configured base addresses once, one for lookups and one
 * for uploads, and every method builds its address from them. Each call is timed and logged with
 * its serialized reply. Each returns null instead of throwing when the request fails, so callers
 * must test for null before reading code or Data. Upload and delete post to the same endpoint and
 * differ in the codes set on the record.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.OsdMonitor;

namespace NORRAREL.SubSystem.BuildGreenPackage
{
    /// <summary>
    /// 扫描建包数据存储后台业务层
    /// </summary>
    public class OpBuildGreenPackageService
    {
        /// <summary>
        /// Both addresses are read once per process by the static constructor. If an entry is
        /// missing the field stays null; TrimEnd then throws inside the calling method's try block,
        /// and that call logs the error and returns null.
        /// </summary>
        private static readonly string baseURLForSearch;
        private static readonly string baseURLForUpload;
        static OpBuildGreenPackageService()
        {
            baseURLForSearch = SecurityCenter.Core.ServiceConfigs.GetServiceElement("baseURLForSearch")?.ServiceAddress;
            baseURLForUpload = SecurityCenter.Core.ServiceConfigs.GetServiceElement("baseURLForUpload")?.ServiceAddress;
        }
        /// <summary>
        /// 扫描建包数据上传服务端
        /// </summary>
        /// <param name="detail"></param>
        /// <returns></returns>
        public static BodyResponse<List<string>> UploadPackageDetail(OpRecordBuildPackageDetailInfo detail, bool needPackage = true)
        {
            // Read before the request, from the camera configuration at call time; only the exact
            // value YES enables the forwarding below.
            Boolean isSendDataToServer = MonitorCameraExp.InitMonitorCameraConfig()?.IsSendDataToServer == "YES";
            BodyResponse<List<string>> response = null;
            // The item record always goes first. When needPackage is true, a main record built
            // from the same item is appended, so one request carries one or two entries.
            var packages = new List<OpRecordBuildPackageDetailInfo> { detail };
            try
            {
                //需要上传总记录
                if (needPackage)
                {
                    //添加主记录上传信息
                    var packageEntity = BuildPackageInfo(detail);
                    // Sets upload status 1 only on the main record; the item record keeps whatever
                    // status the caller set.
                    packageEntity.UploadStatus = 1;
                    packages.Add(packageEntity);
                }

                // The timer covers only the network call, and its elapsed milliseconds go into the
                // log line with the reply code, message and full JSON.
                var stopWatch = new System.Diagnostics.Stopwatch();
                stopWatch.Start();

                //API 多条上传
                response =
                   NetHelper.SendJsonDataForUpload<BodyResponse<List<string>>>(
                       string.Format("{0}/op/container/addPackage", baseURLForUpload.TrimEnd(new[] { '/' })),
                       new { PackageList = packages }, 10);

                stopWatch.Stop();
                Logger.Write($"包签号为：{detail.ContainerNo},包含主记录:{needPackage}," +
                    $"运单号为{detail.WaybillNo},调用上传环保袋建包数据接口耗时：{stopWatch.ElapsedMilliseconds}毫秒，" +
                    $"接口返回值:{response.code}-------{response.message}------{Newtonsoft.Json.JsonConvert.SerializeObject(response)}");

                // 发送工作摄像头数据给动态路由服务  试点功能，后续有问题的话，可以快速暂停此功能
                if (isSendDataToServer)
                {
                    // Sent only after the upload request returned without throwing, whatever code
                    // the server replied with. An exception here is caught by the same block, and
                    // the upload reply is still returned.
                    OsdMonitorCameraService.SendCameraDataToServer(detail.WaybillNo, detail.OpCode);
                }
            }
            catch (Exception ex)
            {
                Logger.Write($"上传建包数据发生异常:{ex}");
            }

            // Null when the request threw; otherwise the server reply, which may still carry a
            // failure code.
            return response;
        }
        /// <summary>
        /// 扫描建包数据删除服务端
        /// </summary>
        /// <param name="detail"></param>
        /// <returns></returns>
        public static BodyResponse<List<string>> DeletePackageDetail(OpRecordBuildPackageDetailInfo detail)
        {
            BodyResponse<List<string>> response = null;
            // Changes the caller's object in place: AuxOpCode DELETE and OpCode 111 stay set after
            // the call, even if the request fails. They mark this post as a delete on the same
            // addPackage endpoint that uploads use.
            detail.AuxOpCode = "DELETE";
            detail.OpCode = "111";
            try
            {
                var stopWatch = new System.Diagnostics.Stopwatch();
                stopWatch.Start();
                // Sends only the given record; unlike UploadPackageDetail, no main record is
                // added.
                response =
                     NetHelper.SendJsonDataForUpload<BodyResponse<List<string>>>(
                         string.Format("{0}/op/container/addPackage", baseURLForUpload.TrimEnd(new[] { '/' })),
                         new { PackageList = new[] { detail } }, 10);
                stopWatch.Stop();
                Logger.Write($"包签号为：{detail.ContainerNo},运单号为{detail.WaybillNo},调用删除环保袋建包记录接口耗时：{stopWatch.ElapsedMilliseconds}毫秒，接口返回值:{response.code}-------{response.message}------{Newtonsoft.Json.JsonConvert.SerializeObject(response)}");
            }
            catch (Exception ex)
            {
                Logger.Write($"删除建包数据发生异常:{ex}");
            }
            return response;
        }

        /// <summary>
        /// 扫描校验建包数据存储服务端
        /// </summary>
        /// <param name="checkPackage"></param>
        /// <returns></returns>
        public static BodyResponse<PackageValidResult> CheckPackage(PackageValidateInput checkPackage)
        {
            // Stays null when the request throws; FrmEditCardNo treats a null reply or an empty
            // code as a failed call.
            BodyResponse<PackageValidResult> response = null;
            try
            {
                var stopWatch = new System.Diagnostics.Stopwatch();
                stopWatch.Start();
                // Trailing slashes are trimmed from the base before the path is joined, so a base
                // written with or without a final slash gives one separator.
                response =
                     NetHelper.SendJsonDataForSearch<BodyResponse<PackageValidResult>>(
                         string.Format("{0}/check/container/package", baseURLForSearch.TrimEnd(new[] { '/' })), checkPackage, 10);
                stopWatch.Stop();
                // Uses null-conditional reads, so a null reply is logged as empty values rather
                // than throwing.
                Logger.Write($"包签号为：{checkPackage.ContainerNo}调用环保袋建包主记录校验接口耗时：{stopWatch.ElapsedMilliseconds}毫秒，接口返回值:{response?.code}-------{response?.message}------{Newtonsoft.Json.JsonConvert.SerializeObject(response)}");

            }
            catch (Exception ex)
            {
                Logger.Write($"校验建包主记录发生异常:{ex}");
            }
            return response;
        }

        /// <summary>
        /// 扫描校验建包数据存储服务端
        /// </summary>
        /// <param name="checkDetail"></param>
        /// <returns></returns>
        public static BodyResponse<PackageDetailValidResult> CheckPackageDetail(PackageDetailValidateInput checkDetail)
        {
            BodyResponse<PackageDetailValidResult> response = null;
            try
            {
                var stopWatch = new System.Diagnostics.Stopwatch();
                stopWatch.Start();
                // Same pattern as CheckPackage, but against the packageItem path, with the label,
                // waybill, scan type and flags in the input; returns null when the request throws.
                response =
                     NetHelper.SendJsonDataForSearch<BodyResponse<PackageDetailValidResult>>(
                         string.Format("{0}/check/container/packageItem", baseURLForSearch.TrimEnd(new[] { '/' })), checkDetail, 10);
                stopWatch.Stop();

                Logger.Write($"包签号为：{checkDetail.ContainerNo},运单号为：{checkDetail.WaybillNo}," +
                    $"调用环保袋建包明细记录校验接口耗时：{stopWatch.ElapsedMilliseconds}毫秒，" +
                    $"接口返回值:{response.code}-------{response.message}------{Newtonsoft.Json.JsonConvert.SerializeObject(response)}");
            }
            catch (Exception ex)
            {
                Logger.Write($"校验建包明细发生异常:{ex}");
            }
            return response;
        }

        /// <summary>
        /// 环保袋绑定芯片号
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static BodyResponse<bool> GreenPackageBindElecCardNo(GreenPackageBindCardNoInput input)
        {
            // Posts the label and chip number pair to the root of the lookup address, trimmed and
            // given exactly one trailing slash, and expects a bool in the reply's Data. Returns
            // null if the request throws.
            BodyResponse<bool> response = null;
            try
            {
                var stopWatch = new System.Diagnostics.Stopwatch();
                stopWatch.Start();

                //新接口push
                response = NetHelper.SendJsonDataForSearch<BodyResponse<bool>>(string.Format("{0}/", baseURLForSearch.TrimEnd(new[] { '/' }))
                    , input, 10);

                stopWatch.Stop();

                Logger.Write($"包签号为：{input.PackageNo},芯片号为：{input.ElecCardNo},调用环保袋绑定芯片接口耗时：{stopWatch.ElapsedMilliseconds}毫秒，接口返回值:{response.code}-------{response.message}------{Newtonsoft.Json.JsonConvert.SerializeObject(response)}");
            }
            catch (Exception ex)
            {
                Logger.Write($"校验建包明细发生异常:{ex}");
            }
            return response;
        }

        /// <summary>
        /// 环保袋删除芯片号
        /// </summary>
        /// <param name="packageNo"></param>
        /// <returns></returns>
        public static BodyResponse<bool> GreenPackageDeleteElecCardNo(string packageNo)
        {
            // The body is an anonymous object carrying only PackageNo, so no chip number is sent
            // for a removal; the address is the same root as for binding.
            BodyResponse<bool> response = null;
            try
            {
                var stopWatch = new System.Diagnostics.Stopwatch();
                stopWatch.Start();

                //新接口push
                response =
                     NetHelper.SendJsonDataForSearch<BodyResponse<bool>>(string.Format("{0}/",
                         baseURLForSearch.TrimEnd(new[] { '/' })), new { PackageNo = packageNo }, 10);

                stopWatch.Stop();

                Logger.Write($"包签号为：{packageNo},调用环保袋删除芯片接口耗时：{stopWatch.ElapsedMilliseconds}毫秒，接口返回值:{response.code}-------{response.message}------{Newtonsoft.Json.JsonConvert.SerializeObject(response)}");
            }
            catch (Exception ex)
            {
                Logger.Write($"校验建包明细发生异常:{ex}");
            }
            return response;
        }
        /// <summary>
        /// Builds a new main record from an item record. It gets a fresh Id, AuxOpCode NEW and
        /// OpCode 110; it copies destination, chip, label, waybill and weight from the item; and it
        /// takes creator and station from the logged-in user. CreateTerminal joins IP, MAC, the
        /// fixed text PC-N and the client version with slashes. OrgCode and SourceOrgCode are left
        /// empty and WithMainRecord is false.
        /// </summary>
        private static OpRecordBuildPackageDetailInfo BuildPackageInfo(OpRecordBuildPackageDetailInfo detail)
        {
            var tmpDetail = new OpRecordBuildPackageDetailInfo()
            {
                Id = Guid.NewGuid().ToString(),
                AuxOpCode = "NEW",
                CreateOrgCode = AuthManager.AuthUserInfo.StationCode,
                CreateOrgName = AuthManager.AuthUserInfo.StationName,
                CreateTerminal = ComputerHelper.GetNetCardIP() + "/" + ComputerHelper.GetNetCardMac() + "/PC-N/" + VersionHelper.GetVersionNo(),
                CreateTime = CoreTime.GetSystemTime,
                CreateUserCode = AuthManager.AuthUserInfo.UserCode,
                CreateUserName = AuthManager.AuthUserInfo.UserName,
                DestOrgCode = detail.DestOrgCode,
                DestOrgName = detail.DestOrgName,
                GreenPkgCardNo = detail.GreenPkgCardNo,
                OpCode = "110",
                OpOrgType = "BRANCH",
                OrgCode = "",
                ContainerNo = detail.ContainerNo,
                SourceOrgCode = "",
                WaybillNo = detail.WaybillNo,
                Weight = detail.Weight,
                WithMainRecord = false
            };
            return tmpDetail;
        }

        /// <summary>
        /// 错误代码对应错误信息
        /// 100        单号不符合规则
        /// 101        称重验证失败
        /// 102        包签格式错误
        /// 103        该单号已经装袋过
        /// 104        芯片标签不组合
        /// 105        该单号已经作废
        /// 106        查运单信息失败
        /// 107        重量区间无法匹配到信息项
        /// 109        芯片标签不符合
        /// </summary>
        /// <param name="container"></param>
        /// <param name="waybill"></param>
        /// <param name="iotype">GZDH1</param>
        /// <param name="msg"></param>
        /// <param name="errorCode"></param>
        public static void UploadErrorInfo(string container, string waybill, string iotype, string msg, string errorCode)
        {
            // Fills one error record from the arguments and the logged-in user and discards the
            // reply, so callers get no sign of success or failure. Id uses format N (32 hex digits
            // without hyphens), the station code is upper-cased, and the operation code is fixed
            // at 111.
            UpdateErrorData(new ErrorUploadInput()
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
                WaybillNo = waybill,
            });
        }
        /// <summary>
        /// 单条插入
        /// </summary>
        /// <param name="errorData"></param>
        /// <returns></returns>
        public static BodyResponse<ErrorUploadOutput> UpdateErrorData(ErrorUploadInput errorData)
        {
            // Wraps the single record in a one-element list so that single and batch reports share
            // the same endpoint and logging.
            return UpdateErrorDataList(new List<ErrorUploadInput>() { errorData });
        }
        /// <summary>
        /// 异常走件上传接口-多条记录批量上传
        /// </summary>
        /// <param name="errorDatas"></param>
        /// <returns></returns>
        public static BodyResponse<ErrorUploadOutput> UpdateErrorDataList(List<ErrorUploadInput> errorDatas)
        {
            try
            {
                var stopWatch = new System.Diagnostics.Stopwatch();
                stopWatch.Start();

                // The upload base is joined here by plain concatenation, without the
                // trailing-slash trimming used by the other calls.
                var res = NetHelper.SendJsonDataForUpload<BodyResponse<ErrorUploadOutput>>(
                    baseURLForUpload + "/op/errorRecord",
                    new { expErrorInfoList = errorDatas }, 10);

                stopWatch.Stop();
                // The log line lists every waybill in the batch, separated by commas, and puts the
                // server-reported costTime next to the time measured on the client.
                Logger.Write($"单号为：{string.Join(",", errorDatas.Select(e => e.WaybillNo))}" +
                    $"调用异常走件上传接口耗时：{stopWatch.ElapsedMilliseconds}毫秒，"
                    + $"接口返回值:{Newtonsoft.Json.JsonConvert.SerializeObject(res)}" +
                    $"服务端本身总耗时：{res.costTime}毫秒！");
                return res;
            }
            catch (Exception ex)
            {
                Logger.Write($"异常走件上传接口异常:{ex}");
            }
            // Reached only after an exception was caught; a successful request returns from inside
            // the try block.
            return null;
        }

    }



    /// <summary>
    /// 环保袋包签信息校验
    /// </summary>
    public class PackageValidateInput
    {
        /// <summary>
        /// 包签
        /// </summary>
        public string ContainerNo { get; set; }

        /// <summary>
        /// /操作类型(环保袋装袋---110、环保袋订单扫描---111、环保袋明细扫描---112)
        /// </summary>
        public OpCode OpCode => OpCode.EnvelopeLoadingScan1;

        /// <summary>
        /// 包签：网点校验包签所属网点；订单：网点校验运单目的机构(或者包签所属网点，如果运单目的机构为空)
        /// </summary>
        public string OrgCode => AuthManager.AuthUserInfo.StationId;
    }
    /// <summary>
    /// 环保袋包签订单信息校验
    /// </summary>
    public class PackageDetailValidateInput
    {
        /// <summary>
        /// 包签
        /// </summary>
        public string ContainerNo { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        public string WaybillNo { get; set; }

        /// <summary>
        /// /操作类型(环保袋装袋---110、环保袋订单扫描---111、环保袋明细扫描---112)
        /// </summary>
        public OpCode OpCode => OpCode.EnvelopeLoadingScan2;

        /// <summary>
        /// 包签：网点校验包签所属网点；订单：网点校验运单目的机构(或者包签所属网点，如果运单目的机构为空)
        /// </summary>
        public string OrgCode => AuthManager.AuthUserInfo.StationId;

        /// <summary>
        /// 扫描类型 包签：PKG 运单：WAYBILL 明细：DETAIL
        /// </summary>
        public string IoType { get; set; }

        /// <summary>
        /// 标识是转发件还是原单退回件
        /// </summary>
        public string InFlag { get; set; }

        /// <summary>
        /// 用于显示转发件原单退回件文本
        /// </summary>
        public string ReturnOrForwardStr { get; set; }
    }

    /// <summary>
    /// 验证结果
    /// </summary>
    public class PackageValidResult
    {
        /// <summary>
        /// 目的机构编码
        /// </summary>
        public string DestOrgCode { get; set; }
        /// <summary>
        /// 目的机构名称
        /// </summary>
        public string DestOrgName { get; set; }
        /// <summary>
        /// 芯片号
        /// </summary>
        public string GreenPkgCardNo { get; set; }

        /// <summary>
        /// 总件数 环保袋建包数据已经接收的总件数
        /// </summary>
        public int TotalNum { get; set; }

        /// <summary>
        /// 已经装包重量
        /// </summary>
        public double TotalWeight { get; set; }
    }

    /// <summary>
    /// 验证结果
    /// </summary>
    public class PackageDetailValidResult
    {
        /// <summary>
        /// 重量
        /// </summary>
        public double Weight { get; set; }

        /// <summary>
        /// 标识是否是转发件或者原单退回工单件
        /// </summary>
        public string InFlag { get; set; }

        /// <summary>
        /// 目的机构
        /// </summary>
        public string DesOrgCode { get; set; }
    }

    /// <summary>
    /// 环保袋绑定芯片号输入
    /// </summary>
    public class GreenPackageBindCardNoInput
    {
        /// <summary>
        /// 包签号码
        /// </summary>
        public string PackageNo { get; set; }

        /// <summary>
        /// 芯片号码
        /// </summary>
        public string ElecCardNo { get; set; }
    }

    /// <summary>
    /// Data-access contract for bagging item records and main records. The two inserts report their
    /// result as a bool, while updates and deletes return nothing, so callers learn nothing from
    /// their return.
    /// </summary>
    public interface IOpBuildGreenPackageDao
    {
        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="entity"></param>
        bool InsertPackageDetail(OpRecordBuildPackageDetailInfo entity);

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="entity"></param>
        void UpdatePackageDetail(OpRecordBuildPackageDetailInfo entity);

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="entity"></param>
        void DeletePackageDetail(OpRecordBuildPackageDetailInfo entity);

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="entity"></param>
        bool InsertPackage(OpRecordBuildPackageInfo entity);

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="entity"></param>
        void UpdatePackage(OpRecordBuildPackageInfo entity);

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="entity"></param>
        void DeletePackage(OpRecordBuildPackageInfo entity);
    }
}

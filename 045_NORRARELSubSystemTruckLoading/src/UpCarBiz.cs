/*
 * Business layer for truck loading that wraps a local store (IUpCarDao) and the remote
 * UpCarService. Local reads and writes pass straight to the store. Server-side checks and deletes
 * are gated by a switch; when it is off, they return an empty or false result without any call.
 * UploadInCarInfo takes up to 50 pending scans from the list held by FrmNewUpTruck, sends each
 * one, stamps the outcome on it and saves the batch back to the store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TruckLoading
{
    public class UpCarBiz
    {
        /// <summary>
        /// One store instance shared by all UpCarBiz objects, created once by the static
        /// constructor.
        /// </summary>
        private static IUpCarDao upCarDao;
        static UpCarBiz()
        {
            upCarDao = new UpCarDao();
        }
        public bool ExistWaybillNo(string waybillNo)
        {
            return upCarDao.ExistWaybillNo(waybillNo);
        }
        public IList<UpCarInfo> UpCarList(string waybillNo)
        {
            return upCarDao.FindList(waybillNo);
        }
        public void AddUpCarContainer(UpCarInfo entity)
        {
            upCarDao.Store(entity);
        }
        /// <summary>
        /// 批量入库
        /// </summary>
        /// <param name="list"></param>
        public bool AddUpCarInfoList(List<UpCarInfo> list)
        {
            return upCarDao.AddUpCarInfoList(list);
        }
        /// <summary>
        /// 查询当前集装容器下数据量
        /// </summary>
        /// <param name="containerNo"></param>
        /// <returns></returns>
        public int CountDataUpCarByNo(string containerNo)
        {
            // Only ContainerNo is set on the filter entity, and a null or empty result counts as
            // 0.
            UpCarInfo entity = new UpCarInfo() { ContainerNo = containerNo };
            var list = upCarDao.UpCarMainInfo(entity);//是否存在数据
            if (list != null && list.Count > 0)
            {
                return list.Count;
            }
            return 0;
        }
        /// <summary>
        /// 上传集装架上车数据
        /// </summary>
        public IList<UpCarInfo> UploadInCarInfo()
        {
            //筛选未上传的数据 new
            var upTruckList = FrmNewUpTruck.ScanUpTruckList?.Where(p => p.UploadStatus == (int)UploadType.UNUPLOAD).Take(50).ToList();
            // When ScanUpTruckList is null the batch is null, the lifted comparison is false, and
            // null is returned. Scans beyond the first 50 stay pending for a later call.
            if (upTruckList?.Count > 0)
            {
                //50条数据传一次 调一次服务 记录数据是否上传成功
                foreach (var infoTemp in upTruckList)
                {
                    BodyResponse<IList<string>> result = null;
                    // Stays a blank entity unless a local main record for this container and
                    // station is found with status UNUPLOAD or FAIL; only the first match is
                    // checked.
                    UpCarInfo upCarInfo = new UpCarInfo();
                    // Items without IsHaveService go through AddUpCarMainInfo together with the
                    // main record, while the others send only the detail.
                    if (!infoTemp.IsHaveService)
                    {
                        var entity = new UpCarInfo()
                        {
                            ContainerNo = infoTemp.ContainerNo,
                            CreateOrgCode = AuthManager.AuthUserInfo.StationId
                        };
                        var mainList = upCarDao.UpCarMainInfo(entity);
                        if (mainList != null && mainList.Count > 0)
                        {
                            if (mainList[0].UploadStatus == (int)UploadType.UNUPLOAD
                                || mainList[0].UploadStatus == (int)UploadType.FAIL)
                            {
                                upCarInfo = mainList[0];
                            }
                        }
                        try //没有数据
                        {
                            result = UpCarService.AddUpCarMainInfo(upCarInfo, infoTemp);
                        }
                        catch (Exception e)
                        {
                            // A thrown call is logged and leaves result null, which the block
                            // below records as a network failure.
                            Logger.Write("上传上车数据发生异常:" + e);
                        }
                    }
                    else //有数据
                    {
                        try
                        {
                            result = UpCarService.AddUpCarDetailInfo(infoTemp);
                        }
                        catch (Exception e)
                        {
                            Logger.Write("上传上车数据发生异常:" + e);
                        }
                    }
                    // There are three outcomes, each stamped with the current time. A success code
                    // gives SUCCESS, any other code gives FAIL with the server's message, and no
                    // response gives FAIL with a prompt to upload by hand.
                    if (result != null)
                    {
                        if (result.code == PdaHttpStatus.SERVER_SUCCESS)
                        {
                            infoTemp.UploadStatus = (int)UploadType.SUCCESS;
                            infoTemp.UploadResult = "上传成功";
                            infoTemp.UploadTime = CoreTime.GetSystemTime;
                        }
                        else
                        {
                            infoTemp.UploadStatus = (int)UploadType.FAIL;
                            infoTemp.UploadResult = result.message;
                            infoTemp.UploadTime = CoreTime.GetSystemTime;
                        }
                    }
                    else
                    {
                        infoTemp.UploadStatus = (int)UploadType.FAIL;
                        infoTemp.UploadResult = "您的电脑网络异常，请检查网络并手动上传数据";
                        infoTemp.UploadTime = CoreTime.GetSystemTime;
                    }
                    // The local main record takes the item's result only when the call succeeded
                    // and that record's OpCode is "130"; this also sets
                    // FrmNewUpTruck.isHaveService.
                    if (result != null && result.code == PdaHttpStatus.SERVER_SUCCESS && upCarInfo.OpCode == "130")
                    {
                        //更新本地上传状态
                        upCarInfo.UploadStatus = infoTemp.UploadStatus;
                        upCarInfo.UploadResult = infoTemp.UploadResult;
                        upCarInfo.UploadTime = infoTemp.UploadTime;
                        upCarDao.UpdateMain(upCarInfo);
                        FrmNewUpTruck.isHaveService = true;
                    }
                    // The whole batch is written back after every item, so results already stamped
                    // are kept even if a later item stops the loop.
                    upCarDao.Update(upTruckList);
                }
            }
            // Returns the batch with its new statuses, or an empty list when nothing was pending.
            return upTruckList;
        }

        /// <summary>
        /// 集装袋校验
        /// </summary>
        /// <param name="containerNo">集装袋</param>
        /// <param name="flag">开关</param>
        /// <returns></returns>
        public IDictionary<string, string> CheckIncar(string containerNo, bool flag)
        {
            if (flag)
            {
                return UpCarService.CheckIncarMain(containerNo);
            }
            else
            {
                // With the switch off, no server call is made and the caller gets an empty
                // dictionary.
                return new Dictionary<string, string>();
            }
        }
        /// <summary>
        /// 上车扫描校验
        /// </summary>
        /// <param name="data">条件</param>
        /// <param name="flag">开关</param>
        /// <returns></returns>
        public BodyResponse<object> CheckUpCarDetail(IDictionary<string, string> data, bool flag)
        {
            if (flag)
            {
                return UpCarService.CheckUpCarDetail(data);
            }
            else
            {
                // With the switch off, the caller gets a default BodyResponse whose fields are
                // left unset.
                return new BodyResponse<object>();
            }
        }
        /// <summary>
        /// 保存上车数据
        /// </summary>
        /// <param name="carInfo"></param>
        /// <returns></returns>
        public bool Store(UpCarInfo carInfo)
        {
            return upCarDao.Store(carInfo);
        }
        /// <summary>
        /// 删除上车运单
        /// </summary>
        /// <param name="upCarInfo">数据</param>
        /// <param name="msg">提示语</param>
        /// <param name="flag">开关</param>
        /// <returns></returns>
        public bool DeleteUpCarInfoService(UpCarInfo upCarInfo, ref string msg, bool flag)
        {
            if (flag)
            {
                // The server delete runs first and fills msg, and the local row is removed only
                // after it succeeds. If the local delete then throws, the error is logged and
                // false is returned, though the server side is already deleted.
                if (UpCarService.DeleteUpCarInfo(upCarInfo, ref msg))
                {
                    try
                    {
                        upCarDao.Delete(upCarInfo);
                        return true;
                    }
                    catch (Exception e)
                    {
                        Logger.Write(e);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // With the switch off, nothing is deleted anywhere and msg keeps the value passed
                // in.
                return false;
            }
        }

        /// <summary>
        /// 删除上车运单
        /// </summary>
        /// <param name="waybillNo">运单编号</param>
        /// <param name="msg">提示语</param>
        /// <param name="flag">开关</param>
        /// <returns></returns>
        public bool DeleteUpCarOnline(string waybillNo, string expType, ref string msg, bool flag)
        {
            if (flag)
            {
                return UpCarService.DeleteUpCarOnline(waybillNo, expType, ref msg);
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// 批量导入
        /// </summary>
        /// <param name="sources"></param>
        /// <returns></returns>
        public bool AddLoadingInfos(List<UpCarInfo> sources)
        {
            // Null or empty input adds nothing and reports false.
            if (sources == null || sources.Count < 1)
            {
                return false;
            }
            IEnumerable<string> billNos = sources.Select(s => s.WaybillNo);
            // Local rows with the same waybill numbers are deleted first, so an import replaces
            // them. For example, with A stored and sources A and B, A is removed and then A and B
            // are both inserted.
            upCarDao.DeleteWhere(d => billNos.Contains(d.WaybillNo));
            return upCarDao.AddUpCarInfoList(sources);
        }

    }
}

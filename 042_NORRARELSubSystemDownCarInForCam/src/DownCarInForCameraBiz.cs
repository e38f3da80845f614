/*
 * Stores camera-monitored unloading scans in the local database and uploads pending ones to the
 * central service, recording each outcome. A scan is first checked remotely with CheckDownCar,
 * which returns false only for a duplicate. Scans without service go through AddDownCarInMainInfo
 * together with the container's main record. Others go through AddDownCarInDetailInfo. Each result
 * maps to UploadStatus 2 on success or 4 otherwise, and the batch is written back with a single
 * Update at the end. Deletion always goes to the remote service first and to the local table only
 * if that succeeds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.DownCarInForCamera
{
    /// <summary>
    /// 车厢内部领域对象（视频监控）
    /// </summary>
    public class DownCarInForCameraBiz
    {
        /// <summary>
        /// Static, so it is shared by every instance, and each constructor call replaces it; the
        /// Dao keeps no state, since each of its methods opens its own connection.
        /// </summary>
        private static IDownCarInForCameraDao _downCarInForCameraDao;

        public DownCarInForCameraBiz()
        {
            _downCarInForCameraDao = new DownCarInForCameraDao(); ;
        }

        public void AddDownCarContainer(DownCarInInfo downInfo)
        {
            // Waybill numbers starting with "HB" are skipped silently, and a null WaybillNo throws
            // before anything is stored.
            if (!downInfo.WaybillNo.StartsWith("HB"))
            {
                //计时
                var stopWatch = Stopwatch.StartNew();
                _downCarInForCameraDao.Store(downInfo);
                //计时结束
                stopWatch.Stop();
                Logger.Write("落本地库：" + stopWatch.ElapsedMilliseconds + "毫秒");
            }
        }

        public void AddDownCarList(List<DownCarInInfo> downInfo)
        {
            //计时
            var stopWatch = Stopwatch.StartNew();
            // Unlike AddDownCarContainer, this bulk insert applies no waybill-prefix filter.
            _downCarInForCameraDao.StoreList(downInfo);
            //计时结束
            stopWatch.Stop();
            Logger.Write("落本地库：" + stopWatch.ElapsedMilliseconds + "毫秒");
        }

        /// <summary>
        /// 根据单号判断是否有记录存在
        /// </summary>
        /// <param name="waybillNo"></param>
        public bool ExistWaybillNo(string waybillNo)
        {
            //计时
            var stopWatch = Stopwatch.StartNew();
            // True only if a local row has AuxOpCode "NEW", OpCode "171" and this waybill number.
            bool isflag = _downCarInForCameraDao.ExistWaybillNo(waybillNo);
            //计时结束
            stopWatch.Stop();
            Logger.Write("判断是否有记录存在" + stopWatch.ElapsedMilliseconds + "毫秒");
            return isflag;
        }

        public IList<DownCarInInfo> DownCarInList(string waybillNo)
        {
            return _downCarInForCameraDao.FindList(waybillNo);
        }

        public int CountDataDownCarByNo(string containerNo)
        {
            // Counts the container's local main rows (OpCode "170", AuxOpCode "NEW"); zero when
            // there are none.
            var condition = new DownCarInInfo { ContainerNo = containerNo };
            var containerMainInfo = _downCarInForCameraDao.UpCarMainInfo(condition);
            if (containerMainInfo != null && containerMainInfo.Count > 0)
            {
                return containerMainInfo.Count;
            }
            else return 0;
        }

        public IList<DownCarInInfo> UploadDownCarInInfo()
        {
            var uploadInfoList = FrmDownCarInForCamera.ScanDownCarInList;
            // Only records with UploadStatus 1 are taken, capped at 500 per call; with 700
            // pending, 500 are sent now and the other 200 on a later call. A null source list
            // yields null.
            var uploadList = uploadInfoList?.Where(m => m.UploadStatus == 1).Take(500).ToList();
            // A null or empty batch returns at once, so Update is never called with an empty list.
            if (!(uploadList?.Count > 0))
            {
                return uploadList;
            }
            foreach (var downInfo in uploadList)
            {
                BodyResponse<IList<string>> baseData = null;
                var downCarInMainInfo = new DownCarInInfo();
                // Records without service send the main record and the detail together; records
                // with service send only the detail.
                if (!downInfo.IsHaveService)
                {
                    bool? isNotDuplicate = null;
                    try
                    {
                        isNotDuplicate = CheckDownCar(downInfo);
                    }
                    catch (Exception e)
                    {
                        Logger.Write("上传出港下车数据发生异常:" + e);
                    }
                    if (isNotDuplicate == true)
                    {
                        // The main record defaults to a bare object holding just the ContainerNo.
                        // It is replaced by the first local main row only when that row's
                        // UploadStatus is 1 or 4, so a row already at status 2 is not resent.
                        downCarInMainInfo = new DownCarInInfo { ContainerNo = downInfo.ContainerNo };
                        var containerMainInfo = _downCarInForCameraDao.DownCarInMainInfo(downCarInMainInfo);
                        if (containerMainInfo != null && containerMainInfo.Count > 0)
                        {
                            if (containerMainInfo[0].UploadStatus == 1 || containerMainInfo[0].UploadStatus == 4)
                            {
                                downCarInMainInfo = containerMainInfo[0];
                            }
                        }
                        try
                        {
                            baseData = DownCarInForCameraServices.AddDownCarInMainInfo(downCarInMainInfo, downInfo);
                        }
                        catch (Exception e)
                        {
                            // A thrown call leaves baseData null, which the else branch below
                            // turns into status 4 with a network-error message.
                            Logger.Write("上传出港下车数据发生异常:" + e);
                        }
                    }
                    else if (isNotDuplicate == false) baseData = new BodyResponse<IList<string>>() { code = PdaHttpStatus.DUPLICATE_INBOUND_UNLOAD };
                }
                else
                {
                    try
                    {
                        if (CheckDownCar(downInfo))
                        {
                            baseData = DownCarInForCameraServices.AddDownCarInDetailInfo(downInfo);
                        }
                        else baseData = new BodyResponse<IList<string>>() { code = PdaHttpStatus.DUPLICATE_INBOUND_UNLOAD };
                    }
                    catch (Exception e)
                    {
                        Logger.Write("上传出港下车数据发生异常:" + e);
                    }
                }
                if (baseData != null)
                {
                    // Success becomes status 2 and a duplicate becomes status 4 with a fixed text.
                    // Any other code also becomes status 4, but keeps the service message.
                    if (baseData.code == PdaHttpStatus.SERVER_SUCCESS) //上传成功
                    {
                        downInfo.UploadStatus = 2;
                        downInfo.UploadResult = "上传成功";
                        downInfo.UploadTime = CoreTime.GetSystemTime;
                    }
                    else if (baseData.code == PdaHttpStatus.DUPLICATE_INBOUND_UNLOAD) //重复操作
                    {
                        downInfo.UploadStatus = 4;
                        downInfo.UploadResult = "重复操作";
                        downInfo.UploadTime = CoreTime.GetSystemTime;
                    }
                    else // 上传失败异常 
                    {
                        downInfo.UploadStatus = 4;
                        downInfo.UploadResult = baseData.message;
                        downInfo.UploadTime = CoreTime.GetSystemTime;
                    }
                }
                // 上传异常
                else
                {
                    downInfo.UploadStatus = 4;
                    downInfo.UploadResult = "您的电脑网络异常，请检查网络并手动上传数据";
                    downInfo.UploadTime = CoreTime.GetSystemTime;
                }

                // Only a main row loaded from the local table carries OpCode "170". On success it
                // copies the detail's status, result and time, it is saved, and the form's static
                // isHaveService flag is set.
                if (baseData != null && baseData.code == PdaHttpStatus.SERVER_SUCCESS)
                {
                    //判断如果是IRN主单的话 更新主单表记录
                    // IRN主单
                    if (downCarInMainInfo.OpCode == "170")
                    {
                        downCarInMainInfo.UploadStatus = downInfo.UploadStatus;
                        downCarInMainInfo.UploadResult = downInfo.UploadResult;
                        downCarInMainInfo.UploadTime = downInfo.UploadTime;

                        _downCarInForCameraDao.UpdateMain(downCarInMainInfo);
                        FrmDownCarInForCamera.isHaveService = true;
                    }
                }
            }
            // Writes UploadStatus, UploadTime, UploadResult and AuxOpCode for every record in the
            // batch in one statement.
            _downCarInForCameraDao.Update(uploadList);
            return uploadList;
        }

        /// <summary>
        /// 检索公司PDA是否已存在
        /// </summary>
        /// <param name="downInfo"></param>
        /// <returns></returns>
        private bool CheckDownCar(DownCarInInfo downInfo)
        {
            // Passes flag true, so null means the service returned nothing. DeviceType receives
            // "code,message", or a fixed 500 text when the response is null. The method returns
            // false only for a duplicate; any other failure is saved locally with UpdateSingle and
            // still lets the upload go ahead.
            var checkResult = CheckDownCarInDetail(downInfo.ContainerNo, downInfo.WaybillNo, downInfo.IoType, true);
            if (checkResult != null)
            {
                downInfo.DeviceType = checkResult.code + "," + checkResult.message;
                if (checkResult.code == PdaHttpStatus.SERVER_SUCCESS)
                {
                    return true;
                }
                else if (checkResult.code == PdaHttpStatus.DUPLICATE_INBOUND_UNLOAD)
                {
                    return false;
                }
                else
                {
                    _downCarInForCameraDao.UpdateSingle(downInfo);
                    return true;
                }
            }
            else
            {
                downInfo.DeviceType = "500,接口没返回任何数据！";
                _downCarInForCameraDao.UpdateSingle(downInfo);
                return true;
            }
        }

        /// <summary>
		/// 判断车厢ioType来是IRN
		/// </summary>
		/// <param name="containerNo"></param>
		/// <returns></returns>
		public BodyResponse<object> CheckDownCarIn(string containerNo,bool flag)
        {
            if (flag)
            {
                // When flag is false this returns null without calling the service.
                return DownCarInForCameraServices.CheckDownCarInMain(containerNo);
            }
            return null;
        }

        /// <summary>
		/// 判断车厢单号来是IRN
		/// </summary>
		/// <param name="waybillNo"></param>
		/// <returns></returns>
		public BodyResponse<object> CheckDownCarInDetail(string containerNo,string waybillNo,string ioType,bool flag)
        {
            if (flag)
            {
                // When flag is false this returns null without calling the service; CheckDownCar
                // always passes true.
                return DownCarInForCameraServices.CheckDownCarInDetail(containerNo, waybillNo, ioType);
            }
            return null;
        }

        /// <summary>
        /// 删除下车数据
        /// </summary>
        /// <param name="downCarInInfo"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool DeleteDownCarInDetail(DownCarInInfo downCarInInfo,ref string msg,bool flag)
        {
            if (flag)
            {
                // msg is filled by the service call. The local rows are deleted only after the
                // remote delete succeeds, and a false flag returns false with no call at all.
                if (DownCarInForCameraServices.DeleteDownCarInfo(downCarInInfo, ref msg))
                {
                    _downCarInForCameraDao.Delete(downCarInInfo);
                    return true;
                }
                return false;
            }
            return false;
        }
    }
}

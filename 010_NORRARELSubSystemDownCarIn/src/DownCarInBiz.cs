/*
 * Business layer for inbound-unloading scans between the view's list, the local store
 * (IDownCarInDao) and DownCarInServices. UploadDownCarInInfo takes up to 500 pending scans from
 * FrmDownCarIn.ScanDownCarInList: a parcel whose container's main record the server doesn't hold
 * yet goes together with the pending local main record, the others alone; each outcome is stamped
 * on the scan and the batch is written back. Checks and deletes go to the server; a delete removes
 * the local rows only after the server's delete succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.DownCarIn
{
    public class DownCarInBiz
    {
        private static readonly IDownCarInDao downCarInDao = new DownCarInDao();

        public void AddDownCarContainer(DownCarInInfo downInfo)
        {
            downCarInDao.Store(downInfo);
        }

        public bool ExistWaybillNo(string waybillNo)
        {
            return downCarInDao.ExistWaybillNo(waybillNo);
        }

        /// <summary>
        /// 容器在本地的主记录数
        /// </summary>
        public int CountDataDownCarByNo(string containerNo)
        {
            return downCarInDao.UpCarMainInfo(new DownCarInInfo { ContainerNo = containerNo })?.Count ?? 0;
        }

        public IList<DownCarInInfo> UploadDownCarInInfo()
        {
            var uploadList = FrmDownCarIn.ScanDownCarInList?.Where(m => m.UploadStatus == 1).Take(500).ToList();
            if (!(uploadList?.Count > 0))
            {
                return uploadList;
            }
            foreach (var downInfo in uploadList)
            {
                BodyResponse<IList<string>> response = null;
                var mainInfo = new DownCarInInfo();
                try
                {
                    if (!downInfo.IsHaveService)
                    {
                        var mains = downCarInDao.DownCarInMainInfo(new DownCarInInfo { ContainerNo = downInfo.ContainerNo });
                        if (mains != null && mains.Count > 0 && (mains[0].UploadStatus == 1 || mains[0].UploadStatus == 4))
                        {
                            mainInfo = mains[0];
                        }
                        response = DownCarInServices.AddDownCarInMainInfo(mainInfo, downInfo);
                    }
                    else
                    {
                        response = DownCarInServices.AddDownCarInDetailInfo(downInfo);
                    }
                }
                catch (Exception e)
                {
                    Logger.Write("上传进港下车数据发生异常:" + e);
                }
                downInfo.UploadStatus = response != null && response.code == PdaHttpStatus.SERVER_SUCCESS ? 2 : 4;
                downInfo.UploadResult = response == null ? "您的电脑网络异常，请检查网络并手动上传数据" : downInfo.UploadStatus == 2 ? "上传成功" : response.message;
                downInfo.UploadTime = CoreTime.GetSystemTime;
                if (downInfo.UploadStatus == 2 && mainInfo.OpCode == "170")
                {
                    mainInfo.UploadStatus = downInfo.UploadStatus;
                    mainInfo.UploadResult = downInfo.UploadResult;
                    mainInfo.UploadTime = downInfo.UploadTime;
                    downCarInDao.UpdateMain(mainInfo);
                    FrmDownCarIn.isHaveService = true;
                }
            }
            downCarInDao.Update(uploadList);
            return uploadList;
        }

        public BodyResponse<object> CheckDownCarIn(string containerNo, bool flag)
        {
            return flag ? DownCarInServices.CheckDownCarInMain(containerNo) : null;
        }

        public BodyResponse<object> CheckDownCarInDetail(string containerNo, string waybillNo, string ioType, bool flag)
        {
            return flag ? DownCarInServices.CheckDownCarInDetail(containerNo, waybillNo, ioType) : null;
        }

        public bool DeleteDownCarInDetail(DownCarInInfo downCarInInfo, ref string msg, bool flag)
        {
            if (flag && DownCarInServices.DeleteDownCarInfo(downCarInInfo, ref msg))
            {
                downCarInDao.Delete(downCarInInfo);
                return true;
            }
            return false;
        }
    }
}

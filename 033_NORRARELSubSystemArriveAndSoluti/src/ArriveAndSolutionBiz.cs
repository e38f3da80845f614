/*
 * Business layer for combined arrival-and-unloading scans that hands stores, updates, duplicate
 * checks and list lookups straight to the shared data-access object. Uploading takes pending scans
 * from the form's in-memory list, sends up to fifty to the service, then saves their upload fields
 * locally. Deleting asks the server first and removes local rows only after it agrees.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.Framework.Core;

namespace NORRAREL.SubSystem.ArriveAndSolution
{
    public class ArriveAndSolutionBiz
    {
        /// <summary>
        /// 到解合一数据库操作类
        /// </summary>
        private static IArriveAndSolutionDao soluDao;

        /// <summary>
        /// 到解合一业务类
        /// </summary>
        public ArriveAndSolutionBiz()
        {
            // Every constructor call replaces this static dao, which all instances share; until
            // one instance exists the field is null.
            soluDao = new ArriveAndSolutionDao();
        }

        /// <summary>
        /// 插入运单数据
        /// </summary>
        /// <param name="soluInfo">到解合一数据实体类</param>
        public void AsyncStore(StartCarInfo soluInfo)
        {
            // Same insert as Store, with its success flag dropped.
            soluDao.Store(soluInfo);
        }

        /// <summary>
        ///  更新运单数据
        /// </summary>
        /// <param name="soluInfo">到解合一数据实体类</param>
        public void Update(StartCarInfo soluInfo)
        {
            soluDao.Update(soluInfo);
        }

        /// <summary>
        /// 检查运单是否已经扫描到解操作
        /// </summary>
        /// <param name="waybillNo">运单号</param>
        /// <returns>true 已经操作  false 没有操作过</returns>
        public bool ExistWaybillNo(string waybillNo)
        {
            if (soluDao.ExistWaybillNo(waybillNo))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取运单列表 
        /// </summary>
        /// <param name="waybillNo">运单号</param>
        /// <returns>数据实体类集合</returns>
        public IList<StartCarInfo> ArriveAndSolutionInfoList(string waybillNo)
        {
            return soluDao.ArriveAndSolutionInfoList(waybillNo);
        }

        /// <summary>
        /// 插入运单数据
        /// </summary>
        /// <param name="soluInfo">到解合一数据实体类</param>
        public bool Store(StartCarInfo soluInfo)
        {
            return soluDao.Store(soluInfo);
        }

        /// <summary>
        /// 批量操作上传到解合一数据
        /// </summary>
        /// <returns>数据集合</returns>
        public IList<StartCarInfo> UploadArriveAndSolutionInfo()
        {
            // Pending means UploadStatus 1; items are taken in list order, at most 50 per call,
            // and a null form list makes the result null.
            var needUploadItems = FrmArriveAndSolution.ScanedList?.
                              Where((m) => m.UploadStatus == 1).Take(50).ToList();

            // Null and empty both skip the server call.
            if (needUploadItems?.Count > 0)
            {
                // The server call comes first; the batch update then stores the four upload
                // columns of these same objects as they stand afterwards.
                ArriveAndSolutionService.UploadArriveAndSolutionInfos(needUploadItems);
                soluDao.UpdateBatch(needUploadItems);
            }
            return needUploadItems;
        }

        /// <summary>
        /// 删除运单的扫描数据
        /// </summary>
        /// <param name="sealInfo">到解合一数据实体类</param>
        /// <param name="flag"></param>
        /// <param name="msg">返回的提示信息</param>
        /// <returns>true 删除成功 false 删除失败</returns>
        public bool DeleteArriveAndSolutionInfo(StartCarInfo sealInfo, bool flag, ref string msg)
        {
            // msg comes from the service; local rows are deleted only after server success, and a
            // local exception is logged and yields false although the server delete already
            // happened.
            if (ArriveAndSolutionService.DeleteArriveAndSolutionInfo(sealInfo, ref msg)){
                try
                {
                    soluDao.Delete(sealInfo);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);
                    return false;
                }
            }
            return false;
        }
    }
}

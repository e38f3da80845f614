/*
 * Business layer for truck departure scans that sits between the form's scan list, the local store
 * and the server service. All local writes and queries go through one shared IStartCarDao.
 * Uploads, truck checks and deletions call StartCarService first and touch local rows only
 * afterwards. A deletion updates the local record only once the server reports success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TruckStart
{
    public class StartCarBiz
    {
        //收件数据Dao
        private static IStartCarDao startCarDao;

        /// <summary>
        /// Runs once per type, so every StartCarBiz instance shares the same StartCarDao.
        /// </summary>
        static StartCarBiz()
        {
            startCarDao = new StartCarDao();
        }

        /// <summary>
        /// 保存收件数据
        /// </summary>
        /// <param name="startCarInfo"></param>
        public void Stroe(StartCarInfo startCarInfo)
        {
            // The bool returned by Store is discarded; AsyncStroe below makes the same synchronous
            // call.
            startCarDao.Store(startCarInfo);
        }
        /// <summary>
        ///  保存收件数据
        /// </summary>
        /// <param name="startCarInfo"></param>
        public void AsyncStroe(StartCarInfo startCarInfo)
        {
            startCarDao.Store(startCarInfo);
        }

        /// <summary>
        /// 上传收件数据
        /// </summary>
        /// <returns></returns>
        public IList<StartCarInfo> UploadInCarInfo()
        {
            // Reads the form's in-memory scan list, not the database, so a scan is picked up only
            // if it is in ScanedList.
            IList<StartCarInfo> listStartCarInfo = FrmNewStartTruck.ScanedList;
            //上传50单
            List<StartCarInfo> uploadList = listStartCarInfo?.Where(p => p.UploadStatus == 1).Take(50).ToList();
            // Only items with UploadStatus 1 are sent, at most 50 per call, taken in list order;
            // with 73 pending scans the first 50 go. A null list or no pending items skips the
            // server. After the service call, the current upload fields of those same objects are
            // written back to the database.
            if (uploadList?.Count > 0)
            {
                //请求服务端上传
                IList<StartCarInfo> listRet = StartCarService.UploadInCarInfo(uploadList);
                //修改数据库中已上传的数据状态
                startCarDao.Update(uploadList);
                //返回上传信息
                return listRet;
            }
            // Null here means nothing was pending, which is distinct from whatever the service
            // returns.
            return null;
        }

        /// <summary>
        /// 发件上传调度——自动查询正确的上传地
        /// </summary>
        /// <param name="containerNo"></param>
        /// <returns></returns>
        public IDictionary<string, string> CheckTruck(string containerNo, out string msg, bool offLineFlag)
        {
            IDictionary<string, string> dic = null;
            // When offLineFlag is true, the server is queried and may set msg. Otherwise no call
            // is made, msg is null and an empty dictionary is returned.
            if (offLineFlag)
            {
                dic = StartCarService.CheckTruck(containerNo, out msg);
            }
            else
            {
                msg = null;
                dic = new Dictionary<string, string>();
            }

            return dic;
        }

        /// <summary>
        /// 本地不需存在此处,服务器需存在
        /// </summary>
        /// <param name="containerNo"></param>
        /// <returns></returns>
        public Boolean ExistContainerNo(string containerNo)
        {
            // Compares containerNo with the stored WaybillNo of rows with AuxOpCode NEW and OpCode
            // 140.
            return startCarDao.ExistContainerNo(containerNo);
        }

        /// <summary>
        /// 删除（还未备货的）
        /// </summary>
        /// <param name="startCarInfo"></param>
        /// <param name="flag"></param>
        /// <param name="msg"></param>
        public bool DeleteStartCarInfo(StartCarInfo startCarInfo,bool flag, ref string msg)
        {
            //请求服务端删除
            bool result = StartCarService.AsyncDeleteService(startCarInfo, ref msg);
            // The server delete runs first. If it fails, the local row is left as it was and msg
            // holds whatever the service set.
            if (result)
            {
                //更新本地数据库 辅助操作码为 已删除
                startCarDao.UpdateSingle(startCarInfo);
                // UpdateSingle stores the upload and delete fields exactly as they are on
                // startCarInfo.
                return true;
            }else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取外发前本地已经删除的数据
        /// </summary>
        /// <param name="trim"></param>
        /// <returns></returns>
        public IList<StartCarInfo> SearchStartCarInfoList(string trim)
        {
            // Passes trim through unchanged; it is compared exactly with WaybillNo.
            return startCarDao.SearchStartCarInfoList(trim);
        }
    }
}

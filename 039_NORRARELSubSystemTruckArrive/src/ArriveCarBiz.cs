/*
 * Business layer for arrival scans that routes records between one shared DAO, the scan form's
 * in-memory ScanedList and ArriveCarService. Storing and duplicate checks go straight to the local
 * database. Uploading sends a batch of pending scans to the service and then writes their upload
 * columns back locally. A remote delete changes the local row only after the service reports
 * success.
 */
namespace NORRAREL.SubSystem.TruckArrive
{
    using System.Collections.Generic;
    using System.Linq;
    using NORRAREL.SubSystem.Service.Contract.Model;

    /// <summary>
    /// 车辆到达PDA扫描实现类
    /// </summary>
    public class ArriveCarBiz
    {
        /// <summary>
        /// 车辆到达PDA扫描数据库实现接口
        /// </summary>
        private static IArriveCarDao arriveCarDao;
        
        /// <summary>
        /// 静态构造函数
        /// </summary>
        static ArriveCarBiz()
        {
            // The static constructor runs once, so every ArriveCarBiz instance shares this single
            // ArriveCarDao.
            arriveCarDao = new ArriveCarDao();
        }

        /// <summary>
        /// 保存到数据库
        /// </summary>
        /// <param name="arriveCarInfo"></param>
        public void Stroe(ArriveCarInfo arriveCarInfo)
        {
            // The DAO's bool insert result is not passed on, so callers get no indication of
            // affected rows.
            arriveCarDao.Store(arriveCarInfo);
        }

        //是否存在存在
        public bool ExistContainerNo(string waybillNo)
        {
            // This is true only for a row with this waybill, AuxOpCode "NEW" and OpCode "160", as
            // filtered in the DAO.
            if (arriveCarDao.ExistContainerNo(waybillNo))
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// 异步保存异步库数据
        /// </summary>
        /// <param name="arriveCarInfo"></param>
        public void AsyncStore(ArriveCarInfo arriveCarInfo)
        {
            arriveCarDao.Store(arriveCarInfo);
        }

        /// <summary>
        /// 查询已扫描信息，上传到云端并将返回结果更新到库中。
        /// </summary>
        public IList<ArriveCarInfo> UploadInCarInfo()
        {
            // A null ScanedList yields null, which is returned as is. With 120 items at
            // UploadStatus 1, only the first 50 in list order are sent and the other 70 wait for a
            // later call.
            var list = FrmNewArriveTruck.ScanedList?.Where(p => p.UploadStatus == 1).Take(50).ToList();
            if (list?.Count > 0)
            {
                ArriveCarService.UploadInCarInfoService(list);
                // This runs after the service call, so the upload columns of these same objects
                // are saved with whatever values they hold at that point.
                arriveCarDao.Update(list);
            }
            return list;
        }

        /// <summary>
        /// 异步删除
        /// </summary>
        /// <param name="arriveCarInfo"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool AsyncDelete(ArriveCarInfo arriveCarInfo, ref string msg)
        {
            // On failure msg holds the service's reply and the local record stays untouched.
            if (ArriveCarService.AsyncDeleteService(arriveCarInfo, ref msg))
            {
                arriveCarDao.UpdateSingle(arriveCarInfo);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 查询删除后的数据
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        public IList<ArriveCarInfo> ArriveCarInfoList(string waybillNo) => arriveCarDao.ArriveCarInfoList(waybillNo);
    }
}

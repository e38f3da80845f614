/*
 * Contract for the local store of arrival-scan records. It saves and updates ArriveCarInfo rows
 * and finds them by a waybill or container number.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TruckArrive
{
    /// <summary>
    /// 车辆到达扫描本地数据
    /// </summary>
    public interface IArriveCarDao
    {
        bool Store(ArriveCarInfo arriveCarInfo);

        void Update(IList<ArriveCarInfo> list);

        void UpdateSingle(ArriveCarInfo info);

        bool ExistContainerNo(string waybillNo);

        IList<ArriveCarInfo> ArriveCarInfoList(string waybillNo);

        ArriveCarInfo FindArriveCarInfobyNo(string waybillNo);
    }
}

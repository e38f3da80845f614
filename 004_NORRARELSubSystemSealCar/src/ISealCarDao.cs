/*
 * Defines local storage for seal-scan records (StartCarInfo): store, find by example or waybill
 * number, check a waybill exists, update one or a batch, and delete.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.SealCar
{
    /// <summary>
    /// 封车扫描本地数据
    /// </summary>
    public interface ISealCarDao
    {
        bool Store(StartCarInfo startCarInfo);

        IList<StartCarInfo> FindList(StartCarInfo startCarInfo);

        bool ExistWaybillNo(string waybillNo);

        void UpdateBatch(IList<StartCarInfo> list);

        void Update(StartCarInfo info);

        void Delete(StartCarInfo startCarInfo);

        IList<StartCarInfo> SealCarInfoList(string waybillNo);

        StartCarInfo FindSealCarInfobyNo(string waybillNo);
    }
}

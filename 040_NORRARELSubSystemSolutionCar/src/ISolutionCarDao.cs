/*
 * Storage contract for unloading records, queried either by waybill number or by a record used as
 * a filter, and updated one at a time or in batches.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.SolutionCar
{
    public interface ISolutionCarDao
    {
        bool Store(StartCarInfo startCarInfo);

        IList<StartCarInfo> FindList(StartCarInfo soluCarInfo);

        bool ExistWaybillNo(string waybillNo);

        void Delete(StartCarInfo soluCarInfo);

        void UpdateBatch(IList<StartCarInfo> list);

        void Update(StartCarInfo list);

        IList<StartCarInfo> SolutionCarInfoList(string waybillNo);

        StartCarInfo FindSolutionCarInfobyNo(string waybillNo);
    }
}

/*
 * Declares local storage for unload records: store, lookups and existence checks by waybill
 * number, list and main-record updates, single and batch deletes, and two queries that take a
 * record and return lists.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.DownCarIn
{
    public interface IDownCarInDao
    {
        bool Store(DownCarInInfo downInfo);


        IList<DownCarInInfo> FindList(string waybillNo);

        DownCarInInfo FindDownCarInInfoByNo(string waybillNo);

        void Delete(DownCarInInfo downInfo);

        void BatchDelete(IList<DownCarInInfo> list);

        void Update(IList<DownCarInInfo> list);

        IList<DownCarInInfo> DownCarInMainInfo(DownCarInInfo downCarInInfo);

        void UpdateMain(DownCarInInfo downCarInInfo);

        bool ExistWaybillNo(string waybillNo);

        IList<DownCarInInfo> UpCarMainInfo(DownCarInInfo entity);
    }
}

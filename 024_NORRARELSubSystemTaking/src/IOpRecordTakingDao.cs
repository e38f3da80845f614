/*
 * Declares storage access for NewOpRecordTakingInfo pickup records: single and batch writes, and
 * existence checks and reads by one waybill number or a list of them. Whether batch writes are
 * atomic is left to the implementer.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Taking
{
    /// <summary>
    /// 揽件数据库访问层
    /// </summary>
    public interface IOpRecordTakingDao
    {
        bool Insert(NewOpRecordTakingInfo entity);
        void Update(IList<NewOpRecordTakingInfo> entity);
        void Update(NewOpRecordTakingInfo entity);
        bool ExistWaybillNo(string waybillNo);
        IList<NewOpRecordTakingInfo> OpRecordTakingInfoList(string waybillNo);
        void Delete(NewOpRecordTakingInfo entity);
        bool AddTakingInfoList(IList<NewOpRecordTakingInfo> list);
        List<NewOpRecordTakingInfo> GetListByWaybillNos(List<string> waybillNos);
    }
}

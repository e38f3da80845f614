/*
 * Declares the storage contract for OpRecordTakingAndUpTruckInfo records: store one record or a
 * list, update a list, delete one, add a container record, and find records or test for one by
 * waybill number.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TakingAndUpTruck
{
    /// <summary>
    /// 揽发合一数据库访问层
    /// </summary>
    public interface ITakingAndUpTruckDao
    {
        bool Store(OpRecordTakingAndUpTruckInfo upCarInfo);
        void Update(IList<OpRecordTakingAndUpTruckInfo> list);
        void AddTakingAndUpTruckContainer(OpRecordTakingAndUpTruckInfo takingAndUpTruckInfo);
        bool ExistWaybillNo(string waybillNo);
        void Delete(OpRecordTakingAndUpTruckInfo entity);
        IList<OpRecordTakingAndUpTruckInfo> OpRecordTakingAndUpTruckInfoList(string waybillNo);
        bool AddTakingAndUpCarTruckList(List<OpRecordTakingAndUpTruckInfo> sources);
    }
}

/*
 * Local storage contract for pickup records: insert one or many, update one or many, delete one,
 * list records for a waybill number, and test whether that number exists.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TakingForThirdPart
{
    public interface IOpRecordTakingForThirdPartDao
    {    
        bool Insert(NewOpRecordTakingInfo entity);
        void Update(IList<NewOpRecordTakingInfo> entity);
        void Update(NewOpRecordTakingInfo entity);  
        bool ExistWaybillNo(string waybillNo);
        IList<NewOpRecordTakingInfo> OpRecordTakingInfoList(string waybillNo);
        void Delete(NewOpRecordTakingInfo entity);
        bool AddTakingInfoList(IList<NewOpRecordTakingInfo> list);
    }
}

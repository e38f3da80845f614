/*
 * Declares the storage operations an unloading-record store must provide: writes take record
 * entities, reads take an entity or a waybill number, and ExistWaybillNo answers only yes or no.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TruckUnLoading
{
    public interface IOpRecordContainerUnLoadingDao
    {
        void Insert(OpRecordArrivalDownCarInfo entity);

        void Update(IList<OpRecordArrivalDownCarInfo> entity);
        void UpdateMain(OpRecordArrivalDownCarInfo entity);

        void DeleteSingle(OpRecordArrivalDownCarInfo entity );

        IList<OpRecordArrivalDownCarInfo> ArrivalDownCarMainInfo(OpRecordArrivalDownCarInfo entity);
        bool ExistWaybillNo(string waybillNo);

       IList<OpRecordArrivalDownCarInfo> OpRecordArrivalDownCarList(string waybillNo);

    }
}

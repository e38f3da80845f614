/*
 * Declares the storage operations for DownCarInInfo records. They cover storing one record or a
 * list, finding by waybill number, updating one or many, deleting, and updating or looking up main
 * records. ExistWaybillNo reports presence as a bool.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Service.Contract.Model;
namespace NORRAREL.SubSystem.DownCarInForCamera
{
    public interface IDownCarInForCameraDao
    {
        bool Store(DownCarInInfo downInfo);

        IList<DownCarInInfo> FindList(string waybillNo);

        void Delete(DownCarInInfo downInfo);

        void Update(IList<DownCarInInfo> list);

        void UpdateSingle(DownCarInInfo info);

        IList<DownCarInInfo> DownCarInMainInfo(DownCarInInfo downCarInInfo);

        void UpdateMain(DownCarInInfo downCarInInfo);

        bool ExistWaybillNo(string waybillNo);

        IList<DownCarInInfo> UpCarMainInfo(DownCarInInfo entity);

        bool StoreList(List<DownCarInInfo> downInfo);
    }
}

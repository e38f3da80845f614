using System.Collections.Generic;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.PickupForCamera
{
    /// <summary>
    /// 取件接口
    /// </summary>
    public interface IPickingForCameraDao
    {

        /// <summary>
        /// 保存取件任务
        /// </summary>
        /// <param name="pickingInfo"></param>
        /// <returns></returns>
        bool Store(PickingInfo pickingInfo);

        /// <summary>
        /// 获取取件列表
        /// </summary>
        /// <param name="pickingInfo"></param>
        /// <returns></returns>
        IList<PickingInfo> FindList(PickingInfo pickingInfo);

        /// <summary>
        /// 是否已存在运单号
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        bool ExistWaybillNo(string waybillNo);

        /// <summary>
        /// 刪除
        /// </summary>
        /// <param name="pickingInfo"></param>
        void Delete(PickingInfo pickingInfo);

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="list"></param>
        void UpdateBatch(IList<PickingInfo> list);

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="list"></param>
        void Update(PickingInfo list);

        /// <summary>
        /// 获取本次未上传取件列表
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        IList<PickingInfo> PickingInfoList(string waybillNo);

        /// <summary>
        /// 批量保存
        /// </summary>
        /// <param name="pickingInfo"></param>
        /// <returns></returns>
        bool StoreList(List<PickingInfo> pickingInfo);
    }
}

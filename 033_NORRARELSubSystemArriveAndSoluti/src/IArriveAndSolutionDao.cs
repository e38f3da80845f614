/*
 * Declares the storage operations this module needs for the combined arrival-and-unloading
 * records. Records can be addressed either by a sample StartCarInfo or by a waybill number; what
 * each operation actually does depends on the implementation.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.ArriveAndSolution
{
    /// <summary>
    /// FindList takes a StartCarInfo as its query, while ExistWaybillNo and
    /// ArriveAndSolutionInfoList take only a waybill number. Update and UpdateBatch write back
    /// changed records, such as those whose status has been set after a server call.
    /// </summary>
    public interface IArriveAndSolutionDao 
    {
        /// <summary>
        /// 保存解车信息。
        /// </summary>
        /// <param name="startCarInfo"></param>
        /// <returns></returns>
        bool Store(StartCarInfo startCarInfo);

        /// <summary>
        /// 查询解车list
        /// </summary>
        /// <param name="soluCarInfo"></param>
        /// <returns></returns>
        IList<StartCarInfo> FindList(StartCarInfo soluCarInfo);
        /// <summary>
        /// 查询运单是检测是否存在，true存在，false不存在
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        bool ExistWaybillNo(string waybillNo);

        /// <summary>
        /// 删除解车记录
        /// </summary>
        /// <param name="soluCarInfo"></param>
        void Delete(StartCarInfo soluCarInfo);

        /// <summary>
        /// 批量解车修改
        /// </summary>
        /// <param name="list"></param>
        void  UpdateBatch(IList<StartCarInfo> list);
        /// <summary>
        /// 修改解合一实体
        /// </summary>
        /// <param name="list"></param>
        void  Update(StartCarInfo list);
        /// <summary>
        /// 获取解合一
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        IList<StartCarInfo> ArriveAndSolutionInfoList(string waybillNo);
    }
}

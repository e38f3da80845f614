using System.Collections.Generic;
using NORRAREL.SubSystem.Service.Contract.Model;
namespace NORRAREL.SubSystem.TruckStart
{
    /// <summary>
    /// 发车扫描
    /// </summary>
    public interface IStartCarDao
    {
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="arriveCarInfo"></param>
        /// <returns></returns>
        bool Store(StartCarInfo arriveCarInfo);

        /// <summary>
        /// 批量修改
        /// </summary>
        /// <param name="list"></param>
        void Update(IList<StartCarInfo> list);

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="carInfo"></param>
        void UpdateSingle(StartCarInfo carInfo);

        /// <summary>
        /// 根据条码查询
        /// </summary>
        /// <param name="waybillNo"></param>
        StartCarInfo FindStartCarInfobyNo(string waybillNo);

        /// <summary>
        /// 根据名称校验是否已发车
        /// </summary>
        /// <param name="containerNo"></param>
        /// <returns></returns>
        bool ExistContainerNo(string containerNo);

        /// <summary>
        /// 查询发车数据
        /// </summary>
        /// <param name="trim"></param>
        /// <returns></returns>
        IList<StartCarInfo> SearchStartCarInfoList(string trim);
    }
}

/*
 * Defines the local store for truck-loading scans, kept as detail rows per waybill and header rows
 * per truck tag. UpCarDao is the implementation shown.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TruckLoading
{
    /// <summary>
    /// 出港上车扫描本地数据
    /// </summary>
    public interface IUpCarDao
    {
        bool ExistWaybillNo(string waybillNo);

        IList<UpCarInfo> FindList(string waybillNo);

        bool Store(UpCarInfo entity);

        bool AddUpCarInfoList(List<UpCarInfo> list);

        /// <summary>
        /// 车签主记录（按车签、网点）
        /// </summary>
        IList<UpCarInfo> UpCarMainInfo(UpCarInfo entity);

        void UpdateMain(UpCarInfo entity);

        /// <summary>
        /// Only the upload status, time and result of the given records are written.
        /// </summary>
        void Update(IList<UpCarInfo> list);

        void Delete(UpCarInfo entity);

        void DeleteWhere(Expression<Func<UpCarInfo, bool>> expression);
    }
}

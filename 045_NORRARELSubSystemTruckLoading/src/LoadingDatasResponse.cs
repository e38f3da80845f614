/*
 * One page of loading query results, holding both loaded and not-yet-loaded parcels along with the
 * paging state.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TruckLoading
{
    /// <summary>
    /// Neither list is initialised here, so either may be null when the sender leaves it unset.
    /// </summary>
    public class LoadingDatasResponse
    {
        /// <summary>
        /// 已上车件数据
        /// </summary>
        public List<UpCarInfo> LoadList { get; set; }

        /// <summary>
        /// 是否最后一页
        /// </summary>
        public bool IsLastPage { get; set; }
        /// <summary>
        /// 当前页
        /// </summary>
        public int CurrPage { get; set; }

        /// <summary>
        /// 未上车件数据
        /// </summary>
        public List<UpCarInfo> WantedList { get; set; }
    }
}

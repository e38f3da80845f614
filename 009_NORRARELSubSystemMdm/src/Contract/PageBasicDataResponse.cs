/*
 * Adds a TotalNum count to the basic data response for paged results.
 */
namespace NORRAREL.SubSystem.Mdm.Contract
{
    public class PageBasicDataResponse<T> : BasicDataResponse<T>
    {
        /// <summary>
        /// 总数量
        /// </summary>
        public int TotalNum { get; set; }
    }
}

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 分页获取基础数据响应类
    /// </summary>
    public class PageBasicDataResponse<T> : BasicDataResponse<T>
    {
        /// <summary>
        /// 总记录数
        /// </summary>
        public int TotalNum { get; set; }
    }
}

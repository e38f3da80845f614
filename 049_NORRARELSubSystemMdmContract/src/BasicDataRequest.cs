namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 获取基础数据请求类
    /// </summary>
    public class BasicDataRequest
    {
        /// <summary>
        /// 获取记录数
        /// </summary>
        public int RowNum { get; set; }

        /// <summary>
        /// 机构代码
        /// </summary>
        public string OrgCode { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        public long? VersionNo { get; set; }
    }
}

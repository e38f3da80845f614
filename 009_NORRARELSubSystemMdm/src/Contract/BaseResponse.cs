namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 基础接口响应对象
    /// </summary>
    public abstract class BaseResponse
    {
        /// <summary>
        /// 错误信息
        /// </summary>
        public string FailMessage { get; set; }
        /// <summary>
        /// 有无下一页数据
        /// </summary>
        public int HavaNextPage { get; set; }
        /// <summary>
        /// 返回值
        /// </summary>
        public int RetVal { get; set; }
    }
}

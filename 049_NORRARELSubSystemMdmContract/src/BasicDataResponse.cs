using System.Collections.Generic;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 获取基础数据响应类
    /// </summary>
    public class BasicDataResponse<T>
    {
        /// <summary>
        /// 数据
        /// </summary>
        public List<T> Data { get;  set; }

        /// <summary>
        /// 响应代码
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// 响应提示信息
        /// </summary>
        public string Message { get; set; }
    }
}

/*
 * Generic response carrying a list of records of type T, plus a numeric Code and a Message.
 */
using System.Collections.Generic;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 基础数据响应对象
    /// </summary>
    public class BasicDataResponse<T>
    {
        /// <summary>
        /// 基础数据
        /// </summary>
        public List<T> Data { get; set; }
        public int Code { get; set; }
        public string Message { get; set; }
    }
}

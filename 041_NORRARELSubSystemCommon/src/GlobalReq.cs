/*
 * ExpRequest pairs a business type string with a content payload of any type T, and NONE is an
 * empty class with a public parameterless constructor.
 */
using System;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.Common
{
    public class NONE
    {
        public NONE() {}
    }
    /// <summary>
    /// 封装取值请求对象
    /// </summary>
    public class ExpRequest<T>
    {
        /// <summary>
        /// 业务类型
        /// </summary>
        public string Type { get; set; }

        ///<summary>
        /// 根据具体的需求传入相应的请求接口，int、string、list等等
        ///</summary> 
        public T Content { get; set; }
    }
}

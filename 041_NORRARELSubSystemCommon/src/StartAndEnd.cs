/*
 * Holds a start and end value of any type and reports whether they are equal.
 */
using System;

namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// 通用的表示起始结束的一个泛型实体类
    /// </summary>
    /// <typeparam name="T">包装的类型</typeparam>
    public class StartAndEnd<T>
    {
        /// <summary>
        /// 始
        /// </summary>
        public T Start { get; set; }

        /// <summary>
        /// 止
        /// </summary>
        public T End { get; set; }

        /// <summary>
        /// 是否相等
        /// </summary>
        public bool IsEqual
        {
            // object.Equals handles a null Start or End for reference types.
            get { return object.Equals(Start, End); }
        }
    }
}

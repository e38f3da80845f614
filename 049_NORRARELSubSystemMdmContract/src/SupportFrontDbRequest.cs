/*
 * Generic envelope that pairs a Type string with a payload Content of any type T.
 */
namespace NORRAREL.SubSystem.Mdm.Contract
{
    public class SupportFrontDbRequest<T>
    {
        /// <summary>
        /// 类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        public T Content { get; set; }
    }
}

/*
 * What a print button of the bill-printing views does with the report: send it to the printer or
 * show the preview.
 */
namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// 打印操作类型
    /// </summary>
    public enum PrintOPTypeEnum
    {
        /// <summary>
        /// 打印
        /// </summary>
        Print,
        /// <summary>
        /// 预览
        /// </summary>
        Preview,
    }
}

/*
 * The two ways a document is output: print (1) or preview (2).
 */
namespace NORRAREL.SubSystem.Model.Printer
{
    /// <summary>
    /// 单据打印方式：直接打印或预览
    /// </summary>
    public enum PrintOPTypeEnum
    {
        Print = 1,
        Preview = 2
    }
}

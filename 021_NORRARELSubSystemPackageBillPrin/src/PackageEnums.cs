/*
 * The kinds of bag label the view lists and prints: the way the bag was built (the PackageType
 * the backend takes by member name) and the product, whose number is the radio group's value.
 * A label of an air bag (HK) or of a YZD product carries the description as its watermark.
 */
using NORRAREL.Framework.Utility;

namespace NORRAREL.SubSystem.PackageBillPrinter
{
    /// <summary>
    /// 建包类型
    /// </summary>
    public enum PackageTimeTypeEnum
    {
        [EnumDescription("自动建包")]
        PackagedAuto,
        [EnumDescription("手动建包")]
        PackagedManual,
        [EnumDescription("航空")]
        HK,
    }

    /// <summary>
    /// 产品类型
    /// </summary>
    public enum PackageProductTypeEnum
    {
        [EnumDescription("普通")]
        Normal = 0,
        YZD = 1,
    }
}

namespace NORRAREL.Framework.Consts
{
    /// <summary>
    /// 界面常用文本
    /// </summary>
    public static class ConstString
    {
        public const string 请选择 = "请选择";
    }

    /// <summary>
    /// 快件内容类型
    /// </summary>
    public static class ExpressContentConst
    {
        /// <summary>
        /// 包裹
        /// </summary>
        public const string PKG = "PKG";
    }

    /// <summary>
    /// 开关取值
    /// </summary>
    public static class InspectConstant
    {
        public const string YES = "YES";
    }
}

using NORRAREL.Framework.Utility;

namespace NORRAREL.SubSystem.Signature
{
    /// <summary>
    /// 签收类型
    /// </summary>
    public enum SignatureType
    {
        /// <summary>
        /// 正常签收
        /// </summary>
        [EnumDescription("正常签收")]
        Sucess = 1,

        /// <summary>
        /// 异常签收
        /// </summary>
        [EnumDescription("异常签收")]
        Fail = 2,
    }
}

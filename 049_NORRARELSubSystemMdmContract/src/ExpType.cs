/*
 * Item levels from a single piece up to a vehicle, with values 10 to 40 in steps of 10; 0 is not a
 * member.
 */
using NORRAREL.Framework.Utility;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 业务类型
    /// </summary>
    public enum ExpType
    {
        [EnumDescription("件")]
        件 = 10,

        /// <summary>揽收件（024 的名称）</summary>
        E_Commerce_Express = 件,

        [EnumDescription("包")]
        包 = 20,

        [EnumDescription("笼")]
        笼 = 30,

        [EnumDescription("车")]
        车 = 40
    }
}

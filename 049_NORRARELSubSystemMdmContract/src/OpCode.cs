/*
 * Enumerates scan operation codes, with Chinese member names and matching EnumDescription texts.
 * Values group by hundreds: 1xx covers building, loading and unloading bags, cages and vehicles,
 * and 2xx covers problem, wanted and airline handover scans. 3xx is pickup and binding, 5xx
 * weighing and international transit, 7xx delivery and signing, and 9xx international and hold
 * scans. ContentOpCode keeps a subset of these values.
 */
using NORRAREL.Framework.Utility;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 操作类型
    /// </summary>
    public enum OpCode
    {
        /// <summary>
        /// The number is the code itself, so a stored or transmitted integer such as 119 casts back
        /// to 封包扫描. Changing a value breaks that mapping.
        /// </summary>
        [EnumDescription("建包签扫描")]
        建包签扫描 = 110,

        [EnumDescription("装件入包扫描")]
        装件入包扫描 = 111,

        [EnumDescription("从包中删除扫描")]
        从包中删除扫描 = 112,

        [EnumDescription("封包扫描")]
        封包扫描 = 119,

        [EnumDescription("建笼签扫描")]
        建笼签扫描 = 120,

        [EnumDescription("装件入笼扫描")]
        装件入笼扫描 = 121,

        [EnumDescription("从笼中删除扫描")]
        从笼中删除扫描 = 122,

        [EnumDescription("封签扫描")]
        封签扫描 = 129,

        [EnumDescription("建车签扫描")]
        建车签扫描 = 130,

        [EnumDescription("装件入车扫描")]
        装件入车扫描 = 131,

        [EnumDescription("从车中删除扫描")]
        从车中删除扫描 = 132,

        [EnumDescription("建航空发货车签")]
        建航空发货车签 = 135,

        [EnumDescription("航空发货扫描")]
        航空发货扫描 = 136,

        [EnumDescription("封车扫描")]
        封车扫描 = 139,
        
        [EnumDescription("发车扫描")]
        发车扫描 = 140,

        [EnumDescription("留仓件入扫描")]
        留仓件入扫描 = 150,

        [EnumDescription("留仓件出扫描")]
        留仓件出扫描 = 155,

        [EnumDescription("到车扫描")]
        到车扫描 = 160,

        [EnumDescription("解封车扫描")]
        解封车扫描 = 170,

        [EnumDescription("下车扫描")]
        下车扫描 = 171,

        [EnumDescription("建航空提货车签")]
        建航空提货车签 = 175,

        [EnumDescription("航空提货扫描")]
        航空提货扫描 = 176,

        [EnumDescription("解包签扫描")]
        解包签扫描 = 180,

        [EnumDescription("拆包扫描")]
        拆包扫描 = 181,

        [EnumDescription("抽件扫描")]
        抽件扫描 = 185,

        [EnumDescription("解笼签扫描")]
        解笼签扫描 = 190,

        [EnumDescription("拆笼扫描")]
        拆笼扫描 = 191,

        [EnumDescription("问题件发布扫描")]
        问题件发布扫描 = 200,

        [EnumDescription("问题件处理发出扫描")]
        问题件处理发出扫描 = 210,

        [EnumDescription("通缉件发布扫描")]
        通缉件发布扫描 = 220,

        [EnumDescription("通缉件处理扫描")]
        通缉件处理扫描 = 221,

        /// <summary>
        /// Codes 230 and 231 share one description and differ only by the suffixes 1 and 2, as do
        /// 235/236, 510 to 512, and 520/521. Looking a member up by its description text cannot
        /// tell them apart.
        /// </summary>
        [EnumDescription("航空交接发出扫描")]
        航空交接发出扫描1 = 230,

        [EnumDescription("航空交接发出扫描")]
        航空交接发出扫描2 = 231,

        [EnumDescription("航空交接收入扫描")]
        航空交接收入扫描1 = 235,

        [EnumDescription("航空交接收入扫描")]
        航空交接收入扫描2 = 236,

        [EnumDescription("揽收扫描")]
        揽收扫描 = 310,

        [EnumDescription("业务员收件")]
        业务员收件 = 311,

        [EnumDescription("底单扫描")]
        底单扫描 = 320,

        [EnumDescription("回单绑定扫描")]
        回单绑定扫描 = 330,

        [EnumDescription("订单绑定扫描")]
        订单绑定扫描 = 331,

        [EnumDescription("直客绑定")]
        直客绑定 = 332,

        [EnumDescription("代取件扫描")]
        代取件扫描 = 340,

        [EnumDescription("地磅称重扫描")]
        地磅称重扫描1 = 510,

        [EnumDescription("地磅称重扫描")]
        地磅称重扫描2 = 511,

        [EnumDescription("地磅称重扫描")]
        地磅称重扫描3 = 512,

        [EnumDescription("中转国际件收入扫描")]
        中转国际件收入扫描1 = 520,

        [EnumDescription("中转国际件收入扫描")]
        中转国际件收入扫描2 = 521,

        [EnumDescription("派件扫描")]
        派件扫描 = 710,

        [EnumDescription("准备派送")]
        准备派送 = 711,

        [EnumDescription("换单扫描")]
        换单扫描 = 720,

        [EnumDescription("国际件换单")]
        国际件换单 = 729,
        [EnumDescription("回单核销扫描")]
        回单核销扫描 = 730,

        [EnumDescription("正常签收录入扫描")]
        正常签收录入扫描 = 740,

        [EnumDescription("失败签收录入扫描")]
        失败签收录入扫描 = 741,

        [EnumDescription("PDA正常签收扫描")]
        PDA正常签收扫描 = 745,

        [EnumDescription("PDA异常签收扫描")]
        PDA异常签收扫描 = 746,

        [EnumDescription("签单返回扫描")]
        签单返回扫描 = 750,

        [EnumDescription("国际部出口件收入扫描")]
        国际部出口件收入扫描 = 910,

        [EnumDescription("国际部出口件发出扫描")]
        国际部出口件发出扫描 = 920,

        [EnumDescription("国际部进口揽收扫描")]
        国际部进口揽收扫描 = 930,

        [EnumDescription("航空安检扣件扫描")]
        航空安检扣件扫描 = 950,

        [EnumDescription("海关扣件扫描")]
        海关扣件扫描 = 960,

        /// <summary>
        /// From here on the values are out of numeric order (767, 835, 773, 169, 759, 758), so
        /// declaration order is not code order; 169 belongs with the 1xx vehicle scans.
        /// </summary>
        [EnumDescription("海外派件")]
        海外派件 = 767,
        [EnumDescription("退回件扫描")]
        退回件扫描 = 835,
        [EnumDescription("航班到达保税区")]
        航班到达保税区 = 773,
        [EnumDescription("解车扫描")]
        解车扫描 = 169,
        [EnumDescription("客户自提")]
        客户自提 = 759,
        /// <summary>
        /// New codes may go anywhere, but C# accepts two members with the same value without error,
        /// so each new number must be checked against the whole list.
        /// </summary>
        [EnumDescription("驿站外派")]
        驿站外派 = 758,

        // The names the views and uploaders use for the codes above: the bag check and the
        // package records carry 110, the items put into a bag 111.
        Package = 建包签扫描,
        BuildPackage = 建包签扫描,
        DP110 = 建包签扫描,
        DP111 = 装件入包扫描,
        包装扫描 = 建包签扫描,
        EnvelopeLoadingScan1 = 建包签扫描,
        EnvelopeLoadingScan2 = 装件入包扫描
      


    }
}

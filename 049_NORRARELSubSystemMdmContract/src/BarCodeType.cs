/*
 * Enumerates the barcode kinds a scan can be classified as, each tagged with an EnumDescription
 * text for display. Values run from 0 to 29 with no gaps, so a stored integer maps straight back
 * to one member.
 */
using NORRAREL.Framework.Utility;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 条码类型
    /// </summary>
    public enum BarCodeType
    {
        /// <summary>
        /// 0 is also default(BarCodeType), so an unset field of this type reads as BillCode rather
        /// than UnKnow.
        /// </summary>
        [EnumDescription("普通面单")]
        BillCode = 0,

        [EnumDescription("到付运单")]
        DBillCode = 1,

        [EnumDescription("民航运单")]
        MhBillCode = 2,

        [EnumDescription("回单")]
        ReturnBillCode = 3,

        [EnumDescription("包签号条码")]
        Bag = 4,

        [EnumDescription("笼签号条码")]
        Cage = 5,

        [EnumDescription("车签号条码")]
        Car = 6,

        [EnumDescription("服务方式条码")]
        ServiceBarcode = 7,

        [EnumDescription("快件类型条码")]
        ExpressTypeBarcode = 8,

        [EnumDescription("派件时效条码")]
        DeliverTimeBarcode = 9,

        [EnumDescription("业务类型条码")]
        BusinessTypeBarcode = 10,

        [EnumDescription("网点条码")]
        Station = 11,

        [EnumDescription("直客条码")]
        Customer = 12,

        [EnumDescription("职员条码")]
        Employee = 13,

        [EnumDescription("币别条码")]
        MoneyBarcode = 14,

        [EnumDescription("快件状态条码")]
        ExpressStatus = 15,

        [EnumDescription("结算方式条码")]
        SettleBarcode = 16,

        [EnumDescription("运输方式条码")]
        Transport = 17,

        [EnumDescription("车辆信息条码")]
        CarInfoCode = 18,

        [EnumDescription("签单返回条码")]
        SignatureCode = 19,

        [EnumDescription("铅封号")]
        Seal = 20,

        [EnumDescription("线路编号")]
        LineNo = 21,

        [EnumDescription("频次编号")]
        FrequencyNo = 22,

        [EnumDescription("销售时效类型(对外)")]
        SalesTimeType = 23,

        [EnumDescription("驾驶员编号")]
        Driver = 24,

        [EnumDescription("操作频次编号")]
        OpFrequencyNo = 25,

        [EnumDescription("同行件大类")]
        SameCategory = 26,

        [EnumDescription("货代")]
        GoodsLoan=27,

        [EnumDescription("承运商")]
        Carrier=28,
       
        /// <summary>
        /// UnKnow is the last value, 29. A kind added after it takes 30 unless given another
        /// number, and renumbering existing members changes what stored integers mean.
        /// </summary>
        [EnumDescription("未知")]
        UnKnow = 29

    }

}

/*
 * Enumerates the barcode kinds a scan can be classified as, each tagged with an EnumDescription
 * text for display. Values 0 to 29 are the kinds BarcodeHelper returns. The views name the same
 * kinds in their own words: each such name is an alias with the value of the kind BarcodeHelper
 * returns for that code; where one switch lists several waybill names, they take the different
 * waybill kinds BarcodeHelper returns. Kinds no scan rule classifies have values from 30 on.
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
        /// UnKnow is 29; the kinds after it take 30 on. Renumbering existing members changes what
        /// stored integers mean.
        /// </summary>
        [EnumDescription("未知")]
        UnKnow = 29,

        // Kinds no scan rule classifies.
        MaterialCode = 30,
        TransferCode = 31,
        RepairCode = 32,
        RebackCode = 33,
        BatchMaterial = 34,
        ShortCode = 35,
        ForeignShortCode = 36,
        OrderCode = 37,
        OuterWaybillNo = 38,
        NorrarelMainWaybillNo = 39,
        NorrarelBranchWaybillNo = 40,
        WaybillNoDz = 41,
        WaybillNoCc = 42,
        ENS = 43,
        ENA = 44,
        ENE = 45,
        ENAB = 46,
        EMS = 47,
        FLT自动分拣 = 48,
        Echo = 49,
        Code128 = 50,
        RedUndelivery = 51,

        // The names the views use for the kinds above.
        Waybill = BillCode,
        WayBill = BillCode,
        WaybillNo = BillCode,
        WaybillCode = BillCode,
        YellowCard = BillCode,
        大网运单 = BillCode,
        圆通单证条码 = BillCode,
        BarCode_25_N_SELF = BillCode,
        Bill = DBillCode,
        CareWaybill = DBillCode,
        OfflineWaybillCode = DBillCode,
        BlueCard = DBillCode,
        YTDbill = DBillCode,
        小网运单 = DBillCode,
        BarCode_25_N = DBillCode,
        WAYBILLNO = MhBillCode,
        TrunkWaybillCode = MhBillCode,
        WhiteCard = MhBillCode,
        ThirdWaybillNo = MhBillCode,
        其它快递条码 = MhBillCode,
        大物分运单 = MhBillCode,
        Return = ReturnBillCode,
        refund = ReturnBillCode,
        BackWaybillNo = ReturnBillCode,
        ReverseWayBill = ReturnBillCode,
        回单编号 = ReturnBillCode,
        StandardWaybillCode = SignatureCode,
        Receipt = SignatureCode,
        签单返还件 = SignatureCode,
        MergeWaybill = SameCategory,
        ThirdPartyWaybillCode = SameCategory,
        PackageNo = Bag,
        BagCode = Bag,
        ContainerCode = Bag,
        BoxOrContainerCode = Bag,
        ContainerBaggingCode = Bag,
        FP = Bag,
        FW = Cage,
        HDKD = Car,
        CarSign = Car,
        CarSignNo = Car,
        CarTagZZ = Car,
        ExpressNumber = Car,
        集包条码 = Car,
        转运中心集包袋 = Car,
        CarNum = CarInfoCode,
        LeadSeal = Seal,
        Org = Station,
        OrgCode = Station,
        Site = Station,
        XDM = Station,
        BagPullCode = Station,
        DispatchingOffice = Station,
        网点部门编号 = Station,
        CustomerCode = Customer,
        CustomerBarCode = Customer,
        BGM = Customer,
        DispatchingOfficeOne = Customer,
        客户编号 = Customer,
        Other = Employee,
        EmpCode = Employee,
        EmpBarCode = Employee,
        OPC = Employee,
        QualityRank = Employee,
        员工代码 = Employee,
        收派员编号 = Employee,
        LineCode = LineNo,
        LLB = LineNo,
        线路 = LineNo,
        中心班车班次 = FrequencyNo,
        DC = Driver,
        EMS条码 = EMS,
        邮政EMS = EMS,
        Unknown = UnKnow,
        Others = UnKnow,
        None = UnKnow,
        Default = UnKnow,
        TongJi = UnKnow,
        LDCode = UnKnow,
        XkmBarCode = UnKnow,
        不明条码 = UnKnow,
        未识别 = UnKnow

    }

}

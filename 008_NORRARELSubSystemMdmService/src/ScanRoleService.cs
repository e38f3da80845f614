/*
 * Catalogue of barcode scan types used by the master-data client, with each numeric type code
 * paired with the display name that goes with it. Each pair is a code field and a matching value
 * field, and callers read them directly as static members. Nothing here computes or changes state.
 */
using System;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Mdm.Client;

namespace NORRAREL.SubSystem.Mdm.Service
{
    /// <summary>
    /// 条码管理业务处理类
    /// </summary>

    public static class ScanRoleService
    {
        #region 条码管理类型编码
        /// <summary>
        ///【CODE0001——普通面单,CODE0002——包签号条码,CODE0003——笼签号条码，CODE0004——车签号条码，CODE0005——服务方式条码
        /// 【CODE0006——快件类型条码,CODE0007——派件时效条码,CODE0009——业务类型条码,CODE0010——网点条码
        /// 【CODE0011——直客条码,CODE0012——职员条码,CODE0013——币别条码,CODE0014——快件状态条码，
        /// 【CODE0015——结算方式条码，CODE0017——运输方式条码，CODE0018——车辆信息条码
        /// 【CODE0019——签单返回条码
        /// 【CODE0020——铅封号
        /// 【CODE0021——线路编号
        /// 【CODE0022——频次编号
        /// 【CODE0024——对外销售时效
        /// 【CODE0025——驾驶员档案编号
        /// 【CODE0026——操作频次
        /// 【CODE0027——同行件规则
        /// 【CODE0028——货代
        /// 【CODE0029——承运商
        /// </summary>
        public static String SCAN_TYPE_WAYBILL_TYPE = "CODE0001";
        /// <summary>
        /// Each code field has a companion field whose name adds _VALUE; that companion holds the
        /// Chinese display name shown for the code.
        /// </summary>
        public static String SCAN_TYPE_WAYBILL_TYPE_VALUE = "普通面单";

        public static String SCAN_TYPE_PACKAGE_SEAL_TYPE = "CODE0002";
        public static String SCAN_TYPE_PACKAGE_SEAL_TYPE_VALUE = "包签号条码";

        public static String SCAN_TYPE_CAGE_SEAL_TYPE = "CODE0003";
        public static String SCAN_TYPE_CAGE_SEAL_TYPE_VALUE = "笼签号条码";

        public static String SCAN_TYPE_VEHICLE_SEAL_TYPE = "CODE0004";
        public static String SCAN_TYPE_VEHICLE_SEAL_TYPE_VALUE = "车签号条码";

        public static String SCAN_TYPE_SERVICE_TYPE = "CODE0005";
        public static String SCAN_TYPE_SERVICE_TYPE_VALUE = "服务方式条码";

        public static String SCAN_TYPE_EXPRESS_TYPE = "CODE0006";
        public static String SCAN_TYPE_EXPRESS_TYPE_VALUE = "快件类型条码";

        public static String SCAN_TYPE_EXPRESS_EFFECTIVENESS_TYPE = "CODE0007";
        public static String SCAN_TYPE_EXPRESS_EFFECTIVENESS_TYPE_VALUE = "派件时效条码";

        public static String SCAN_TYPE_BUSINESS_TYPE = "CODE0009";
        public static String SCAN_TYPE_BUSINESS_TYPE_VALUE = "业务类型条码";

        /// <summary>
        /// CODE0010 is the network-site barcode, the scan type that identifies an outlet.
        /// </summary>
        public static String SCAN_TYPE_ORG_NET = "CODE0010";
        public static String SCAN_TYPE_ORG_NET_VALUE = "网点条码";

        public static String SCAN_TYPE_DIRECT_CUSTOMER_TYPE = "CODE0011";
        public static String SCAN_TYPE_DIRECT_CUSTOMER_TYPE_VALUE = "直客条码";

        public static String SCAN_TYPE_EMPLOYEE_TYPE = "CODE0012";
        public static String SCAN_TYPE_EMPLOYEE_TYPE_VALUE = "职员条码";

        public static String SCAN_TYPE_MONEY_TYPE = "CODE0013";
        public static String SCAN_TYPE_MONEY_TYPE_VALUE = "币别条码";

        public static String SCAN_TYPE_EXPRESS_STATUS_TYPE = "CODE0014";
        public static String SCAN_TYPE_EXPRESS_STATUS_TYPE_VALUE = "快件状态条码";


        /// <summary>
        /// Names in this group contain a double underscore as written, so callers must spell them
        /// exactly that way.
        /// </summary>
        public static String SCAN_TYPE__SETTLE_METHOD_TYPE = "CODE0015";
        public static String SCAN_TYPE__SETTLE_METHOD_TYPE_VALUE = "结算方式条码";

        public static String SCAN_TYPE__TRANSPORT_METHOD_TYPE = "CODE0017";
        public static String SCAN_TYPE__TRANSPORT_METHOD_TYPE_VALUE = "运输方式条码";

        public static String SCAN_TYPE_VEHICLE_INFO_TYPE = "CODE0018";
        public static String SCAN_TYPE_VEHICLE_INFO_TYPE_VALUE = "车辆信息条码";

        /// <summary>
        /// CODE0019 marks the barcode for returning a signed receipt.
        /// </summary>
        public static String SCAN_TYPE_SIGN_BACK_TYPE = "CODE0019";
        public static String SCAN_TYPE_SIGN_BACK_TYPE_VALUE = "签单返回条码";

        /// <summary>
        /// From CODE0020 onward the display names drop the 条码 suffix that the earlier entries
        /// carry.
        /// </summary>
        public static String SCAN_TYPE_LEAD_SEAL_TYPE = "CODE0020";
        public static String SCAN_TYPE_LEAD_SEAL_TYPE_VALUE = "铅封号";

        public static String SCAN_TYPE__TRANSPORT_WAY_TYPE = "CODE0021";
        public static String SCAN_TYPE__TRANSPORT_WAY_TYPE_VALUE = "线路编号";

        public static String SCAN_TYPE__FREQUENCY_TYPE = "CODE0022";
        public static String SCAN_TYPE__FREQUENCY_TYPE_VALUE = "频次编号";

        /// <summary>
        /// The display string here reads 销售时效类型(对外), not the wording used in the class summary.
        /// Callers get the field value.
        /// </summary>
        public static String SCAN_TYPE_OUTER_EFFECTIVE_TYPE = "CODE0024";
        public static String SCAN_TYPE_OUTER_EFFECTIVE_TYPE_VALUE = "销售时效类型(对外)";

        public static String SCAN_TYPE_DRIVER_TYPE = "CODE0025";
        public static String SCAN_TYPE_DRIVER_TYPE_VALUE = "驾驶员编号";

        /// <summary>
        /// This value field is named SCAN_TYPE_OP_FREQUENCY_VALUE, without the _TYPE segment the
        /// other pairs use.
        /// </summary>
        public static String SCAN_TYPE_OP_FREQUENCY_TYPE = "CODE0026";
        public static String SCAN_TYPE_OP_FREQUENCY_VALUE = "操作频次编号";

        /// <summary>
        /// CODE0027 is shown as 同行件大类 even though the summary lists it as 同行件规则.
        /// </summary>
        public static String SCAN_TYPE_COLLEAGUE_WAYBILL_TYPE = "CODE0027";
        public static String SCAN_TYPE_COLLEAGUE_WAYBILL_TYPE_VALUE = "同行件大类";

        public static String SCAN_TYPE_INT_FORWARDER_TYPE = "CODE0028";
        public static String SCAN_TYPE_INT_FORWARDER_TYPE_VALUE = "货代";

        /// <summary>
        /// CODE0029, the carrier type, is the highest code in the catalogue.
        /// </summary>
        public static String SCAN_TYPE_INT_CARRIER_TYPE = "CODE0029";
        public static String SCAN_TYPE_INT_CARRIER_TYPE_VALUE = "承运商";
        #endregion
    }
}

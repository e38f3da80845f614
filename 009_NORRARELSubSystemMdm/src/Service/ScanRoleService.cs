/*
 * Holds the scan type codes used to classify barcodes, each paired with a Chinese display label,
 * as public static string fields with no logic.
 */
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.Mdm.Service
{
    /// <summary>
    /// Each pair is a field carrying a code of the form "CODE" plus four digits and a matching
    /// ..._VALUE field carrying its label. The fields are static but neither readonly nor const, so
    /// any code can reassign them at run time.
    /// </summary>
    public static class ScanRoleService
    {
        /// <summary>
        /// The label for CODE0001 reads as plain waybill; the next three pairs cover the package,
        /// cage and vehicle seal barcodes.
        /// </summary>
        public static string SCAN_TYPE_WAYBILL_TYPE = "CODE0001";

        public static string SCAN_TYPE_WAYBILL_TYPE_VALUE = "普通面单";

        public static string SCAN_TYPE_PACKAGE_SEAL_TYPE = "CODE0002";

        public static string SCAN_TYPE_PACKAGE_SEAL_TYPE_VALUE = "包签号条码";

        public static string SCAN_TYPE_CAGE_SEAL_TYPE = "CODE0003";

        public static string SCAN_TYPE_CAGE_SEAL_TYPE_VALUE = "笼签号条码";

        public static string SCAN_TYPE_VEHICLE_SEAL_TYPE = "CODE0004";

        public static string SCAN_TYPE_VEHICLE_SEAL_TYPE_VALUE = "车签号条码";

        public static string SCAN_TYPE_SERVICE_TYPE = "CODE0005";

        public static string SCAN_TYPE_SERVICE_TYPE_VALUE = "服务方式条码";

        public static string SCAN_TYPE_EXPRESS_TYPE = "CODE0006";

        public static string SCAN_TYPE_EXPRESS_TYPE_VALUE = "快件类型条码";

        public static string SCAN_TYPE_EXPRESS_EFFECTIVENESS_TYPE = "CODE0007";

        public static string SCAN_TYPE_EXPRESS_EFFECTIVENESS_TYPE_VALUE = "派件时效条码";

        public static string SCAN_TYPE_BUSINESS_TYPE = "CODE0009";

        public static string SCAN_TYPE_BUSINESS_TYPE_VALUE = "业务类型条码";

        public static string SCAN_TYPE_ORG_NET = "CODE0010";

        public static string SCAN_TYPE_ORG_NET_VALUE = "网点条码";

        public static string SCAN_TYPE_DIRECT_CUSTOMER_TYPE = "CODE0011";

        public static string SCAN_TYPE_DIRECT_CUSTOMER_TYPE_VALUE = "直客条码";

        public static string SCAN_TYPE_EMPLOYEE_TYPE = "CODE0012";

        public static string SCAN_TYPE_EMPLOYEE_TYPE_VALUE = "职员条码";

        public static string SCAN_TYPE_MONEY_TYPE = "CODE0013";

        public static string SCAN_TYPE_MONEY_TYPE_VALUE = "币别条码";

        public static string SCAN_TYPE_EXPRESS_STATUS_TYPE = "CODE0014";

        public static string SCAN_TYPE_EXPRESS_STATUS_TYPE_VALUE = "快件状态条码";

        /// <summary>
        /// The settlement, transport method, route and frequency pairs have a double underscore
        /// after SCAN_TYPE, and callers must use those names as written.
        /// </summary>
        public static string SCAN_TYPE__SETTLE_METHOD_TYPE = "CODE0015";

        public static string SCAN_TYPE__SETTLE_METHOD_TYPE_VALUE = "结算方式条码";

        public static string SCAN_TYPE__TRANSPORT_METHOD_TYPE = "CODE0017";

        public static string SCAN_TYPE__TRANSPORT_METHOD_TYPE_VALUE = "运输方式条码";

        public static string SCAN_TYPE_VEHICLE_INFO_TYPE = "CODE0018";

        public static string SCAN_TYPE_VEHICLE_INFO_TYPE_VALUE = "车辆信息条码";

        public static string SCAN_TYPE_SIGN_BACK_TYPE = "CODE0019";

        public static string SCAN_TYPE_SIGN_BACK_TYPE_VALUE = "签单返回条码";

        public static string SCAN_TYPE_LEAD_SEAL_TYPE = "CODE0020";

        public static string SCAN_TYPE_LEAD_SEAL_TYPE_VALUE = "铅封号";

        public static string SCAN_TYPE__TRANSPORT_WAY_TYPE = "CODE0021";

        public static string SCAN_TYPE__TRANSPORT_WAY_TYPE_VALUE = "线路编号";

        public static string SCAN_TYPE__FREQUENCY_TYPE = "CODE0022";

        public static string SCAN_TYPE__FREQUENCY_TYPE_VALUE = "频次编号";

        public static string SCAN_TYPE_OUTER_EFFECTIVE_TYPE = "CODE0024";

        public static string SCAN_TYPE_OUTER_EFFECTIVE_TYPE_VALUE = "销售时效类型(对外)";

        public static string SCAN_TYPE_DRIVER_TYPE = "CODE0025";

        public static string SCAN_TYPE_DRIVER_TYPE_VALUE = "驾驶员编号";

        /// <summary>
        /// The label field for CODE0026 is SCAN_TYPE_OP_FREQUENCY_VALUE, without the _TYPE segment
        /// that the other label names carry.
        /// </summary>
        public static string SCAN_TYPE_OP_FREQUENCY_TYPE = "CODE0026";

        public static string SCAN_TYPE_OP_FREQUENCY_VALUE = "操作频次编号";

        /// <summary>
        /// The last three pairs cover the peer-shipment category, freight forwarder and carrier
        /// codes.
        /// </summary>
        public static string SCAN_TYPE_COLLEAGUE_WAYBILL_TYPE = "CODE0027";

        public static string SCAN_TYPE_COLLEAGUE_WAYBILL_TYPE_VALUE = "同行件大类";

        public static string SCAN_TYPE_INT_FORWARDER_TYPE = "CODE0028";

        public static string SCAN_TYPE_INT_FORWARDER_TYPE_VALUE = "货代";

        public static string SCAN_TYPE_INT_CARRIER_TYPE = "CODE0029";

        public static string SCAN_TYPE_INT_CARRIER_TYPE_VALUE = "承运商";
    }
}

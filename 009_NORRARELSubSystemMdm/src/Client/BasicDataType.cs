/*
 * Enumerates the kinds of master data, such as scan rules, stations, employees, lines and
 * sort-desk configuration. Each kind carries a Chinese display text through EnumDescription.
 */
namespace NORRAREL.SubSystem.Mdm.Client
{
    using NORRAREL.Framework.Utility;

    /// <summary>
    /// Every member has an explicit value, 0 through 27 with no gaps, so reordering members leaves
    /// each number unchanged.
    /// </summary>
    public enum BasicDataType
    {
        [EnumDescription("条码规则")]SCAN_RULE = 0,
        [EnumDescription("组织建包规则")]BUILD_BAG_RULE = 1,
        [EnumDescription("大号段")]BIG_MATERIAL = 2,
        [EnumDescription("员工")]EMP = 3,
        [EnumDescription("数据字典")]DICT = 4,
        [EnumDescription("网点")]STATION = 5,
        [EnumDescription("网点附属信息")]STATION_ORG_ADD = 6,
        [EnumDescription("客户")]CUS = 7,
        [EnumDescription("问题大类")]BIG_PROBLEM = 8,
        [EnumDescription("问题小类")]SMALL_PROBLEM = 9,
        [EnumDescription("计费时效")]CHARGE_EFFECTIVE =10,
        [EnumDescription("线路")]LINE = 11,
        [EnumDescription("线路频次")]LINE_FREQUENCY = 12,
        [EnumDescription("线路路段")]LINE_SECTION = 13,
        [EnumDescription("组织业务规则")]ORG_BUSINESS_RULE = 14,
        [EnumDescription("特殊不校验")]SPECIAL_BILL = 15,
        [EnumDescription("网点关系绑定")]ORG_RELATION = 16,
        [EnumDescription("派件重量")]WEIGHT = 17,
        [EnumDescription("声音分拣")]VOICE_SORT = 18,
        /// <summary>
        /// A separate kind from SCAN_RULE with its own number, so the two are never confused when
        /// stored or compared.
        /// </summary>
        [EnumDescription("新条码规则")]THIRD_SCAN_RULE=19,
        [EnumDescription("加密因子")]ENCRYPT_RULE=20,
        [EnumDescription("摄像头信息")]CAMERA_INFO=21,
        [EnumDescription("OSD摄像头信息")]OSD_CAMERA_INFO=22,
        [EnumDescription("网点最大重量信息")]ORG_WEIGHT=23,
        [EnumDescription("智能柜配置")]SORTDESK_CONFIG=24,
        [EnumDescription("网点参数下载")]STATION_PARAMETER=25,
        [EnumDescription("环保袋建包配置")] CAN_BUILD_GREEN = 26,
        [EnumDescription("一段码分层配置")] FIRST_YARD_TAKING = 27,

    }
}

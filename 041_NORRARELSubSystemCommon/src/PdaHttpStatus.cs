/*
 * Defines the status codes exchanged with handheld scanners as strings. 200, 400 and 500 follow
 * their HTTP meanings, and the 6xx values report outcomes of parcel operations such as loading,
 * handover, signing and unloading.
 */
namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// Mixes static fields with three const fields at the end. A static field is read at run time
    /// and can even be reassigned by any code. A const value is copied by the compiler into every
    /// calling assembly, so changing one requires rebuilding those callers.
    /// </summary>
    public class PdaHttpStatus
    {
        /// <summary>
        /// 成功
        /// </summary>
        public static string SERVER_SUCCESS = "200";
        /// <summary>
        /// 服务端异常
        /// </summary>
        public static string SERVER_ERROR = "500";

        /// <summary>
        /// 客户端请求错误
        /// </summary>
        public static string REQUEST_ERROR = "400";

        /// <summary>
        /// 错误包含其他包裹
        /// </summary>
        public static string INCLUDED_OTHER_PKG = "601";
        /// <summary>
        /// 包裹已经装车
        /// </summary>
        public static string ALREDAY_LOAD = "602";
        /// <summary>
        /// 包裹已经被装其他车
        /// </summary>
        public static string ALREDAY_LOAD_OTHER_CAR = "603";
        /// <summary>
        /// 非预期订单状态错误，操作不成功
        /// </summary>
        public static string WANTED_STATUS = "604";
        /// <summary>
        /// 订单非已入围状态
        /// </summary>
        public static string NOT_IN_FLAG = "605";
        /// <summary>
        /// 空包
        /// </summary>
        public static string EMPTY_PKG = "606";
        /// <summary>
        /// 三段码非本网点
        /// </summary>
        public static string THREECODEANDEMPSTATUS = "607";
        /// <summary>
        /// 运单号为空
        /// </summary>
        public static string WAYBILLNO_NULL = "608";
        /// <summary>
        /// 快件已经交接
        /// </summary>
        public static string ISHANDON = "609";
        /// <summary>
        /// 快件没有交接
        /// </summary>
        public static string ISNOHANDON = "610";

        /// <summary>
        /// 面单已签收
        /// </summary>
        public static string ISSIGNATURE = "612";

        /// <summary>
        /// 快件已存在不同节点, 不能重复操作
        /// </summary>
        public static string RECORD_EXISTED = "613";

        /// <summary>
        /// 前置插入时失败
        /// </summary>
        public static string INSERTFRONTERROR = "614";

        /// <summary>
        /// The names from here on carry only their number. The values are unique but not
        /// contiguous: 611 and 634 to 639 do not appear.
        /// </summary>
        public static string NOTTAKING = "615";

        public static string OVERWARNINGMONEY = "616";
        /// <summary>
        /// 服务器与pda时间不匹配
        /// </summary>
        public static string SERVER_TIME_NOT_MATACHED = "617";
        public static string WEBSITE_NOT_MATACHED = "618";
        public static string NOT_IN_WEBSITE_LIST = "619";
        public static string CONTAINER_NO_IN_WEBSITE = "620";
        public static string WAYBILLNO_HAS_BEEN_OPREATED = "621";
        public static string WEIGHT_CAN_NOT_CHANGE = "622";
        public static string CONTAINER_HAS_BEEN_TRUCK = "623";
        public static string ONE_HOUR_LATER_DATA = "624";
        public static string MONEYREIND = "625";
        public static string CAN_NOT_DELETE = "626";
        public static string DUPLICATE_INBOUND_UNLOAD = "627";
        public static string DUPLICATE_OUTBOUND_UNLOAD = "628";

        public static string DUPLICATE_TAKING_OPS = "629";
        public static string DUPLICATE_PICKUP_OPS = "630";
        public static string UNLOADING = "631";
        public static string EMPTYCAR = "632";
        public static string UNSEALVEHICLE = "633";
        
        /// <summary>
        /// The codes jump to 640, 645, 650 and 655 to 657, so a range test cannot stand in for
        /// comparing against a named field.
        /// </summary>
        public static string PDA_LOW_VERSION = "640";
        public static string OVER_MAX_UPLOAD_TIMES = "645";

        public static string WRONG_SEND = "650";
        /// <summary>
        /// Being const, these three can serve as case labels in a switch, unlike the static fields
        /// above.
        /// </summary>
        public const string ErrorCode_CanNotTaking_Material = "655";
        public const string ErrorCode_CanNotTaking_DescCanNotSend = "656";
        public const string ErrorCode_PackageRouteError = "657";
        public PdaHttpStatus()
        {
        }
    }

  
}

/*
 * Collects the fixed code strings that select which data check an API query runs; callers pass one
 * of these constants by name instead of writing the code text.
 */
namespace BizEntity
{
    /// <summary>
    /// api可信数据查询类
    /// </summary>
    public static class ApiQueryType
    {
        /// <summary>
        /// 运单号校验信息
        /// </summary>
        public const string strWayBillCode = "CODE0001";

        /// <summary>
        /// 集包袋校验信息
        /// </summary>
        public const string strPackageCode = "CODE0002";

        /// <summary>
        /// 车牌校验信息
        /// </summary>
        public const string strCarCode = "CODE0004";

        /// <summary>
        /// 操作时间有效性校验
        /// </summary>
        public const string strTimeValidCode = "CODE0007";

        /// <summary>
        /// 营业处校验
        /// </summary>
        public const string strStationCode = "CODE0010";

        /// <summary>
        /// 线路信息查询
        /// </summary>
        public const string strLineCode = "CODE0021";

        /// <summary>
        /// 线路发车班次校验
        /// </summary>
        public const string strLineFrequencyCode = "CODE0022";

        /// <summary>
        /// 操作发车班次校验
        /// </summary>
        public const string strOperationFrequencyCode = "CODE0026";

        /// <summary>
        /// Declaration order does not follow the numbers, e.g. CODE0020 and CODE0018 come after
        /// CODE0049; nothing depends on that order.
        /// </summary>
        public const string strAcceptTypeCode = "CODE0049";

        /// <summary>
        /// Being const, each value is copied into calling assemblies when they are built, so a
        /// changed code needs those callers rebuilt.
        /// </summary>
        public const string strSinatureCode = "CODE0020";

        public const string strCarInfoCode = "CODE0018";
    }
}

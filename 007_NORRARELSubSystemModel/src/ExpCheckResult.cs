/*
 * Records one check outcome for a waybill operation, tying the check type and code to the
 * operation's org, op codes and record id; BaseScanEntity keeps a list of these.
 */
namespace NORRAREL.SubSystem.Model
{
    /// <summary>
    /// Status starts at 1, so a new result counts as normal until it is set to 2. CreateTime is a
    /// long kept alongside its string form, and nothing here keeps the two in step.
    /// </summary>
    public class ExpCheckResult
    {
        private static long SerialVersionUID = 1L;

        /// <summary>
        /// 创建时间
        /// </summary>
        public long CreateTime { get; set; }
        /// <summary>
        /// 创建时间字符
        /// </summary>
        public string CreateTimeStr { get; set; }

        /// <summary>
        /// 检查类型（int）
        /// </summary>
        public string CheckType { get; set; }
        /// <summary>
        /// 检查类型编码
        /// </summary>
        public string CheckCode { get; set; }

        /// <summary>
        /// 机构号
        /// </summary>
        public string OrgCode { get; set; }

        /// <summary>
        /// 操作码
        /// </summary>
        public int OpCode { get; set; }

        /// <summary>
        /// 运单号
        /// </summary>
        public string WaybillNo { get; set; }

        /// <summary>
        /// 操作副码
        /// </summary>
        public string AuxOpCode { get; set; }

        /// <summary>
        /// 操作记录ID（同对应实体表id，只有产生了该实体记录时其值才不为空,OP_CODE=101101，30不会自动生成该值）
        /// </summary>
        public string OpRecordId { get; set; }

        /// <summary>
        /// 机构名称
        /// </summary>
        public string OpName { get; set; }

        /// <summary>
        /// 状态（1表示正常，2表示异常）
        /// </summary>
        public  int Status { get; set; } = 1;

    }
}

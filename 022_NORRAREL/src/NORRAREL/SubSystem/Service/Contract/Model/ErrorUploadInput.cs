/*
 * Input and output shapes for reporting failed scan records. ErrorUploadInput bundles a message
 * and error code with the failing record's id, waybill, container, operator, organisation, in/out
 * flag, op code and time, all as plain strings. ErrorUploadOutput sorts the results into a success
 * list and an error list of strings.
 */
using System.Collections.Generic;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    public class ErrorUploadInput
    {
        public string Message { set; get; }
        public string ErrorCode { set; get; }
        public string OpOrgCode { set; get; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OpTime { set; get; }
        /// <summary>
        /// 作业人
        /// </summary>
        public string CreateUserCode { set; get; }
        /// <summary>
        /// 容器编码
        /// </summary>
        public string ContainerNo { set; get; }
        /// <summary>
        /// 操作人员
        /// </summary>
        public string EmpCode { set; get; }
        /// <summary>
        /// 序列id，主键唯一
        /// </summary>
        public string Id { set; get; }
        /// <summary>
        /// 操作机构
        /// </summary>
        public string OrgCode { set; get; }
        /// <summary>
        /// 运单编码
        /// </summary>
        public string WaybillNo { set; get; }
        /// <summary>
        /// 出入标志
        /// </summary>
        public string IoType { set; get; }
        /// <summary>
        /// 操作code
        /// </summary>
        public string OpCode { set; get; }
    }


    /// <summary>
    /// SuccessList and ErrorList are never initialised here, so both stay null until assigned, and
    /// readers must check before iterating.
    /// </summary>
    public class ErrorUploadOutput
    {
        public List<string> SuccessList { set; get; }
        public List<string> ErrorList { set; get; }
    }
}

/*
 * Holds one waybill row of a one-click dispatch run, mapped by SqlSugar to the OneKeyBillSending
 * table. Each row carries its upload state, the courier and operating site, and who created it
 * from which terminal.
 */
using SqlSugar;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
     [SugarTable("OneKeyBillSending")]
    public class OneKeyBillSendingInfo
    {
        public string Id { get; set; }
        /// <summary>
        /// UploadStatus is a non-nullable int that starts at 0; neither it nor UploadResult has its
        /// values defined in this class.
        /// </summary>
        public int UploadStatus { get; set; }
        public string UploadResult { get; set; }
        /// <summary>
        /// Times here are plain strings, so the row enforces no format and does no parsing.
        /// </summary>
        public string UploadTime { get; set; }
        public bool IsDD { get; set; }
        public string AuxOpCode { get; set; }
        public string CreateOrgCode { get; set; }
        public string CreateTerminal { get; set; }
        public string CreateTime { get; set; }
        public string CreateUserCode { get; set; }
        public string CreateUserName { get; set; }
        public string Datoubi { get; set; }
        public string EmpCode { get; set; }
        public string EmpName { get; set; }
        public string EmpPhone { get; set; }
        public int OpCode { get; set; }
        public string OpOrgType { get; set; }
        public string OrgCityName { get; set; }
        public string OrgCode { get; set; }
        public string OrgType { get; set; }
        public string WaybillNo { get; set; }
        public string BusinessTypeCode { get; set; }
        public string DeviceType { get; set; }
        public string UnloadTime { get; set; }
        public string OrgName { get; set; }
        public string RecipientAddress { get; set; }
    }
}

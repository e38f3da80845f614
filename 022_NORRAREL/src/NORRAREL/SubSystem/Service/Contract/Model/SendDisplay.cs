/*
 * Summarises one courier's dispatch counts (total, not yet uploaded, sent and failed) with courier
 * and site identity; nothing here keeps the counts consistent with one another.
 */
namespace NORRAREL.SubSystem.Service.Contract.Model
{
    public class SendDisplay
    {
        public string Datoubi { get; set; }
        public string EmpCode { get; set; }
        public string EmpName { get; set; }
        public string OrgCode { get; set; }
        public string OrgName { get; set; }
        public int TotalNum { get; set; }
        public int NotUploadNum { get; set; }
        public int SendNum { get; set; }
        public int SendFaildNum { get; set; }
    }
}

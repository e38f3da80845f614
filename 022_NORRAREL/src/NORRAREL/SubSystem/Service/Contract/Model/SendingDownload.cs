/*
 * Extends UpLoadInfoBase with Datoubi, employee, org and operator codes. It has no JsonProperty
 * attributes, so its JSON keys are the Pascal-case property names.
 */
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    public class SendingDownload: UpLoadInfoBase
    {
       public string Datoubi { get; set; }
       public string EmpCode { get; set; }
       public string EmpName { get; set; }
       public string OrgCode { get; set; }

        /// <summary>
        /// 操作人工号
        /// </summary>
       public string CreateUserCode { get; set; }

    }
}

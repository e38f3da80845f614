/*
 * Holds the body sent to the pre-delivery waybill check, where CpRuleOpen is a plain public field
 * defaulting to false, and a result that carries only CodAmount.
 */
namespace NORRAREL.SubSystem.Sending
{
    public class SendBillValidateInput
    {
        public string ThreeCode { get; set; }

        public string IsOrgCodeHold { get; set; }

        public string WaybillNo { get; set; }

        public string OrgCode { get; set; } //运单末端网点三段码

        public string EmpCode { get; set; } //认领员工

        //是否开启八大要素检查
        public bool CpRuleOpen = false;
    }

    public class SendBillValidateResult
    {
        public double CodAmount { get; set; }
    }
}

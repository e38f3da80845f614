/*
 * The one-part change-of-address slip (更址件), one row of View_ChangeAddressBillInfo: the
 * waybill's bar code, the three-segment code of the new address, the new receiver and the sender.
 */
using DevExpress.XtraReports.UI;

namespace NORRAREL.SubSystem.ReturnBillPrinter
{
    public class ChangeAddressBillReport : XtraReport
    {
        public ChangeAddressBillReport() : this(1) { }

        protected ChangeAddressBillReport(int parts)
        {
            SlipLayout.Build(this, parts, "寄件人：[SenderName]");
        }
    }

    /// <summary>The two-part change-of-address slip: the same part twice on one page, to be cut apart.</summary>
    public class ChangeAddressBillMultiReport : ChangeAddressBillReport
    {
        public ChangeAddressBillMultiReport() : base(2) { }
    }
}

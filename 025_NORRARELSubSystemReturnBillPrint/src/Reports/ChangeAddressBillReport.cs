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
            var detail = SlipLayout.Page(this, parts);
            float width = PageWidth - 20;
            for (int i = 0; i < parts; i++)
            {
                var top = i * SlipLayout.PartHeight;
                SlipLayout.Head(detail, top, width);
                SlipLayout.Label(detail, 0, top + 224, width, 18, "寄件人：[SenderName]");
                SlipLayout.Foot(detail, top, width);
            }
            if (parts > 1) SlipLayout.Cut(detail, width);
        }
    }

    /// <summary>The two-part change-of-address slip: the same part twice on one page, to be cut apart.</summary>
    public class ChangeAddressBillMultiReport : ChangeAddressBillReport
    {
        public ChangeAddressBillMultiReport() : base(2) { }
    }
}

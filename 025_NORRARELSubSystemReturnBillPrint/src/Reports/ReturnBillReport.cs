/*
 * The one-part return slip (退回件), one row of View_ReturnBillInfo: the waybill's bar code, the
 * three-segment code, where the parcel goes back to, the customer and the clerk.
 */
using DevExpress.XtraReports.UI;

namespace NORRAREL.SubSystem.ReturnBillPrinter
{
    public class ReturnBillReport : XtraReport
    {
        public ReturnBillReport() : this(1) { }

        protected ReturnBillReport(int parts)
        {
            var detail = SlipLayout.Page(this, parts);
            float width = PageWidth - 20;
            for (int i = 0; i < parts; i++)
            {
                var top = i * SlipLayout.PartHeight;
                SlipLayout.Head(detail, top, width);
                SlipLayout.Label(detail, 0, top + 224, width, 18, "客户：[CustomerName]  业务员：[BizUserName]");
                SlipLayout.Foot(detail, top, width);
            }
            if (parts > 1) SlipLayout.Cut(detail, width);
        }
    }

    /// <summary>The two-part return slip: the same part twice on one page, to be cut apart.</summary>
    public class ReturnBillMultiReport : ReturnBillReport
    {
        public ReturnBillMultiReport() : base(2) { }
    }
}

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
            SlipLayout.Build(this, parts, "客户：[CustomerName]  业务员：[BizUserName]");
        }
    }

    /// <summary>The two-part return slip: the same part twice on one page, to be cut apart.</summary>
    public class ReturnBillMultiReport : ReturnBillReport
    {
        public ReturnBillMultiReport() : base(2) { }
    }
}

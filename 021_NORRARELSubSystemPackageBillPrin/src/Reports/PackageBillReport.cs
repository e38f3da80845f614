/*
 * The bag label (包签), one row of View_PackageBillInfo on a 100 mm square page (report units of
 * 1/100 inch): the short destination code (大头笔), the bag's number as a bar code, the QR code
 * of the bag's JSON, where it goes and where it comes from, and the times.
 */
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraReports.UI;

namespace NORRAREL.SubSystem.PackageBillPrinter
{
    public class PackageBillReport : XtraReport
    {
        public PackageBillReport()
        {
            Margins = new Margins(10, 10, 10, 10);
            PageWidth = 394;
            PageHeight = 394;
            Font = new Font("SimSun", 9f);
            var detail = new DetailBand { HeightF = 370 };
            Bands.Add(detail);

            var dtb = Label(detail, 0, 0, 374, 60, "[Dtb]", 28, true);
            dtb.TextAlignment = TextAlignment.MiddleCenter;
            dtb.Borders = BorderSide.Bottom;
            var barCode = new XRBarCode { LocationFloat = new PointFloat(0, 66), SizeF = new SizeF(374, 80), Symbology = new Code128Generator() };
            barCode.DataBindings.Add("Text", null, "BarCode");
            detail.Controls.Add(barCode);
            Label(detail, 0, 154, 240, 22, "[DestTag]：[DestOrgCode]", 11, true);
            Label(detail, 0, 176, 240, 40, "[DestAddress]", 11);
            Label(detail, 0, 216, 240, 36, "[DestBigAddress]");
            Label(detail, 0, 256, 240, 22, "[SendTag]：[SendOrgCode]", 11, true);
            var qrCode = new XRBarCode { LocationFloat = new PointFloat(250, 154), SizeF = new SizeF(124, 124), Symbology = new QRCodeGenerator(), ShowText = false };
            qrCode.DataBindings.Add("Text", null, "QRCode");
            detail.Controls.Add(qrCode);
            Label(detail, 0, 300, 374, 18, "打印时间：[PrintTime]");
            Label(detail, 0, 320, 374, 18, "封包时间：[PackageEndTime]");
        }

        static XRLabel Label(Band band, float x, float y, float w, float h, string text, float size = 9, bool bold = false)
        {
            var label = new XRLabel { LocationFloat = new PointFloat(x, y), SizeF = new SizeF(w, h), Text = text, Font = new Font("SimSun", size, bold ? FontStyle.Bold : FontStyle.Regular) };
            band.Controls.Add(label);
            return label;
        }
    }
}

/*
 * The plain layout the return and change-of-address slips share, on the paper the views name: the
 * one-part slip 76 x 130 mm, the two-part slip 100 x 180 mm with the two parts stacked and a
 * dashed cutting line between them (report units of 1/100 inch). Labels take their text from the
 * row by [Field].
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraReports.UI;

namespace NORRAREL.SubSystem.ReturnBillPrinter
{
    internal static class SlipLayout
    {
        internal const float PartHeight = 344;

        /// <summary>Lays out the page with the given number of parts: each the head, the slip's own line and the foot.</summary>
        internal static void Build(XtraReport report, int parts, string line)
        {
            var detail = Page(report, parts);
            float width = report.PageWidth - 20;
            for (int i = 0; i < parts; i++)
            {
                var top = i * PartHeight;
                Head(detail, top, width);
                Label(detail, 0, top + 224, width, 18, line);
                Foot(detail, top, width);
            }
            if (parts > 1) Cut(detail, width);
        }

        /// <summary>Sets the page and the detail band for the given number of parts; returns the band.</summary>
        internal static DetailBand Page(XtraReport report, int parts)
        {
            var detail = new DetailBand { HeightF = PartHeight * parts };
            report.Margins = new Margins(10, 10, 10, 10);
            report.PageWidth = parts == 1 ? 299 : 394;
            report.PageHeight = parts == 1 ? 512 : 709;
            report.Font = new Font("SimSun", 9f);
            report.Bands.Add(detail);
            return detail;
        }

        /// <summary>The head of a part at top: title, tag, amount, waybill bar code and three-segment code.</summary>
        internal static void Head(Band band, float top, float width)
        {
            Label(band, 0, top, width - 94, 22, "[Title]", 12, true);
            Label(band, 0, top + 22, width - 94, 20, "货款金额：[RMBAmount]");
            var tag = Label(band, width - 80, top, 80, 40, "[Tag]", 18, true);
            tag.Borders = BorderSide.All;
            tag.TextAlignment = TextAlignment.MiddleCenter;
            var barCode = new XRBarCode { LocationFloat = new PointFloat(0, top + 45), SizeF = new SizeF(width, 70), Symbology = new Code128Generator() };
            barCode.DataBindings.Add("Text", null, "BarCode");
            band.Controls.Add(barCode);
            var code = Label(band, 0, top + 118, width, 32, "[ThreeSegmentCode]", 18, true);
            code.TextAlignment = TextAlignment.MiddleCenter;
            Label(band, 0, top + 152, width, 18, "目的网点：[DestOrgCode] [DestOrgName]");
            Label(band, 0, top + 170, width, 18, "收件人：[ReceiverName]  [ReceiverMobilePhone]");
            Label(band, 0, top + 188, width, 34, "收件地址：[ReceiverAddress]");
        }

        /// <summary>The foot of a part: sender's address, source station, weight and print time.</summary>
        internal static void Foot(Band band, float top, float width)
        {
            Label(band, 0, top + 242, width, 18, "寄件地址：[SenderDistrict]");
            Label(band, 0, top + 260, width, 18, "始发网点：[SourceOrgCode] [SourceOrgName]");
            Label(band, 0, top + 278, width, 18, "重量：[InputWeight]kg");
            Label(band, 0, top + 296, width, 18, "打印时间：[PrintTime]");
        }

        /// <summary>The dashed line the two parts are cut apart at.</summary>
        internal static void Cut(Band band, float width)
        {
            band.Controls.Add(new XRLine { LocationFloat = new PointFloat(0, PartHeight - 8), SizeF = new SizeF(width, 4), LineStyle = DashStyle.Dash });
        }

        internal static XRLabel Label(Band band, float x, float y, float w, float h, string text, float size = 9, bool bold = false)
        {
            var label = new XRLabel { LocationFloat = new PointFloat(x, y), SizeF = new SizeF(w, h), Text = text, Font = new Font("SimSun", size, bold ? FontStyle.Bold : FontStyle.Regular) };
            band.Controls.Add(label);
            return label;
        }
    }
}

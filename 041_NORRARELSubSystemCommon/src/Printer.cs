/*
 * Base class for label printers. On construction it builds a fixed set of fonts from one family,
 * then offers drawing helpers for subclasses to call from their Print override. Text items
 * described by PrintInfo are measured, aligned inside their box by SortType, shifted and shrunk by
 * their padding, and drawn in black. Line items go to PrintLine or to the DrawBorder hook.
 * Barcodes are drawn as Code39 by the barcode control into an area given in inches, and rectangles
 * are four PrintLine calls, so they share its solid or dashed pen.
 */
using Cobainsoft.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using NORRAREL.SubSystem.Model;

namespace NORRAREL.SubSystem.Common
{
    public class Printer : IPrinter
    {
        /// <summary>
        /// Set in InitPrinter from pixel: 1 × 3.9 × 3.5 = 13.65, in the Graphics' drawing units.
        /// </summary>
        protected float padding;
        /// <summary>
        /// Start offsets for subclasses: 0 horizontally and -3 vertically.
        /// </summary>
        protected float left = float.Parse("0");
        protected float top = -float.Parse("3");
        /// <summary>
        /// Caption prefixes printed before field values; the const ones are fixed, while the
        /// non-const ones below can be reassigned by subclasses.
        /// </summary>
        protected const string strSaleAddress = "发件地址:";
        protected const string strPostcode = "邮编";
        protected const string strMobileName = "电话: ";
        /// <summary>
        /// Base unit. PrintRectangle passes it as the size argument that PrintLine ignores for each
        /// edge, and padding is derived from it.
        /// </summary>
        protected float pixel = float.Parse("3.9", System.Globalization.CultureInfo.InvariantCulture);
        /// <summary>
        /// Dash and gap lengths for dashed pens; with PrintLine's pen width of 1, each is 5.8
        /// units.
        /// </summary>
        protected float dashline = float.Parse("5.8", System.Globalization.CultureInfo.InvariantCulture);
        protected float dashspace = float.Parse("5.8", System.Globalization.CultureInfo.InvariantCulture);
        protected string strAgencyFund = "金额(小写):";
        protected string strSenderName = "寄件人:";
        protected string strRecipientName = "收件人:";
        protected string strOrderDetail = "订单详情:";
        /// <summary>
        /// Family for every preset font. It must be set before InitPrinter runs, because the fonts
        /// are built from it once and are not rebuilt if it changes later.
        /// </summary>
        protected string familyName = "";
        /// <summary>
        /// Preset fonts named by point size, regular or bold, all created together in InitPrinter
        /// from familyName.
        /// </summary>
        protected Font fontFive;
        protected Font fontSix;
        protected Font fontSeven;
        protected Font fontSevenBold;
        protected Font fontEight;
        protected Font fontEightBold;
        protected Font fontNine;
        protected Font fontNineBold;
        protected Font fontTen;
        protected Font fontTenBold;
        protected Font fontEleven;
        protected Font fontElevenBold;
        protected Font fontTwelve;
        protected Font fontTwelveBold;
        protected Font fontThirteen;
        protected Font fontFourteen;
        protected Font fontFourteenBold;
        protected Font fontFifteen;
        protected Font fontFifteenBold;
        protected Font fontSixteen;
        protected Font fontEighteen;
        protected Font fontEighteenBold;
        protected Font fontTwentyBold;
        protected Font fontTwentytwoBold;
        protected Font fontTwentysixBold;
        protected Font fontThirtysixBold;
        protected Font fontFourtyFiveBold;
        protected Font fontFiftyFiveBold;
        protected Font fontWaterBold;
        protected List<PrintInfo> listP;
        /// <summary>
        /// Start offset of the text drawn by PrintDoc and PrintInfo; nothing in this class changes
        /// it from 0, so the whole text is drawn.
        /// </summary>
        private int sub;

        public Printer()
        {
            familyName="黑体";
            InitPrinter();
        }

        /// <summary>
        /// Shared by both constructors; each call creates new Font objects and a new empty list,
        /// replacing any earlier ones.
        /// </summary>
        private void InitPrinter()
        {     
            padding = 1f * pixel * 3.5f;
            fontFive = new Font(familyName, 5);
            fontSix = new Font(familyName, 6);
            fontSeven = new Font(familyName, 7);
            fontSevenBold = new Font(familyName, 7, FontStyle.Bold);
            fontEight = new Font(familyName, 8);
            fontEightBold = new Font(familyName, 8, FontStyle.Bold);
            fontNine = new Font(familyName, 9);
            fontNineBold = new Font(familyName, 9, FontStyle.Bold);
            fontTen = new Font(familyName, 10);
            fontTenBold = new Font(familyName, 10, FontStyle.Bold);
            fontEleven = new Font(familyName, 11);
            fontElevenBold = new Font(familyName, 11, FontStyle.Bold);
            fontTwelve = new Font(familyName, 12);
            fontTwelveBold = new Font(familyName, 12, FontStyle.Bold);
            fontThirteen = new Font(familyName, 13);
            fontFourteen = new Font(familyName, 14);
            fontFourteenBold = new Font(familyName, 14, FontStyle.Bold);
            fontFifteen = new Font(familyName, 15);
            fontFifteenBold = new Font(familyName, 15, FontStyle.Bold);
            fontSixteen = new Font(familyName, 16);
            fontEighteen = new Font(familyName, 18);
            fontEighteenBold = new Font(familyName, 18, FontStyle.Bold);
            fontTwentyBold = new Font(familyName, 20, FontStyle.Bold);
            fontTwentytwoBold = new Font(familyName, 22, FontStyle.Bold);
            fontTwentysixBold = new Font(familyName, 26, FontStyle.Bold);
            fontThirtysixBold = new Font(familyName, 36, FontStyle.Bold);
            fontFourtyFiveBold = new Font(familyName, 45, FontStyle.Bold);
            fontFiftyFiveBold = new Font(familyName, 55, FontStyle.Bold);
            fontWaterBold = new Font(familyName, 120, FontStyle.Bold);

            listP = new List<PrintInfo>();

        }

        /// <summary>
        /// The field is assigned before InitPrinter so that the fonts are built in the caller's
        /// family rather than the default one.
        /// </summary>
        public Printer(string familyName)
        {
            this.familyName = familyName;
            InitPrinter();
        }

        /// <summary>
        /// Overridable entry point that draws one order's label; the base version draws nothing.
        /// </summary>
        public virtual void Print(View_OrderInfo orderInfo, Graphics g, int scaleWidth, int scaleHeight, bool isUseLogo)
        {
        }

        /// <summary>
        /// Hook that PrintDoc calls for Rectangle and Line items; the base draws nothing, so such
        /// items get no border unless a subclass overrides it.
        /// </summary>
        protected virtual void DrawBorder(Graphics g, PrintInfo info)
        {
        }
        /// <param name="g">画布</param>
        /// <param name="orderInfo">打印的数据</param>
        /// <param name="scaleWidth">标签内容区水平比率</param>
        /// <param name="scaleHeight">标签内容区垂直比率</param>
        /// <param name="recF">打印区域</param>
        protected void PrintBarcode(Graphics g, View_OrderInfo orderInfo, int scaleWidth, int scaleHeight, RectangleF recF)
        {
            // Encodes the order's MailNo without the human-readable text, through the text-less
            // variant.
            this.PrintBarcodeWithOutText(g, orderInfo.MailNo, scaleWidth, scaleHeight, recF);
        }

        protected void PrintBarcode(Graphics g, string codeNo,int scaleWidth,int scaleHeight, RectangleF recF)
        {
            // 包含文本的条码
            BarcodeControl bCtrl = new BarcodeControl();
            bCtrl.Data = codeNo;
            bCtrl.BarcodeType = BarcodeType.Code39;
            bCtrl.CopyRight = "";
            bCtrl.Font = new Font(familyName, 10, FontStyle.Bold);
            bCtrl.HorizontalAlignment = BarcodeHorizontalAlignment.Center;
            bCtrl.Draw(g, recF, GraphicsUnit.Inch);  
            Font barcodeFont = bCtrl.Font;
            bCtrl.Dispose();
            barcodeFont.Dispose();

        }

        protected void PrintBarcodeWithOutText(Graphics g, string codeNo, int scaleWidth, int scaleHeight, RectangleF recF)
        {
            // 不包含文本的条码
            BarcodeControl bCtrl = new BarcodeControl();
            bCtrl.Data = codeNo;
            bCtrl.BarcodeType = BarcodeType.Code39;
            bCtrl.CopyRight = "";
            bCtrl.Font = new Font(familyName, 10, FontStyle.Bold);

            bCtrl.HorizontalAlignment = BarcodeHorizontalAlignment.Center;
            // Same settings as PrintBarcode, except that TextPosition None suppresses the text
            // line, so the bars alone fill recF.
            bCtrl.TextPosition = BarcodeTextPosition.None;
            
            bCtrl.Draw(g, recF, GraphicsUnit.Inch);
            Font barcodeFont = bCtrl.Font;
            bCtrl.Dispose();
            barcodeFont.Dispose();
        }

        protected void PrintDoc(Graphics g,PrintInfo printInfo)
        {

            int charactersFitted, linesFilled;

            // Measured against the item's full box, before padding and with a default
            // StringFormat; this size drives the alignment below.
            SizeF textSize = g.MeasureString(printInfo.Text, printInfo.font, new SizeF(printInfo.Width, printInfo.Height), new StringFormat(), out charactersFitted, out linesFilled);

            // A Rectangle item gets its border from DrawBorder and then falls through to draw its
            // text too; a Line item draws only the border and stops.
            if (printInfo.PrintType == PrintType.Rectangle)
            {
                DrawBorder(g,printInfo);
            }
            else if (printInfo.PrintType == PrintType.Line)
            {               
               

                DrawBorder(g, printInfo);
                return;
            }

            float width = textSize.Width;
            float height = textSize.Height;
            float x = printInfo.X;
            float y = printInfo.Y;
            float TxtWidth = printInfo.Width;
            float TxtHeight = printInfo.Height;
            // Places the measured text inside the box, and any unlisted SortType keeps X and Y.
            // Example with Width 100, Height 40 and text 30×12: TopRight gives x = X + 70; Center
            // gives x = X + 35 and y = Y + 14; BottomLeft gives y = Y + 28.
            switch (printInfo.Type)
            {
                case SortType.TopRight:
                    x = printInfo.X + (printInfo.Width - width);
                    break;
                case SortType.BottomRight:
                    x = printInfo.X + (printInfo.Width - width);
                    y = printInfo.Y + (printInfo.Height - height);
                    break;
                case SortType.BottomLeft:
                    y = printInfo.Y + (printInfo.Height - height);
                    break;
                case SortType.Center:
                    x = printInfo.X + (printInfo.Width - width) / 2;
                    y = printInfo.Y + (printInfo.Height - height) / 2;
                    break;
                case SortType.Horizontal:
                    x = printInfo.X + (printInfo.Width - width) / 2;
                    break;
                case SortType.Vertical:
                    y = printInfo.Y + (printInfo.Height - height) / 2;
                    break;
                default:
                    break;
            }
            // Padding is applied after alignment. PaddingLeft and PaddingTop shift the start, and
            // all four paddings shrink the drawing box, so PaddingRight and PaddingBottom only
            // narrow the area in which the text wraps or is trimmed.
            x = x + printInfo.PaddingLeft;
            y = y + printInfo.PaddingTop;
            TxtWidth = TxtWidth - printInfo.PaddingLeft - printInfo.PaddingRight;
            TxtHeight = TxtHeight - printInfo.PaddingTop - printInfo.PaddingBottom;
            StringFormat f = StringFormat.GenericTypographic;
            // Text that does not fit the box is cut at the last whole character.
            f.Trimming = StringTrimming.Character;
            g.DrawString(printInfo.Text.Substring(sub), printInfo.font, Brushes.Black, new RectangleF(x, y, TxtWidth, TxtHeight), f);
        }

        /// <summary>
        /// Same measuring, alignment and padding steps as PrintDoc. Line items are instead drawn
        /// directly by PrintLine from the item's own X, Y, Width and Height, and Rectangle items
        /// get no border.
        /// </summary>
        protected void PrintInfo(Graphics g, PrintInfo printInfo)
        {
            int charactersFitted, linesFilled;

            SizeF textSize = g.MeasureString(printInfo.Text, printInfo.font, new SizeF(printInfo.Width, printInfo.Height), new StringFormat(), out charactersFitted, out linesFilled);

            if (printInfo.PrintType == PrintType.Line)
            {
                PrintLine(g, printInfo.LineType, printInfo.LineStyle, printInfo.X, printInfo.Y, printInfo.Width, printInfo.Height);
                return;
            }

            float width = textSize.Width;
            float height = textSize.Height;
            float x = printInfo.X;
            float y = printInfo.Y;
            float TxtWidth = printInfo.Width;
            float TxtHeight = printInfo.Height;
            switch (printInfo.Type)
            {
                case SortType.TopRight:
                    x = printInfo.X + (printInfo.Width - width);
                    break;
                case SortType.BottomRight:
                    x = printInfo.X + (printInfo.Width - width);
                    y = printInfo.Y + (printInfo.Height - height);
                    break;
                case SortType.BottomLeft:
                    y = printInfo.Y + (printInfo.Height - height);
                    break;
                case SortType.Center:
                    x = printInfo.X + (printInfo.Width - width) / 2;
                    y = printInfo.Y + (printInfo.Height - height) / 2;
                    break;
                case SortType.Horizontal:
                    x = printInfo.X + (printInfo.Width - width) / 2;
                    break;
                case SortType.Vertical:
                    y = printInfo.Y + (printInfo.Height - height) / 2;
                    break;
                default:
                    break;
            }

            x = x + printInfo.PaddingLeft;
            y = y + printInfo.PaddingTop;
            TxtWidth = TxtWidth - printInfo.PaddingLeft - printInfo.PaddingRight;
            TxtHeight = TxtHeight - printInfo.PaddingTop - printInfo.PaddingBottom;
            StringFormat f = StringFormat.GenericTypographic;
            f.Trimming = StringTrimming.Character;
            g.DrawString(printInfo.Text.Substring(sub), printInfo.font, Brushes.Black, new RectangleF(x, y, TxtWidth, TxtHeight), f);
        }

        /// <summary>
        /// Measures text as a single line: a width of 0 sets no wrap limit, and
        /// MeasureTrailingSpaces makes trailing blanks count, so "AB " measures wider than "AB".
        /// </summary>
        protected SizeF CalText(System.Drawing.Graphics g, System.Drawing.Font font, string text)
        {            
            StringFormat clownStringFormat = System.Drawing.StringFormat.GenericTypographic;
            clownStringFormat.FormatFlags = clownStringFormat.FormatFlags | System.Drawing.StringFormatFlags.MeasureTrailingSpaces;
            return g.MeasureString(text, font, 0, clownStringFormat);
        }

        /// <summary>
        /// Draws one line from (x, y). A vertical line uses only height and a horizontal one only
        /// width, so the other size argument has no effect.
        /// </summary>
        protected void PrintLine(Graphics g, LineType lineType, LineStyle lineStyle, float x, float y, float width, float height)
        {
            Pen linePen = new Pen(Color.Black);
            if (lineStyle == LineStyle.Dashline)
            {
                // Alternates dashline and dashspace; the pattern scales with pen width, which is 1
                // here.
                linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;  

                float[] dash = {dashline, dashspace};  
  
                linePen.DashPattern = dash;  
            }

            PointF point1 = new PointF();
            PointF point2 = new PointF();
            if (lineType == LineType.Vertical)
            {
                point1.X = x;
                point1.Y = y;
                point2.X = x;
                point2.Y = y + height;
            }
            else if (lineType == LineType.Horizontal)
            {
                point1.X = x;
                point1.Y = y;

                point2.X = x + width;
                point2.Y = y;

            }

            g.DrawLine(linePen, point1, point2);
            linePen.Dispose();
        }

        /// <summary>
        /// Draws the four edges of a box from (x, y): length is the horizontal extent and width the
        /// vertical one. Example: x 10, y 20, length 100, width 50 puts the right edge at x 110 and
        /// the bottom edge at y 70.
        /// </summary>
        protected void PrintRectangle(Graphics g, LineStyle lineStyle ,float x, float y, float length, float width)
        {            
            //四条边 
            PrintLine(g, LineType.Vertical, lineStyle, x, y, pixel, width);
            PrintLine(g, LineType.Horizontal, lineStyle, x, y, length, pixel);
            PrintLine(g, LineType.Vertical, lineStyle, x + length, y, pixel, width);
            PrintLine(g, LineType.Horizontal, lineStyle, x, y + width, length, pixel);
        }

    }
}

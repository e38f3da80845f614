/*
 * Builds a parcel shipping label as a list of positioned text and line items, then draws them onto
 * a caller-supplied Graphics surface. Print draws the two barcodes directly, queues the formatted
 * waybill number, then calls GetPrintInfo. GetPrintInfo has GetCommonPrintInfo append every other
 * item to the shared listP before the whole list is drawn item by item. Every coordinate is a
 * layout unit times pixel (3.9), times the caller's scale percentage, divided by 100. The fonts
 * and listP used throughout are declared in the Printer base class.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Drawing;
using NORRAREL.SubSystem.Model;

namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// Label layout whose items all accumulate in the inherited listP, so the order of Add calls is
    /// the order in which items are drawn.
    /// </summary>
    public class PrintTwelveStandardTwo : Printer
    {
        /// <summary>
        /// Passes a font family name to the Printer base constructor, which runs before the pixel
        /// factor and the 36-point font below are set.
        /// </summary>
        public PrintTwelveStandardTwo() : base("黑体")
        {
            // Multiplier from layout units to drawing units: every X, Y, Width and Height in this
            // class is scaled by it, so changing it resizes the whole label.
            pixel = float.Parse("3.9", System.Globalization.CultureInfo.InvariantCulture);//站点打印单式使用
            fontThirtysixBold = new System.Drawing.Font("微软雅黑",36, System.Drawing.FontStyle.Bold);
        }
        private GraphicsText graphicsText = new GraphicsText();

        /// <summary>
        /// Fills listP through GetCommonPrintInfo and returns that same list, so it also holds
        /// anything added to listP earlier, such as the waybill number Print queues first.
        /// </summary>
        protected List<PrintInfo> GetPrintInfo(Graphics g, View_OrderInfo orderInfo, int scaleWidth, int scaleHeight, bool is_agency_fund)
        {
            // The is_agency_fund flag is passed on here, and all layout items are appended to
            // listP as a side effect of this call.
            GetCommonPrintInfo(g, orderInfo, scaleWidth, scaleHeight, is_agency_fund);
            return listP;
        }

        /// <summary>
        /// Appends, in a fixed order, every label item except the two barcodes and the spaced
        /// waybill number: captions, framing lines, recipient and sender blocks, signature fields,
        /// the delivery and receiving stubs, count and weight.
        /// </summary>
        protected void GetCommonPrintInfo(Graphics g, View_OrderInfo orderInfo, int scaleWidth, int scaleHeight, bool is_agency_fund)
        {
            var pintInfoGood = new PrintInfo();
            // Position formula used for every item: for example X = 16 * 3.9 * 100 / 100 = 62.4 at
            // 100% scale, or 31.2 when scaleWidth is 50.
            pintInfoGood.X = 16f * pixel * scaleWidth / 100f;
            pintInfoGood.Y = 17f * pixel * scaleHeight / 100f;
            pintInfoGood.Width = (90f * pixel) * scaleWidth / 100f;
            pintInfoGood.Height = (14f * pixel) * scaleHeight / 100f;
            // The Big_pen value is printed in large bold type near the top, under the sorting-code
            // barcode that Print draws at Y = -3.
            pintInfoGood.Text = orderInfo.Big_pen;
            pintInfoGood.font = fontTwentysixBold;
            pintInfoGood.Type = SortType.L;
            pintInfoGood.PrintType = PrintType.Font;
            listP.Add(pintInfoGood);

            var pintInfoC = new PrintInfo();
            pintInfoC.X = 5f * pixel * scaleWidth / 100f;
            pintInfoC.Y = (28) * pixel * scaleHeight / 100f;
            pintInfoC.Width = 84f * pixel * scaleWidth / 100f;
            // A one-unit Height with LineType.top and PrintType.Line makes this a horizontal rule
            // across the label at layout row 28.
            pintInfoC.Height = (pixel) * scaleHeight / 100f;
            pintInfoC.Text = "";
            pintInfoC.font = fontSix;
            pintInfoC.Type = SortType.C;
            pintInfoC.PrintType = PrintType.Line;
            pintInfoC.LineType = LineType.top;
            pintInfoC.LineStyle = LineStyle.solid;
            listP.Add(pintInfoC);

            // Horizontal rule at row 47 that forms the top edge of the recipient and sender block;
            // the vertical lines below start at this row.
            var pintInfoB = new PrintInfo();
            pintInfoB.X = 5f * pixel * scaleWidth / 100f;
            pintInfoB.Y = 47f * pixel * scaleHeight / 100f;
            pintInfoB.Width = (float)(84f * pixel) * scaleWidth / 100f;
            pintInfoB.Height = (pixel) * scaleHeight / 100f;
            pintInfoB.Text = "";
            pintInfoB.font = fontSix;
            pintInfoB.Type = SortType.G;
            pintInfoB.PrintType = PrintType.Line;
            pintInfoB.LineType = LineType.top;
            pintInfoB.LineStyle = LineStyle.solid;
            listP.Add(pintInfoB);

            // The tall, narrow box (6 wide, 21 high) gives room for the recipient caption in the
            // left column between rows 50 and 71.
            var pintInfoOC = new PrintInfo();
            pintInfoOC.X = 12f * pixel * scaleWidth / 100f;
            pintInfoOC.Y = 50f * pixel * scaleHeight / 100f;
            pintInfoOC.Width = 6f * pixel * scaleWidth / 100f;
            pintInfoOC.Height = 21f * pixel * scaleHeight / 100f;
            pintInfoOC.Text = "收件人";
            pintInfoOC.font = fontTen;
            pintInfoOC.Type = SortType.L;
            pintInfoOC.PrintType = PrintType.Font;
            listP.Add(pintInfoOC);

            // Rule at row 70 that separates the recipient block from the sender block.
            var pintInfoC1 = new PrintInfo();
            pintInfoC1.X = 8f * pixel * scaleWidth / 100f;
            pintInfoC1.Y = (70) * pixel * scaleHeight / 100f;
            pintInfoC1.Width = 74f * pixel * scaleWidth / 100f;
            pintInfoC1.Height = (pixel) * scaleHeight / 100f;
            pintInfoC1.Text = "";
            pintInfoC1.font = fontSix;
            pintInfoC1.Type = SortType.L;
            pintInfoC1.PrintType = PrintType.Line;
            pintInfoC1.LineType = LineType.top;
            pintInfoC1.LineStyle = LineStyle.solid;

            listP.Add(pintInfoC1);
            //左边竖线
            var pintInfoB1 = new PrintInfo();
            // Vertical rule at column 16 from row 47 to row 88, splitting the caption column from
            // the content column.
            pintInfoB1.X = 16f * pixel * scaleWidth / 100f;
            pintInfoB1.Y = (47) * pixel * scaleHeight / 100f;
            pintInfoB1.Width = (pixel) * scaleWidth / 100f;
            pintInfoB1.Height = (41) * pixel * scaleHeight / 100f;
            pintInfoB1.Text = "";
            pintInfoB1.font = fontSix;
            pintInfoB1.Type = SortType.L;
            pintInfoB1.PrintType = PrintType.Line;
            pintInfoB1.LineType = LineType.left;
            pintInfoB1.LineStyle = LineStyle.solid;

            listP.Add(pintInfoB1);
            //收件人 姓名+电话
            var sb = new StringBuilder();
            // Masked recipient name, built once and reused for both the main recipient line and
            // the delivery stub recipient line.
            if (!string.IsNullOrWhiteSpace(orderInfo.Buy_name))
            {
                // Keeps only the first character of the trimmed name, for example "ABCDE" becomes
                // "A" followed by the asterisks added below.
                sb.Append(orderInfo.Buy_name.Trim().Substring(0, 1));//姓
                // Adds one asterisk per remaining character, capped at three: a 3-character name
                // gives "A**", a 6-character name gives "A***", a 1-character name gets no
                // asterisks.
                for (int i = 1; i < orderInfo.Buy_name.Trim().Length && i < 4; i++)
                {
                    sb.Append("*");
                }
            }
            var pintInfoB2 = new PrintInfo();
            pintInfoB2.X = 17f * pixel * scaleWidth / 100f;
            pintInfoB2.Y = (49) * pixel * scaleHeight / 100f;
            pintInfoB2.Width = (float)(63f * pixel) * scaleWidth / 100f;
            pintInfoB2.Height = (11) * pixel * scaleHeight / 100f;
            // When Buy_name is null or empty, sb is empty and the text starts with a space
            // followed by the mobile number.
            pintInfoB2.Text = sb.ToString() + " " + orderInfo.Buy_mobile;
            pintInfoB2.font = fontTwelveBold;
            pintInfoB2.Type = SortType.G;
            pintInfoB2.PrintType = PrintType.Font;
            listP.Add(pintInfoB2);


            var pintInfoD = new PrintInfo();
            pintInfoD.X = 17f * pixel * scaleWidth / 100f;
            pintInfoD.Y = (55) * pixel * scaleHeight / 100f;
            pintInfoD.Width = (float)(63f * pixel) * scaleWidth / 100f;
            pintInfoD.Height = (31) * pixel * scaleHeight / 100f;
            // Province, city and district go on the first line and the street address on a second
            // line because of the CRLF; the 31-unit height leaves room for wrapping.
            pintInfoD.Text = orderInfo.Buy_prov + orderInfo.Buy_city + orderInfo.Buy_district + "\r\n" + orderInfo.Buy_address;
            pintInfoD.font = fontTwelveBold;
            pintInfoD.Type = SortType.L;
            pintInfoD.PrintType = PrintType.Font;

            listP.Add(pintInfoD);

            // Sender caption in the left column under the row-70 rule, drawn in the smaller
            // eight-point font.
            var pintInfoE = new PrintInfo();
            pintInfoE.X = 12f * pixel * scaleWidth / 100f;
            pintInfoE.Y = (71) * pixel * scaleHeight / 100f;
            pintInfoE.Width = 5f * pixel * scaleWidth / 100f;
            pintInfoE.Height = (18) * pixel * scaleHeight / 100f;
            pintInfoE.Text = "寄件人";
            pintInfoE.font = fontEight;
            pintInfoE.Type = SortType.L;
            pintInfoE.PrintType = PrintType.Font;
            listP.Add(pintInfoE);

            // Vertical rule at column 16 continued through the sender block, from row 70 to row
            // 87.
            var pintInfoB11 = new PrintInfo();
            pintInfoB11.X = 16f * pixel * scaleWidth / 100f;
            pintInfoB11.Y = (70) * pixel * scaleHeight / 100f;
            pintInfoB11.Width = (pixel) * scaleWidth / 100f;
            pintInfoB11.Height = (17) * pixel * scaleHeight / 100f;
            pintInfoB11.Text = "";
            pintInfoB11.font = fontSix;
            pintInfoB11.Type = SortType.L;
            pintInfoB11.PrintType = PrintType.Line;
            pintInfoB11.LineType = LineType.left;
            pintInfoB11.LineStyle = LineStyle.solid;
            listP.Add(pintInfoB11);

            //原淘宝ID
            var pintInfoAA = new PrintInfo();
            // Fixed text line printed at the top of the sender block, the same for every order.
            pintInfoAA.X = 17f * pixel * scaleWidth / 100f;
            pintInfoAA.Y = (71) * pixel * scaleHeight / 100f;
            pintInfoAA.Width = 75f * pixel * scaleWidth / 100f;
            pintInfoAA.Height = (5) * pixel * scaleHeight / 100f;
            pintInfoAA.Text = "支付宝收钱码项目 057100000000";
            pintInfoAA.font = fontEight;
            pintInfoAA.Type = SortType.L;
            pintInfoAA.PrintType = PrintType.Font;

            listP.Add(pintInfoAA);
            //der寄件人地址
            var pintInfoF = new PrintInfo();
            pintInfoF.X = 17f * pixel * scaleWidth / 100f;
            pintInfoF.Y = (75) * pixel * scaleHeight / 100f;
            pintInfoF.Width = 47f * pixel * scaleWidth / 100f;
            pintInfoF.Height = (30) * pixel * scaleHeight / 100f;
            // Sender region on the first line and the street address on the second; the width of
            // 47 units stops before the signature column that starts at 60.
            pintInfoF.Text = orderInfo.SaleProv + orderInfo.SaleCity + orderInfo.SaleDistrict + "\r\n" + orderInfo.Sale_address;
            pintInfoF.font = fontEight;
            pintInfoF.Type = SortType.L;
            pintInfoF.PrintType = PrintType.Font;
            pintInfoF.LineType = LineType.top;

            listP.Add(pintInfoF);

            var pintInfoH = new PrintInfo();
            // Vertical rule at column 60 that separates the sender address from the signature and
            // date fields on its right.
            pintInfoH.X = 60f * pixel * scaleWidth / 100f;
            pintInfoH.Y = (70) * pixel * scaleHeight / 100f;
            pintInfoH.Width = (pixel) * scaleWidth / 100f;
            pintInfoH.Height = (18) * pixel * scaleHeight / 100f;
            pintInfoH.Text = "";
            pintInfoH.font = fontSix;
            pintInfoH.Type = SortType.L;
            pintInfoH.PrintType = PrintType.Line;
            pintInfoH.LineType = LineType.left;
            pintInfoH.LineStyle = LineStyle.solid;
            listP.Add(pintInfoH);
            //der边框的框签名和日期
            var pintInfoI = new PrintInfo();
            // Signature field label; left blank after the colon so it can be filled in by hand.
            pintInfoI.X = 62f * pixel * scaleWidth / 100f;
            pintInfoI.Y = (72) * pixel * scaleHeight / 100f;
            pintInfoI.Width = (17) * pixel * scaleWidth / 100f;
            pintInfoI.Height = (17) * pixel * scaleHeight / 100f;
            pintInfoI.Text = "签收人： ";
            pintInfoI.font = fontEight;
            pintInfoI.Type = SortType.L;
            pintInfoI.PrintType = PrintType.Font;
            listP.Add(pintInfoI);

            var pintInfoJ = new PrintInfo();
            // Date field label below the signature label, also left blank for handwriting.
            pintInfoJ.X = 62f * pixel * scaleWidth / 100f;
            pintInfoJ.Y = (80) * pixel * scaleHeight / 100f;
            pintInfoJ.Width = (float)(17) * pixel * scaleWidth / 100f;
            pintInfoJ.Height = (float)(5) * pixel * scaleHeight / 100f;
            pintInfoJ.Text = "日期： ";
            pintInfoJ.font = fontEight;
            pintInfoJ.Type = SortType.L;
            pintInfoJ.PrintType = PrintType.Font;
            listP.Add(pintInfoJ);


            //der右边派件联垂直
            var pintInfoK = new PrintInfo();
            // Vertical rule at column 82 from row 47 to row 88 that marks off the narrow side
            // strip for the stub caption.
            pintInfoK.X = 82f * pixel * scaleWidth / 100f;
            pintInfoK.Y = 47f * pixel * scaleHeight / 100f;
            pintInfoK.Width = (pixel) * scaleWidth / 100f;
            pintInfoK.Height = (41) * pixel * scaleHeight / 100f;
            pintInfoK.Text = "";
            pintInfoK.font = fontSix;
            pintInfoK.Type = SortType.L;
            pintInfoK.PrintType = PrintType.Line;
            pintInfoK.LineType = LineType.left;
            pintInfoK.LineStyle = LineStyle.solid;
            listP.Add(pintInfoK);

            //der右边派件联横线下
            var pintInfoK1 = new PrintInfo();
            // Rule at row 88 closing the upper section; the delivery stub content starts at row
            // 89.
            pintInfoK1.X = 8f * pixel * scaleWidth / 100f;
            pintInfoK1.Y = 88f * pixel * scaleHeight / 100f;
            pintInfoK1.Width = (80) * pixel * scaleWidth / 100f;
            pintInfoK1.Height = (pixel) * scaleHeight / 100f;
            pintInfoK1.Text = "";
            pintInfoK1.font = fontSix;
            pintInfoK1.Type = SortType.L;
            pintInfoK1.PrintType = PrintType.Line;
            pintInfoK1.LineType = LineType.top;
            pintInfoK1.LineStyle = LineStyle.solid;

            listP.Add(pintInfoK1);
            //der派件联文本
            var pintInfoL = new PrintInfo();
            // Stub caption in a box only 5 units wide, so the text stacks down the right-hand
            // strip.
            pintInfoL.X = 83f * pixel * scaleWidth / 100f;
            pintInfoL.Y = (63) * pixel * scaleHeight / 100f;
            pintInfoL.Width = (5* pixel) * scaleWidth / 100f;
            pintInfoL.Height = (38) * pixel * scaleHeight / 100f;
            pintInfoL.Text = "派件联";
            pintInfoL.font = fontEight;
            pintInfoL.Type = SortType.L;
            pintInfoL.PrintType = PrintType.Font;
            listP.Add(pintInfoL);

            // 派件联 内容
            //der派件联内容运单文本
            var pintInfoM = new PrintInfo();
            pintInfoM.X = 12f * pixel * scaleWidth / 100f;
            pintInfoM.Y = (89) * pixel * scaleHeight / 100f;
            pintInfoM.Width = 75f * pixel * scaleWidth / 100f;
            pintInfoM.Height = (4) * pixel * scaleHeight / 100f;
            // Plain waybill number on the stub, without the grouping that FormateWayBillNo adds to
            // the main label.
            pintInfoM.Text ="运单号：" + orderInfo.MailNo;
            pintInfoM.font = fontEight;
            pintInfoM.Type = SortType.L;
            pintInfoM.PrintType = PrintType.Font;
            listP.Add(pintInfoM);
            //der派件联横线运单上
            var pintInfoM1 = new PrintInfo();
            // Rule at row 92 under the stub waybill line, where the stub recipient block begins.
            pintInfoM1.X = 8f * pixel * scaleWidth / 100f;
            pintInfoM1.Y = 92f * pixel * scaleHeight / 100f;
            pintInfoM1.Width = (80) * pixel * scaleWidth / 100f;
            pintInfoM1.Height = (pixel) * scaleHeight / 100f;
            pintInfoM1.Text = "";
            pintInfoM1.font = fontSix;
            pintInfoM1.Type = SortType.L;
            pintInfoM1.PrintType = PrintType.Line;
            pintInfoM1.LineType = LineType.top;
            pintInfoM1.LineStyle = LineStyle.solid;

            listP.Add(pintInfoM1);

            //der派件联收件人
            var pintInfoN = new PrintInfo();
            pintInfoN.X = 12f * pixel * scaleWidth / 100f;
            pintInfoN.Y = (94) * pixel * scaleHeight / 100f;
            pintInfoN.Width = 5f * pixel * scaleWidth / 100f;
            pintInfoN.Height = (16) * pixel * scaleHeight / 100f;
            pintInfoN.Text = "收件人";
            pintInfoN.font = fontEight;
            pintInfoN.Type = SortType.L;
            pintInfoN.PrintType = PrintType.Font;
            listP.Add(pintInfoN);

            //der派件联竖线
            var pintInfoM11 = new PrintInfo();
            // Vertical rule at column 16 for the stub recipient block, from row 92 to row 108.
            pintInfoM11.X = 16f * pixel * scaleWidth / 100f;
            pintInfoM11.Y = (92) * pixel * scaleHeight / 100f;
            pintInfoM11.Width = (pixel) * scaleWidth / 100f;
            pintInfoM11.Height = (16) * pixel * scaleHeight / 100f;
            pintInfoM11.Text = "";
            pintInfoM11.font = fontSix;
            pintInfoM11.Type = SortType.L;
            pintInfoM11.PrintType = PrintType.Line;
            pintInfoM11.LineType = LineType.left;
            pintInfoM11.LineStyle = LineStyle.solid;
            listP.Add(pintInfoM11);
            //der派件联横线
            var pintInfoM2 = new PrintInfo();
            // Rule at row 108 closing the stub recipient block; the goods description row starts
            // here.
            pintInfoM2.X = 8f * pixel * scaleWidth / 100f;
            pintInfoM2.Y = (108) * pixel * scaleHeight / 100f;
            pintInfoM2.Width = 74f * pixel * scaleWidth / 100f;
            pintInfoM2.Height = (pixel) * scaleHeight / 100f;
            pintInfoM2.Text = "";
            pintInfoM2.font = fontSix;
            pintInfoM2.Type = SortType.L;
            pintInfoM2.PrintType = PrintType.Line;
            pintInfoM2.LineType = LineType.top;
            pintInfoM2.LineStyle = LineStyle.solid;
            listP.Add(pintInfoM2);


            var pintInfoO = new PrintInfo();
            pintInfoO.X = 17f * pixel * scaleWidth / 100f;
            pintInfoO.Y = (93) * pixel * scaleHeight / 100f;
            pintInfoO.Width = (64) * pixel * scaleWidth / 100f;
            pintInfoO.Height = (6) * pixel * scaleHeight / 100f;
            // Reuses the same masked name as the main recipient line; the mobile number is trimmed
            // here but not on the main line.
            pintInfoO.Text = sb.ToString() + " " + orderInfo.Buy_mobile?.Trim();
            pintInfoO.font = fontTenBold;
            pintInfoO.Type = SortType.L;
            pintInfoO.PrintType = PrintType.Font;
            listP.Add(pintInfoO);


            var pintInfoP = new PrintInfo();
            pintInfoP.X = 17f * pixel * scaleWidth / 100f;
            pintInfoP.Y = (98) * pixel * scaleHeight / 100f;
            pintInfoP.Width = (64) * pixel * scaleWidth / 100f;
            pintInfoP.Height = (17) * pixel * scaleHeight / 100f;
            // Same two-line address as the main recipient block, in the smaller ten-point bold
            // font to fit the stub.
            pintInfoP.Text = orderInfo.Buy_prov + orderInfo.Buy_city + orderInfo.Buy_district + "\r\n" + orderInfo.Buy_address;
            pintInfoP.font = fontTenBold;
            pintInfoP.Type = SortType.L;
            pintInfoP.PrintType = PrintType.Font;

            listP.Add(pintInfoP);

            //der派件联内容品名
            var pintInfoQ = new PrintInfo();
            // Goods description caption in the left column between rows 109 and 129.
            pintInfoQ.X = 12f * pixel * scaleWidth / 100f;
            pintInfoQ.Y = (109) * pixel * scaleHeight / 100f;
            pintInfoQ.Width = (5) * pixel * scaleWidth / 100f;
            pintInfoQ.Height = (20) * pixel * scaleHeight / 100f;
            pintInfoQ.Text = "内容品名";
            pintInfoQ.font = fontEight;
            pintInfoQ.Type = SortType.L;
            pintInfoQ.PrintType = PrintType.Font;
            listP.Add(pintInfoQ);
            //der派件联内容品名右竖线
            var pintInfoQ1 = new PrintInfo();
            // Vertical rule at column 16 next to the goods caption, from row 108 to row 128.
            pintInfoQ1.X = 16f * pixel * scaleWidth / 100f;
            pintInfoQ1.Y = (108) * pixel * scaleHeight / 100f;
            pintInfoQ1.Width = (pixel) * scaleWidth / 100f;
            pintInfoQ1.Height = (20) * pixel * scaleHeight / 100f;
            pintInfoQ1.Text = "";
            pintInfoQ1.font = fontSix;
            pintInfoQ1.Type = SortType.L;
            pintInfoQ1.PrintType = PrintType.Line;
            pintInfoQ1.LineType = LineType.left;
            pintInfoQ1.LineStyle = LineStyle.solid;
            listP.Add(pintInfoQ1);

            //der派件联AA字段
            var pintInfoR = new PrintInfo();
            pintInfoR.X = 17f * pixel * scaleWidth / 100f;
            pintInfoR.Y = (110) * pixel * scaleHeight / 100f;
            pintInfoR.Width = (75) * pixel * scaleWidth / 100f;
            pintInfoR.Height = (6) * pixel * scaleHeight / 100f;
            // Fixed two-item instruction text printed on every label.
            pintInfoR.Text = "1.禁止虚假签收  2.优先派送";
            pintInfoR.font = fontEight;
            pintInfoR.Type = SortType.L;
            pintInfoR.PrintType = PrintType.Font;
            listP.Add(pintInfoR);
            //der派件联交易号
            var pintInfoS = new PrintInfo();
            pintInfoS.X = 17f * pixel * scaleWidth / 100f;
            pintInfoS.Y = (115) * pixel * scaleHeight / 100f;
            pintInfoS.Width = (75) * pixel * scaleWidth / 100f;
            pintInfoS.Height = (9) * pixel * scaleHeight / 100f;
            // TradeNo is printed in bold on the line under the instruction text.
            pintInfoS.Text = orderInfo.TradeNo;
            pintInfoS.font = fontTenBold;
            pintInfoS.Type = SortType.L;
            pintInfoS.PrintType = PrintType.Font;
            listP.Add(pintInfoS);

            //der派件联竖线
            var pintInfoS1 = new PrintInfo();
            // Vertical rule at column 68 from row 108 to row 120, marking off the box where the
            // large letter below is drawn.
            pintInfoS1.X = 68f * pixel * scaleWidth / 100f;
            pintInfoS1.Y = (108) * pixel * scaleHeight / 100f;
            pintInfoS1.Width = (pixel) * scaleWidth / 100f;
            pintInfoS1.Height = (12) * pixel * scaleHeight / 100f;
            pintInfoS1.Text = "";
            pintInfoS1.font = fontSix;
            pintInfoS1.Type = SortType.L;
            pintInfoS1.PrintType = PrintType.Line;
            pintInfoS1.LineType = LineType.left;
            pintInfoS1.LineStyle = LineStyle.solid;
            listP.Add(pintInfoS1);


            //639目的地代号
            var pintInfoS2 = new PrintInfo();
            // The box extends from column 73 to 93, past the column-82 rule, and the large
            // 22-point bold font makes the letter the most visible item in this row.
            pintInfoS2.X =(73) *pixel * scaleWidth /100f;
            pintInfoS2.Y = (110) *pixel * scaleHeight /100f;
            pintInfoS2.Width = (20) *pixel * scaleWidth /100f;
            pintInfoS2.Height = (23) *pixel * scaleHeight /100f;
            // The letter is fixed, so every label shows the same code here whatever the order.
            pintInfoS2.Text = "A";
            pintInfoS2.font = fontTwentytwoBold;
            pintInfoS2.Type = SortType.L;
            pintInfoS2.PrintType = PrintType.Font;
            listP.Add(pintInfoS2);

            //der派件联横线收件人下
            var pintInfoT = new PrintInfo();
            pintInfoT.X = 16f * pixel * scaleWidth / 100f;
            pintInfoT.Y = (120) * pixel * scaleHeight / 100f;
            // A width of 66.1 runs from column 16 to about 82.1, matching the right edge of the
            // waybill barcode and meeting the column-82 rule.
            pintInfoT.Width = (66.1f) * pixel * scaleWidth / 100f;
            pintInfoT.Height = (1) * pixel * scaleHeight / 100f;
            pintInfoT.Text = "";
            pintInfoT.font = fontSix;
            pintInfoT.Type = SortType.L;
            pintInfoT.PrintType = PrintType.Line;
            pintInfoT.LineType = LineType.top;
            pintInfoT.LineStyle = LineStyle.solid;

            listP.Add(pintInfoT);
            //der派件联横线右垂文
            var pintInfoP1 = new PrintInfo();
            // Vertical rule at column 82 from row 92 to row 128 for the lower side strip.
            pintInfoP1.X = 82f * pixel * scaleWidth / 100f;
            pintInfoP1.Y = (92) * pixel * scaleHeight / 100f;
            pintInfoP1.Width = (pixel) * scaleWidth / 100f;
            pintInfoP1.Height = (36) * pixel * scaleHeight / 100f;
            pintInfoP1.Text = "";
            pintInfoP1.font = fontSix;
            pintInfoP1.Type = SortType.L;
            pintInfoP1.PrintType = PrintType.Line;
            pintInfoP1.LineType = LineType.left;
            pintInfoP1.LineStyle = LineStyle.solid;
            listP.Add(pintInfoP1);

            //der派件联横线右文本
            var pintInfoP2 = new PrintInfo();
            // Second stub caption in the lower right strip, stacked vertically in a 5-unit-wide
            // box like the one above.
            pintInfoP2.X = 83f * pixel * scaleWidth / 100f;
            pintInfoP2.Y = (104) * pixel * scaleHeight / 100f;
            pintInfoP2.Width = (5) * pixel * scaleWidth / 100f;
            pintInfoP2.Height = (36) * pixel * scaleHeight / 100f;
            pintInfoP2.Text = "收件联";
            pintInfoP2.font = fontEight;
            pintInfoP2.Type = SortType.L;
            pintInfoP2.PrintType = PrintType.Font;
            listP.Add(pintInfoP2);

            //der派件联数量
            var pintInfoU = new PrintInfo();
            pintInfoU.X = 18f * pixel * scaleWidth / 100f;
            pintInfoU.Y = (122) * pixel * scaleHeight / 100f;
            pintInfoU.Width = 30f * pixel * scaleWidth / 100f;
            pintInfoU.Height = (8) * pixel * scaleHeight / 100f;
            // The parcel count is fixed at one for every label.
            pintInfoU.Text = "数量：1";
            pintInfoU.font = fontEight;
            pintInfoU.Type = SortType.L;
            pintInfoU.PrintType = PrintType.Font;
            listP.Add(pintInfoU);
            //der派件联竖线数量右
            var pintInfoU1 = new PrintInfo();
            // Vertical rule at column 50 separating the count cell from the weight cell.
            pintInfoU1.X = 50f * pixel * scaleWidth / 100f;
            pintInfoU1.Y = (120) * pixel * scaleHeight / 100f;
            pintInfoU1.Width = (pixel) * scaleWidth / 100f;
            pintInfoU1.Height = (8) * pixel * scaleHeight / 100f;
            pintInfoU1.Text = "";
            pintInfoU1.font = fontSix;
            pintInfoU1.Type = SortType.L;
            pintInfoU1.PrintType = PrintType.Line;
            pintInfoU1.LineType = LineType.left;
            pintInfoU1.LineStyle = LineStyle.solid;
            listP.Add(pintInfoU1);

            //der派件联重量
            var pintInfoV = new PrintInfo();
            pintInfoV.X = 51f * pixel * scaleWidth / 100f;
            pintInfoV.Y = (122) * pixel * scaleHeight / 100f;
            pintInfoV.Width = 20f * pixel * scaleWidth / 100f;
            pintInfoV.Height = (8) * pixel * scaleHeight / 100f;
            // Falls back when Cost_weight is missing, blank, or exactly "0" after trimming; a
            // value such as "0.0" is not matched and prints as given.
            if (!string.IsNullOrWhiteSpace(orderInfo.Cost_weight) && !orderInfo.Cost_weight.Trim().Equals("0"))
            {
                // Prints the stored text as is with "kg" appended, for example "1.2" becomes
                // "重量:1.2kg".
                pintInfoV.Text = "重量:" + (orderInfo.Cost_weight) + "kg";
            }
            else
            {
                // Default weight printed when no usable weight is stored, giving 0.05 kg on the
                // label.
                pintInfoV.Text = "重量:" + 0.05 + "kg";
            }
            pintInfoV.font = fontEight;
            pintInfoV.Type = SortType.L;
            pintInfoV.PrintType = PrintType.Font;
            listP.Add(pintInfoV);

        }

        /// <summary>
        /// 打印单体
        /// </summary>
        public override void Print(View_OrderInfo orderInfo, Graphics g, int scaleWidth, int scaleHeight, bool isUseLogo)
        {
            // Draws the barcodes straight onto g before any listP item, so text queued afterwards
            // is drawn over them.
            RectangleF bCodeOrgRegion = new RectangleF();
            //der目的地代码条码
            bCodeOrgRegion.X = 50f * pixel * scaleWidth / 100f;
            // A negative Y starts the sorting-code barcode slightly above the origin to gain
            // vertical space at the top of the label.
            bCodeOrgRegion.Y = -3f * pixel * scaleHeight / 100f;
            bCodeOrgRegion.Width = 35f * pixel * scaleWidth / 100f;
            bCodeOrgRegion.Height = 17f * pixel * scaleHeight / 100f;
            // This overload takes the code string itself, while the next call passes the whole
            // order.
            PrintBarcode(g, orderInfo.Des_Org_Code, scaleWidth, scaleHeight, bCodeOrgRegion);

            RectangleF bCodeRegion = new RectangleF();
            // The waybill barcode spans columns 16 to 82.1, the same span as the grouped number
            // printed under it.
            bCodeRegion.X = 16f * pixel * scaleWidth / 100f;
            bCodeRegion.Y = 25.4f * pixel * scaleHeight / 100f;
            bCodeRegion.Width = 66.1f * pixel * scaleWidth / 100f;
            bCodeRegion.Height = 17 * pixel * scaleHeight / 100f;
            PrintBarcode(g, orderInfo, scaleWidth, scaleHeight, bCodeRegion);

            // Human-readable waybill number centered under the barcode; it is added to listP
            // before GetPrintInfo, so it is drawn first in the loop.
            var printWayBillPositionNo = new PrintInfo();
            printWayBillPositionNo.X = 17f * pixel * scaleWidth / 100f;
            printWayBillPositionNo.Y = 41f * pixel * scaleHeight / 100f;
            printWayBillPositionNo.Width = 66.1f * pixel * scaleWidth / 100f;
            printWayBillPositionNo.Height = 8f * pixel * scaleHeight / 100f;
            printWayBillPositionNo.Text = FormateWayBillNo(orderInfo.MailNo);
            printWayBillPositionNo.font = fontTenBold;
            printWayBillPositionNo.Type = SortType.C;
            printWayBillPositionNo.PrintType = PrintType.Font;
            listP.Add(printWayBillPositionNo);

            // Agency_fund above zero selects true; the list returned is the shared listP holding
            // the waybill number plus every item from GetCommonPrintInfo.
            List<PrintInfo> printInfoList = GetPrintInfo(g, orderInfo, scaleWidth, scaleHeight, orderInfo.Agency_fund > 0 ? true : false);
            foreach (PrintInfo pintInfo in printInfoList)
            {
                // Any exception from a single item is caught and dropped, so the remaining items
                // are still drawn.
                try
                {
                    PrintInfo(g, pintInfo);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 格式化条码号码
        /// </summary>
        /// <param name="waybillno"></param>
        /// <returns></returns>
        private string FormateWayBillNo(string waybillno)
        {
            // Splits the waybill number into groups of four characters joined by two spaces, for
            // example "123456789" becomes "1234  5678  9".
            string retString = string.Empty;
            // Number of groups is the length divided by 4, rounded up: 9 characters give 3 groups,
            // 8 give 2. A null number gives null here, the loop condition is then false, and an
            // empty string is returned.
            var digitNumber = waybillno?.Length % 4 == 0 ? waybillno?.Length / 4 : waybillno?.Length / 4 + 1;

            for (var i = 0; i < digitNumber; i++)
            {
                // No separator after the last group, so the result never ends with spaces.
                var space = i == digitNumber - 1 ? "" : "  ";
                // Skip and Take treat the string as a character sequence; the last group is
                // shorter when the length is not a multiple of four.
                retString += $"{new string(waybillno.Skip(i * 4).Take(4).ToArray())}{space}";
            }

            return retString;
        }

        /// <summary>
        /// Draws a fixed image from the Images folder under the application base directory into the
        /// box at column 68, row 108; nothing is drawn if the file does not exist.
        /// </summary>
        protected void DrawImage(Graphics g, ImageType imageType, int scaleWidth, int scaleHeight)
        {
            String strImagePath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, @"Images\A_Check.png");//检验
            Rectangle rc = new Rectangle();
            if (File.Exists(strImagePath))
            {
                // Each value is rounded to an integer before scaling, and the scaling uses integer
                // division: 68 * 3.9 = 265.2 becomes 265, and with scaleWidth 50 gives 132.
                rc.X = Convert.ToInt32((float)(68 * pixel)) * scaleWidth / 100;
                rc.Y = Convert.ToInt32((float)(108 * pixel)) * scaleHeight / 100;
                rc.Width = Convert.ToInt32((float)(18 * pixel)) * scaleWidth / 100;
                rc.Height = Convert.ToInt32((float)(12 * pixel)) * scaleHeight / 100;


                using (Image img = GetImage(strImagePath))
                // The source rectangle is the whole image, so all of it is stretched into rc.
                g.DrawImage(img, rc, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel);
            }

        }

        /// <summary>
        /// Reads the whole file into memory and builds the image from that copy, so the file handle
        /// is closed before the image is returned.
        /// </summary>
        private Image GetImage(string strImagePath)
        {
            Image retImage = null;
            // FileShare.Read lets other readers open the file while it is being read here.
            using (FileStream FS = new FileStream(strImagePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (BinaryReader BinaryReader_Adcanved = new BinaryReader(FS))
                {
                    // The byte count is the file length cast to int, and the entire file is read
                    // in one call.
                    using (MemoryStream MS = new MemoryStream(BinaryReader_Adcanved.ReadBytes((int)(FS.Length))))
                    {
                        retImage = Image.FromStream(MS);
                    }
                }
            }
            return retImage;
        }
    }
}

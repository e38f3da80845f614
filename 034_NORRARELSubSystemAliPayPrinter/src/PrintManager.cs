/*
 * Prints one order on a local printer through System.Drawing.Printing. The constructor sets up a
 * portrait PrintDocument whose paper size starts at 76 by 130 and may be replaced by PrintFactory
 * for print model "0". PrintOrder stores the order in a field and calls Print, which raises
 * PrintPage. The handler then gives that stored order and the page Graphics to a PrinterContext to
 * draw. The field must be set before Print because the handler reads nothing else.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using NORRAREL.SubSystem.Model;
using NORRAREL.SubSystem.Common;
using NORRAREL.Framework.Core;

namespace NORRAREL.SubSystem.AliPayPrinter
{
    public class PrintManager
    {
        private View_OrderInfo printOrder;
        public PrintManager()
        {
            print = null;
            printModel = "0";
              pagesizeWidth = 76;
              pagesizeHeight = 130;
            MailModel pagesizeModel = PrintFactory.GetMailModel(printModel);
            PrintFactory.GetPageSize(pagesizeModel, ref pagesizeWidth, ref pagesizeHeight);
            // PaperSize dimensions are in hundredths of an inch, so the default is 0.76 by 1.30
            // inches unless PrintFactory changes the values.
            PaperSize pagesizParameter = new PaperSize("Custom Pager-XKM", pagesizeWidth, pagesizeHeight);
            if (print != null)
            {
                print.Dispose();
            }
            print = new PrintDocument();
            print.DefaultPageSettings.Landscape = false;
            print.DefaultPageSettings.PaperSize = pagesizParameter;
            print.PrintPage += print_PrintPage;
            // StandardPrintController prints without showing the printing-progress dialog.
            PrintController printController = new StandardPrintController();
            print.PrintController = printController;
        }
        #region 打印用数据
        private PrintDocument print = null;

        /// <summary>
        ///    使用打印机名称
        /// </summary>
        private string printModel;
        private int pagesizeWidth;
        private int pagesizeHeight;
        /// <summary>
        /// 打印面单
        /// </summary>
        /// <param name="state"></param>
        public void PrintOrder(object state)
        {
            try
            {
                View_OrderInfo orderinfo = state as View_OrderInfo;
                // State that is not a View_OrderInfo returns without printing.
                if (orderinfo == null) return;
                printOrder = orderinfo;
                print.Print();
            }
            catch (Exception e)
            {
                MessageBox.Show("打印失败: " + e.Message);
            }
        }


        protected void PrintView()
        {

        }

        private void print_PrintPage(object sender, PrintPageEventArgs e)
        {
            DrawGraphics(e.Graphics, 100, 100);
        }
        private void DrawGraphics(Graphics g, int scaleWidth, int scaleHeight)
        {
            var printer = new PrinterContext(printModel);
            try
            {
                printer.Print(printOrder, g, scaleWidth, scaleHeight, false);
            }
            catch (Exception ex)
            {
                Console.WriteLine("=====" + ex.Message);
                throw;
            }
        }
        #endregion
    }
}

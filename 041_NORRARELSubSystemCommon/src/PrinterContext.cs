/*
 * Wraps the IPrinter that PrintFactory returns for a mail model string and forwards each Print
 * call to it unchanged, so the layout used is fixed when the object is constructed. It also holds
 * two private masking helpers for names and numbers.
 */
using System;
using NORRAREL.SubSystem.Model;
using NORRAREL.SubSystem.Config;

namespace NORRAREL.SubSystem.Common
{
    public class PrinterContext
    {
        private IPrinter printNorrarel;

        public PrinterContext(string mailModel)
        {
           printNorrarel =PrintFactory.GetPrint(mailModel);
        }
        public void Print(View_OrderInfo orderInfo, System.Drawing.Graphics g, int scaleWidth, int scaleHeight, bool isUseLogo)
        {
            printNorrarel.Print(orderInfo, g, scaleWidth, scaleHeight, isUseLogo);
        }

        /// <summary>
        /// A two-character name replaces every copy of its second character with *, e.g. AB → A*.
        /// Longer names keep all but the last two characters, then add * and the last character,
        /// e.g. ABCD → AB*D. Null input throws.
        /// </summary>
        private string GetNewBuyname(string buy_name)
        {
            string newbuyname = "";
            if (buy_name.Length == 2)
            {
                newbuyname = buy_name.Replace(buy_name.Substring(1, 1), "*");
            }
            else if (buy_name.Length > 2)
            {
                newbuyname = buy_name.Substring(0, buy_name.Length - 2);
                newbuyname += "*";
                newbuyname += buy_name.Substring(buy_name.Length - 1);
            }
            else
            {
                newbuyname = buy_name;
            }
            return newbuyname;
        }
        /// <summary>
        /// Seven or more characters keep all but the last six, add four asterisks, then the last
        /// two, e.g. 12345678901 → 12345****01. Lengths 3 to 6 keep the first and last characters
        /// with asterisks between, e.g. 12345 → 1***5.
        /// </summary>
        private string GetNewNumber(string number)
        {
            string newNumber = "";
            if (number.Length >= 7)
            {
                newNumber = number.Substring(0, number.Length - 6);
                newNumber += "****";
                newNumber += number.Substring(number.Length - 2, 2);
            }
            else if (number.Length > 2 && number.Length < 7)
            {
                newNumber = number.Substring(0, 1);
                for (int i = 0; i < number.Length - 2; i++)
                {
                    newNumber += "*";
                }
                newNumber += number.Substring(number.Length - 1);
            }
            else
            {
                newNumber = number;
            }
            return newNumber;
        }

       
    }
}

/*
 * Maps a template code to printer settings. The printer and model lookups return fixed results
 * whatever the code, the logo hint depends on the numeric code, and page size and scale depend on
 * the MailModel. All methods are static and keep no state.
 */
using System;
using NORRAREL.SubSystem.Model;

namespace NORRAREL.SubSystem.Common
{
    public class PrintFactory
    {
        /// <summary>
        /// Ignores mailModel and always returns a new PrintTwelveStandardTwo.
        /// </summary>
        public static IPrinter GetPrint(string mailModel)
        {
            return new PrintTwelveStandardTwo();
        }
        /// <summary>
        /// Returns MailModel.twelve for every code.
        /// </summary>
        public static MailModel GetMailModel(string mailModel)
        {
            return MailModel.twelve;
        }

        /// <summary>
        /// Null, empty and unlisted codes get the 100×100 default. Codes 1, 2 and 11 share one
        /// size, as do 3, 4, 5 and 7, and 12 and 13. Sizes are generally four units per millimetre
        /// of the hint text; for example, code 6 with 25mm×19mm gives 100×76.
        /// </summary>
        public static LogoSizeInfo GetLogoSize(string mailModel)
        {
            LogoSizeInfo logInfo = new LogoSizeInfo();
            if (!string.IsNullOrEmpty(mailModel))
            {
                // Convert.ToInt16 throws FormatException for non-numeric text and
                // OverflowException outside the Int16 range, so such codes never reach the
                // default.
                int mode = Convert.ToInt16(mailModel);
                if (mode == 0)
                {
                    logInfo.Width = 146;
                    logInfo.Height = 80;
                    logInfo.LogoText = "长38mm*宽21mm";
                    return logInfo;
                }
                else if (mode == 1 || mode == 2 || mode == 11)
                {
                    logInfo.Width = 132;
                    logInfo.Height = 24;
                    logInfo.LogoText = "长33mm*宽6mm";
                    return logInfo;
                }
                else if (mode == 3 || mode == 4 || mode == 5 || mode == 7)
                {
                    logInfo.Width = 100;
                    logInfo.Height = 100;
                    logInfo.LogoText = "长25mm*宽25mm";
                    return logInfo;
                }
                else if (mode == 14)
                {
                    logInfo.Width = 100;
                    logInfo.Height = 96;
                    logInfo.LogoText = "长25mm*宽24mm";
                    return logInfo;
                }
                else if (mode == 6)
                {
                    logInfo.Width = 100;
                    logInfo.Height = 76;
                    logInfo.LogoText = "长25mm*宽19mm";
                    return logInfo;
                }
                else if (mode == 10)
                {
                    logInfo.Width = 392;
                    logInfo.Height = 120;
                    logInfo.LogoText = "长98mm*宽30mm";
                    return logInfo;
                }
                else if (mode == 12||mode==13)
                {
                    //热敏标签
                    logInfo.Width = 64;
                    logInfo.Height = 64;
                    logInfo.LogoText = "长16mm*宽16mm";
                    return logInfo;
                }
            }
            logInfo.Width = 100;
            logInfo.Height = 100;
            logInfo.LogoText = "长25mm*宽25mm";
            return logInfo;
        }

        /// <summary>
        /// Always 390×488; model is not consulted and both refs are overwritten.
        /// </summary>
        public static void GetPageSize(MailModel model,ref int width,ref int height)
        {
            width = 390;
            height = 488;
        }

        /// <summary>
        /// Models not listed leave scaleWidth and scaleHeight as the caller passed them, so callers
        /// must initialise both. EightyEight gets 90, while eightyeight, a distinct member that
        /// differs only in case, gets 80.
        /// </summary>
        public static void GetScaleSize(MailModel model,ref int scaleWidth, ref int scaleHeight)
        {
            switch (model)
            {
                case MailModel.twelve:
                case MailModel.concise:
                case MailModel.nineteen:
                case MailModel.EightyEight:
                    scaleWidth = 90;
                    scaleHeight = 90;
                    break;
                case MailModel.twentytwo:
                case MailModel.concisetwo:
                case MailModel.logistic:
                case MailModel.eightyeight:
                case MailModel.HundredScan:
                case MailModel.HundredScanMini:
                case MailModel.ninetynine:
                case MailModel.no31:
                case MailModel.twentyoneA:
                case MailModel.twentyoneB:
                    scaleWidth = 80;
                    scaleHeight = 80;
                    break;
                case MailModel.zerotwelve:
                    scaleWidth = 65;
                    scaleHeight = 65;
                    break;
            }

        }

    }
}

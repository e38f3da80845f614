/*
 * The program's pictures: blank placeholders of the button and status icons.
 */
using System.Drawing;

namespace BarcodeScaner.Properties
{
    internal static class Resources
    {
        /// <summary>
        /// Every property below calls Blank, so each read returns a new, separate 32 by 32 bitmap
        /// rather than a shared one, and the caller owns and disposes that copy.
        /// </summary>
        private static Bitmap Blank() { return new Bitmap(32, 32); }

        internal static Bitmap common_btn_huifu_n { get { return Blank(); } }
        internal static Bitmap common_btn_suoxiao_n { get { return Blank(); } }
        internal static Bitmap icon_fuwuqi_close { get { return Blank(); } }
        internal static Bitmap icon_fuwuqi_open { get { return Blank(); } }
        internal static Bitmap icon_xiangji_close { get { return Blank(); } }
    }
}

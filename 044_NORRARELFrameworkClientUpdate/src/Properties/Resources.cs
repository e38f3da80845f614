// The designer resources of the upgrade window: its banner image is not in the tree, so a blank
// image of the banner's size stands in for it.
using System.Drawing;

namespace NORRAREL.Framework.Client.Update.Properties
{
    internal static class Resources
    {
        internal static Bitmap 数据升级1
        {
            get
            {
                Bitmap image = new Bitmap(645, 327);
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    graphics.Clear(Color.White);
                }
                return image;
            }
        }
    }
}

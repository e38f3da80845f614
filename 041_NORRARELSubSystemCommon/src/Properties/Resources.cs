/*
 * The part's images. The image files are not in the tree, so each is a blank placeholder of the
 * size the controls show.
 */
using System.Drawing;

namespace NORRAREL.SubSystem.Common.Properties
{
    internal static class Resources
    {
        /// <summary>
        /// 加载中动画（空白占位）
        /// </summary>
        internal static Bitmap loading
        {
            get { return new Bitmap(48, 48); }
        }
    }
}

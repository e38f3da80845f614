/*
 * Scales an image by a multiple into a new bitmap, drawn with high-quality interpolation and
 * anti-aliasing. The result is returned as a clone so that all intermediate bitmaps and graphics
 * can be disposed inside the method.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;

namespace NORRAREL.SubSystem.BaseSetting
{
    /// <summary>
    /// 相片辅助类
    /// </summary>
    public class PictureHelpercs
    {
        /// <summary>
        /// 图片按比例缩放(原图片会被释放)
        /// </summary>
        /// <param name="originalWidth">原图片宽</param>
        /// <param name="originalHeight">原图片高</param>
        /// <param name="image">图片流对象</param>
        /// <param name="multiple">缩放比例(1表示原图，0.1表示缩小10倍)</param>
        /// <param name="status">缩放状态</param>
        /// <param name="destroyImage">默认删除原图片流对象</param>
        /// <returns></returns>
        public Bitmap ResizeImage(int originalWidth, int originalHeight, Image image, decimal multiple, ref bool status, bool destroyImage = false)
        {
            Bitmap img = null;
            Bitmap bitmap = null;
            Graphics graphics = null;
            try
            {
                // Draws from a copy, so the caller's image is released only when destroyImage is
                // true.
                img = new Bitmap(image);
                // The target size is the passed size times multiple, rounded by Convert.ToInt32 to
                // the nearest even number on ties. For example, 1920x1080 at 0.1 gives 192x108,
                // and 1005 at 0.1 gives 100. A result of zero makes the Bitmap constructor throw,
                // which ends in the catch.
                int width = Convert.ToInt32(originalWidth * multiple);
                int height = Convert.ToInt32(originalHeight * multiple);
                bitmap = new Bitmap(width, height);
                graphics = Graphics.FromImage(bitmap);
                graphics.InterpolationMode = InterpolationMode.High;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // The source rectangle uses the copy's real size, while the target uses the passed
                // width and height, so dimensions that differ from the image stretch it.
                graphics.DrawImage(img, new Rectangle(0, 0, width, height), new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel);
                status = true;
                // The clone survives the disposals below, and the caller owns it.
                var bitmap2 = bitmap.Clone() as Bitmap;
                graphics.Flush();
                graphics.Dispose();
                bitmap.Dispose();
               img.Dispose();
                if (destroyImage)
                {
                    image.Dispose();
                }
                return bitmap2;
             }
            catch (Exception ex)
            {
                // Any failure sets status false, logs the error and returns null.
                status = false;
                if (graphics != null)
                {
                    graphics.Dispose();
                }
                if (bitmap != null)
                {
                    bitmap.Dispose();
                }
                if (img != null)
                {
                    img.Dispose();
                }
                Logger.Write(ex);
                return null;
            }
            finally
            {
                // Runs on every call, whether it succeeded or failed.
                GC.Collect();
            }
        }
    }
}

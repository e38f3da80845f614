/*
 * Stamps red text onto photos, overlays one picture on another with a scaled alpha channel,
 * re-encodes JPEGs at a chosen quality, measures file sizes in megabytes, and places bitmaps side
 * by side. The two text methods work on a copy of the input. Depending on IsPixelFormatIndexed,
 * they draw either directly on that copy or through a non-indexed copy, then round-trip the result
 * through an in-memory JPEG, so the returned bitmap is always a decoded JPEG. limitPic relies on
 * lengthOfFile and SaveImageForSpecifiedQuality together. DrawImage and MarkWater build the same
 * kind of ColorMatrix to scale alpha. BagImage bundles a photo with its scan time and message.
 */
using static AuxiliaryPlugin.LogSystem;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;

namespace BarcodeScaner
{
    public static class ImageTools
    {
        /// <summary>
        /// To prepend symbols to picture.
        /// </summary>
        /// <param name="bitMap">The original image.</param>
        /// <param name="text">The text added to the image.</param>
        /// <returns></returns>
        public static Bitmap AddTextsToImage(Image bitMap, List<string> text)
        {

            // Works on a copy, so the caller's image is never drawn on and can be disposed
            // independently of the result.
            Bitmap loBMP = new Bitmap(bitMap);

            // Integer division happens before the float conversion, so 1000 and 1010 pixel high
            // photos both give 40, and each line box is then 50 pixels tall, stacked from the top
            // edge.
            float fontHeight = loBMP.Height / 25; //字体高度
            float a = fontHeight + 10;

            int num = text.Count;

            List<RectangleF> allOfRect = new List<RectangleF>();
            for (int i = 0; i < num; i++)
            {
                // Rectangles are only built up to the first empty string, and no entry after it
                // gets a rectangle.
                if (text[i] == string.Empty)
                    break;

                float x = 0;
                float y = i * a;
                // Width is estimated per character rather than measured: 10 characters at
                // fontHeight 40 give a 480 pixel box. DrawString wraps or clips text that does not
                // fit inside the box.
                float widthName = text[i].Length * (fontHeight + 8);
                RectangleF recName = new RectangleF(x, y, widthName, a);
                allOfRect.Add(recName);
            }

            // Font(string, float) takes the size in points, so the drawn glyphs are somewhat
            // taller than fontHeight pixels on a 96 DPI surface.
            Font font = new Font("宋体", fontHeight);
            Brush brush = new SolidBrush(Color.Red);

            // The result is re-read from this stream, and GDI+ needs a stream to stay open for the
            // whole life of a Bitmap created from it, so the stream is left undisposed here.
            MemoryStream loMemoryStream = new MemoryStream();

            // Graphics.FromImage throws on indexed pixel formats, so such images are first painted
            // onto a fresh 32bpp ARGB bitmap (the default for new Bitmap(w, h)) and the text is
            // drawn there.
            if (IsPixelFormatIndexed(loBMP.PixelFormat))
            {
                Bitmap loTempBMP = new Bitmap(loBMP.Width, loBMP.Height);

                using (Graphics g = Graphics.FromImage(loTempBMP))
                {
                    g.DrawImage(loBMP, 0, 0);

                    for (int n = 0; n < allOfRect.Count; n++)
                    {
                        g.DrawString(text[n], font, brush, allOfRect[n]);
                    }//添加信息
                    loTempBMP.Save(loMemoryStream, ImageFormat.Jpeg);
                    g.Dispose();
                }
                loTempBMP.Dispose();
            }
            else
            {
                Graphics logc = Graphics.FromImage(loBMP);

                for (int n = 0; n < allOfRect.Count; n++)
                {
                    logc.DrawString(text[n], font, brush, allOfRect[n]);
                }//添加信息

                //将原始图片转化为流
                loBMP.Save(loMemoryStream, ImageFormat.Jpeg);
                logc.Dispose();
            }

            //将流保存图片
            Bitmap picture = new Bitmap(loMemoryStream);
            font.Dispose();
            brush.Dispose();
            loBMP.Dispose();

            return picture;
        }

        /// <summary>
        /// 为图片添加水印
        /// </summary>
        /// <param name="bitMap">图片</param>
        /// <param name="text">文字</param>
        /// <returns></returns>
        public static Bitmap AddTextToImage(Image bitMap, string text)
        {

            Bitmap loBMP = new Bitmap(bitMap);
            // An empty string returns the plain copy without the JPEG round trip.
            if (text == string.Empty)
            {
                return loBMP;
            }

            // Uses a smaller font than AddTextsToImage: a 1200 pixel high photo gives 40, with a
            // single 48 pixel tall box anchored at the top-left corner.
            float fontHeight = loBMP.Height / 30; //字体高度

            int iWidth = 0;
            int iHeight = 0;

            // For example, 12 characters at fontHeight 40 give a 576 pixel wide box.
            float widthName = text.Length * (fontHeight + 8);
            float heigthName = fontHeight + 8;

            RectangleF recName;
            recName = new RectangleF(iWidth, iHeight, widthName, heigthName);

            Font font = new Font("宋体", fontHeight);
            Brush brush = new SolidBrush(Color.Red);

            MemoryStream loMemoryStream = new MemoryStream();

            // Same indexed-format detour as in AddTextsToImage, for the same Graphics.FromImage
            // restriction.
            if (IsPixelFormatIndexed(loBMP.PixelFormat))
            {
                Bitmap loTempBMP = new Bitmap(loBMP.Width, loBMP.Height);

                using (Graphics g = Graphics.FromImage(loTempBMP))
                {
                    g.DrawImage(loBMP, 0, 0);

                    g.DrawString(text, font, brush, recName);
                    loTempBMP.Save(loMemoryStream, ImageFormat.Jpeg);
                    g.Dispose();
                }
                loTempBMP.Dispose();
            }
            else
            {
                Graphics logc = Graphics.FromImage(loBMP);
                logc.DrawString(text, font, brush, recName);
                loBMP.Save(loMemoryStream, ImageFormat.Jpeg);
                logc.Dispose();
            }

            Bitmap picture = new Bitmap(loMemoryStream);
            font.Dispose();
            brush.Dispose();
            loBMP.Dispose();

            return picture;
        }

        /// <summary>
        /// 在Bitmap的位置添加图片
        /// </summary>
        /// <param name="sourcePicturePath"></param>
        /// <param name="waterPicturePath"></param>
        /// <param name="destImagePath"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <param name="alpha"></param>
        /// <returns></returns>
        /// 

        //picformat为jpg和png的区别
        public static bool DrawImage(string sourcePicturePath, string waterPicturePath, string destImagePath, int x, int y, int w, int h, string picformat, float alpha = 1.0F)
        {
            /**********************支持透明的是png格式，jpg格式不支持透明看起来是白色，但对后续的图片处理有影响***********************/
            System.Drawing.Imaging.ImageFormat pictureFormat = System.Drawing.Imaging.ImageFormat.Png;
            // Any picformat other than exactly lowercase "jpg" keeps PNG, which retains the alpha
            // channel the overlay can produce.
            if (picformat == "jpg") pictureFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
            //从文件加载源图片
            System.Drawing.Image sourcePicture = System.Drawing.Image.FromFile(sourcePicturePath);
            int width = sourcePicture.Width;
            int height = sourcePicture.Height;
            // The base copy keeps the source's pixel format (32bpp ARGB for indexed formats) and
            // DPI, so the saved file reports the same resolution as the source.
            Bitmap picBitmap = new Bitmap(width, height, IsPixelFormatIndexed(sourcePicture.PixelFormat) ? PixelFormat.Format32bppArgb : sourcePicture.PixelFormat);
            picBitmap.SetResolution(sourcePicture.HorizontalResolution, sourcePicture.VerticalResolution);

            Graphics graph = Graphics.FromImage(picBitmap);
            Image png = new Bitmap(waterPicturePath);//这里必须是指向文件的路径，才包含透明信息。

            int wmi_width = png.Width;
            int wmi_height = png.Height;

            //绘制底层的图片
            graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias; //去边缘上的毛糙部分
            // The source is drawn pixel for pixel at full size, so the copy has the same geometry
            // as the original.
            graph.DrawImage(sourcePicture, new Rectangle(0, 0, width, height), 0, 0, width, height, GraphicsUnit.Pixel);

            // The overlay goes onto this second copy, and picBitmap with graph only serve as the
            // intermediate.
            Bitmap recolorPicBit = new Bitmap(picBitmap);
            recolorPicBit.SetResolution(sourcePicture.HorizontalResolution, sourcePicture.VerticalResolution);

            Graphics recolorPicGrap = Graphics.FromImage(recolorPicBit);

            //重绘图片的颜色  
            System.Drawing.Imaging.ImageAttributes imageAttributes = new System.Drawing.Imaging.ImageAttributes();
            System.Drawing.Imaging.ColorMap colorMap = new System.Drawing.Imaging.ColorMap();

            // Overlay pixels that are exactly opaque pure green are remapped to fully transparent,
            // so that colour acts as a key, and every other shade of green is drawn normally.
            colorMap.OldColor = Color.FromArgb(255, 00, 255, 00);
            colorMap.NewColor = Color.FromArgb(0, 0, 0, 0);
            System.Drawing.Imaging.ColorMap[] remapTable = { colorMap };

            imageAttributes.SetRemapTable(remapTable, System.Drawing.Imaging.ColorAdjustType.Bitmap);

            // Only the alpha diagonal differs from identity. With alpha 0.5, an opaque overlay
            // pixel is drawn at alpha about 128 and blends half and half with the photo beneath.
            float[][] colorMatrixElements = {
                new float[] {1.0f,       0.0f,        0.0f,   0.0f,  0.0f},// red   by default 1.0f 
                new float[] {0.0f,       1.0f,        0.0f,   0.0f,  0.0f},// green by default 1.0f  
                new float[] {0.0f,       0.0f,        1.0f,   0.0f,  0.0f},// blue  by default 1.0f
                new float[] {0.0f,       0.0f,        0.0f,alpha,    0.0f},//透明度改为自定义
                new float[] {0.0f,       0.0f,        0.0f,   0.0f,  1.0f}};  //设置自己想要的颜色

            System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix(colorMatrixElements);
            imageAttributes.SetColorMatrix(colorMatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

            // Image.FromFile keeps its file locked until disposal, so releasing it before the save
            // lets destImagePath equal sourcePicturePath.
            sourcePicture.Dispose();
            //绘制上面的 wmi image
            recolorPicGrap.DrawImage(png, new Rectangle(x, y, w, h), 0, 0, wmi_width, wmi_height, GraphicsUnit.Pixel, imageAttributes);
            // sourcePicture now refers to the overlaid copy, which is the image that gets saved.
            sourcePicture = recolorPicBit;

            graph.Dispose();
            recolorPicGrap.Dispose();

            //保存
            try
            {
                // The overlay rectangle x, y, w, h scales the whole overlay picture into that area
                // of the saved image.
                sourcePicture.Save(destImagePath, pictureFormat);
            }
            catch (System.Exception ex)
            {
                // A failed save is reported as false after the exception detail is logged.
                Log.Info(ex.ToString());
                sourcePicture.Dispose();
                png.Dispose();
                return false;
            }
            sourcePicture.Dispose();
            png.Dispose();
            return true;
        }

        /// <summary>
        /// Pixel formats that route the text methods through the ARGB detour. Format16bppArgb1555
        /// is listed alongside the indexed ones.
        /// </summary>
        private static PixelFormat[] indexedPixelFormats =
        {
            PixelFormat.Undefined,
            PixelFormat.Undefined,
            PixelFormat.Format16bppArgb1555,
            PixelFormat.Format1bppIndexed,
            PixelFormat.Format4bppIndexed,
            PixelFormat.Format8bppIndexed
        };

        /// <summary>
        /// Linear scan with equality, so a format absent from the array is treated as drawable
        /// directly.
        /// </summary>
        private static bool IsPixelFormatIndexed(PixelFormat imgPixelFormat)
        {
            foreach (PixelFormat pf in indexedPixelFormats)
            {
                if (pf.Equals(imgPixelFormat)) return true;
            }

            return false;
        }
        /// <summary>
        /// 在图片上加水印
        /// </summary>
        /// <returns></returns>
        public static void MarkWater(string filePath, string waterFile)
        {
            // With no dot in filePath, LastIndexOf gives -1 and Substring then throws
            // ArgumentOutOfRangeException.
            int pointind = filePath.LastIndexOf(".");
            string fileExtension = filePath.Substring(pointind, filePath.Length - pointind);
            // The comparison ignores case, so both ".GIF" and ".gif" return before any file is
            // touched.
            if (string.Compare(fileExtension, ".gif", true) == 0)
            {
                //被添加水印的图片是gif的话，就不添加水印了！！
                return;
            }
            // The image that is read and rewritten comes from filePath.
            string filename = filePath;
            // 25 becomes 0.25 in the alpha row of the matrix below.
            int wordsAlpha = 25;


            System.Drawing.Image image = null;
            System.Drawing.Image copyImage = null;
            System.Drawing.Graphics g = null;
            try
            {
                string fileW = waterFile;
                image = System.Drawing.Image.FromFile(filename, true);
                copyImage = System.Drawing.Image.FromFile(fileW, true);


                System.Drawing.Bitmap p = new System.Drawing.Bitmap(image);
                g = System.Drawing.Graphics.FromImage(p);
                // xpos aligns the overlay's right edge with the base image's right edge.
                int xpos = image.Width - copyImage.Width;
                int ypos = image.Height - copyImage.Height;

                float[][] ptsArray ={ new float[] {1, 0, 0, 0, 0},

                                      new float[] {0, 1, 0, 0, 0},

                                      new float[] {0, 0, 1, 0, 0},

                                      new float[] {0, 0, 0, (float)wordsAlpha / 100, 0},

                                      new float[] {0, 0, 0, 0, 1}};
                System.Drawing.Imaging.ColorMatrix clrMatrix = new System.Drawing.Imaging.ColorMatrix(ptsArray);
                System.Drawing.Imaging.ImageAttributes imgAttributes = new System.Drawing.Imaging.ImageAttributes();
                imgAttributes.SetColorMatrix(clrMatrix,
                System.Drawing.Imaging.ColorMatrixFlag.Default,
                System.Drawing.Imaging.ColorAdjustType.Bitmap);

                //这一步可以设置透明度
                g.DrawImage(copyImage, new Rectangle(xpos, ypos, copyImage.Width, copyImage.Height), 10, 10, copyImage.Width, copyImage.Height, System.Drawing.GraphicsUnit.Pixel, imgAttributes);

                FileInfo file = new System.IO.FileInfo(filename);
                System.Drawing.Imaging.ImageFormat imageType = System.Drawing.Imaging.ImageFormat.Gif;

                // The output format follows the extension of filePath, and an extension not
                // listed falls back to GIF.
                switch (file.Extension.ToLower())
                {
                    case ".jpg":
                        imageType = System.Drawing.Imaging.ImageFormat.Jpeg; break;
                    case ".gif":
                        imageType = System.Drawing.Imaging.ImageFormat.Gif; break;
                    case ".png":
                        imageType = System.Drawing.Imaging.ImageFormat.Png; break;
                    case ".bmp":
                        imageType = System.Drawing.Imaging.ImageFormat.Bmp; break;
                    case ".tiff":
                        imageType = System.Drawing.Imaging.ImageFormat.Tiff; break;
                    case ".wmf":
                        imageType = System.Drawing.Imaging.ImageFormat.Wmf; break;
                    case ".ico":
                        imageType = System.Drawing.Imaging.ImageFormat.Icon; break;
                    default:
                        break;
                }

                // Encodes to memory before touching the file, because FromFile keeps the file
                // locked until image is disposed.
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                p.Save(ms, imageType);
                Bitmap retBitmap = new Bitmap(ms);
                // Also writes a JPEG copy named temp1.jpg into the working directory on every
                // call.
                retBitmap.Save(".\\temp1.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] imageBytes = ms.ToArray();
                retBitmap.Dispose();
                ms.Dispose();
                image.Dispose();
                copyImage.Dispose();
                g.Dispose();
                p.Dispose();

                System.IO.FileStream fs = null;
                // Delete then create replaces the file with the bytes encoded into the stream
                // above.
                System.IO.File.Delete(filename);
                fs = new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                if (fs != null)
                {
                    fs.Write(imageBytes, 0, imageBytes.Length);
                    fs.Close();
                }
            }
            finally
            {
                // Disposes again. Dispose on GDI+ images and graphics tolerates repeat calls, and
                // the empty catch absorbs the NullReferenceException left when loading failed
                // before assignment.
                try
                {
                    copyImage.Dispose();
                    image.Dispose();
                    g.Dispose();
                }
                catch { }
            }
        }

        /// <summary>
        /// FileInfo.Length throws FileNotFoundException for a missing file. A file of 2,097,152
        /// bytes gives 2.0.
        /// </summary>
        public static double lengthOfFile(string filePath)//输出单位为MB
        {
            FileInfo file = new FileInfo(filePath);

            //获得文件夹里面占得字节数，除1024后为KB单位，MB，GB等类推
            double x = System.Convert.ToDouble(file.Length);

            return x / 1024 / 1024;
        }
        /// <summary>
        /// 对图片按质量进行压缩
        /// </summary>
        /// <param name="picPath"></param>
        /// <returns>返回压缩图片路径</returns>
        public static string limitPic(string picPath)
        {
            double su;
            su = lengthOfFile(picPath);

            // new Bitmap(path) keeps picPath locked until pic is disposed below.
            Image pic = new Bitmap(picPath);
            // Fixed output path, overwritten on every call.
            string path = Path.Combine(".", "Cfg", "1235678.jpg");
            int start = 100;
            int qua = start;
            Log.Info("Limit Start!");


            while (su > 1)//图片不超过1MB才能上传
            {
                // Each pass lowers the quality by 5 and re-encodes, while start records the
                // last quality used.
                qua = qua - 5;
                start = qua;
                su = SaveImageForSpecifiedQuality(pic, path, qua);
                Log.Debug("SaveImageForSpecifiedQuality once");
            }
            // The final save uses start, which is 100 unless the loop lowered it, and writes
            // the file whose path is returned.
            SaveImageForSpecifiedQuality(pic, path, start);
            pic.Dispose();
            return path;//返回压缩图片路径
        }

        /// <summary>
        /// Quality is passed as a long EncoderParameter, and the JPEG encoder uses values from 0 to
        /// 100.
        /// </summary>
        public static double SaveImageForSpecifiedQuality(Image sourceImage, string savePath, int imageQualityValue)
        {
            EncoderParameters ep = new EncoderParameters();
            EncoderParameter eParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)imageQualityValue);
            ep.Param[0] = eParam;
            try
            {
                ImageCodecInfo[] arrayICI = ImageCodecInfo.GetImageEncoders();
                ImageCodecInfo jpegICIinfo = null;
                for (int x = 0; x < arrayICI.Length; x++)
                {
                    // The encoder is picked by its FormatDescription text "JPEG", and the first
                    // match wins.
                    if (arrayICI[x].FormatDescription.Equals("JPEG"))
                    {
                        jpegICIinfo = arrayICI[x];
                        break;
                    }
                }
                sourceImage.Save(savePath, jpegICIinfo, ep);
                FileInfo fi = new FileInfo(savePath);
                // The size is read back from disk in MB, so 524,288 bytes gives 0.5.
                return fi.Length / 1024d / 1024d;
            }
            catch (Exception ex)
            {
                // Any exception is logged and passed on to the caller.
                Log.Info(ex.ToString());
                throw;
            }
        }
        /// <summary>
        /// 图片拼接
        /// </summary>
        /// <param name="imageList"></param>
        /// <returns></returns>
        public static Image JoinImage(List<Bitmap> imageList)
        {
            // Fewer than two images, including an empty list, return null rather than a bitmap.
            if (imageList.Count <= 1)
            {
                return null;
            }
            // The canvas width is the sum of widths and its height the tallest, so 800x600 and
            // 640x400 give a 1440x600 canvas.
            int count = 0;
            foreach (var item in imageList)
            {
                count += item.Width;
            }
            int finalImageHeight = imageList.Max(x => x.Height);
            int finalImageMin = imageList.Min(x => x.Height);
            Bitmap bitmap = new Bitmap(count, finalImageHeight);
            Graphics g = Graphics.FromImage(bitmap);

            g.DrawImage(bitmap, count, finalImageHeight);

            int width = 0;
            foreach (var item in imageList)
            {
                // Images at full height are drawn at the top. Others are offset by half the gap
                // between the tallest and their own height, so in the example the 400 pixel image
                // is drawn at y = 100, centred.
                if (item.Height == finalImageHeight)
                {
                    g.DrawImage(item, width, 0);
                }
                else
                {
                    //求差值再除以2
                    g.DrawImage(item, width, (finalImageHeight - item.Height) / 2);
                }
                // The running x offset places each image directly right of the previous one, in
                // list order.
                width += item.Width;
            }

            return bitmap;
        }

    }

    /// <summary>
    /// 图片和条码信息
    /// </summary>
    public class BagImage
    {
        /// <summary>
        /// 扫描时间
        /// </summary>
        public DateTime Codetime;
        /// <summary>
        /// 图片
        /// </summary>
        public Bitmap BImage;
        /// <summary>
        /// 信息
        /// </summary>
        public string bagMsg;

        /// <summary>
        /// Stores the bitmap reference as given, so disposing it elsewhere also affects BImage.
        /// </summary>
        public BagImage(DateTime time, Bitmap bit, string str)
        {
            Codetime = time;
            BImage = bit;
            bagMsg = str;
        }
    }
}

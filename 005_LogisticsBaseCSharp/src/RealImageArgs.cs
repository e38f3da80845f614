/*
 * Carries one live frame from a camera, together with the camera's key and IP, to event handlers.
 * The image descriptor is stored by value during construction. Its pixel pointer is only read when
 * realImage is accessed, and each access builds a new 8-bit grayscale Bitmap that the caller owns.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace LogisticsBaseCSharp
{
    /// <summary>
    /// 实时图片事件
    /// </summary>
    public class RealImageArgs : EventArgs
    {
        private string key;                // 相机KEY
        private string ip;                 // 相机IP
        /// <summary>
        /// Stored by value. ImageData still points at native pixels, which must remain valid until
        /// realImage is read.
        /// </summary>
        private LogisticsAPIStruct.VslbImage imageInfo; // 图像参数结构体

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="cameraKey">相机KEY</param>
        /// <param name="cameraIp">相机IP</param>
        /// <param name="image">实时图片</param>
        public RealImageArgs(string cameraKey, string cameraIp, LogisticsAPIStruct.VslbImage image)
        {
            this.key = cameraKey;
            this.ip = cameraIp;
            this.imageInfo = image;
        }

        /// <summary>
        /// 获取相机的KEY
        /// </summary>
        public string cameraKey
        {
            get
            {
                return this.key;
            }
        }

        public string cameraIp
        {
            get
            {
                return this.ip;
            }
        }

        /// <summary>
        /// 获取实时图片
        /// </summary>
        public Bitmap realImage
        {
            get
            {
                if (this.imageInfo.ImageData == IntPtr.Zero)
                {
                    return null;
                }
                // A zero height or width returns null rather than creating an empty bitmap.
                if (this.imageInfo.height == 0 || this.imageInfo.width == 0)
                {
                    return null;
                }
                               
                Bitmap bmpRealImage = new Bitmap(imageInfo.width, imageInfo.height, PixelFormat.Format8bppIndexed);
                ColorPalette ncp = bmpRealImage.Palette;
                // Palette index i becomes gray (i, i, i), so a pixel value of 200 shows as light
                // gray.
                for (int i = 0; i < 256; i++)
                    ncp.Entries[i] = Color.FromArgb(i, i, i);

                bmpRealImage.Palette = ncp;
                BitmapData bmd = bmpRealImage.LockBits(new Rectangle(0, 0, imageInfo.width, imageInfo.height), ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);

                // Copies width bytes per row into each stride-aligned bitmap row, height*width bytes
                // in all, one per pixel. For 640x480 that is 307,200 bytes.
                for (int y = 0; y < imageInfo.height; y++)
                {
                    LogisticsAPI.CopyMemory(bmd.Scan0 + y * bmd.Stride,
                        this.imageInfo.ImageData + y * imageInfo.width, imageInfo.width);
                }

                bmpRealImage.UnlockBits(bmd);

                return bmpRealImage;
            } // get
        } // realImage
    } // RealImageArgs
}

/*
 * Wraps one camera's read result so event handlers can read it as managed data. The constructor
 * only stores the camera key and the result struct. Every property that follows a pointer (codes,
 * areas, volume, images) reads native memory at the moment it is accessed, so that memory must
 * still hold the result when the property is read. Each such read builds new objects, either a new
 * list or a new 8-bit grayscale Bitmap, and the caller owns them. Weight, output state and
 * timestamp come straight from the stored struct.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using LogisticsBaseCSharp;
using System.Text;


namespace LogisticsBaseCSharp
{
    /// <summary>
    /// 单相机识读结果事件参数。
    /// </summary>
    public class LogisticsCodeEventArgs : EventArgs
    {
        private string cameraID = string.Empty;         // 相机KEY
        /// <summary>
        /// Held by value. Its pointer fields still point into native memory and are only
        /// dereferenced by the getters below.
        /// </summary>
        private LogisticsAPIStruct.VslbRunResult result;// 识读图像结果
        /// <summary>
        /// These two fields are replaced on every read of CodeList or AreaList, so they only keep
        /// the list built by the last access.
        /// </summary>
        private List<string> codeList;
        private List<System.Drawing.Point[]> areaList;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="key">相机KEY</param>
        /// <param name="vslbR">条码识读结果结构体</param>
        public LogisticsCodeEventArgs(string key, LogisticsAPIStruct.VslbRunResult vslbR)
        {
            this.result = vslbR;
            this.cameraID = key;
        }

        /// <summary>
        /// 获取相机的ID
        /// </summary>
        public string CameraID
        {
            get { return this.cameraID; }
        }

        /// <summary>
        /// 条码输出结果 0 未识读，1 全部识读 ，2 部分识读
        /// </summary>
        public int OutputResult
        {
            get { return this.result.outputResult; }
        }

        /// <summary>
        /// 获取结果条码列表。
        /// </summary>
        public List<string> CodeList
        {
            get
            {
                this.codeList = new List<string>();
                // The codes pointer leads to a VslbStringArray that holds strNum codes packed in
                // fixed 256-byte slots of szStr.
                LogisticsAPIStruct.VslbStringArray strArray = (LogisticsAPIStruct.VslbStringArray)Marshal.PtrToStructure(this.result.codes, typeof(LogisticsAPIStruct.VslbStringArray));
                for (int i = 0; i < strArray.strNum; i++)
                {
                    byte[] res = new byte[256];
                    // Code i occupies bytes i*256 to i*256+255. For i = 2 that is bytes 512 to
                    // 767. GetString then cuts the slot at its first NUL.
                    Array.Copy(strArray.szStr, i * 256, res, 0, 256);
                    this.codeList.Add(LogisticsAPIStruct.GetString(res));
                }
                return this.codeList;
            }
        } // CodeList

        /// <summary>
        /// 获取结果条码的位置信息
        /// </summary>
        public List<Point[]> AreaList
        {
            get
            {
                this.areaList = new List<Point[]>();
                LogisticsAPIStruct.VslbRectAreaArray areaArray = (LogisticsAPIStruct.VslbRectAreaArray)Marshal.PtrToStructure(this.result.resultAreas, typeof(LogisticsAPIStruct.VslbRectAreaArray));

                for (int i = 0; i < areaArray.areaNum; i++)
                {
                    // Each area is a quadrilateral of four double-precision corners. Casting to
                    // int truncates toward zero, so 12.9 becomes 12 and -0.5 becomes 0.
                    LogisticsAPIStruct.VslbRectArea tmparea = areaArray.szArea[i];
                    System.Drawing.Point p0 = new System.Drawing.Point((int)(tmparea.szPoint[0].x), (int)(tmparea.szPoint[0].y));
                    System.Drawing.Point p1 = new System.Drawing.Point((int)(tmparea.szPoint[1].x), (int)(tmparea.szPoint[1].y));
                    System.Drawing.Point p2 = new System.Drawing.Point((int)(tmparea.szPoint[2].x), (int)(tmparea.szPoint[2].y));
                    System.Drawing.Point p3 = new System.Drawing.Point((int)(tmparea.szPoint[3].x), (int)(tmparea.szPoint[3].y));
                    // The fifth point repeats the first, so the array traces a closed outline that
                    // a polyline drawing call can use directly.
                    System.Drawing.Point p4 = new System.Drawing.Point((int)(tmparea.szPoint[0].x), (int)(tmparea.szPoint[0].y));

                    System.Drawing.Point[] points = { p0, p1, p2, p3, p4 };
                    this.areaList.Add(points);
                }
                return this.areaList;
            }
        } // AreaList

        /// <summary>
        /// 获取条码支持的重量信息。
        /// </summary>
        public int Weight
        {
            get { return this.result.steadyWeight; }
        }

        /// <summary>
        /// 获取体积重量信息
        /// </summary>
        public LogisticsAPIStruct.VslbVolumeInfo VolumeInfo
        {
            get
            {
                // With no volume data the getter returns a struct whose four dimensions are all
                // zero, so an absent measurement looks the same as a zero one.
                if (this.result.volumeInfo == IntPtr.Zero)
                {
                    return default(LogisticsAPIStruct.VslbVolumeInfo);
                }
                return (LogisticsAPIStruct.VslbVolumeInfo)Marshal.PtrToStructure(this.result.volumeInfo, typeof(LogisticsAPIStruct.VslbVolumeInfo));
            }
        } // VolumeInfo

        /// <summary>
        /// 获取条码支持的识读原图。
        /// </summary>
        public Bitmap OriginalImage
        {
            get
            {
                if (this.result.image == IntPtr.Zero)
                {
                    return null;
                }
                LogisticsAPIStruct.VslbImage tmpVslbImage = (LogisticsAPIStruct.VslbImage)Marshal.PtrToStructure(this.result.image, typeof(LogisticsAPIStruct.VslbImage));

                // The source holds one byte per pixel, so the bitmap uses an indexed 8-bit format.
                Bitmap tmproriginalImage = new Bitmap(tmpVslbImage.width, tmpVslbImage.height, PixelFormat.Format8bppIndexed);
                ColorPalette ncp = tmproriginalImage.Palette;
                // Maps palette index i to gray (i, i, i), so pixel value 0 is black, 255 is white
                // and 128 is mid gray.
                for (int i = 0; i < 256; i++)
                    ncp.Entries[i] = Color.FromArgb(i, i, i);

                tmproriginalImage.Palette = ncp;
                BitmapData bmd = tmproriginalImage.LockBits(new Rectangle(0, 0, tmpVslbImage.width, tmpVslbImage.height), ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);

                // Copies width*height bytes from the native buffer into the locked bitmap. For
                // 1280x1024 that is 1,310,720 bytes.
                for (int row = 0; row < tmpVslbImage.height; row++)
                {
                    LogisticsAPI.CopyMemory(bmd.Scan0 + row * bmd.Stride, tmpVslbImage.ImageData + row * tmpVslbImage.width, tmpVslbImage.width);
                }
                tmproriginalImage.UnlockBits(bmd);

                return tmproriginalImage;
            }
        } // OriginalImage

        /// <summary>
        /// 获取条码支持的识读时间戳。
        /// </summary>
        public long CodeTimeStamp
        {
            get { return this.result.codeTimeStamp; }
        }

        /// <summary>
        /// 获取运单/面单图像，没有则返回null。
        /// </summary>
        public Bitmap WaybillImage
        {
            get
            {
                if (this.result.waybillImage == IntPtr.Zero)
                {
                   return null;
                }
                LogisticsAPIStruct.VslbImage tmpWayBillImage = (LogisticsAPIStruct.VslbImage)Marshal.PtrToStructure(this.result.waybillImage, typeof(LogisticsAPIStruct.VslbImage));

                // A descriptor with both zero width and zero data size is treated as no waybill
                // image.
                if (tmpWayBillImage.width == 0 && tmpWayBillImage.dataSize == 0)
                {
                   return null;
                }
                Bitmap bmpWaybillImage = new Bitmap(tmpWayBillImage.width, tmpWayBillImage.height, PixelFormat.Format8bppIndexed);
                ColorPalette ncp = bmpWaybillImage.Palette;
                for (int i = 0; i < 256; i++)
                    ncp.Entries[i] = Color.FromArgb(i, i, i);

                bmpWaybillImage.Palette = ncp;
                Bitmap bitmap = bmpWaybillImage;
                Rectangle rect = new Rectangle(0, 0, tmpWayBillImage.width, tmpWayBillImage.height);
                // UserInputBuffer makes LockBits use the caller-supplied BitmapData, whose Scan0
                // points at the native pixels. With WriteOnly, UnlockBits then writes those pixels
                // into the bitmap.
                ImageLockMode flags = ImageLockMode.WriteOnly | ImageLockMode.UserInputBuffer;
                PixelFormat format = PixelFormat.Format8bppIndexed;
                BitmapData data2;
                BitmapData data = new BitmapData();
                data.PixelFormat = PixelFormat.Format8bppIndexed;
                data.Height = tmpWayBillImage.height;
                data.Width = tmpWayBillImage.width;
                // A stride equal to width describes rows of one byte per pixel with no padding
                // between them.
                data.Stride = tmpWayBillImage.width;
                data.Scan0 = tmpWayBillImage.ImageData;
                data2 = bitmap.LockBits(rect, flags, format, data);

                // The pixels reach the bitmap here. Before this call the bitmap still holds blank
                // data.
                bmpWaybillImage.UnlockBits(data2);

                return bmpWaybillImage;
            }
        } // WaybillImage
    }
}

/*
 * Converts the combined results from all cameras into managed per-camera records. Unlike the
 * single-camera event arguments, the constructor does all the work at once. It reads numCam native
 * structs from consecutive addresses, then decodes each one's code strings, code outlines and
 * images into a SingleCameraCodeInfo. After construction the native memory is no longer touched,
 * so it only needs to stay valid while the constructor runs. The results are exposed through the
 * public SingleCameraCodeInfoList in the same order as the native array.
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
        /// Plain managed copy of one camera's result. OriginalImage and WaybillImage stay null when
        /// that camera sent no usable image.
        /// </summary>
        public class SingleCameraCodeInfo
    {
        public Bitmap OriginalImage { get; set; }
        public Bitmap WaybillImage { get; set; } 
        public int OutputResult { get; set; }
        public List<string> CodeList { get; set; } 
        public List<Point[]> AreaList { get; set; }
        public long CodeTimeStamp { get; set; } 

        public string Key { get; set; }
        public string CameraIP { get; set; }
        public string Reserved { get; set; }
    }

    public class AllCameraCodeInfoArgs : EventArgs
    {
        /// <summary>
        /// Intermediate copies of the native structs, read only inside the constructor.
        /// </summary>
        private List<LogisticsAPIStruct.singleCameraCodeInfo> CodeInfoList = new List<LogisticsAPIStruct.singleCameraCodeInfo>();

        public List<SingleCameraCodeInfo> SingleCameraCodeInfoList = new List<SingleCameraCodeInfo>();

        public AllCameraCodeInfoArgs(LogisticsAPIStruct.AllCameraCodeInfo allCodeInfo)
        {
            // Marshal.SizeOf gives the unmanaged size of one struct, including the padding from
            // Pack = 8. That size is the step between consecutive cameras.
            int iSizeSingle = Marshal.SizeOf(typeof(LogisticsAPIStruct.singleCameraCodeInfo));
            for (int i = 0; i < allCodeInfo.numCam; i++)
            {
                // Camera i starts at cameraCodeInfo + i*size. With a size of S bytes, camera 2 is
                // read at offset 2S.
                LogisticsAPIStruct.singleCameraCodeInfo codeInfo = (LogisticsAPIStruct.singleCameraCodeInfo)Marshal.PtrToStructure(allCodeInfo.cameraCodeInfo + i * iSizeSingle, typeof(LogisticsAPIStruct.singleCameraCodeInfo));
                CodeInfoList.Add(codeInfo);
            }

            foreach (LogisticsAPIStruct.singleCameraCodeInfo info in CodeInfoList)
            {
                SingleCameraCodeInfo singleCameraCodeInfo = new SingleCameraCodeInfo();
                singleCameraCodeInfo.AreaList = new List<System.Drawing.Point[]>();

                LogisticsAPIStruct.VslbRectAreaArray areaArray = (LogisticsAPIStruct.VslbRectAreaArray)Marshal.PtrToStructure(info.resultAreas, typeof(LogisticsAPIStruct.VslbRectAreaArray));

                for (int i = 0; i < areaArray.areaNum; i++)
                {
                    LogisticsAPIStruct.VslbRectArea area = areaArray.szArea[i];
                    System.Drawing.Point p0 = new System.Drawing.Point((int)(area.szPoint[0].x), (int)(area.szPoint[0].y));
                    System.Drawing.Point p1 = new System.Drawing.Point((int)(area.szPoint[1].x), (int)(area.szPoint[1].y));
                    System.Drawing.Point p2 = new System.Drawing.Point((int)(area.szPoint[2].x), (int)(area.szPoint[2].y));
                    System.Drawing.Point p3 = new System.Drawing.Point((int)(area.szPoint[3].x), (int)(area.szPoint[3].y));
                    // p4 repeats p0 so the outline closes. The double coordinates are truncated,
                    // so 99.7 becomes 99.
                    System.Drawing.Point p4 = new System.Drawing.Point((int)(area.szPoint[0].x), (int)(area.szPoint[0].y));

                    System.Drawing.Point[] points = { p0, p1, p2, p3, p4 };
                    singleCameraCodeInfo.AreaList.Add(points);
                }

                singleCameraCodeInfo.CameraIP = info.cameraIP;
                singleCameraCodeInfo.Key = info.key;
                // These three strings were already turned into text by the marshaler from
                // fixed-length character fields of the native struct.
                singleCameraCodeInfo.Reserved = info.reserved;

                singleCameraCodeInfo.OutputResult = info.outputResult;
                singleCameraCodeInfo.CodeTimeStamp = info.codeTimeStamp;

                singleCameraCodeInfo.CodeList = new List<string>();
                LogisticsAPIStruct.VslbStringArray strArray = (LogisticsAPIStruct.VslbStringArray)Marshal.PtrToStructure(info.codes, typeof(LogisticsAPIStruct.VslbStringArray));
                for (int i = 0; i < strArray.strNum; i++)
                {
                    byte[] res = new byte[256];
                    // Code i is taken from bytes i*256 to i*256+255 of szStr. For example, i = 1
                    // gives bytes 256 to 511.
                    Array.Copy(strArray.szStr, i * 256, res, 0, 256);
                    singleCameraCodeInfo.CodeList.Add(LogisticsAPIStruct.GetString(res));
                }

                if (info.image != IntPtr.Zero)
                {
                    LogisticsAPIStruct.VslbImage tmpVslbImage = (LogisticsAPIStruct.VslbImage)Marshal.PtrToStructure(info.image, typeof(LogisticsAPIStruct.VslbImage));
                    // A bitmap is built only when both width and data size are nonzero. Otherwise
                    // OriginalImage stays null.
                    if (tmpVslbImage.width != 0 && tmpVslbImage.dataSize != 0)
                    {
                        singleCameraCodeInfo.OriginalImage = new Bitmap(tmpVslbImage.width, tmpVslbImage.height, PixelFormat.Format8bppIndexed);
                        ColorPalette ncp = singleCameraCodeInfo.OriginalImage.Palette;
                        for (int i = 0; i < 256; i++)
                            ncp.Entries[i] = Color.FromArgb(i, i, i);

                        singleCameraCodeInfo.OriginalImage.Palette = ncp;
                        BitmapData bmd = singleCameraCodeInfo.OriginalImage.LockBits(new Rectangle(0, 0, tmpVslbImage.width, tmpVslbImage.height), ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);

                        // Copies height*width bytes, one gray value per pixel, into the locked
                        // bitmap, row by row to respect the bitmap stride.
                        for (int row = 0; row < tmpVslbImage.height; row++)
                            LogisticsAPI.CopyMemory(bmd.Scan0 + row * bmd.Stride, tmpVslbImage.ImageData + row * tmpVslbImage.width, tmpVslbImage.width);
                        singleCameraCodeInfo.OriginalImage.UnlockBits(bmd);
                    }
                }

                if (info.waybillImage != IntPtr.Zero)
                {
                    LogisticsAPIStruct.VslbImage tmpWayBillImage = (LogisticsAPIStruct.VslbImage)Marshal.PtrToStructure(info.waybillImage, typeof(LogisticsAPIStruct.VslbImage));
                    if (tmpWayBillImage.width != 0 && tmpWayBillImage.dataSize != 0)
                    {
                      
                        singleCameraCodeInfo.WaybillImage = new Bitmap(tmpWayBillImage.width, tmpWayBillImage.height, PixelFormat.Format8bppIndexed);
                        ColorPalette ncp = singleCameraCodeInfo.WaybillImage.Palette;
                        for (int i = 0; i < 256; i++)
                            ncp.Entries[i] = Color.FromArgb(i, i, i);

                        singleCameraCodeInfo.WaybillImage.Palette = ncp;
                        Bitmap bitmap = singleCameraCodeInfo.WaybillImage;
                        Rectangle rect = new Rectangle(0, 0, tmpWayBillImage.width, tmpWayBillImage.height);
                        // With UserInputBuffer, the supplied BitmapData's Scan0 points at the
                        // native pixels, and UnlockBits in WriteOnly mode writes them into the
                        // bitmap.
                        ImageLockMode flags = ImageLockMode.WriteOnly | ImageLockMode.UserInputBuffer;
                        PixelFormat format = PixelFormat.Format8bppIndexed;
                        BitmapData data2;
                        BitmapData bmd = new BitmapData();
                        bmd.PixelFormat = PixelFormat.Format8bppIndexed;
                        bmd.Height = tmpWayBillImage.height;
                        bmd.Width = tmpWayBillImage.width;
                        bmd.Stride = tmpWayBillImage.width;
                        bmd.Scan0 = tmpWayBillImage.ImageData;
                        data2 = bitmap.LockBits(rect, flags, format, bmd);

                        singleCameraCodeInfo.WaybillImage.UnlockBits(data2);
                    }
                }

                // Added even when no codes or images were found, so the list keeps exactly one
                // entry per camera in native order.
                SingleCameraCodeInfoList.Add(singleCameraCodeInfo);
            }
        }
    }
}

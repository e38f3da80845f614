/*
 * Carries the linked result of a long-barcode read and an IPC camera view. The constructor only
 * stores the native struct, and picInfo is already a managed string. Each of the three image
 * properties dereferences its pointer when accessed and builds a new 8-bit grayscale Bitmap. It
 * returns null when the pointer is zero or either dimension is zero. Each read creates a new
 * Bitmap and the class keeps no reference to it, so the caller owns every image it reads.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace LogisticsBaseCSharp
{
    public class IpcCombineInfoArgs : EventArgs
    {
        /// <summary>
        /// Held by value. Its three image pointers refer to native memory that the getters read
        /// lazily.
        /// </summary>
        private LogisticsAPIStruct.VslbIpcCombineInfo result;
        public IpcCombineInfoArgs(LogisticsAPIStruct.VslbIpcCombineInfo ipcCombineInfo)
        {
            this.result = ipcCombineInfo;
        }

        public string PicInfo
        {
            get { return this.result.picInfo; }
        }

        public Bitmap barcodeMattingImage
        {
            get
            {
                if (this.result.barcodeMattingImage == IntPtr.Zero)
                {
                    return null;
                }
                LogisticsAPIStruct.VslbImage tmpVslbImage = (LogisticsAPIStruct.VslbImage)Marshal.PtrToStructure(this.result.barcodeMattingImage, typeof(LogisticsAPIStruct.VslbImage));

                // A zero height or width returns null instead of a zero-sized bitmap.
                if (tmpVslbImage.height == 0 || tmpVslbImage.width == 0)
                {
                    return null;
                }

                Bitmap dstbarcodeMattingImage = new Bitmap(tmpVslbImage.width, tmpVslbImage.height, PixelFormat.Format8bppIndexed);
                ColorPalette ncp = dstbarcodeMattingImage.Palette; 
                // Index i maps to gray (i, i, i), so the stored byte values show directly as
                // brightness.
                for (int i = 0; i < 256; i++)
                    ncp.Entries[i] = Color.FromArgb(i, i, i);

                dstbarcodeMattingImage.Palette = ncp;
                BitmapData bmd = dstbarcodeMattingImage.LockBits(new Rectangle(0, 0, tmpVslbImage.width, tmpVslbImage.height), ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);

                // Copies height*width bytes. A 1000x200 strip copies 200,000 bytes.
                for (int row = 0; row < tmpVslbImage.height; row++)
                    LogisticsAPI.CopyMemory(bmd.Scan0 + row * bmd.Stride, tmpVslbImage.ImageData + row * tmpVslbImage.width, tmpVslbImage.width);

                dstbarcodeMattingImage.UnlockBits(bmd);

                return dstbarcodeMattingImage;

            } // get
        } // barcodeMattingImage


        public Bitmap ipcImage
        {
            get
            {
                if (this.result.ipcImage == IntPtr.Zero)
                {
                    return null;
                }
                // Same conversion as barcodeMattingImage, applied to the IPC image descriptor.
                LogisticsAPIStruct.VslbImage tmpVslbImage = (LogisticsAPIStruct.VslbImage)Marshal.PtrToStructure(this.result.ipcImage, typeof(LogisticsAPIStruct.VslbImage));

                if (tmpVslbImage.height == 0 || tmpVslbImage.width ==0 )
                {
                    return null;
                }

                Bitmap dstipcImage = new Bitmap(tmpVslbImage.width, tmpVslbImage.height, PixelFormat.Format8bppIndexed);
                ColorPalette ncp = dstipcImage.Palette;
                for (int i = 0; i < 256; i++)
                    ncp.Entries[i] = Color.FromArgb(i, i, i);

                dstipcImage.Palette = ncp;
                BitmapData bmd = dstipcImage.LockBits(new Rectangle(0, 0, tmpVslbImage.width, tmpVslbImage.height), ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);

                for (int row = 0; row < tmpVslbImage.height; row++)
                    LogisticsAPI.CopyMemory(bmd.Scan0 + row * bmd.Stride, tmpVslbImage.ImageData + row * tmpVslbImage.width, tmpVslbImage.width);

                dstipcImage.UnlockBits(bmd);

                return dstipcImage;

            } // get
        } // ipcImage

        public Bitmap combineImage
        {
            get
            {
                if (this.result.combineImage == IntPtr.Zero)
                {
                    return null;
                }
                // Same steps again for the combined image. Reading this property twice gives two
                // separate Bitmap copies.
                LogisticsAPIStruct.VslbImage tmpVslbImage = (LogisticsAPIStruct.VslbImage)Marshal.PtrToStructure(this.result.combineImage, typeof(LogisticsAPIStruct.VslbImage));

                if (tmpVslbImage.height == 0 || tmpVslbImage.width == 0)
                {
                    return null;
                }

                
                Bitmap dstcombineImage = new Bitmap(tmpVslbImage.width, tmpVslbImage.height, PixelFormat.Format8bppIndexed);
                ColorPalette ncp = dstcombineImage.Palette;
                for (int i = 0; i < 256; i++)
                    ncp.Entries[i] = Color.FromArgb(i, i, i);

                dstcombineImage.Palette = ncp;
                BitmapData bmd = dstcombineImage.LockBits(new Rectangle(0, 0, tmpVslbImage.width, tmpVslbImage.height), ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);

                for (int row = 0; row < tmpVslbImage.height; row++)
                    LogisticsAPI.CopyMemory(bmd.Scan0 + row * bmd.Stride, tmpVslbImage.ImageData + row * tmpVslbImage.width, tmpVslbImage.width);

                dstcombineImage.UnlockBits(bmd);

                return dstcombineImage;

            } // get
        } // combineImage

    } // IpcCombineInfoArgs
}

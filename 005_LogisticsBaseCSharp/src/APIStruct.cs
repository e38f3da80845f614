/*
 * Declares the data shapes exchanged with native memory and the helper that decodes their text.
 * The structs mirror native memory through sequential layout, so field order, types, fixed array
 * sizes and packing must match the native side exactly. Changing any of them shifts every later
 * field. Fixed-size text arrives as byte buffers that GetString decodes, while pointer fields stay
 * as IntPtr for the event argument classes to dereference. RealErrorInfo is a plain managed record
 * for reporting errors.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LogisticsBaseCSharp
{
    /// <summary>
    /// 错误信息。
    /// </summary>
    public class RealErrorInfo : EventArgs
    {

        /// <summary>
        /// 错误发生的时间戳
        /// </summary>
        public long timeStamp { get; set; }

        /// <summary>
        /// 错误类型
        /// </summary>
        public string errorType { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>     
        public string errorContent { get; set; }
    }  

    /// <summary>
    /// LOGISTICS API结构体。
    /// </summary>
    public class LogisticsAPIStruct
    {
        /// <summary>
        /// Each fixed text slot is 256 bytes and the string array holds 100 slots, which gives a
        /// 25,600-byte buffer.
        /// </summary>
        private const int VSLB_STRING_SIZE = 256;            // 定长数组的最大长度
        private const int VSLB_ARRAY_MAX_SIZE = 100;         // 数组的最大长度
        private const int VSLB_IPCCODE_NUM = 10;             // 单相机识读条码的最大数目

        /// <summary>
        /// 将结构体VslbStringArray中的byte数组，转化为UTF8格式的string。
        /// </summary>
        /// <param name="bytes"> byte数组 </param>
        /// <returns></returns>
        public static string GetString(byte[] bytes)
        {
            string resString;

            try
            {
                // The whole buffer is decoded, NUL padding included, before it is cut.
                resString = System.Text.Encoding.UTF8.GetString(bytes);
                // Text ends at the first NUL. A buffer holding AB followed by 254 zero bytes gives
                // "AB", and a leading NUL gives an empty string.
                int index = resString.IndexOf('\0');
                if (index >= 0)
                {
                    resString = resString.Substring(0, index);
                }
                else
                {
                    resString = resString.TrimEnd(new char[] { '\0' });
                }
            }
            catch
            {
                // Any exception during decoding, such as one from a null array, yields an empty
                // string instead of propagating.
                resString = string.Empty;
            }

            return resString;
        }

        // -----------------------------------------------------------------------
        // Api返回结构体1
        // -----------------------------------------------------------------------
        /// <summary>
        /// String类型数组
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct VslbStringArray
        {
            /// <summary>
            /// szStr holds 100 consecutive 256-byte slots. Code i sits in bytes i*256 to i*256+255,
            /// and only the first strNum slots hold codes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VSLB_STRING_SIZE * VSLB_ARRAY_MAX_SIZE)]
            public byte[] szStr;
            public uint strNum;
            public static VslbStringArray Getinstance()
            {
                VslbStringArray tmp = new VslbStringArray();
                // The array is allocated at its full fixed length because a ByValArray field is
                // marshaled as exactly SizeConst elements.
                tmp.szStr = new byte[VSLB_STRING_SIZE * VSLB_ARRAY_MAX_SIZE];
                tmp.strNum = 0;
                return tmp;
            }
        }

        // -----------------------------------------------------------------------
        // Api返回结构体2
        // -----------------------------------------------------------------------
        /// <summary>
        /// 图像信息结构体。
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct VslbImage
        {
            /// <summary>
            /// The event argument classes read width*height bytes from this pointer, treating each
            /// byte as one gray pixel.
            /// </summary>
            public System.IntPtr ImageData;              // 图像数据
            public int dataSize;                         // 图像数据大小
            public int width;                            // 图像宽度
            public int height;                           // 图像高度
            public int type;                             // 图像类型
            public static VslbImage Getinstance()
            {
                VslbImage tmp = new VslbImage();

                tmp.ImageData = IntPtr.Zero;
                tmp.dataSize = 0;
                tmp.width = 0;
                tmp.height = 0;
                tmp.type = 0;
                return tmp;
            }
        }

        // -----------------------------------------------------------------------
        // Api返回结构体3
        // -----------------------------------------------------------------------
        [Serializable, StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct VslbRunResult
        {
            /// <summary>
            /// Pack = 8 here, unlike the Pack = 1 structs, so padding can appear between fields of
            /// different sizes. In a 64-bit process, for example, four bytes follow steadyWeight
            /// before the next pointer.
            /// </summary>
            public System.IntPtr image;                  // 原图图像
            public System.IntPtr codes;                      // 非重量条码
            public System.IntPtr resultAreas;                // 非重量条码位置信息
            public int steadyWeight;                     // 重量
            public System.IntPtr waybillImage;               // 运单图像
            public long codeTimeStamp;                         // 条码识读时间戳     
            public System.IntPtr volumeInfo;                 // 体积重量
            public int outputResult;                     // 条码输出结果 0 未识读，1 全部识读 ，2 部分识读
            /// <summary>
            /// Twenty doubles stored inline in the struct. Any array assigned here for marshaling
            /// must have exactly 20 elements.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public double[] reserved;                    // 保留

            /// <summary>
            /// Sets the pointers to IntPtr.Zero so that the getters which test for IntPtr.Zero
            /// treat these fields as absent.
            /// </summary>
            public static VslbRunResult GetInstance()
            {
                VslbRunResult tmp = new VslbRunResult();

                tmp.image = IntPtr.Zero;
                tmp.codes = IntPtr.Zero;
                tmp.resultAreas = IntPtr.Zero;
                tmp.steadyWeight = 0;
                tmp.waybillImage = IntPtr.Zero;
                tmp.volumeInfo = IntPtr.Zero;
                return tmp;
            }
        }

        // -----------------------------------------------------------------------
        // Api返回结构体4
        // -----------------------------------------------------------------------
        /// <summary>
        /// 单相机识读结构体
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Sequential, Pack = 8)]
        public struct singleCameraCodeInfo
        {
            public System.IntPtr image;                  // 原图图像
            public System.IntPtr codes;                      // 条形码条码
            public System.IntPtr resultAreas;                // 非重量条码位置信息
            public System.IntPtr waybillImage;               // 运单图像
            public long codeTimeStamp;                         // 条码识读时间戳
            public int outputResult;                     // 条码输出结果 0 未识读，1 全部识读 ，2 部分识读

            /// <summary>
            /// Key, IP and reserved text are fixed inline character buffers, which the marshaler
            /// converts to strings when the struct is read.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = VSLB_STRING_SIZE)]
            public string key;                          // 相机key
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = VSLB_STRING_SIZE)]
            public string cameraIP;                     // 相机IP
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string reserved;                     // 保留区域

            public static singleCameraCodeInfo GetInstance()
            {
                singleCameraCodeInfo tmp = new singleCameraCodeInfo();

                tmp.image = IntPtr.Zero;
                tmp.codes = IntPtr.Zero;
                tmp.resultAreas = IntPtr.Zero;
                tmp.waybillImage = IntPtr.Zero;

                tmp.key = string.Empty;
                tmp.cameraIP = string.Empty;
                tmp.reserved = string.Empty;

                return tmp;
            }

        }

        // -----------------------------------------------------------------------
        // Api返回结构体5
        // -----------------------------------------------------------------------
        /// <summary>
        /// 条形码IPC联动数据。
        /// </summary>
        public struct VslbIpcCombineInfo
        {
            /// <summary>
            /// There is no StructLayout attribute here, so the C# default sequential layout with
            /// default packing applies when this struct is marshaled.
            /// </summary>
            public System.IntPtr barcodeMattingImage;   // 长条形码抠图
            public System.IntPtr ipcImage;               // 高清跳色抠图
            public System.IntPtr combineImage;           // 长条形码和IPC联动图像

            /// <summary>
            /// picInfo is a fixed inline buffer of 2,560 characters, ten times the size of the
            /// 256-character text fields.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 256*10)]
            public string picInfo;                  // 返回图像的信息  没有图片时返回 “”

            /// <summary>
            /// 结构体初始化
            /// </summary>
            /// <returns>初始化之后的实例结构体</returns>
            public static VslbIpcCombineInfo GetInstance()
            {
                VslbIpcCombineInfo tmp = new VslbIpcCombineInfo();

                tmp.barcodeMattingImage = IntPtr.Zero;
                tmp.ipcImage = IntPtr.Zero;
                tmp.combineImage = IntPtr.Zero;

                tmp.picInfo = string.Empty;

                return tmp;
            }
        }

        // -----------------------------------------------------------------------
        // Api返回结构体6
        // -----------------------------------------------------------------------
        /// <summary>
        /// 所有相机结果结构体
        /// </summary>
        public struct AllCameraCodeInfo
        {
            /// <summary>
            /// Points at numCam singleCameraCodeInfo structs stored back to back.
            /// AllCameraCodeInfoArgs reads them using the struct's marshaled size as the step.
            /// </summary>
            public IntPtr cameraCodeInfo;                // 单相机结果结构体首地址
            public int numCam;                           // 相机数目
        }

        // -----------------------------------------------------------------------
        // Api返回结构体7
        // -----------------------------------------------------------------------
        /// <summary>
        /// AP服务识读相机标签
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct VslbCameraTags
        {
            /// <summary>
            /// Both identifiers are raw 256-byte buffers that GetString decodes later.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VSLB_STRING_SIZE)]
            public byte[] key;           // 相机标识
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VSLB_STRING_SIZE)]
            public byte[] deviceUserID;  // 相机编号
            /// <summary>
            /// 1 means online, and the converters treat any other value as offline.
            /// </summary>
            public int isOnline;        // 相机在线状态
        }

        // -----------------------------------------------------------------------
        // Api返回结构体8
        // -----------------------------------------------------------------------
        /// <summary>
        /// 相机状态数组、数组长度。
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct VslbCameraTagsArray
        {
            /// <summary>
            /// Room for 100 tags, of which only the first tagsNum are read by CamerasStatusArray.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VSLB_ARRAY_MAX_SIZE)]
            public VslbCameraTags[] cameraTags;                        // AP服务端获取到的相机状态数组       
            public int tagsNum;                                    // 数组中相机信息的个数
            public int totalCameraNum;                             // AP服务端总相机数目
        }

        // -----------------------------------------------------------------------
        // Api返回结构体9
        // ---------------------------------------------------------------------
        /// <summary>
        /// 单个点(x, y)
        /// </summary>
        public struct VslbPoint2D
        {
            /// <summary>
            /// Coordinates are doubles, and the converters truncate them to int for
            /// System.Drawing.Point.
            /// </summary>
            public double x;
            public double y;
        }

        // -----------------------------------------------------------------------
        // Api返回结构体10
        // ---------------------------------------------------------------------
        /// <summary>
        /// 位置信息结构体
        /// </summary>
        public struct VslbRectArea
        {
            /// <summary>
            /// Exactly four corners per area. The converters read corners 0 to 3 regardless of
            /// pointNum.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.Struct)]
            public VslbPoint2D[] szPoint;   //2层：VslbPoint2D[4]
            public int pointNum;			//关联size
        }

        // -----------------------------------------------------------------------
        // Api返回结构体11
        // ---------------------------------------------------------------------
        /// <summary>
        /// 区域个数和区域的数组
        /// </summary>
        public struct VslbRectAreaArray
        {
            /// <summary>
            /// Room for 100 areas stored inline. Only the first areaNum of them are converted.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = VSLB_ARRAY_MAX_SIZE, ArraySubType = UnmanagedType.Struct)]
            public VslbRectArea[] szArea;   //3层：VslbRectArea[]
            public int areaNum;			    //关联size
        }

        // -----------------------------------------------------------------------
        // Api返回结构体12
        // ---------------------------------------------------------------------
        /// <summary>
        /// 体积重量信息      						
        /// </summary>
       [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
       public struct VslbVolumeInfo {
           /// <summary>
           /// Four doubles with Pack = 1. When the volume pointer is zero, VolumeInfo returns all
           /// four as zero.
           /// </summary>
           public double length;
           public double width;
           public double height;
           public double volume;

        }
    }  // class LogisticsAPIStruct
}

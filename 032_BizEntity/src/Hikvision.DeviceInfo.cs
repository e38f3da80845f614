/*
 * Describes cameras found on the station: an empty abstract base lets code hold either camera
 * kind, the DH record keeps only an identifier, and the HK record carries versions, MAC halves,
 * transport layer and names, from which it derives a display label and a camera category.
 */
using System;

namespace BizEntity
{
    /// <summary>
    /// 设备信息
    /// </summary>
    public abstract class DEVICE_INFO
    {
        /// <summary>
        /// 初始化虚拟类
        /// </summary>
        protected DEVICE_INFO() { }
    }

    /// <summary>
    /// 大华相机信息
    /// </summary>
    public class DH__DEVICE_INFO : DEVICE_INFO
    {
        /// <summary>
        /// 主键，和序列号一样
        /// </summary>
        public string deviceID { get; set; }
    }

    /// <summary>
    /// 海康相机信息
    /// </summary>
    public class HK_DEVICE_INFO : DEVICE_INFO
    {
        /// <summary>
        /// 显示的名称
        /// </summary>
        public string DisplayName
        {
            // Joins the two names as UserDefinedName(SerialNumber), e.g. Left and SN01 give
            // Left(SN01); a null name concatenates as empty text, giving (SN01).
            get { return this.UserDefinedName + "(" + this.SerialNumber + ")"; }
        }
        /// <summary>
        /// 主版本
        /// </summary>
        public ushort nMajorVer { get; set; }

        /// <summary>
        ///   修订版本
        /// </summary>
        public ushort nMinorVer { get; set; }

        /// <summary>
        ///   MAC地址高位
        /// </summary>
        public uint nMacAddrHigh { get; set; }

        /// <summary>
        ///   MAC地址低位
        /// </summary>
        public uint nMacAddrLow { get; set; }

        /// <summary>
        ///   传输层类型，取值：MV_GIGE_DEVICE, MV_1394_DEVICE, MV_USB_DEVICE, MV_CAMERALINK_DEVICE
        /// </summary>
        public uint nTLayerType { get; set; }

        /// <summary>
        ///   预留
        /// </summary>
        public uint[] nReserved { get; set; }

        /// <summary>
        /// 用户自定义名字
        /// </summary>
        public string UserDefinedName { get; set; }

        /// <summary>
        /// 型号
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// 序列号
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// 相机类型
        /// </summary>
        public CameraDeviceType CameraType
        {
            get
            {
                // Only the first four characters of ModelName decide the result, upper-cased so
                // lower-case models match too; e.g. mv-d1234 gives VolumeCamera. ModelName must be
                // non-null and at least four characters long, as Substring throws otherwise.
                switch (this.ModelName.Substring(0, 4).ToUpper())
                {
                    case "MV-C":
                        return CameraDeviceType.IndustrialCamera;                        
                    case "MV-S":
                        return CameraDeviceType.SmartCamera;
                    case "MV-D":
                        return CameraDeviceType.VolumeCamera;
                    // Any other prefix falls back to SmartCamera, the same value that MV-S gives.
                    default:
                        return CameraDeviceType.SmartCamera;
                }
            }
        }
    }
}

/*
 * Describes one connected camera as reported by enumeration: its version, MAC halves, transport
 * type, names and serial. DisplayName joins the user-defined name and the serial for display, for
 * example "Line1(SN01)". CameraType classifies the camera by the first four characters of its
 * model name.
 */
using System;

namespace NORRAREL.SubSystem.BaseSetting
{
    /// <summary>
    /// 连接的设备信息类
    /// </summary>
    public class HKDeviceInfo
    {
        /// <summary>
        /// 设备显示名称
        /// </summary>
        public string DisplayName { get { return UserDefinedName + "(" + SerialNumber + ")"; } }
        /// <summary>
        /// 主版本号
        /// </summary>
        public UInt16 nMajorVer { get; set; }
        /// <summary>
        /// 次版本号
        /// </summary>
        public UInt16 nMinorVer { get; set; }
        /// <summary>
        /// Mac地址高位
        /// </summary>
        public UInt32 nMacAddrHigh { get; set; }
        /// <summary>
        /// Mac地址低位
        /// </summary>
        public UInt32 nMacAddrLow { get; set; }
        /// <summary>
        /// 传输层类型
        /// </summary>
        public UInt32 nTLayerType { get; set; }
        /// <summary>
        /// 保留部分位置
        /// </summary>
        public UInt32[] nReserved { get; set; }
        /// <summary>
        /// 用户设置的设备名
        /// </summary>
        public string UserDefinedName { get; set; }
        /// <summary>
        /// 相机的型号
        /// </summary>
        public string ModelName { get; set; }
        /// <summary>
        /// 相机的序列号
        /// </summary>
        public string SerialNumber { get; set; }
        public CameraDeviceType CameraType
        {
            get
            {
                // ModelName must be non-null and at least four characters long, or Substring
                // throws. The prefix is uppercased before the comparisons, so "mv-ds1" becomes
                // "MV-D" and gives VolumeCamera, while "MV-S" gives SmartCamera.
                var key = ModelName.Substring(0, 4).ToUpper();
                if (key == "MV-C")
                {
                   return  CameraDeviceType.IndustrialCamera;
                }
                if (key == "MV-S")
                {
                    return CameraDeviceType.SmartCamera;
                }

                if (key == "MV-D")
                {
                    return CameraDeviceType.VolumeCamera;
                }
                else
                {
                    // Any unrecognised prefix falls back to IndustrialCamera, the same result as
                    // "MV-C".
                    return CameraDeviceType.IndustrialCamera;
                }
            }
        }
    }
}

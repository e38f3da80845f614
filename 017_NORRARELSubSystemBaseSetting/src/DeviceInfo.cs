/*
 * Serializable holder for a camera's name, serial, type and its MAC address split into high and
 * low parts.
 */
using System;

namespace NORRAREL.SubSystem.BaseSetting
{
    /// <summary>
    /// 相机设备信息
    /// </summary>
    [Serializable]
    public class DeviceInfo
    {
        public string CameraName;
        public string CamearSerial;
        public string CameraType;
        public string CamMacHigh;
        public string CamMacLow;
    }
}

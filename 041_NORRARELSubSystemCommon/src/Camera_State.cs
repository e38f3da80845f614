/*
 * The camera status message the camera host sends to the scanning forms (002, 047): the image
 * count and one entry per camera with its MAC, number, model, maker and state ("0" is a fault).
 */
using System.Collections.Generic;

namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// 相机状态信息交互协议
    /// </summary>
    public struct Camera_State
    {
        /// <summary>
        /// 图片数量
        /// </summary>
        public string imageNum;
        public Camera_State_Out cameraState;
    }

    public struct Camera_State_Out
    {
        public List<Camera_State_Body> camList;
    }

    public struct Camera_State_Body
    {
        public string camMac;
        public string camNo;
        public string camModel;
        public string camStatus;
        /// <summary>
        /// 相机厂商
        /// </summary>
        public string ManufacturerName;
    }
}

/*
 * Turns native camera-tag records into managed status objects. CameraStatusArgs decodes one
 * VslbCameraTags into a key, a user ID and an online flag during construction, so it does not
 * depend on native memory afterwards. CStructConvert.CamerasStatusArray does the same for a whole
 * VslbCameraTagsArray. It appends one CameraTags per entry to a caller-supplied CameraTagsArray
 * and copies the total camera count.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LogisticsBaseCSharp;

namespace LogisticsBaseCSharp
{
    /// <summary>
    /// 相机在线状态
    /// </summary>
    public class CameraStatusArgs : EventArgs
    {
        private string cameraKey = string.Empty;
        private string cameraUserId = string.Empty;
        private bool isOnline = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="tags">AP服务识读相机标签</param>
        public CameraStatusArgs(LogisticsAPIStruct.VslbCameraTags tags)
        {
            // Each 256-byte buffer is decoded as UTF-8 and cut at its first NUL.
            this.cameraKey = LogisticsAPIStruct.GetString(tags.key);
            this.cameraUserId = LogisticsAPIStruct.GetString(tags.deviceUserID);
            // Only the value 1 means online. 0 or any other value, such as 2 or -1, gives false.
            this.isOnline = (tags.isOnline == 1) ? true : false;
        }

        /// <summary>
        /// 获取相机的KEY
        /// </summary>
        public string CameraKey
        {
            get { return this.cameraKey; }
        }

        /// <summary>
        /// 获取相机的ID
        /// </summary>
        public string CameraUserID
        {
            get { return this.cameraUserId; }
        }

        /// <summary>
        /// 返回在线状态。
        /// </summary>
        public bool IsOnline
        {
            get { return this.isOnline; }
        }
    }


    /// <summary>
    /// 结构体转换类。
    /// </summary>
    public class CStructConvert
    {
        /// <summary>
        /// 本地结构体转换。
        /// </summary>
        /// <param name="_array">AP服务端相机状态数组结构体</param>
        /// <param name="dstArray">本地相机状态数组结构体</param>
        public static void CamerasStatusArray(LogisticsAPIStruct.VslbCameraTagsArray _array, ref CameraTagsArray dstArray)
        {
            // Only the first tagsNum entries of the fixed 100-slot array are read, and the
            // remaining slots are ignored.
            for (int i = 0; i < _array.tagsNum; i++)
            {
                CameraTags tags = new CameraTags();

                tags.deviceUserID = LogisticsAPIStruct.GetString(_array.cameraTags[i].deviceUserID);
                tags.key = LogisticsAPIStruct.GetString(_array.cameraTags[i].key);
                tags.isOnline = (_array.cameraTags[i].isOnline == 1) ? true : false;
                // Entries are appended, not replaced. Calling this twice with the same dstArray
                // keeps the earlier entries and adds the new ones after them.
                dstArray.cameraTagsList.Add(tags);
            }
            // totalCameraNum is overwritten with the struct's own count, which is taken separately
            // from the number of tags just added.
            dstArray.totalCameraNum = _array.totalCameraNum;
        }
    }

    /// <summary>
    ///  相机状态数组。
    /// </summary>
    public class CameraTagsArray
    {
        /// <summary>
        /// AP服务识读相机标签。
        /// </summary>
        public List<CameraTags> cameraTagsList;

        /// <summary>
        /// AP服务总相机数目。
        /// </summary>
        public int totalCameraNum;

        /// <summary>
        /// 构造函数。
        /// </summary>
        public CameraTagsArray()
        {
            // Starts with an empty list and a count of zero, so CamerasStatusArray can append to
            // it directly.
            cameraTagsList = new List<CameraTags>();
            totalCameraNum = 0;
        }
    }

    /// <summary>
    /// 相机标签。
    /// </summary>
    public class CameraTags
    {
        public string key;               // 相机标识
        public string deviceUserID;      // 相机设备编号
        public bool isOnline;            // 相机状态

        /// <summary>
        /// 构造函数
        /// </summary>
        public CameraTags()
        {
            key = string.Empty;
            deviceUserID = string.Empty;
            isOnline = false;
        }
    }
}

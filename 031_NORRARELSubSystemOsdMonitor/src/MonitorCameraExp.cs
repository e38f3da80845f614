/*
 * Routes camera login and overlay sends to the HKWS or DH class according to CameraType, and
 * supplies the settings both classes use. InitMonitorCameraConfig first asks DataCache for the
 * "MonitorCamera" entry. When that entry is missing, it reads Config\Setting.xml under the startup
 * folder, copies the camera section into a new MonitorCameraSettings and caches it. Every public
 * method loads the settings afresh through it.
 */
using System;
using NORRAREL.SubSystem.Model;
using NORRAREL.Framework.Client.CoreManager;
using System.IO;
using System.Windows.Forms;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.Framework.Core;

namespace NORRAREL.SubSystem.OsdMonitor
{
    public class MonitorCameraExp
    {
        private static string _filePath = null;

        /// <summary>
        /// 摄像头发送数据
        /// </summary>
        /// <param name="waybillNo">单号</param>
        /// <param name="opCode">操作码</param>
        /// <returns></returns>
        public bool SendInfoToCamera(string waybillNo, string opCode, ref string sendMsg)
        {
            // This IsOpenCamera check repeats the one in the brand class, which SendDataToCamera
            // reaches after loading the settings once more.
            MonitorCameraSettings settings = InitMonitorCameraConfig();
            if ((settings != null) && (settings.IsOpenCamera == "YES"))
            {
                if (SendDataToCamera(waybillNo, opCode, ref sendMsg))
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        #region 摄像头登录退出
        /// <summary>
        /// 摄像头登录
        /// </summary>
        /// <param name="flag">是否开启摄像头</param>
        /// <param name="msg">消息</param>
        /// <returns>成功true 失败false</returns>
        public static bool IsLoginCamera(bool flag, ref string msg)
        {
            MonitorCameraSettings settings = InitMonitorCameraConfig();
            // Type names match exactly and case-sensitively, and any other value, including null,
            // falls to the else branch.
            if (settings.CameraType == "HKWS")
            {
                MonitorCameraHkws camera = new MonitorCameraHkws();
                return camera.IsLoginCamera(flag, settings, ref msg);
            }
            else if (settings.CameraType == "DH")
            {
                MonitorCameraDh camera = new MonitorCameraDh();
                return camera.IsLoginCamera(flag, settings, ref msg);
            }
            else
            {
                msg = "非大华、海康相机，不允许对接OSD！";
                return false;
            }
        }

        /// <summary>
        /// 退出摄像头条码显示
        /// </summary>
        /// <param name="msg">消息</param>
        /// <returns>true成功 false失败</returns>
        public static bool IsLogoutCamera(ref string msg)
        {
            msg = "退出成功";
            return true;
        }
        #endregion

        #region 通用方法
        /// <summary>
        /// 给相机发送数据
        /// </summary>
        /// <param name="waybillNo">运单号</param>
        /// <param name="opCode">操作码</param>
        /// <returns>成功true 失败false</returns>
        public bool SendDataToCamera(string waybillNo, string opCode, ref string msg)
        {
            // This uses the same dispatch as IsLoginCamera, but calls SendInfoToCamera, which
            // returns false without sending unless IsOpenCamera is "YES".
            MonitorCameraSettings settings = InitMonitorCameraConfig();
            if (settings.CameraType == "HKWS")
            {
                MonitorCameraHkws camera = new MonitorCameraHkws();
                return camera.SendInfoToCamera(waybillNo, opCode, settings, ref msg);
            }
            else if (settings.CameraType == "DH")
            {
                MonitorCameraDh camera = new MonitorCameraDh();
                return camera.SendInfoToCamera(waybillNo, opCode, settings, ref msg);
            }
            else
            {
                msg = "非大华、海康相机，不允许对接OSD！";
                return false;
            }
        }

        public static MonitorCameraSettings InitMonitorCameraConfig()
        {
            // Created before the try so both the XML path and the catch can use it. If loading
            // fails, it stays a default instance.
            BaseSystemSettings setting = new BaseSystemSettings();
            try
            {
                // A cache hit is returned as is, so edits to the settings file take effect only
                // once this entry is gone from the cache.
                MonitorCameraSettings temp = NORRAREL.SubSystem.Mdm.Client.DataCache.GetData<MonitorCameraSettings>("MonitorCamera");
                if (temp == null)
                {
                    try
                    {
                        _filePath = Path.Combine(Application.StartupPath, @"Config\Setting.xml");
                        // A null result from the loader is replaced by a default instance, so the
                        // copy below always has an object to read.
                        setting = XmlHelper.Load<BaseSystemSettings>(_filePath) ?? new BaseSystemSettings();
                    }
                    catch (Exception ex)
                    {
                        // The whole exception is logged and empty settings are returned without
                        // caching, so the next call reads the file again.
                        Logger.Write("读取XML相机信息失败：" + ex);
                        return new MonitorCameraSettings();
                    }
                    temp = new MonitorCameraSettings();
                    // If setting.MonitorCameraSetting is null, the NullReferenceException here
                    // falls to the outer catch and the method returns empty settings.
                    temp.Ip = setting.MonitorCameraSetting.Ip;
                    temp.Port = setting.MonitorCameraSetting.Port;
                    temp.User = setting.MonitorCameraSetting.User;
                    temp.Pwd = setting.MonitorCameraSetting.Pwd;
                    temp.TunnelOrder = setting.MonitorCameraSetting.TunnelOrder;
                    temp.Xpoint = setting.MonitorCameraSetting.Xpoint;
                    temp.Ypoint = setting.MonitorCameraSetting.Ypoint;
                    temp.CameraCode = setting.MonitorCameraSetting.CameraCode;
                    temp.IsOpenCamera = setting.MonitorCameraSetting.IsOpenCamera;
                    temp.IsSendDataToServer = setting.MonitorCameraSetting.IsSendDataToServer;
                    temp.CameraType = setting.MonitorCameraSetting.CameraType;
                    // The settings are cached only after the file was read.
                    NORRAREL.SubSystem.Mdm.Client.DataCache.SetData("MonitorCamera", temp);
                }
                return temp;
            }
            catch (Exception ex)
            {
                Logger.Write("读取相机配置失败：" + ex);
                // This empty result is not cached, so the next call tries the cache and the file
                // again.
                MonitorCameraSettings temp = new MonitorCameraSettings();
                setting.MonitorCameraSetting = temp;
                return temp;
            }

        }
        #endregion
    }
}

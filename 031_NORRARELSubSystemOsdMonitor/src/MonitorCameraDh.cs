/*
 * Drives the DH-type camera through the same two native calls as the HKWS class, loaded from its
 * own library. Login sends the settings to CShapSetConnfig as one star-separated string. Sending
 * puts the user name, operation code and waybill number on the overlay through
 * CShapSetMonitorText, with spaces between the parts and exceptions written to the log. Each call
 * treats only a native return of 1 as success.
 */
using System;
using System.Runtime.InteropServices;
using NORRAREL.SubSystem.Model;
using NORRAREL.Framework.Client.CoreManager;
using System.Windows.Forms;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.Framework.Core;

namespace NORRAREL.SubSystem.OsdMonitor
{
    public class MonitorCameraDh
    {
        #region 外部方法
        [DllImport("MonitorCameraDllDh.dll")]
        public static extern int CShapSetMonitorText([MarshalAs(UnmanagedType.LPStr)] string hello);

        [DllImport("MonitorCameraDllDh.dll")]
        public static extern int CShapSetConnfig([MarshalAs(UnmanagedType.LPStr)] string hello);

        private static string _filePath = null;
        #endregion

        #region 操作方法
        /// <summary>
        /// 摄像头发送数据
        /// </summary>
        /// <param name="waybillNo">单号</param>
        /// <param name="opCode">操作码</param>
        /// <returns></returns>
        public bool SendInfoToCamera(string waybillNo, string opCode, MonitorCameraSettings settings, ref string sendMsg)
        {
            // IsOpenCamera must be exactly "YES"; null settings or any other value return false
            // and nothing is sent.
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
        #endregion

        #region 摄像头登录退出
        /// <summary>
        /// 摄像头登录
        /// </summary>
        /// <param name="flag">是否开启摄像头</param>
        /// <param name="settings">摄像头设置</param>
        /// <param name="msg">消息</param>
        /// <returns>成功true 失败false</returns>
        public bool IsLoginCamera(bool flag,MonitorCameraSettings settings,ref string msg)
        {
            if (!flag)
            {
                return false;
            }
            // This sets msg to a success text, which the lines below always replace.
            IsLogoutCamera(ref msg);
            // settings must be non-null. Only these four fields are required; Xpoint, Ypoint and
            // TunnelOrder may be empty.
            if (string.IsNullOrEmpty(settings.Ip) || string.IsNullOrEmpty(settings.Port)
                || string.IsNullOrEmpty(settings.User) || string.IsNullOrEmpty(settings.Pwd))
            {
                msg = "用户名，密码，IP，端口存在空值，请在 帮助→基础设置→OSD设置进行配置！";
                Logger.Write(msg);
                return false;
            }
            if (CShapSetConnfig(settings.Ip + "*" +settings.Port + "*" + settings.User + "*" + settings.Pwd
                + "*" + settings.Xpoint + "*" + settings.Ypoint + "*" + settings.TunnelOrder) == 1)
            {
                msg = "监控摄像头登录成功！";
                return true;
            }
            msg = "登录失败，请检查自己的配置是否配置";
            return false;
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
            try
            {
                System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
                stopwatch.Start();
                // Single spaces separate the parts, so user "zhang", op code "101" and waybill
                // "123" give "zhang 101 123".
                if (CShapSetMonitorText(AuthManager.AuthUserInfo.UserName + " " + opCode + " " + waybillNo) == 1)
                {
                    stopwatch.Stop();
                    Logger.Write("推送到相机耗时：" + stopwatch.ElapsedMilliseconds + "毫秒！");
                    return true;
                }
                else
                {
                    stopwatch.Stop();
                    Logger.Write("调用底层失败！");
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, and any exception, including a native library that
                // fails to load, becomes false.
                Logger.Write(ex.Message);
                return false;
            }
        }
        #endregion
    }
}

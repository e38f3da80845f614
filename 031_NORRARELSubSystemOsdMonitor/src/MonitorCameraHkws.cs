/*
 * Drives the HKWS-type camera through two native entry points. IsLoginCamera checks the settings
 * and passes them to CShapSetConnfig as one star-separated string. Once IsOpenCamera is "YES",
 * SendInfoToCamera pushes the logged-in user name, operation code and waybill number to
 * CShapSetMonitorText as overlay text. Both native calls count only a return of 1 as success, and
 * the class keeps no state of its own between calls.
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
    public class MonitorCameraHkws
    {
        #region 外部方法
        [DllImport("MonitorCameraDllHkws.dll")]
        public static extern int CShapSetMonitorText([MarshalAs(UnmanagedType.LPStr)] string hello);

        [DllImport("MonitorCameraDllHkws.dll")]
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
            // The flag match is exact and case-sensitive, so null settings or "yes" return false
            // without touching the camera.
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
        public bool IsLoginCamera(bool flag, MonitorCameraSettings settings, ref string msg)
        {
            if (!flag)
            {
                return false;
            }
            // This only sets msg to a success text, which every branch below then overwrites.
            IsLogoutCamera(ref msg);
            // settings must be non-null here. Xpoint, Ypoint and TunnelOrder are not checked, so
            // an empty one just leaves two stars side by side.
            if (string.IsNullOrEmpty(settings.Ip) || string.IsNullOrEmpty(settings.Port) || string.IsNullOrEmpty(settings.User) || string.IsNullOrEmpty(settings.Pwd))
            {
                msg = "用户名，密码，IP，端口存在空值，请在 帮助→基础设置→OSD设置进行配置！";
                Logger.Write(msg);
                return false;
            }
            if (CShapSetConnfig(settings.Ip + "*" + settings.Port + "*" + settings.User + "*" + settings.Pwd + "*"+settings.Xpoint+ "*"+settings.Ypoint + "*" + settings.TunnelOrder) == 1)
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
            {
                try
                {
                    System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
                    stopwatch.Start();
                    // Parts are joined with no separator, so user "zhang", op code "101" and
                    // waybill "123" give "zhang101123". The stopwatch only times this call for the
                    // log.
                    if (CShapSetMonitorText(AuthManager.AuthUserInfo.UserName + opCode + waybillNo) == 1)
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
                    // Exceptions, including a native library that fails to load, go to the console
                    // rather than the log and become false.
                    Console.WriteLine(ex);
                    return false;
                }
            }
        }
        #endregion
    }
}

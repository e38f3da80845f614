/*
 * The link between a camera-line form (002, 047) and the camera engine, the process on this machine
 * that drives the line's cameras and saves their images: a TCP connection to the port in appSettings
 * CameraEnginePort (default 9527) on the loopback address, one JSON object a line each way. The
 * engine's reports ({"DataType":"CameraState","imageNum":…,"cameraState":{"camList":[…]}}) reach the
 * callback the form registers, on the reading thread; the form's requests go out as
 * {"DataType":"ShowPreview","Data":"<window handle>"}.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Mdm.Client;

namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// 相机引擎回传的数据类型
    /// </summary>
    public enum ReceiveDataType
    {
        /// <summary>
        /// 相机状态信息
        /// </summary>
        CameraState
    }

    /// <summary>
    /// 发往相机引擎的数据类型
    /// </summary>
    public enum SendDataType
    {
        /// <summary>
        /// 发送图片显示控件窗口句柄（预览画面画在该控件上）
        /// </summary>
        ShowPreview = 1,
        发送图片显示控件窗口句柄 = ShowPreview
    }

    /// <summary>
    /// 与相机引擎的连接
    /// </summary>
    public class ConnectToBaseServer
    {
        private Action<ReceiveDataType, object> _callBack;
        private TcpClient _client;
        private StreamWriter _writer;

        public void RegisterDWSBaseBack(Action<ReceiveDataType, object> callBack)
        {
            _callBack = callBack;
        }

        /// <summary>
        /// 连接引擎并开始接收；引擎未启动时只记日志
        /// </summary>
        public bool InitConnectToBase()
        {
            try
            {
                int port;
                if (!int.TryParse(ConfigurationManager.AppSettings["CameraEnginePort"], out port)) port = 9527;
                _client = new TcpClient();
                _client.Connect(IPAddress.Loopback, port);
                var stream = _client.GetStream();
                _writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
                var reader = new StreamReader(stream, Encoding.UTF8);
                new Thread(() => Receive(reader)) { IsBackground = true }.Start();
                return true;
            }
            catch (Exception ex)
            {
                Logger.Write("连接相机引擎失败：" + ex.Message);
                return false;
            }
        }

        private void Receive(StreamReader reader)
        {
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var data = JObject.Parse(line);
                    if ((string)data["DataType"] == ReceiveDataType.CameraState.ToString())
                    {
                        _callBack?.Invoke(ReceiveDataType.CameraState, data.ToObject<Camera_State>());
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("相机引擎连接中断：" + ex.Message);
            }
        }

        public void SynSendDataCallBack(SendDataType type, string data)
        {
            lock (this)
            {
                _writer?.WriteLine(JsonConvert.SerializeObject(new { DataType = type.ToString(), Data = data }));
            }
        }

        /// <summary>
        /// 是否对接的相机厂商：基础资料中登记的相机的供应商
        /// </summary>
        public bool IsNorrarelDockingCamera(string manufacturerName)
        {
            return !string.IsNullOrEmpty(manufacturerName)
                && CommonDataService.FindCamera().Any(c => string.Equals(c.SupplierName, manufacturerName, StringComparison.OrdinalIgnoreCase));
        }

        public void DeInit()
        {
            _client?.Close();
            _client = null;
            _writer = null;
        }
    }
}

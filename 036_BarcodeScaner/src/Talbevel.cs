/*
 * The YT sorter link (NewYTInfo). TalbevelCfg.YTConfig reads the YT settings from
 * Cfg\TalbeVelConfig.xml; TalbevelProtocol serves the sorter at the configured address. The
 * sorter's own wire format is not in this tree, so each report goes out as one JSON line to every
 * connected sorter, and a line the sorter sends with a "code" value is queued in bmQueue as the
 * replacement code of an unread parcel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BarcodeScaner
{
    public class TalbeVelValue
    {
        [XmlAttribute("value")]
        public string value { get; set; }
    }

    public class TalbeVelMacAddr
    {
        public TalbeVelValue DeviceNum, MacAddrHigh0, MacAddrHigh1, MacAddrHigh2, MacAddrHigh3, MacAddrHigh4, MacAddrHigh5, MacAddrHigh6, MacAddrHigh7, MacAddrHigh8;
    }

    public class TalbeVelWeightParam
    {
        public TalbeVelValue ComIndex, Baudrate;
    }

    public class TalbeVelImageParam
    {
        public TalbeVelValue ImageSavePath, FullViewCamSavImgPath, IsUploadImg, SaveImgDay;
    }

    public class TalbeVelConfig
    {
        public TalbeVelMacAddr MacAddr;
        public TalbeVelWeightParam WeightParam;
        public TalbeVelImageParam ImageParam;
        public TalbeVelValue CodeScanSystem, SiteCode, OperationType, ManualScanOutputType, FastHandOutputType, DWSOutputType, CrazeScanOutputType, BarcodeconnectIP, BarcodeconnectPort;
    }

    public static class TalbevelCfg
    {
        public static TalbeVelConfig YTConfig
        {
            get { return XmlHelper.XmlDeserializeFormFile<TalbeVelConfig>(@".\Cfg\TalbeVelConfig.xml", System.Text.Encoding.UTF8); }
        }
    }

    public class TalbevelProtocol
    {
        public event Action closeDws;
        public MainForm mainform;
        public Server TCPserver;
        public Queue<string> bmQueue = new Queue<string>();

        public void Creatcommuniction(string ip, string port)
        {
            TCPserver = new Server(Receive, ip, port);
            TCPserver.start();
        }

        private void Receive(string info)
        {
            foreach (string line in info.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                try
                {
                    JObject o = JObject.Parse(line);
                    if (o["code"] != null) bmQueue.Enqueue((string)o["code"]);
                    if ((string)o["type"] == "close" && closeDws != null) closeDws();
                }
                catch (JsonException ex)
                {
                    AuxiliaryPlugin.LogSystem.Log.Error(ex);
                }
            }
        }

        private void SendAll(object message)
        {
            string line = JsonConvert.SerializeObject(message) + "\n";
            foreach (string key in TCPserver.clients.Keys.ToList()) TCPserver.Send(line, key);
        }

        public void SendPackErrorState(string state) { SendAll(new { type = "error", state }); }

        public void SendPackData(string code, double weight, double length, double width, double height, string cameraId)
        {
            SendAll(new { type = "pack", code, weight, length, width, height, cameraId });
        }

        public void SendCameraState(YCameraStatus[] cameras) { SendAll(new { type = "camera", cameras }); }
    }
}

/*
 * Holds camera connection and placement settings, all as strings, so flags such as IsOpenCamera
 * and numbers such as Port must be parsed by whoever reads them.
 */
namespace NORRAREL.SubSystem.Model
{
    public class MonitorCameraSettings
    {
        public string Ip { get; set; }

        public string Port { get; set; }

        public string Xpoint { get; set; }

        public string Ypoint { get; set; }

        public string TunnelOrder { get; set; }

        public string User { get; set; }

        public string Pwd { get; set; }

        public string CameraCode { get; set; }

        public string IsOpenCamera { get; set; }

        public string IsSendDataToServer { get; set; }

        public string CameraType { get; set; }
    }
}

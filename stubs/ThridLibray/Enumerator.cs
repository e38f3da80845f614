/*
 * Stand-in for the Dahua camera SDK (ThridLibray): Enumerator.EnumerateDevices lists the cameras
 * named by the program's appSettings key "ThridLibray.Devices", written as
 * "key|model|serial;key|model|serial". No setting means no camera.
 */
using System.Collections.Generic;
using System.Configuration;

namespace ThridLibray
{
    public interface IDeviceInfo
    {
        string Key { get; }
        string Model { get; }
        string SerialNumber { get; }
    }

    public static class Enumerator
    {
        private class DeviceInfo : IDeviceInfo
        {
            public string Key { get; set; }
            public string Model { get; set; }
            public string SerialNumber { get; set; }
        }

        public static List<IDeviceInfo> EnumerateDevices()
        {
            List<IDeviceInfo> list = new List<IDeviceInfo>();
            string setting = ConfigurationManager.AppSettings["ThridLibray.Devices"] ?? "";
            foreach (string device in setting.Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                string[] f = device.Split('|');
                list.Add(new DeviceInfo { Key = f[0], Model = f.Length > 1 ? f[1] : "", SerialNumber = f.Length > 2 ? f[2] : "" });
            }
            return list;
        }
    }
}

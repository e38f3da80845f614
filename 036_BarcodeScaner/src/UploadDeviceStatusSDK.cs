/*
 * Reports the cameras' states to the device-status service named in the settings'
 * UploadDeviceStatus section, through 023's CameraStatusSDK.
 */
using System.Collections.Generic;
using HttpClient;

namespace BarcodeScaner
{
    public class UploadDeviceStatusSDK
    {
        private readonly Cfgs config;
        private CameraStatusSDK sdk;

        public UploadDeviceStatusSDK(ref Cfgs config)
        {
            this.config = config;
        }

        public void Initialization()
        {
            sdk = new CameraStatusSDK(config.UploadDeviceStatus.BaseUrl, config.UploadInfo.Key, config.UploadInfo.Secret);
        }

        public int UploadDeviceStatus(List<Device> devices)
        {
            UploadDeviceStatus s = config.UploadDeviceStatus;
            return sdk.UploadCameraStatus(s.Country, s.Province, s.City, s.Center, s.Line, s.DeviceID, s.SystemIntegrator, devices.ToArray());
        }
    }
}

/*
 * Declares the settings control with the event payloads, callback delegates, enums and code/name
 * pairs it uses. Each settings kind has its own EventArgs subclass whose payload only code in this
 * assembly can set, so handlers can read it but not replace it.
 */
namespace NORRAREL.SubSystem.BaseSetting
{
    using System;
    using System.Windows.Forms;
    using NORRAREL.Framework.Client.CoreManager;
    using NORRAREL.SubSystem.Common;
    using NORRAREL.SubSystem.Model;

    public partial class UcBaseSettings : UserControl
    {
    }

    /// <summary>
    /// Members have implicit values 0 to 2, so IndustrialCamera is the default of an unset field.
    /// </summary>
    public enum CameraDeviceType
    {
        IndustrialCamera,
        SmartCamera,
        VolumeCamera
    }

    public class ElecBalanceSettingArgs : EventArgs
    {
        public ElecBalanceSettings ElecBalanceSetting { get; internal set; }
    }

    /// <summary>
    /// Values are explicit, and None is 0, so it is also the default.
    /// </summary>
    public enum ModeAddType
    {
        None = 0,
        Cross = 1,
        Swing = 2
    }

    /// <summary>
    /// Numbering starts at 1, so default(ModeType) is 0, which matches no named member.
    /// </summary>
    public enum ModeType
    {
        FastHandOutputType = 1,
        DWSOutputType = 2,
        CrazeScanOutputType = 3,
        ManualScanOutputType = 4
    }

    public class MonitorCameraSettingArgs : EventArgs
    {
        public MonitorCameraSettings MonitorCameraSetting { get; internal set; }
    }

    public class ScanDeviceArgs : EventArgs
    {
        public ScanDeviceSettings ScanDeviceSetting { get; internal set; }
    }

    /// <summary>
    /// Gives back the outcome along with the sender and the control it came from.
    /// </summary>
    public delegate void SaveImageCallBack(bool result, object sender, Control control);

    public class SplitWaveSettingArgs : EventArgs
    {
        public SplitWaveSettings SplitWaveSetting { get; internal set; }
    }

    /// <summary>
    /// Both arguments are typed object, so receivers must cast them.
    /// </summary>
    public delegate void UpdateSuccess2(object obj, object rtn);

    public class WaveSettingArgs : EventArgs
    {
        public WaveSettings WaveSetting { get; internal set; }
    }

    /// <summary>
    /// Has the same Code/Name shape as the classes below, but each is a separate type and they are
    /// not interchangeable.
    /// </summary>
    public class SaveDays
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }

    public class DeviceSupplier
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }

    public class DeviceFactory
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }

    public class AutoDrumFactory
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }

    public class AutoDrumCom
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }

    public class AutoWeightCom
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }

    public class DeviceType
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }

    public class ActionSiteSettingArgs : EventArgs
    {
        public ActionSiteSettings ActionSiteSetting { get; internal set; }
    }

    /// <summary>
    /// Success defaults to false and Message to null until they are set.
    /// </summary>
    public class ValidOperSiteResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}

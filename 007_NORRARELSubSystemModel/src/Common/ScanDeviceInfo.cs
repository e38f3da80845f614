/*
 * One setting of the scanner-camera settings file (Config\SettingDoc.xml): its value with a help
 * text, and for the scan-system descriptors also the name, type and access that LoadCameraSetting
 * writes beside the value.
 */
namespace NORRAREL.SubSystem.Model.Common
{
    /// <summary>
    /// 配置项的值和说明
    /// </summary>
    public class ValueAndHelp
    {
        public string value { get; set; } = "";
        public string help { get; set; } = "";
    }

    /// <summary>
    /// 设备配置项的描述
    /// </summary>
    public class ScanDeviceInfo : ValueAndHelp
    {
        public string Name { get; set; }
        public string EName { get; set; }
        public string StructName { get; set; }
        public string valueType { get; set; } = "string";
        public bool IsForce { get; set; }
        public bool IsShow { get; set; } = true;
        public string AccessMode { get; set; } = "RW";

        public ScanDeviceInfo(string name, string eName)
        {
            Name = name;
            EName = eName;
            StructName = eName;
        }
    }
}

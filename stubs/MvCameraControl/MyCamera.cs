/*
 * Stand-in for the Hikvision MVS SDK's MyCamera class (global namespace, as 017's
 * HKMvCameraControl names it), with what the enumeration uses. The device is not rebuilt:
 * MV_CC_EnumDevices_NET lists the GigE cameras named by appSettings key HikvisionMvCameras, entries
 * "UserDefinedName|SerialNumber|ModelName" separated by ";", as MV_CC_DEVICE_INFO structures in
 * unmanaged memory that stay valid until the next enumeration. No setting means no camera.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Runtime.InteropServices;

public class MyCamera
{
    public const uint MV_GIGE_DEVICE = 0x00000001;

    public const int MV_OK = 0;

    private const int MaxDevices = 256;

    /// <summary>
    /// Holds only three 64-character names. The SDK's GigE record has more fields, such as the
    /// camera's IP settings, laid out in a different order, so its bytes do not match this layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct MV_GIGE_DEVICE_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chUserDefinedName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chSerialNumber;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string chModelName;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct MV_CC_DEVICE_INFO
    {
        public ushort nMajorVer;
        public ushort nMinorVer;
        public uint nMacAddrHigh;
        public uint nMacAddrLow;
        public uint nTLayerType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public uint[] nReserved;

        public SPECIAL_INFO SpecialInfo;

        /// <summary>The transport layer's own record: for GigE an MV_GIGE_DEVICE_INFO.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SPECIAL_INFO
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 192)]
            public byte[] stGigEInfo;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct MV_CC_DEVICE_INFO_LIST
    {
        public uint nDeviceNum;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxDevices)]
        public IntPtr[] pDeviceInfo;
    }

    private static readonly List<IntPtr> Allocated = new List<IntPtr>();

    public static int MV_CC_EnumDevices_NET(uint nTLayerType, ref MV_CC_DEVICE_INFO_LIST stDevList)
    {
        lock (Allocated)
        {
            Allocated.ForEach(Marshal.FreeHGlobal);
            Allocated.Clear();
            stDevList.nDeviceNum = 0;
            stDevList.pDeviceInfo = new IntPtr[MaxDevices];
            string setting = ConfigurationManager.AppSettings["HikvisionMvCameras"];
            // Without the GigE bit, this stub returns an empty list. The SDK would also enumerate
            // the other transport layers named in nTLayerType, such as USB cameras.
            if ((nTLayerType & MV_GIGE_DEVICE) == 0 || string.IsNullOrWhiteSpace(setting))
                return MV_OK;
            foreach (string entry in setting.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (stDevList.nDeviceNum == MaxDevices)
                    break;
                string[] parts = entry.Split('|');
                var gige = new MV_GIGE_DEVICE_INFO
                {
                    chUserDefinedName = parts[0].Trim(),
                    chSerialNumber = parts.Length > 1 ? parts[1].Trim() : "",
                    chModelName = parts.Length > 2 ? parts[2].Trim() : "",
                };
                var device = new MV_CC_DEVICE_INFO
                {
                    nTLayerType = MV_GIGE_DEVICE,
                    nReserved = new uint[4],
                    SpecialInfo = new MV_CC_DEVICE_INFO.SPECIAL_INFO { stGigEInfo = new byte[192] },
                };
                IntPtr gigeBytes = Marshal.AllocHGlobal(192);
                Marshal.StructureToPtr(gige, gigeBytes, false);
                Marshal.Copy(gigeBytes, device.SpecialInfo.stGigEInfo, 0, 192);
                Marshal.FreeHGlobal(gigeBytes);
                IntPtr item = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(MV_CC_DEVICE_INFO)));
                Marshal.StructureToPtr(device, item, false);
                Allocated.Add(item);
                stDevList.pDeviceInfo[stDevList.nDeviceNum++] = item;
            }
            return MV_OK;
        }
    }
}

/*
 * Sets the machine clock from the time server named by GlobalInfo.checkTimeUrl: getWebTime reads
 * the Date header of its reply, SetLocalTime is the system call that sets the clock.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace BarcodeScaner
{
    [StructLayout(LayoutKind.Sequential)]
    public struct Systemtime
    {
        public ushort wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;

        public void FromDateTime(DateTime time)
        {
            wYear = (ushort)time.Year; wMonth = (ushort)time.Month; wDayOfWeek = (ushort)time.DayOfWeek; wDay = (ushort)time.Day;
            wHour = (ushort)time.Hour; wMinute = (ushort)time.Minute; wSecond = (ushort)time.Second; wMilliseconds = (ushort)time.Millisecond;
        }
    }

    public static class GetWebTime
    {
        [DllImport("kernel32.dll")]
        public static extern bool SetLocalTime(ref Systemtime time);

        public static bool getWebTime(ref DateTime time)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(GlobalInfo.checkTimeUrl);
                request.Timeout = 3000;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    time = DateTime.Parse(response.Headers["Date"]).ToLocalTime();
                    return true;
                }
            }
            catch (Exception ex)
            {
                AuxiliaryPlugin.LogSystem.Log.Error(ex);
                return false;
            }
        }
    }

    public static class HotKeys
    {
        [DllImport("user32.dll", EntryPoint = "RegisterHotKey")]
        private static extern bool Register(IntPtr hWnd, int id, uint modifiers, System.Windows.Forms.Keys key);
        [DllImport("user32.dll", EntryPoint = "UnregisterHotKey")]
        private static extern bool Unregister(IntPtr hWnd, int id);

        public static bool RegisterHotKey(IntPtr hWnd, int id, uint modifiers, System.Windows.Forms.Keys key) { return Register(hWnd, id, modifiers, key); }
        public static bool UnRegisterHotHey(IntPtr hWnd, int id) { return Unregister(hWnd, id); }
    }

    /// <summary>The scan record types stored in uploadCheck.dataType.</summary>
    public enum DATA_TYPE
    {
        SCAN_AFTER_UNLOAD_TYPE = 0,
        SCAN_AFTER_UPLOAD_TYPE = 1
    }

    /// <summary>What the admittance check answered for a parcel.</summary>
    public enum enumAdmittanceErrorCode
    {
        OkAdmittance = HttpClient.DWSSDK.EC_SUCCESS,
        NotTapWeightAdmittance = HttpClient.DWSSDK.EC_NOT_COMPLETE,
        ErrorAdmittance = HttpClient.DWSSDK.EC_NOT_PASS
    }

    /// <summary>One camera's entry in the state list sent to the YT sorter.</summary>
    public class YCameraStatus
    {
        public string camNo;
        public string camMac;
        public string camModel;
        public string camStatus;
        public string camManufacturerName;
    }
}

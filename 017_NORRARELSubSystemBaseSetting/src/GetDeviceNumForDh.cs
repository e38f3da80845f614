/*
 * Collects the serial number of every device that Enumerator.EnumerateDevices reports into
 * HKDeviceInfo records, leaving their other fields unset.
 */
using System;
using System.Collections.Generic;
using ThridLibray;

namespace NORRAREL.SubSystem.BaseSetting
{
    public static class GetDeviceNumForDh
    {
        public static List<HKDeviceInfo> GetDhDeviceNumList()
        { //大华相机获取设备编号
            try
            {
                List<HKDeviceInfo> dList = new List<HKDeviceInfo>();
                IEnumerable<IDeviceInfo> dInfo = Enumerator.EnumerateDevices();
                foreach (IDeviceInfo d in dInfo)
                {
                    HKDeviceInfo sname = new HKDeviceInfo ();
                    sname.SerialNumber = d.SerialNumber;
                    dList.Add(sname);
                }
                return dList;
            }
            catch (Exception)
            {
                // On any exception the caller still gets a non-empty list: one entry whose serial
                // number is the marker "error", so an empty list means no devices were found.
                List<HKDeviceInfo> dList = new List<HKDeviceInfo>();
                HKDeviceInfo sname = new HKDeviceInfo();
                sname.SerialNumber = "error";
                dList.Add(sname);
                return dList;
            }
        }
    }

}

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NORRAREL.SubSystem.BaseSetting
{
    public class HKMvCameraControl
    {
        private static HKMvCameraControl HKMvCamera;

        static HKMvCameraControl()
        {
            HKMvCamera = new HKMvCameraControl();
        }

        /// <summary>
        /// ch:枚举相机 | en:Enumerate camera
        /// </summary>
       public static List<HKDeviceInfo> EnumDevice()
        {
            GC.Collect();
            MyCamera.MV_CC_DEVICE_INFO_LIST m_stDevList = new MyCamera.MV_CC_DEVICE_INFO_LIST();
            int nRet;
             List<HKDeviceInfo> m_dList = new List<HKDeviceInfo>();
            try
            {
                nRet = MyCamera.MV_CC_EnumDevices_NET(MyCamera.MV_GIGE_DEVICE, ref m_stDevList);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Enumerate camera failed: " + ex.Message);
                return new List<HKDeviceInfo>();
            }
            if (0 != nRet)
            {
                return new List<HKDeviceInfo>();
            }
          
            if (m_stDevList.nDeviceNum == 0)
            {
                return new List<HKDeviceInfo>();
            }
            for (int i = 0; i < m_stDevList.nDeviceNum; i++)
            {

             
                HKDeviceInfo dInfo = new HKDeviceInfo();
         
                    MyCamera.MV_CC_DEVICE_INFO device = (MyCamera.MV_CC_DEVICE_INFO)Marshal.PtrToStructure(m_stDevList.pDeviceInfo[i], typeof(MyCamera.MV_CC_DEVICE_INFO));
                    dInfo.nMacAddrHigh = device.nMacAddrHigh;
                    dInfo.nMacAddrLow = device.nMacAddrLow;
                    dInfo.nMajorVer = device.nMajorVer;
                    dInfo.nMinorVer = device.nMinorVer;
                    dInfo.nReserved = device.nReserved;
                    dInfo.nTLayerType = device.nTLayerType;

                    MyCamera.MV_GIGE_DEVICE_INFO gigeInfo = (MyCamera.MV_GIGE_DEVICE_INFO)Marshal.PtrToStructure(Marshal.UnsafeAddrOfPinnedArrayElement(device.SpecialInfo.stGigEInfo, 0), typeof(MyCamera.MV_GIGE_DEVICE_INFO));
                    dInfo.UserDefinedName = gigeInfo.chUserDefinedName;
                    dInfo.SerialNumber = gigeInfo.chSerialNumber;
                    dInfo.ModelName = gigeInfo.chModelName;
                    m_dList.Add(dInfo);
                  
                }
            return m_dList;
           }

    }
}

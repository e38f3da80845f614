/*
 * Camera and settings test form. Its constructor keeps the LogisticsWrapper it is given, and every
 * camera call goes through that wrapper. One button pushes fixed parameter values to camera index
 * 0 and reads each one back. Another button loads the station configuration and fills in upload
 * and belt-controller fields.
 */
using System;
 
using LogisticsBaseCSharp;
using System.Windows.Forms;
namespace BarcodeScaner
{
    public partial class txtWorkCameraCount : Form
    {
        LogisticsWrapper m_appInstance;
        public txtWorkCameraCount(ref LogisticsWrapper handle)
        {
            InitializeComponent();
            m_appInstance = handle;
        }

        private void CameraParams_Load(object sender, EventArgs e)
        {

        }
        //////////////////////////////////////////////////////////////////////////////////
        //相机参数读取与控制（曝光时间、增益、对比度、帧率）
        private void btnSetExposureTime_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The designer wires this handler to the GetExposureTime button. That single click drives
        /// all four parameters and the camera count, because the Gain, Contrast and FrameRate
        /// buttons have no Click handler.
        /// </summary>
        private void btnGetExposureTime_Click(object sender, EventArgs e)
        {
            m_appInstance.SetExposureTime(0, 5000);
            m_appInstance.GetExposureTime(0);

            m_appInstance.SetGain(0, 3);
            m_appInstance.GetGain(0);

            m_appInstance.SetContrast(0, 4);
            m_appInstance.GetContrast(0);

            m_appInstance.SetFrameRate(0, 5);
            m_appInstance.GetFrameRate(0);

            m_appInstance.GetWorkCameraCount();
        }
        
        private void btnGetWorkCameraKey_Click(object sender, EventArgs e)
        {
            // DWSCfg reads the file again on every access. Edits made to tempCfgs reach the file
            // only when an object is assigned to DWSCfg, whose setter writes it.
            Cfgs tempCfgs = ConfigController.DWSCfg;

            tempCfgs.UploadInfo.Key = "YOUR_APP_KEY";
            tempCfgs.UploadInfo.Secret = "YOUR_APP_SECRET";
            tempCfgs.UploadInfo.PipeLine = "2000000-001";
            tempCfgs.UploadInfo.SortingMode = "sorting";
            tempCfgs.UploadInfo.BaseUrl = "http://ss.dev.sorting.example";


            // A new LangDongController replaces any loaded one. Its other attributes fall back to
            // defaults: zero for BeltType and DelayStopCmd, and null for the strings.
            tempCfgs.LangDongController = new LangDongController();
            tempCfgs.LangDongController.Com = "COM2";
            tempCfgs.LangDongController.BaudRate = 9600;
        }
    }
}

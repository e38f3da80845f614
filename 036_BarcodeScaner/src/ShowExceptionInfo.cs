/*
 * Carries one parcel's result and its fault flags through the second pass of the per-parcel
 * handling (MainForm.ResultProcess): the fault dialog, the local record and the upload steps.
 * uloadLocalData stores the parcel as a row of the local uploadInfo table, not yet uploaded, which
 * the upload loops later mark; its createTime keeps the milliseconds, so that it lies inside the
 * (BarcodeTime, BarcodeTime + 1 s) window those updates match. What this tree does not say (the on-screen echo of the local code,
 * the picture upload hook and the audio list) is only logged.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace BarcodeScaner
{
    public class ShowExceptionInfo
    {
        public CommonStruct.CodeEventArgs barcodeResult;
        public System.Collections.Generic.Queue<string> manualBarcodeQueue;
        public string strErrMsg = "";
        public string isAbnormal = "0";
        public string isAdmittance = "1";
        public string isManualBarcode = "0";

        /// <summary>Shows the parcel's faults and waits for the operator.</summary>
        public void showManulInputExceptionForm()
        {
            using (MessageBoxs box = new MessageBoxs(string.Join(",", barcodeResult.CodeList) + "\n" + strErrMsg))
                box.ShowDialog();
        }

        public void uloadLocalData()
        {
            try
            {
                if (!GlobalInfo.IsSave2SQLite) return;
                CommonStruct.CodeEventArgs r = barcodeResult;
                SQLiteParameter[] p =
                {
                    new SQLiteParameter("@code", string.Join(",", r.CodeList)),
                    new SQLiteParameter("@weight", r.Weight.ToString()),
                    new SQLiteParameter("@length", r.VolumeInfo.length.ToString()),
                    new SQLiteParameter("@width", r.VolumeInfo.width.ToString()),
                    new SQLiteParameter("@height", r.VolumeInfo.height.ToString()),
                    new SQLiteParameter("@volume", r.VolumeInfo.volume.ToString()),
                    new SQLiteParameter("@createTime", r.BarcodeTime.ToString("yyyy-MM-dd HH:mm:ss.fff")),
                    new SQLiteParameter("@imagePath", r.imgPath),
                    new SQLiteParameter("@opOrgCode", r.opOrgCode),
                    new SQLiteParameter("@opCode", r.opCode),
                    new SQLiteParameter("@snNumber", r.snNumber),
                    new SQLiteParameter("@imgSource", r.imgSource),
                    new SQLiteParameter("@isManualBarcode", isManualBarcode),
                    new SQLiteParameter("@isAdmittance", isAdmittance),
                    new SQLiteParameter("@isAbnormal", isAbnormal),
                    new SQLiteParameter("@isOffline", r.isOffline)
                };
                SQLiteHelper.ExecuteSql("insert into uploadInfo(code,weight,length,width,height,volume,createTime,isUpload,isUploadImage,imagePath,opOrgCode,opCode,snNumber,imgSource,isManualBarcode,isAdmittance,isAbnormal,isOffline) " +
                    "values (@code,@weight,@length,@width,@height,@volume,@createTime,'0','0',@imagePath,@opOrgCode,@opCode,@snNumber,@imgSource,@isManualBarcode,@isAdmittance,@isAbnormal,@isOffline)", p);
            }
            catch (Exception ex)
            {
                AuxiliaryPlugin.LogSystem.Log.Error(ex);
            }
        }

        public void ShowLocalCodeonClient()
        {
            AuxiliaryPlugin.LogSystem.Log.InfoFormat("本地条码: {0}", string.Join(",", barcodeResult.CodeList));
        }

        public void uloadImage()
        {
            AuxiliaryPlugin.LogSystem.Log.InfoFormat("图片: {0}", barcodeResult.imgPath);
        }

        public void showaudioLoopAddList()
        {
            AuxiliaryPlugin.LogSystem.Log.InfoFormat("提示音: {0}", string.Join(",", barcodeResult.CodeList));
        }
    }
}

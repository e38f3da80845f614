/*
 * Wires a test button to set up two background jobs, giving each a run interval and a form handler
 * before starting it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Model;
using NORRAREL.SubSystem.Service.Contract;


namespace NORRAREL.SubSystem.TakingAndUpTruck
{
    public partial class FrmNewTakingAndUpTruck : FrmBase
    {
        #region 揽发合一
        private static object syncObj = new object();
        private void btn_Test_Click(object sender, EventArgs e)
        {
            #region 上传揽发合一数据
            // Each job takes the same three calls in this order: Init with its interval, Event to
            // attach the form's handler, then Start as the final step.
            ThreadHelper.CreateInstance().Init<UploadTakingAndUpTruckLoading>(1);
            ThreadHelper.CreateInstance().Event<UploadTakingAndUpTruckLoading>(DoRefresh);
            ThreadHelper.CreateInstance().Start<UploadTakingAndUpTruckLoading>();
            // The clear job is set up only after the upload job has already been started, and it
            // gets DoClear as its handler.
            ThreadHelper.CreateInstance().Init<ClearUploadTakingAndUpTruck>(600);
            ThreadHelper.CreateInstance().Event<ClearUploadTakingAndUpTruck>(DoClear);
            ThreadHelper.CreateInstance().Start<ClearUploadTakingAndUpTruck>();
            #endregion
        }
        #endregion
    }
}

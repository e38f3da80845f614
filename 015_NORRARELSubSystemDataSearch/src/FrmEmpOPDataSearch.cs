/*
 * Opens the per-employee operation volume web page and hands it the signed-in user's context. The
 * constructor reads the base address from the "indexURL" service entry and calls BuildIndexJson to
 * gather the ticket, station, user, version and a device-bound signature into JSON. It then
 * escapes that JSON into the pcBaseVoStr query value of PageUrl. Because this all runs during
 * construction, AuthManager must already hold the logged-in user and ticket when the form is
 * created.
 */
using System;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using DevExpress.XtraEditors.Controls;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.Framework.EnterpriseLibrary.Exceptions;
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.DataSearch
{
    [View("/Sys/FrmEmpOPDataSearch", true)]
    public partial class FrmEmpOPDataSearch : FrmBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmEmpOPDataSearch()
        {
            InitializeComponent();
            string baseUrl = ServiceConfigs.GetServiceElement("indexURL")?.ServiceAddress;  // 链接的Url
            string indexJson = BuildIndexJson();
            this.PageUrl = string.Format("{0}/appManager/pc/expOpRecord/empOperationDataPage?pcBaseVoStr={1}",
                baseUrl.TrimEnd('/'),
                Uri.EscapeDataString(indexJson));
        }
        #region 基础信息

        /// <summary>
        /// The MAC is read once and used both as signature input and as deviceNo, so the signature
        /// always matches the device it names.
        /// </summary>
        private string BuildIndexJson()
        {
            // nonce
            string nonce = ComputerHelper.GetWireNetCardMac();
            // key
            string key = "<SIGNATURE_KEY>";
            // signature
            string signature = Md5Helper.Base64Md5(nonce + key);

            string orgId = OperationSiteHelper.Instance.OperationSiteSetting?.ActionSiteName;

            // The anonymous member names become the JSON keys, verionCode and verionName included,
            // so renaming them changes what the page receives.
            var obj = new
            {
                data = new { token = AuthManager.PadTicket },
                verionCode = VersionHelper.GetVersionNo(),
                verionName = VersionHelper.GetVersionNo(),
                sign = signature,
                orgCode = AuthManager.AuthUserInfo.StationCode,
                orgName = AuthManager.AuthUserInfo.StationName,
                deviceNo = nonce,
                userCode = AuthManager.AuthUserInfo.UserCode,
                userName = AuthManager.AuthUserInfo.UserName
            };

            return JsonConvert.SerializeObject(obj);
        }
        #endregion
    }
}

/*
 * Opens the per-branch operation volume web page with the signed-in user's context. The
 * constructor takes the "indexURL" service address and appends the organization page path.
 * BuildIndexJson supplies the signed JSON, which is percent-escaped into pcBaseVoStr. AuthManager
 * is referenced here through its namespace-qualified name, and it must already be populated when
 * the form is constructed, because the user and station fields are read immediately.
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
    [View("/Sys/FrmOrgOPDataSearch", true)]
    public partial class FrmOrgOPDataSearch : FrmBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmOrgOPDataSearch()
        {
            InitializeComponent();
            string baseUrl = ServiceConfigs.GetServiceElement("indexURL")?.ServiceAddress;  // 链接的Url
            string indexJson = BuildIndexJson();
            // TrimEnd('/') keeps the join to a single slash whether or not the configured address
            // ends in one. EscapeDataString turns characters such as '{' into "%7B" so the JSON
            // survives as one parameter.
            this.PageUrl = string.Format("{0}/appManager/pc/expOpRecord/orgOperationDataPage?pcBaseVoStr={1}",
                baseUrl.TrimEnd('/'),
                Uri.EscapeDataString(indexJson));
        }
        #region  基础信息
        /// <summary>
        /// The signature is the Base64 MD5 of the wired adapter's MAC concatenated with the key.
        /// The same MAC is also sent as deviceNo, so the pair stays consistent within one payload.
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

            // The keys here must match those sent by the employee and personal screens, since the
            // same fields are carried in the same pcBaseVoStr parameter. The ticket is nested
            // under data.token.
            var obj = new
            {
                data = new { token = SecurityCenter.Core.AuthManager.PadTicket },
                verionCode = VersionHelper.GetVersionNo(),
                verionName = VersionHelper.GetVersionNo(),
                sign = signature,
                orgCode = SecurityCenter.Core.AuthManager.AuthUserInfo.StationCode,
                orgName = SecurityCenter.Core.AuthManager.AuthUserInfo.StationName,
                deviceNo = nonce,
                userCode = SecurityCenter.Core.AuthManager.AuthUserInfo.UserCode,
                userName = SecurityCenter.Core.AuthManager.AuthUserInfo.UserName
            };

            // Newtonsoft serializes the anonymous object using its member names as JSON keys, so
            // renaming a member renames the field the page receives.
            return JsonConvert.SerializeObject(obj);
        }
        #endregion
    }
}

/*
 * Opens the web page listing the signed-in user's own operation data. Its URL is built the same
 * way as the other volume screens: the configured "indexURL" address, a fixed page path, and the
 * URL-escaped login JSON as pcBaseVoStr. The JSON is built inside the constructor, so the login
 * ticket and user info must be present before the form is instantiated.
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
    [View("/Sys/FrmMyOPDataSearch", true)]
    public partial class FrmMyOPDataSearch : FrmBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmMyOPDataSearch()
        {
            InitializeComponent();
            string baseUrl = ServiceConfigs.GetServiceElement("indexURL")?.ServiceAddress;  // 链接的Url
            string indexJson = BuildIndexJson();
            this.PageUrl = string.Format("{0}/appManager/pc/expOpRecord/loginUserOperationPage?pcBaseVoStr={1}",
                baseUrl.TrimEnd('/'),
                Uri.EscapeDataString(indexJson));
        }
        #region 基础信息  

        /// <summary>
        /// The signature is the Base64-encoded MD5 of the wired network card MAC followed by the
        /// key. That MAC also goes out as deviceNo, pairing each signature with its device.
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

            // The PadTicket sits nested under data.token, while the station and user fields are
            // top-level keys. Both version fields carry the same GetVersionNo value.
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

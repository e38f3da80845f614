/*
 * Points this form's inherited page URL at a home page whose address comes from configuration. The
 * constructor appends the JSON built by BuildIndexJson as one escaped query parameter, so the
 * configured address must be available when the form is created.
 */
using System.ComponentModel;
using Newtonsoft.Json;
using NORRAREL.Framework.Client.CoreManager;
using ServiceConfigs = NORRAREL.SecurityCenter.Core.ServiceConfigs;
using static NORRAREL.SecurityCenter.Core.AuthManager;
using System;

namespace NORRAREL.SubSystem.HomePage {
    [View("/Home/IndexPage", true, Title = "尊者首页")]
    public class FrmHomeIndex : FrmBase
    {
        private IContainer components = null;

        public FrmHomeIndex()
        {
            InitializeComponent();
            string url = ServiceConfigs.GetServiceElement("indexURL")?.ServiceAddress;
            string indexJson = BuildIndexJson();
            // Trailing slashes are trimmed so the path joins with a single slash. The JSON is
            // escaped because its quotes, braces and colons would otherwise break the query
            // string.
            base.PageUrl = $"{url.TrimEnd('/')}/appManager/pc/homePage?pcBaseVoStr={Uri.EscapeDataString(indexJson)}";
        }

        // 构建首页参数
        private string BuildIndexJson()
        {
            string mac = ComputerHelper.GetWireNetCardMac();
            string type = "<SIGN_SALT>";
            // The sign is the Base64 MD5 of the wired card MAC followed by a fixed string, so one
            // machine always sends the same sign.
            string token = Md5Helper.Base64Md5(mac + type);
            string CurrentWorkSiteName = OperationSiteHelper.Instance.OperationSiteSetting?.ActionSiteName;
            // An empty or missing site name is sent as 本机. Both version fields carry the same
            // number.
            var obj = new
            {
                data = string.IsNullOrEmpty(CurrentWorkSiteName)?"本机":CurrentWorkSiteName ,
                verionCode = VersionHelper.GetVersionNo(),
                verionName = VersionHelper.GetVersionNo(),
                sign =token ,
                orgCode = AuthUserInfo.StationCode,
                orgName = AuthUserInfo.StationName,
                deviceNo = mac,
                userCode = AuthUserInfo.UserCode,
                userName = AuthUserInfo.UserName
            };
            return JsonConvert.SerializeObject(obj);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmHomeIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1129, 588);
            this.Name = "FrmHomeIndex";
            this.Text = "首页";
            this.ResumeLayout(false);
        }
    }
}

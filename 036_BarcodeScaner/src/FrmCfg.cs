/*
 * The station's settings dialog (Cfg button): the service switches, the log level and the
 * return-flow and exception chutes. It opens with the values of Cfg\DWSCfg.ini; OK writes the
 * choices back there and hands them to the caller.
 */
using System.Windows.Forms;

namespace BarcodeScaner
{
    /// <summary>
    /// The caller reads the public properties after the dialog returns OK. Cancel leaves the
    /// settings object unchanged.
    /// </summary>
    public class FrmCfg : Form
    {
        public delegate bool CheckServer();
        /// <summary>
        /// The check button shows a result only when a handler is attached. Without one, a click
        /// does nothing.
        /// </summary>
        public event CheckServer checkServer;

        /// <summary>
        /// The settings object is read once, at construction. Save edits its fields and then
        /// assigns it back.
        /// </summary>
        private readonly Cfgs cfg = ConfigController.DWSCfg;
        private readonly CheckBox chkUpload = new CheckBox { Text = "上传服务器", AutoSize = true };
        private readonly CheckBox chkOffline = new CheckBox { Text = "离线模式", AutoSize = true };
        private readonly CheckBox chkSorting = new CheckBox { Text = "分拣服务器", AutoSize = true };
        private readonly CheckBox chkZhiTong = new CheckBox { Text = "直通模式", AutoSize = true };
        private readonly CheckBox chkKuaiYun = new CheckBox { Text = "快运模式", AutoSize = true };
        private readonly ComboBox cmbLogger = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtHuiLiu = new TextBox();
        private readonly TextBox txtYiChang = new TextBox();

        public FrmCfg()
        {
            Text = "配置";
            cmbLogger.Items.AddRange(new object[] { "ERROR", "INFO", "DEBUG" });
            // Upload counts as on unless the value is exactly "0", so an empty value ticks the
            // box. The other switches need exactly "1".
            chkUpload.Checked = cfg.UploadInfo.Enable != "0";
            chkOffline.Checked = cfg.ControlInfo.IsOfflineMode == "1";
            chkKuaiYun.Checked = cfg.ControlInfo.IsKuaiYunMode == "1";
            chkSorting.Checked = cfg.SortingServerInfo.Enable == "1";
            chkZhiTong.Checked = cfg.SortingServerInfo.IsZhiTongMode == "1";
            txtHuiLiu.Text = cfg.SortingServerInfo.HuiLiuSortCode;
            txtYiChang.Text = cfg.SortingServerInfo.YiChangSortCode;
            // Maps "DEBUG" to 2 and "ERROR" to 0; anything else, including "INFO" or an empty
            // value, gives 1. The indexes must match the order of the items added above.
            cmbLogger.SelectedIndex = cfg.LogInfo.rootLogger == "DEBUG" ? 2 : cfg.LogInfo.rootLogger == "ERROR" ? 0 : 1;
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            Button check = new Button { Text = "检测服务器", AutoSize = true };
            // The check runs on the UI thread, so the dialog does not respond until checkServer
            // returns.
            check.Click += (s, e) => { if (checkServer != null) MessageBox.Show(checkServer() ? "服务器畅通" : "服务器不通"); };
            // Save runs in the Click handler, before the dialog closes through the button's
            // DialogResult.
            ok.Click += (s, e) => Save();
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            panel.Controls.AddRange(new System.Windows.Forms.Control[] { chkUpload, chkOffline, chkSorting, chkZhiTong, chkKuaiYun, new Label { Text = "日志级别" }, cmbLogger,
                new Label { Text = "回流格口" }, txtHuiLiu, new Label { Text = "异常格口" }, txtYiChang, check, ok, cancel });
            Controls.Add(panel);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new System.Drawing.Size(260, 460);
        }

        public bool IsUploadInfoSer { get { return chkUpload.Checked; } }
        public bool IsOfflineMode { get { return chkOffline.Checked; } }
        public bool IsSortingServer { get { return chkSorting.Checked; } }
        public bool IszhitongMode { get { return chkZhiTong.Checked; } }
        public bool iskuaiyun { get { return chkKuaiYun.Checked; } }
        /// <summary>1 INFO, 2 DEBUG, 0 ERROR, as the caller picks the logger file.</summary>
        public int logger { get { return cmbLogger.SelectedIndex; } }
        public string huiliuSortcode { get { return txtHuiLiu.Text; } }
        public string yichangSortcode { get { return txtYiChang.Text; } }

        private void Save()
        {
            // Each switch is written back as "1" or "0", which the constructor reads again the
            // next time.
            cfg.UploadInfo.Enable = IsUploadInfoSer ? "1" : "0";
            cfg.ControlInfo.IsOfflineMode = IsOfflineMode ? "1" : "0";
            cfg.ControlInfo.IsKuaiYunMode = iskuaiyun ? "1" : "0";
            cfg.SortingServerInfo.Enable = IsSortingServer ? "1" : "0";
            cfg.SortingServerInfo.IsZhiTongMode = IszhitongMode ? "1" : "0";
            cfg.SortingServerInfo.HuiLiuSortCode = huiliuSortcode;
            cfg.SortingServerInfo.YiChangSortCode = yichangSortcode;
            // SelectedItem is always one of the three strings, since the list is drop-down only
            // and the constructor always sets an index.
            cfg.LogInfo.rootLogger = (string)cmbLogger.SelectedItem;
            // The last step is assigning the object back through the property, not only editing
            // its fields.
            ConfigController.DWSCfg = cfg;
        }
    }
}

/*
 * The station's settings dialog (Cfg button): the service switches, the log level and the
 * return-flow and exception chutes. It opens with the values in force; OK hands the choices back.
 */
using System.Windows.Forms;

namespace BarcodeScaner
{
    public class FrmCfg : Form
    {
        public delegate bool CheckServer();
        public event CheckServer checkServer;

        private readonly CheckBox chkUpload = new CheckBox { Text = "上传服务器", Checked = true, AutoSize = true };
        private readonly CheckBox chkOffline = new CheckBox { Text = "离线模式", Checked = GlobalInfo.IsOfflineMode, AutoSize = true };
        private readonly CheckBox chkSorting = new CheckBox { Text = "分拣服务器", Checked = GlobalInfo.IsEnableSortCode, AutoSize = true };
        private readonly CheckBox chkZhiTong = new CheckBox { Text = "直通模式", Checked = GlobalInfo.IsZhiTongMode, AutoSize = true };
        private readonly CheckBox chkKuaiYun = new CheckBox { Text = "快运模式", Checked = GlobalInfo.IsKuaiYunMode, AutoSize = true };
        private readonly ComboBox cmbLogger = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtHuiLiu = new TextBox { Text = GlobalInfo.HuiLiuSortCode };
        private readonly TextBox txtYiChang = new TextBox { Text = GlobalInfo.YiChangSortCode };

        public FrmCfg()
        {
            Text = "配置";
            cmbLogger.Items.AddRange(new object[] { "INFO", "DEBUG", "ERROR" });
            cmbLogger.SelectedIndex = 0;
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            Button check = new Button { Text = "检测服务器", AutoSize = true };
            check.Click += (s, e) => { if (checkServer != null) checkServer(); };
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
        /// <summary>0 INFO, 1 DEBUG, 2 ERROR.</summary>
        public int logger { get { return cmbLogger.SelectedIndex; } }
        public string huiliuSortcode { get { return txtHuiLiu.Text; } }
        public string yichangSortcode { get { return txtYiChang.Text; } }
    }
}

/*
 * Picks a monitoring camera from the station's camera list (master data, monitorcamera table):
 * a double-click or OK on a row hands back its address, port, channel and the row itself.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.BaseSetting
{
    /// <summary>
    /// Binds the master-data cameras to a read-only grid with single full-row selection. Choose
    /// copies the current row's fields into the public properties and sets DialogResult to OK,
    /// which closes the modal dialog. Callers should read these properties only after an OK result,
    /// because they stay null otherwise.
    /// </summary>
    public class FrmMonitorCameraList : Form
    {
        private readonly DataGridView gridCamera = new DataGridView();
        private readonly Button btnOk = new Button();

        public string AutoCompleteIp { get; private set; }
        public string AutoCompletePort { get; private set; }
        public string AutoCompleteTunnelOrder { get; private set; }
        public MonitorCameraInfo AutoCompleteMonitorRow { get; private set; }

        public FrmMonitorCameraList()
        {
            Text = "选择监控相机";
            Size = new System.Drawing.Size(640, 400);
            gridCamera.Dock = DockStyle.Fill;
            gridCamera.ReadOnly = true;
            gridCamera.AllowUserToAddRows = false;
            gridCamera.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridCamera.MultiSelect = false;
            // With auto-generation off, only the six columns added below appear, each bound
            // through DataPropertyName to the row property of the same name.
            gridCamera.AutoGenerateColumns = false;
            AddColumn("CameraCode", "相机编号");
            AddColumn("Ip", "IP");
            AddColumn("Port", "端口");
            AddColumn("TunnelOrder", "通道");
            AddColumn("CameraOrgName", "所属网点");
            AddColumn("CameraType", "相机类型");
            // DataGridView binding needs a list rather than a plain sequence, hence ToList.
            gridCamera.DataSource = CommonDataService.FindMonitorCamera().ToList();
            // A RowIndex of -1 is a header double-click, which is ignored.
            gridCamera.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Choose(); };
            btnOk.Text = "确定";
            btnOk.Dock = DockStyle.Bottom;
            btnOk.Click += (s, e) => Choose();
            Controls.Add(gridCamera);
            Controls.Add(btnOk);
        }

        private void AddColumn(string property, string header)
        {
            gridCamera.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header, Name = property });
        }

        private void Choose()
        {
            // This is null when the grid is empty or no row is current; OK then does nothing and
            // the dialog stays open.
            var row = gridCamera.CurrentRow?.DataBoundItem as MonitorCameraInfo;
            if (row == null)
            {
                return;
            }
            AutoCompleteMonitorRow = row;
            AutoCompleteIp = row.Ip;
            AutoCompletePort = row.Port;
            AutoCompleteTunnelOrder = row.TunnelOrder;
            DialogResult = DialogResult.OK;
        }
    }
}

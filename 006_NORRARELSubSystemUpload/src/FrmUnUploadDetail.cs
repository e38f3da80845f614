/*
 * The records of one kind still to upload (waiting, or failed in the searched range), at most one
 * group's worth, optionally for one waybill.
 */
using System;
using System.Windows.Forms;
using NORRAREL.SubSystem.Upload.Servers;

namespace NORRAREL.SubSystem.Upload
{
    /// <summary>
    /// A window listing the given uploader's rows still to upload, optionally for one waybill; each
    /// search rebuilds the grid's data source.
    /// </summary>
    public class FrmUnUploadDetail : Form
    {
        private readonly BaseUploader _uploader;
        private readonly TextBox txtWaybillNo = new TextBox();
        private readonly Button btnSearch = new Button();
        private readonly DataGridView grdDetail = new DataGridView();

        public FrmUnUploadDetail(BaseUploader uploader)
        {
            _uploader = uploader;
            Text = uploader.TypeName + " - 未上传明细";
            Size = new System.Drawing.Size(800, 500);
            var panelTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            panelTop.Controls.Add(new Label { Text = "运单号", AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
            txtWaybillNo.Width = 200;
            btnSearch.Text = "查询";
            btnSearch.Click += (s, e) => Search();
            panelTop.Controls.Add(txtWaybillNo);
            panelTop.Controls.Add(btnSearch);
            grdDetail.Dock = DockStyle.Fill;
            grdDetail.ReadOnly = true;
            grdDetail.AllowUserToAddRows = false;
            // With auto-generation off, the grid shows only the five columns added below, each
            // bound to the property of the same name.
            grdDetail.AutoGenerateColumns = false;
            AddColumn("WaybillNo", "运单号");
            AddColumn("CreateUserName", "操作人");
            AddColumn("CreateTime", "操作时间");
            AddColumn("UploadTime", "上传时间");
            AddColumn("UploadResult", "上传结果");
            // The grid is added before the top panel so the panel docks first and keeps the top
            // strip, and the Fill grid takes the remaining space.
            Controls.Add(grdDetail);
            Controls.Add(panelTop);
            // The first load runs with an empty waybill box, so it lists every pending row up to
            // the uploader's cap.
            Search();
        }

        private void AddColumn(string property, string header)
        {
            grdDetail.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header, Name = property, Width = 150 });
        }

        private void Search()
        {
            // The text is trimmed; empty text matches every row, otherwise only rows with exactly
            // that waybill number are shown.
            grdDetail.DataSource = _uploader.GetUnUploadDataSource(new SearchOptions { WaybillNo = txtWaybillNo.Text.Trim() });
        }
    }
}

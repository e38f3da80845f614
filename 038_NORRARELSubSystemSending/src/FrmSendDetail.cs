/*
 * The details of one courier on the to-be-sent list: his parcels in the local one-key table, with
 * their upload status and result, in a read-only grid.
 */
using System;
using System.Windows.Forms;
using C5.Common.Client;
using DevExpress.XtraGrid.Columns;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Sending
{
    /// <summary>
    /// 派件员派件明细
    /// </summary>
    public class FrmSendDetail : FrmBase
    {
        private readonly OneKeyBillSendingInfo sendingInfo;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueUploadStatus;

        public FrmSendDetail(OneKeyBillSendingInfo sendingInfo)
        {
            this.sendingInfo = sendingInfo;
            // InitializeComponent reads sendingInfo for the window title, so the field has to be
            // set before this call.
            this.InitializeComponent();
        }

        private void FrmSendDetail_Load(object sender, EventArgs e)
        {
            try
            {
                // Binds lueUploadStatus, the editor of the 上传状态 column, to UploadStatus before the
                // grid receives any rows.
                EnumBindHelper.InitRepositoryItemLookUpEdit(this.lueUploadStatus, typeof(UploadStatus));
                this.gridView1.Readonly();
                // The rows come from GetOneKeyBillSending for this courier. Their WaybillNo,
                // Datoubi, UploadStatus and UploadResult fill the four columns.
                this.gridControl1.DataSource = new SendingBillBiz().GetOneKeyBillSending(this.sendingInfo, 2);
            }
            catch (Exception ex)
            {
                // A failure at any step is passed to CommonUI instead of escaping the Load event.
                // If it happens before the DataSource assignment, the grid stays empty.
                CommonUI.HandleUIException(ex);
            }
        }

        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lueUploadStatus = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridView1.Columns.AddRange(new[]
            {
                new GridColumn { Caption = "运单号", FieldName = "WaybillNo", Visible = true, VisibleIndex = 0 },
                new GridColumn { Caption = "大头笔", FieldName = "Datoubi", Visible = true, VisibleIndex = 1 },
                new GridColumn { Caption = "上传状态", FieldName = "UploadStatus", ColumnEdit = this.lueUploadStatus, Visible = true, VisibleIndex = 2 },
                new GridColumn { Caption = "上传结果", FieldName = "UploadResult", Visible = true, VisibleIndex = 3 }
            });
            this.gridView1.GridControl = this.gridControl1;
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.RepositoryItems.Add(this.lueUploadStatus);
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.gridControl1);
            this.Name = "FrmSendDetail";
            this.Text = "派件明细 " + this.sendingInfo.EmpCode + " " + this.sendingInfo.EmpName;
            this.Load += new EventHandler(this.FrmSendDetail_Load);
        }
    }
}

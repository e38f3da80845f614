/*
 * Lists shipments fetched from SendingBillBiz.GetOneKeyBillSending(null, 0), filters them in
 * memory by the chosen search type, and lets staff export the same data to an .xls file or assign
 * one courier to the checked rows. The business object is created in the Load handler, so every
 * other handler assumes Load has already run. A courier is chosen through a dialog, the
 * autocomplete box, or by typing a code and leaving the box. Each path fills both code and name.
 * Bulk assignment reads the name box as the proof that a valid courier was picked, then calls
 * UpdateSendingByWayBill and re-runs the current query. CheckData, BuildSendingData and
 * AddErrorInfo share needSendList and needUploadList under one lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using SqlSugar;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Model;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Mdm.Contract;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Sending
{
    public class FrmNoEmpList : FrmBase
    {
        int errorCount = 0;
        int successCount = 0;
        int freezenSeconds = 0;
        int showSeconds = 0;
        /// <summary>
        /// Created in FrmNoEmpList_Load; the query, export and bulk-assign handlers all call
        /// through it.
        /// </summary>
        private SendingBillBiz sendBillBiz;

        /// <summary>
        /// Cleared on every bulk assignment; AddErrorInfo looks up entries here by Id to mark them
        /// failed.
        /// </summary>
        List<OneKeyBillSendingInfo> needSendList = new List<OneKeyBillSendingInfo>();
        List<OneKeyBillSendingInfo> needUploadList = new List<OneKeyBillSendingInfo>();
       
        /// <summary>
        /// Guards both lists so adds from BuildSendingData and error marking in AddErrorInfo do not
        /// interleave across threads.
        /// </summary>
        private object locker = new object();

        public FrmNoEmpList()
        {
            InitializeComponent();
        }

        private void FrmNoEmpList_Load(object sender, EventArgs e)
        {
            this.sendBillBiz = new SendingBillBiz();
            this.saveFileDialog1.Filter = "Excel文件|*.xls";
            this.saveFileDialog1.Title = "另存为";
            MdmLookUpEditHelper.InitSearchType(txtSearchType);
            GridViewHelper.Readonly(gridView1);
            gridView1.OptionsView.EnableAppearanceEvenRow = false;
            gridView1.OptionsView.EnableAppearanceOddRow = false;
            gridView1.OptionsBehavior.Editable = false;
            // Widens the row header so the numbers drawn by gridView1_CustomDrawRowIndicator fit.
            gridView1.IndicatorWidth = 40;
            // An empty type reaches the default branch, so the form opens showing every fetched
            // shipment.
            this.SelectData(string.Empty, "");
        }
        /// <summary>  
        /// 查询数据
        /// </summary> 
        private void SelectData(string keyValue, string type)
        {
            try
            {
                // Every query fetches the full list again; the search only narrows that list on
                // the client.
                var data = sendBillBiz.GetOneKeyBillSending(null, 0);


                // The type string is the text chosen in txtSearchType. Any other value, including
                // the empty string, shows everything unfiltered.
                switch (type)
                {
                    case "运单号码":
                        // Blank fields are skipped before Contains, so a null waybill number never
                        // throws. An empty keyword with this type still keeps every row whose
                        // waybill number is non-empty, because Contains("") is true.
                        this.gridControl1.DataSource = data.Where(p => !string.IsNullOrEmpty(p.WaybillNo) && p.WaybillNo.Contains(keyValue)).ToList();
                        break;
                    case "第四段码":
                        // This matches the end of Datoubi only: Datoubi "X0512" with keyword "12"
                        // matches, but keyword "05" does not.
                        this.gridControl1.DataSource = data.Where(p => !string.IsNullOrEmpty(p.Datoubi) && p.Datoubi.EndsWith(keyValue)).ToList();
                        break;
                    case "地址信息":
                        this.gridControl1.DataSource = data.Where(p => !string.IsNullOrEmpty(p.RecipientAddress) && p.RecipientAddress.Contains(keyValue)).ToList();
                        break;
                    default:
                        this.gridControl1.DataSource = data.ToList();
                        break;
                }
            }
            catch (Exception ex)
            {
                // On failure the grid keeps its previous data source.
                CommonUI.HandleUIException(ex);
            }
        }

       

        /// <summary>  
        /// 点击查询按钮
        /// </summary> 
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The keyword is upper-cased before filtering, and Contains and EndsWith compare
            // ordinally. So "ab12" matches only text containing "AB12".
            string keyValue = txtSelectKey.Text.ToUpper().Trim();
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            this.SelectData(keyValue, txtSearchType.EditValue.ToString());
        }

        

        /// <summary>
        /// 行号
        /// </summary>     
        private void gridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            GridViewHelper.AddRowNumber((GridView)sender, e);
        }

        /// <summary>  
        /// 导出未匹配派件员的数据
        /// </summary> 
        private void btn_ExportNoEmp_Click(object sender, EventArgs e)
        {
            try
            {
                NPOI.HSSF.UserModel.HSSFWorkbook wk = new NPOI.HSSF.UserModel.HSSFWorkbook();
                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)wk.CreateSheet();
                //设置表头

                NPOI.HSSF.UserModel.HSSFRow rowhead = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(0);
                rowhead.CreateCell(0).SetCellValue("运单号码");
                rowhead.CreateCell(1).SetCellValue("三段码");
                rowhead.CreateCell(2).SetCellValue("地址信息");
               
                // The export fetches its own full list and ignores the grid's current filter and
                // selection.
                var data = sendBillBiz.GetOneKeyBillSending(null, 0);
                if (data != null && data.Count > 0)
                {
                    for (int i = 0; i < data.Count; i++)
                    {
                        // Data starts at sheet row 1 because row 0 holds the header.
                        NPOI.HSSF.UserModel.HSSFRow row = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(i + 1);
                        
                        row.CreateCell(0).SetCellValue(data[i].WaybillNo);
                        row.CreateCell(1).SetCellValue(data[i].Datoubi);
                        row.CreateCell(2).SetCellValue(data[i].RecipientAddress);
                        
                    }
                    // The default file name ends with a fourteen-digit timestamp down to the
                    // second, so repeated exports get distinct names.
                    saveFileDialog1.FileName = string.Format("无法匹配到派件员数据导出{0}", CoreTime.SystemTime.ToString("yyyyMMddHHmmss"));
                    // If the dialog is cancelled, the built workbook is dropped and no message is
                    // shown.
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {


                        // File.Create overwrites an existing file of the same name.
                        using (System.IO.FileStream fs = System.IO.File.Create(saveFileDialog1.FileName))
                        {
                            wk.Write(fs);
                        }
                        CommonUI.ShowMessageBox("文件下载成功");

                    }
                }
                else {
                    CommonUI.ShowMessageBox("当前无数据可导出");
                }
              }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        

        //选择派件员
        private void btnSelectSender_Click(object sender, EventArgs e)
        {
            try
            {
                using (FrmUserListDelivery selectEmp = new FrmUserListDelivery())
                {
                    selectEmp.StartPosition = FormStartPosition.CenterScreen;
                    selectEmp.ShowDialog();
                    if (selectEmp.DialogResult == DialogResult.OK)
                    {
                        // The values are read before the using block disposes the dialog.
                        this.txtSenderCode.Text = selectEmp.AutoCompleteCode;
                        this.txtSenderName.Text = selectEmp.AutoCompleteName;

                    }
                }
            }
            catch (Exception ex)
            {
                Sounder.Failed();
                CommonUI.HandleUIException(ex);
            }
        }

        //指定派件员变化事件
        private void txtSenderCode_ItemSelected(object obj)
        {
            try
            {
                EmployeeInfo info = obj as EmployeeInfo;
                if (info != null)
                {
                    // The code text is set with TriggersEnabled switched off and then switched
                    // back on, so the box is filled from the chosen EmployeeInfo instead of by
                    // typing.
                    this.txtSenderCode.TriggersEnabled = false;
                    this.txtSenderCode.Text = info.Code;
                    this.txtSenderName.Text = info.Name;
                    this.txtSenderCode.TriggersEnabled = true;
                }
            }
            catch (Exception ex)
            {
                Sounder.Failed();
                CommonUI.HandleUIException(ex);
            }
        }

        //指定派件员离开事件
        private void txtSenderCode_Leave(object sender, EventArgs e)
        {
            bool isExist;
            // The isExist flag is ignored; only the returned name decides the outcome.
            this.txtSenderName.Text = BaseCommon.GetValueByCode(BarCodeType.员工代码, this.txtSenderCode.Text, false, out isExist);

            // An unknown code leaves a blank name, and the code is then cleared too. This keeps
            // both boxes empty together, which btnSendSlt_Click relies on.
            if (string.IsNullOrWhiteSpace(this.txtSenderName.Text))
            {
                this.txtSenderCode.Text = string.Empty;
            }
        }

        //批量派件
        private void btnSendSlt_Click(object sender, EventArgs e)
        {
            // Rows are chosen with the grid's check-box column (CheckBoxRowSelect).
            if (gridView1.GetSelectedRows().Length == 0)
            {
                Sounder.Warning();
                CommonUI.ShowMessageBox("请选择需要派件数据!");
                return;
            }

            // An empty name box means no code was resolved, so the name is checked rather than the
            // code.
            if (string.IsNullOrEmpty(txtSenderName.Text.Trim()))
            {
                Sounder.Warning();
                CommonUI.ShowMessageBox("请指定派件员！");
                return;
            }

            int[] rows = gridView1.GetSelectedRows();
            needSendList.Clear();
            List<string> waybillNos = new List<string>();
            foreach (int i in rows)
            {
                var row = gridView1.GetRow(i) as OneKeyBillSendingInfo;
                // A row that is not an OneKeyBillSendingInfo adds null to the list.
                waybillNos.Add(row?.WaybillNo);
            }
            var employeeCode = txtSenderCode.Text.Trim();
            // The code is resolved again through UserDataService. A null result stops the run
            // before any update is sent.
            var employeeInfo = UserDataService.FindUserByCode(employeeCode);
            if (employeeInfo == null)
            {
                Sounder.Warning();
                CommonUI.ShowMessageBox("派件员不存在，请检查！");
                return;
            }
            // The courier's own org is used. If it is blank, the logged-in station is used
            // instead, and either way the code is upper-cased. For example, a blank BelongOrg with
            // station "st01" gives "ST01".
            var orgCode = (string.IsNullOrWhiteSpace(employeeInfo.BelongOrg)
                ? AuthManager.AuthUserInfo.StationId
                : employeeInfo.BelongOrg).ToUpper();
            var orgName = OrgDataService.FindOrgName(orgCode);

            // Only org and courier fields are set here; the same values are applied to every
            // selected waybill.
            OneKeyBillSendingInfo recInfo = new OneKeyBillSendingInfo()
            {
                OrgCode = orgCode,
                OrgName = orgName,
                EmpCode = employeeInfo.Code,
                EmpName = employeeInfo.Name
            };
            try
            {
                // All selected waybills go in one call. On success the grid is reloaded with the
                // current keyword and type. On failure the exception is logged, a generic message
                // is shown, and the grid is left as it was.
                this.sendBillBiz.UpdateSendingByWayBill(waybillNos.ToArray(), recInfo);
                CommonUI.ShowMessageBox("处理成功，请进行派件！");
                this.btnSelect_Click(null, null);
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                CommonUI.ShowMessageBox("处理失败，请重试！");
            }
        }


        /// <summary>
        /// 窗体关闭事件处理
        /// </summary>
        private void FrmNoEmpList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The form reports OK to its caller however it was closed.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 检查数据合法性
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private bool CheckData(OneKeyBillSendingInfo info)
        {
          
            //运单号码不能为空
           if (string.IsNullOrEmpty(info.WaybillNo))
            {
                // A shipment with no waybill number is marked failed in needSendList and is not
                // queued.
                this.AddErrorInfo(info.Id, "运单号码不能为空");
                return false;
            }


            // Only shipments that pass the check reach needUploadList.
            this.BuildSendingData(info);
            return true;
        }


        //构建任务信息
        private void BuildSendingData(OneKeyBillSendingInfo info)
        {
            lock (locker)
            {
                this.needUploadList.Add(info);
            }
        }

        /// <summary>
        /// 界面展示异常信息
        /// </summary>
        /// <param name="id"></param>
        /// <param name="errorMsg"></param>
        private void AddErrorInfo(string id, string errorMsg)
        {
            lock (locker)
            {
                // Every entry sharing the Id is marked, so duplicates all get status 4, the
                // current time, the current user and the message.
                foreach (OneKeyBillSendingInfo info in this.needSendList.Where(n => n.Id == id))
                {
                    info.CreateTime = CoreTime.GetSystemTime;
                    info.CreateUserName = AuthManager.AuthUserInfo.UserName;
                    info.UploadStatus = 4;
                    info.UploadResult = errorMsg;
                }
            }

            // The lock is released before this step, so the UI thread is never waited on while the
            // lists are locked. Invoke runs the grid refresh on the UI thread.
            Action action = new Action(() =>
            {
                this.gridControl1.RefreshDataSource();
            });
            this.Invoke(action);
        }

        /// <summary>
        /// InitializeComponent never assigns this, so Dispose only reaches base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.TextEdit txtSelectKey;
        private DevExpress.XtraEditors.LabelControl lblSelectKey;
        private DevExpress.XtraEditors.SimpleButton btn_ExportNoEmp;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colWaybillNo;
        private DevExpress.XtraGrid.Columns.GridColumn colUnloadTime;
        private DevExpress.XtraGrid.Columns.GridColumn colDatoubi;
        private DevExpress.XtraGrid.Columns.GridColumn colRecipientAddress;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton btnSelectSender;
        private DevExpress.XtraEditors.TextEdit txtSenderName;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox txtSenderCode;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton btnSendSlt;
        private DevExpress.XtraEditors.LookUpEdit txtSearchType;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires Load, FormClosed, the button clicks, and the code box's ItemSelected and Leave
        /// events to the handlers above. The name box is disabled so only those handlers fill it.
        /// The UnloadTime column is defined but not visible.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txtSearchType = new DevExpress.XtraEditors.LookUpEdit();
            this.btnSendSlt = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelectSender = new DevExpress.XtraEditors.SimpleButton();
            this.txtSenderName = new DevExpress.XtraEditors.TextEdit();
            this.txtSenderCode = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWaybillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnloadTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatoubi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecipientAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btn_ExportNoEmp = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.txtSelectKey = new DevExpress.XtraEditors.TextEdit();
            this.lblSelectKey = new DevExpress.XtraEditors.LabelControl();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSenderName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSenderCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectKey.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.txtSearchType);
            this.groupControl1.Controls.Add(this.btnSendSlt);
            this.groupControl1.Controls.Add(this.btnSelectSender);
            this.groupControl1.Controls.Add(this.txtSenderName);
            this.groupControl1.Controls.Add(this.txtSenderCode);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.panelControl1);
            this.groupControl1.Controls.Add(this.btn_ExportNoEmp);
            this.groupControl1.Controls.Add(this.btnSelect);
            this.groupControl1.Controls.Add(this.txtSelectKey);
            this.groupControl1.Controls.Add(this.lblSelectKey);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(829, 453);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "查询条件";
            // 
            // txtSearchType
            // 
            this.txtSearchType.EditValue = "";
            this.txtSearchType.Location = new System.Drawing.Point(80, 38);
            this.txtSearchType.Name = "txtSearchType";
            this.txtSearchType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtSearchType.Size = new System.Drawing.Size(235, 20);
            this.txtSearchType.TabIndex = 103;
            // 
            // btnSendSlt
            // 
            this.btnSendSlt.Location = new System.Drawing.Point(641, 402);
            this.btnSendSlt.Name = "btnSendSlt";
            this.btnSendSlt.Size = new System.Drawing.Size(88, 31);
            this.btnSendSlt.TabIndex = 101;
            this.btnSendSlt.Text = "批量派件";
            this.btnSendSlt.Click += new System.EventHandler(this.btnSendSlt_Click);
            // 
            // btnSelectSender
            // 
            this.btnSelectSender.Location = new System.Drawing.Point(323, 410);
            this.btnSelectSender.Name = "btnSelectSender";
            this.btnSelectSender.Size = new System.Drawing.Size(34, 20);
            this.btnSelectSender.TabIndex = 100;
            this.btnSelectSender.Text = "选择";
            this.btnSelectSender.Click += new System.EventHandler(this.btnSelectSender_Click);
            // 
            // txtSenderName
            // 
            this.txtSenderName.Enabled = false;
            this.txtSenderName.Location = new System.Drawing.Point(366, 410);
            this.txtSenderName.Name = "txtSenderName";
            this.txtSenderName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtSenderName.Properties.Appearance.Options.UseBackColor = true;
            this.txtSenderName.Size = new System.Drawing.Size(235, 20);
            this.txtSenderName.TabIndex = 99;
            // 
            // txtSenderCode
            // 
            this.txtSenderCode.ItemCount = 0;
            this.txtSenderCode.Location = new System.Drawing.Point(80, 410);
            this.txtSenderCode.Name = "txtSenderCode";
            this.txtSenderCode.PopupOffset = new System.Drawing.Point(12, 0);
            this.txtSenderCode.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txtSenderCode.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtSenderCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.txtSenderCode.SelectAll = false;
            this.txtSenderCode.SelectItem = null;
            this.txtSenderCode.SelectValue = null;
            this.txtSenderCode.Size = new System.Drawing.Size(235, 20);
            this.txtSenderCode.TabIndex = 98;
            this.txtSenderCode.TriggersEnabled = true;
            this.txtSenderCode.ItemSelected += new System.Action<object>(this.txtSenderCode_ItemSelected);
            this.txtSenderCode.Leave += new System.EventHandler(this.txtSenderCode_Leave);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(14, 413);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 14);
            this.labelControl4.TabIndex = 97;
            this.labelControl4.Text = "指定派件员";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl3.Location = new System.Drawing.Point(14, 69);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(240, 14);
            this.labelControl3.TabIndex = 15;
            this.labelControl3.Text = "以下数据未匹配到派件员，或派件员不唯一！";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.gridControl1);
            this.panelControl1.Location = new System.Drawing.Point(12, 89);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(804, 297);
            this.panelControl1.TabIndex = 14;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(2, 2);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(800, 293);
            this.gridControl1.TabIndex = 3;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWaybillNo,
            this.colUnloadTime,
            this.colDatoubi,
            this.colRecipientAddress});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
            // 
            // colWaybillNo
            // 
            this.colWaybillNo.Caption = "运单号码";
            this.colWaybillNo.FieldName = "WaybillNo";
            this.colWaybillNo.Name = "colWaybillNo";
            this.colWaybillNo.Visible = true;
            this.colWaybillNo.VisibleIndex = 1;
            this.colWaybillNo.Width = 190;
            // 
            // colUnloadTime
            // 
            this.colUnloadTime.Caption = "下车时间";
            this.colUnloadTime.FieldName = "UnloadTime";
            this.colUnloadTime.Name = "colUnloadTime";
            this.colUnloadTime.Width = 180;
            // 
            // colDatoubi
            // 
            this.colDatoubi.Caption = "三段码";
            this.colDatoubi.FieldName = "Datoubi";
            this.colDatoubi.Name = "colDatoubi";
            this.colDatoubi.Visible = true;
            this.colDatoubi.VisibleIndex = 2;
            this.colDatoubi.Width = 193;
            // 
            // colRecipientAddress
            // 
            this.colRecipientAddress.Caption = "地址信息";
            this.colRecipientAddress.FieldName = "RecipientAddress";
            this.colRecipientAddress.Name = "colRecipientAddress";
            this.colRecipientAddress.Visible = true;
            this.colRecipientAddress.VisibleIndex = 3;
            this.colRecipientAddress.Width = 324;
            // 
            // btn_ExportNoEmp
            // 
            this.btn_ExportNoEmp.Location = new System.Drawing.Point(726, 33);
            this.btn_ExportNoEmp.Name = "btn_ExportNoEmp";
            this.btn_ExportNoEmp.Size = new System.Drawing.Size(65, 31);
            this.btn_ExportNoEmp.TabIndex = 9;
            this.btn_ExportNoEmp.Text = "导出";
            this.btn_ExportNoEmp.Click += new System.EventHandler(this.btn_ExportNoEmp_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(641, 33);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(68, 31);
            this.btnSelect.TabIndex = 7;
            this.btnSelect.Text = "查询";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // txtSelectKey
            // 
            this.txtSelectKey.Location = new System.Drawing.Point(334, 38);
            this.txtSelectKey.Name = "txtSelectKey";
            this.txtSelectKey.Size = new System.Drawing.Size(288, 20);
            this.txtSelectKey.TabIndex = 1;
            // 
            // lblSelectKey
            // 
            this.lblSelectKey.Location = new System.Drawing.Point(14, 41);
            this.lblSelectKey.Name = "lblSelectKey";
            this.lblSelectKey.Size = new System.Drawing.Size(60, 14);
            this.lblSelectKey.TabIndex = 0;
            this.lblSelectKey.Text = "查询条件：";
            // 
            // FrmNoEmpList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(829, 453);
            this.Controls.Add(this.groupControl1);
            this.Name = "FrmNoEmpList";
            this.Text = "未匹配派件员运单明细";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmNoEmpList_FormClosed);
            this.Load += new System.EventHandler(this.FrmNoEmpList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSenderName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSenderCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectKey.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Nested in the form, so other code refers to it as FrmNoEmpList.NoEmpListArgus.
        /// </summary>
        public class NoEmpListArgus
        {
            /// <summary>
            /// 车牌号
            /// </summary>
            public string ContainerNo { get; set; }

            /// <summary>
            /// 下一个到达网点
            /// </summary>
            public string NextOrgCode { get; set; }

            /// <summary>
            /// 下一个到达网点
            /// </summary>
            public string NextOrgName { get; set; }

            /// <summary>
            /// 线路编码
            /// </summary>
            public string LineNo { get; set; }


            /// <summary>
            /// 线路名称
            /// </summary>
            public string LineName { get; set; }

            /// <summary>
            /// 车次编码
            /// </summary>
            public string FrequencyNo { get; set; }

            /// <summary>
            /// 车次名称
            /// </summary>
            public string FrequencyName { get; set; }

            /// <summary>
            /// 指定规则维护人员
            /// </summary>
            public bool RuleFlag { get; set; }
        }
    }
}

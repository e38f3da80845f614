namespace NORRAREL.SubSystem.Upload
{
    partial class FrmUpload
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.grdUploadDatas = new DevExpress.XtraGrid.GridControl();
            this.grvUploadInfo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colUploadType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHisFailNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUploadNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colErrorNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.detailHLink = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btnStartUpload = new DevExpress.XtraEditors.SimpleButton();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.medMsg = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.chkTakingAngBuild = new DevExpress.XtraEditors.CheckEdit();
            this.chkTakingAndUpTrack = new DevExpress.XtraEditors.CheckEdit();
            this.dateEnd = new DevExpress.XtraEditors.DateEdit();
            this.dateStart = new DevExpress.XtraEditors.DateEdit();
            this.chkSending = new DevExpress.XtraEditors.CheckEdit();
            this.chkSign = new DevExpress.XtraEditors.CheckEdit();
            this.chkOutDownCar = new DevExpress.XtraEditors.CheckEdit();
            this.chkInDownCar = new DevExpress.XtraEditors.CheckEdit();
            this.chkStartCar = new DevExpress.XtraEditors.CheckEdit();
            this.chkArriveCar = new DevExpress.XtraEditors.CheckEdit();
            this.chkUpCar = new DevExpress.XtraEditors.CheckEdit();
            this.chkBuildPackage = new DevExpress.XtraEditors.CheckEdit();
            this.chkTaking = new DevExpress.XtraEditors.CheckEdit();
            this.chkPickUp = new DevExpress.XtraEditors.CheckEdit();
            this.chkAll = new DevExpress.XtraEditors.CheckEdit();
            this.chkInUpCar = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdUploadDatas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvUploadInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailHLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.medMsg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTakingAngBuild.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTakingAndUpTrack.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSending.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSign.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOutDownCar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInDownCar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStartCar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkArriveCar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUpCar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBuildPackage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTaking.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPickUp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInUpCar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.grdUploadDatas);
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1218, 724);
            this.panelControl1.TabIndex = 0;
            // 
            // grdUploadDatas
            // 
            this.grdUploadDatas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdUploadDatas.Location = new System.Drawing.Point(2, 389);
            this.grdUploadDatas.MainView = this.grvUploadInfo;
            this.grdUploadDatas.Name = "grdUploadDatas";
            this.grdUploadDatas.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.detailHLink});
            this.grdUploadDatas.Size = new System.Drawing.Size(1214, 333);
            this.grdUploadDatas.TabIndex = 1;
            this.grdUploadDatas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvUploadInfo});
            // 
            // grvUploadInfo
            // 
            this.grvUploadInfo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colUploadType,
            this.colTotalNum,
            this.colHisFailNo,
            this.colUploadNum,
            this.colErrorNo,
            this.colStatus,
            this.colDetail});
            this.grvUploadInfo.GridControl = this.grdUploadDatas;
            this.grvUploadInfo.Name = "grvUploadInfo";
            this.grvUploadInfo.OptionsBehavior.Editable = false;
            this.grvUploadInfo.OptionsView.ShowGroupPanel = false;
            this.grvUploadInfo.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.grvUploadInfo_RowCellClick);
            // 
            // colUploadType
            // 
            this.colUploadType.AppearanceCell.Options.UseTextOptions = true;
            this.colUploadType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUploadType.AppearanceHeader.Options.UseTextOptions = true;
            this.colUploadType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUploadType.Caption = "操作类型";
            this.colUploadType.FieldName = "TypeName";
            this.colUploadType.Name = "colUploadType";
            this.colUploadType.Visible = true;
            this.colUploadType.VisibleIndex = 0;
            // 
            // colTotalNum
            // 
            this.colTotalNum.AppearanceCell.Options.UseTextOptions = true;
            this.colTotalNum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTotalNum.AppearanceHeader.Options.UseTextOptions = true;
            this.colTotalNum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTotalNum.Caption = "未上传总量";
            this.colTotalNum.FieldName = "UnUploadTotal";
            this.colTotalNum.Name = "colTotalNum";
            this.colTotalNum.Visible = true;
            this.colTotalNum.VisibleIndex = 1;
            // 
            // colHisFailNo
            // 
            this.colHisFailNo.AppearanceCell.Options.UseTextOptions = true;
            this.colHisFailNo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHisFailNo.AppearanceHeader.Options.UseTextOptions = true;
            this.colHisFailNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHisFailNo.Caption = "历史失败总量";
            this.colHisFailNo.FieldName = "HisFailNo";
            this.colHisFailNo.Name = "colHisFailNo";
            this.colHisFailNo.Visible = true;
            this.colHisFailNo.VisibleIndex = 2;
            // 
            // colUploadNum
            // 
            this.colUploadNum.AppearanceCell.Options.UseTextOptions = true;
            this.colUploadNum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUploadNum.AppearanceHeader.Options.UseTextOptions = true;
            this.colUploadNum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUploadNum.Caption = "已上传量";
            this.colUploadNum.FieldName = "UploadedNo";
            this.colUploadNum.Name = "colUploadNum";
            this.colUploadNum.Visible = true;
            this.colUploadNum.VisibleIndex = 3;
            // 
            // colErrorNo
            // 
            this.colErrorNo.AppearanceCell.Options.UseTextOptions = true;
            this.colErrorNo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colErrorNo.AppearanceHeader.Options.UseTextOptions = true;
            this.colErrorNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colErrorNo.Caption = "上传失败量";
            this.colErrorNo.FieldName = "ErrorNo";
            this.colErrorNo.Name = "colErrorNo";
            this.colErrorNo.Visible = true;
            this.colErrorNo.VisibleIndex = 4;
            // 
            // colStatus
            // 
            this.colStatus.AppearanceCell.Options.UseTextOptions = true;
            this.colStatus.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStatus.AppearanceHeader.Options.UseTextOptions = true;
            this.colStatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStatus.Caption = "状态";
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 5;
            // 
            // colDetail
            // 
            this.colDetail.AppearanceCell.Options.UseTextOptions = true;
            this.colDetail.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDetail.AppearanceHeader.Options.UseTextOptions = true;
            this.colDetail.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDetail.Caption = "未上传详情";
            this.colDetail.ColumnEdit = this.detailHLink;
            this.colDetail.FieldName = "TypeName";
            this.colDetail.Name = "colDetail";
            this.colDetail.Visible = true;
            this.colDetail.VisibleIndex = 6;
            // 
            // detailHLink
            // 
            this.detailHLink.AutoHeight = false;
            this.detailHLink.Caption = "详情";
            this.detailHLink.Name = "detailHLink";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.panelControl4);
            this.panelControl2.Controls.Add(this.panelControl3);
            this.panelControl2.Controls.Add(this.groupControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(2, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1214, 387);
            this.panelControl2.TabIndex = 0;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.btnStartUpload);
            this.panelControl4.Controls.Add(this.btnSearch);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(2, 289);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1210, 96);
            this.panelControl4.TabIndex = 2;
            // 
            // btnStartUpload
            // 
            this.btnStartUpload.Location = new System.Drawing.Point(215, 36);
            this.btnStartUpload.Name = "btnStartUpload";
            this.btnStartUpload.Size = new System.Drawing.Size(87, 27);
            this.btnStartUpload.TabIndex = 7;
            this.btnStartUpload.Text = "开始上传";
            this.btnStartUpload.Click += new System.EventHandler(this.btnStartUpload_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(49, 36);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(87, 27);
            this.btnSearch.TabIndex = 6;
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl3.Controls.Add(this.medMsg);
            this.panelControl3.Location = new System.Drawing.Point(645, 6);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(566, 282);
            this.panelControl3.TabIndex = 1;
            // 
            // medMsg
            // 
            this.medMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.medMsg.EditValue = "";
            this.medMsg.Location = new System.Drawing.Point(2, 2);
            this.medMsg.Name = "medMsg";
            this.medMsg.Properties.ReadOnly = true;
            this.medMsg.Size = new System.Drawing.Size(562, 278);
            this.medMsg.TabIndex = 1;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.chkInUpCar);
            this.groupControl1.Controls.Add(this.chkTakingAngBuild);
            this.groupControl1.Controls.Add(this.chkTakingAndUpTrack);
            this.groupControl1.Controls.Add(this.dateEnd);
            this.groupControl1.Controls.Add(this.dateStart);
            this.groupControl1.Controls.Add(this.chkSending);
            this.groupControl1.Controls.Add(this.chkSign);
            this.groupControl1.Controls.Add(this.chkOutDownCar);
            this.groupControl1.Controls.Add(this.chkInDownCar);
            this.groupControl1.Controls.Add(this.chkStartCar);
            this.groupControl1.Controls.Add(this.chkArriveCar);
            this.groupControl1.Controls.Add(this.chkUpCar);
            this.groupControl1.Controls.Add(this.chkBuildPackage);
            this.groupControl1.Controls.Add(this.chkTaking);
            this.groupControl1.Controls.Add(this.chkPickUp);
            this.groupControl1.Controls.Add(this.chkAll);
            this.groupControl1.Location = new System.Drawing.Point(5, 6);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(633, 282);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "查询设置";
            // 
            // chkTakingAngBuild
            // 
            this.chkTakingAngBuild.Location = new System.Drawing.Point(482, 43);
            this.chkTakingAngBuild.Name = "chkTakingAngBuild";
            this.chkTakingAngBuild.Properties.Caption = "揽建(环保袋揽建)合一";
            this.chkTakingAngBuild.Size = new System.Drawing.Size(146, 19);
            this.chkTakingAngBuild.TabIndex = 14;
            // 
            // chkTakingAndUpTrack
            // 
            this.chkTakingAndUpTrack.Location = new System.Drawing.Point(373, 42);
            this.chkTakingAndUpTrack.Name = "chkTakingAndUpTrack";
            this.chkTakingAndUpTrack.Properties.Caption = "揽发合一";
            this.chkTakingAndUpTrack.Size = new System.Drawing.Size(75, 19);
            this.chkTakingAndUpTrack.TabIndex = 13;
            // 
            // dateEnd
            // 
            this.dateEnd.EditValue = null;
            this.dateEnd.Location = new System.Drawing.Point(285, 238);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEnd.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.dateEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEnd.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.dateEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEnd.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
            this.dateEnd.Size = new System.Drawing.Size(180, 20);
            this.dateEnd.TabIndex = 12;
            this.dateEnd.TextChanged += new System.EventHandler(this.dateEnd_TextChanged);
            // 
            // dateStart
            // 
            this.dateStart.EditValue = null;
            this.dateStart.Location = new System.Drawing.Point(47, 238);
            this.dateStart.Name = "dateStart";
            this.dateStart.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dateStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateStart.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateStart.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.dateStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateStart.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.dateStart.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateStart.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm:ss";
            this.dateStart.Size = new System.Drawing.Size(180, 20);
            this.dateStart.TabIndex = 11;
            this.dateStart.TextChanged += new System.EventHandler(this.dateStart_TextChanged);
            // 
            // chkSending
            // 
            this.chkSending.Location = new System.Drawing.Point(140, 196);
            this.chkSending.Name = "chkSending";
            this.chkSending.Properties.Caption = "派件";
            this.chkSending.Size = new System.Drawing.Size(87, 19);
            this.chkSending.TabIndex = 10;
            // 
            // chkSign
            // 
            this.chkSign.Location = new System.Drawing.Point(257, 196);
            this.chkSign.Name = "chkSign";
            this.chkSign.Properties.Caption = "签收";
            this.chkSign.Size = new System.Drawing.Size(87, 19);
            this.chkSign.TabIndex = 9;
            // 
            // chkOutDownCar
            // 
            this.chkOutDownCar.Location = new System.Drawing.Point(373, 96);
            this.chkOutDownCar.Name = "chkOutDownCar";
            this.chkOutDownCar.Properties.Caption = "出港下车";
            this.chkOutDownCar.Size = new System.Drawing.Size(87, 19);
            this.chkOutDownCar.TabIndex = 8;
            // 
            // chkInDownCar
            // 
            this.chkInDownCar.Location = new System.Drawing.Point(373, 146);
            this.chkInDownCar.Name = "chkInDownCar";
            this.chkInDownCar.Properties.Caption = "进港下车";
            this.chkInDownCar.Size = new System.Drawing.Size(87, 19);
            this.chkInDownCar.TabIndex = 7;
            // 
            // chkStartCar
            // 
            this.chkStartCar.Location = new System.Drawing.Point(140, 146);
            this.chkStartCar.Name = "chkStartCar";
            this.chkStartCar.Properties.Caption = "发车";
            this.chkStartCar.Size = new System.Drawing.Size(87, 19);
            this.chkStartCar.TabIndex = 6;
            // 
            // chkArriveCar
            // 
            this.chkArriveCar.Location = new System.Drawing.Point(257, 146);
            this.chkArriveCar.Name = "chkArriveCar";
            this.chkArriveCar.Properties.Caption = "到车";
            this.chkArriveCar.Size = new System.Drawing.Size(87, 19);
            this.chkArriveCar.TabIndex = 5;
            // 
            // chkUpCar
            // 
            this.chkUpCar.Location = new System.Drawing.Point(257, 96);
            this.chkUpCar.Name = "chkUpCar";
            this.chkUpCar.Properties.Caption = "出港上车";
            this.chkUpCar.Size = new System.Drawing.Size(87, 19);
            this.chkUpCar.TabIndex = 4;
            // 
            // chkBuildPackage
            // 
            this.chkBuildPackage.Location = new System.Drawing.Point(140, 96);
            this.chkBuildPackage.Name = "chkBuildPackage";
            this.chkBuildPackage.Properties.Caption = "建包";
            this.chkBuildPackage.Size = new System.Drawing.Size(87, 19);
            this.chkBuildPackage.TabIndex = 3;
            // 
            // chkTaking
            // 
            this.chkTaking.Location = new System.Drawing.Point(257, 43);
            this.chkTaking.Name = "chkTaking";
            this.chkTaking.Properties.Caption = "揽收";
            this.chkTaking.Size = new System.Drawing.Size(87, 19);
            this.chkTaking.TabIndex = 2;
            // 
            // chkPickUp
            // 
            this.chkPickUp.Location = new System.Drawing.Point(140, 43);
            this.chkPickUp.Name = "chkPickUp";
            this.chkPickUp.Properties.Caption = "取件";
            this.chkPickUp.Size = new System.Drawing.Size(87, 19);
            this.chkPickUp.TabIndex = 1;
            // 
            // chkAll
            // 
            this.chkAll.Location = new System.Drawing.Point(47, 43);
            this.chkAll.Name = "chkAll";
            this.chkAll.Properties.Caption = "全选";
            this.chkAll.Size = new System.Drawing.Size(87, 19);
            this.chkAll.TabIndex = 0;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // chkInUpCar
            // 
            this.chkInUpCar.Location = new System.Drawing.Point(482, 146);
            this.chkInUpCar.Name = "chkInUpCar";
            this.chkInUpCar.Properties.Caption = "进港上车";
            this.chkInUpCar.Size = new System.Drawing.Size(87, 19);
            this.chkInUpCar.TabIndex = 15;
            // 
            // FrmUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1218, 724);
            this.Controls.Add(this.panelControl1);
            this.Name = "FrmUpload";
            this.Text = "上传管理";
            this.Load += new System.EventHandler(this.FrmUpload_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdUploadDatas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvUploadInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailHLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.medMsg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkTakingAngBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTakingAndUpTrack.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSending.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSign.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOutDownCar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInDownCar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStartCar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkArriveCar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUpCar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBuildPackage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTaking.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPickUp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInUpCar.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl grdUploadDatas;
        private DevExpress.XtraGrid.Views.Grid.GridView grvUploadInfo;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.CheckEdit chkAll;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.MemoEdit medMsg;
        private DevExpress.XtraEditors.CheckEdit chkSending;
        private DevExpress.XtraEditors.CheckEdit chkSign;
        private DevExpress.XtraEditors.CheckEdit chkOutDownCar;
        private DevExpress.XtraEditors.CheckEdit chkInDownCar;
        private DevExpress.XtraEditors.CheckEdit chkStartCar;
        private DevExpress.XtraEditors.CheckEdit chkArriveCar;
        private DevExpress.XtraEditors.CheckEdit chkUpCar;
        private DevExpress.XtraEditors.CheckEdit chkBuildPackage;
        private DevExpress.XtraEditors.CheckEdit chkTaking;
        private DevExpress.XtraEditors.CheckEdit chkPickUp;
        private DevExpress.XtraEditors.SimpleButton btnStartUpload;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private DevExpress.XtraGrid.Columns.GridColumn colUploadType;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalNum;
        private DevExpress.XtraGrid.Columns.GridColumn colUploadNum;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colErrorNo;
        private DevExpress.XtraEditors.DateEdit dateEnd;
        private DevExpress.XtraEditors.DateEdit dateStart;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit detailHLink;
        private DevExpress.XtraEditors.CheckEdit chkTakingAndUpTrack;
        private DevExpress.XtraGrid.Columns.GridColumn colHisFailNo;
        private DevExpress.XtraEditors.CheckEdit chkTakingAngBuild;
        private DevExpress.XtraEditors.CheckEdit chkInUpCar;

    }
}

namespace NORRAREL.SubSystem.BuildGreenPackage
{
    partial class FrmEditCardNo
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtContainerNo = new DevExpress.XtraEditors.TextEdit();
            this.txtCardNo = new DevExpress.XtraEditors.TextEdit();
            this.btnDelCardNo = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.lblMsg = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtContainerNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCardNo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl1.Location = new System.Drawing.Point(40, 45);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(8, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "*";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(54, 42);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "包签号码";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(54, 82);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "芯片号码";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl4.Location = new System.Drawing.Point(40, 85);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(8, 14);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "*";
            // 
            // txtContainerNo
            // 
            this.txtContainerNo.Location = new System.Drawing.Point(117, 40);
            this.txtContainerNo.Name = "txtContainerNo";
            this.txtContainerNo.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtContainerNo.Properties.Appearance.Options.UseBackColor = true;
            this.txtContainerNo.Properties.ReadOnly = true;
            this.txtContainerNo.Size = new System.Drawing.Size(283, 20);
            this.txtContainerNo.TabIndex = 4;
            // 
            // txtCardNo
            // 
            this.txtCardNo.Location = new System.Drawing.Point(117, 80);
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.Size = new System.Drawing.Size(283, 20);
            this.txtCardNo.TabIndex = 5;
            // 
            // btnDelCardNo
            // 
            this.btnDelCardNo.Location = new System.Drawing.Point(245, 129);
            this.btnDelCardNo.Name = "btnDelCardNo";
            this.btnDelCardNo.Size = new System.Drawing.Size(75, 23);
            this.btnDelCardNo.TabIndex = 6;
            this.btnDelCardNo.Text = "删除芯片号";
            this.btnDelCardNo.Click += new System.EventHandler(this.btnDelCardNo_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(349, 129);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 7;
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(54, 133);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(0, 14);
            this.lblMsg.TabIndex = 8;
            // 
            // FrmEditCardNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(463, 175);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnDelCardNo);
            this.Controls.Add(this.txtCardNo);
            this.Controls.Add(this.txtContainerNo);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditCardNo";
            this.Text = "芯片号修改";
            this.Load += new System.EventHandler(this.FrmEditCardNo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtContainerNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCardNo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtContainerNo;
        private DevExpress.XtraEditors.TextEdit txtCardNo;
        private DevExpress.XtraEditors.SimpleButton btnDelCardNo;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.LabelControl lblMsg;
    }
}

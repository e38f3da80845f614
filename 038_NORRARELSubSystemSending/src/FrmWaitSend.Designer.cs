using DevExpress.XtraEditors;
using NORRAREL.Framework.Client.CoreManager;
namespace NORRAREL.SubSystem.Sending
{
    partial class FrmWaitSend
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblEmpName = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnSelectSender = new DevExpress.XtraEditors.SimpleButton();
            this.txtSenderName = new DevExpress.XtraEditors.TextEdit();
            this.txtSenderCode = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.btnComfirm = new DevExpress.XtraEditors.SimpleButton();
            this.btnCanCel = new DevExpress.XtraEditors.SimpleButton();

            ((System.ComponentModel.ISupportInitialize)(this.txtSenderName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSenderCode.Properties)).BeginInit();

            this.SuspendLayout();
            // 
            // lblEmpName
            // 
            this.lblEmpName.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEmpName.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblEmpName.Location = new System.Drawing.Point(11, 13);
            this.lblEmpName.Name = "lblEmpName";
            this.lblEmpName.Size = new System.Drawing.Size(466, 20);
            this.lblEmpName.TabIndex = 0;
            this.lblEmpName.Text = "是否确认，使用代派功能将第四段码为***的待派运单的派件员进行统一修改";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(55, 55);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(72, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "代派派件员：";
            // 
            // btnSelectSender
            // 
            this.btnSelectSender.Location = new System.Drawing.Point(296, 53);
            this.btnSelectSender.Name = "btnSelectSender";
            this.btnSelectSender.Size = new System.Drawing.Size(34, 20);
            this.btnSelectSender.TabIndex = 104;
            this.btnSelectSender.Text = "选择";
            this.btnSelectSender.Click += new System.EventHandler(this.btnSelectSender_Click);
            // 
            // txtSenderName
            // 
            this.txtSenderName.Enabled = false;
            this.txtSenderName.Location = new System.Drawing.Point(337, 53);
            this.txtSenderName.Name = "txtSenderName";
            this.txtSenderName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtSenderName.Properties.Appearance.Options.UseBackColor = true;
            this.txtSenderName.Size = new System.Drawing.Size(168, 20);
            this.txtSenderName.TabIndex = 103;
            // 
            // txtSenderCode
            // 
            this.txtSenderCode.Enabled = false;
            this.txtSenderCode.ItemCount = 0;
            this.txtSenderCode.Location = new System.Drawing.Point(133, 53);
            this.txtSenderCode.Name = "txtSenderCode";
            this.txtSenderCode.PopupOffset = new System.Drawing.Point(12, 0);
            this.txtSenderCode.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txtSenderCode.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtSenderCode.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtSenderCode.Properties.Appearance.Options.UseBackColor = true;
            this.txtSenderCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.txtSenderCode.SelectAll = false;
            this.txtSenderCode.SelectItem = null;
            this.txtSenderCode.SelectValue = "";
            this.txtSenderCode.Size = new System.Drawing.Size(157, 20);
            this.txtSenderCode.TabIndex = 102;
            this.txtSenderCode.TriggersEnabled = true;
            // 
            // btnComfirm
            // 
            this.btnComfirm.Location = new System.Drawing.Point(197, 89);
            this.btnComfirm.Name = "btnComfirm";
            this.btnComfirm.Size = new System.Drawing.Size(92, 22);
            this.btnComfirm.TabIndex = 105;
            this.btnComfirm.Text = "确认";
            this.btnComfirm.Click += new System.EventHandler(this.btnComfirm_Click);
            // 
            // btnCanCel
            // 
            this.btnCanCel.Location = new System.Drawing.Point(336, 89);
            this.btnCanCel.Name = "btnCanCel";
            this.btnCanCel.Size = new System.Drawing.Size(87, 22);
            this.btnCanCel.TabIndex = 106;
            this.btnCanCel.Text = "取消";
            this.btnCanCel.Click += new System.EventHandler(this.btnCanCel_Click);
            // 
            // FrmWaitSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 119);
            this.Controls.Add(this.btnCanCel);
            this.Controls.Add(this.btnComfirm);
            this.Controls.Add(this.btnSelectSender);
            this.Controls.Add(this.txtSenderName);
            this.Controls.Add(this.txtSenderCode);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lblEmpName);
            this.Name = "FrmWaitSend";
            this.Text = "一键派件待派";

            ((System.ComponentModel.ISupportInitialize)(this.txtSenderName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSenderCode.Properties)).EndInit();

            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private LabelControl lblEmpName;
        private LabelControl labelControl2;
        private SimpleButton btnSelectSender;
        private TextEdit txtSenderName;
        private AutoCompleteTextBox txtSenderCode;
        private SimpleButton btnComfirm;
        private SimpleButton btnCanCel;
    }
}

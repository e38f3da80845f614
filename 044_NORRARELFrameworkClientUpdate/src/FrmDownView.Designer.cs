namespace NORRAREL.Framework.Client.Update
{
    partial class FrmDownView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labSystem = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.progressBarDownlaod = new DevExpress.XtraEditors.ProgressBarControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarDownlaod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labSystem
            // 
            this.labSystem.AutoSize = true;
            this.labSystem.BackColor = System.Drawing.Color.Transparent;
            this.labSystem.ForeColor = System.Drawing.Color.Black;
            this.labSystem.Location = new System.Drawing.Point(-2, 350);
            this.labSystem.Name = "labSystem";
            this.labSystem.Size = new System.Drawing.Size(107, 12);
            this.labSystem.TabIndex = 25;
            this.labSystem.Text = "更新文件准备中...";
            // 
            // progressBarDownlaod
            // 
            this.progressBarDownlaod.EditValue = 20;
            this.progressBarDownlaod.Location = new System.Drawing.Point(0, 335);
            this.progressBarDownlaod.Name = "progressBarDownlaod";
            this.progressBarDownlaod.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.progressBarDownlaod.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.progressBarDownlaod.Properties.EndColor = System.Drawing.Color.Green;
            this.progressBarDownlaod.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.progressBarDownlaod.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.progressBarDownlaod.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            this.progressBarDownlaod.Properties.ShowTitle = true;
            this.progressBarDownlaod.Properties.StartColor = System.Drawing.Color.Green;
            this.progressBarDownlaod.Size = new System.Drawing.Size(645, 10);
            this.progressBarDownlaod.TabIndex = 27;
            this.progressBarDownlaod.Visible = false;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureEdit1.EditValue = global::NORRAREL.Framework.Client.Update.Properties.Resources.数据升级1;
            this.pictureEdit1.Location = new System.Drawing.Point(0, 0);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Size = new System.Drawing.Size(645, 327);
            this.pictureEdit1.TabIndex = 28;
            // 
            // FrmDownView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(645, 367);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.progressBarDownlaod);
            this.Controls.Add(this.labSystem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmDownView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmDownView";
            this.Load += new System.EventHandler(this.FrmDownView_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmDownView_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarDownlaod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labSystem;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private DevExpress.XtraEditors.ProgressBarControl progressBarDownlaod;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
    }
}

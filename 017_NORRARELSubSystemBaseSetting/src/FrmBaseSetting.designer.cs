namespace NORRAREL.SubSystem.BaseSetting
{
    partial class FrmBaseSetting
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucBaseSettings1 = new NORRAREL.SubSystem.BaseSetting.UcBaseSettings();
            this.SuspendLayout();
            // 
            // ucBaseSettings1
            // 
            this.ucBaseSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucBaseSettings1.Location = new System.Drawing.Point(0, 0);
            this.ucBaseSettings1.Name = "ucBaseSettings1";
            this.ucBaseSettings1.Size = new System.Drawing.Size(819, 550);
            this.ucBaseSettings1.TabIndex = 0;
            this.ucBaseSettings1.SaveWaveSetting += new System.EventHandler<NORRAREL.SubSystem.BaseSetting.WaveSettingArgs>(this.ucBaseSettings1_SaveWaveSetting);
            this.ucBaseSettings1.SaveElecBalanceSetting += new System.EventHandler<NORRAREL.SubSystem.BaseSetting.ElecBalanceSettingArgs>(this.ucBaseSettings1_SaveElecBalanceSetting);
            this.ucBaseSettings1.SaveSplitWaveSetting += new System.EventHandler<NORRAREL.SubSystem.BaseSetting.SplitWaveSettingArgs>(this.ucBaseSettings1_SaveSplitWaveSetting);
            this.ucBaseSettings1.SaveMonitorCameraSetting += new System.EventHandler<NORRAREL.SubSystem.BaseSetting.MonitorCameraSettingArgs>(this.ucBaseSettings1_SaveMonitorCameraSetting);
            this.ucBaseSettings1.SaveScanDeviceSetting += new System.EventHandler<NORRAREL.SubSystem.BaseSetting.ScanDeviceArgs>(this.ucBaseSettings1_SaveScanDeviceSetting);
            this.ucBaseSettings1.SaveActionSiteSetting += new System.EventHandler<NORRAREL.SubSystem.BaseSetting.ActionSiteSettingArgs>(this.UcBaseSettings1_SaveActionSiteSetting);
            // 
            // FrmBaseSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 550);
            this.Controls.Add(this.ucBaseSettings1);
            this.Name = "FrmBaseSetting";
            this.Text = "系统配置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBaseSetting_FormClosing);
            this.Load += new System.EventHandler(this.FrmBaseSetting_Load);
            this.ResumeLayout(false);

        }
        private UcBaseSettings ucBaseSettings1;
        #endregion

    }
}

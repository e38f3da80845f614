namespace BarcodeScaner
{
    partial class txtWorkCameraCount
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
            this.btnSetExposureTime = new System.Windows.Forms.Button();
            this.btnGetExposureTime = new System.Windows.Forms.Button();
            this.txtExposureTime = new System.Windows.Forms.TextBox();
            this.txtGain = new System.Windows.Forms.TextBox();
            this.btnGetGain = new System.Windows.Forms.Button();
            this.btnSetGain = new System.Windows.Forms.Button();
            this.txtContrast = new System.Windows.Forms.TextBox();
            this.btnGetContrast = new System.Windows.Forms.Button();
            this.btnSetContrast = new System.Windows.Forms.Button();
            this.txtFrameRate = new System.Windows.Forms.TextBox();
            this.btnGetFrameRate = new System.Windows.Forms.Button();
            this.btnSetFrameRate = new System.Windows.Forms.Button();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.btnGetWorkCameraCount = new System.Windows.Forms.Button();
            this.txtIndex = new System.Windows.Forms.TextBox();
            this.btnGetWorkCameraKey = new System.Windows.Forms.Button();
            this.txtCameraKey = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnSetExposureTime
            // 
            this.btnSetExposureTime.Location = new System.Drawing.Point(30, 56);
            this.btnSetExposureTime.Name = "btnSetExposureTime";
            this.btnSetExposureTime.Size = new System.Drawing.Size(122, 24);
            this.btnSetExposureTime.TabIndex = 0;
            this.btnSetExposureTime.Text = "SetExposureTime";
            this.btnSetExposureTime.UseVisualStyleBackColor = true;
            this.btnSetExposureTime.Click += new System.EventHandler(this.btnSetExposureTime_Click);
            // 
            // btnGetExposureTime
            // 
            this.btnGetExposureTime.Location = new System.Drawing.Point(158, 56);
            this.btnGetExposureTime.Name = "btnGetExposureTime";
            this.btnGetExposureTime.Size = new System.Drawing.Size(122, 24);
            this.btnGetExposureTime.TabIndex = 1;
            this.btnGetExposureTime.Text = "GetExposureTime";
            this.btnGetExposureTime.UseVisualStyleBackColor = true;
            this.btnGetExposureTime.Click += new System.EventHandler(this.btnGetExposureTime_Click);
            // 
            // txtExposureTime
            // 
            this.txtExposureTime.Location = new System.Drawing.Point(303, 59);
            this.txtExposureTime.Name = "txtExposureTime";
            this.txtExposureTime.Size = new System.Drawing.Size(100, 21);
            this.txtExposureTime.TabIndex = 2;
            // 
            // txtGain
            // 
            this.txtGain.Location = new System.Drawing.Point(303, 107);
            this.txtGain.Name = "txtGain";
            this.txtGain.Size = new System.Drawing.Size(100, 21);
            this.txtGain.TabIndex = 5;
            // 
            // btnGetGain
            // 
            this.btnGetGain.Location = new System.Drawing.Point(158, 104);
            this.btnGetGain.Name = "btnGetGain";
            this.btnGetGain.Size = new System.Drawing.Size(122, 24);
            this.btnGetGain.TabIndex = 4;
            this.btnGetGain.Text = "GetGain";
            this.btnGetGain.UseVisualStyleBackColor = true;
            // 
            // btnSetGain
            // 
            this.btnSetGain.Location = new System.Drawing.Point(30, 104);
            this.btnSetGain.Name = "btnSetGain";
            this.btnSetGain.Size = new System.Drawing.Size(122, 24);
            this.btnSetGain.TabIndex = 3;
            this.btnSetGain.Text = "SetGain";
            this.btnSetGain.UseVisualStyleBackColor = true;
            // 
            // txtContrast
            // 
            this.txtContrast.Location = new System.Drawing.Point(303, 159);
            this.txtContrast.Name = "txtContrast";
            this.txtContrast.Size = new System.Drawing.Size(100, 21);
            this.txtContrast.TabIndex = 8;
            // 
            // btnGetContrast
            // 
            this.btnGetContrast.Location = new System.Drawing.Point(158, 156);
            this.btnGetContrast.Name = "btnGetContrast";
            this.btnGetContrast.Size = new System.Drawing.Size(122, 24);
            this.btnGetContrast.TabIndex = 7;
            this.btnGetContrast.Text = "GetExposureTime";
            this.btnGetContrast.UseVisualStyleBackColor = true;
            // 
            // btnSetContrast
            // 
            this.btnSetContrast.Location = new System.Drawing.Point(30, 156);
            this.btnSetContrast.Name = "btnSetContrast";
            this.btnSetContrast.Size = new System.Drawing.Size(122, 24);
            this.btnSetContrast.TabIndex = 6;
            this.btnSetContrast.Text = "SetContrast";
            this.btnSetContrast.UseVisualStyleBackColor = true;
            // 
            // txtFrameRate
            // 
            this.txtFrameRate.Location = new System.Drawing.Point(303, 212);
            this.txtFrameRate.Name = "txtFrameRate";
            this.txtFrameRate.Size = new System.Drawing.Size(100, 21);
            this.txtFrameRate.TabIndex = 11;
            // 
            // btnGetFrameRate
            // 
            this.btnGetFrameRate.Location = new System.Drawing.Point(158, 209);
            this.btnGetFrameRate.Name = "btnGetFrameRate";
            this.btnGetFrameRate.Size = new System.Drawing.Size(122, 24);
            this.btnGetFrameRate.TabIndex = 10;
            this.btnGetFrameRate.Text = "GetFrameRate";
            this.btnGetFrameRate.UseVisualStyleBackColor = true;
            // 
            // btnSetFrameRate
            // 
            this.btnSetFrameRate.Location = new System.Drawing.Point(30, 209);
            this.btnSetFrameRate.Name = "btnSetFrameRate";
            this.btnSetFrameRate.Size = new System.Drawing.Size(122, 24);
            this.btnSetFrameRate.TabIndex = 9;
            this.btnSetFrameRate.Text = "SetFrameRate";
            this.btnSetFrameRate.UseVisualStyleBackColor = true;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(303, 266);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(100, 21);
            this.textBox5.TabIndex = 14;
            // 
            // btnGetWorkCameraCount
            // 
            this.btnGetWorkCameraCount.Location = new System.Drawing.Point(30, 263);
            this.btnGetWorkCameraCount.Name = "btnGetWorkCameraCount";
            this.btnGetWorkCameraCount.Size = new System.Drawing.Size(122, 24);
            this.btnGetWorkCameraCount.TabIndex = 12;
            this.btnGetWorkCameraCount.Text = "GetWorkCameraCount";
            this.btnGetWorkCameraCount.UseVisualStyleBackColor = true;
            // 
            // txtIndex
            // 
            this.txtIndex.Location = new System.Drawing.Point(158, 330);
            this.txtIndex.Name = "txtIndex";
            this.txtIndex.Size = new System.Drawing.Size(100, 21);
            this.txtIndex.TabIndex = 17;
            // 
            // btnGetWorkCameraKey
            // 
            this.btnGetWorkCameraKey.Location = new System.Drawing.Point(30, 327);
            this.btnGetWorkCameraKey.Name = "btnGetWorkCameraKey";
            this.btnGetWorkCameraKey.Size = new System.Drawing.Size(122, 24);
            this.btnGetWorkCameraKey.TabIndex = 16;
            this.btnGetWorkCameraKey.Text = "GetWorkCameraKey";
            this.btnGetWorkCameraKey.UseVisualStyleBackColor = true;
            this.btnGetWorkCameraKey.Click += new System.EventHandler(this.btnGetWorkCameraKey_Click);
            // 
            // txtCameraKey
            // 
            this.txtCameraKey.Location = new System.Drawing.Point(303, 330);
            this.txtCameraKey.Name = "txtCameraKey";
            this.txtCameraKey.Size = new System.Drawing.Size(100, 21);
            this.txtCameraKey.TabIndex = 18;
            // 
            // txtWorkCameraCount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 466);
            this.Controls.Add(this.txtCameraKey);
            this.Controls.Add(this.txtIndex);
            this.Controls.Add(this.btnGetWorkCameraKey);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.btnGetWorkCameraCount);
            this.Controls.Add(this.txtFrameRate);
            this.Controls.Add(this.btnGetFrameRate);
            this.Controls.Add(this.btnSetFrameRate);
            this.Controls.Add(this.txtContrast);
            this.Controls.Add(this.btnGetContrast);
            this.Controls.Add(this.btnSetContrast);
            this.Controls.Add(this.txtGain);
            this.Controls.Add(this.btnGetGain);
            this.Controls.Add(this.btnSetGain);
            this.Controls.Add(this.txtExposureTime);
            this.Controls.Add(this.btnGetExposureTime);
            this.Controls.Add(this.btnSetExposureTime);
            this.Name = "txtWorkCameraCount";
            this.Text = "CameraParams";
            this.Load += new System.EventHandler(this.CameraParams_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSetExposureTime;
        private System.Windows.Forms.Button btnGetExposureTime;
        private System.Windows.Forms.TextBox txtExposureTime;
        private System.Windows.Forms.TextBox txtGain;
        private System.Windows.Forms.Button btnGetGain;
        private System.Windows.Forms.Button btnSetGain;
        private System.Windows.Forms.TextBox txtContrast;
        private System.Windows.Forms.Button btnGetContrast;
        private System.Windows.Forms.Button btnSetContrast;
        private System.Windows.Forms.TextBox txtFrameRate;
        private System.Windows.Forms.Button btnGetFrameRate;
        private System.Windows.Forms.Button btnSetFrameRate;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Button btnGetWorkCameraCount;
        private System.Windows.Forms.TextBox txtIndex;
        private System.Windows.Forms.Button btnGetWorkCameraKey;
        private System.Windows.Forms.TextBox txtCameraKey;
    }
}

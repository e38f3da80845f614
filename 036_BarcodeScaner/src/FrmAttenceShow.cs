/*
 * Displays a saved attendance code and scan type inside FrmAttenceInput's panel. It hands the
 * reset button's click back to the host through dlgReset, so the host does all clearing of stored
 * data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BarcodeScaner
{
    public class FrmAttenceShow : Form
    {
        /// <summary>
        /// 重置按钮回调函数
        /// </summary>
        public dlgSlave dlgReset;

        public delegate void dlgSlave();

        private System.ComponentModel.IContainer components = null;
        private Label label2;
        private Label label1;
        private Label lbAttenceCode;
        private Label lbScanType;
        private Button btnReset;

        /// <summary>
        /// 界面初始化
        /// </summary>
        /// <param name="strAttence">转码后的值</param>
        /// <param name="scanType">扫描类型</param>
        public FrmAttenceShow(string strAttence, string scanType)
        {
            InitializeComponent();
            lbAttenceCode.Text = strAttence;
            // scanType arrives either as the combo text 卸车 from a fresh check or as the stored
            // dataType number. "105" or 卸车 shows 卸车, and every other value, null included, shows
            // 装车.
            if (scanType == "105" || scanType == "卸车")
            {
                lbScanType.Text = "卸车";
            }
            else
            {
                lbScanType.Text = "装车";
            }
        }

        /// <summary>
        /// 重置按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // With no callback assigned, the reset button does nothing.
            if (dlgReset != null)
            {
                dlgReset();
            }
        }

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
            this.label2 = new Label();
            this.label1 = new Label();
            this.lbAttenceCode = new Label();
            this.lbScanType = new Label();
            this.btnReset = new Button();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 15.75F);
            this.label2.Location = new Point(39, 114);
            this.label2.Name = "label2";
            this.label2.Size = new Size(101, 28);
            this.label2.TabIndex = 4;
            this.label2.Text = "扫描类型:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 15.75F);
            this.label1.Location = new Point(39, 41);
            this.label1.Name = "label1";
            this.label1.Size = new Size(138, 28);
            this.label1.TabIndex = 3;
            this.label1.Text = "车辆考勤码：";
            // 
            // lbAttenceCode
            // 
            this.lbAttenceCode.AutoSize = true;
            this.lbAttenceCode.Font = new Font("微软雅黑", 15.75F);
            this.lbAttenceCode.Location = new Point(183, 42);
            this.lbAttenceCode.Name = "lbAttenceCode";
            this.lbAttenceCode.Size = new Size(73, 28);
            this.lbAttenceCode.TabIndex = 5;
            this.lbAttenceCode.Text = "label3";
            // 
            // lbScanType
            // 
            this.lbScanType.AutoSize = true;
            this.lbScanType.Font = new Font("微软雅黑", 15.75F);
            this.lbScanType.Location = new Point(183, 116);
            this.lbScanType.Name = "lbScanType";
            this.lbScanType.Size = new Size(73, 28);
            this.lbScanType.TabIndex = 6;
            this.lbScanType.Text = "label4";
            // 
            // btnReset
            // 
            this.btnReset.Font = new Font("微软雅黑", 15.75F);
            this.btnReset.Location = new Point(188, 197);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(97, 40);
            this.btnReset.TabIndex = 7;
            this.btnReset.Text = "重置";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new EventHandler(this.button1_Click);
            // 
            // FrmAttenceShow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(469, 260);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lbScanType);
            this.Controls.Add(this.lbAttenceCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmAttenceShow";
            this.Text = "填写货车参数";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Holds the station's truck setup. The operator types an attendance code and picks 卸车 or 装车. The
 * upload SDK checks the code, and on success the converted code and a numeric data type are
 * written to the uploadCheck table. While a row exists, the input controls are hidden and an
 * FrmAttenceShow form embedded in panel1 displays it. That form's reset button calls back into
 * resetCallback, which empties the table and brings the inputs back. Construction reloads any
 * saved row, so the last accepted setup survives a restart until reset.
 */
using HttpClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BarcodeScaner
{
    public class FrmAttenceInput : Form
    {
        /// <summary>
        /// 车辆考勤码
        /// </summary>
        private string Attence { get; set; }

        /// <summary>
        /// 车辆扫描类型(装车/卸车)
        /// </summary>
        private string Scantype { get;set;}


        /// <summary>
        /// 验证后回调
        /// </summary>
        private FrmAttenceShow frmShow;

        /// <summary>
        /// 考勤码转换后返回的编码
        /// </summary>
        private string transData = "考勤码转化后的编码";

        /// <summary>
        /// Supplied by the caller; its check call validates the code and, through a ref argument,
        /// replaces transData with the converted code.
        /// </summary>
        private HttpClient.DWSSDK _bestUploadSDK;

        /// <summary>
        /// 上传、复核（卸车、回空）使用产线
        /// </summary>
        private string _pipeLine { get; set; }

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox tbAttence;
        private Button btnOK;
        private Button btnCancel;
        private Panel panel1;
        private ComboBox cbScanType;
        private Label label2;

        /// <summary>
        /// InitializeComponent must run before the saved-row check, because restoring the view
        /// touches panel1 and the input controls.
        /// </summary>
        public FrmAttenceInput( DWSSDK bestUploadSDK, string pipeLine)
        {
           
                _pipeLine = pipeLine;
                _bestUploadSDK = bestUploadSDK;
                InitializeComponent();
                // The restored view is built only when both queries return a value. Scantype then
                // holds the stored dataType number as text rather than 卸车/装车, and FrmAttenceShow
                // maps it back to a label.
                object objAttenceData = SQLiteHelper.GetSingle("select basicData from uploadCheck");
                object objScanType = SQLiteHelper.GetSingle("select dataType from uploadCheck");
                if (objAttenceData != null && objScanType != null)
                {
                    transData = objAttenceData.ToString();
                    Scantype = objScanType.ToString();
                    frmShow = new FrmAttenceShow(transData, Scantype);
                    // A Form must have TopLevel off before it can be added to another control's
                    // Controls and shown inside it.
                    frmShow.TopLevel = false;
                    panel1.Controls.Add(frmShow);
                    frmShow.dlgReset = resetCallback;
                    // The input controls sit on the form itself over panel1, so hiding them leaves
                    // only the embedded display visible.
                    showControls(false);
                    frmShow.Show();
                }
            

        }

        #region 界面操作事件
        /// <summary>
        /// 点击确定按钮后触发
        /// 对考勤码进行验证，如果验证不通过提示用户验证失败
        /// 验证通过隐藏设置界面，显示数据上传界面
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (tbAttence.Text == "")
            {
                MessageBox.Show("车辆考勤码不能为空!");
                return;
            }
            Attence = tbAttence.Text;
            Scantype = cbScanType.Text;
            // A return of 0 counts as success; any other value shows the failure message and
            // clears the text box.
            if (_bestUploadSDK.check(Attence, "SCAN_CODE",_pipeLine, ref transData) == 0)//上传参数中需要带上产线。
            {
                // An already restored display is kept as is and not rebuilt with the new values.
                if (frmShow == null)
                {
                    frmShow = new FrmAttenceShow(transData, Scantype);
                    frmShow.TopLevel = false;
                    panel1.Controls.Add(frmShow);
                    frmShow.dlgReset = resetCallback;
                    showControls(false);
                    frmShow.Show();
                }
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into uploadCheck(basicData,dataType) values (@basicData,@dataType)");
                SQLiteParameter[] parameters = {
                        new SQLiteParameter("@basicData",DbType.String),
                        new SQLiteParameter("@dataType",DbType.String)};
                parameters[0].Value = transData;
                // Any other selection, i.e. 装车, stores SCAN_AFTER_UPLOAD_TYPE; the enum is cast to
                // int so the column holds its number.
                if (Scantype=="卸车")
                {
                    parameters[1].Value = (int)DATA_TYPE.SCAN_AFTER_UNLOAD_TYPE;
                }
                else
                {
                    parameters[1].Value = (int)DATA_TYPE.SCAN_AFTER_UPLOAD_TYPE;
                }
                SQLiteHelper.ExecuteSql(strSql.ToString(), parameters);
            }
            else
            {
                MessageBox.Show("验证失败，请重新输入");
                tbAttence.Text = "";
            }
        }

        /// <summary>
        /// 点击重置按钮后触发
        /// 重置上传界面，隐藏上传界面
        /// 显示设置参数界面
        /// </summary>
        public void resetCallback()
        {
            // With every row deleted, the next construction finds nothing and starts on the input
            // view.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from uploadCheck");
            SQLiteHelper.ExecuteSql(strSql.ToString());
            if (frmShow != null)
            {
                frmShow.Close();
                // frmShow is set to null so the next successful check builds a fresh display.
                panel1.Controls.Remove(frmShow);
                frmShow = null;
            }
            showControls(true);
            tbAttence.Text = "";
            // Index 0 is 卸车, the first item added in InitializeComponent.
            cbScanType.SelectedIndex = 0;
        }
        #endregion

        #region 设置界面Control显示和隐藏
        /// <summary>
        /// 设置设置参数界面Control是否显示
        /// </summary>
        /// <param name="show"></param>
        private void showControls(bool show)
        {
            if (show)
            {
                label1.Visible = true;
                label2.Visible = true;
                tbAttence.Visible = true;
                cbScanType.Visible = true;
                btnOK.Visible = true;
                btnCancel.Visible = true ;
            }
            else
            {
                label1.Visible = false;
                label2.Visible = false ;
                tbAttence.Visible = false;
                cbScanType.Visible = false;
                btnOK.Visible = false;
                btnCancel.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// 界面加载
        /// 默认选择扫描类型
        /// </summary>
        private void FrmAttenceInput_Load(object sender, EventArgs e)
        {
            cbScanType.SelectedIndex = 0;//界面加载的时候默认选择卸车
        }

        private void FrmAttenceInput_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (frmShow != null)
            {
                frmShow.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Hides instead of closing, so the instance and its fields stay alive to be shown
            // again.
            this.Hide();
        }

        private void comboBox6_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void FrmAttenceInput_Load_1(object sender, EventArgs e)
        {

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
            this.label1 = new Label();
            this.tbAttence = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.panel1 = new Panel();
            this.cbScanType = new ComboBox();
            this.label2 = new Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.AliceBlue;
            this.label1.Font = new Font("微软雅黑", 15.75F);
            this.label1.Location = new Point(6, 41);
            this.label1.Name = "label1";
            this.label1.Size = new Size(138, 28);
            this.label1.TabIndex = 0;
            this.label1.Text = "车辆考勤码：";
            // 
            // tbAttence
            // 
            this.tbAttence.Font = new Font("微软雅黑", 15.75F);
            this.tbAttence.Location = new Point(165, 38);
            this.tbAttence.Name = "tbAttence";
            this.tbAttence.Size = new Size(250, 35);
            this.tbAttence.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Font = new Font("微软雅黑", 15.75F);
            this.btnOK.Location = new Point(90, 191);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(97, 40);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new Font("微软雅黑", 15.75F);
            this.btnCancel.Location = new Point(286, 191);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(97, 40);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.AliceBlue;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new Point(1, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(469, 260);
            this.panel1.TabIndex = 0;
            // 
            // cbScanType
            // 
            this.cbScanType.BackColor = Color.LightCyan;
            this.cbScanType.Cursor = Cursors.Hand;
            this.cbScanType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbScanType.Font = new Font("微软雅黑", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cbScanType.FormattingEnabled = true;
            this.cbScanType.Items.AddRange(new object[] {
            "卸车",
            "装车"});
            this.cbScanType.Location = new Point(165, 115);
            this.cbScanType.Name = "cbScanType";
            this.cbScanType.Size = new Size(250, 36);
            this.cbScanType.TabIndex = 46;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.AliceBlue;
            this.label2.Font = new Font("微软雅黑", 15.75F);
            this.label2.Location = new Point(24, 113);
            this.label2.Name = "label2";
            this.label2.Size = new Size(107, 28);
            this.label2.TabIndex = 45;
            this.label2.Text = "扫描类型 :";
            // 
            // FrmAttenceInput
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(470, 262);
            this.Controls.Add(this.cbScanType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tbAttence);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAttenceInput";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "填写货车参数";
            this.FormClosing += new FormClosingEventHandler(this.FrmAttenceInput_FormClosing);
            this.Load += new EventHandler(this.FrmAttenceInput_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Shows a barcode image stretched across a large double-buffered window, with its code in large
 * red text above it. GetInstance hands out one shared instance, and closing that window only hides
 * it so it can be reused with new contents through Code and CodeImage.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BarcodeScaner
{
    public class FrmBigImage : Form
    {
        private static FrmBigImage instance;
        private System.ComponentModel.IContainer components = null;
        private Label lbCode;

        public FrmBigImage()
        {
            InitializeComponent();
        }

        public FrmBigImage(string code, Image image)
            : this()
        {
            // Only this constructor adds the 条码： prefix; the Code setter writes the label text as
            // given.
            lbCode.Text = "条码：" + code;
            this.BackgroundImage = image;
        }

        #region
        public string Code
        {
            get
            {
                return lbCode.Text;
            }
            set
            {
                lbCode.Text = value;
            }
        }

        public Image CodeImage
        {
            get
            {
                return this.BackgroundImage;
            }
            set
            {
                // The previous image is disposed before being replaced, so callers must not keep
                // using an image they assigned earlier.
                if(this.BackgroundImage!=null)
                {
                    this.BackgroundImage.Dispose();
                }
                this.BackgroundImage = value;
            }
        }
        #endregion

        public static FrmBigImage GetInstance()
        {
            if(instance==null)
            {
                instance = new FrmBigImage(); 
            }
            return instance;
        }

        private void FrmBigImage_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(this.BackgroundImage!=null)
            {
                this.BackgroundImage.Dispose();
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Only the shared instance from GetInstance cancels its close and hides;
            // FrmBigImage_FormClosed then does not run for it and its current image stays
            // alive.
            if(instance==this)
            {
                e.Cancel = true;
                this.Hide();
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
            this.lbCode = new Label();
            this.SuspendLayout();
            // 
            // lbCode
            // 
            this.lbCode.AutoSize = true;
            this.lbCode.Font = new Font("宋体", 42F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbCode.ForeColor = Color.Red;
            this.lbCode.Location = new Point(12, 9);
            this.lbCode.Name = "lbCode";
            this.lbCode.Size = new Size(304, 56);
            this.lbCode.TabIndex = 0;
            this.lbCode.Text = "1234567890";
            // 
            // FrmBigImage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(1584, 862);
            this.Controls.Add(this.lbCode);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBigImage";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosed += new FormClosedEventHandler(this.FrmBigImage_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

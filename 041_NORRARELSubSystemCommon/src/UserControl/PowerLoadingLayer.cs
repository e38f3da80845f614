/*
 * Draws a tinted cover over whatever lies beneath it, optionally with a centred loading image. The
 * window gets a transparent extended style and the Opaque style, so no background is erased and
 * OnPaint alone fills the whole area with BackColor at the chosen alpha; changing Alpha or
 * TransparentBG repaints it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NORRAREL.SubSystem.Common.UserControl
{
    [ToolboxBitmap(typeof(PowerLoadingLayer))]
    public class PowerLoadingLayer : Control
    {
        /// <summary>
        /// When false, OnPaint fills with solid BackColor and Alpha is ignored.
        /// </summary>
        private bool _transparentBG = true;
        /// <summary>
        /// Alpha for the fill, passed to Color.FromArgb, so it must lie in 0 to 255: 125 covers the
        /// area at about half opacity (125/255 ≈ 0.49).
        /// </summary>
        private int _alpha = 125;
        /// <summary>
        /// 是否使用透明
        /// </summary>
        [Category("PowerLoadingLayer"), Description("是否使用透明,默认为True")]
        public bool TransparentBG
        {
            get
            {
                return _transparentBG;
            }
            set
            {
                _transparentBG = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 设置透明度
        /// </summary>
        [Category("PowerLoadingLayer"), Description("设置透明度")]
        public int Alpha
        {
            get
            {
                return this._alpha;
            }
            set
            {
                this._alpha = value;
                this.Invalidate();
            }
        }

        public PowerLoadingLayer()
            : this(125, true)
        {

        }

        System.ComponentModel.Container components = new System.ComponentModel.Container();

        public PowerLoadingLayer(int alpha, bool isShowLoading)
        {
            // Opaque stops the control painting its own background, leaving the area under it
            // visible until OnPaint covers it.
            this.SetStyle(ControlStyles.Opaque, true);
            this.CreateControl();
            _alpha = alpha;
            // With isShowLoading false the layer is only the tinted cover, with no image.
            if (!isShowLoading)
            {
                return;
            }
            PictureBox pb = new PictureBox();
            pb.BackColor= Color.White;
            pb.Image = Properties.Resources.loading;
            pb.Name = "PictureBox_Loading";
            pb.Size = new Size(48, 48);
            pb.SizeMode = PictureBoxSizeMode.AutoSize;
            // The position uses the size the control has at construction; AnchorStyles.None then
            // keeps the image at the same relative place as the layer is resized.
            Point p = new Point(this.Location.X + (this.Width - pb.Width) / 2, this.Location.Y + (this.Height - pb.Height) / 2);
            pb.Location = p;
            pb.Anchor = AnchorStyles.None;
            this.Controls.Add(pb);
        }
       
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Pen pen;
            SolidBrush brush;
            if (_transparentBG)
            {
                //创建用于填充的背景
                Color gcolor = Color.FromArgb(_alpha, this.BackColor);
                // A zero-width pen draws a one-pixel outline.
                pen = new Pen(gcolor, 0);
                brush = new SolidBrush(gcolor);
            }
            else
            {
                pen = new Pen(this.BackColor, 0);
                brush = new SolidBrush(this.BackColor);
            }
            base.OnPaint(e);

            float width = this.Size.Width;
            float height = this.Size.Height;
            // Outline and fill cover the full client area with the same colour.
            e.Graphics.DrawRectangle(pen, 0, 0, width, height);
            e.Graphics.FillRectangle(brush, 0, 0, width, height);
            pen.Dispose();
            brush.Dispose();
        }
        //为消除闪烁，对窗体创建进行创建参数的捕获
        //使窗体支持“透明产生”
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds WS_EX_TRANSPARENT, so windows beneath paint first and show through the
                // partly transparent fill.
                cp.ExStyle |= 0x20;
                return cp;
            }

        }
    }

}

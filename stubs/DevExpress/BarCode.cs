// Stands in for DevExpress WinForms controls (a plain stand-in on System.Windows.Forms):
// bar-code symbologies and the bar-code control; ZXing.Net encodes and this draws the modules.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting.BarCode;
using ZXing;
using ZXing.Common;

namespace DevExpress.XtraPrinting.BarCode
{
    public enum BarCodeOrientation { Normal, RotateLeft, RotateRight }
    public enum QRCodeErrorCorrectionLevel { L, M, Q, H }

    /// <summary>Which ZXing format draws a symbology; drawing fills bounds with its bars or modules.</summary>
    public abstract class BarCodeGeneratorBase
    {
        internal abstract BarcodeFormat Format { get; }
        internal virtual IDictionary<EncodeHintType, object> Hints() { return new Dictionary<EncodeHintType, object> { { EncodeHintType.MARGIN, 0 }, { EncodeHintType.CHARACTER_SET, "UTF-8" } }; }

        /// <summary>Draws the code of text into bounds, turned by orientation; false when ZXing can't encode the text.</summary>
        internal bool Draw(Graphics g, string text, RectangleF bounds, Color foreColor, BarCodeOrientation orientation)
        {
            if (string.IsNullOrEmpty(text) || bounds.Width <= 0 || bounds.Height <= 0) return false;
            BitMatrix m;
            try { m = new MultiFormatWriter().encode(text, Format, 0, 0, Hints()); }
            catch (Exception) { return false; }
            var state = g.Save();
            bool turned = orientation == BarCodeOrientation.RotateLeft || orientation == BarCodeOrientation.RotateRight;
            g.TranslateTransform(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
            g.RotateTransform(orientation == BarCodeOrientation.RotateLeft ? -90 : orientation == BarCodeOrientation.RotateRight ? 90 : 0);
            var w = turned ? bounds.Height : bounds.Width;
            var h = turned ? bounds.Width : bounds.Height;
            using (var brush = new SolidBrush(foreColor))
            {
                if (Format == BarcodeFormat.QR_CODE)
                {
                    var side = Math.Min(w, h);
                    var cell = side / m.Width;
                    for (int y = 0; y < m.Height; y++)
                        for (int x = 0; x < m.Width; x++)
                            if (m[x, y]) g.FillRectangle(brush, -side / 2 + x * cell, -side / 2 + y * cell, cell + 0.2f, cell + 0.2f);
                }
                else
                {
                    var bar = w / m.Width;
                    for (int x = 0; x < m.Width; x++)
                        if (m[x, 0]) g.FillRectangle(brush, -w / 2 + x * bar, -h / 2, bar + 0.05f, h);
                }
            }
            g.Restore(state);
            return true;
        }
    }

    public class Code128Generator : BarCodeGeneratorBase
    {
        internal override BarcodeFormat Format => BarcodeFormat.CODE_128;
    }

    public class QRCodeGenerator : BarCodeGeneratorBase
    {
        internal override BarcodeFormat Format => BarcodeFormat.QR_CODE;
        public QRCodeErrorCorrectionLevel ErrorCorrectionLevel { get; set; } = QRCodeErrorCorrectionLevel.M;
        internal override IDictionary<EncodeHintType, object> Hints()
        {
            var hints = base.Hints();
            hints[EncodeHintType.ERROR_CORRECTION] = ZXing.QrCode.Internal.ErrorCorrectionLevel.forBits(new[] { 1, 0, 3, 2 }[(int)ErrorCorrectionLevel]);
            return hints;
        }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>Draws its Text as the bar code of Symbology, with the text beneath when ShowText.</summary>
    public class BarCodeControl : Control
    {
        BarCodeGeneratorBase symbology = new Code128Generator();
        public BarCodeControl() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); BackColor = Color.White; }
        public BarCodeGeneratorBase Symbology { get => symbology; set { symbology = value; Invalidate(); } }
        public BarCodeOrientation Orientation { get; set; }
        public bool ShowText { get; set; } = true;
        /// <summary>
        /// AutoModule and BorderStyle are only stored: the code always stretches to fill its area
        /// and no border is drawn, whereas in DevExpress AutoModule decides whether the module
        /// width fits the control and BorderStyle draws the control's frame.
        /// </summary>
        public bool AutoModule { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public override string Text { get => base.Text; set { base.Text = value; Invalidate(); } }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var r = new Rectangle(Padding.Left, Padding.Top, ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical);
            bool turned = Orientation == BarCodeOrientation.RotateLeft || Orientation == BarCodeOrientation.RotateRight;
            var textSize = ShowText ? TextRenderer.MeasureText(Text, Font) : Size.Empty;
            var codeRect = turned ? new Rectangle(r.X, r.Y, r.Width - textSize.Height, r.Height) : new Rectangle(r.X, r.Y, r.Width, r.Height - textSize.Height);
            symbology?.Draw(e.Graphics, Text, codeRect, ForeColor, Orientation);
            if (!ShowText) return;
            if (!turned) TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(r.X, codeRect.Bottom, r.Width, textSize.Height), ForeColor, TextFormatFlags.HorizontalCenter);
            else
            {
                var state = e.Graphics.Save();
                e.Graphics.TranslateTransform(codeRect.Right + textSize.Height / 2f, r.Y + r.Height / 2f);
                e.Graphics.RotateTransform(Orientation == BarCodeOrientation.RotateLeft ? -90 : 90);
                using (var brush = new SolidBrush(ForeColor))
                using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                    e.Graphics.DrawString(Text, Font, brush, 0, 0, format);
                e.Graphics.Restore(state);
            }
        }
    }
}

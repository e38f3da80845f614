/*
 * Stand-in for Cobainsoft.Windows.Forms.BarcodeControl, the bar-code control of 041's label printer
 * and 025's BarCodeTestForm, with the members they use. The bars come from ZXing.Net (Code 39 or
 * Code 128, no margin) and are drawn as rectangles filling the target's width; the data text goes
 * under the bars unless TextPosition is None. Draw paints into the rectangle given, in the Graphics'
 * own drawing units (041's label printer names Inch for a rectangle in the page's units); the
 * control paints itself the same way, turned by Orientation. Data the symbology cannot encode is
 * drawn as text alone (InvalidDataAction.DisplayInvalid).
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;
using ZXing.OneD;

namespace Cobainsoft.Windows.Forms
{
    public enum BarcodeType
    {
        Code39,
        CODE128,
    }

    public enum BarcodeTextPosition
    {
        Below,
        None,
    }

    public enum BarcodeHorizontalAlignment
    {
        Left,
        Center,
    }

    public enum BarcodeOrientation
    {
        Rotate0,
        Rotate270,
    }

    public enum InvalidDataAction
    {
        DisplayInvalid,
    }

    public class BarcodeControl : Control
    {
        private string _data = "";

        public BarcodeControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string Data { get => _data; set { _data = value ?? ""; Invalidate(); } }

        public BarcodeType BarcodeType { get; set; }

        public BarcodeTextPosition TextPosition { get; set; }

        public BarcodeHorizontalAlignment HorizontalAlignment { get; set; }

        public BarcodeOrientation Orientation { get; set; }

        public InvalidDataAction InvalidDataAction { get; set; }

        public string CopyRight { get; set; }

        public string AddOnCaption { get; set; }

        public string AddOnData { get; set; }

        public BarcodeTextPosition AddOnTextPosition { get; set; }

        public float LowerTopTextBy { get; set; }

        /// <summary>Moves the text under the bars up by this many of the Graphics' drawing units.</summary>
        public float RaiseBottomTextBy { get; set; }

        /// <summary>Draws the bar code of Data into rect on g, in g's own drawing units (where the caller
        /// draws its other items, whatever unit it names).</summary>
        public void Draw(Graphics g, RectangleF rect, GraphicsUnit unit)
        {
            var state = g.Save();
            float textHeight = TextPosition == BarcodeTextPosition.None ? 0 : g.MeasureString(_data, Font).Height;
            BitMatrix bars = Encode();
            if (bars != null)
            {
                float module = rect.Width / bars.Width;
                float barHeight = Math.Max(rect.Height - textHeight, 0);
                using (var brush = new SolidBrush(ForeColor))
                {
                    for (int x = 0; x < bars.Width; x++)
                        if (bars[x, 0])
                            g.FillRectangle(brush, rect.X + x * module, rect.Y, module, barHeight);
                }
            }
            if (textHeight > 0 || bars == null)
            {
                var format = new StringFormat
                {
                    Alignment = HorizontalAlignment == BarcodeHorizontalAlignment.Center ? StringAlignment.Center : StringAlignment.Near,
                };
                float y = bars == null ? rect.Y : rect.Bottom - textHeight - RaiseBottomTextBy;
                using (var brush = new SolidBrush(ForeColor))
                    g.DrawString(_data, Font, brush, new RectangleF(rect.X, y, rect.Width, Math.Max(textHeight, rect.Height - (y - rect.Y))), format);
            }
            g.Restore(state);
        }

        /// <summary>The bars as one row of modules, or null when Data is empty or not encodable.</summary>
        private BitMatrix Encode()
        {
            if (_data.Length == 0)
                return null;
            try
            {
                var hints = new System.Collections.Generic.Dictionary<EncodeHintType, object> { { EncodeHintType.MARGIN, 0 } };
                return BarcodeType == BarcodeType.Code39
                    ? new Code39Writer().encode(_data, BarcodeFormat.CODE_39, 0, 1, hints)
                    : new Code128Writer().encode(_data, BarcodeFormat.CODE_128, 0, 1, hints);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Orientation == BarcodeOrientation.Rotate270)
            {
                e.Graphics.TranslateTransform(0, Height);
                e.Graphics.RotateTransform(-90);
                Draw(e.Graphics, new RectangleF(0, 0, Height, Width), GraphicsUnit.Pixel);
            }
            else
            {
                Draw(e.Graphics, new RectangleF(0, 0, Width, Height), GraphicsUnit.Pixel);
            }
        }
    }
}

/*
 * Keeps a form's controls in proportion when it is resized: controllInitializeSize records each
 * control's bounds and font against the form's first size, controlAutoSize scales them to the
 * current size.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BarcodeScaner
{
    /// <summary>
    /// controllInitializeSize must be called once, after the layout is complete. controlAutoSize is
    /// then called on each resize.
    /// </summary>
    public class AutoSizeFormClass
    {
        /// <summary>
        /// Holds the original bounds, which are never updated, so each resize scales from the start
        /// size and rounding errors do not add up. Controls created after the init call are not
        /// scaled.
        /// </summary>
        private readonly Dictionary<System.Windows.Forms.Control, Rectangle> bounds = new Dictionary<System.Windows.Forms.Control, Rectangle>();
        /// <summary>
        /// Holds the original font size of each control, so fonts are scaled from their first size
        /// as well.
        /// </summary>
        private readonly Dictionary<System.Windows.Forms.Control, float> fonts = new Dictionary<System.Windows.Forms.Control, float>();
        private Size start;

        public void controllInitializeSize(System.Windows.Forms.Control form)
        {
            start = form.ClientSize;
            Record(form);
        }

        private void Record(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control c in parent.Controls)
            {
                bounds[c] = c.Bounds;
                fonts[c] = c.Font.Size;
                Record(c);
            }
        }

        public void controlAutoSize(System.Windows.Forms.Control form)
        {
            // Skips the resize when init was never run, since the start size would then be zero
            // and divide by zero.
            if (start.Width == 0 || start.Height == 0) return;
            // E.g. a start size of 800×500 and a current size of 1200×750 give x = y = 1.5. Bounds
            // (10,20,100,30) become (15,30,150,45), and a 9 pt font becomes 13.5 pt, scaled by the
            // smaller factor.
            float x = (float)form.ClientSize.Width / start.Width, y = (float)form.ClientSize.Height / start.Height;
            foreach (KeyValuePair<System.Windows.Forms.Control, Rectangle> b in bounds)
            {
                // Docked controls are left for the layout engine to place.
                if (b.Key.Dock != DockStyle.None) continue;
                b.Key.Bounds = new Rectangle((int)(b.Value.X * x), (int)(b.Value.Y * y), (int)(b.Value.Width * x), (int)(b.Value.Height * y));
                b.Key.Font = new Font(b.Key.Font.FontFamily, fonts[b.Key] * System.Math.Min(x, y), b.Key.Font.Style);
            }
        }
    }
}

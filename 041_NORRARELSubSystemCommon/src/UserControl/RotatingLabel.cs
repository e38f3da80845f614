/*
 * Draws a label's text rotated by Angle degrees about the label's centre, in place of the normal
 * label drawing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NORRAREL.SubSystem.Common.UserControl
{
    public class RotatingLabel : System.Windows.Forms.Label
    {
         private float _angle = 0;
         [Browsable(true), Description("The angle to rotate the text")
         , Category("Appearance"), DefaultValue("0")]
         public float Angle
         {
             get { return _angle; }
             set { _angle = value; Invalidate(); }
         }
         public RotatingLabel()
         {
             // Size stays fixed because rotated text need not fit the size Label would compute.
             AutoSize = false;
             BackColor = Color.Transparent;
         }
         protected override void OnPaint(PaintEventArgs e)
         {
             Graphics g = e.Graphics;
             float w = Width;
             float h = Height;
             // Moves the origin to the centre and rotates there, then draws the text centred on
             // that origin, so it turns in place; positive angles turn clockwise on screen.
             g.TranslateTransform(w / 2, h / 2);
             g.RotateTransform(Angle);
             SizeF size = g.MeasureString(Text, Font);
             float left = -size.Width / 2f;
             float top = -size.Height / 2f;
             using (Brush b = new SolidBrush(ForeColor))
                 g.DrawString(Text, Font, b, new PointF(left, top));
         }
    }
}

/*
 * Draws text rotated by an angle on the Graphics set through the Graphics property, either about a
 * given point or placed inside a rectangle. The rectangle form measures the text, computes the box
 * the rotated text occupies, and picks the centre that puts that box at the rectangle's edge or
 * middle according to the format's alignment. It then draws centred on that point. The Graphics
 * property must be set before either DrawString is called.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace NORRAREL.SubSystem.Common
{
    public class GraphicsText
    {
        private Graphics _graphics;

        public GraphicsText()
        {
        }

        public Graphics Graphics
        {
            get { return _graphics; }
            set { _graphics = value; }
        }



        public void DrawString(string s, Font font, Brush brush, RectangleF layoutRectangle,
               StringFormat format, float angle)
        {
            //若 _graphics 的单元是 Graphics.Pixel, 计算 g.MeasureString(s, font) 可能有问题
            SizeF strSize = _graphics.MeasureString(s, font);
            SizeF newSize = ConvertSize(strSize, angle);
            PointF point = GetRotatePoint(newSize, layoutRectangle, format);
            // A copy of format is centred both ways because point is the centre of the rotated
            // box. The caller's format object stays unchanged.
            StringFormat strFormat = new StringFormat(format);
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            DrawString(s, font, brush, point, strFormat, angle);
            strFormat.Dispose();
        }

        public void DrawString(string s, Font font, Brush brush, PointF point,
            StringFormat format, float angle)
        {
            // Graphics.Transform returns a copy, so rotating newMatrix leaves oldMatrix intact for
            // the restore. The rotation combines with any transform already on the Graphics and is
            // made about point.
            Matrix oldMatrix = _graphics.Transform;
            Matrix newMatrix = _graphics.Transform;
            newMatrix.RotateAt(angle, point);
            _graphics.Transform = newMatrix;
            _graphics.DrawString(s, font, brush, point, format);
            _graphics.Transform = oldMatrix;//恢复 Graphics 的变换矩阵
            newMatrix.Dispose();
            oldMatrix.Dispose();
        }

        /// <summary>
        /// Rotates the four corners of a box centred on the origin and returns the size of their
        /// axis-aligned bounds. For example, 100×20 at 90° gives 20×100, and at 45° it gives about
        /// 85×85.
        /// </summary>
        private SizeF ConvertSize(SizeF size, float angle)
        {
            Matrix matrix = new Matrix();
            matrix.Rotate(angle);
            PointF[] points = new PointF[4];
            points[0].X = -size.Width / 2;
            points[0].Y = -size.Height / 2;
            points[1].X = -size.Width / 2;
            points[1].Y = size.Height / 2;
            points[2].X = size.Width / 2;
            points[2].Y = size.Height / 2;
            points[3].X = size.Width / 2;
            points[3].Y = -size.Height / 2;
            matrix.TransformPoints(points);//四点旋转变换
            matrix.Dispose();

            float left = float.MaxValue;
            float right = float.MinValue;
            float top = float.MaxValue;
            float bottom = float.MinValue;
            foreach (PointF point in points)
            {
                if (point.X < left)
                    left = point.X;
                if (point.X > right)
                    right = point.X;
                if (point.Y < top)
                    top = point.Y;
                if (point.Y > bottom)
                    bottom = point.Y;
            }
            return new SizeF(right - left, bottom - top);
        }

        //GDI+ 绘制旋转文字时坐标变换矩阵中心点的值
        private PointF GetRotatePoint(SizeF size, RectangleF layoutRectangle, StringFormat format)
        {
            // Near puts the rotated box's left edge on the rectangle's left, e.g. Left 0 with a
            // box width of 20 gives X = 10. Far puts the box's right edge on the rectangle's
            // right, and Center uses the rectangle's middle.
            PointF point = new PointF();
            switch (format.Alignment)
            {
                case StringAlignment.Near:
                    point.X = layoutRectangle.Left + size.Width / 2;
                    break;
                case StringAlignment.Center:
                    point.X = (layoutRectangle.Left + layoutRectangle.Right) / 2;
                    break;
                case StringAlignment.Far:
                    point.X = layoutRectangle.Right - size.Width / 2;
                    break;
            }
            switch (format.LineAlignment)
            {
                case StringAlignment.Near:
                    point.Y = layoutRectangle.Top + size.Height / 2;
                    break;
                case StringAlignment.Center:
                    point.Y = (layoutRectangle.Top + layoutRectangle.Bottom) / 2;
                    break;
                case StringAlignment.Far:
                    point.Y = layoutRectangle.Bottom - size.Height / 2;
                    break;
            }
            return point;
        }
    }
}

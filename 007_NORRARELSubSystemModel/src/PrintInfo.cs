/*
 * Describes one item to draw on a label: its box, paddings, text, font and brush, plus enum
 * choices for alignment, what to draw and which border lines.
 */
using System;
using System.Drawing;

namespace NORRAREL.SubSystem.Model
{
    /// <summary>
    /// 打印的内容信息
    /// </summary>
    public class PrintInfo
    {
        private float x;
        private float y;
        private float width;
        private float height;
        /// <summary>
        /// Padding is stored apart from the four side paddings; setting it doesn't change
        /// PaddingLeft and the rest.
        /// </summary>
        private float padding;
        private float padding_left;
        private float padding_right;
        private float padding_top;
        private float padding_bottom;
        private string text = "";
        /// <summary>
        /// There is no default font, so font is null until set.
        /// </summary>
        private Font _font;
        private SortType type;
        /// <summary>
        /// PrintType's members start at 1, so a new item holds 0, which matches none of them until
        /// set.
        /// </summary>
        private PrintType printType;
        private LineType lineType;
        /// <summary>
        /// The default is the shared Brushes.Black instance rather than a brush owned by this item.
        /// </summary>
        private System.Drawing.Brush _brush = Brushes.Black;


        public float X { get => x; set => x = value; }
        public float Y { get => y; set => y = value; }
        public float Width { get => width; set => width = value; }
        public float Height { get => height; set => height = value; }
        public float Padding { get => padding; set => padding = value; }
        public float PaddingLeft { get => padding_left; set => padding_left = value; }
        public float PaddingRight { get => padding_right; set => padding_right = value; }
        public float PaddingTop { get => padding_top; set => padding_top = value; }
        public float PaddingBottom{ get => padding_bottom; set => padding_bottom = value; }
        public string Text { get => text; set => text = value; }
        //如果想对行首尾做调整，可以在起始行和结尾行前面添加空格进行调整
        public Font font { get => _font; set => _font = value; }
        public SortType Type { get => type; set => type = value; }
        public PrintType PrintType { get => printType; set => printType = value; }
        public LineType LineType { get => lineType; set => lineType = value; }
        public LineStyle LineStyle { get; set; }
        public Brush Brush { get => _brush; set => _brush = value; }
    }
}

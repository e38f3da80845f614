/*
 * Describes one item on a print template, such as text, an image, a barcode, a line or a shape.
 * Every value, including positions, sizes and the 0/1 flags, is stored as a string, so the layout
 * code must convert each one before use.
 */
using System;

namespace NORRAREL.SubSystem.Model
{
    /// <summary>
    /// All fields start null, and none is required by this class.
    /// </summary>
    public class LodopTempItemValueJson
    {
        /// <summary>
        /// Text/Image/Barcode/TEXTLINE/RECTANGLE/ELLIPSE
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 线条形状，1：矩形、2：椭圆
        /// </summary>
        public string ShapeType { get; set; }

        /// <summary>
        /// 上边距离
        /// </summary>
        public string Top { get; set; }

        /// <summary>
        /// 左边距离
        /// </summary>
        public string Left { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        public string Width { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        public string Height { get; set; }

        /// <summary>
        /// 线条种类，0,实线1,虚线
        /// </summary>
        public string LineStyle { get; set; }

        /// <summary>
        /// 线条宽度，2为一条杠
        /// </summary>
        public string LineWidth { get; set; }

        /// <summary>
        /// 线条颜色，"#000000"，黑色
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// 文本内容
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 字体大小
        /// </summary>
        public string FontSize { get; set; }

        /// <summary>
        /// 是否加粗，"0"不粗，1粗
        /// </summary>
        public string Bold { get; set; }
    }
}

/*
 * Holds a logo's size and text through plain backing fields, so width and height start at zero and
 * the text at null.
 */
namespace NORRAREL.SubSystem.Model
{
    public class LogoSizeInfo
    {
        private int width;

        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        private int height;

        public int Height
        {
            get { return height; }
            set { height = value; }
        }
        private string _logo_text;

        public string LogoText
        {
            get { return _logo_text; }
            set { _logo_text = value; }
        }
    }
}

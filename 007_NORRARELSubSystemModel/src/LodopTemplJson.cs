/*
 * Holds one positioned text element of a print template, with position, size and font kept as
 * strings for the caller to parse.
 */
namespace NORRAREL.SubSystem.Model
{
    public class LodopTemplJson
    {
        public string Tag { get; set; }

        public string Top { get; set; }

        public string Left { get; set; }

        public string Width { get; set; }

        public string Height { get; set; }

        public string Value { get; set; }

        public string FontFamily { get; set; }

        public string FontSize { get; set; }
    }
}

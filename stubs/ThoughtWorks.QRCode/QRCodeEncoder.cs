/*
 * Stand-in for ThoughtWorks.QRCode.Codec.QRCodeEncoder as 041's QRCode uses it: the settings it
 * sets (mode, scale, version, error correction) and Encode(text), which returns the QR code as a
 * bitmap of QRCodeScale pixels a module. QRCoder makes the symbol.
 */
using System.Drawing;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE
        {
            BYTE,
        }

        public enum ERROR_CORRECTION
        {
            L,
            M,
            Q,
            H,
        }

        public ENCODE_MODE QRCodeEncodeMode { get; set; }

        public int QRCodeScale { get; set; }

        /// <summary>Symbol version 1-40; 0 takes the smallest that holds the text.</summary>
        public int QRCodeVersion { get; set; }

        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; }

        public Bitmap Encode(string content)
        {
            var level = (QRCodeGenerator.ECCLevel)(int)QRCodeErrorCorrect;
            using (var generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, level, requestedVersion: QRCodeVersion == 0 ? -1 : QRCodeVersion))
            using (var code = new QRCoder.QRCode(data))
            {
                return code.GetGraphic(QRCodeScale);
            }
        }
    }
}

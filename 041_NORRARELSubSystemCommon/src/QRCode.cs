/*
 * Encodes text into QR code images with fixed settings: byte mode, module scale 2, symbol version
 * 5 and medium error correction. The static method encodes a link that is set once, and the
 * instance method encodes any waybill number passed in.
 */
using System.Drawing;
using ThoughtWorks.QRCode.Codec;
using System.Windows.Forms;

namespace NORRAREL.SubSystem.Common
{
    public class QRCode
    {
        /// <summary>
        /// Shared by all calls to the parameterless GetQRCode and assigned once in the static
        /// constructor.
        /// </summary>
        static string qrcode;

        static QRCode()
        {
            qrcode = "";
            qrcode = "http://www.express-app.example/downloadApp.html";
        }
        public static Image GetQRCode()
        {
            var test = new QRCodeEncoder()
            {
                QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE,
                QRCodeScale = 2,
                QRCodeVersion = 5,
                QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M
            }.Encode(qrcode);
            return test;
        }

        /// <summary>
        /// Uses the same encoder settings as the static method, so both images come out at the same
        /// symbol size.
        /// </summary>
        public Image GetQRCode(string waybillNo)
        {
            var test = new QRCodeEncoder()
            {
                QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE,
                QRCodeScale = 2,
                QRCodeVersion = 5,
                QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M
            }.Encode(waybillNo);
            return test;
        }
    }
}

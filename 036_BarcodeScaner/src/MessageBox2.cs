/*
 * The non-modal notice of a parcel fault: its code, the message and the bar-code picture.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BarcodeScaner
{
    public class MessageBox2 : Form
    {
        public MessageBox2(string barcode, Image barcodeBmp, string messageInfo)
        {
            Text = barcode;
            TopMost = true;
            Controls.Add(new PictureBox { Image = barcodeBmp, Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom });
            Controls.Add(new Label { Text = barcode + "  " + messageInfo, Dock = DockStyle.Top, Font = new Font(Font.FontFamily, 16) , Height = 40 });
            ClientSize = new Size(600, 400);
        }
    }

    /// <summary>The modal notice of a server's answer.</summary>
    public class MessageBoxs : Form
    {
        public MessageBoxs(string message)
        {
            Text = "提示";
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, Font = new Font(Font.FontFamily, 14) });
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}

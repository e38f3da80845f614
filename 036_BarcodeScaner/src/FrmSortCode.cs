/*
 * Lets the operator pick the sort code of a parcel the server asked to complement.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BarcodeScaner
{
    public class FrmSortCode : Form
    {
        private readonly ListBox list = new ListBox { Dock = DockStyle.Fill };
        private readonly Label label = new Label { Dock = DockStyle.Top };

        public FrmSortCode()
        {
            Text = "选择分拣编码";
            // The button's DialogResult closes the dialog, and a double-click on the list does the
            // same. Both return OK.
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(list);
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
            list.DoubleClick += (s, e) => { DialogResult = DialogResult.OK; };
        }

        public List<string> BarCode
        {
            // Write-only; shows the parcel's barcodes joined with commas.
            set { label.Text = string.Join(",", value); }
        }

        public string SortCode
        {
            // Returns an empty string, never null, when nothing is selected.
            get { return list.SelectedItem as string ?? string.Empty; }
        }

        public void AddItems(string[] codes)
        {
            // Appends to any items already in the list.
            list.Items.AddRange(codes);
        }
    }
}

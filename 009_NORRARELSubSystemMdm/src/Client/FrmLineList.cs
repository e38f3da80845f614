/*
 * Line picker over the lines of the signed-in user's station, as the line autocomplete of the
 * loading views lists them.
 */
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Mdm.Contract;
using System.Windows.Forms;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class FrmLineList : FrmCodeNameList
    {
        private FrmLineList() : base("选择线路", new StationLineAutoCompleteGetData(AuthManager.AuthUserInfo.StationId), "LineNo", "线路编号", "LineName", "线路名称")
        {
        }

        /// <summary>
        /// On OK the line number goes into the box and the line is returned, otherwise null.
        /// </summary>
        public static LineInfo ShowLine(AutoCompleteTextBox textBox)
        {
            using (var dialog = new FrmLineList())
            {
                dialog.StartPosition = FormStartPosition.CenterScreen;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                var line = dialog.SelectedRow as LineInfo;
                textBox.Text = line.LineNo;
                return line;
            }
        }
    }
}

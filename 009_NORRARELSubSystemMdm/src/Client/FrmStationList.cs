/*
 * Station picker: all stations, or with ShowStationByLineNo the stations a line's sections reach.
 */
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Mdm.Contract;
using System.Windows.Forms;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class FrmStationList : FrmCodeNameList
    {
        public FrmStationList() : this(new StationAutoCompleteGetData())
        {
        }

        private FrmStationList(IAutoCompleteGetData dataSource) : base("选择网点", dataSource, "Code", "网点编号", "Name", "网点名称")
        {
        }

        public string StationCode => (SelectedRow as StationInfo)?.Code;

        public string StationName => (SelectedRow as StationInfo)?.Name;

        /// <summary>
        /// Lets the user pick one of the stations the line reaches; on OK the code goes into the
        /// box and the station is returned, otherwise null.
        /// </summary>
        public static StationInfo ShowStationByLineNo(AutoCompleteTextBox textBox, string lineNo)
        {
            using (var dialog = new FrmStationList(new SectionByLineAutoCompleteGetData(lineNo)))
            {
                dialog.StartPosition = FormStartPosition.CenterScreen;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                textBox.Text = dialog.StationCode;
                return dialog.SelectedRow as StationInfo;
            }
        }
    }
}

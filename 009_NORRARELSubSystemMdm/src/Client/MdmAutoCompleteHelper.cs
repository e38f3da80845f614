/*
 * Configures AutoCompleteTextBox controls as type-ahead lookups. Each public Init method first
 * applies the shared settings from InitAutoComplete (grid popup, 300 wide, selection kept,
 * triggers from GetTrigger). It then attaches the data source for its kind of record, built from
 * any code it is given, and finally sets the two columns the popup shows. Only the data source and
 * the column captions and fields differ between methods, so a new lookup follows the same three
 * steps.
 */
using System;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class MdmAutoCompleteHelper
    {
        /// <summary>
        /// 自动补全设定
        /// </summary>
        /// <param name="textBox"></param>
        public static void InitLinesAutoComplete(AutoCompleteTextBox textBox, String orgCode)
        {
            InitAutoComplete(textBox);
            // orgCode is handed to StationLineAutoCompleteGetData as given; the two columns read
            // the LineNo and LineName fields, and their third arguments, 140 and 160, add up to
            // the PopupWidth of 300.
            textBox.AutoCompleteGetData = new StationLineAutoCompleteGetData(orgCode);
            //根据实际情况设置显示项
            ColumnEntryCollection col = new ColumnEntryCollection();
            col.Add(new ColumnEntry("线路编号", "LineNo", 140, 0));
            col.Add(new ColumnEntry("线路名称", "LineName", 160, 1));

            textBox.Columns = col;
        }
        /// <summary>
        /// 自动补全设定
        /// </summary>
        /// <param name="textBox"></param>
        public static void InitStationUserAutoComplete(AutoCompleteTextBox textBox)
        {
            InitAutoComplete(textBox);
            // Takes the station from AuthManager.AuthUserInfo, so this overload needs a signed-in
            // user and throws if AuthUserInfo is null; the overload with stationCode lets the
            // caller choose the station instead.
            textBox.AutoCompleteGetData = new UserAutoCompleteGetData(AuthManager.AuthUserInfo.StationId);
            //根据实际情况设置显示项
            ColumnEntryCollection col = new ColumnEntryCollection();
            col.Add(new ColumnEntry("员工编号", "Code", 100, 0));
            col.Add(new ColumnEntry("员工姓名", "Name", 120, 1));

            textBox.Columns = col;
        }

        /// <summary>
        /// 自动补全设定
        /// </summary>
        /// <param name="textBox"></param>
        public static void InitSenderStationUserAutoComplete(AutoCompleteTextBox textBox)
        {
            InitAutoComplete(textBox);
            // Uses the same station and columns as InitStationUserAutoComplete, but the data comes
            // from SendUserAutoCompleteGetData.
            textBox.AutoCompleteGetData = new SendUserAutoCompleteGetData(AuthManager.AuthUserInfo.StationId);
            //根据实际情况设置显示项
            ColumnEntryCollection col = new ColumnEntryCollection();
            col.Add(new ColumnEntry("员工编号", "Code", 100, 0));
            col.Add(new ColumnEntry("员工姓名", "Name", 120, 1));

            textBox.Columns = col;
        }

        /// <summary>
        /// 自动补全设定
        /// </summary>
        /// <param name="textBox"></param>
        public static void InitSendCustomerAutoComplete(AutoCompleteTextBox textBox)
        {
            InitAutoComplete(textBox);
            // The customer source takes no station or code argument.
            textBox.AutoCompleteGetData = new CustomerAutoCompleteGetData();
            //根据实际情况设置显示项
            ColumnEntryCollection col = new ColumnEntryCollection();
            col.Add(new ColumnEntry("客户编号", "Code", 100, 0));
            col.Add(new ColumnEntry("客户名称", "Name", 120, 1));

            textBox.Columns = col;
        }

        public static void InitStationUserAutoComplete(AutoCompleteTextBox textBox, string stationCode)
        {
            InitAutoComplete(textBox);
            // Works like the parameterless overload except that the station comes from
            // stationCode, so it does not depend on the signed-in user's station.
            textBox.AutoCompleteGetData = new UserAutoCompleteGetData(stationCode);
            //根据实际情况设置显示项
            ColumnEntryCollection col = new ColumnEntryCollection();
            col.Add(new ColumnEntry("员工编号", "Code", 100, 0));
            col.Add(new ColumnEntry("员工姓名", "Name", 120, 1));

            textBox.Columns = col;
        }

        /// <summary>
        /// Shared base for every public Init method; it must run before the method sets its data
        /// source and columns, and it is the only caller of GetTrigger, always passing 0.
        /// </summary>
        private static void InitAutoComplete(AutoCompleteTextBox textBox)
        {
            //选择后是否清空，默认为True,设为False
            textBox.NoSelectClear = false;
            //选择菜单样式,改为Grid样式
            textBox.ListMode = AutoCompleteTextBox.ListStyleMode.Grid;
            //激活条件
            textBox.Triggers = GetTrigger(0);
            //宽度设置为300
            textBox.PopupWidth = 300;
        }



        /// <summary>
        /// Builds a fresh collection on each call, so controls never share triggers: a
        /// TextLengthTrigger with the given length, Enter mapped to NextCell, Ctrl+Space to
        /// ShowList and Escape to ListToTextBox.
        /// </summary>
        private static AutoCompleteTriggerCollection GetTrigger(int textLengthTrigger)
        {
            AutoCompleteTriggerCollection col = new AutoCompleteTriggerCollection();
            col.Add(new TextLengthTrigger(textLengthTrigger));
            col.Add(new ShortCutTrigger(Keys.Enter, TriggerState.NextCell));
            // Keys.Space | Keys.Control combines the key with the Control modifier flag, so this
            // shortcut is Ctrl+Space rather than Space alone.
            col.Add(new ShortCutTrigger(Keys.Space | Keys.Control, TriggerState.ShowList));
            col.Add(new ShortCutTrigger(Keys.Escape, TriggerState.ListToTextBox));
            return col;
        }

        public static void InitStationAutoComplete(AutoCompleteTextBox textBox)
        {
            InitAutoComplete(textBox);
            textBox.AutoCompleteGetData = new StationAutoCompleteGetData();
            //根据实际情况设置显示项
            ColumnEntryCollection col = new ColumnEntryCollection();
            col.Add(new ColumnEntry("网点编号", "Code", 80, 0));
            col.Add(new ColumnEntry("网点名称", "Name", 220, 1));

            textBox.Columns = col;
        }

        public static void InitSubStationAutoComplete(AutoCompleteTextBox textBox, String orgCode)
        {
            InitAutoComplete(textBox);
            // orgCode is passed unchanged to SubStationAutoCompleteGetData; the columns match
            // InitStationAutoComplete.
            textBox.AutoCompleteGetData = new SubStationAutoCompleteGetData(orgCode);
            //根据实际情况设置显示项
            ColumnEntryCollection col = new ColumnEntryCollection();
            col.Add(new ColumnEntry("网点编号", "Code", 80, 0));
            col.Add(new ColumnEntry("网点名称", "Name", 220, 1));

            textBox.Columns = col;
        }

        /// <summary>
        /// 以线路编码获取网点编号
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="lineNo"></param>
        public static void InitSectionByLineNOAutoComplete(AutoCompleteTextBox textBox, String lineNo)
        {
            InitAutoComplete(textBox);
            // lineNo is passed unchanged to SectionByLineAutoCompleteGetData; the columns match
            // the other station lookups.
            textBox.AutoCompleteGetData = new SectionByLineAutoCompleteGetData(lineNo);
            //根据实际情况设置显示项
            ColumnEntryCollection col = new ColumnEntryCollection();
            col.Add(new ColumnEntry("网点编号", "Code", 80, 0));
            col.Add(new ColumnEntry("网点名称", "Name", 220, 1));

            textBox.Columns = col;
        }

        /// <summary>
        /// 获取所有分拨中心
        /// </summary>
        /// <param name="textBox"></param>
        public static void InitBranchStationAutoComplete(AutoCompleteTextBox textBox)
        {
            InitAutoComplete(textBox);
            // Takes no filter argument, so which stations are listed is left to
            // BranchStationAutoCompleteGetData.
            textBox.AutoCompleteGetData = new BranchStationAutoCompleteGetData();
            //根据实际情况设置显示项
            ColumnEntryCollection col = new ColumnEntryCollection();
            col.Add(new ColumnEntry("网点编号", "Code", 80, 0));
            col.Add(new ColumnEntry("网点名称", "Name", 220, 1));

            textBox.Columns = col;
        }

        /// <summary>
        /// 自动补全设定-物料选择
        /// </summary>
        /// <param name="textBox"></param>
        public static void InitAliPayMaterialAutoComplete(AutoCompleteTextBox textBox)
        {
            InitAutoComplete(textBox);
            // The material columns read MaterId and MaterName, with the same 140 and 160 split as
            // the line lookup.
            textBox.AutoCompleteGetData = new AliPayMaterialAutoCompleteGateData();
            //根据实际情况设置显示项
            ColumnEntryCollection col = new ColumnEntryCollection();
            col.Add(new ColumnEntry("物料编号", "MaterId", 140, 0));
            col.Add(new ColumnEntry("物料名称", "MaterName", 160, 1));

            textBox.Columns = col;
        }


    }
}

/*
 * Startup task, ordered 99 by its TaskSort attribute. Once the main form is shown, it wires
 * OperationSiteHelper to read and write the work-desk setting in Config\Setting.xml under the
 * application folder. It then asks the operator to configure a desk if none is set. Do only
 * subscribes to Shown, so the wiring and the prompt run after the form appears rather than during
 * initialization.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Model;

namespace NORRAREL.SubSystem.BaseSetting
{
    [TaskSort(99, typeof(CheckOperationSiteTask), TaskDesc = "检查操作台配置")]
    public class CheckOperationSiteTask : InitTaskBase
    {
        private readonly string _filePath;

        public CheckOperationSiteTask(FrmMainBase frmMainBase)
        {
            _filePath = Path.Combine(Application.StartupPath, "Config\\Setting.xml");
            FrmMainBase = frmMainBase;
        }

        private void FrmMainBase_Shown(object sender, EventArgs e)
        {
            try
            {
                OperationSiteHelper.ActionSiteSettingInit += () =>
                {
                    BaseSystemSettings systemSetting;
                    try
                    {
                        // A missing or null load falls back to defaults without saving, but a load
                        // that throws overwrites the file with defaults.
                        systemSetting = XmlHelper.Load<BaseSystemSettings>(_filePath) ?? new BaseSystemSettings();
                    }
                    catch
                    {
                        systemSetting = new BaseSystemSettings();
                        XmlHelper.Save(systemSetting, _filePath);
                    }
                    return systemSetting.ActionSiteSetting;
                };
                OperationSiteHelper.ActionSiteSettingSetted += setting =>
                {
                    BaseSystemSettings systemSetting;
                    try
                    {
                        // The whole file is loaded and only ActionSiteSetting is replaced, so
                        // other sections such as the scale setting survive the save. If the load
                        // throws, those sections are reset to defaults.
                        systemSetting = XmlHelper.Load<BaseSystemSettings>(_filePath) ?? new BaseSystemSettings();
                    }
                    catch
                    {
                        systemSetting = new BaseSystemSettings();
                    }
                    systemSetting.ActionSiteSetting = setting;
                    XmlHelper.Save(systemSetting, _filePath);
                };
                if (!OperationSiteHelper.Instance.IsSeted)
                {
                    // Yes opens FrmBaseSetting on tab 5, with no close callback, as a modal dialog centered on its parent;
                    // any other answer leaves the desk unset.
                    if (CommonUI.ShowQuestionMessageBox("您还没有配置操作台，操作台用于统计操作效能排名，请先设置操作台!") == DialogResult.Yes)
                    {
                        Form frmBaseSetting = new FrmBaseSetting(5, null);
                        frmBaseSetting.StartPosition = FormStartPosition.CenterParent;
                        frmBaseSetting.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                // An error in the wiring or the prompt is only logged and does not stop the main
                // form.
                Logger.Write(ex);
            }
        }

        public override void Do()
        {
            FrmMainBase.Shown += FrmMainBase_Shown;
            FrmMainBase.FormClosing -= FrmMainBase_Shown;
        }
    }
}

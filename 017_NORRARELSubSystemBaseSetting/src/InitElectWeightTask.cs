/*
 * Startup task, ordered 98, that registers the loader ElectrictWeightHelper uses to read the scale
 * setting from Config\Setting.xml, the same file the work-desk task uses.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Model;

namespace NORRAREL.SubSystem.BaseSetting
{
    [TaskSort(98, typeof(InitElectWeightTask), TaskDesc = "电子秤初始化设置")]
    public class InitElectWeightTask : InitTaskBase
    {
        private readonly string _filePath;

        public InitElectWeightTask(FrmMainBase frmMainBase)
        {
            _filePath = Path.Combine(Application.StartupPath, "Config\\Setting.xml");
            FrmMainBase = frmMainBase;
        }

        public override void Do()
        {
            ElectrictWeightHelper.SettingIniter += () =>
            {
                BaseSystemSettings systemSetting = new BaseSystemSettings();
                try
                {
                    systemSetting = XmlHelper.Load<BaseSystemSettings>(_filePath) ?? new BaseSystemSettings();
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);
                }
                finally
                {
                    // Saving in finally on every call rewrites a missing or unreadable file with
                    // defaults and writes a readable one back unchanged.
                    XmlHelper.Save(systemSetting, _filePath);
                }
                return systemSetting.ElecBalanceSetting;
            };
        }
    }
}

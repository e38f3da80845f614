/*
 * Loads the station's parameters during startup and then starts the client clock. Do calls
 * GetSystemInfo, which posts the station and login to the security service and copies the returned
 * records into LHSystemData.SysParams. GetSystemInfo then sets the problem-report address from
 * that list and loads SystemData.SystemParamInfos from the system manager service. Do then reads
 * the "TIME" entry from that second set to seed CoreTime, so the order matters: the TIME lookup
 * depends on the list loaded last.
 */
using System;
using System.IO;
using System.Xml;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace C5.Common.Client
{
    /// <summary>
    /// 获取系统基础参数
    /// </summary>
    public class SystemParamManagerTask : InitTaskBase
    {
        /// <summary>
        /// Reads the version attribute of productSetting from the startup executable's config file
        /// beside the application. A missing file, node or attribute is logged and yields an empty
        /// string instead of failing startup.
        /// </summary>
        private string GetVersionNo()
        {
            string versionNo = "";

            try
            {
                string xmlfile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NORRAREL.WinForm.Startup.exe.config");
                XmlDocument doc = new XmlDocument();
                doc.Load(xmlfile);

                XmlNode node = doc.SelectSingleNode("/configuration/productSetting");
                versionNo = node.Attributes["version"].Value;
            }
            catch (Exception ex)
            {
                Logger.Write("获取版本号出错！" + ex);
            }

            return versionNo;
        }

        private void GetSystemInfo()
        {
            string url = ServiceConfigs.GetServiceElement("SecurityCenterServiceClient").ServiceAddress + "/PE_MENU/GetParByUserRole";

            CTSysParams p = new CTSysParams();

            p.stationId = AuthManager.AuthUserInfo.StationId;
            p.pilot = false;
            p.remark = AuthManager.AuthUserInfo.LoginName;

            ResultMap map = LHHttpHelper.SendJsonData(url, p);

            // On any status other than 200, SysParams keeps its earlier value. On a first run it
            // stays null, so the range lookup below throws and Do falls back to the local clock.
            if (map.status == 200)
            {
                var list = map.GetDefaultData<System.Collections.Generic.List<CTSysParams>>();
                System.Collections.Generic.List<StationManager.Security.Model.TSysParams> sparams = new System.Collections.Generic.List<StationManager.Security.Model.TSysParams>();
                foreach (var item in list)
                {
                    StationManager.Security.Model.TSysParams param = new StationManager.Security.Model.TSysParams();
                    param.Id = item.id;
                    param.Par_key = item.parKey;
                    param.Par_value = item.parValue;
                    param.Is_user = item.isUser;
                    param.Remark = item.remark;
                    param.User_range = item.userRange;

                    sparams.Add(param);
                }

                if (LHSystemData.SysParams == null)
                {
                    LHSystemData.SysParams = new System.Collections.Generic.List<StationManager.Security.Model.TSysParams>();
                }
                // The whole list is replaced, not merged, so keys missing from the new response
                // disappear.
                LHSystemData.SysParams = sparams;
            }

            // Throws when ArhatOtherService has no active entry in the selected range, which also
            // skips the system-parameter call below.
            NORRAREL.Framework.Client.CoreManager.SystemProblem.Address = LHSystemData.SingleParamsByRange(LHSystemData.ArhatOtherService).Par_value;

            //得到账务中心需要的三个参数
            C5.Framework.Service.SystemManager.LoginUserInfo userInfo = new C5.Framework.Service.SystemManager.LoginUserInfo();
            userInfo.LocalTime = DateTime.Now;
            userInfo.UserName = NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.UserName;
            userInfo.LoginName = NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.LoginName;
            userInfo.StationCode = NORRAREL.SecurityCenter.Core.AuthManager.AuthUserInfo.StationId;
            userInfo.VersionNo = GetVersionNo();//版本号拼接
            userInfo.MacAddress = ComputerHelper.GetNetCardMac();//获取mac地址

            SystemData.SystemParamInfos = NORRAREL.Framework.Client.Net.ServiceInvoker.Invoke<C5.Framework.Service.SystemManager.ISystemManagerService, System.Collections.Generic.IList<C5.Framework.Service.SystemManager.SystemParamInfo>>(service => service.GetServiceSystemParms(userInfo), "取系统信息失败！");
        }

        public override void Do()
        {
            OnMessage("正在获取系统参数...");

            try
            {
                GetSystemInfo();

                var paramInfo = SystemData.GetSystemParamInfo("TIME");

                CoreTime.Start(Convert.ToDateTime(paramInfo.Value));
                OnMessage("成功取得系统参数信息！");
            }
            catch (Exception ex)
            {
                // Any failure above, including an unparsable TIME value, still starts CoreTime,
                // here from the local clock. The error is then shown to the user.
                CoreTime.Start(DateTime.Now);
                CommonUI.HandleUIException(ex);
                OnMessage("获取系统参数信息失败！");
            }
        }
    }
}

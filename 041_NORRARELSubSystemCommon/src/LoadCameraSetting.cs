/*
 * Keeps one XML settings document under the application's Config folder as the shared store for
 * every method here. InitCameraConfigFile must run first on a new machine, because
 * SetStationAndImagePath refuses to work without the file and the load and save methods call
 * XmlDocument.Load on it directly. LoadCameraConfigFile copies values from the document into a
 * ScanDeviceSettings object, and SaveCarmerConfigToFile writes an edited object back section by
 * section. SetStationAndImagePath stamps the station, operation type and per-operation image
 * folders into the same file. All lookups go through GetElement and GetElementByElement, which add
 * any missing element to the in-memory document, so a saved file gains elements that older files
 * lacked.
 */
using System;
using System.Linq;
using NORRAREL.Framework.Utility.Logging;
using NORRAREL.SubSystem.Model.Common;
using System.Xml;
using System.Windows.Forms;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Model;
using System.IO;

namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// 读写XML文件
    /// </summary>
    public class LoadCameraSetting
    {
        /// <summary>
        /// XML文件
        /// </summary>
        private readonly string _filePath;

        /// <summary>
        /// Full path of the settings document, built from the application start-up folder when the
        /// object is constructed. Every read and every save in this class uses it, so moving the
        /// file means changing only this line.
        /// </summary>
        private  readonly string _carmerConfPath= System.IO.Path.Combine(Application.StartupPath, @"Config", @"SettingDoc.xml");

        /// <summary>
        /// Supplies the default device descriptors that InitCameraConfigFile copies into a new
        /// file. It is also the object that LoadCameraConfigFile fills and returns, so callers
        /// receive this same instance rather than a fresh one, and later loads keep working on it.
        /// </summary>
        private readonly ScanDeviceSettings _scanSettingInit = new ScanDeviceSettings();

        /// <summary>
        /// 配置自动存图接口服务调用的参数
        /// </summary>
        /// <param name="opCode"></param>
        /// <param name="opType">操作类型 1取件扫描 2揽收扫描 3上车扫描 4下车扫描 5派件扫描</param>
        /// <returns></returns>
        public bool SetStationAndImagePath(string opCode,string opType,ref string msg)
        {
            // Both arguments are required. On every failure path msg receives the reason and false
            // is returned; on success msg is left as the caller passed it.
            if (string.IsNullOrEmpty(opType)||string.IsNullOrEmpty(opCode))
            {
                msg = "操作类型和操作码不能为空!";
                return false;
            }
            //操作码为311取件扫描311，揽收扫描310，上车扫描131，下车扫描171，派件扫描710等五个操作
            //目前自动存图只用于揽件，派件，小车上营业部，小车下营业部需求场景
            if (!(new string[] { "311", "310", "131", "171", "710" }).Contains(opCode))
            {
                // Reached when opCode is not one of the five listed codes. Matching is exact
                // string comparison, so a value with spaces or leading zeros, such as " 310", is
                // refused here even though it looks valid.
                msg = "该操作不能做自动化操作!";
                return false;
            }
            
            // The file is never created by this method; the caller must first save settings, and
            // that in turn needs the file InitCameraConfigFile produces.
            if (!File.Exists(_carmerConfPath))
            {
                msg = "配置文件不存在，请先配置并保存，配置菜单路径为：帮助→基础设置→总部相机配置→配置后保存!";
                return false;
            }
            //加载配置文件
            XmlDocument xDoc = new XmlDocument();
            // XmlDocument.Load throws if the file exists but is not well-formed XML. That
            // exception is not caught here, so it reaches the caller rather than turning into a
            // false result with a message.
            xDoc.Load(_carmerConfPath);

            //网点代码
            XmlElement SiteCode = GetElement(xDoc, "SiteCode");
            //操作类型
            XmlElement OperationType = GetElement(xDoc, "OperationType");

            //图片参数节点
            XmlElement ImageParam = GetElement(xDoc, "ImageParam");
            //图片存储根路径节点
            string BaseImageSavePath = GetElementByElement(xDoc, ImageParam, "BaseImageSavePath").GetAttribute("value");
            // An empty base path stops the method before any folder is created or the disk is
            // checked. A missing BaseImageSavePath element also counts as empty, because
            // GetElementByElement creates a bare element whose value attribute reads as an empty
            // string.
            if (string.IsNullOrEmpty(BaseImageSavePath))
            {
                msg = "总部相机图片保存路径没配置，请先配置并保存。配置菜单路径为：帮助→基础设置→总部相机配置→图片路径→配置后保存!";
                return false;
            }
            //保存根目录的第一个字符串，判断根目录是否还有存储空间
            string discStr = BaseImageSavePath.Substring(0, 1);
            // The disk is the root of the base path; e.g. "D:\Images" gives "D:\", and IsCanLogin
            // reports whole gigabytes free on it, so 4 or less fails. A path with no root (a
            // relative one) matches no drive, gets 0 and is refused.
            if (IsCanLogin(Path.GetPathRoot(BaseImageSavePath)) <5)
            {
                msg = "自动化存图空间不足5G（" + discStr + "盘）,导致扫描的图片无法保存，请清理电脑空间后再操作!";
                return false;
            }
            
            //面单图存储路径节点
            XmlElement ImageSavePathEle = GetElementByElement(xDoc, ImageParam, "ImageSavePath");
            // The value read here is only a starting point: for every accepted opCode the switch
            // below replaces it with an operation-specific folder.
            string ImageSavePath = ImageSavePathEle.GetAttribute("value");

            //全景图存储路径节点
            XmlElement FullViewCamSavImgPathEle = GetElementByElement(xDoc, ImageParam, "FullViewCamSavImgPath");
            string FullViewCamSavImgPath = FullViewCamSavImgPathEle.GetAttribute("value");

            //自动化使用相机判断是否自动上传的配置
            XmlElement IsUploadImgEle = GetElementByElement(xDoc, ImageParam, "IsUploadImg");
            // The file's current YES or NO stays unless HeadSwitchDictionary carries the
            // IS_UPLOAD_AUTO_IMAGE key further down.
            string IsUploadImg = IsUploadImgEle.GetAttribute("value");
            // Each operation code gets its own subfolder under the base path, created if missing;
            // Directory.CreateDirectory does nothing when it already exists. E.g. base "D:\Img"
            // with opCode "310" sets ImageSavePath to "D:\Img\揽收扫描_SaveImage". The default branch
            // is never taken for accepted codes, since the whitelist above admits only these five.
            switch (opCode)
            {
                case "310":
                    Directory.CreateDirectory(BaseImageSavePath + @"\\" + "揽收扫描_SaveImage");
                    ImageSavePath = BaseImageSavePath + @"\揽收扫描_SaveImage";
                    break;
                case "311":
                    Directory.CreateDirectory(BaseImageSavePath + @"\\" + "取件扫描_SaveImage");
                    ImageSavePath = BaseImageSavePath + @"\取件扫描_SaveImage";
                    break;
                case "131":
                    Directory.CreateDirectory(BaseImageSavePath + @"\\" + "上车扫描_SaveImage");
                    ImageSavePath = BaseImageSavePath + @"\上车扫描_SaveImage";
                    break;
                case "171":
                    Directory.CreateDirectory(BaseImageSavePath + @"\\" + "下车扫描_SaveImage");
                    ImageSavePath = BaseImageSavePath + @"\下车扫描_SaveImage";
                    break;
                case "710":
                    Directory.CreateDirectory(BaseImageSavePath + @"\\" + "派件扫描_SaveImage");
                    ImageSavePath = BaseImageSavePath + @"\派件扫描_SaveImage";
                    break;
                default:break;
            }      
            // A second switch over the same codes creates the matching FullViewImage folder beside
            // the SaveImage one, e.g. "D:\Img\揽收扫描_FullViewImage" for "310". Folders are created
            // on disk before the document is saved, so they remain even if the save below throws.
            switch (opCode)
            {
                case "310":
                    Directory.CreateDirectory(BaseImageSavePath + @"\\" + "揽收扫描_FullViewImage");
                    FullViewCamSavImgPath = BaseImageSavePath + @"\揽收扫描_FullViewImage";
                    break;
                case "311":
                    Directory.CreateDirectory(BaseImageSavePath + @"\\" + "取件扫描_FullViewImage");
                    FullViewCamSavImgPath = BaseImageSavePath + @"\取件扫描_FullViewImage";
                    break;
                case "131":
                    Directory.CreateDirectory(BaseImageSavePath + @"\\" + "上车扫描_FullViewImage");
                    FullViewCamSavImgPath = BaseImageSavePath + @"\上车扫描_FullViewImage";
                    break;
                case "171":
                    Directory.CreateDirectory(BaseImageSavePath + @"\\" + "下车扫描_FullViewImage");
                    FullViewCamSavImgPath = BaseImageSavePath + @"\下车扫描_FullViewImage";
                    break;
                case "710":
                    Directory.CreateDirectory(BaseImageSavePath + @"\\" + "派件扫描_FullViewImage");
                    FullViewCamSavImgPath = BaseImageSavePath + @"\派件扫描_FullViewImage";
                    break;
                default: break;
            }
            
            // The station code comes from the logged-in user held by AuthManager, so this call
            // depends on login having filled AuthUserInfo. opType is stored exactly as given and
            // is not checked against opCode.
            SiteCode.SetAttribute("value", AuthManager.AuthUserInfo.StationId);
            SiteCode.SetAttribute("help", "网点代码");
            OperationType.SetAttribute("value", opType);
            OperationType.SetAttribute("help", "操作类型");
            // The two computed paths replace whatever the file held, and the help texts are
            // rewritten each time, so manual edits to these attributes do not survive a call.
            ImageSavePathEle.SetAttribute("value", ImageSavePath);
            ImageSavePathEle.SetAttribute("help", "面单图存储路径");
            FullViewCamSavImgPathEle.SetAttribute("value", FullViewCamSavImgPath);
            FullViewCamSavImgPathEle.SetAttribute("help", "全景图存储路径");

            // The upload flag is rewritten only when the dictionary exists and has the key. "true"
            // in any letter case gives YES; any other text, such as "1" or "false", gives NO.
            // Without the key the file keeps its previous value.
            if (AuthManager.HeadSwitchDictionary != null && AuthManager.HeadSwitchDictionary.ContainsKey("IS_UPLOAD_AUTO_IMAGE"))
            {
                if (AuthManager.HeadSwitchDictionary["IS_UPLOAD_AUTO_IMAGE"].ToLower() == "true")
                {
                    IsUploadImgEle.SetAttribute("value", "YES");
                    IsUploadImgEle.SetAttribute("help", "是否http上传图片YES上传,NO不上传");
                }
                else
                {
                    IsUploadImgEle.SetAttribute("value", "NO");
                    IsUploadImgEle.SetAttribute("help", "是否http上传图片YES上传,NO不上传");
                }
            }
           
            // Saving writes the whole document, including any elements that GetElement or
            // GetElementByElement had to add while it was being read.
            xDoc.Save(_carmerConfPath);
            return true;
        }

        /// <summary>
        /// 初始化配置文件
        /// </summary>
        public void InitCameraConfigFile()
        {
            // Runs only when the file is absent, so an existing file, even one with empty or
            // partial content, is never overwritten or rebuilt here.
            if (!File.Exists(_carmerConfPath))
            {
                //创建一个xml文档对象
                XmlDocument doc = new XmlDocument();
                //创建文档声明
                XmlDeclaration xmldecl;
                // The empty standalone argument leaves the standalone attribute out of the
                // declaration.
                xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", "");
                doc.AppendChild(xmldecl);

                //创建一个根节点，必须具备
                XmlElement root = doc.CreateElement("", "Root", "");
                doc.AppendChild(root);


                // Selects back the root element just appended; it is always found at this point,
                // so the later null check always passes.
                XmlNode node = doc.SelectSingleNode("Root");


                XmlElement CodeScanSystem = doc.CreateElement("CodeScanSystem");
                // Each descriptor copies only metadata attributes from the defaults in
                // _scanSettingInit; no value attribute is written. LoadCameraConfigFile therefore
                // reads CodeScanSystem as empty on a fresh file and skips the camera section.
                BuildDeviceInfoElementAttr(CodeScanSystem, _scanSettingInit.CodeScanSystem);

                XmlElement FastHandOutputType = doc.CreateElement("FastHandOutputType");
                BuildDeviceInfoElementAttr(FastHandOutputType, _scanSettingInit.FastHandOutputType);

                XmlElement CrazeScanOutputType = doc.CreateElement("CrazeScanOutputType");
                BuildDeviceInfoElementAttr(CrazeScanOutputType, _scanSettingInit.CrazeScanOutputType);

                XmlElement BarcodeconnectIP = doc.CreateElement("BarcodeconnectIP");
                // The barcode connection elements get fixed default values from their own builder
                // methods, not from _scanSettingInit.
                BuildBarcodeConnectIP(BarcodeconnectIP);

                XmlElement BarcodeconnectPort = doc.CreateElement("BarcodeconnectPort");
                BuildBarcodeConnectPort(BarcodeconnectPort);

                //双摄像机
                XmlElement MacAddr = doc.CreateElement("MacAddr");

                // DeviceNum starts empty, which int.TryParse turns into 0 when loading, so no
                // camera slots are read until a count has been saved.
                XmlElement DeviceNum = doc.CreateElement("DeviceNum");
                DeviceNum.SetAttribute("value", "");
                DeviceNum.SetAttribute("help", "设备数量");

                // Nine High/Low pairs, numbered 0 to 8, are pre-created. The load and save methods
                // build these names as "MacAddrHigh" or "MacAddrLow" plus the index, so the
                // numbering here must follow that pattern.
                XmlElement MacAddrHigh0 = doc.CreateElement("MacAddrHigh0");
                MacAddrHigh0.SetAttribute("value", "");
                MacAddrHigh0.SetAttribute("help", "");
                MacAddrHigh0.SetAttribute("CameraType", "");
                XmlElement MacAddrLow0 = doc.CreateElement("MacAddrLow0");
                MacAddrLow0.SetAttribute("value", "");
                MacAddrLow0.SetAttribute("help", "");
                MacAddrLow0.SetAttribute("CameraType", "");

                XmlElement MacAddrHigh1 = doc.CreateElement("MacAddrHigh1");
                MacAddrHigh1.SetAttribute("value", "");
                MacAddrHigh1.SetAttribute("help", "");
                MacAddrHigh1.SetAttribute("CameraType", "");
                XmlElement MacAddrLow1 = doc.CreateElement("MacAddrLow1");
                MacAddrLow1.SetAttribute("value", "");
                MacAddrLow1.SetAttribute("help", "");
                MacAddrLow1.SetAttribute("CameraType", "");

                XmlElement MacAddrHigh2 = doc.CreateElement("MacAddrHigh2");
                MacAddrHigh2.SetAttribute("value", "");
                MacAddrHigh2.SetAttribute("help", "");
                MacAddrHigh2.SetAttribute("CameraType", "");
                XmlElement MacAddrLow2 = doc.CreateElement("MacAddrLow2");
                MacAddrLow2.SetAttribute("value", "");
                MacAddrLow2.SetAttribute("help", "");
                MacAddrLow2.SetAttribute("CameraType", "");

                XmlElement MacAddrHigh3 = doc.CreateElement("MacAddrHigh3");
                MacAddrHigh3.SetAttribute("value", "");
                MacAddrHigh3.SetAttribute("help", "");
                MacAddrHigh3.SetAttribute("CameraType", "");
                XmlElement MacAddrLow3 = doc.CreateElement("MacAddrLow3");
                MacAddrLow3.SetAttribute("value", "");
                MacAddrLow3.SetAttribute("help", "");
                MacAddrLow3.SetAttribute("CameraType", "");

                XmlElement MacAddrHigh4 = doc.CreateElement("MacAddrHigh4");
                MacAddrHigh4.SetAttribute("value", "");
                MacAddrHigh4.SetAttribute("help", "");
                MacAddrHigh4.SetAttribute("CameraType", "");
                XmlElement MacAddrLow4 = doc.CreateElement("MacAddrLow4");
                MacAddrLow4.SetAttribute("value", "");
                MacAddrLow4.SetAttribute("help", "");
                MacAddrLow4.SetAttribute("CameraType", "");

                XmlElement MacAddrHigh5 = doc.CreateElement("MacAddrHigh5");
                MacAddrHigh5.SetAttribute("value", "");
                MacAddrHigh5.SetAttribute("help", "");
                MacAddrHigh5.SetAttribute("CameraType", "");
                XmlElement MacAddrLow5 = doc.CreateElement("MacAddrLow5");
                MacAddrLow5.SetAttribute("value", "");
                MacAddrLow5.SetAttribute("help", "");
                MacAddrLow5.SetAttribute("CameraType", "");

                XmlElement MacAddrHigh6 = doc.CreateElement("MacAddrHigh6");
                MacAddrHigh6.SetAttribute("value", "");
                MacAddrHigh6.SetAttribute("help", "");
                MacAddrHigh6.SetAttribute("CameraType", "");
                XmlElement MacAddrLow6 = doc.CreateElement("MacAddrLow6");
                MacAddrLow6.SetAttribute("value", "");
                MacAddrLow6.SetAttribute("help", "");
                MacAddrLow6.SetAttribute("CameraType", "");

                XmlElement MacAddrHigh7 = doc.CreateElement("MacAddrHigh7");
                MacAddrHigh7.SetAttribute("value", "");
                MacAddrHigh7.SetAttribute("help", "");
                MacAddrHigh7.SetAttribute("CameraType", "");
                XmlElement MacAddrLow7 = doc.CreateElement("MacAddrLow7");
                MacAddrLow7.SetAttribute("value", "");
                MacAddrLow7.SetAttribute("help", "");
                MacAddrLow7.SetAttribute("CameraType", "");

                XmlElement MacAddrHigh8 = doc.CreateElement("MacAddrHigh8");
                MacAddrHigh8.SetAttribute("value", "");
                MacAddrHigh8.SetAttribute("help", "");
                MacAddrHigh8.SetAttribute("CameraType", "");
                XmlElement MacAddrLow8 = doc.CreateElement("MacAddrLow8");
                MacAddrLow8.SetAttribute("value", "");
                MacAddrLow8.SetAttribute("help", "");
                MacAddrLow8.SetAttribute("CameraType", "");

                //WeightParam数据
                XmlElement WeightParam = doc.CreateElement("WeightParam");

                XmlElement ComIndex = doc.CreateElement("ComIndex");
                ComIndex.SetAttribute("value", "");
                ComIndex.SetAttribute("help", "COM1对应1,COM2对应2，以此类推");

                XmlElement Baudrate = doc.CreateElement("Baudrate");
                Baudrate.SetAttribute("value", "");
                Baudrate.SetAttribute("help", "波特率");

                //ImageParam数据
                XmlElement ImageParam = doc.CreateElement("ImageParam");

                XmlElement DisplayType = doc.CreateElement("DisplayType");
                DisplayType.SetAttribute("value", "");
                DisplayType.SetAttribute("help", "画面显示模式 1-全景模式，2-实时读码模式");
                
                // BaseImageSavePath starts blank, so SetStationAndImagePath refuses to run until a
                // path has been saved through SaveCarmerConfigToFile.
                XmlElement BaseImageSavePath = doc.CreateElement("BaseImageSavePath");
                BaseImageSavePath.SetAttribute("value", "");
                BaseImageSavePath.SetAttribute("help", "全景图存储路径");

                XmlElement ImageSavePath = doc.CreateElement("ImageSavePath");
                ImageSavePath.SetAttribute("value", "");
                ImageSavePath.SetAttribute("help", "面单图存储路径");

                XmlElement FullViewCamSavImgPath = doc.CreateElement("FullViewCamSavImgPath");
                FullViewCamSavImgPath.SetAttribute("value", "");
                FullViewCamSavImgPath.SetAttribute("help", "全景图存储路径");

                XmlElement SaveImgDay = doc.CreateElement("SaveImgDay");
                SaveImgDay.SetAttribute("value", "");
                SaveImgDay.SetAttribute("help", "图片保存日期（天）");

                XmlElement IsUploadImg = doc.CreateElement("IsUploadImg");
                // IsUploadImg is the only image setting with a non-empty default, YES, so uploads
                // start enabled until a save or SetStationAndImagePath changes the value.
                IsUploadImg.SetAttribute("value", "YES");
                IsUploadImg.SetAttribute("help", "是否http上传图片YES上传,NO不上传");

                //AutoSettings数据
                XmlElement AutoSettings = doc.CreateElement("AutoSettings");

                XmlElement DeviceType = doc.CreateElement("DeviceType");
                DeviceType.SetAttribute("value", "");
                DeviceType.SetAttribute("help", "设备类型： 2-一分四，1-其他设备类型");

                XmlElement DrumType = doc.CreateElement("DrumType");
                DrumType.SetAttribute("value", "");
                DrumType.SetAttribute("help", "滚筒类型:1为新华胜，2为中大位置，3中大速度");

                XmlElement CarComIndex = doc.CreateElement("CarComIndex");
                CarComIndex.SetAttribute("value", "");
                CarComIndex.SetAttribute("help", "小车串口COM1，COM2");

                XmlElement TimeSpace = doc.CreateElement("TimeSpace");
                TimeSpace.SetAttribute("value", "");
                TimeSpace.SetAttribute("help", "时间间隔：单位毫秒");

                XmlElement RunningTime = doc.CreateElement("RunningTime");
                RunningTime.SetAttribute("value", ""); ;
                RunningTime.SetAttribute("help", "时间间隔：单位毫秒");

                XmlElement RunningSpeed = doc.CreateElement("RunningSpeed");
                RunningSpeed.SetAttribute("value", "");
                RunningSpeed.SetAttribute("help", "运行时间：单位毫秒");

                XmlElement ChannelOne = doc.CreateElement("ChannelOne");
                ChannelOne.SetAttribute("value", "");
                ChannelOne.SetAttribute("help", "通道1");

                XmlElement ChannelTwo = doc.CreateElement("ChannelTwo");
                ChannelTwo.SetAttribute("value", "");
                ChannelTwo.SetAttribute("help", "通道2");

                XmlElement ChannelThree = doc.CreateElement("ChannelThree");
                ChannelThree.SetAttribute("value", "");
                ChannelThree.SetAttribute("help", "通道3");

                XmlElement ChannelFour = doc.CreateElement("ChannelFour");
                ChannelFour.SetAttribute("value", "");
                ChannelFour.SetAttribute("help", "通道4");

                //自动存图参数
                XmlElement SiteCode = doc.CreateElement("SiteCode");
                // SiteCode and OperationType start empty and are filled only by
                // SetStationAndImagePath; the load and save methods do not touch them.
                SiteCode.SetAttribute("value", "");
                SiteCode.SetAttribute("help", "网点代码");

                XmlElement OperationType = doc.CreateElement("OperationType");
                OperationType.SetAttribute("value", "");
                OperationType.SetAttribute("help", "操作类型");

                // Elements are attached in this order, so a fresh file lists the device
                // descriptors first, then MacAddr, WeightParam, ImageParam, AutoSettings and the
                // two automatic image-saving fields. Lookups elsewhere are by name, and elements
                // added later by GetElement go to the front of Root.
                if (node != null)
                {
                    node.AppendChild(CodeScanSystem);
                    node.AppendChild(FastHandOutputType);
                    node.AppendChild(CrazeScanOutputType);
                    node.AppendChild(BarcodeconnectIP);
                    node.AppendChild(BarcodeconnectPort);

                    // DeviceNum comes first under MacAddr, followed by each slot's High element
                    // and then its Low element.
                    MacAddr.AppendChild(DeviceNum);

                    MacAddr.AppendChild(MacAddrHigh0);
                    MacAddr.AppendChild(MacAddrLow0);

                    MacAddr.AppendChild(MacAddrHigh1);
                    MacAddr.AppendChild(MacAddrLow1);

                    MacAddr.AppendChild(MacAddrHigh2);
                    MacAddr.AppendChild(MacAddrLow2);

                    MacAddr.AppendChild(MacAddrHigh3);
                    MacAddr.AppendChild(MacAddrLow3);

                    MacAddr.AppendChild(MacAddrHigh4);
                    MacAddr.AppendChild(MacAddrLow4);

                    MacAddr.AppendChild(MacAddrHigh5);
                    MacAddr.AppendChild(MacAddrLow5);

                    MacAddr.AppendChild(MacAddrHigh6);
                    MacAddr.AppendChild(MacAddrLow6);

                    MacAddr.AppendChild(MacAddrHigh7);
                    MacAddr.AppendChild(MacAddrLow7);

                    MacAddr.AppendChild(MacAddrHigh8);
                    MacAddr.AppendChild(MacAddrLow8);

                    // MacAddr is appended to Root only after all its children are attached, so the
                    // saved file always has the full set of slots.
                    node.AppendChild(MacAddr);

                    node.AppendChild(WeightParam);
                    WeightParam.AppendChild(ComIndex);
                    WeightParam.AppendChild(Baudrate);

                    node.AppendChild(ImageParam);
                    ImageParam.AppendChild(DisplayType);
                    ImageParam.AppendChild(BaseImageSavePath);
                    ImageParam.AppendChild(ImageSavePath);
                    ImageParam.AppendChild(FullViewCamSavImgPath);
                    ImageParam.AppendChild(SaveImgDay);
                    ImageParam.AppendChild(IsUploadImg);

                    node.AppendChild(AutoSettings);

                    AutoSettings.AppendChild(DeviceType);
                    AutoSettings.AppendChild(DrumType);
                    AutoSettings.AppendChild(CarComIndex);
                    AutoSettings.AppendChild(TimeSpace);
                    AutoSettings.AppendChild(RunningTime);
                    AutoSettings.AppendChild(RunningSpeed);
                    AutoSettings.AppendChild(ChannelOne);
                    AutoSettings.AppendChild(ChannelTwo);
                    AutoSettings.AppendChild(ChannelThree);
                    AutoSettings.AppendChild(ChannelFour);

                    node.AppendChild(SiteCode);
                    node.AppendChild(OperationType);
                }
                // XmlDocument.Save throws if the Config folder does not exist, because this method
                // does not create the folder.
                doc.Save(_carmerConfPath);
            }
        }

        /// <summary>
        /// 根据设置文件设置扫描相机设备，带状态
        /// </summary>
        public ScanDeviceSettings LoadCameraConfigFile()
        {
            // Reads the file into the shared _scanSettingInit and returns that same object.
            // XmlDocument.Load throws when the file is missing, so InitCameraConfigFile is
            // expected to have run first.
            string valueStr = "value";

            //加载配置文件
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(_carmerConfPath);

            // A freshly initialised file has no DeviceSupplier element, so GetElement adds an
            // empty one to the in-memory document. It reads as blank and leaves the default
            // supplier in place. This method never saves, so the file itself stays unchanged.
            string DeviceSupplier = GetElement(xDoc, "DeviceSupplier").GetAttribute(valueStr);
            if (!string.IsNullOrWhiteSpace(DeviceSupplier))
            {
                _scanSettingInit.DeviceSupplier.value = DeviceSupplier;
            }

            // The output types and camera slots are read only when CodeScanSystem has a value.
            // When it is blank the values already held in _scanSettingInit stay, as the comment at
            // the end of this block notes.
            string codeScanSystem = GetElement(xDoc, "CodeScanSystem").GetAttribute(valueStr);
            if (!string.IsNullOrWhiteSpace(codeScanSystem))
            {
                _scanSettingInit.CodeScanSystem.value = codeScanSystem;

                XmlElement fastHandOutput = GetElement(xDoc, "FastHandOutputType");
                _scanSettingInit.FastHandOutputType.value = fastHandOutput.GetAttribute(valueStr);

                XmlElement crazeScanOutput = GetElement(xDoc, "CrazeScanOutputType");
                _scanSettingInit.CrazeScanOutputType.value = crazeScanOutput.GetAttribute(valueStr);

                //MacAddr
                XmlElement MacAddr = GetElement(xDoc, "MacAddr");

                XmlElement DeviceNum = GetElementByElement(xDoc, MacAddr, "DeviceNum");
                _scanSettingInit.MacAddr.DeviceNum.value = DeviceNum.GetAttribute(valueStr);//value是设备数量

                int i = 0;
                // A blank or non-numeric count leaves i at 0, and the loop reads nothing. E.g. "2"
                // reads slots 0 and 1, while a count above 9 reaches slots that
                // GetElementByElement creates empty in memory.
                int.TryParse(_scanSettingInit.MacAddr.DeviceNum.value, out i);
                _scanSettingInit.MacAddr.MacAddrInfos.Clear();
                //按设备数量读取每个设备的配置
                for (int index = 0; index < i; index++)
                {
                    XmlElement MacAddrHighElement = GetElementByElement(xDoc, MacAddr, "MacAddrHigh"+ index.ToString());
                    XmlElement MacAddrLowElement = GetElementByElement(xDoc, MacAddr, "MacAddrLow" + index.ToString());

                    // CameraType and DisplayName come from the High element only; the Low element
                    // contributes just its value.
                    MacAddrInfo macAddrInfo = new MacAddrInfo()
                    {
                        CameraType = MacAddrHighElement.GetAttribute("CameraType"),
                        DisplayName = MacAddrHighElement.GetAttribute("DisplayName"),
                        MacAddrHigh = new ValueAndHelp() { value = MacAddrHighElement.GetAttribute(valueStr) },
                        MacAddrLow = new ValueAndHelp() { value = MacAddrLowElement.GetAttribute(valueStr) }
                    };

                    // The list was emptied above, so a second load on the same object holds only
                    // the cameras in the file.
                    _scanSettingInit.MacAddr.MacAddrInfos.Add(macAddrInfo);
                }

            }//codeScanSystem为空以xml里边的状态为准

            // The sections below are read whatever CodeScanSystem holds. Any missing section or
            // child is created empty in memory and read as blank, overwriting the default in the
            // settings object.
            XmlElement WeightParam = GetElement(xDoc, "WeightParam");

            XmlElement ComIndex = GetElementByElement(xDoc, WeightParam, "ComIndex");
            _scanSettingInit.WeightParam.ComIndex.value = ComIndex.GetAttribute(valueStr);//value: 串口号

            XmlElement Baudrate = GetElementByElement(xDoc, WeightParam, "Baudrate");
            _scanSettingInit.WeightParam.Baudrate.value = Baudrate.GetAttribute(valueStr);//value: 波特率

            XmlElement ImageParam = GetElement(xDoc, "ImageParam");

            // Only the base path is loaded from ImageParam. The per-operation ImageSavePath and
            // FullViewCamSavImgPath are not copied into the settings object, and neither are
            // SiteCode and OperationType.
            XmlElement BaseImageSavePath = GetElementByElement(xDoc, ImageParam, "BaseImageSavePath");
            _scanSettingInit.ImageParam.BaseImageSavePath.value = BaseImageSavePath.GetAttribute(valueStr);

            XmlElement SaveImgDay = GetElementByElement(xDoc, ImageParam, "SaveImgDay");
            _scanSettingInit.ImageParam.SaveImgDay.value = SaveImgDay.GetAttribute(valueStr);

            XmlElement IsUploadImg = GetElementByElement(xDoc, ImageParam, "IsUploadImg");
            _scanSettingInit.ImageParam.IsUploadImg.value = IsUploadImg.GetAttribute(valueStr);

            XmlElement DisplayType = GetElementByElement(xDoc, ImageParam, "DisplayType");
            _scanSettingInit.ImageParam.DisplayType.value = DisplayType.GetAttribute(valueStr);

            XmlElement AutoSettings = GetElement(xDoc, "AutoSettings");

            XmlElement DeviceType = GetElementByElement(xDoc, AutoSettings, "DeviceType");
            _scanSettingInit.AutoSetting.DeviceType.value = DeviceType.GetAttribute(valueStr);//value:设备类型 1-其他设备类型  2-一分四

            XmlElement DrumType = GetElementByElement(xDoc, AutoSettings, "DrumType");
            _scanSettingInit.AutoSetting.DrumType.value = DrumType.GetAttribute(valueStr);//滚筒类型 1-新华胜

            XmlElement CarComIndex = GetElementByElement(xDoc, AutoSettings, "CarComIndex");
            _scanSettingInit.AutoSetting.CarComIndex.value = CarComIndex.GetAttribute(valueStr);//小车串口 value:COM1，COM2

            XmlElement TimeSpace = GetElementByElement(xDoc, AutoSettings, "TimeSpace");
            _scanSettingInit.AutoSetting.TimeSpace.value = TimeSpace.GetAttribute(valueStr);//value 时间间隔：单位毫秒

            XmlElement RunningTime = GetElementByElement(xDoc, AutoSettings, "RunningTime");
            _scanSettingInit.AutoSetting.RunningTime.value = RunningTime.GetAttribute(valueStr);//value 运行时间：单位毫秒

            XmlElement RunningSpeed = GetElementByElement(xDoc, AutoSettings, "RunningSpeed");
            _scanSettingInit.AutoSetting.RunningSpeed.value = RunningSpeed.GetAttribute(valueStr);//value 运行速度
   
            XmlElement ChannelOne = GetElementByElement(xDoc, AutoSettings, "ChannelOne");
            _scanSettingInit.AutoSetting.ChannelOne.value = ChannelOne.GetAttribute(valueStr);

            XmlElement ChannelTwo = GetElementByElement(xDoc, AutoSettings, "ChannelTwo");
            _scanSettingInit.AutoSetting.ChannelTwo.value = ChannelTwo.GetAttribute(valueStr);

            XmlElement ChannelThree = GetElementByElement(xDoc, AutoSettings, "ChannelThree");
            _scanSettingInit.AutoSetting.ChannelThree.value = ChannelThree.GetAttribute(valueStr);

            XmlElement ChannelFour = GetElementByElement(xDoc, AutoSettings, "ChannelFour");
            _scanSettingInit.AutoSetting.ChannelFour.value = ChannelFour.GetAttribute(valueStr);

            // The returned reference is the field itself, so changes the caller makes are visible
            // to this class, for example when a later InitCameraConfigFile call reads its
            // descriptors.
            return _scanSettingInit;
        }
        /// <summary>
        /// Copies a descriptor's metadata onto an element. The bool flags are written with
        /// bool.ToString, giving "True" or "False". No value attribute is set, so it stays absent
        /// until SaveCarmerConfigToFile writes one.
        /// </summary>
        private void BuildDeviceInfoElementAttr(XmlElement deviceelem, ScanDeviceInfo info)
        {
            string NameStr = "Name";
            string eNameStr = "EName";
            string structName = "StructName";
            string valueType = "valueType";
            string isForce = "IsForce";
            string isShow = "IsShow";
            string accessMode = "AccessMode";

            deviceelem.SetAttribute(NameStr, info.Name);
            deviceelem.SetAttribute(eNameStr, info.EName);
            deviceelem.SetAttribute(structName, info.StructName);
            deviceelem.SetAttribute(valueType, info.valueType);
            deviceelem.SetAttribute(isForce, info.IsForce.ToString());
            deviceelem.SetAttribute(isShow, info.IsShow.ToString());
            deviceelem.SetAttribute(accessMode, info.AccessMode);
        }

        /// <summary>
        /// Writes a fixed descriptor with a hard-coded default value. It does not read
        /// _scanSettingInit, so changing this default means editing the literal here.
        /// </summary>
        private void BuildBarcodeConnectIP(XmlElement deviceelem)
        {
            deviceelem.SetAttribute("Name", "BarcodeconnectIP");
            deviceelem.SetAttribute("value", "127.0.0.1");
            deviceelem.SetAttribute("EName", "BarcodeconnectIP");
            deviceelem.SetAttribute("StructName", "BarcodeconnectIP");
            deviceelem.SetAttribute("valueType", "string");
            deviceelem.SetAttribute("IsForce", "false");
            deviceelem.SetAttribute("IsShow", "true");
            deviceelem.SetAttribute("AccessMode", "RW");
        }

        /// <summary>
        /// Sets the port element's descriptor and default value as fixed literals, independent of
        /// _scanSettingInit.
        /// </summary>
        private void BuildBarcodeConnectPort(XmlElement deviceelem)
        {
            deviceelem.SetAttribute("Name", "BarcodeconnectPort");
            deviceelem.SetAttribute("value", "50011");
            deviceelem.SetAttribute("EName", "BarcodeconnectPort");
            deviceelem.SetAttribute("structName", "BarcodeconnectPort");
            deviceelem.SetAttribute("valueType", "string");
            deviceelem.SetAttribute("isForce", "false");
            deviceelem.SetAttribute("isShow", "true");
            deviceelem.SetAttribute("accessMode", "RW");
        }

        /// <summary>
        /// 保存各个设备的配置到配置文件
        /// </summary>
        /// <param name="_scanSetting"></param>
        public void SaveCarmerConfigToFile(ScanDeviceSettings _scanSetting)
        {
            XmlDocument xDoc = new XmlDocument();
            //给属性value赋值
            string valueStr = "value";
            string CameraTypeStr = "CameraType";
            string NameStr = "Name";
            string eNameStr = "EName";
            string structName = "StructName";
            string valueType = "valueType";
            string isForce = "IsForce";
            string isShow = "IsShow";
            string accessMode = "AccessMode";
            string helpStr = "help";
            
            // Loads the current file and changes only the sections whose key value is non-empty,
            // so a blank field in _scanSetting keeps the file's existing value instead of clearing
            // it. XmlDocument.Load throws when the file is missing.
            xDoc.Load(_carmerConfPath);

            // DeviceSupplier is written only when set; if the element is absent, GetElement adds
            // it at the front of Root.
            if (!string.IsNullOrEmpty(_scanSetting.DeviceSupplier.value))
            {
                XmlElement ene = GetElement(xDoc, "DeviceSupplier");
                ene.SetAttribute("value", _scanSetting.DeviceSupplier.value);
                ene.SetAttribute("help", "设备厂商");
            }

            if (!string.IsNullOrEmpty(_scanSetting.CodeScanSystem.value))
            {
                XmlElement ene = GetElement(xDoc, "CodeScanSystem");
                ene.SetAttribute(NameStr, _scanSetting.CodeScanSystem.Name);
                ene.SetAttribute(valueStr, _scanSetting.CodeScanSystem.value);
                ene.SetAttribute(eNameStr, _scanSetting.CodeScanSystem.EName);
                ene.SetAttribute(structName, _scanSetting.CodeScanSystem.StructName);
                ene.SetAttribute(valueType, _scanSetting.CodeScanSystem.valueType);
                ene.SetAttribute(isForce, _scanSetting.CodeScanSystem.IsForce.ToString());
                ene.SetAttribute(isShow, _scanSetting.CodeScanSystem.IsShow.ToString());
                ene.SetAttribute(accessMode, _scanSetting.CodeScanSystem.AccessMode);

                // Only the output type that belongs to the chosen system is written. "1" updates
                // FastHandOutputType, "3" updates CrazeScanOutputType, and any other value, e.g.
                // "2", updates neither, so both keep what the file held.
                if(_scanSetting.CodeScanSystem.value == "1")
                {
                    XmlElement eneHandOutput = GetElement(xDoc, "FastHandOutputType");
                    eneHandOutput.SetAttribute(NameStr, _scanSetting.FastHandOutputType.Name);
                    eneHandOutput.SetAttribute(valueStr, _scanSetting.FastHandOutputType.value);
                    eneHandOutput.SetAttribute(eNameStr, _scanSetting.FastHandOutputType.EName);
                    eneHandOutput.SetAttribute(structName, _scanSetting.FastHandOutputType.StructName);
                    eneHandOutput.SetAttribute(valueType, _scanSetting.FastHandOutputType.valueType);
                    eneHandOutput.SetAttribute(isForce, _scanSetting.FastHandOutputType.IsForce.ToString());
                    eneHandOutput.SetAttribute(isShow, _scanSetting.FastHandOutputType.IsShow.ToString());
                    eneHandOutput.SetAttribute(accessMode, _scanSetting.FastHandOutputType.AccessMode);

                }else if(_scanSetting.CodeScanSystem.value == "3")
                {
                    XmlElement eneCrazeScanOutput = GetElement(xDoc, "CrazeScanOutputType");
                    eneCrazeScanOutput.SetAttribute(NameStr, _scanSetting.CrazeScanOutputType.Name);
                    eneCrazeScanOutput.SetAttribute(valueStr, _scanSetting.CrazeScanOutputType.value);
                    eneCrazeScanOutput.SetAttribute(eNameStr, _scanSetting.CrazeScanOutputType.EName);
                    eneCrazeScanOutput.SetAttribute(structName, _scanSetting.CrazeScanOutputType.StructName);
                    eneCrazeScanOutput.SetAttribute(valueType, _scanSetting.CrazeScanOutputType.valueType);
                    eneCrazeScanOutput.SetAttribute(isForce, _scanSetting.CrazeScanOutputType.IsForce.ToString());
                    eneCrazeScanOutput.SetAttribute(isShow, _scanSetting.CrazeScanOutputType.IsShow.ToString());
                    eneCrazeScanOutput.SetAttribute(accessMode, _scanSetting.CrazeScanOutputType.AccessMode);

                }
            }//设备类型为空以xml里边的状态为准
            
            int i = 0;
            // Camera slots are written only when DeviceNum parses to more than 0 and the list has
            // entries; a null list makes the ?. comparison false. The loop runs over list.Count,
            // not the parsed count, so DeviceNum "2" with three entries writes slots 0, 1 and 2.
            int.TryParse(_scanSetting.MacAddr.DeviceNum.value, out i);
            var list = _scanSetting.MacAddr.MacAddrInfos;
            if (i > 0 && list?.Count > 0)
            {
                XmlElement ene = GetElement(xDoc, "MacAddr");
                GetElementByElement(xDoc, ene, "DeviceNum").SetAttribute(valueStr, _scanSetting.MacAddr.DeviceNum.value);

                for (int index = 0; index < list.Count; index++)
                {
                    // Slots beyond the pre-created nine are created on demand. Slots past the list
                    // length are not touched, so their old values stay in the file.
                    XmlElement MacAddrHighElement = GetElementByElement(xDoc, ene, "MacAddrHigh" + index.ToString());
                    XmlElement MacAddrLowElement = GetElementByElement(xDoc, ene, "MacAddrLow" + index.ToString());

                    // Each slot's High and Low elements both receive the entry's CameraType and
                    // DisplayName, and loading reads them back from the High element.
                    MacAddrHighElement.SetAttribute(valueStr, list[index].MacAddrHigh.value);
                    MacAddrHighElement.SetAttribute(CameraTypeStr, list[index].CameraType);
                    MacAddrHighElement.SetAttribute(helpStr, list[index].MacAddrHigh.help);
                    MacAddrHighElement.SetAttribute("DisplayName", list[index].DisplayName);

                    MacAddrLowElement.SetAttribute(valueStr, list[index].MacAddrLow.value);
                    MacAddrLowElement.SetAttribute(CameraTypeStr, list[index].CameraType);
                    MacAddrLowElement.SetAttribute(helpStr, list[index].MacAddrLow.help);
                    MacAddrLowElement.SetAttribute("DisplayName", list[index].DisplayName);
                }
            }
            
            // The serial section depends on ComIndex alone. Once ComIndex is set, Baudrate is
            // written as well, even when it is blank.
            if (!string.IsNullOrEmpty(_scanSetting.WeightParam.ComIndex.value))
            {
                XmlElement ene = GetElement(xDoc, "WeightParam");

                XmlElement CameraPictureSavePathEle = GetElementByElement(xDoc, ene, "ComIndex");
                CameraPictureSavePathEle.SetAttribute(valueStr, _scanSetting.WeightParam.ComIndex.value);
                CameraPictureSavePathEle.SetAttribute(helpStr, _scanSetting.WeightParam.ComIndex.help);

                XmlElement SaveImgDayEle = GetElementByElement(xDoc, ene, "Baudrate");
                SaveImgDayEle.SetAttribute(valueStr, _scanSetting.WeightParam.Baudrate.value);
                SaveImgDayEle.SetAttribute(helpStr, _scanSetting.WeightParam.Baudrate.help);
            }

            // The image section depends on DisplayType. Once it is set, the base path, retention
            // days and upload flag are written as given, so an empty base path here clears the
            // stored one.
            if (!string.IsNullOrEmpty(_scanSetting.ImageParam.DisplayType.value))
            {
                XmlElement ene = GetElement(xDoc, "ImageParam");

                XmlElement BaseImageSavePathEle = GetElementByElement(xDoc, ene, "BaseImageSavePath");
                BaseImageSavePathEle.SetAttribute(valueStr, _scanSetting.ImageParam.BaseImageSavePath.value);
                BaseImageSavePathEle.SetAttribute(helpStr, _scanSetting.ImageParam.BaseImageSavePath.help);

                XmlElement SaveImgDayEle = GetElementByElement(xDoc, ene, "SaveImgDay");
                SaveImgDayEle.SetAttribute(valueStr, _scanSetting.ImageParam.SaveImgDay.value);
                SaveImgDayEle.SetAttribute(helpStr, _scanSetting.ImageParam.SaveImgDay.help);

                XmlElement IsUploadImgEle = GetElementByElement(xDoc, ene, "IsUploadImg");
                IsUploadImgEle.SetAttribute(valueStr, _scanSetting.ImageParam.IsUploadImg.value);
                IsUploadImgEle.SetAttribute(helpStr, _scanSetting.ImageParam.IsUploadImg.help);

                XmlElement DisplayTypeEle = GetElementByElement(xDoc, ene, "DisplayType");
                DisplayTypeEle.SetAttribute(valueStr, _scanSetting.ImageParam.DisplayType.value);
                DisplayTypeEle.SetAttribute(helpStr, _scanSetting.ImageParam.DisplayType.help);
            }

            // The AutoSettings section is written only when DeviceType is set, and then all ten of
            // its fields are written together, blank or not.
            if (!string.IsNullOrEmpty(_scanSetting.AutoSetting.DeviceType.value)) {
                XmlElement ene = GetElement(xDoc, "AutoSettings");

                XmlElement DeviceTypeEle = GetElementByElement(xDoc, ene, "DeviceType");
                DeviceTypeEle.SetAttribute(valueStr, _scanSetting.AutoSetting.DeviceType.value);
                DeviceTypeEle.SetAttribute(helpStr, _scanSetting.AutoSetting.DeviceType.help);

                XmlElement DrumTypeEle = GetElementByElement(xDoc, ene, "DrumType");
                DrumTypeEle.SetAttribute(valueStr, _scanSetting.AutoSetting.DrumType.value);
                DrumTypeEle.SetAttribute(helpStr, _scanSetting.AutoSetting.DrumType.help);

                XmlElement CarComIndexEle = GetElementByElement(xDoc, ene, "CarComIndex");
                CarComIndexEle.SetAttribute(valueStr, _scanSetting.AutoSetting.CarComIndex.value);
                CarComIndexEle.SetAttribute(helpStr, _scanSetting.AutoSetting.CarComIndex.help);

                XmlElement TimeSpaceEle = GetElementByElement(xDoc, ene, "TimeSpace");
                TimeSpaceEle.SetAttribute(valueStr, _scanSetting.AutoSetting.TimeSpace.value);
                TimeSpaceEle.SetAttribute(helpStr, _scanSetting.AutoSetting.TimeSpace.help);

                XmlElement RunningTimeEle = GetElementByElement(xDoc, ene, "RunningTime");
                RunningTimeEle.SetAttribute(valueStr, _scanSetting.AutoSetting.RunningTime.value);
                RunningTimeEle.SetAttribute(helpStr, _scanSetting.AutoSetting.RunningTime.help);

                XmlElement RunningSpeedEle = GetElementByElement(xDoc, ene, "RunningSpeed");
                RunningSpeedEle.SetAttribute(valueStr, _scanSetting.AutoSetting.RunningSpeed.value);
                RunningSpeedEle.SetAttribute(helpStr, _scanSetting.AutoSetting.RunningSpeed.help);

                XmlElement ChannelOneEle = GetElementByElement(xDoc, ene, "ChannelOne");
                ChannelOneEle.SetAttribute(valueStr, _scanSetting.AutoSetting.ChannelOne.value);
                ChannelOneEle.SetAttribute(helpStr, _scanSetting.AutoSetting.ChannelOne.help);

                XmlElement ChannelTwoEle = GetElementByElement(xDoc, ene, "ChannelTwo");
                ChannelTwoEle.SetAttribute(valueStr, _scanSetting.AutoSetting.ChannelTwo.value);
                ChannelTwoEle.SetAttribute(helpStr, _scanSetting.AutoSetting.ChannelTwo.help);

                XmlElement ChannelThreeEle = GetElementByElement(xDoc, ene, "ChannelThree");
                ChannelThreeEle.SetAttribute(valueStr, _scanSetting.AutoSetting.ChannelThree.value);
                ChannelThreeEle.SetAttribute(helpStr, _scanSetting.AutoSetting.ChannelThree.help);

                XmlElement ChannelFourEle = GetElementByElement(xDoc, ene, "ChannelFour");
                ChannelFourEle.SetAttribute(valueStr, _scanSetting.AutoSetting.ChannelFour.value);
                ChannelFourEle.SetAttribute(helpStr, _scanSetting.AutoSetting.ChannelFour.help);

            }
            // One save at the end writes every change at once, so an exception partway through
            // leaves the file as it was.
            xDoc.Save(_carmerConfPath);
        }

        /// <summary>
        /// 获取节点路径
        /// </summary>
        /// <param name="SettingDoc"></param>
        /// <param name="NodeName">节点名称</param>
        /// <returns>节点元素</returns>
        public XmlElement GetElement(XmlDocument SettingDoc, string NodeName)
        {
            // Looks up a direct child of Root by name. If it is absent, an empty element is
            // created and inserted as Root's first child, so an element is returned whenever the
            // document has a root; with no root the result is null.
            XmlElement rootNode = SettingDoc.DocumentElement;
            if (rootNode != null)
            {
                // NodeName is evaluated as an XPath expression relative to Root, so it must be a
                // plain element name. When duplicates exist, the first one in document order is
                // returned.
                XmlNode xmlNodeElement = rootNode.SelectSingleNode(NodeName);
                if (xmlNodeElement == null)
                {
                    XmlElement elem = SettingDoc.CreateElement(NodeName);
                    rootNode.InsertBefore(elem, rootNode.FirstChild);
                    xmlNodeElement = rootNode.SelectSingleNode(NodeName);
                }
                return (XmlElement)xmlNodeElement;
            }
            else return null;
        }

        /// <summary>
        /// 获取节点下面路径
        /// </summary>
        /// <param name="SettingDoc"></param>
        /// <param name="xmlNodeElement">上一级元素</param>
        /// <param name="NodeName">需要获取值的节点名称</param>
        /// <returns></returns>
        public XmlElement GetElementByElement(XmlDocument SettingDoc, XmlElement xmlNodeElement, string NodeName)
        {
            // Applies the same find-or-create rule one level down. The child is searched under the
            // given parent, and a new empty element is inserted as that parent's first child. The
            // parent must not be null.
            XmlNode resXmlNodeElement = xmlNodeElement.SelectSingleNode(NodeName);
            if (resXmlNodeElement == null)
            {
                XmlElement elem = SettingDoc.CreateElement(NodeName);
                xmlNodeElement.InsertBefore(elem, xmlNodeElement.FirstChild);
                resXmlNodeElement = xmlNodeElement.SelectSingleNode(NodeName);
            }
            return (XmlElement)resXmlNodeElement;
        }

        /// <summary>
        /// 获取磁盘是否有存储空间
        /// </summary>
        public static long IsCanLogin(string str_HardDiskName)
        {
            long freeSpace = 0;
            // The root is compared in the form DriveInfo.Name takes ("D:\", or "/" on Unix). The
            // comparison is case-sensitive, so "d:\" matches no drive and the result stays 0.
            //定义一个DriveInfo对象,用于判断判断驱动器属性的类
            DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
            foreach (DriveInfo drive in drives)
            {

                if (drive.Name == str_HardDiskName)
                {
                    // Integer division truncates to whole gigabytes, e.g. 5.9 GB free gives 5 and
                    // 4.99 GB gives 4. TotalFreeSpace counts all free space on the drive, not only
                    // the share available to the current user.
                    freeSpace = drive.TotalFreeSpace / (1024 * 1024 * 1024);
                }
            }
            // Returns 0 both for a full drive and for a letter that matched no drive, so callers
            // cannot tell the two cases apart.
            return freeSpace;
        }
    }
}

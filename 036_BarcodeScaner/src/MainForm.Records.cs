/*
 * Upgrades the device XML config at startup, merges partial parcel results into a shared list and
 * writes finished parcels to CSV files, and hands messages to the UI, log, popup window and TCP
 * clients. initLogisicBaseChangeCfg loads the config, removes obsolete entries, adds defaults and
 * renames attributes. When NewYTInfo is enabled it applies overrides from _YtConfig and
 * GlobalInfo, then sets the isKuangSao and Had3DCamera flags, corrects out-of-range values and
 * saves. updateExcelDataList and the writeExcel loop share _excelDataList under locker: updates
 * accumulate flags on matching items, and writeExcel flushes items marked complete. Status
 * callbacks and GEENKDW writes are marshalled onto the form's UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using AuxiliaryPlugin;
using GEENKDW;

namespace BarcodeScaner
{
    public partial class MainForm : Form
    {
        #region 方法
        /// <summary>
        /// The order matters. LoadXml must run first because every later GlobalFunction call edits
        /// that loaded document, and SaveXml at the end writes it back. Everything sits in one try
        /// block, so an exception at any step jumps to the catch and skips SaveXml; edits made
        /// before the failure are then not written to the file by this method.
        /// </summary>
        private void initLogisicBaseChangeCfg()
        {
             try{
				GlobalFunction.LoadXml(@".\Cfg\LogisticsBase.cfg");
			    // DeleteNode calls take a parent path and a child name, while DeleteNodeCharacter
			    // calls take a full node path and a name on that node.
			    GlobalFunction.DeleteNode("Cfgs/ImageAcqCfg", "Dir");                               //删除字节：音无用节点，相机IP地址
			    GlobalFunction.DeleteNode("Cfgs/CodeFilterCfg", "OutputCtrl");                      //删除节点：后处理无用节点
			    GlobalFunction.DeleteNode("Cfgs", "OutputCfg");                                     //删除节点：输出相关设置（如触发输出，聚光灯信号触发）,后处理无用节点
			    GlobalFunction.DeleteNode("Cfgs/OtherCfg", "CaptureImage");                         //删除节点：音头返回的图片进行ftp上传
			    GlobalFunction.DeleteNode("Cfgs/OtherCfg", "DevID");                                //删除节点：无意义设置，映射DeviceID
			    GlobalFunction.DeleteNode("Cfgs/OtherCfg", "RealBarcode");                          //删除节点：真实条码映射设置
			    GlobalFunction.DeleteNode("Cfgs/ExpertCfg", "DoubleRunMode");                       //删除节点：已经没有该功能
			    GlobalFunction.DeleteNode("Cfgs/ExpertCfg", "VeriCode");                            //删除节点：已经没有该功能
			    GlobalFunction.DeleteNodeCharacter("Cfgs/WeightCfg/WeightProtocol", "abTimeout");   //删除节点: 重量触发超时时间
			    GlobalFunction.DeleteNodeCharacter("Cfgs/OtherCfg/SaveImage", "path");              //删除节点：已经没有该功能
			    GlobalFunction.DeleteNodeCharacter("Cfgs/ExpertCfg/Volume", "runAfterCode");        //删除节点：已经没有该功能
			    GlobalFunction.DeleteNodeCharacter("Cfgs/ExpertCfg/Volume", "trigger");             //删除节点：已经没有该功能
			    GlobalFunction.DeleteNodeCharacter("Cfgs/ExpertCfg/Volume", "abTimeout");            //删除节点：已经没有该功能

			    //工控相机相关配置
			    GlobalFunction.AddNode("Cfgs/ImageAcqCfg", "ImageAcq", "mode", "5");                 //相机工作模式
			    	// These attributes target the ImageAcq node named in the AddNode call just
			    	// above, so that node's path must be in place before they are added.
			    	GlobalFunction.AddXmlAttribute("Cfgs/ImageAcqCfg/ImageAcq", "num", "11");                  //相机相机个数
			    	GlobalFunction.AddXmlAttribute("Cfgs/ImageAcqCfg/ImageAcq", "interPacketTimeout", "20");   //相机一帧内超时时间
			    	GlobalFunction.AddXmlAttribute("Cfgs/ImageAcqCfg/ImageAcq", "cameraTimeout", "260");        //一帧Timeout时间  
			    	GlobalFunction.AddXmlAttribute("Cfgs/ImageAcqCfg/ImageAcq", "handleResultDelayTime", "200"); //相邻两帧超时时间

			    
                // The mode and triggerMode written here as defaults are the same pair read back
                // later to decide GlobalInfo.isKuangSao; mode "0" with triggerMode "1" does not
                // set it.
                GlobalFunction.AddNode("Cfgs/ImageAcqCfg", "ReadCodeMode", "mode", "0");               //输送工作模式
			    	GlobalFunction.AddXmlAttribute("Cfgs/ImageAcqCfg/ReadCodeMode", "cacheSize", "3");         //输送结果处理个数
			    	GlobalFunction.AddXmlAttribute("Cfgs/ImageAcqCfg/ReadCodeMode", "triggerMode", "1");       //输送触发方式
			    	GlobalFunction.AddXmlAttribute("Cfgs/ImageAcqCfg/ReadCodeMode", "lineDebounceAbsTime", "30000"); //防抖时间
			    
			   //冲洗工作模式初始化
                GlobalFunction.AddXmlAttribute("Cfgs/ImageAcqCfg/SmartCamera", "mode", "0");
                // No AddNode precedes these calls, so they target a SmartCamera node path under
                // ImageAcqCfg directly.
                GlobalFunction.AddXmlAttribute("Cfgs/ImageAcqCfg/SmartCamera", "TriggerType", "3");
                GlobalFunction.AddXmlAttribute("Cfgs/ImageAcqCfg/SmartCamera", "TriggerSource", "1");
                GlobalFunction.AddXmlAttribute("Cfgs/ImageAcqCfg/SmartCamera", "WorkMode", "1");
                GlobalFunction.AddXmlAttribute("Cfgs/ImageAcqCfg/SmartCamera", "MultiFrameGroup", "2");

                //冲洗工作模式初始化
                GlobalFunction.AddNode("Cfgs/ImageAcqCfg", "CustomerMode", "mode", "0");
			    
			    // Dump control is written with enable "1", unlike the surrounding feature nodes,
			    // which default to "0".
			    GlobalFunction.AddNode("Cfgs/OtherCfg", "DumpControl", "enable", "1"); //音频dump数据
			    	
                // Of the save-image switches only enableBmp defaults to "1". Each other switch
                // defaults to "0" and is paired with its own relative save folder.
                GlobalFunction.AddXmlAttribute("Cfgs/OtherCfg/SaveImage", "enableBmp", "1");        //保存图像功能的按钮
			    	GlobalFunction.AddXmlAttribute("Cfgs/OtherCfg/SaveImage", "enableNormal", "0");     //正常保存图像功能链接
			    	GlobalFunction.AddXmlAttribute("Cfgs/OtherCfg/SaveImage", "saveNormalPath", "./SaveNormalImages/");
			    	GlobalFunction.AddXmlAttribute("Cfgs/OtherCfg/SaveImage", "enableNoread", "0");     //漏条码保存图像功能的链接
			    	GlobalFunction.AddXmlAttribute("Cfgs/OtherCfg/SaveImage", "saveNoreadPath", "./SaveNoreadImages/");
			    	GlobalFunction.AddXmlAttribute("Cfgs/OtherCfg/SaveImage", "enableMulti", "0");      //多条码保存图像功能链接
			    	GlobalFunction.AddXmlAttribute("Cfgs/OtherCfg/SaveImage", "saveMultiPath", "./SaveMultiImages/");
			    	GlobalFunction.AddXmlAttribute("Cfgs/OtherCfg/SaveImage", "enableSmartNoread", "0");//空盒拍照保存功能链接
			    	GlobalFunction.AddXmlAttribute("Cfgs/OtherCfg/SaveImage", "saveSmartNoreadPath", "./SaveSmartNoreadImages/");
			    	
			    
			    // Image merging defaults to off. Only the isNorrarelIpc branch further down enables it
			    // and stores a key.
			    GlobalFunction.AddNode("Cfgs/OtherCfg", "CombIPCAndBarcodes", "enable", "0"); //图片合成功能
			    	GlobalFunction.AddXmlAttribute("Cfgs/OtherCfg/CombIPCAndBarcodes", "path", "./MergedImages/");       //图像存储路径
			    	GlobalFunction.AddXmlAttribute("Cfgs/OtherCfg/CombIPCAndBarcodes", "ip", "10.10.10.10");             //图像服务器IP
			    	GlobalFunction.AddXmlAttribute("Cfgs/OtherCfg/CombIPCAndBarcodes", "delayTime", "1360");              //图片服务器返回时间   
			    	GlobalFunction.AddXmlAttribute("Cfgs/OtherCfg/CombIPCAndBarcodes", "wZoom", "1");                   //正常1 X方向缩放系数
			    	GlobalFunction.AddXmlAttribute("Cfgs/OtherCfg/CombIPCAndBarcodes", "hZoom", "1");                   //正常1 Y方向缩放系数
			    	// The four expansion factors are stored as decimal strings, not integers.
			    	GlobalFunction.AddXmlAttribute("Cfgs/OtherCfg/CombIPCAndBarcodes", "exUp", "0.6");                   //扩展像素值是圆形上下左右四个方向的像素值
			    	GlobalFunction.AddXmlAttribute("Cfgs/OtherCfg/CombIPCAndBarcodes", "exDown", "0.7");
			    	GlobalFunction.AddXmlAttribute("Cfgs/OtherCfg/CombIPCAndBarcodes", "exLeft", "0.1");
			    	GlobalFunction.AddXmlAttribute("Cfgs/OtherCfg/CombIPCAndBarcodes", "exRight", "0.1");
			    
			    // The AlgorithmSizeMode node goes under ExpertCfg, but the attributes that follow
			    // go on the separate ExpertCfg/BarCode node.
			    GlobalFunction.AddNode("Cfgs/ExpertCfg", "AlgorithmSizeMode", "enable", "0");          //分拣机本地大小包
			    	GlobalFunction.AddXmlAttribute("Cfgs/ExpertCfg/BarCode", "checkSumITF25", "0");        //checkSumITF25去掉之后的参数
			    	GlobalFunction.AddXmlAttribute("Cfgs/ExpertCfg/BarCode", "checkSumCode39", "0");       //checkSumCode39去掉之后的参数
			    	GlobalFunction.AddXmlAttribute("Cfgs/ExpertCfg/BarCode", "sizeMinWidth", "50");        //去掉条码阈值大小
			    	GlobalFunction.AddXmlAttribute("Cfgs/ExpertCfg/BarCode", "sizeMaxWidth", "5000");
			    	GlobalFunction.AddXmlAttribute("Cfgs/ExpertCfg/BarCode", "sizeMinHeight", "10");
			    	GlobalFunction.AddXmlAttribute("Cfgs/ExpertCfg/BarCode", "sizeMaxHeight", "5000");
			    	GlobalFunction.AddXmlAttribute("Cfgs/ExpertCfg/BarCode", "max1DCodeNum", "10");        //反光板条码数
			    	GlobalFunction.AddXmlAttribute("Cfgs/ExpertCfg/BarCode", "maxBarcodeWidth", "500");  //正常500减小到30
			    
			    // Each setNodeAttributeName call passes a node path, an old attribute name and a
			    // new one, moving older attribute names to the names read elsewhere.
			    GlobalFunction.setNodeAttributeName("Cfgs/WeightCfg/CommCfg", "port", "portNum");      //修改称属性
			    GlobalFunction.setNodeAttributeName("Cfgs/WeightCfg/CommCfg", "baudrate", "baudRate");
			    GlobalFunction.setNodeAttributeName("Cfgs/WeightCfg/CommCfg", "datasize", "dataBit");
			    GlobalFunction.setNodeAttributeName("Cfgs/WeightCfg/CommCfg", "parity", "dataParity");
			    GlobalFunction.setNodeAttributeName("Cfgs/WeightCfg/CommCfg", "stopbit", "stopBit");
			    GlobalFunction.setNodeAttributeName("Cfgs/ExpertCfg/BarCode", "type", "codeType");
			    GlobalFunction.setNodeAttributeName("Cfgs/ExpertCfg/BarCode", "maxcodenum", "codeNum");//新版属性 原来 codeNum mayCodeNum
			    GlobalFunction.setNodeAttributeName("Cfgs/ExpertCfg/BarCode", "maxcodenum", "maxCodeNum");
			    GlobalFunction.setNodeAttributeName("Cfgs/ExpertCfg/BarCode", "imageW", "imgWidth");
			    GlobalFunction.setNodeAttributeName("Cfgs/ExpertCfg/BarCode", "imageH", "imgHeight");
			    GlobalFunction.setNodeAttributeName("Cfgs/ExpertCfg/Volume", "segmentationMethod", "barcodeBalanceLevel");
			    
			    //圆通有关的配置
			    if (_config.NewYTInfo.enable == "1" && _YtConfig != null)
			    {
					    // int.TryParse leaves 0 for an empty or non-numeric DeviceNum, so no case
					    // below matches and the rest of the method still runs.
					    int nCamNum;
					    int.TryParse(_YtConfig.MacAddr.DeviceNum.value, out nCamNum);
					    switch (nCamNum)
					    {
					        case 1:
					            string sRet1 = _YtConfig.MacAddr.MacAddrHigh0.value;
					            break;
					        case 2:
					            string sRet2 = _YtConfig.MacAddr.MacAddrHigh0.value + "/" + _YtConfig.MacAddr.MacAddrHigh1.value;
					            break;
					        case 3:
					            string sRet3 = _YtConfig.MacAddr.MacAddrHigh0.value + "/" + _YtConfig.MacAddr.MacAddrHigh1.value + "/" + _YtConfig.MacAddr.MacAddrHigh2.value;
					            break;
					        case 4:
					            string sRet4 = _YtConfig.MacAddr.MacAddrHigh0.value + "/" + _YtConfig.MacAddr.MacAddrHigh1.value + "/" +
					                            _YtConfig.MacAddr.MacAddrHigh2.value + "/" + _YtConfig.MacAddr.MacAddrHigh3.value;
					            break;
					        case 5:
					            string sRet5 = _YtConfig.MacAddr.MacAddrHigh0.value + "/" + _YtConfig.MacAddr.MacAddrHigh1.value + "/" + _YtConfig.MacAddr.MacAddrHigh2.value + "/" +
					                            _YtConfig.MacAddr.MacAddrHigh3.value + "/" + _YtConfig.MacAddr.MacAddrHigh4.value;
					            break;
					        case 6:
					            string sRet6 = _YtConfig.MacAddr.MacAddrHigh0.value + "/" + _YtConfig.MacAddr.MacAddrHigh1.value + "/" + _YtConfig.MacAddr.MacAddrHigh2.value + "/" +
					                            _YtConfig.MacAddr.MacAddrHigh3.value + "/" + _YtConfig.MacAddr.MacAddrHigh4.value + "/" + _YtConfig.MacAddr.MacAddrHigh5.value;
					            break;
					        case 7:
					            string sRet7 = _YtConfig.MacAddr.MacAddrHigh0.value + "/" + _YtConfig.MacAddr.MacAddrHigh1.value + "/" + _YtConfig.MacAddr.MacAddrHigh2.value + "/" +
					                            _YtConfig.MacAddr.MacAddrHigh3.value + "/" + _YtConfig.MacAddr.MacAddrHigh4.value + "/" + _YtConfig.MacAddr.MacAddrHigh5.value + "/" +
					                            _YtConfig.MacAddr.MacAddrHigh6.value;
					            break;
					        case 8:
					            string sRet8 = _YtConfig.MacAddr.MacAddrHigh0.value + "/" + _YtConfig.MacAddr.MacAddrHigh1.value + "/" + _YtConfig.MacAddr.MacAddrHigh2.value + "/" +
					                            _YtConfig.MacAddr.MacAddrHigh3.value + "/" + _YtConfig.MacAddr.MacAddrHigh4.value + "/" + _YtConfig.MacAddr.MacAddrHigh5.value + "/" +
					                            _YtConfig.MacAddr.MacAddrHigh6.value + "/" + _YtConfig.MacAddr.MacAddrHigh7.value;
					            break;
					        case 9:
					            string sRet9 = _YtConfig.MacAddr.MacAddrHigh0.value + "/" + _YtConfig.MacAddr.MacAddrHigh1.value + "/" + _YtConfig.MacAddr.MacAddrHigh2.value + "/" +
					                            _YtConfig.MacAddr.MacAddrHigh3.value + "/" + _YtConfig.MacAddr.MacAddrHigh4.value + "/" + _YtConfig.MacAddr.MacAddrHigh5.value + "/" +
					                            _YtConfig.MacAddr.MacAddrHigh6.value + "/" + _YtConfig.MacAddr.MacAddrHigh7.value + "/" + _YtConfig.MacAddr.MacAddrHigh8.value;
					            break;
					    }
			    	// The NorrarelCameras node is added disabled, with an empty keyInfo.
			    	GlobalFunction.AddNode("Cfgs/ImageAcqCfg", "NorrarelCameras", "enable", "0");           //圆通相机信息
			    		GlobalFunction.AddXmlAttribute("Cfgs/ImageAcqCfg/NorrarelCameras", "keyInfo", ""); 
			    
			    
			    		//圆通称相关的配置每个称的协议以及串口波特率等都是国定的改成从底层配置文件读取
				        if (GlobalInfo.IsCheckWeight)
				        {
		                    // ComIndex goes through int.Parse before "COM" is prefixed, so "3" and
		                    // "03" both give "COM3". A non-numeric value throws here before any
		                    // weight setting is changed.
		                    LogSystem.Log.InfoFormat("[Ytocfg]圆通配置的称的参数:串口 {0},波特率: {1}", "COM" + int.Parse(_YtConfig.WeightParam.ComIndex.value), _YtConfig.WeightParam.Baudrate.value);	//打印log
		                    
		                    GlobalFunction.SetParam("Cfgs/WeightCfg/CommCfg", "portNum", "COM"+int.Parse(_YtConfig.WeightParam.ComIndex.value), "", "");		//掉串口修改
		                    GlobalFunction.SetParam("Cfgs/WeightCfg/CommCfg", "baudRate", _YtConfig.WeightParam.Baudrate.value, "", "");					//底层获取到的配置文件
				        }
				        
				        //根据GlobalInfo._YtoutputType修改配置文件读码参数的配置
				        if (GlobalInfo.YtoutputType == "1")
				        {
				    		// Type "1" sets read mode 1 with triggerMode 0, which later makes
				    		// isKuangSao true, and turns constantNoread on.
				    		GlobalFunction.SetParam("Cfgs/ImageAcqCfg/ReadCodeMode", "mode", "1", "", "");
				    		GlobalFunction.SetParam("Cfgs/ImageAcqCfg/ReadCodeMode", "triggerMode", "0", "", "");
				    		GlobalFunction.SetParam("Cfgs/ImageAcqCfg/ReadCodeMode", "constantNoread", "1", "", "");

				        }
				        else if (GlobalInfo.YtoutputType == "2")
				        {
				    		// Type "2" keeps mode 0 and triggerMode 1 and enables Volume. Because
				    		// Volume enable is read again further down, this also makes
				    		// Had3DCamera true.
				    		GlobalFunction.SetParam("Cfgs/ImageAcqCfg/ReadCodeMode", "mode", "0", "", "");
				    		GlobalFunction.SetParam("Cfgs/ImageAcqCfg/ReadCodeMode", "triggerMode", "1", "", ""); 
				    		GlobalFunction.SetParam("Cfgs/ExpertCfg/Volume", "enable", "1", "", "");

				        }
				        else if (GlobalInfo.YtoutputType == "3")
				        {
				    		// Type "3" uses the same mode and triggerMode pair as type "1", so
				    		// isKuangSao is also set, but constantNoread is "0".
				    		GlobalFunction.SetParam("Cfgs/ImageAcqCfg/ReadCodeMode", "mode", "1", "", "");
				    		GlobalFunction.SetParam("Cfgs/ImageAcqCfg/ReadCodeMode", "triggerMode", "0", "", ""); 
				    		GlobalFunction.SetParam("Cfgs/ImageAcqCfg/ReadCodeMode", "constantNoread", "0", "", ""); 
				        }
				        
				        //根据GlobalInfo._IsCheckWeight修改配置文件称参数的配置
				        if (GlobalInfo.IsCheckWeight)
				        {
				    		// With weight checking on, WeightMode becomes "2". The protocol is "1"
				    		// for type "1" and "7" for type "2", and is left unchanged for type
				    		// "3" or any other value. With weight checking off, WeightMode is "0".
				    		GlobalFunction.SetParam("Cfgs/WeightCfg/WeightMode", "val", "2", "", ""); 
				        	if (GlobalInfo.YtoutputType == "1" )
				            {
				        		GlobalFunction.SetParam("Cfgs/WeightCfg/WeightProtocol", "val", "1", "", ""); 
				            }
				            if (GlobalInfo.YtoutputType == "2")
				            {
				        		GlobalFunction.SetParam("Cfgs/WeightCfg/WeightProtocol", "val", "7", "", ""); 
				            }
				        }
				        else
				        {
				    		GlobalFunction.SetParam("Cfgs/WeightCfg/WeightMode", "val", "0", "", ""); 
				        }
				        
				        //修改图像合成相关的配置 GlobalInfo._IsNorrarelIpc和GlobalInfo._IpcKey
				        if (GlobalInfo.isNorrarelIpc)
				        {
		    		    	// Merging is switched on and GlobalInfo.ipcKey is written as the key.
		    		    	// The other branch only switches it off and leaves any stored key in
		    		    	// place.
		    		    	GlobalFunction.SetParam("Cfgs/OtherCfg/CombIPCAndBarcodes", "enable", "1", "", ""); 
		    		    	GlobalFunction.SetParam("Cfgs/OtherCfg/CombIPCAndBarcodes", "key", GlobalInfo.ipcKey, "", "");
        				}
				        else
				        {
		    		    	GlobalFunction.SetParam("Cfgs/OtherCfg/CombIPCAndBarcodes", "enable", "0", "", ""); 
				        }
				        
				        //重抽
				        if (GlobalInfo.YtoutputType == "3")
				        {
		    		    	// cacheSize is forced every time this branch runs: 15 for type "3" and
		    		    	// 3 for every other type, whatever value was stored before.
		    		    	GlobalFunction.SetParam("Cfgs/ImageAcqCfg/ReadCodeMode", "cacheSize", "15", "", "");

				        }
				        else
				        {
		    		    	GlobalFunction.SetParam("Cfgs/ImageAcqCfg/ReadCodeMode", "cacheSize", "3", "", "");
				        }
			    }
			    
			    #region 反光板的根据读码模式来改
			    // This runs whether or not the NewYTInfo branch ran, so it sees either the
			    // defaults or the overrides written above.
			    int nReadCodeMode;
				int nSmartCameraWorkMode;	
			    
				// TryParse leaves 0 when the attribute is missing or not a number, so a missing
				// mode or triggerMode counts as 0.
				int.TryParse(GlobalFunction.GetParam("Cfgs/ImageAcqCfg/ReadCodeMode", "mode"), out nReadCodeMode);
				int.TryParse(GlobalFunction.GetParam("Cfgs/ImageAcqCfg/ReadCodeMode", "triggerMode"), out nSmartCameraWorkMode);
				
				//反光板

				if ((nReadCodeMode == 1) && (nSmartCameraWorkMode == 0))
				{
					GlobalInfo.isKuangSao = true;
				}
				#endregion 
			    
			    #region 防止一些意外造成的的非正常值导致程序跑飞

				// nValue is reused for every check below. Each TryParse overwrites it, and a
				// failed parse yields 0.
				int nValue;
				// The valid range is 1 to 50. A missing value parses as 0 and is replaced, and
				// "60" becomes 11 as well.
				int.TryParse(GlobalFunction.GetParam("Cfgs/ImageAcqCfg/ImageAcq", "num"), out nValue);
				if (nValue <= 0 || nValue > 50)
				{
					richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "相机个数设置有误！ " + nValue.ToString() + "个改成11个\n");
                    richTextBox1.ScrollToCaret();
					GlobalFunction.SetParam("Cfgs/ImageAcqCfg/ImageAcq", "num", "11", "", "");
				}

				// The valid range is 1 to 500 ms. Example: "0", "600" or a missing value is
				// rewritten to 260.
				int.TryParse(GlobalFunction.GetParam("Cfgs/ImageAcqCfg/ImageAcq", "cameraTimeout"), out nValue);
				if (nValue <= 0 || nValue > 500)
				{
					richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "相机帧超时时间有误！ " + nValue.ToString() + "ms改成260ms\n");
                    richTextBox1.ScrollToCaret();
					GlobalFunction.SetParam("Cfgs/ImageAcqCfg/ImageAcq", "cameraTimeout", "260", "", ""); 
				}
				
				// Only an upper bound is checked, so a missing value (0) or a negative one is
				// kept. Example: 6000 becomes 2000.
				int.TryParse(GlobalFunction.GetParam("Cfgs/WeightCfg/Timeout", "val"), out nValue);
				if (nValue > 5000)
				{
					richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "重量最大超时时间设置有误！ " + nValue.ToString() + "ms改成2000ms\n");
                    richTextBox1.ScrollToCaret();
					GlobalFunction.SetParam("Cfgs/WeightCfg/Timeout", "val", "2000", "", ""); 
				}
				
				// Only a lower bound is checked. Example: -3000 becomes -500, while a missing
				// value (0) or any positive value is kept.
				int.TryParse(GlobalFunction.GetParam("Cfgs/WeightCfg/ForeTimeout", "val"), out nValue);
				if (nValue < -2000)
				{
					richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "重量最小超时时间设置有误！ " + nValue.ToString() + "ms改成-500ms\n");
                    richTextBox1.ScrollToCaret();
					GlobalFunction.SetParam("Cfgs/WeightCfg/ForeTimeout", "val", "-500", "", ""); 
				}
				
				// Had3DCamera is only set to true here, never reset to false. It reflects the
				// value after any NewYTInfo override of Volume enable.
				int.TryParse(GlobalFunction.GetParam("Cfgs/ExpertCfg/Volume", "enable"), out nValue);
				if (nValue == 1)
				{
					Had3DCamera = true;
				}
				
				// This check mirrors the weight timeout above: values over 5000 become 2000, and
				// missing or negative values are kept.
				int.TryParse(GlobalFunction.GetParam("Cfgs/ExpertCfg/Volume", "maxValidTime"), out nValue);
				if (nValue > 5000)
				{
					richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "体积最大超时时间设置有误！ " + nValue.ToString() + "ms改成2000ms\n");
                    richTextBox1.ScrollToCaret();
					GlobalFunction.SetParam("Cfgs/ExpertCfg/Volume", "maxValidTime", "2000", "", ""); 
				}
				
				// As with the weight ForeTimeout, only values below -2000 are replaced, and they
				// become -500.
				int.TryParse(GlobalFunction.GetParam("Cfgs/ExpertCfg/Volume", "minValidTime"), out nValue);
				if (nValue < -2000)
				{	
					richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + "体积最小超时时间设置有误！ " + nValue.ToString() + "ms改成-500ms\n");
                    richTextBox1.ScrollToCaret();
					GlobalFunction.SetParam("Cfgs/ExpertCfg/Volume", "minValidTime", "-500", "", "");
				}
				#endregion	
			    
			    //更新配置文件
				GlobalFunction.SaveXml();
            }
            catch (Exception fe)
            {
                // The exception is logged and swallowed, so startup continues with whatever was in
                // memory and nothing was saved.
                LogSystem.Log.Error("底层相关配置没有就新建，有的话就默认，异常", fe);
            }

        
        }	
		
        #region 送货到圆通扫二维码称重体积圆通专用给内网院标
        /// <summary>
        /// When called from a worker thread, the method re-invokes itself on the UI thread through
        /// Invoke. Invoke is synchronous, so the caller waits until the UI thread has logged the
        /// message. On the UI thread it just builds and logs the text.
        /// </summary>
        public void mddhc(string strcode, bool strzt, string mdd, string msg)//清分机目的地扫码
        {
            if (InvokeRequired)
            {
                MethodInvoker MIVorker = delegate
                {
                    mddhc(strcode, strzt, mdd, msg);
                };
                Invoke(MIVorker);
                return;
            }

            string ms;
            // The bool status is written as "True" or "False" by ToString.
            ms = "目的地:" + mdd + "单号:" + strcode + " 状态:" + strzt.ToString() + " 错误信息:" + msg;
            LogSystem.Log.InfoFormat("AddHXMonitorDestinationMessage消息： {0}", ms);
        }

        /// <summary>
        /// Same pattern as mddhc: a synchronous hop to the UI thread, then a log line.
        /// </summary>
        public void jsdhzt(string strcode, bool strzt, string msg)//桌面助手单号状态监听
        {
            if (InvokeRequired)
            {
                MethodInvoker MIVorker = delegate
                {
                    jsdhzt(strcode, strzt, msg);
                };
                Invoke(MIVorker);
                return;
            }

            string ms;
            ms = "单号状态:" + strcode + " 状态:" + strzt.ToString() + " 错误信息:" + msg;
            LogSystem.Log.InfoFormat("AddHXMonitorSingleStatusMessageHandler消息： {0}", ms);
        }

        /// <summary>
        /// BeginInvoke queues the comm call on the UI thread and returns at once, so the write has
        /// not happened when this method returns. Queued writes run in the order they were posted.
        /// </summary>
        private void GEENKDWWriterSingle(string code, string weight, string picPath)
        {
            MethodInvoker action = () => comm.GEENKDWWriterSingle(code,weight,picPath);
            this.BeginInvoke(action);
        }

        /// <summary>
        /// An asynchronous UI-thread post, like the single-record overload above.
        /// </summary>
        private void GEENKDWWriterImage(string code, string picPath)
        {
            MethodInvoker action = () => comm.GEENKDWWriterImage(code, picPath);
            this.BeginInvoke(action);
        }
        /// <summary>
        /// This overload only forwards the extra rfid and spare fields, through the same
        /// asynchronous UI-thread post.
        /// </summary>
        private void GEENKDWWriterSingle(string code, string weight, string picPath, string rfid, string spare1, string spare2)
        {
            MethodInvoker action = () => comm.GEENKDWWriterSingle(code, weight, picPath,rfid,spare1,spare2);
            this.BeginInvoke(action);
        }
        #endregion
        #endregion 处理Excel数据
        /// <summary>
        /// Holds locker while matching, because writeExcel removes items from the same list on
        /// another loop. An item matches when its Barcode collection contains the first barcode of
        /// info and bit 1 of its UpdateStatus is set; every match is updated, not just the first.
        /// If info has no barcodes, indexing [0] throws, and the catch only logs the error.
        /// </summary>
        private void updateExcelDataList(CommonStruct.ExcelDataStruct info, CommonStruct.ExcelDataStatus type)
        {
            try
            {
                lock (locker)
                {
                    // Where is lazy, so the filter actually runs inside the foreach below, which
                    // is still within the lock.
                    var items = _excelDataList.Where(item => item.Barcode.Contains(info.Barcode[0]) && ((item.UpdateStatus & 1) > 0));
                    foreach (var item in items)
                    {
                        // OR-ing the type into UpdateStatus accumulates flags, so earlier updates
                        // stay recorded and repeating the same update changes nothing.
                        item.UpdateStatus |= (int)type;
                        switch (type)
                        {
                            case CommonStruct.ExcelDataStatus.UpdateWeightVolume:
                                item.Length = info.Length;
                                item.Width = info.Width;
                                item.Height = info.Height;
                                item.Volume = info.Volume;
                                item.Weight = info.Weight;
                                break;
                            case CommonStruct.ExcelDataStatus.UpdateStopTime:
                                item.StopTime = info.StopTime;
                                break;
                            // A null status is not equal to "", so it goes to the else branch and
                            // is replaced there too.
                            case CommonStruct.ExcelDataStatus.UpdatePermit:
                                /*有些情况下已经收到了“异常图片”指令，但是“正常”的指令却迟到了，这样会冲掉异常的标记，特作异常处理*/
                                if (item.BarcodeStatus == "")
                                {
                                    item.BarcodeStatus = info.BarcodeStatus;
                                }
                                else
                                {
                                    if (item.BarcodeStatus != CommonStruct.enumBarcodeStatus.ManualBarcode)
                                    {
                                        item.BarcodeStatus = info.BarcodeStatus;
                                    }
                                }
                                break;
                            // IsComplete is the only signal writeExcel checks before writing and
                            // removing the item.
                            case CommonStruct.ExcelDataStatus.UpdateIsComplete:
                                item.IsComplete = true;
                                break;
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                LogSystem.Log.Error(ee);
            }
        }

        /// <summary>
        /// Runs until _runningStatus turns false, making one pass over the list about every 500 ms.
        /// idx is local, so numbering in the all-data file restarts at 1 on each call, while
        /// _idxCar is a field and keeps counting.
        /// </summary>
        private void writeExcel()
        {
            Thread.Sleep(500);
            int idx = 1;
            while (_runningStatus)
            {
                try
                {
                    lock (locker)
                    {
                        // Iterating from the end lets RemoveAt(i) run without shifting the items
                        // not yet visited. Items that are not complete stay in the list for a
                        // later pass.
                        for (int i = _excelDataList.Count - 1; i >= 0; i--)
                        {
                            if (_excelDataList[i].IsComplete)
                            {
                                // A blank StopTime is written as "0", and a blank BarcodeStatus as
                                // PermitBarcode.
                                if (_excelDataList[i].StopTime == null || _excelDataList[i].StopTime == "" || _excelDataList[i].StopTime == string.Empty)
                                {
                                    _excelDataList[i].StopTime = "0";
                                }
                                if (_excelDataList[i].BarcodeStatus == null || _excelDataList[i].BarcodeStatus == "" || _excelDataList[i].BarcodeStatus == string.Empty)
                                {
                                    _excelDataList[i].BarcodeStatus = CommonStruct.enumBarcodeStatus.PermitBarcode;
                                }
                                var ts = _excelDataList[i].TimeStamp;
                                // The parts are not zero-padded. Example: 09:05:07 is written as
                                // "9:5:7".
                                var time_ts = ts.Hour.ToString() + ":" + ts.Minute.ToString() + ":" + ts.Second.ToString();

                                // 将数据写入空车分拣的CSV文件
                                if (_pathCarData != null && _pathCarData.Length > 5)   // 确保文件路径存在（默认为"*F")
                                {
                                    // File.AppendText creates the file if it does not exist, and
                                    // the using block closes it after each single row.
                                    using (StreamWriter sw = File.AppendText(_pathCarData))
                                    {
                                        // The barcodes are copied into a new list because
                                        // AppendString takes a List by ref.
                                        List<string> barcodes = new List<string>();
                                        barcodes.AddRange(_excelDataList[i].Barcode);
                                        // The column order is: counter, joined barcodes, time,
                                        // length, width, height, volume, weight, status, stop
                                        // time. The all-data row below uses the same order.
                                        sw.WriteLine(_idxCar + "," +
                                                     AppendString(ref barcodes) + "," +
                                                     time_ts + "," +
                                                     _excelDataList[i].Length + "," +
                                                     _excelDataList[i].Width + "," +
                                                     _excelDataList[i].Height + "," +
                                                     _excelDataList[i].Volume + "," +
                                                     _excelDataList[i].Weight + "," +
                                                     _excelDataList[i].BarcodeStatus + "," +
                                                     _excelDataList[i].StopTime
                                                );
                                        _idxCar++;
                                    }
                                }

                                using (StreamWriter sw = File.AppendText(_pathAllData))
                                {
                                    List<string> barcodes = new List<string>();
                                    barcodes.AddRange(_excelDataList[i].Barcode);
                                    sw.WriteLine(idx + "," +
                                                 AppendString(ref barcodes) + "," +
                                                 time_ts + "," +
                                                 _excelDataList[i].Length + "," +
                                                 _excelDataList[i].Width + "," +
                                                 _excelDataList[i].Height + "," +
                                                 _excelDataList[i].Volume + "," +
                                                 _excelDataList[i].Weight + "," +
                                                 _excelDataList[i].BarcodeStatus + "," +
                                                 _excelDataList[i].StopTime
                                            );
                                    idx++;
                                    // Removal happens only after the all-data row has been
                                    // written. If the append throws, the item stays in the list
                                    // and is tried again on a later pass.
                                    _excelDataList.RemoveAt(i);
                                }
                            }
                        }
                    }
                    Thread.Sleep(500);
                    continue;
                }
                catch (Exception e)
                {
                    LogSystem.Log.Error(e);
                    // MessageBox.Show is modal, so this loop blocks until the box is closed. After
                    // that the loop resumes without the 500 ms pause.
                    MessageBox.Show(e.ToString());
                }
            }
        }

        #region 显示超限物条码图片
        /// <summary>
        /// Disposes any earlier popup first, so at most one MessageBox2 is held in _frmShow at a
        /// time. Show is modeless and returns immediately.
        /// </summary>
        private void showErrInfo(string barcode, System.Drawing.Image barcodeBmp, string messageInfo)
        {
            if (_frmShow != null)
            {
                _frmShow.Dispose();
                _frmShow = null;
            }
            // The text goes to the registered System.Diagnostics trace listeners.
            Trace.WriteLine("OMG");
            _frmShow = new MessageBox2(barcode, barcodeBmp, messageInfo);
            _frmShow.Show();
        }
        #endregion

        #region 客户端发送
        /// <summary>
        /// Logs the text first, then appends it with a timestamp to richTextBox1 through a
        /// synchronous Invoke onto the UI thread, scrolling to the end.
        /// </summary>
        private void SeverPrint(string info)
        {
            LogSystem.Log.Info("TCP客户端连接信息 " + info);

            this.Invoke(new Action<string>(s =>
            {
                richTextBox1.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + s + "\n");
                richTextBox1.ScrollToCaret();
            }), info);
        }
        private void SendMessage(byte[] info)
        {
            // ToList copies the client keys, so the loop works on a snapshot of the clients
            // present when it starts.
            var keyList = server != null ? server.clients.Keys.ToList<string>() : null;
            if (server != null && keyList != null)
            {
                foreach (var key in keyList)
                {
                    // The same byte array is sent to each client key in turn.
                    server.Send(info, key);
                }
            }
        }
        /// <summary>
        /// Returns false when info starts with "WB", "ZB", "DWB" or "DZB", since IndexOf returns 0
        /// only for a match at the start. Example: "WB123" gives false, while "AWB1" gives true
        /// because the match is at index 1. A null info throws.
        /// </summary>
        private bool NeedSendVolume(string info)
        {
            if (info.IndexOf("WB") == 0 || info.IndexOf("ZB") == 0 || info.IndexOf("DWB") == 0 || info.IndexOf("DZB") == 0)
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}

/*
 * Starts and stops the station's background work. Start opens the scale or belt controller when it
 * is enabled and initialises the logistics SDK. It then launches worker threads that all loop
 * while _runningStatus is true, and Stop aborts or ends them and restores the buttons. The image
 * worker takes queued code events, posts each image to the upload callback and marks the matching
 * uploadInfo row as uploaded or not, while GetToken renews the upload token every 20 minutes.
 * Three loops share deviceListLocker: camera status is matched to device state and sent to the
 * hub, device status is uploaded every five minutes, and the display and TCP reconnects run every
 * three seconds.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Data.SQLite;
using System.Data;
using System.Linq;
using System.Diagnostics;
using log4net;
using log4net.Repository.Hierarchy;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using AuxiliaryPlugin;
using HttpClient;
using static BarcodeScaner.CommonStruct;
using System.Net.Mime;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Oss;
using WinLed;
using ThridLibray;

namespace BarcodeScaner
{
  /// <summary>
  /// 0. 主程序，完成对象初始化和消息分发
  /// 1. 雷达消息和称消息加锁
  /// 2. 最终结果累加
  /// </summary>
  public partial class MainForm : Form
  {
        #region 启动/关闭
    private void Start()
    {
      // Configuration is set up first because every later branch reads _config; the Cfg button
      // stays disabled until Stop re-enables it.
      InitializeCfgSystem();
      Invoke(new Action(delegate
      {
        btnCfg.Enabled = false;
      }));

      /* 初始化滚动控制器 */
      if (_config.LangDongController.Enable != "0")
      {
        // BeltType picks the controller protocol: values 0 to 3 come from CommBeltBase.GetCommBelt
        // by name, and 4 reuses the NorrarelTcpBelt instance.
        if (_config.LangDongController.BeltType == 0)
        {
          _commBeltControl = AuxiliaryPlugin.CommBeltBase.GetCommBelt(AuxiliaryPlugin.CommBeltBase.BeltType.BaiWei.ToString());
        }
        //1:菜鸟摆臂机（上库米）
        //2:菜鸟摆臂机（邮政）
        //3:菜鸟摆臂机
        else if (_config.LangDongController.BeltType == 1)
        {
          _commBeltControl = AuxiliaryPlugin.CommBeltBase.GetCommBelt(AuxiliaryPlugin.CommBeltBase.BeltType.CaiNiao_SHKM.ToString());
        }
        else if (_config.LangDongController.BeltType == 2)
        {
          _commBeltControl = AuxiliaryPlugin.CommBeltBase.GetCommBelt(AuxiliaryPlugin.CommBeltBase.BeltType.CaiNiao_EMS.ToString());
        }
        else if (_config.LangDongController.BeltType == 3)
        {
          _commBeltControl = AuxiliaryPlugin.CommBeltBase.GetCommBelt(AuxiliaryPlugin.CommBeltBase.BeltType.CaiNiao.ToString());
        }
                // 4:圆通项目
                else if (_config.LangDongController.BeltType == 4)
                {
                    _commBeltControl = NorrarelTcpBelt;
                }
        //开启发心跳维持串口重量连接
        if (_config.LangDongController.IsRunHeart == "1")
        {
          _commBeltControl.IsRunHeart = true;
          // RunHeartTime must hold an integer, otherwise int.Parse throws and Start ends before
          // any worker thread is launched.
          _commBeltControl.Time4RunHeart = int.Parse(_config.LangDongController.RunHeartTime);
        }
        else
        {
          _commBeltControl.IsRunHeart = false;
        }
               // Type 4 is not opened here over a port, and Stop likewise skips Close for it; for
               // the other types a failed Open shows a message and runs Stop, so nothing else
               // starts.
               if(_config.LangDongController.BeltType !=4)//这里暂时写死，来查是否是圆通的滚动称协议
                {
                    LogSystem.Log.Info("打开串口称控制器" + _config.LangDongController.BeltType);
                    bool isSuccess = _commBeltControl.Open(_config.LangDongController.Com, _config.LangDongController.BaudRate);
                    if (!isSuccess)
                    {
                        MessageBox.Show("滚动称模块初始化失败，请检测相关环境(串口、网口等)后重新启动客户端");

                        Stop();
                        return;
                    }
                }


        // The weight handler and the weigh status thread are set up only when the controller is
        // enabled, after a successful Open or directly for type 4.
        _commBeltControl.weightHandle += onLangDongMessage;

        UpdataWeighStatusThread = new Thread(UpdataWeighStatus);
        UpdataWeighStatusThread.IsBackground = true;
        UpdataWeighStatusThread.Start();
      }

      // 初始化SDK
      LogSystem.Log.Info("Star方法里开始初始化");
      // If the SDK cannot be initialised, Stop undoes what was set up so far and no worker thread
      // is launched.
      if (!InitializeLogisticsSDK())
      {
        Stop();
        return;
      }
      // 允许上传的物流单号清单
      _bestForbiddenBarcodeL = new List<string>();
      // Outside ZhiTong mode the list holds "noread" and an empty code; Stop clears it.
      if (!GlobalInfo.IsZhiTongMode)
      {
        _bestForbiddenBarcodeL.Add("noread");
        _bestForbiddenBarcodeL.Add("");
      }

      weighStatusIsChanged = false;

      //启动重量和相机状态实时更新线程
      _runningStatus = true;

      #region 上传设备状态
      // _runningStatus has to be true before any worker starts, since each loop tests it on entry
      // and would exit at once otherwise; the device status upload runs only when uploadDevice
      // exists.
      if (uploadDevice != null)
      {

        UploadDeviceStatusThread = new Thread(UploadDeviceStatus);
        UploadDeviceStatusThread.IsBackground = true;
        UploadDeviceStatusThread.Start();
      }

      // A SaveDay of 0 still starts the cleaner, which then deletes folders from today backwards;
      // only a negative value keeps it off.
      if (_config.ImageInfo != null && _config.ImageInfo.SaveDay >= 0)
      {
        ClearImageThread = new Thread(ClearFile);
        ClearImageThread.IsBackground = true;
        ClearImageThread.Start();
      }

      // The camera status thread and the NorrarelEnable flag both depend on NewYTInfo being present and
      // enabled.
      if (_config.NewYTInfo != null && _config.NewYTInfo.enable == "1")
      {
        UpdateYTcameraStatusThread = new Thread(UpdateYTCameraStatus);
        UpdateYTcameraStatusThread.IsBackground = true;
        UpdateYTcameraStatusThread.Start();
        NorrarelEnable = true;//写死true，万一查不到设备，依然发送，设置为false
      }

      // The token and image upload threads start as a pair, and only when both URLs are non-empty,
      // so uploadYTImage always runs alongside a token loop.
      if (GlobalInfo.isUplaodImage == "YES"
                && _config.NewYTInfo.httpGetTokenUrl != ""
                && _config.NewYTInfo.httpUploadUrl != "")
      {
        UploadYTGetTokenThread = new Thread(GetToken);
        UploadYTGetTokenThread.IsBackground = true;
        UploadYTGetTokenThread.Start();
        UploadYTImageThread = new Thread(uploadYTImage);
        UploadYTImageThread.IsBackground = true;
        UploadYTImageThread.Start();
      }
      // The display and reconnect loop starts whatever the configuration.
      UpdateDeviceStatusThread = new Thread(UpdateDeviceStatus);
      UpdateDeviceStatusThread.IsBackground = true;
      UpdateDeviceStatusThread.Start();

      #endregion

      // writeExcel is started unconditionally, like the display loop.
      writeExcelThread = new Thread(writeExcel);
      writeExcelThread.IsBackground = true;
      writeExcelThread.Start();

      // 启动上传SDK
      if (_config.UploadInfo.Enable != "0")
      {

        LogSystem.Log.InfoFormat(
          "百世服务器信息 BaseUrl： {0}， Key： {1}， Secret： {2}， PipeLine： {3}， SortingMode： {4}",
          _config.UploadInfo.BaseUrl, _config.UploadInfo.Key, "******",
          _config.UploadInfo.PipeLine, _config.UploadInfo.SortingMode);

        // Two threads run the same bestUploadWV method with this one SDK instance.
        _bestUploadSDK = new HttpClient.DWSSDK(
          _config.UploadInfo.BaseUrl, _config.UploadInfo.Key, _config.UploadInfo.Secret,
          _config.UploadInfo.PipeLine, _config.UploadInfo.SortingMode,GlobalInfo.IsKuaiYunMode);
        bestUploadWVThread = new Thread(bestUploadWV);
        bestUploadWVThread.IsBackground = true;
        bestUploadWVThread.Start();

        bestUploadWVThread2 = new Thread(bestUploadWV);
        bestUploadWVThread2.IsBackground = true;
        bestUploadWVThread2.Start();

        if (GlobalInfo.IsUploadImage == true)
        {
          LogSystem.Log.Info("开启图片上传功能");
          bestUploadImageThread = new Thread(bestUploadImage);
          bestUploadImageThread.IsBackground = true;
          bestUploadImageThread.Start();
        }
        // The first check may switch offline mode off if the server answers; the second then
        // starts the polling thread only if offline mode is still on.
        if (GlobalInfo.IsOfflineMode)
        {
          LogSystem.Log.Info("启动时检测服务器是否畅通，如果服务器畅通，自动关闭离线模式");
          CheckOfflineModeOnce();
        }
        if (GlobalInfo.IsOfflineMode)
        {
          LogSystem.Log.Info("开启离线模式切正常模式检测线程");
          offlineThread = new Thread(CheckOfflineMode);
          offlineThread.IsBackground = true;
          offlineThread.Start();

        }

        // Database processing starts only when uploads are enabled and SQLite saving is on.
        if (GlobalInfo.IsSave2SQLite == true)
        {
          processDatabaseThread = new Thread(processDatabase);
          processDatabaseThread.IsBackground = true;
          processDatabaseThread.Start();
        }
      }
      else
      {
        _bestUploadSDK = null;
      }

      if (GlobalInfo.IsAnneng)
      {
        LogSystem.Log.InfoFormat("安能共享内存模式");
        // This reuses the bestUploadWVThread field, so when uploads are also enabled the field
        // afterwards refers to the bestUploadAN thread, not the first bestUploadWV thread; timerA
        // is started through Invoke on the UI thread.
        bestUploadWVThread = new Thread(bestUploadAN);
        bestUploadWVThread.IsBackground = true;
        bestUploadWVThread.Start();
        Action action = () => { timerA.Start(); };
        this.Invoke(action);
      }
      // 启动自动分拣服务器SDK
      if (_config.SortingServerInfo != null && _config.SortingServerInfo.Enable == "1")
      {
        LogSystem.Log.InfoFormat(
          "自动分拣服务器信息 BaseUrl:{0},  Key:{1},  Secret:{2}, PipeLine:{3}, SortingMode:{4}",
          _config.SortingServerInfo.BaseUrl, _config.SortingServerInfo.Key, "******",
          _config.UploadInfo.PipeLine, _config.UploadInfo.SortingMode);

        // IsEnableSortCode is set in both branches and later decides whether the sort code thread
        // starts; the log line above prints PipeLine and SortingMode from UploadInfo, not from
        // SortingServerInfo.
        _sortingServerSDK = new HttpClient.DWSSDK(
          _config.SortingServerInfo.BaseUrl, _config.SortingServerInfo.Key,
          _config.SortingServerInfo.Secret); GlobalInfo.IsEnableSortCode = true;
      }
      else
      {
        GlobalInfo.IsEnableSortCode = false;
      }

      // 运行标志


      Invoke(new Action(delegate
      {
        // Stop becomes usable only once every earlier step has passed; failures above go through
        // Stop and return before reaching this point.
        btnStop.Enabled = true;
        btnStop.BackColor = Color.DodgerBlue;
      }));


      // 启动结果处理线程
      resultProcessThread = new Thread(ResultProcess);
      // ResultProcess starts after the upload and sorting SDKs are assigned; it is also the thread
      // Stop aborts first and waits on.
      resultProcessThread.IsBackground = true;
      resultProcessThread.Start();


      // 启动摆臂机摆臂
      if (GlobalInfo.IsEnableSortCode)
      {
        // This thread starts only when the sorting server block above enabled sort codes.
        sortCodesThread = new Thread(RunSortCodes);
        sortCodesThread.IsBackground = true;
        sortCodesThread.Start();
        LogSystem.Log.Info("摆臂机功能启用，定时请求分拣编码");
      }



    }


	/// <summary>
	/// 通用转运中心上传图片
	/// </summary>
	private void uploadYTImage()
	{
		// The loop ends only when _runningStatus is false at the top of a pass.
		while (_runningStatus)
		{
			// Each pass starts from the next item taken from uploadYtImagItems.
			CodeEventArgs codes = uploadYtImagItems.Take();
			try
			{
				// The waybill number sent and the code used for the database match both come from
				// AppendString over the same CodeList.
				uploadStruct up_data = new uploadStruct();
				up_data.waybillNo = AppendString(ref codes.CodeList);
				up_data.opOrgCode = codes.opOrgCode;
				up_data.opCode = codes.opCode;
				up_data.imgSource = codes.imgSource;
				up_data.snNumber = codes.snNumber;
				osshelper.uploadCallback(_config.NewYTInfo.httpUploadUrl, up_data, codes.imgPath);
				if(osshelper.recv!=null)
				{
					string status = osshelper.recv.status;
					LogSystem.Log.InfoFormat("uploadPic recv is :{0},and status is :{1}", osshelper.recv._respString, status);
				}
				// Only the status "success" counts as uploaded; any other status, and any
				// exception, writes isUpload '0' for the same row.
				if (osshelper.recv.status== "success")
				{
					if (GlobalInfo.IsSave2SQLite)
					{
						StringBuilder update_commandText = new StringBuilder();
						// The row is found by code and a one-second createTime window: for a
						// BarcodeTime of 08:15:30 the range runs from 08:15:30 inclusive to
						// 08:15:31 exclusive. The times are text, and the fixed yyyy-MM-dd
						// HH:mm:ss layout makes text order match time order, so the string
						// comparisons work.
						update_commandText.Append("update uploadInfo set isUpload = '1',uploadTime = @uploadTime where code = @code and createTime >= @time and createTime < @time1");
						SQLiteParameter[] update_parameters = new SQLiteParameter[]
						{
							new SQLiteParameter("@code",DbType.String),
							new SQLiteParameter("@time",DbType.String),
							new SQLiteParameter("@time1",DbType.String),
							new SQLiteParameter("@uploadTime",DbType.String)
						};
						update_parameters[0].Value = AppendString(ref codes.CodeList);
						update_parameters[1].Value = codes.BarcodeTime.ToString("yyyy-MM-dd HH:mm:ss");
						update_parameters[2].Value = codes.BarcodeTime.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss");
						// 上传时间
						update_parameters[3].Value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
						// The upload time written is the local clock when the update runs, in the
						// same text layout.
						SQLiteHelper.ExecuteSql(update_commandText.ToString(), update_parameters);
						LogSystem.Log.InfoFormat("[TalbeVelInfo]uploadOSS success and code is : {0}\n", AppendString(ref codes.CodeList));
					}
				}
				else
				{
					if (GlobalInfo.IsSave2SQLite)
					{
						StringBuilder update_commandText = new StringBuilder();
						update_commandText.Append("update uploadInfo set isUpload = '0' where code = @code and createTime >= @time and createTime < @time1");

						SQLiteParameter[] update_parameters = new SQLiteParameter[]
						{
							new SQLiteParameter("@code",DbType.String),
							new SQLiteParameter("@time",DbType.String),
							new SQLiteParameter("@time1",DbType.String)
						};
						update_parameters[0].Value = AppendString(ref codes.CodeList);
						update_parameters[1].Value = codes.BarcodeTime.ToString("yyyy-MM-dd HH:mm:ss");
						update_parameters[2].Value = codes.BarcodeTime.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss");
						SQLiteHelper.ExecuteSql(update_commandText.ToString(), update_parameters);

					}
				}

			}
			catch (Exception ex)
			{
				// The exception path writes the same not-uploaded state as a failed status, and
				// the loop then goes on to the next item.
				LogSystem.Log.InfoFormat("[Norrarel]uploadYTImage上传图片异常," + ex.Message);
				if (GlobalInfo.IsSave2SQLite)
				{
					StringBuilder update_commandText = new StringBuilder();
					update_commandText.Append("update uploadInfo set isUpload = '0' where code = @code and createTime >= @time and createTime < @time1");
					SQLiteParameter[] update_parameters = new SQLiteParameter[]
					{
								new SQLiteParameter("@code",DbType.String),
								new SQLiteParameter("@time",DbType.String),
								new SQLiteParameter("@time1",DbType.String)
					};
					update_parameters[0].Value = AppendString(ref codes.CodeList);
					update_parameters[1].Value = codes.BarcodeTime.ToString("yyyy-MM-dd HH:mm:ss");
					update_parameters[2].Value = codes.BarcodeTime.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss");
					SQLiteHelper.ExecuteSql(update_commandText.ToString(), update_parameters);
				}
			}
			
			Thread.Sleep(10);

		}
	}
	/// <summary>
	/// 以固定参数获取一次Token并上传一张测试图片
	/// </summary>
	private void GetToken1()
	{
		// Uses a fixed placeholder app id, sign key, service addresses, waybill and a local test
		// image under .\Cfg, and runs one token request and one callback upload in sequence.
		string appId = "YOUR_APP_ID";
		string sessionNmae = Guid.NewGuid().ToString("N");
		string sign1 = appId + sessionNmae;
		tokendata = new tokenStruct();
		tokendata.appId = appId;
		tokendata.sessionName = sessionNmae;
		tokendata.sign = doSign(sign1, "YOUR_SIGN_KEY");
		string tokenJson = JsonConvert.SerializeObject(tokendata);
		LogSystem.Log.InfoFormat("[NORRAREL]GetToken string is:{0}", tokenJson);
		string ret = osshelper.ossAuthorizeToken("http://image-service.example:9090/nabs-image-up-api/image/ossAuthorizeToken", tokenJson);
		// The secret key and security token in the response are written to the log as asterisks.
		if (osshelper.resp != null)
		{
			LogSystem.Log.InfoFormat("[NORRAREL]ossAuthorizeToken,resp is:{0};code is:{1},message is:{2},sessionNmae is:{3},endPoint is:{4},bucketName is:{5},accessKeyId is:{6},secretAccessKey is:{7},securityToken is:{8},expirationTime is:{9}"
						, ret, osshelper.resp.code, osshelper.resp.message, osshelper.resp.sessionName, osshelper.resp.endPoint, osshelper.resp.bucketName, osshelper.resp.accessKeyId,
						"******", "******", osshelper.resp.expirationTime);
		}

		uploadStruct up_data = new uploadStruct();
		up_data.waybillNo = "YT4222309980822";
		up_data.opOrgCode = "596045";
		up_data.opCode = "310";
		up_data.imgSource = "YOUR_APP_ID";
		up_data.snNumber = "12";
		osshelper.uploadCallback("http://image-service.example:9090/nabs-image-up-api/imageup/callback", up_data, ".\\Cfg\\YT4222309980822_310.jpg");
		if (osshelper.recv != null)
		{
			string status = osshelper.recv.status;
			LogSystem.Log.InfoFormat("uploadPic recv is :{0},and status is :{1}", osshelper.recv._respString, status);
		}
	}
	/// <summary>
	/// 获取通用转运中心图片上传Token值
	/// </summary>
	private void GetToken()
	{
		while (_runningStatus)
		{
			// A new session name is made on each pass: the Guid "N" format gives 32 hex digits
			// without dashes, and the sign is computed over appId followed by this name. tokendata
			// is a shared field, replaced each time.
			string appId = _config.NewYTInfo.appId;
			string sessionNmae = Guid.NewGuid().ToString("N");
			string sign1 = appId + sessionNmae;
			 tokendata=new tokenStruct();
			tokendata.appId = appId;
			tokendata.sessionName = sessionNmae;
			tokendata.sign = doSign(sign1, _config.NewYTInfo.key);
			string tokenJson= JsonConvert.SerializeObject(tokendata);
			LogSystem.Log.InfoFormat("[NORRAREL]GetToken string is:{0}", tokenJson);
			// The reply lands in osshelper.resp, and the log here reads it with the secret key and
			// security token masked.
			string ret = osshelper.ossAuthorizeToken(_config.NewYTInfo.httpGetTokenUrl, tokenJson);
			if (osshelper.resp != null)
			{
				LogSystem.Log.InfoFormat("[NORRAREL]ossAuthorizeToken,resp is:{0};code is:{1},message is:{2},sessionNmae is:{3},endPoint is:{4},bucketName is:{5},accessKeyId is:{6},secretAccessKey is:{7},securityToken is:{8},expirationTime is:{9}"
							, ret, osshelper.resp.code, osshelper.resp.message, osshelper.resp.sessionName, osshelper.resp.endPoint, osshelper.resp.bucketName, osshelper.resp.accessKeyId,
							"******", "******", osshelper.resp.expirationTime);
			}

			// The loop sleeps 20 minutes (20 × 60 × 1000 ms) between requests, so a cleared
			// _runningStatus can go unnoticed that long; Stop aborts the thread instead.
			Thread.Sleep(20*60*1000);
		}
	}




	/// <summary>
	/// Appends the key to the content, takes the MD5 of its UTF-8 bytes and returns the 16-byte
	/// hash as a 24-character Base64 string; on any exception it returns an empty string.
	/// </summary>
	public static string doSign(string content,string key)
	{
		string signature = string.Empty;
		content = content + key;
		try
		{
			MD5 md5 = MD5.Create();
			byte[] bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(content));
			md5.Dispose();
			return Convert.ToBase64String(bytes);
		}
		catch (Exception ex)
		{
			return signature;
		}
	}
	//通用转运中心更新发送相机状态
	private void UpdateYTCameraStatus()
    {
      while(_runningStatus)
      {
        try
        {
          // gotLock becomes true only when Monitor.Enter actually takes the lock, so the finally
          // block never releases a lock this thread does not hold.
          bool gotLock = false;
          try
          {
            Monitor.Enter(deviceListLocker,  ref gotLock);
            if (cameralist == null)
            {
              cameralist = new YCameraStatus[Cameralis.Count];
              for (int n = 0; n < Cameralis.Count; n++)
                cameralist[n] = Cameralis[n];
            }
            // The status pass copies STATE from the device whose NAME equals the camera's camMac.
            if (cameralist != null)
            {
              //更新相机状态
              for (int i=0;i< Cameralis.Count;i++)
              {
                for(int j=0;j<deviceList.Count;j++)
                {
                  if(Cameralis[i].camMac == deviceList[j].NAME)
                  {
                    cameralist[i].camStatus = deviceList[j].STATE;
                  }
                }
              }

              if (cameralist == null)
              {
                cameralist =new YCameraStatus[Cameralis.Count];
              }
              // Each entry is refreshed from Cameralis, with camNo taken from the MAC text after
              // the last colon and the manufacturer set to DaHua.
              for (int n = 0; n < Cameralis.Count; n++)
              {
                cameralist[n] = Cameralis[n];
                cameralist[n].camNo = getcameraKey(Cameralis[n].camMac);
                cameralist[n].camManufacturerName = "DaHua";//只支持安装大华摄像机
              }

              // State is sent only when the TCP server has at least one client.
              if(talbevelpro != null && talbevelpro.TCPserver.clients.Count > 0)
              {
                LogSystem.Log.InfoFormat("[Norrarel]UpdateYTCameraStatus，更新发送{0}个相机的状态信息", Cameralis.Count);
                talbevelpro.SendCameraState(cameralist);//用于发送状态
              }

            }
            //构建key的清单
            for (int j = 0; j < cameralist.Length; j++)
            {
             GlobalInfo.cameraKeyList.Add(cameralist[j].camMac);
            }
          }
          finally
          {
            if (gotLock) Monitor.Exit(deviceListLocker);
          }
        }catch(Exception ex)
        {
          // The error is logged and the loop is left, so camera status is not sent
          // again from this thread.
          LogSystem.Log.InfoFormat("[Norrarel]UpdateYTCameraStatus发送相机的状态信息失败，"+ex.Message);
          break;
        }
        //20秒更新一次相机状态
        Thread.Sleep(20000);
      }
    }
    //设备发送上传线程
    private void UploadDeviceStatus()
    {
      // Sends the whole deviceList under the shared lock once every 300 seconds (5 minutes); the
      // other two loops that take deviceListLocker wait meanwhile.
      while (_runningStatus)
      {
        bool gotLock = false;
        try
        {
          Monitor.Enter(deviceListLocker, ref gotLock);

          uploadDevice.UploadDeviceStatus(deviceList);
        }
        finally
        {
          if (gotLock) Monitor.Exit(deviceListLocker);
        }
        Thread.Sleep(300 * 1000);//5分钟发送一次
      }
    }


    public string getcameraKey(string key)
    {
      // Returns the text after the last colon: "aa:bb:cc" gives sub "aa:bb" (length 5), then
      // Substring(6, 2) = "cc". A key with no colon makes LastIndexOf return -1, and Substring(0,
      // -1) throws.
      string sub = key.Substring(0, key.LastIndexOf(":"));
      return key.Substring(sub.Length + 1, key.Length - sub.Length - 1);
    }

      private void ClearFile()
      {
          try
          {
              while (true)
              {

                  // The cutoff is SaveDay days before now; folders are laid out as
                  // base/yyyy/MM/dd.
                  DateTime lastDayDateTime = DateTime.Now.AddDays(-1 * _config.ImageInfo.SaveDay);

                  DateTime date = lastDayDateTime;
                  string strBasePath = "";

                  // Original images come from the NORRAREL image save path when that mode is enabled
                  // and its config is loaded, otherwise from SaveOriginalPath.
                  if(_config.NewYTInfo != null&& _config.NewYTInfo.enable == "1"&&_YtConfig!=null)
                  {
                    strBasePath = _YtConfig.ImageParam.ImageSavePath.value;
                  }
                  else
                  {
                    strBasePath = _config.ImageInfo.SaveOriginalPath;
                  }

                  {
                    string dir = null;
                    LogSystem.Log.InfoFormat("原始图片，开始清理日目录信息，日期为{0}", date.Date.ToString());
                    // Three passes clear everything at or before the cutoff. With a cutoff on the
                    // 10th of a month, the day pass deletes days 10 down to 1 of that month, the
                    // month pass deletes each earlier month of that year, and the year pass
                    // deletes whole earlier years down to 2017. With a January cutoff the month
                    // pass does nothing, since the previous month lies in the prior year, which
                    // the year pass removes.
                    while (date.Month == lastDayDateTime.Month)
                    {
                      dir = strBasePath + "/" + date.Year.ToString("D4") + "/" + date.Month.ToString("D2") + "/" + date.Day.ToString("D2");
                      if (Directory.Exists(dir))
                      {
                        Directory.Delete(dir, true);
                        LogSystem.Log.InfoFormat("原始图片，清理路径{0}里面的图片完成", dir);
                      }

                      date = date.AddDays(-1);
                      // Each step waits 2 seconds whether or not a folder existed, so a full pass
                      // takes about two seconds per day, month and year checked.
                      Thread.Sleep(2000);

                    }
                    date = lastDayDateTime.AddMonths(-1);
                    LogSystem.Log.InfoFormat("原始图片，开始清理月目录信息，日期为{0}", date.Date.ToString());
                    while (date.Year == lastDayDateTime.Year)
                    {
                      dir = strBasePath + "/" + date.Year.ToString("D4") + "/" + date.Month.ToString("D2");
                      if (Directory.Exists(dir))
                      {
                        Directory.Delete(dir, true);
                        LogSystem.Log.InfoFormat("原始图片，清理路径{0}里面的图片完成", dir);
                      }
                      date = date.AddMonths(-1);
                      Thread.Sleep(2000);
                    }

                    date = lastDayDateTime.AddYears(-1);
                    LogSystem.Log.InfoFormat("原始图片，开始清理年目录信息，日期为{0}", date.Date.ToString());
                    while (date.Year > 2016)
                    {
                      dir = strBasePath + "/" + date.Year.ToString("D4");
                      if (Directory.Exists(dir))
                      {
                        Directory.Delete(dir, true);
                        LogSystem.Log.InfoFormat("原始图片，清理路径{0}里面的图片完成", dir);
                      }
                      date = date.AddYears(-1);
                      Thread.Sleep(2000);
                    }
                  }


                  //清理面单图片
                  {
                    // Waybill images go through the same three passes over SaveWaybillPath, with
                    // the cutoff recomputed after the slow first pass.
                    lastDayDateTime = DateTime.Now.AddDays(-1 * _config.ImageInfo.SaveDay);

                    date = lastDayDateTime;
                    string dir = null;
                    LogSystem.Log.InfoFormat("面单图片，开始清理日目录信息，日期为{0}", date.Date.ToString());
                    while (date.Month == lastDayDateTime.Month)
                    {
                      dir = _config.ImageInfo.SaveWaybillPath + "/" + date.Year.ToString("D4") + "/" + date.Month.ToString("D2") + "/" + date.Day.ToString("D2");
                      if (Directory.Exists(dir))
                      {
                        Directory.Delete(dir, true);
                        LogSystem.Log.InfoFormat("面单图片，清理路径{0}里面的图片完成", dir);
                      }

                      date = date.AddDays(-1);
                      Thread.Sleep(2000);

                    }
                    date = lastDayDateTime.AddMonths(-1);
                    LogSystem.Log.InfoFormat("面单图片，开始清理月目录信息，日期为{0}", date.Date.ToString());
                    while (date.Year == lastDayDateTime.Year)
                    {
                      dir = _config.ImageInfo.SaveWaybillPath + "/" + date.Year.ToString("D4") + "/" + date.Month.ToString("D2");
                      if (Directory.Exists(dir))
                      {
                        Directory.Delete(dir, true);
                        LogSystem.Log.InfoFormat("面单图片，清理路径{0}里面的图片完成", dir);
                      }
                      date = date.AddMonths(-1);
                      Thread.Sleep(2000);
                    }

                    date = lastDayDateTime.AddYears(-1);
                    LogSystem.Log.InfoFormat("面单图片开始清理年目录信息，日期为{0}", date.Date.ToString());
                    while (date.Year > 2016)
                    {
                      dir = _config.ImageInfo.SaveWaybillPath + "/" + date.Year.ToString("D4");
                      if (Directory.Exists(dir))
                      {
                        Directory.Delete(dir, true);
                        LogSystem.Log.InfoFormat("面单图片，清理路径{0}里面的图片完成", dir);
                      }
                      date = date.AddYears(-1);
                      Thread.Sleep(2000);
                    }

                  }
                  // Runs again every 30 minutes; the loop never checks _runningStatus, and the
                  // catch sits outside it, so any exception ends cleaning on this thread.
                  Thread.Sleep(30*1000*60);
              }
          }
          catch (Exception ex)
          {
              LogSystem.Log.Error("清理文件ClearFile失败", ex);
          }



      }

    private void UpdateDeviceStatus()
      {
      // Every 3 seconds, under deviceListLocker, refreshes the status display and tries to
      // reconnect the two TCP clients.
      while (_runningStatus)
      {
        bool gotLock = false;
        try
        {
          Monitor.Enter(deviceListLocker, ref gotLock);
          ShowStatus();
            try
            {
              // Each client is checked twice, by its connected flag and by the socket state, so a
              // socket that dropped without clearing the flag is also restarted; a reconnect error
              // is logged and the loop continues.
              if (TcpClient != null && !TcpClient.connected)
              {
                   TcpClient.start();
                   if (TcpClient != null && TcpClient.connected)
                      LogSystem.Log.Info("TcpClient.connected TCP服务重连成功");
              }
              if (TcpClient != null && !TcpClient.IsSocketConnected())
              {
                    TcpClient.start();
                  if (TcpClient != null && TcpClient.connected)
                     LogSystem.Log.Info("TcpClient.socket.Connected TCP服务重连成功");
              }

              if (velmero_TcpClient != null && !velmero_TcpClient.connected)
              {
                velmero_TcpClient.start();
                if (velmero_TcpClient != null && velmero_TcpClient.connected)
                  LogSystem.Log.Info("TcpClient.connected 九鲤TCP服务重连成功");
              }
              if (velmero_TcpClient != null && !velmero_TcpClient.IsSocketConnected())
              {
                velmero_TcpClient.start();
                if (velmero_TcpClient != null && velmero_TcpClient.connected)
                  LogSystem.Log.Info("TcpClient.socket.Connected 九鲤TCP服务重连成功");
              }
            }
            catch(Exception ex)
            {
              LogSystem.Log.Error("TCP服务重连异常",ex);
            }



        }
        finally
        {
          if (gotLock) Monitor.Exit(deviceListLocker);
        }
        //3秒更新一次显示的相机和雷达状态
        Thread.Sleep(3 * 1000);
      }
    }



    /// <summary>
    /// 停止
    /// </summary>
    private void Stop()
    {
      // Start also calls Stop on failures, so every thread and object is null-checked here; the
      // result thread is aborted first and waited on until it has ended.
      if (resultProcessThread != null)
      {
        resultProcessThread.Abort();
        while (resultProcessThread.IsAlive)
        {
          Thread.Sleep(100);
        }
      }

            if(UpdateYTcameraStatusThread != null)
            {
                UpdateYTcameraStatusThread.Abort();
                while (UpdateYTcameraStatusThread.IsAlive)
                {
                    Thread.Sleep(100);
                }

                NorrarelEnable = true; //写死true，如果没有相机就不发送
            }

            // The upload and token threads are aborted and joined; the abort also interrupts the
            // token loop's 20-minute sleep.
            if (UploadYTImageThread != null && UploadYTImageThread.IsAlive)
            {
                UploadYTImageThread.Abort();
                UploadYTImageThread.Join();
            }
            if (UploadYTGetTokenThread != null && UploadYTGetTokenThread.IsAlive)
            {
                UploadYTGetTokenThread.Abort();
                UploadYTGetTokenThread.Join();
            }
            if (ClearImageThread != null && ClearImageThread.IsAlive)
            {
                ClearImageThread.Abort();
                ClearImageThread.Join();
            }

            // TCP clients are stopped only if they are connected.
            if (TcpClient != null && TcpClient.connected)
            {
                TcpClient.stop();
            }
            if (velmero_TcpClient != null && velmero_TcpClient.connected)
            {
                velmero_TcpClient.stop();
            }

            FinalizeCfgSystem();
      // _runningStatus goes false only after the config system is finalised; loops that were not
      // aborted end at their next check.
      _runningStatus = false;
      FinalizeLogisticsSDK();
      if (_bestForbiddenBarcodeL != null)
        _bestForbiddenBarcodeL.Clear();
      if (MenLed != null)
        MenLed.Close();
      // Type 4 was not opened by Start, so it is not closed here either.
      if (_commBeltControl != null&& _config.LangDongController.BeltType !=4) //这里暂时写死，来查是否是圆通的滚动称协议
      {
        _commBeltControl.Close();
      }
            
            // Re-enables Cfg and Start on the UI thread, reversing the button changes made in
            // Start.
            Invoke(new Action(delegate 
      {
        btnCfg.Enabled = true;
        btnStart.Enabled = true;
        btnStart.BackColor = Color.DodgerBlue;
      }));

    }
        #endregion
    }
}

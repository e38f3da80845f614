/*
 * Fills DevExpress lookup editors with fixed lists of device vendors, drum types and serial ports,
 * each bound with Code as the value and Name as the shown text. The workstation name and
 * description are trimmed into a new ActionSiteSettings, checked by an optional validation
 * handler, then handed to subscribers of SaveActionSiteSetting. A drum application gathers the
 * contact fields, the signed-in user's station and identity, a device number from SorterAdpter and
 * every gallery photo as Base64, then sends it through CameraSetUpServices. Photos are kept in
 * m_WaybillImage keyed by file path, and the image viewer's callback rebuilds that dictionary
 * together with the gallery. The scan test runs through queryWorker, returns to the UI thread,
 * posts a test request to the URL typed in txtLocalSDApiUrl and prints the JSON reply, with a
 * loading layer covering the page meanwhile.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using Newtonsoft.Json;
using NORRAREL.SubSystem.Common;
using System.Linq.Expressions;
using NORRAREL.SubSystem.Common.UserControl;
using NORRAREL.ThirdParty.IndustrialControl;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Model;
using NORRAREL.Framework.Core;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;

namespace NORRAREL.SubSystem.BaseSetting
{
    public partial class UcBaseSettings : UserControl
    {
        /// <summary>
        /// Each Init method resets the editor's columns and binds it to a fresh list, so calling it
        /// again replaces the earlier list rather than adding to it; on any exception the data
        /// source is cleared and the exception goes to the shared handler.
        /// </summary>
        public void InitDeviceFactory(LookUpEdit lookUpEdit, bool isAddAll = true)
        {
            try
            {
                lookUpEdit.Properties.NullText = string.Empty;         //设置没有选中任何值时编辑框显示的内容
                lookUpEdit.Properties.Columns.Clear();                 //清除下拉框字段列
                IList<DeviceFactory> ds = new List<DeviceFactory>();
                // With isAddAll false no entries are added, so an empty list is bound and the
                // editor shows its empty NullText.
                if (isAddAll)
                {
                    ds.Add(new DeviceFactory { Code = "海康威视", Name = "海康威视" });
                    ds.Add(new DeviceFactory { Code = "大件快手", Name = "大件快手" });
                }
                lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "设备厂商"));
                // Code and Name hold the same text here, so EditValue returns the vendor name
                // exactly as it is displayed.
                lookUpEdit.Properties.ValueMember = "Code";
                lookUpEdit.Properties.DisplayMember = "Name";
                lookUpEdit.Properties.DataSource = ds;
                // Makes the first entry the default selection, so the editor has a value before
                // the user picks one.
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception ex)
            {
                // Leaves the editor with no rows instead of a half-configured list.
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.唯一异常策略);
            }

        }

        /// <summary>
        /// Follows the same pattern as InitDeviceFactory, but the codes are the strings "1" to "3",
        /// so EditValue gives that code and not the drum name.
        /// </summary>
        public void InitAutoDrumFactory(LookUpEdit lookUpEdit, bool isAddAll = true)
        {
            try
            {
                lookUpEdit.Properties.NullText = string.Empty;         //设置没有选中任何值时编辑框显示的内容
                lookUpEdit.Properties.Columns.Clear();                 //清除下拉框字段列
                IList<AutoDrumFactory> ds = new List<AutoDrumFactory>();
                if (isAddAll)
                {
                    ds.Add(new AutoDrumFactory { Code = "1", Name = "新华胜电动滚筒" });
                    ds.Add(new AutoDrumFactory { Code = "2", Name = "中大位置电动滚筒" });
                    ds.Add(new AutoDrumFactory { Code = "3", Name = "中大速度电动滚筒" });
                }
                lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "滚筒类型"));
                lookUpEdit.Properties.ValueMember = "Code";
                lookUpEdit.Properties.DisplayMember = "Name";
                lookUpEdit.Properties.DataSource = ds;
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.唯一异常策略);
            }

        }

        /// <summary>
        /// Code here is only the port number as text, so picking COM3 gives EditValue "3".
        /// </summary>
        public void InitAutoWeightCom(LookUpEdit lookUpEdit, bool isAddAll = true)
        {
            try
            {
                lookUpEdit.Properties.NullText = string.Empty;         //设置没有选中任何值时编辑框显示的内容
                lookUpEdit.Properties.Columns.Clear();                 //清除下拉框字段列
                IList<AutoWeightCom> ds = new List<AutoWeightCom>();
                if (isAddAll)
                {
                    ds.Add(new AutoWeightCom { Code = "1", Name = "COM1" });
                    ds.Add(new AutoWeightCom { Code = "2", Name = "COM2" });
                    ds.Add(new AutoWeightCom { Code = "3", Name = "COM3" });
                    ds.Add(new AutoWeightCom { Code = "4", Name = "COM4" });
                    ds.Add(new AutoWeightCom { Code = "5", Name = "COM5" });
                    ds.Add(new AutoWeightCom { Code = "6", Name = "COM6" });
                    ds.Add(new AutoWeightCom { Code = "7", Name = "COM7" });
                    ds.Add(new AutoWeightCom { Code = "8", Name = "COM8" });
                }
                lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "串口"));
                lookUpEdit.Properties.ValueMember = "Code";
                lookUpEdit.Properties.DisplayMember = "Name";
                lookUpEdit.Properties.DataSource = ds;
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.唯一异常策略);
            }

        }

        /// <summary>
        /// Unlike InitAutoWeightCom, Code holds the full port name, so picking COM3 gives EditValue
        /// "COM3"; code that reads these two editors must expect the two different formats.
        /// </summary>
        public void InitAutoDrumCom(LookUpEdit lookUpEdit, bool isAddAll = true)
        {
            try
            {
                lookUpEdit.Properties.NullText = string.Empty;         //设置没有选中任何值时编辑框显示的内容
                lookUpEdit.Properties.Columns.Clear();                 //清除下拉框字段列
                var ds = new List<AutoDrumCom>();
                if (isAddAll)
                {
                    ds.Add(new AutoDrumCom { Code = "COM1", Name = "COM1" });
                    ds.Add(new AutoDrumCom { Code = "COM2", Name = "COM2" });
                    ds.Add(new AutoDrumCom { Code = "COM3", Name = "COM3" });
                    ds.Add(new AutoDrumCom { Code = "COM4", Name = "COM4" });
                    ds.Add(new AutoDrumCom { Code = "COM5", Name = "COM5" });
                    ds.Add(new AutoDrumCom { Code = "COM6", Name = "COM6" });
                    ds.Add(new AutoDrumCom { Code = "COM7", Name = "COM7" });
                    ds.Add(new AutoDrumCom { Code = "COM8", Name = "COM8" });

                }
                lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "串口"));
                lookUpEdit.Properties.ValueMember = "Code";
                lookUpEdit.Properties.DisplayMember = "Name";
                lookUpEdit.Properties.DataSource = ds;
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.唯一异常策略);
            }


        }

        #region 保存工作站设置
        /// <summary>
        /// 工作站设置
        /// </summary>
        private ActionSiteSettings ActionSiteSetting { get; set; }
        /// <summary>
        /// 保存设置事件
        /// </summary>
        public event EventHandler<ActionSiteSettingArgs> SaveActionSiteSetting;
        /// <summary>
        /// 验证事件
        /// </summary>
        public event Func<ActionSiteSettingArgs, ValidOperSiteResult> ValidActionSiteSetting;

        /// <summary>
        /// 保存设置
        /// </summary>
        private void btnSaveActionSite_Click(object sender, EventArgs e)
        {
            // Trimming makes a name of only spaces count as empty.
            var siteName = bteActionSiteName.Text.Trim();
            if (string.IsNullOrEmpty(siteName))
            {
                OnMessage("控制台名称不能为空");
                // On empty input the box is put back to the name held in the current
                // ActionSiteSetting, and nothing is saved.
                bteActionSiteName.Text = ActionSiteSetting.ActionSiteName;
                return;
            }

            // The new object replaces ActionSiteSetting before validation, so the validator and
            // the save event both see these candidate values.
            ActionSiteSetting = new ActionSiteSettings
            {
                ActionSiteName = siteName,//工作站名称
                ActionSiteDesc = meditSiteDesc.Text.Trim()//描述
            };

            OnSaveActionSiteSetting();
        }
        /// <summary>
        /// 保存事件
        /// </summary>
        private void OnSaveActionSiteSetting()
        {
            // If validation fails, the message is shown and the name text is selected so the user
            // can retype it, and the save event is not raised.
            var result = ValidateSite();
            if (!result.Success)
            {
                OnMessage(result.Message);
                bteActionSiteName.SelectAll();
                return;
            }

            // Subscribers receive the same ActionSiteSettings instance that was just validated.
            SaveActionSiteSetting(this, new ActionSiteSettingArgs
            {
                ActionSiteSetting = ActionSiteSetting
            });
        }

        /// <summary>
        /// When a handler is attached, its result decides the outcome; with several handlers on
        /// this Func event, only the last handler's return value is used. With no handler, the
        /// result is always success with an empty message.
        /// </summary>
        private ValidOperSiteResult ValidateSite()
        {
            if (ValidActionSiteSetting != null)
            {
                return ValidActionSiteSetting(new ActionSiteSettingArgs
                {
                    ActionSiteSetting = ActionSiteSetting
                });
            }
            return new ValidOperSiteResult { Success = true, Message = "" };
        }

        /// <summary>
        /// 取消紧急设置
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {

        }
        #endregion


        /// <summary>
        /// 系统设置-摄像头规范获取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetDeviceNo_Click(object sender, EventArgs e)
        {
            // Serializes a default AutoParameterInfo to JSON and passes it to SorterAdpter's Init;
            // the string it returns is shown to the user and copied to the clipboard.
            string no = SorterAdpter.Instance().Init(JsonConvert.SerializeObject(new NORRAREL.SubSystem.Model.AutoParameterInfo()));
            CommonUI.ShowMessageBox("获取的设备号为：" + no + "且已复制到剪切板！");
            Clipboard.SetText(no);
        }

        /// <summary>
        /// 系统设置-一分四保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            BuildScanDeviceSetting(2);
        }

        /// <summary>
        /// 申请一分四滚筒
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApplyQuarterSorting_Click(object sender, EventArgs e)
        {
            //校验文本框参数完整验证
            if (string.IsNullOrEmpty(txtCateGory.Text.Trim()) || string.IsNullOrEmpty(txtContactPerson.Text.Trim()) || string.IsNullOrEmpty(txtContactPhone.Text.Trim()))
            {
                // All three contact fields must be non-blank after trimming; otherwise nothing is
                // sent.
                CommonUI.ShowMessageBox("请将申请完整信息填写完整！");
                return;
            }

            // Gets the device number the same way as btnGetDeviceNo_Click and writes it to the log
            // before the request is built.
            string no = SorterAdpter.Instance().Init(JsonConvert.SerializeObject(new NORRAREL.SubSystem.Model.AutoParameterInfo()));
            Logger.Write("设备号：_______________" + no);
            // Station and user come from AuthManager's signed-in user. DeviceImage is filled by
            // DeviceImages, which reads every gallery file from disk at this point. DeviceCategory
            // is always "1", and DeviceType comes from the radio group's EditValue.
            ApplySortingInfo applySory = new ApplySortingInfo
            {
                ContactPerson = txtContactPerson.Text.Trim(),
                ContactPhone = txtContactPhone.Text.Trim(),
                DeviceSupplier = txtCateGory.Text.Trim(),
                SupplierStationCode = AuthManager.AuthUserInfo.StationId,
                SupplierStationName = AuthManager.AuthUserInfo.StationName,
                SupplierUserCode = AuthManager.AuthUserInfo.UserCode,
                SupplierUserName = AuthManager.AuthUserInfo.UserName,
                DeviceNo = no,
                DeviceImage=DeviceImages(),
                //固定参数
                DeviceCategory = "1",
                DeviceType = radioDeviceType.EditValue.ToString(),
            };
            // DeviceImages returns an empty array when the gallery has no photos, so the request
            // stops here.
            if (applySory.DeviceImage.Length<=0)
            {
                CommonUI.ShowMessageBox("请添加图片！");
                return;
            }

            try
            {
                // The server's message is shown whether or not code is "200"; only an exception
                // from the call gets the generic message, and that exception is logged.
                BodyResponse<IList<string>> res = CameraSetUpServices.SortingSetUpInfo(applySory);
                if (null != res.code && "200" == res.code)
                {

                    CommonUI.ShowMessageBox(res.message);
                }
                else
                {
                    CommonUI.ShowMessageBox(res.message);
                }

            }
            catch (Exception ex)
            {
                CommonUI.ShowMessageBox("申请一分四滚筒异常，请稍后再试！！");
                Logger.Write(ex);
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelQuarterSorting_Click(object sender, EventArgs e)
        {

        }

        private void galleryControl1_Gallery_ItemClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Opens a non-modal FrmImageCollectionViewer over the dictionary's images; if sender is
        /// not a GalleryControl, nothing happens. The viewer starts at the clicked item when its
        /// Tag matches an image's FilePath, and at the first image otherwise.
        /// </summary>
        public void PictureShowEdit(object sender, Dictionary<string, ImageCollectionInfo> imageDict, int limitNum, bool isReadOnly,
            DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e, SaveImageCallBack handle)
        {
            try
            {
                GalleryControl galleryControl = sender as GalleryControl;
                if (galleryControl != null)
                {
                    var index = 0;
                    var images = imageDict.Values.ToList();
                    if (e != null && e.Item.Tag != null)
                    {
                        // Gallery item tags hold file paths (set in SaveCallBackHandle), so this
                        // finds the clicked picture; with no match, index stays 0.
                        int findIndex = images.FindIndex(a => a.FilePath == e.Item.Tag.ToString());
                        if (findIndex > -1)
                            index = findIndex;
                    }
                    if (isReadOnly == true)
                    {
                        // Dropping the callback in read-only mode means the viewer gets no way to
                        // save changes back.
                        handle = null;
                    }
                    // Edit buttons appear only when a callback remains and more than one image is
                    // allowed: for example, a limit of 6 with a handler shows them, while
                    // read-only or a limit of 1 hides them.
                    var isShowButton = handle != null && limitNum > 1;

                    var fmImageViewer = new FrmImageCollectionViewer(images, handle, index, limitNum, isShowButton, galleryControl);
                    fmImageViewer.Show();
                }
            }
            catch (Exception)
            {
                // Any failure while opening the viewer shows a message; the exception itself is
                // not logged.
                CommonUI.ShowMessageBox("打开图片失败，请稍候再试！");
            }
        }

        private void galleryControl1_Click(object sender, EventArgs e)
        {
            // Opens the viewer on m_WaybillImage with a limit of 6 images in edit mode; because
            // the click args are null, it starts at the first image.
            PictureShowEdit(galleryControl1, m_WaybillImage, 6, false, null, new SaveImageCallBack(PictureBackHandler));
        }

        /// <summary>
        /// Called by the viewer when it finishes; it passes on to SaveCallBackHandle only when a
        /// control came back.
        /// </summary>
        private void PictureBackHandler(bool result, object sender, Control control)
        {
            if (control != null)
            {
                this.SaveCallBackHandle(result, sender, control as GalleryControl, m_WaybillImage);
            }
        }

        /// <summary>
        /// Only when result is true, the first gallery group and imageDict are both cleared and
        /// rebuilt from the list passed as sender, so the dictionary matches the gallery
        /// afterwards. If sender is not a List&lt;ImageCollectionInfo&gt; or is empty, both are
        /// left empty. Gallery group 0 must already exist.
        /// </summary>
        public void SaveCallBackHandle(bool result, object sender, GalleryControl galleryControl, Dictionary<string, ImageCollectionInfo> imageDict)
        {
            if (galleryControl != null && result)
            {
                var images = sender as List<ImageCollectionInfo>;
                foreach (GalleryItem oldItem in galleryControl.Gallery.Groups[0].Items)
                {
                    if (oldItem.Image != null)
                        oldItem.Image.Dispose();
                }
                galleryControl.Gallery.Groups[0].Items.Clear();
                imageDict.Clear();
                if (images != null && images.Count > 0)
                {
                    foreach (var image in images)
                    {
                        // The Tag keeps the file path that PictureShowEdit later matches to find
                        // the clicked picture; the shown image is a thumbnail at most 208 pixels
                        // on each side.
                        var galleryItem = new GalleryItem
                        {
                            Tag = image.FilePath,
                            Image = CreateThumbnail(image.Image, 208)
                        };

                        // The entry added to imageDict is what
                        // ImageCollectionInfo.Instance.GetCollectionInfo returns after SetValue
                        // has been given this image's name, path and picture.
                        ImageCollectionInfo.CreateInstance.SetValue(image.FileName, image.FilePath, image.Image);
                        galleryControl.Gallery.Groups[0].Items.Add(galleryItem);
                        // The keys are file paths, so each path can appear only once;
                        // Dictionary.Add throws when a path is repeated.
                        imageDict.Add(image.FilePath, ImageCollectionInfo.Instance.GetCollectionInfo);
                    }

                    if (galleryControl.Gallery.Groups[0].Items.Count > 0)
                    {
                        // Checks the first thumbnail after a rebuild, so one item is marked
                        // checked.
                        galleryControl.Gallery.Groups[0].Items[0].Checked = true;
                    }

                }
            }
        }

        /// <summary>
        /// Scales the image to fit inside a length by length square while keeping its shape, and
        /// returns a new bitmap of just that size that the caller owns. For example, a 1000x500
        /// image with length 208 gives a rectangle of about 208x104.
        /// </summary>
        public Image CreateThumbnail(Image image, int length)
        {
            var displayRect = ImageLayoutHelper.GetImageBounds(new Rectangle(0, 0, length, length), image.Size, ImageLayoutMode.ZoomInside);
            var thumbBitmap = new Bitmap(displayRect.Width, displayRect.Height);
            using (var thumbGraph = Graphics.FromImage(thumbBitmap))
            {
                // ZoomInside centres the rectangle in the square (Y about 52 in the example);
                // moving it to 0,0 makes the drawing fill the smaller bitmap.
                displayRect.X = displayRect.Y = 0;
                thumbGraph.DrawImage(image, displayRect);
            }
            return thumbBitmap;
        }

        /// <summary>
        /// Turns each key of m_WaybillImage into Base64 of the file's bytes, in the dictionary's
        /// key order; an empty dictionary gives an empty array, which the drum application treats
        /// as having no photos.
        /// </summary>
        public string[] DeviceImages()
        {
            List<string>fileList=new List<string>();
            if (m_WaybillImage.Count>0)
            {
                foreach (var waybillImage in m_WaybillImage.Keys)
                {
                    fileList.Add(waybillImage);
                }
                string[] fileArray = fileList.ToArray();
                for (int j = 0; j < fileArray.Length; j++)
                {
                    // Each file path in the array is replaced in place by the Base64 text of that
                    // file, so the files must still exist on disk at send time.
                    fileArray[j] = Convert.ToBase64String(ImageToByteArray(fileArray[j]));
                }
                return fileArray;
            }
            return new string[0];
        }

        /// <summary>
        /// Loads the file, copies it into a new Bitmap and saves it in the original RawFormat, so a
        /// JPEG stays a JPEG; the nested using blocks release the file before the bytes are
        /// returned. A missing or unreadable file throws.
        /// </summary>
        private byte[] ImageToByteArray(string filePath)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (Image img = Image.FromFile(filePath))
                {
                    using (Bitmap bitmap = new Bitmap(img))
                    {
                        bitmap.Save(ms, img.RawFormat);
                    }
                }
                return ms.ToArray();
            }
        }

        private Image ByteArrayToImage(byte[] bytes)
        {
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                return Image.FromStream(ms);
            }
        }

        #region ====================本地api检测 2019-05-13=======================


        /// <summary>
        /// 比如：http://xxx.xxx.com:1024/sortDesk/yt/scan
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSortDeskApiUrl_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing the mouse on the box calls MouseHoverSDApiUrl, which clears the placeholder
            // so the user types into an empty box.
            MouseHoverSDApiUrl();
        }
        private void txtSortDeskApiUrl_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the box puts the grey placeholder back when nothing real was entered.
            MouseLeaveSDApiUrl();
        }

        /// <summary>
        /// When the user types while the placeholder is still shown, the text becomes the
        /// placeholder plus the typed characters; this removes the placeholder part, keeps what was
        /// typed and switches to black text.
        /// </summary>
        private void txtSortDeskApiUrl_EditValueChanged(object sender, EventArgs e)
        {
            var apiUrl = txtLocalSDApiUrl.Text.Trim();
            if (apiUrl.Length > 0 && apiUrl != _SDPlaceHolderStr && apiUrl.Contains(_SDPlaceHolderStr))
            {
                txtLocalSDApiUrl.Text = apiUrl.Replace(_SDPlaceHolderStr, "");
                txtLocalSDApiUrl.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 测试连接本地接口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestSortDeskScan_Click(object sender, EventArgs e)
        {
            // Clears the previous reply first; an empty box, or one showing only the placeholder,
            // gives a warning sound and an error box instead of a request.
            txtSortDeskResp.Text = "";
            if (Utils.IsNullOrEmpty(GetSDApiUrl()))
            {
                //火车汽笛声
                Sounder.Warning();
                CommonUI.ShowErrorMessageBox("请输入接口路径");
                return;
            }

            //测试消息发送效果
            AutoCallSendSortDeskScan();
        }

        /// <summary>
        /// 刷新远程一分四滚筒注册的api
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefreshSDApi_Click(object sender, EventArgs e)
        {
            //刷新获取最新的api
            var apiUrl = SortDeskService.GetRemoteApiUrl("", "", true);
            // Replaces the box with the URL from SortDeskService, then runs the leave logic so an
            // empty result shows the grey placeholder.
            txtLocalSDApiUrl.Text = apiUrl;
            MouseLeaveSDApiUrl();
        }
        

        private void queryWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs on a pool thread, but Invoke runs the whole test on the UI thread and
            // waits for it, so the worker stays busy until the request returns.
            Action refreshView = delegate ()
            {
                CallSendSortDeskScan();
            };
            this.Invoke(refreshView);
        }

        private void queryWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On success the UI has already been updated by CallSendSortDeskScan; on an error the
            // button and loading layer are restored and the error is shown and logged.
            if (e.Error != null)
            {
                Logger.Write(e.Error);
                btnTestSortDeskScan.ForeColor = Color.FromArgb(32, 31, 53); //DarkBlue
                btnTestSortDeskScan.Enabled = true;
                HideLoadingLayer();
                CommonUI.ShowErrorMessageBox(e.Error.Message);
            }
            Console.WriteLine("异步查询结束");
        }


        #region 请求一分四检测

        /// <summary>
        /// 自动调用发送
        /// </summary>
        private void AutoCallSendSortDeskScan()
        {
            // The IsBusy check stops a second click from starting another test while one is
            // running; RunWorkerAsync would throw if called while busy.
            if (queryWorker.IsBusy)
                return;
            queryWorker.RunWorkerAsync();
        }

        /// <summary>
        /// 调用发送
        /// </summary>
        private void CallSendSortDeskScan()
        {
            //begin session wait load..
            ShowLoadingLayer();

            // GetSDApiUrl returns an empty string when the box is blank or shows the placeholder.
            var apiUrl = GetSDApiUrl();
            var authUserInfo = AuthManager.AuthUserInfo;
            var request = new NORRAREL.SubSystem.Service.Contract.Model.SendSortDeskScanRequest
            {
                ApiUrl = apiUrl,
            };
            // Marks the waybill as a test and adds a GUID in "n" format (32 hex characters, no
            // hyphens), so each test has a unique number.
            request.WaybillNo = "测试-" + Guid.NewGuid().ToString("n");
            // The MAC address comes from ComputerHelper for this machine; the organisation and
            // operator come from the signed-in user.
            request.Mac = ComputerHelper.GetNetCardMac();
            request.ThreeCode = $@"测试-{RandomUtil.CreateNumString(3)}-{RandomUtil.CreateNumString(2)}-测试";
            request.OrgCode = authUserInfo.StationId;
            request.OrgName = authUserInfo.StationName;
            request.OperatorCode = authUserInfo.UserCode;
            request.OperatorName = authUserInfo.UserName;
            // The button is greyed and disabled during the call and restored afterwards, whatever
            // the outcome.
            btnTestSortDeskScan.ForeColor = Color.DarkGray;
            btnTestSortDeskScan.Enabled = false;
            var resp = SortDeskService.SendSortDeskScan(request);
            // The whole response is serialized to JSON and shown under a success or failure line
            // chosen by IsRequestOK.
            var jsonResp = JsonConvert.SerializeObject(resp);
            if (resp.IsRequestOK)
            {
                //所有连线的配置需要检测
                txtSortDeskResp.Text = $@"正确，接口请求成功{Environment.NewLine}{jsonResp}";
            }
            else
            {
                txtSortDeskResp.Text = $@"错误，接口地址无法请求{Environment.NewLine}{jsonResp}";
            }
            btnTestSortDeskScan.ForeColor = Color.FromArgb(32, 31, 53); //DarkBlue
            btnTestSortDeskScan.Enabled = true;

            HideLoadingLayer();
        }
        #endregion


        #region 按钮鼠标滑过、滑出处理
        /// <summary>
        /// If the box holds exactly the placeholder, it is emptied; otherwise any placeholder text
        /// inside it is removed. The text turns black in both cases.
        /// </summary>
        private void MouseHoverSDApiUrl()
        {
            txtLocalSDApiUrl.ForeColor = Color.Black;
            var apiUrl = txtLocalSDApiUrl.Text.Trim();
            if (!string.IsNullOrWhiteSpace(apiUrl) && apiUrl == _SDPlaceHolderStr)
            {
                txtLocalSDApiUrl.Text = string.Empty;
            }
            else
            {
                txtLocalSDApiUrl.Text = txtLocalSDApiUrl.Text.Replace(_SDPlaceHolderStr, "");
            }
        }

        /// <summary>
        /// A blank box, or one holding exactly the placeholder, shows the placeholder in light grey
        /// as a hint; any other text keeps its value with embedded placeholder text removed.
        /// </summary>
        private void MouseLeaveSDApiUrl()
        {
            txtLocalSDApiUrl.ForeColor = Color.Black;
            var apiUrl = txtLocalSDApiUrl.Text.Trim();
            if (string.IsNullOrWhiteSpace(apiUrl) || apiUrl == _SDPlaceHolderStr)
            {
                txtLocalSDApiUrl.Text = _SDPlaceHolderStr;
                txtLocalSDApiUrl.ForeColor = Color.LightGray;
            }
            else
            {
                txtLocalSDApiUrl.Text = txtLocalSDApiUrl.Text.Replace(_SDPlaceHolderStr, "");
            }
        }

        /// <summary>
        /// 获取API出入参
        /// </summary>
        /// <returns></returns>
        private string GetSDApiUrl()
        {
            // Callers only need to test for empty, because a blank box and the placeholder both
            // come back as "".
            var apiUrl = txtLocalSDApiUrl.Text.Trim();
            //但是无论官方接口还是预留接口地址
            if (Utils.IsNullOrWhiteSpace(apiUrl) || _SDPlaceHolderStr == apiUrl)
            {
                //得到空串为了和远程做对比处理
                apiUrl = "";
            }

            return apiUrl;
        }
        #endregion

        #endregion


        #region 实现Loading层
        /// <summary>
        /// 初始化装载层组件
        /// </summary>
        private void InitLoadingCtrl()
        {
            // Until this runs, loadingCtrl stays null and SafeOpLoading does nothing.
            loadingCtrl = new PowerLoadingLayer(66, true);

            //将loading控件添加到当前窗体
            this.navigationPage9.Controls.Add(loadingCtrl);
            // Filling the page and bringing the layer to the front lets it cover navigationPage9
            // while it is visible.
            loadingCtrl.Dock = DockStyle.Fill;

            //将loading控件置于顶部
            loadingCtrl.BringToFront();

            //设置默认值
            loadingCtrl.Visible = false;
        }

        /// <summary>
        /// 开启loading
        /// </summary>
        protected void ShowLoadingLayer()
        {
            SafeOpLoading(true);
        }

        /// <summary>
        /// 隐藏loading
        /// </summary>
        protected void HideLoadingLayer()
        {
            SafeOpLoading(false);
        }

        /// <summary>
        /// Sets Enabled and Visible together, so the layer both shows and takes input while a test
        /// runs. From another thread it posts itself back with BeginInvoke and returns before the
        /// change happens.
        /// </summary>
        private void SafeOpLoading(bool isShow)
        {
            if (loadingCtrl == null)
                return;
            //非窗体内部线程调用跨线程需要通过Invoke方式编组，获取控件的状态也是需要通过Invoke编组的，否则结果不同步
            if (!loadingCtrl.InvokeRequired)
            {
                loadingCtrl.Enabled = isShow;
                loadingCtrl.Visible = isShow;
            }
            else
            {
                Action<bool> syncDelegate = SafeOpLoading;
                BeginInvoke(syncDelegate, new object[] { isShow });
            }
        }
        #endregion 实现Loading层

        /// <summary>
        /// ItemCheck fires before the check state changes, so NewValue tells the new state. The
        /// text of the list's SelectedItem is added to ckbl_Camera_Choose on check and removed on
        /// uncheck; Add allows duplicates, and Remove takes out the first equal item or does
        /// nothing if there is none.
        /// </summary>
        private void ckbl_Camera_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
            {
                this.ckbl_Camera_Choose.Items.Add((sender as CheckedListBox).SelectedItem.ToString());
            }
            else
            {
                this.ckbl_Camera_Choose.Items.Remove((sender as CheckedListBox).SelectedItem.ToString());
            }
        }
    }
}

/*
 * Looks up label and panorama JPG photos for a waybill number and shows them in two picture boxes
 * with shared paging. The constructor reads the two root folders from a settings XML. A search,
 * started by the button or by Enter, resets the screen through InitForm. It then walks each folder
 * tree recursively and keeps up to ten matching paths per list. Both lists share one index,
 * iCurrentImageIndex, so Next and Previous move the label and panorama views together, and each
 * picture box keeps its file path in Tag for opening the original.
 */
namespace NORRAREL.SubSystem.ImageSearch
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;
    using NORRAREL.Framework.Client.CoreManager;
    using NORRAREL.Framework.Core;

    [NORRAREL.Framework.Client.CoreManager.ViewAttribute("/ImageSearch/FrmSearchDownCarInImage", Title="自动化扫描图片查询")]
    public class FrmSearchDownCarInImage : NORRAREL.Framework.Client.CoreManager.FrmBase
    {
        private IContainer components = null;
        /// <summary>
        /// Shared position in both path lists; InitForm resets it to 0 and only the paging buttons
        /// move it.
        /// </summary>
        private int iCurrentImageIndex;
        /// <summary>
        /// Root folder for panorama photos, read from the FullViewCamSavImgPath setting; stays
        /// empty if the settings cannot be read.
        /// </summary>
        private string FullimageFilePath = "";
        /// <summary>
        /// Panorama matches in folder-walk order, capped at ten by the search helpers.
        /// </summary>
        private List<string> ListFullImagePath = new List<string>();
        private List<string> ListRawImagePath = new List<string>();
        /// <summary>
        /// Root folder for label photos, read from the ImageSavePath setting.
        /// </summary>
        private string RawImageFilePath = "";
        private Button btn_ShowFullImage;
        private Button btn_ShowImage;
        private Button button_Next;
        private Button button_Pre;
        private Button button_Search;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lab_Notice;
        private PictureBox pic_FullImage;
        private PictureBox pic_Image;
        private Panel panel5;
        private TextBox tbx_ImageSearch;
        private System.Windows.Forms.Timer timer_login;

        /// <summary>
        /// Folder paths are loaded once here, so edits to the settings file only affect a newly
        /// created form; Tags start null so the view buttons do nothing until a search fills them.
        /// </summary>
        public FrmSearchDownCarInImage()
        {
            this.InitializeComponent();
            this.GetImagePath();
            this.pic_Image.Tag = null;
            this.pic_FullImage.Tag = null;
        }

        /// <summary>
        /// Tag is null until a search or paging step loads a panorama photo, so clicking earlier
        /// does nothing.
        /// </summary>
        private void btn_ShowFullImage_Click(object sender, EventArgs e)
        {
            if (this.pic_FullImage.Tag != null)
            {
                this.OpenImageForWin(this.pic_FullImage.Tag.ToString());
            }
        }

        private void btn_ShowImage_Click(object sender, EventArgs e)
        {
            if (this.pic_Image.Tag != null)
            {
                this.OpenImageForWin(this.pic_Image.Tag.ToString());
            }
        }

        /// <summary>
        /// Advances the shared index and loads the next pair only if the index is valid in both
        /// lists. Example: with 3 label and 4 panorama matches, a click from index 1 moves to 2 and
        /// loads both photos. Because 2 &gt;= 3-1, it then disables Next, so the shorter list
        /// bounds paging.
        /// </summary>
        private void button_Next_Click(object sender, EventArgs e)
        {
            this.iCurrentImageIndex++;
            if ((this.iCurrentImageIndex < this.ListRawImagePath.Count) && (this.iCurrentImageIndex < this.ListFullImagePath.Count))
            {
                this.button_Pre.Enabled = true;
                this.button_Pre.BackColor = Color.Blue;
                this.pic_Image.Tag = this.ListRawImagePath[this.iCurrentImageIndex];
                this.ReplaceImage(this.pic_Image, this.ListRawImagePath[this.iCurrentImageIndex]);
                this.pic_FullImage.Tag = this.ListFullImagePath[this.iCurrentImageIndex];
                this.ReplaceImage(this.pic_FullImage, this.ListFullImagePath[this.iCurrentImageIndex]);
                if ((this.iCurrentImageIndex >= (this.ListRawImagePath.Count - 1)) || (this.iCurrentImageIndex >= (this.ListFullImagePath.Count - 1)))
                {
                    this.button_Next.Enabled = false;
                    this.button_Next.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Steps back one pair; Previous is disabled at index 0, so the buttons never drive the
        /// index below zero.
        /// </summary>
        private void button_Pre_Click(object sender, EventArgs e)
        {
            this.iCurrentImageIndex--;
            if (this.iCurrentImageIndex >= 0)
            {
                this.button_Next.Enabled = true;
                this.button_Next.BackColor = Color.Blue;
                this.pic_Image.Tag = this.ListRawImagePath[this.iCurrentImageIndex];
                this.ReplaceImage(this.pic_Image, this.ListRawImagePath[this.iCurrentImageIndex]);
                this.pic_FullImage.Tag = this.ListFullImagePath[this.iCurrentImageIndex];
                this.ReplaceImage(this.pic_FullImage, this.ListFullImagePath[this.iCurrentImageIndex]);
                if (this.iCurrentImageIndex == 0)
                {
                    this.button_Pre.Enabled = false;
                    this.button_Pre.BackColor = Color.Gray;
                }
            }
        }

        private void button_Search_Click(object sender, EventArgs e)
        {
            this.FindCodeFunc();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs one search: clears the screen and refuses input under five characters after
        /// trimming. It also refuses when neither root folder is known. Otherwise it fills and
        /// shows the label list, then does the same for the panorama list.
        /// </summary>
        private void FindCodeFunc()
        {
            GC.Collect();
            this.InitForm();
            // Example: " 1234 " trims to four characters and is refused, while "12345" passes.
            if (this.tbx_ImageSearch.Text.Trim().Length < 5)
            {
                this.lab_Notice.Text = "输入的运单号码不能少于5位!";
                this.lab_Notice.ForeColor = Color.Red;
            }
            else if ((this.RawImageFilePath == string.Empty) && (this.FullimageFilePath == string.Empty))
            {
                this.lab_Notice.Text = "没有找到图片路径!";
                this.lab_Notice.ForeColor = Color.Red;
            }
            else
            {
                // The helpers append to the list passed by ref, which relies on InitForm having
                // just emptied both lists.
                this.SearchFile(this.RawImageFilePath, this.tbx_ImageSearch.Text.Trim(), ref this.ListRawImagePath);
                if ((this.ListRawImagePath.Count > 0) && (this.ListRawImagePath[0] != ""))
                {
                    this.pic_Image.Tag = this.ListRawImagePath[0];
                    try
                    {
                        this.pic_Image.Image = Image.FromFile(this.ListRawImagePath[0]);
                        this.btn_ShowImage.Enabled = true;
                    }
                    catch (Exception)
                    {
                        this.pic_Image.Tag = null;
                    }
                }
                this.SearchFile(this.FullimageFilePath, this.tbx_ImageSearch.Text.Trim(), ref this.ListFullImagePath);
                if ((this.ListFullImagePath.Count > 0) && (this.ListFullImagePath[0] != ""))
                {
                    this.pic_FullImage.Tag = this.ListFullImagePath[0];
                    try
                    {
                        this.pic_FullImage.Image = Image.FromFile(this.ListFullImagePath[0]);
                        this.btn_ShowFullImage.Enabled = true;
                    }
                    catch (Exception)
                    {
                        this.pic_FullImage.Tag = null;
                    }
                }
                // Next is enabled from the panorama count alone; button_Next_Click still checks
                // both lists before it moves.
                if (this.ListFullImagePath.Count > 1)
                {
                    this.button_Next.Enabled = true;
                    this.button_Next.BackColor = Color.Blue;
                }
                // Either picture box holding an image counts as found, and this status replaces
                // any error notice the search helpers wrote.
                if ((this.pic_Image.Image == null) && (this.pic_FullImage.Image == null))
                {
                    this.lab_Notice.Text = "没有找到相关图片";
                    this.lab_Notice.ForeColor = Color.Red;
                }
                else
                {
                    this.lab_Notice.Text = "查找完成";
                    this.lab_Notice.ForeColor = Color.Green;
                }
                // Focusing and selecting the input lets the next number be typed straight over the
                // old one.
                this.tbx_ImageSearch.Focus();
                this.tbx_ImageSearch.SelectAll();
            }
        }

        /// <summary>
        /// Fills both root folder paths from the settings file; returns false and logs when the
        /// file or a setting cannot be read.
        /// </summary>
        private bool GetImagePath()
        {
            // The relative path resolves against the process working directory, and the folder is
            // created even when no settings file exists yet.
            string path = @".\Config";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            XmlDocument document = new XmlDocument();
            // A null resolver keeps Load from fetching external DTDs or entities.
            document.XmlResolver = null;
            try
            {
                path = path + @"\SettingDoc.xml";
                document.Load(path);
                // A missing file, node or element throws and lands in the catch. Settings are read
                // in order, so a failure after the first leaves RawImageFilePath set and
                // FullimageFilePath empty.
                XmlNode node = document.DocumentElement.SelectSingleNode("ImageParam");
                XmlElement element = (XmlElement) node.SelectSingleNode("ImageSavePath");
                this.RawImageFilePath = element.GetAttribute("value");
                XmlElement element2 = (XmlElement) node.SelectSingleNode("FullViewCamSavImgPath");
                this.FullimageFilePath = element2.GetAttribute("value");
                return true;
            }
            catch (Exception exception)
            {
                Logger.Write("NorrarelDWS GetBaseIPAndPort crash! " + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Clears status, paging state, both lists, the index, images, Tags and view buttons before
        /// every search. This stops paths from the previous number being paged or opened.
        /// </summary>
        private void InitForm()
        {
            this.lab_Notice.Text = string.Empty;
            this.lab_Notice.ForeColor = Color.Red;
            this.button_Pre.Enabled = false;
            this.button_Next.Enabled = false;
            this.button_Pre.BackColor = Color.Gray;
            this.button_Next.BackColor = Color.Gray;
            this.ListRawImagePath.Clear();
            this.ListFullImagePath.Clear();
            this.iCurrentImageIndex = 0;
            if (this.pic_Image.Image != null)
            {
                Image oldImage = this.pic_Image.Image;
                this.pic_Image.Tag = null;
                this.pic_Image.Image = null;
                oldImage.Dispose();
            }
            if (this.pic_FullImage.Image != null)
            {
                Image oldFullImage = this.pic_FullImage.Image;
                this.pic_FullImage.Tag = null;
                this.pic_FullImage.Image = null;
                oldFullImage.Dispose();
            }
            this.btn_ShowImage.Enabled = false;
            this.btn_ShowFullImage.Enabled = false;
        }

        /// <summary>
        /// Designer layout: both paging buttons start disabled and gray, and the picture boxes
        /// stretch photos to fit. Enter in the input box and clicks on the pictures are wired to
        /// the same handlers as the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel5 = new Panel();
            this.button_Pre = new Button();
            this.button_Next = new Button();
            this.label1 = new Label();
            this.button_Search = new Button();
            this.btn_ShowFullImage = new Button();
            this.btn_ShowImage = new Button();
            this.lab_Notice = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.pic_FullImage = new PictureBox();
            this.pic_Image = new PictureBox();
            this.tbx_ImageSearch = new TextBox();
            this.timer_login = new System.Windows.Forms.Timer(this.components);
            this.panel5.SuspendLayout();
            ((ISupportInitialize) this.pic_FullImage).BeginInit();
            ((ISupportInitialize) this.pic_Image).BeginInit();
            base.SuspendLayout();
            this.panel5.BackColor = Color.FromArgb(210, 0xdd, 0xec);
            this.panel5.BorderStyle = BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.button_Pre);
            this.panel5.Controls.Add(this.button_Next);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.button_Search);
            this.panel5.Controls.Add(this.btn_ShowFullImage);
            this.panel5.Controls.Add(this.btn_ShowImage);
            this.panel5.Controls.Add(this.lab_Notice);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.pic_FullImage);
            this.panel5.Controls.Add(this.pic_Image);
            this.panel5.Controls.Add(this.tbx_ImageSearch);
            this.panel5.Location = new Point(0, 0);
            this.panel5.Margin = new Padding(5, 4, 5, 4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(0x6b5, 0x39f);
            this.panel5.TabIndex = 13;
            this.button_Pre.BackColor = Color.Gray;
            this.button_Pre.Enabled = false;
            this.button_Pre.FlatStyle = FlatStyle.Popup;
            this.button_Pre.Font = new System.Drawing.Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.button_Pre.ForeColor = Color.White;
            this.button_Pre.Location = new Point(0x106, 0x77);
            this.button_Pre.Margin = new Padding(3, 4, 3, 4);
            this.button_Pre.Name = "button_Pre";
            this.button_Pre.Size = new System.Drawing.Size(0xa5, 0x22);
            this.button_Pre.TabIndex = 0x1f;
            this.button_Pre.Text = "上一张";
            this.button_Pre.UseVisualStyleBackColor = false;
            this.button_Pre.Click += new EventHandler(this.button_Pre_Click);
            this.button_Next.BackColor = Color.Gray;
            this.button_Next.Enabled = false;
            this.button_Next.FlatStyle = FlatStyle.Popup;
            this.button_Next.Font = new System.Drawing.Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.button_Next.ForeColor = Color.White;
            this.button_Next.Location = new Point(0x2d5, 0x77);
            this.button_Next.Margin = new Padding(3, 4, 3, 4);
            this.button_Next.Name = "button_Next";
            this.button_Next.Size = new System.Drawing.Size(0xa5, 0x22);
            this.button_Next.TabIndex = 30;
            this.button_Next.Text = "下一张";
            this.button_Next.UseVisualStyleBackColor = false;
            this.button_Next.Click += new EventHandler(this.button_Next_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label1.ForeColor = Color.FromArgb(0x48, 90, 0x77);
            this.label1.Location = new Point(0x41, 0x2d);
            this.label1.Margin = new Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x70, 0x1b);
            this.label1.TabIndex = 0x1b;
            this.label1.Text = "请输入单号";
            this.button_Search.BackColor = Color.SteelBlue;
            this.button_Search.FlatStyle = FlatStyle.Popup;
            this.button_Search.Font = new System.Drawing.Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.button_Search.ForeColor = Color.White;
            this.button_Search.Location = new Point(0x3e1, 0x26);
            this.button_Search.Margin = new Padding(3, 4, 3, 4);
            this.button_Search.Name = "button_Search";
            this.button_Search.Size = new System.Drawing.Size(0xa5, 0x22);
            this.button_Search.TabIndex = 0x1a;
            this.button_Search.Text = "搜索";
            this.button_Search.UseVisualStyleBackColor = false;
            this.button_Search.Click += new EventHandler(this.button_Search_Click);
            this.btn_ShowFullImage.BackColor = Color.SteelBlue;
            this.btn_ShowFullImage.Enabled = false;
            this.btn_ShowFullImage.FlatStyle = FlatStyle.Popup;
            this.btn_ShowFullImage.Font = new System.Drawing.Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btn_ShowFullImage.ForeColor = Color.White;
            this.btn_ShowFullImage.Location = new Point(0x338, 710);
            this.btn_ShowFullImage.Margin = new Padding(5, 4, 5, 4);
            this.btn_ShowFullImage.Name = "btn_ShowFullImage";
            this.btn_ShowFullImage.Size = new System.Drawing.Size(0xb0, 0x27);
            this.btn_ShowFullImage.TabIndex = 0x18;
            this.btn_ShowFullImage.Text = "查看原图";
            this.btn_ShowFullImage.UseVisualStyleBackColor = false;
            this.btn_ShowFullImage.Click += new EventHandler(this.btn_ShowFullImage_Click);
            this.btn_ShowImage.BackColor = Color.SteelBlue;
            this.btn_ShowImage.Enabled = false;
            this.btn_ShowImage.FlatStyle = FlatStyle.Popup;
            this.btn_ShowImage.Font = new System.Drawing.Font("微软雅黑", 15f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btn_ShowImage.ForeColor = Color.White;
            this.btn_ShowImage.Location = new Point(0xc2, 710);
            this.btn_ShowImage.Margin = new Padding(5, 4, 5, 4);
            this.btn_ShowImage.Name = "btn_ShowImage";
            this.btn_ShowImage.Size = new System.Drawing.Size(0xb0, 0x27);
            this.btn_ShowImage.TabIndex = 0x17;
            this.btn_ShowImage.Text = "查看原图";
            this.btn_ShowImage.UseVisualStyleBackColor = false;
            this.btn_ShowImage.Click += new EventHandler(this.btn_ShowImage_Click);
            this.lab_Notice.AutoSize = true;
            this.lab_Notice.Font = new System.Drawing.Font("微软雅黑", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lab_Notice.ForeColor = Color.Red;
            this.lab_Notice.Location = new Point(0xa3, 0x55);
            this.lab_Notice.Margin = new Padding(5, 0, 5, 0);
            this.lab_Notice.Name = "lab_Notice";
            this.lab_Notice.Size = new System.Drawing.Size(0, 0x18);
            this.lab_Notice.TabIndex = 0x16;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label3.ForeColor = Color.FromArgb(0x48, 90, 0x77);
            this.label3.Location = new Point(0x298, 160);
            this.label3.Margin = new Padding(5, 0, 5, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x5c, 0x1b);
            this.label3.TabIndex = 0x15;
            this.label3.Text = "全景图片";
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label2.ForeColor = Color.FromArgb(0x48, 90, 0x77);
            this.label2.Location = new Point(0x43, 160);
            this.label2.Margin = new Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x5c, 0x1b);
            this.label2.TabIndex = 20;
            this.label2.Text = "面单图片";
            this.pic_FullImage.BorderStyle = BorderStyle.FixedSingle;
            this.pic_FullImage.Location = new Point(0x29c, 0xc5);
            this.pic_FullImage.Margin = new Padding(5, 4, 5, 4);
            this.pic_FullImage.Name = "pic_FullImage";
            this.pic_FullImage.Size = new System.Drawing.Size(0x1e9, 0x1db);
            this.pic_FullImage.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic_FullImage.TabIndex = 0x13;
            this.pic_FullImage.TabStop = false;
            this.pic_FullImage.Click += new EventHandler(this.pic_FullImage_Click);
            this.pic_Image.BorderStyle = BorderStyle.FixedSingle;
            this.pic_Image.Location = new Point(0x46, 0xc5);
            this.pic_Image.Margin = new Padding(5, 4, 5, 4);
            this.pic_Image.Name = "pic_Image";
            this.pic_Image.Size = new System.Drawing.Size(0x1e9, 0x1db);
            this.pic_Image.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic_Image.TabIndex = 0x12;
            this.pic_Image.TabStop = false;
            this.pic_Image.Click += new EventHandler(this.pic_Image_Click);
            this.tbx_ImageSearch.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tbx_ImageSearch.BackColor = Color.White;
            this.tbx_ImageSearch.BorderStyle = BorderStyle.FixedSingle;
            this.tbx_ImageSearch.Font = new System.Drawing.Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.tbx_ImageSearch.ForeColor = Color.FromArgb(0x90, 0x90, 0x90);
            this.tbx_ImageSearch.Location = new Point(0xc2, 0x26);
            this.tbx_ImageSearch.Margin = new Padding(0, 4, 0, 4);
            this.tbx_ImageSearch.Name = "tbx_ImageSearch";
            this.tbx_ImageSearch.Size = new System.Drawing.Size(0x31b, 0x22);
            this.tbx_ImageSearch.TabIndex = 0x10;
            this.tbx_ImageSearch.KeyPress += new KeyPressEventHandler(this.tbx_ImageSearch_KeyPress);
            this.timer_login.Interval = 200;
            base.AutoScaleDimensions = new System.Drawing.SizeF(120f, 120f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = new System.Drawing.Size(0x56a, 780);
            base.Controls.Add(this.panel5);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Margin = new Padding(3, 5, 3, 5);
            base.Name = "FrmSearchDownCarInImage";
            this.Text = "FrmSearchDownCarInImage";
            base.Load += new EventHandler(this.FrmSearchDownCarInImage_Load);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((ISupportInitialize) this.pic_FullImage).EndInit();
            ((ISupportInitialize) this.pic_Image).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// With UseShellExecute, the photo path itself is started, so Windows opens it with the
        /// program associated with its file type. Close releases only this Process object and
        /// leaves the viewer running. A start failure is shown in the notice label instead of being
        /// thrown.
        /// </summary>
        private void OpenImageForWin(string ImagePath)
        {
            try
            {
                Process process = new Process { StartInfo = { FileName = ImagePath, Arguments = @"rundll32.exe C:\WINDOWS\system32\shimgvw.dll,ImageView_Fullscreen", UseShellExecute = true, WindowStyle = ProcessWindowStyle.Maximized } };
                process.Start();
                process.Close();
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception);
                this.lab_Notice.Text = "打开图片失败，请检查本机图片查看器是否正常";
                this.lab_Notice.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Nulls are fine because the button handler ignores its arguments.
        /// </summary>
        private void pic_FullImage_Click(object sender, EventArgs e)
        {
            this.btn_ShowFullImage_Click(null, null);
        }

        private void pic_Image_Click(object sender, EventArgs e)
        {
            this.btn_ShowImage_Click(null, null);
        }

        /// <summary>
        /// Collects full paths of JPG files directly under filePath whose names contain the number,
        /// then recurses into subfolders through SearchForFile. Upper-casing the extension lets
        /// .jpg and .JPG both qualify, while the name test is a case-sensitive substring match, so
        /// "12345" matches "X12345_2.jpg". The count check runs before each add, so the list stops
        /// at ten across the whole tree. Errors such as an empty or missing folder are reported in
        /// the notice label, and the return value is always an empty string.
        /// </summary>
        private string SearchFile(string filePath, string filename, ref List<string> ListImage)
        {
            try
            {
                DirectoryInfo info = new DirectoryInfo(filePath);
                foreach (FileInfo info2 in from m in info.GetFiles()
                    where m.Extension.ToUpper() == ".JPG"
                    select m)
                {
                    if (ListImage.Count >= 10)
                    {
                        return "";
                    }
                    if (info2.Name.Contains(filename))
                    {
                        ListImage.Add(info2.FullName);
                    }
                }
                DirectoryInfo[] directories = info.GetDirectories();
                if (directories.Length != 0)
                {
                    foreach (DirectoryInfo info3 in directories)
                    {
                        this.SearchForFile(info3.FullName, filename, ref ListImage);
                    }
                }
                return "";
            }
            catch
            {
                this.lab_Notice.Text = "查找图片异常!";
                this.lab_Notice.ForeColor = Color.Red;
                return "";
            }
        }

        /// <summary>
        /// Same scan as SearchFile for one subfolder, sharing the caller's list. Once ten paths are
        /// held, a call returns when it reaches its first JPG file. A failure is caught per folder,
        /// so the walk continues with sibling folders.
        /// </summary>
        private void SearchForFile(string filePath, string filename, ref List<string> ListImage)
        {
            try
            {
                DirectoryInfo info = new DirectoryInfo(filePath);
                foreach (FileInfo info2 in from m in info.GetFiles()
                    where m.Extension.ToUpper() == ".JPG"
                    select m)
                {
                    if (ListImage.Count >= 10)
                    {
                        return;
                    }
                    if (info2.Name.Contains(filename))
                    {
                        ListImage.Add(info2.FullName);
                    }
                }
                DirectoryInfo[] directories = info.GetDirectories();
                if (directories.Length != 0)
                {
                    foreach (DirectoryInfo info3 in directories)
                    {
                        this.SearchForFile(info3.FullName, filename, ref ListImage);
                    }
                }
            }
            catch
            {
                this.lab_Notice.Text = "查找图片异常!";
                this.lab_Notice.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Character 13 is the carriage return sent by Enter, which runs the same search as the
        /// button.
        /// </summary>
        private void tbx_ImageSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                this.FindCodeFunc();
            }
        }

        /// <summary>
        /// Focus goes to the input on load so a number can be entered at once.
        /// </summary>
        private void FrmSearchDownCarInImage_Load(object sender, EventArgs e)
        {
            this.tbx_ImageSearch.Focus();
        }

        /// <summary>
        /// Loads the photo into the picture box and disposes the image it replaces, releasing its file;
        /// a photo that cannot be read leaves the box empty.
        /// </summary>
        private void ReplaceImage(PictureBox box, string path)
        {
            Image oldImage = box.Image;
            try
            {
                box.Image = Image.FromFile(path);
            }
            catch (Exception)
            {
                box.Image = null;
                box.Tag = null;
            }
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
        }
    }
}

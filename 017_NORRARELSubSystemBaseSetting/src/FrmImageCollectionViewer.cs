/*
 * Shows a list of photos one at a time, starting at the given index, with previous and next. When
 * editing is allowed it also adds photos from disk (up to the limit) and deletes the shown one; OK
 * hands the list back through the callback, with the control it came from.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace NORRAREL.SubSystem.BaseSetting
{
    /// <summary>
    /// Every view change goes through ShowImage, which clamps the requested index to the list, so
    /// previous at the first photo and next at the last photo leave the view where it is. Add and
    /// delete change only this form's own copy of the list. The caller sees the result only if OK
    /// is pressed, when the copy and the original control are passed to the callback before the
    /// form closes. With no callback there is no OK button, and any edits stay inside the form.
    /// </summary>
    public class FrmImageCollectionViewer : Form
    {
        private readonly List<ImageCollectionInfo> _images;
        private readonly SaveImageCallBack _handle;
        private readonly int _limitNum;
        private readonly Control _control;
        private int _index;
        private readonly PictureBox picImage = new PictureBox();
        private readonly FlowLayoutPanel panelButtons = new FlowLayoutPanel();
        private readonly Label lblIndex = new Label();

        public FrmImageCollectionViewer(List<ImageCollectionInfo> images, SaveImageCallBack handle, int index, int limitNum, bool isShowButton, Control control)
        {
            // Copying the list keeps additions and deletions away from the caller's list until the
            // OK callback hands this copy back.
            _images = new List<ImageCollectionInfo>(images);
            _handle = handle;
            // The index is not checked here; the ShowImage call at the end of the constructor
            // clamps it, so an index of 7 with 3 photos shows the third.
            _index = index;
            _limitNum = limitNum;
            _control = control;
            Text = "图片";
            Size = new Size(800, 600);
            picImage.Dock = DockStyle.Fill;
            picImage.SizeMode = PictureBoxSizeMode.Zoom;
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 36;
            lblIndex.AutoSize = true;
            AddButton("上一张", (s, e) => ShowImage(_index - 1));
            AddButton("下一张", (s, e) => ShowImage(_index + 1));
            if (isShowButton)
            {
                AddButton("添加", (s, e) => AddImages());
                AddButton("删除", (s, e) => DeleteImage());
            }
            if (_handle != null)
            {
                AddButton("确定", (s, e) => { _handle(true, _images, _control); Close(); });
            }
            panelButtons.Controls.Add(lblIndex);
            Controls.Add(picImage);
            Controls.Add(panelButtons);
            ShowImage(_index);
        }

        private void AddButton(string text, EventHandler click)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            panelButtons.Controls.Add(button);
        }

        private void ShowImage(int index)
        {
            if (_images.Count == 0)
            {
                _index = 0;
                picImage.Image = null;
                lblIndex.Text = "0/0";
                return;
            }
            // For example, -1 becomes 0, and 5 with 3 photos becomes 2, which shows the label
            // "3/3".
            _index = Math.Max(0, Math.Min(index, _images.Count - 1));
            picImage.Image = _images[_index].Image;
            lblIndex.Text = (_index + 1) + "/" + _images.Count;
        }

        private void AddImages()
        {
            using (var dialog = new OpenFileDialog { Multiselect = true, Filter = "图片|*.jpg;*.jpeg;*.png;*.bmp" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                foreach (var file in dialog.FileNames)
                {
                    // The limit is checked before each file, so with a limit of 5, 3 photos held
                    // and 4 files chosen, two are added, the message is shown and the rest are
                    // skipped.
                    if (_images.Count >= _limitNum)
                    {
                        MessageBox.Show("最多" + _limitNum + "张图片");
                        break;
                    }
                    // A path already in the list is skipped and does not count toward the limit.
                    if (_images.Exists(m => m.FilePath == file))
                    {
                        continue;
                    }
                    var image = new ImageCollectionInfo();
                    // The file is read fully into memory first, so the image is built from those
                    // bytes rather than from an open file.
                    image.SetValue(Path.GetFileName(file), file, Image.FromStream(new MemoryStream(File.ReadAllBytes(file))));
                    _images.Add(image);
                }
            }
            // Jumps to the last photo even when every chosen file was a duplicate.
            ShowImage(_images.Count - 1);
        }

        private void DeleteImage()
        {
            if (_images.Count > 0)
            {
                _images.RemoveAt(_index);
            }
            // The clamp in ShowImage picks the photo that now sits at the old index: deleting the
            // middle of 3 shows the next photo, and deleting the last of 3 shows the new last. An
            // empty list shows "0/0".
            ShowImage(_index);
        }
    }
}

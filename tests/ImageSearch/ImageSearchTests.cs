/*
 * Builds a throwaway station folder whose Config\SettingDoc.xml points at its own label and full
 * image folders, and writes small JPEG files for two waybills. The image search view then runs
 * with that folder as the working directory. One test pages through two photos of a waybill. The
 * other shows that a label file cut short leaves its box empty while the panorama is still shown.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NORRAREL.SubSystem.ImageSearch;
using Xunit;

namespace Tests.ImageSearch
{
    /// <summary>
    /// 003 图片查询: the label and panorama photos of a waybill are found in the image folders that
    /// Config\SettingDoc.xml names (in the working folder, as on a station), shown and paged through.
    /// </summary>
    [Collection("ServiceConfigs")]
    public class ImageSearchTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own folder,
        /// which Dispose deletes.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Kept so that Dispose can restore the working directory that the constructor changes.
        /// </summary>
        private readonly string formerDirectory = Environment.CurrentDirectory;

        public ImageSearchTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "Config"));
            File.WriteAllText(Path.Combine(folder, "Config", "SettingDoc.xml"),
                $"<Settings><ImageParam><ImageSavePath value=\"{folder}/label\"/><FullViewCamSavImgPath value=\"{folder}/full\"/></ImageParam></Settings>");
            // The files for 770000000001 sit both in a subfolder and directly in the image
            // folders, and the first test finds two panorama photos across both places;
            // 770000000002 has only a label photo.
            foreach (var file in new[] { "label/20261218/770000000001_1.jpg", "label/20261218/770000000001_2.jpg", "label/770000000002_1.jpg",
                "full/770000000001_1.jpg", "full/20261218/770000000001_2.jpg" })
            {
                string path = Path.Combine(folder, file);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (var image = new Bitmap(8, 8))
                    image.Save(path, ImageFormat.Jpeg);
            }
            // The view reads Config\SettingDoc.xml relative to the working directory, so it must
            // point at this folder before the view is created.
            Environment.CurrentDirectory = folder;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = formerDirectory;
            Directory.Delete(folder, true);
        }

        [Fact]
        public void TheWaybillsPhotosAreFoundAndPagedThrough()
        {
            using (var view = new FrmSearchDownCarInImage())
            {
                view.Show();
                var box = Field<TextBox>(view, "tbx_ImageSearch");
                box.Text = "770000000001";
                // The search runs in the key press handler, which is invoked directly with a
                // carriage return, as Enter would send it.
                view.GetType().GetMethod("tbx_ImageSearch_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { box, new KeyPressEventArgs('\r') });

                Assert.Equal("查找完成", Field<Label>(view, "lab_Notice").Text);
                var label = Field<PictureBox>(view, "pic_Image");
                var full = Field<PictureBox>(view, "pic_FullImage");
                Assert.Contains("770000000001_", Path.GetFileName((string)label.Tag));
                Assert.NotNull(full.Image);
                string first = (string)full.Tag;

                var next = Field<Button>(view, "button_Next");
                Assert.True(next.Enabled);
                next.PerformClick();
                Assert.NotEqual(first, (string)full.Tag);
                Assert.Contains("770000000001_", Path.GetFileName((string)full.Tag));
                // Two photos exist for this waybill, so one Next reaches the last one: Next is
                // disabled and Previous enabled.
                Assert.False(next.Enabled);
                Assert.True(Field<Button>(view, "button_Pre").Enabled);
            }
        }

        [Fact]
        public void APhotoStillBeingWrittenLeavesItsBoxEmptyAndTheOtherPhotoShown()
        {
            // The complete label file is first copied to the full folder. The label is then
            // overwritten with a three-byte stub that is not a whole image.
            File.Copy(Path.Combine(folder, "label", "770000000002_1.jpg"), Path.Combine(folder, "full", "770000000002_1.jpg"));
            File.WriteAllBytes(Path.Combine(folder, "label", "770000000002_1.jpg"), new byte[] { 0xFF, 0xD8, 0xFF });
            using (var view = new FrmSearchDownCarInImage())
            {
                view.Show();
                var box = Field<TextBox>(view, "tbx_ImageSearch");
                box.Text = "770000000002";
                view.GetType().GetMethod("tbx_ImageSearch_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { box, new KeyPressEventArgs('\r') });

                Assert.Equal("查找完成", Field<Label>(view, "lab_Notice").Text);
                Assert.Null(Field<PictureBox>(view, "pic_Image").Image);
                Assert.NotNull(Field<PictureBox>(view, "pic_FullImage").Image);
            }
        }

        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }
}

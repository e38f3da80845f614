/*
 * Stores an image's name, disk path and loaded picture, and keeps a shared current entry that
 * callers replace by reading CreateInstance and then read back through Instance.
 */
using NewtonsoftJson = Newtonsoft.Json;

namespace NORRAREL.SubSystem.BaseSetting
{
    public class ImageCollectionInfo
    {
        /// <summary>
        /// Overwrites all three values at once; nulls are stored as given, with no checks.
        /// </summary>
        public void SetValue(string fileName, string filePath, System.Drawing.Image image)
        {
            this.FileName = fileName;
            this.FilePath = filePath;
            this.Image = image;
        }

        private static ImageCollectionInfo m_Instance = null;

        [NewtonsoftJson.JsonIgnore]
        public static ImageCollectionInfo CreateInstance
        {
            get
            {
                // Every read builds a fresh entry and replaces the shared one, so values set on
                // the earlier entry are no longer reachable through Instance.
                m_Instance = new ImageCollectionInfo();
                return m_Instance;
            }
        }

        /// <summary>
        /// 列表图
        /// </summary>
        [NewtonsoftJson.JsonIgnore]
        public static ImageCollectionInfo Instance
        {
            get
            {
                // Null until CreateInstance has been read once.
                return m_Instance;
            }
        }

        /// <summary>
        /// 列表图
        /// </summary>
        [NewtonsoftJson.JsonIgnore]
        public ImageCollectionInfo GetCollectionInfo
        {
            // Hands back this same object, not a copy.
            get { return this; }
        }

        /// <summary>
        /// 图片名称
        /// </summary>
        public string FileName
        {
            get;
            set;
        }

        /// <summary>
        /// 图片
        /// </summary>
        public System.Drawing.Image Image
        {
            get;
            set;
        }

        /// <summary>
        /// 图片物理路径
        /// </summary>
        public string FilePath
        {
            get;
            set;
        }
    }
}

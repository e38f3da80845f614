/*
 * Process-wide static image settings: allowed file types, an interval value, an upload address, a
 * compression multiple, the name of the wrong-picture image and per-document photo limits. Every
 * property is a plain read/write wrapper over a static field that starts with a built-in default.
 * A change made anywhere is therefore seen by every caller, including
 * BaseCommons.GetImageExtension, which reads ImageType.
 */
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.BaseSetting
{
    public class ImageConfiguration
    {
        /// <summary>
        /// Extensions are pipe-separated and have no dots, because GetImageExtension splits on '|'
        /// and prepends "*." to each one.
        /// </summary>
        private static string _imageType = "jpg|gif|bmp|png";
        private static int _imageLengh = 500;
        private static string _imageUrl = "http://crm.example:3080/ArbitrationOffice/Picture/";
        private static double _multiple = 0.1;
        private static string _wrongPicture = "CRM.Client.ArbitrationOffice.Business.Image.Close_16x16.png";
        /// <summary>
        /// By default one waybill photo and four photos each for packages and appeals are allowed.
        /// </summary>
        private static int _limitWaybillNum = 1;
        private static int _limitPackageNum = 4;
        private static int _limitAppealNum = 4;
        /// <summary>
        /// 防错拍图
        /// </summary>
        public static string ImageType
        {
            get { return _imageType; }
            set { _imageType = value; }
        }

        /// <summary>
        /// 拍图时间间隔
        /// </summary>
        public static int ImageLenght
        {
            get { return _imageLengh; }
            set { _imageLengh = value; }

        }
        /// <summary>
        /// 图片上传接口地址
        /// </summary>
        public static string ImageUrl
        {
            get { return _imageUrl; }
            set { _imageUrl = value; }

        }
        /// <summary>
        /// 压缩倍数
        /// </summary>
        public static double Multiple
        {
            get { return _multiple; }
            set { _multiple = value; }
        }
        /// <summary>
        /// 错拍图路径
        /// </summary>
        public static string WrongPicture
        {
            get { return _wrongPicture; }
            set { _wrongPicture = value; }
        }
        /// <summary>
        /// 运单拍摄数量限制
        /// </summary>
        public static int LimitWaybillNum
        {
            get { return _limitWaybillNum; }
            set { _limitWaybillNum = value; }
        }
        /// <summary>
        /// 包裹拍摄数量限制
        /// </summary>
        public static int LimitPackageNum
        {
            get { return _limitPackageNum; }
            set { _limitPackageNum = value; }
        }
        /// <summary>
        /// 申诉单拍摄数量限制
        /// </summary>
        public static int LimitAppealNum
        {
            get { return _limitAppealNum; }
            set { _limitAppealNum = value; }
        }
    }
}

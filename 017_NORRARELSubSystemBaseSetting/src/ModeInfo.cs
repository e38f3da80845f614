/*
 * Holds a sorting mode's type and its waybill number, weight and volume check switches, a panorama
 * flag and an add type. It also holds the scale's port, baud rate and version, all stored as
 * strings.
 */
namespace NORRAREL.SubSystem.BaseSetting
{
    public class WeigthInfo
    {
        public string WeightCom { get; set; }
        public string WeightBaudrate { get; set; }
        public string WeightVersion { get; set; }
    }
    public class ModeInfo
    {
        /// <summary>
        /// 模式类型
        /// </summary>
        public ModeType Mode_Type { get; set; }
        //运单号码校验选项
        public bool CheckCode { get; set; }
        //运单重量校验选项
        public bool CheckWeight { get; set; }
        //运单体积校验选项
        public bool CheckVol { get; set; }
        /// <summary>
        /// 是否开启全景拍
        /// </summary>
        public bool IsPanorama { get; set; }
        public ModeAddType ModeAdd_Type { get; set; }
        public WeigthInfo WeigthInfo { get; set; }
    }
}

namespace NORRAREL.ThirdParty.IndustrialControl
{
    /// <summary>
    /// 分拣机参数
    /// </summary>
    public class MortorParam
    {
        /// <summary>
        /// 设备类型 
        /// </summary>
        public int deviceType { get; set; }

        /// <summary>
        /// 电机数量 翻板2块，推板4块
        /// </summary>
        public int motorCylinder { get; set; }


        /// <summary>
        /// COM端口
        /// </summary>
        public string port { get; set; }

        /// <summary>
        /// 电机运行值
        /// </summary>
        public string mortorRunTime { get; set; }

        /// <summary>
        /// 电机速度值 
        /// </summary>
        public string mortorSpeed { get; set; }
        /// <summary>
        /// 电机延时值 
        /// </summary>
        public string mortorDelayTime { get; set; }
    }
}

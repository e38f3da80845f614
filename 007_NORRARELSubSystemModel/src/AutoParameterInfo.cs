/*
 * Holds a device's run parameters as plain strings, so every value, the port and speed included,
 * must be parsed by whoever reads it.
 */
namespace NORRAREL.SubSystem.Model
{
    public class AutoParameterInfo
    {
        public string deviceType { get; set; }
        /// <summary>
        /// 摩托车缸数
        /// </summary>
        public string motorCylinder { get; set; }

        public string port { get; set; }

        /// <summary>
        /// 摩托车运行时间
        /// </summary>
        public string mortorRunTime { get; set; }

        public string mortorSpeed { get; set; }

        /// <summary>
        /// 摩托车延时时间
        /// </summary>
        public string mortorDelayTime { get; set; }
    }
}

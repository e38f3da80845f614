/*
 * A key and address pair that ServiceConfigs.GetServiceElement fills from one service element.
 */
namespace NORRAREL.SecurityCenter.Core.Model
{
    /// <summary>
    /// 服务配置项：键与服务地址
    /// </summary>
    public class ServiceElement
    {
        public string Key { get; set; }

        public string ServiceAddress { get; set; }
    }
}

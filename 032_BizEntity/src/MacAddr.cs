namespace BizEntity
{
    /// <summary>
    /// 序列号
    /// </summary>
    public class MacAddr
    {
    }

    /// <summary>
    /// 设备数量
    /// </summary>
    public class DeviceNum : HKMacAttribute
    {
    }

    /// <summary>
    /// 设备序列号-高16
    /// </summary>
    public class MacAddrHigh0 : HKMacAttribute
    {
    }
    /// <summary>
    /// 设备序列号-高16
    /// </summary>
    public class MacAddrHigh1 : HKMacAttribute
    {
    }
    /// <summary>
    /// 设备序列号-高16
    /// </summary>
    public class MacAddrHigh2 : HKMacAttribute
    {
    }
    /// <summary>
    /// 设备序列号-高16
    /// </summary>
    public class MacAddrHigh3 : HKMacAttribute
    {
    }
    /// <summary>
    /// 设备序列号-高16
    /// </summary>
    public class MacAddrHigh4 : HKMacAttribute
    {
    }
    /// <summary>
    /// 设备序列号-高16
    /// </summary>
    public class MacAddrHigh5 : HKMacAttribute
    {
    }
    /// <summary>
    /// 设备序列号-高16
    /// </summary>
    public class MacAddrHigh6 : HKMacAttribute
    {
    }
    /// <summary>
    /// 设备序列号-高16
    /// </summary>
    public class MacAddrHigh7 : HKMacAttribute
    {
    }
    /// <summary>
    /// 设备序列号-高16
    /// </summary>
    public class MacAddrHigh8 : HKMacAttribute
    {
    }



    /// <summary>
    /// 设备序列号-低16
    /// </summary>
    public class MacAddrLow0 : HKMacAttribute
    {
    }
    /// <summary>
    /// 设备序列号-低16
    /// </summary>
    public class MacAddrLow1 : HKMacAttribute
    {
    }
    /// <summary>
    /// 设备序列号-低16
    /// </summary>
    public class MacAddrLow2 : HKMacAttribute
    {
    }
    /// <summary>
    /// 设备序列号-低16
    /// </summary>
    public class MacAddrLow3 : HKMacAttribute
    {
    }
    /// <summary>
    /// 设备序列号-低16
    /// </summary>
    public class MacAddrLow4 : HKMacAttribute
    {
    }
    /// <summary>
    /// 设备序列号-低16
    /// </summary>
    public class MacAddrLow5 : HKMacAttribute
    {
    }
    /// <summary>
    /// 设备序列号-低16
    /// </summary>
    public class MacAddrLow6 : HKMacAttribute
    {
    }
    /// <summary>
    /// 设备序列号-低16
    /// </summary>
    public class MacAddrLow7 : HKMacAttribute
    {
    }
    /// <summary>
    /// 设备序列号-低16
    /// </summary>
    public class MacAddrLow8 : HKMacAttribute
    {
    }




}

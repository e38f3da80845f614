/*
 * The handler types of EvriTor's events, one for each message kind its reader threads raise.
 */
namespace DRARELOR
{
    /// <summary>单个重量体积: code, weight, image path</summary>
    public delegate void AddMonitorSingleMessageHandler(string strcode, string weight, string imagepath);

    /// <summary>重量体积图片RFID备品备件</summary>
    public delegate void AddMonitorSingleRfidSpareMessageHandler(string strcode, string weight, string imagepath, string rfid, string spare1, string spare2);

    /// <summary>单条图片: code, image path</summary>
    public delegate void AddMonitorSingleImageMessageHandler(string strcode, string imagepath);

    /// <summary>分单结果: code, flag, destination, text</summary>
    public delegate void AddHXMonitorDestinationMessageHandler(string strcode, bool zt, string destination, string msg);

    /// <summary>单条状态: code, flag, text</summary>
    public delegate void AddHXMonitorSingleStatusMessageHandler(string strcode, bool zt, string msg);

    /// <summary>授权设备信息</summary>
    public delegate void AddMonitorDeviceAuthorizationHandler(string snCode, string model, string manufacturer);

    /// <summary>授权设备状态</summary>
    public delegate void AddMonitorDeviceAuthorizationStatusHandler(bool status);

    /// <summary>单号正则表达式</summary>
    public delegate void AddMonitorBillCodeRegularExpressHandler(string regularExpress);
}

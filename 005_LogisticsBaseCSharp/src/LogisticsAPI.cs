/*
 * Declares the P/Invoke surface of the native sorting library as static extern functions and
 * callback delegate types, all using stdcall. Every entry point except creation takes the handle
 * returned by vslbCreateBaseApp, so creation must come first and destruction last. String
 * parameters marshal as ANSI, which is the DllImport default and is set explicitly on the
 * delegates. Delegates passed to attach functions become native function pointers, so the caller
 * must keep each delegate alive for as long as it stays attached.
 */
using System;
using System.Runtime.InteropServices;
using static LogisticsBaseCSharp.LogisticsAPIStruct;


namespace LogisticsBaseCSharp
{
/// <summary>
/// Holds no state: every call depends on the handle supplied by the caller, so several native
/// objects can be driven side by side through separate handles. Callback delegates are declared
/// with UnmanagedFunctionPointer so that their calling convention and string marshalling match the
/// native prototypes.
/// </summary>
public static class LogisticsAPI
{
    /// <summary>
    /// The DllImport attributes repeat the library name as a literal rather than referring to this
    /// constant, so changing the constant alone does not change which library the imports load.
    /// </summary>
    private const string LogisticsBaseName = "LogisticsBase64.dll";

    #region ---CopyMemory API

    /// <summary>
    /// RtlMoveMemory copies len bytes from pSrc to pDst and copes with overlapping regions. It
    /// checks no bounds, so both regions must hold at least len bytes.
    /// </summary>
    [DllImport("kernel32.dll", CharSet = CharSet.Ansi, EntryPoint = "RtlMoveMemory")]
    public static extern void CopyMemory(IntPtr pDst, IntPtr pSrc, Int32 len);

    #endregion ---CopyMemory API



    #region ---Initialization API


    /// <summary>
    /// API to create an object.
    /// Call this function first, to create a new objedct of VSLB.
    /// </summary>
    /// <returns>Succeed the handle is not 0. Failed the handle is 0.</returns>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern IntPtr vslbCreateBaseApp();


    /// <summary>
    /// Initialize the application from a configuration file.
    /// </summary>
    /// <param name="handle">Obtained from CreateXXXX function and has a unique match with object</param>
    /// <param name="cfgPath">Configuration file</param>
    /// <param name="handInMode">Hand-in mode flag</param>
    /// <returns>OK=0, Failed=other</returns>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbInitBaseApp(IntPtr handle, String cfgPath, Boolean handInMode = false);

    #endregion ---Initialization API

    # region ---Callback related API

    /// <summary>
    /// SDK run result API callback.
    /// The SDK calls this callback when the code action is successful.
    /// </summary>
    /// <param name="picKey">Image number</param>
    /// <param name="resultPtr">Decoding information</param>
    [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    public delegate void VslbRunResultCB(String picKey, ref VslbRunResult resultPtr);


    /// <summary>
    /// SDK camera disconnect callback API function
    /// SDk calls back the camera connection status(normal or disconnect)
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    public delegate void VslbCameraDisconnectCB(VslbCameraTags cameraTag);

    /// <summary>
    /// Real-time image callback API
    /// </summary>
    /// <param name="cameraKey">camera key</param>
    /// <param name="cameraIp">camera IP</param>
    /// <param name="image">image data</param>
    [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    public delegate void VslbRealImageCB(String cameraKey,
    String cameraIp, ref VslbImage image);


    /// <summary>
    /// Multi-code information callback API
    /// </summary>
    /// <param name="allCameraInfo">All the camera code information</param>
    /// <returns>0: use 1: no use, 200 AOI not use</returns>
    [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    public delegate Int32 VslbAllCameraCodeInfoCB(ref AllCameraCodeInfo allCameraInfo);



    /// <summary>
    /// Codes the combination information callback API
    /// </summary>
    /// <param name="ipcCombineInfo">Codes the combination information</param>
    /// <returns>0: use 1: no use, 200 AOI not use</returns>
    [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    public delegate Int32 VslbIpcCombineInfoCB(ref VslbIpcCombineInfo ipcCombineInfo);


    /// <summary>
    /// Real-time error call back API
    /// </summary>
    /// <param name="timeStamp">Error time: ms since 1970.1.1</param>
    /// <param name="errorType">Error type</param>
    /// <param name="errorContent">Error content</param>
    [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    public delegate void VslbRealErrorInfoCB(Int64 timeStamp,
                                             String errorType, String errorContent);
    /// <summary>
    /// Run run API
    /// </summary>
    /// <param name="handle"></param>
    /// <param name="procRunCB">Run result CB function</param>
    /// <returns>0: OK, negative: failed </returns>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbRun(IntPtr handle, VslbRunResultCB procRunCB);
    #endregion


    /// <summary>
    /// Attaches the camera disconnect callback.
    /// </summary>
    /// <param name="procCameraDisconnectCB">camera disconnect call back</param>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbAttachCameraDisconnectCB(IntPtr handle, VslbCameraDisconnectCB procCameraDisconnectCB);


    /// <summary>
    /// Detaches the camera disconnect callback.
    /// </summary>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbDetachCameraDisconnectCB(IntPtr handle, VslbCameraDisconnectCB procCameraDisconnectCB);


    /// <summary>
    /// Set Stop Singal
    /// Setting terminal identification logos and stop action take signals
    /// </summary>
    /// <param name="barcode">The terminal logo</param>
    /// <param name="mode">1 set the stop signal, stop action 0 sorting and start</param>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbSetStopSignal(IntPtr handle, String barcode, Int32 mode);


    /// <summary>
    /// Destroy the application
    /// Call this function to release the object created by vslbCreateBaseApp, before I have to make sure the function is
    /// a correct return.
    /// </summary>
    /// <param name="handle">Obtained through vslbCreateBaseApp</param>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void vslbDestroyBaseApp(IntPtr handle);


    /// <summary>
    /// Stop the application.
    /// </summary>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbStop(IntPtr handle);


    /// <summary>
    /// Stop the application and release the resource.
    /// </summary>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbFiniBaseApp(IntPtr handle);

    #region /*------------------------上下游增加接口SDK接口--------------*/


    /// <summary>
    /// Attaches the real error information callback.
    /// SDK绑定实时错误信息回调function
    /// </summary>
    /// <param name="procRealErrorInfoCB">real error information call back</param>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbAttachRealErrorInfoCB(IntPtr handle, VslbRealErrorInfoCB procRealErrorInfoCB);


    /// <summary>
    /// Detaches the real error information callback.
    /// SDK解绑实时错误信息回调function
    /// </summary>
    /// <param name="procRealErrorInfoCB">real error information call back</param>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbDetachRealErrorInfoCB(IntPtr handle, VslbRealErrorInfoCB procRealErrorInfoCB);


    /// <summary>
    /// 获取设备相关信息
    /// </summary>
    /// <param name="vslbCameraTagsArray">相关设备信息</param>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern IntPtr vslbGetWorkCameraKey(IntPtr handle, Int32 indexCam, ref VslbCameraTagsArray vslbCameraTagsArray);

    /// <summary>
    /// 单个设置相机曝光.
    /// </summary>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbSetExposureTime(IntPtr handle, Int32 indexCam, Int32 exposureTimeN);

    /// <summary>
    /// 单个获取相机曝光.
    /// </summary>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbGetExposureTime(IntPtr handle, Int32 indexCam);

    /// <summary>
    /// 单个设置相机增益.
    /// </summary>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbSetGain(IntPtr handle, Int32 indexCam, Int32 gainN);

    /// <summary>
    /// 单个获取相机增益.
    /// </summary>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbGetGain(IntPtr handle, Int32 indexCam);

    /// <summary>
    /// 同单个设置相机对比度.
    /// </summary>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbSetContrast(IntPtr handle, Int32 indexCam, Int32 contrastN);

    /// <summary>
    /// 单个获取相机对比度.
    /// </summary>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbGetContrast(IntPtr handle, Int32 indexCam);

    /// <summary>
    /// 单个设置相机帧率.
    /// </summary>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbSetFrameRate(IntPtr handle, Int32 indexCam, Int32 frameRateN);

    /// <summary>
    /// 单个获取相机帧率.
    /// </summary>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbGetFrameRate(IntPtr handle, Int32 indexCam);
    /// <summary>
    /// 获取相机个数.
    /// </summary>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbGetWorkCameraCount(IntPtr handle);


    /// <summary>
    /// 静态发送指令到plc的串口，串口接收指令标志。
    /// 最大单次10
    /// </summary>
    /// <param name="handle">API object handle</param>
    /// <param name="command">Command to PLC serial</param>
    /// <returns>0: OK Other failed</returns>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbSetSerialPortCommand(IntPtr handle, Int32 command);

    /// <summary>
    /// 发送指令到plc的串口并按照配置文件中顺序发送到所有订阅发送窗口。
    /// </summary>
    /// <param name="filePath">发送消息窗口的名称</param>
    /// <param name="barcodeInfo">需要发送的指令</param>
    /// <param name="sendMode">发送模式</param>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbWndSendMsg(IntPtr handle, String filePath, String barcodeInfo, Int32 sendMode);


    /// <summary>
    /// 设置相机IO口输出点位 
    /// </summary>
    /// <param name="handle">解码对象指针</param>
    /// <param name="command">设置相机IO 口点位状态</param>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbSetCameraIoOutput(IntPtr handle, Int32 command);



    /// <summary>
    /// 连接上下游相机实时图像回调函数
    /// </summary>
    /// <param name="realImageCB">回调函数原型</param>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbAttachRealImageCB(IntPtr handle, VslbRealImageCB realImageCB);

    /// <summary>
    /// 上下游实时图像移除实时图像function
    /// </summary>
    /// <param name="realImageCB">回调函数原型</param>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbDetachRealImageCB(IntPtr handle, VslbRealImageCB realImageCB);


    /// <summary>
    /// 上下游多码输出function
    /// </summary>
    /// <param name="allCameraCodeInfoCB">回调函数原型</param>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbAttachAllCameraCodeinfoCB(IntPtr handle, VslbAllCameraCodeInfoCB allCameraCodeInfoCB);


    /// <summary>
    /// 删除上下游多码输出function
    /// </summary>
    /// <param name="allCameraCodeInfoCB">回调函数原型</param>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbDetachAllCameraCodeinfoCB(IntPtr handle, VslbAllCameraCodeInfoCB allCameraCodeInfoCB);


    /// <summary>
    /// IPC 码合并输出信息function
    /// </summary>
    /// <param name="ipcCombineInfoCB">回调函数原型</param>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbAttachIpcCombineInfoCB(IntPtr handle, VslbIpcCombineInfoCB ipcCombineInfoCB);


    /// <summary>
    /// 删除IPC 码合并输出信息function
    /// </summary>
    /// <param name="ipcCombineInfoCB">回调函数原型</param>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbDetachIpcCombineInfoCB(IntPtr handle, VslbIpcCombineInfoCB ipcCombineInfoCB);


    /// <summary>
    /// 相机软触发
    /// </summary>
    [DllImport("LogisticsBase64.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 vslbSoftTrigger(IntPtr handle);
    #endregion

}  // end of class LogisticsAPI
}

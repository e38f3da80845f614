/*
 * Exposes a native sorting library's handle-based C API as an instance class that raises .NET
 * events. Initialization creates the native object and loads a configuration file, keeping the
 * handle in m_handle, which every later call passes back. Start then registers the decode callback
 * and begins running, and StopApp stops, finalises and destroys the object, in that order. Each
 * Attach method stores a delegate in a field before handing it to native code, and the matching
 * Detach passes that same instance back. Native callbacks land in private methods, which wrap
 * their arguments in event-args objects and raise the public events synchronously.
 */
using System;
using System.Runtime.InteropServices;
using static LogisticsBaseCSharp.LogisticsAPIStruct;

namespace LogisticsBaseCSharp
{
    /* Logistics API wrapper
     *
     * This file encapsulates c++ API interfaces derived from LogisticsBase into c# type interfaces,
     * as well as data and callback functions converts to c# type.
     * The c#-type file is convenient for project integration and secondary development in C#.
     * Please include this file when building your c# project.
    */

    /// <summary>
    /// Class that encapsulates logistics business interface provides convenience for c# application of logistics API
    /// </summary>
    public class LogisticsWrapper
    {
        /// <summary>
        /// Come true SDK that callback RunResult function's delegation
        /// Barcode decoding success will trigger.
        /// </summary>
        private LogisticsAPI.VslbRunResultCB runResultCB;


        /// <summary>
        /// Come true SDK that callback camera status API a delegation deleted
        /// camera connection timeout or connection is broken will trigger.
        /// </summary>
        private LogisticsAPI.VslbCameraDisconnectCB cameraDisconnectCB;

        /// <summary>
        /// Real-time image callback API a delegation.
        /// </summary>
        private LogisticsAPI.VslbRealImageCB realImageCB;

        /// <summary>
        /// Multi-code information callback API a delegation.
        /// </summary>
        private LogisticsAPI.VslbAllCameraCodeInfoCB allCameraCodeInfoCB;

        /// <summary>
        /// IPC code combination callback information API a delegation.
        /// </summary>
        private LogisticsAPI.VslbIpcCombineInfoCB ipcCombineInfoCB;


        /// <summary>
        /// Real-time error information callback API delegation.
        /// </summary>
        private LogisticsAPI.VslbRealErrorInfoCB realErrorInfoCB;

        /// <summary>
        /// trigger barcodeInfoEventHandler delegetes event,
        /// Adds delegated functions for SDK that callback decodes the success.
        /// 
        /// trigger once, Decoding success once will produce
        /// </summary>
        public event EventHandler<LogisticsCodeEventArgs> CodeHandle;


        /// <summary>
        /// trigger cameraStatusEventHandler delegation event,
        /// adds a delegate function for the SDK to call back the camera connection status.
        /// when camera connection timeout or connection is broken will produce.
        /// </summary>
        public event EventHandler<CameraStatusArgs> CameraDisconnectEventHandler;

        /// <summary>
        /// trigger RealImageEventHandler delegation event,
        /// adds the delegate function of real-time image output for the SDK.
        /// </summary>
        public event EventHandler<RealImageArgs> RealImageEventHandler;

        /// <summary>
        /// trigger AllCameraCodeInfoEventHandler delegation event,
        /// adds a delegate function for the SDK multi-code output.
        /// </summary>
        public event EventHandler<AllCameraCodeInfoArgs> AllCameraCodeInfoEventHandler;


        /// <summary>
        /// trigger IpcCombineInfoEventHandler delegation event,
        /// SDK that output information, the IPC yards combination function for delegation.
        /// </summary>
        public event EventHandler<IpcCombineInfoArgs> IpcCombineInfoEventHandler;


        /// <summary>
        /// trigger RealErrorInfoEventHandler delegation event,
        /// adds a delegate function to output error information in real time for the SDK.
        /// </summary>
        public event EventHandler<RealErrorInfo> RealErrorInfoEventHandler;

        /* mHandle represents the handle of the callback API implementation object.
         * It is obtained from the create function and exists as a member variable
         * of this c# type encapsulation class. Most API function calls need to
         * pass this handle. mHandle can be considered as the counterpart of the this pointer.
         * 
         * Created in Initialization() and destroyed in StopApp().
         */
        private IntPtr m_handle;

        /// <summary>
        /// SDK-initialized initialization function.
        /// invoked immediately after an object of the c# type encapsulation class is created.
        /// </summary>
        /// <param name="cfgPath">Path of the configuration file.</param>
        /// <returns>OK=0 Failed other</returns>
        public int Initialization(string cfgPath)
        {

            // A zero handle from vslbCreateBaseApp means creation failed, which is checked next.
            // No other method here works until this succeeds, because every one of them passes
            // m_handle.
            m_handle = LogisticsAPI.vslbCreateBaseApp();

            if (m_handle == IntPtr.Zero)
            {
                // On a zero handle -1 is returned without calling vslbInitBaseApp, so no
                // configuration is loaded.
                return -1;
            }
            // Only two arguments are passed, so handInMode takes its default of false, which is
            // marshalled as a 4-byte Win32 BOOL. m_handle keeps the created object whatever this
            // returns, so a failed init still leaves a non-zero handle for StopApp to tear down.
            return LogisticsAPI.vslbInitBaseApp(m_handle, cfgPath);
        }

        /// <summary>
        /// 开始分拣
        /// </summary>
        public int Start()
        {
            // Storing the delegate in a field keeps it reachable by the garbage collector for as
            // long as native code may call it. A delegate held only by a local variable could be
            // collected while the native side still held its function pointer.
            runResultCB = BarcodeInfoCallBack;
            // Returns vslbRun's code unchanged: 0 for success, negative on failure. This must
            // follow a successful Initialization, because m_handle is zero before that.
            return LogisticsAPI.vslbRun(m_handle, runResultCB);
        }

        /// <summary>
        /// SDK camera disconnect callback API function
        /// SDk calls back the camera connection status(normal or disconnect)
        /// </summary>
        /// <returns>True operated OK false operated failed. </returns>
        public bool AttachCameraDisconnectCB()
        {
            // The delegate is kept in a field for the same reason as in Start, so that it outlives
            // this call.
            cameraDisconnectCB = CameraDisconnectCallBack;
            // Only a return of exactly -1 maps to false. Any other value, including other negative
            // codes, reports success.
            if (-1 == LogisticsAPI.vslbAttachCameraDisconnectCB(m_handle, cameraDisconnectCB))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Remove SDK camera disconnect callback API function
        /// </summary>
        /// <returns>True operated OK false operated failed. </returns>
        public bool DetachCameraDisconnectCB()
        {
            // Passes the delegate stored by AttachCameraDisconnectCB, so the native side receives
            // the same callback it was given. If Attach was never called the field is null, and a
            // null delegate marshals as a null function pointer.
            if (-1 == LogisticsAPI.vslbDetachCameraDisconnectCB(m_handle, cameraDisconnectCB))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Set up the stop signal and cease the sorting action
        /// </summary>
        /// <remarks>
        /// This function is also used to start the sorting action, but mode must be set to 0
        /// </remarks>
        /// <param name="barcode">terminal flag code</param>
        /// <param name="mode">1 Set up the stop signal and cease the sorting action 0 logistic start handling </param>
        /// <returns>True operated OK false operated failed. </returns>
        public bool SetStopSignal(string barcode, int mode)
        {
            // Here any negative code counts as failure. For example -2 gives false, whereas the
            // exactly -1 checks in the attach and detach methods would report it as success.
            if (LogisticsAPI.vslbSetStopSignal(m_handle, barcode, mode) < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stop application
        /// invoked when the application is stop need
        /// </summary>
        /// <returns>True operated OK false operated failed. </returns>
        public bool StopApp()
        {

            // The three steps run in a fixed order: stop, finalise, destroy. A failure in either
            // of the first two makes the result false, but vslbDestroyBaseApp still runs so the
            // native object is released.
            bool result = true;
            if (-1 == LogisticsAPI.vslbStop(m_handle))
            {
                result = false;
            }
            if (-1 == LogisticsAPI.vslbFiniBaseApp(m_handle))
            {
                result = false;
            }
            // vslbDestroyBaseApp returns nothing, so the result reflects only stop and finalise.
            LogisticsAPI.vslbDestroyBaseApp(m_handle);
            return result;
        }



        /*-------------------------------------------------表面去测接口-----------------------------------*/

        /// <summary>
        /// 获取设备相关信息.
        /// </summary>
        /// <param name="cameraTagsArray">相关设备信息</param>
        /// <returns>公钥$相机个数</returns>
        public string GetCamerasStatus(ref CameraTagsArray cameraTagsArray)
        {
            // A zero-initialised struct is passed by ref for the native call to fill. Camera index
            // 0 is passed as the index argument.
            VslbCameraTagsArray cameraTagArray = new VslbCameraTagsArray();
            String publicKey = "";
            // The native call both fills cameraTagArray and returns a pointer to an ANSI string.
            IntPtr getPublicPtr = LogisticsAPI.vslbGetWorkCameraKey(m_handle, 0, ref cameraTagArray);

            // PtrToStringAnsi with a length copies exactly 64 characters from the pointer instead
            // of stopping at the first null. The result is therefore always 64 characters long,
            // and the native buffer must hold at least 64 bytes.
            publicKey = Marshal.PtrToStringAnsi(getPublicPtr, 64);
            // Copies the filled native struct into the caller's managed CameraTagsArray through
            // CStructConvert, which is how the camera details reach the caller alongside the
            // returned string.
            CStructConvert.CamerasStatusArray(cameraTagArray, ref cameraTagsArray);

            return publicKey;
        }

        /// <summary>
        /// 单个设置相机曝光.
        /// </summary>
        public bool SetExposureTime(int indexCam, int exposureTimeN)
        {
            // A negative native code becomes false. indexCam selects the camera and is the same
            // index the matching getter takes.
            if (LogisticsAPI.vslbSetExposureTime(m_handle, indexCam, exposureTimeN) < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 单个获取相机曝光.
        /// </summary>
        public int GetExposureTime(int indexCam)
        {
            // The raw native value is returned with no error mapping, so callers must interpret
            // any failure code themselves.
            return LogisticsAPI.vslbGetExposureTime(m_handle, indexCam);
        }

        /// <summary>
        /// 单个设置相机增益.
        /// </summary>
        public bool SetGain(int indexCam, int gainN)
        {
            // Follows the same negative-means-failure rule as SetExposureTime.
            if (LogisticsAPI.vslbSetGain(m_handle, indexCam, gainN) < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 单个获取相机增益.
        /// </summary>
        public int GetGain(int indexCam)
        {
            // Returns the native value unchanged, as GetExposureTime does.
            return LogisticsAPI.vslbGetGain(m_handle, indexCam);
        }

        /// <summary>
        /// 同单个设置相机对比度.
        /// </summary>
        public bool SetContrast(int indexCam, int contrastN)
        {
            // Follows the same negative-means-failure rule as SetExposureTime.
            if (LogisticsAPI.vslbSetContrast(m_handle, indexCam, contrastN) < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 单个获取相机对比度.
        /// </summary>
        public int GetContrast(int indexCam)
        {
            return LogisticsAPI.vslbGetContrast(m_handle, indexCam);
        }

        /// <summary>
        /// 单个设置相机帧率.
        /// </summary>
        public bool SetFrameRate(int indexCam, int frameRateN)
        {
            // Follows the same negative-means-failure rule as SetExposureTime.
            if (LogisticsAPI.vslbSetFrameRate(m_handle, indexCam, frameRateN) < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 单个获取相机帧率.
        /// </summary>
        public int GetFrameRate(int indexCam)
        {
            return LogisticsAPI.vslbGetFrameRate(m_handle, indexCam);
        }

        /// <summary>
        /// 获取相机个数.
        /// </summary>
        public int GetWorkCameraCount()
        {
            // Returned unchanged from the native object, with no conversion or check.
            return LogisticsAPI.vslbGetWorkCameraCount(m_handle);
        }

        /// <summary>
        /// SDK run result API callback function.
        /// The SDK calls this callback when the code action is successful.
        /// </summary>
        /// <param name="picKey">Image number</param>
        /// <param name="resultPtr">Decoding information</param>
        /// <remarks>
        /// Note that this is a private function that cannot be called directly from within the SDK.
        /// The callback is converting type to c# and calls the public callback function.
        /// </remarks>
        private void BarcodeInfoCallBack(String picKey, ref VslbRunResult resultPtr)
        {

            // Handlers run synchronously inside the native callback, so native code waits until
            // every subscriber returns. With no subscribers the decode result is dropped.
            if (CodeHandle != null)
            {
                CodeHandle(this, new LogisticsCodeEventArgs(picKey, resultPtr));
            }
        }

        /// <summary>
        /// 设备连接状态回调函数
        /// 当相机掉线是触发
        /// </summary>
        /// <param name="cameraKey">相机$API</param>
        /// <remarks>
        /// Note that this is a private function that cannot be called directly from within the SDK.
        /// The callback is converting type to c# and calls the public callback function.
        /// </remarks>
        private void CameraDisconnectCallBack(VslbCameraTags cameraKey)
        {
            // Raised synchronously on the native callback, like CodeHandle. With no subscribers
            // the notification is dropped.
            if (CameraDisconnectEventHandler != null)
            {
                CameraDisconnectEventHandler(this, new CameraStatusArgs(cameraKey));
            }
        }

        /// <summary>
        /// 实时图像API回调函数
        /// </summary>
        /// <param name="cameraKey">相机$API</param>
        /// <param name="cameraIp">相机IP</param>
        /// <param name="image">图像信息</param>
        /// <remarks>
        /// Note that this is a private function that cannot be called directly from within the SDK.
        /// The callback is converting type to c# and calls the public callback function.
        /// </remarks>
        private void RealImageCBCallBack(String cameraKey, String cameraIp, ref VslbImage image)
        {
            // Raised synchronously, so a slow image handler holds up the native caller until it
            // returns.
            if (RealImageEventHandler != null)
            {
                RealImageEventHandler(this, new RealImageArgs(cameraKey, cameraIp, image));
            }

        }

        /// <summary>
        /// 上下游多码回调SDK将扫码结果输出给上层使用
        /// </summary>
        /// <param name="allCameraInfo">所有码的总信息</param>
        /// <returns>0：所有信息使用；非0：所有信息不使用，其中200代表被丢弃（必须返回）</returns>
        /// <remarks>
        /// Note that this is a private function that cannot be called directly from within the SDK.
        /// The callback is converting type to c# and calls the public callback function.
        /// </remarks>
        private int AllCameraCodeInfoCBCallBack(ref AllCameraCodeInfo allCameraInfo)
        {
            if (AllCameraCodeInfoEventHandler != null)
            {
                // Subscribers get the data wrapped in AllCameraCodeInfoArgs, but nothing they do
                // can change the value returned to native code.
                AllCameraCodeInfoEventHandler(this, new AllCameraCodeInfoArgs(allCameraInfo));
            }
            // Always answers 0 to the native side, whatever the subscribers did.
            return 0;
        }

        /// <summary>
        /// IPC合码回调SDK将合码信息输出给上层使用
        /// </summary>
        /// <param name="ipcCombineInfo">合码信息</param>
        /// <returns>0：所有信息使用；非0：所有信息不使用，其中200代表被丢弃（必须返回）</returns>
        /// <remarks>
        /// Note that this is a private function that cannot be called directly from within the SDK.
        /// The callback is converting type to c# and calls the public callback function.
        /// </remarks>
        private int IpcCombineInfoCBCallBack(ref VslbIpcCombineInfo ipcCombineInfo)
        {
            if (IpcCombineInfoEventHandler != null)
            {
                IpcCombineInfoEventHandler(this, new IpcCombineInfoArgs(ipcCombineInfo));
            }
            // Always answers 0, as the multi-code callback does, so handlers cannot ask for the
            // combined data to be discarded.
            return 0;
        }


        /// <summary>
        /// 实时错误信息回调给上层使用
        /// </summary>
        /// <param name="timeStamp">错误发生时间：自1970 年1 月1 日0 时0 分的至发生错误的时间间隔(毫秒为单位)</param>
        /// <param name="errorType">错误类型</param>
        /// <param name="errorContent">错误内容</param>
        /// <remarks>
        /// Note that this is a private function that cannot be called directly from within the SDK.
        /// The callback is converting type to c# and calls the public callback function.
        /// </remarks>
        private void VslbRealErrorInfoCallback(Int64 timeStamp, String errorType, String errorContent)
        {
            if (RealErrorInfoEventHandler != null)
            {
                // RealErrorInfo is the event argument, which EventHandler<T> on .NET Framework 4.0
                // accepts only if it derives from EventArgs. The three native values are copied
                // into it as they arrive, so a timeStamp of 1000 means one second after the Unix
                // epoch.
                RealErrorInfoEventHandler(this, new RealErrorInfo {
                    timeStamp = timeStamp,
                    errorType = errorType,
                    errorContent = errorContent
                });
            }
        }

        /// <summary>
        /// Wrapper VslbSetSerialPortCommand.
        /// Send Command to System.
        /// </summary>
        /// <param name="command">Command to PLC serial</param>
        public int SetSerialportCommand(int command)
        {
            // The command goes through unchanged, and the native return code is not mapped to bool
            // as it is in the setters.
            return LogisticsAPI.vslbSetSerialPortCommand(m_handle, command);
        }

        /// <summary>
        /// Wrapper Config.ini file:
        /// [MessageSend]
        /// path=
        /// </summary>
        public int WndSendMsg(String filePath, String barcodeInfo,int sendMode)
        {
            // Both strings go to native code as ANSI text, the default string marshalling for
            // DllImport, and sendMode goes through as an int. The native return code comes back
            // unchanged.
            return LogisticsAPI.vslbWndSendMsg(m_handle, filePath, barcodeInfo,sendMode);
        }

        /// <summary>
        /// 设置相机IO口输出点位 
        /// </summary>
        /// <param name="command">设置相机IO 口点位状态</param>
        public int SetCameraIoOutput(int command)
        {
            // Passes the command straight through and returns the native code unmapped.
            return LogisticsAPI.vslbSetCameraIoOutput(m_handle, command);
        }

        /// <summary>
        /// 连接上下游相机实时图像回调函数
        /// </summary>
        public bool AttachRealImageCB()
        {
            // The delegate is kept in a field so that the garbage collector cannot reclaim it
            // while native code is delivering images.
            realImageCB = RealImageCBCallBack;
            // As with the camera-disconnect attach, only exactly -1 counts as failure.
            if (LogisticsAPI.vslbAttachRealImageCB(m_handle, realImageCB) == -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 上下游实时图像移除实时图像function
        /// </summary>
        public bool DetachRealImageCB()
        {
            // Passes the instance stored by AttachRealImageCB, so the native side can match the
            // callback it holds.
            if (LogisticsAPI.vslbDetachRealImageCB(m_handle, realImageCB) == -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 上下游多码输出function
        /// </summary>
        public bool AttachAllCameraCodeinfoCB()
        {
            // The field keeps the delegate alive for as long as the native side may call it.
            allCameraCodeInfoCB = AllCameraCodeInfoCBCallBack;
            if (LogisticsAPI.vslbAttachAllCameraCodeinfoCB(m_handle, allCameraCodeInfoCB) == -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 删除上下游多码输出function
        /// </summary>
        public bool DetachAllCameraCodeinfoCB()
        {
            // Passes the same stored instance that AttachAllCameraCodeinfoCB registered.
            if (LogisticsAPI.vslbDetachAllCameraCodeinfoCB(m_handle, allCameraCodeInfoCB) == -1)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// IPC 码合并输出信息function
        /// </summary>
        public bool AttachIpcCombineInfoCB()
        {
            // The field keeps the delegate alive for as long as the native side may call it.
            ipcCombineInfoCB = IpcCombineInfoCBCallBack;
            if (LogisticsAPI.vslbAttachIpcCombineInfoCB(m_handle, ipcCombineInfoCB) == -1)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 删除IPC 码合并输出信息function
        /// </summary>
        public bool DetachIpcCombineInfoCB()
        {
            // Passes the same stored instance that AttachIpcCombineInfoCB registered.
            if (LogisticsAPI.vslbDetachIpcCombineInfoCB(m_handle, ipcCombineInfoCB) == -1)
            {
                return false;
            }
            return true;
        }



        /// <summary>
        /// Attaches the real error information callback.
        /// SDK绑定实时错误信息回调function 
        /// </summary>
        public bool vslbAttachRealErrorInfoCB()
        {
            // The field keeps the error delegate alive while native code may still report through
            // it.
            realErrorInfoCB = VslbRealErrorInfoCallback;
            if (LogisticsAPI.vslbAttachRealErrorInfoCB(m_handle, realErrorInfoCB) == -1)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Detaches the real error information callback.
        /// SDK解绑实时错误信息回调function
        /// </summary>
        public bool vslbDetachRealErrorInfoCB()
        {
            // Passes the instance stored by the attach method, and only exactly -1 counts as
            // failure.
            if (LogisticsAPI.vslbDetachRealErrorInfoCB(m_handle, realErrorInfoCB) == -1)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 相机软触发
        /// </summary>
        public int CameraSoftTrigger()
        {
            // Returns the native code unchanged, without converting it to bool.
            return LogisticsAPI.vslbSoftTrigger(m_handle);
        }
    }  // end of class LogisticsWrapper

}

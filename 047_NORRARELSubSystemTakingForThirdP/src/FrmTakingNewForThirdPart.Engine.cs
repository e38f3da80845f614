/*
 * Handles reports from the camera engine and acts only on camera state, which it hands to the UI
 * thread.
 */
using System;
using NORRAREL.SubSystem.Common;

namespace NORRAREL.SubSystem.TakingForThirdPart
{
    public partial class FrmTakingNewForThirdPart
    {
        /// <summary>
        /// 相机引擎回传：相机状态在界面线程上显示
        /// </summary>
        private void ReceiveDataCallBack(ReceiveDataType type, object data)
        {
            // BeginInvoke needs a window handle, so reports that arrive before the handle exists
            // are dropped. The call queues the update and does not wait for it.
            if (type == ReceiveDataType.CameraState && IsHandleCreated)
            {
                BeginInvoke(new Action(() => SetCameraState((Camera_State)data)));
            }
        }
    }
}

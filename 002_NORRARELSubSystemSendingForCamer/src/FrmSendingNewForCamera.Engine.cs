/*
 * What the camera engine reports to the hand-out form: camera states, shown on the UI thread.
 */
using System;
using NORRAREL.SubSystem.Common;

namespace NORRAREL.SubSystem.SendingForCamera
{
    public partial class FrmSendingNewForCamera
    {
        private void ReceiveDataCallBack(ReceiveDataType type, object data)
        {
            if (type == ReceiveDataType.CameraState && IsHandleCreated)
            {
                BeginInvoke(new Action(() => SetCameraState((Camera_State)data)));
            }
        }
    }

    /// <summary>
    /// 机构类型
    /// </summary>
    public enum OrgType
    {
        BRANCH
    }
}

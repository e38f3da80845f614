/*
 * Stores a batch of camera records and reads them all back.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface ICameraDao
    {
        long Store(List<CameraInfo> obj);

        IList<CameraInfo> FindCameraInfo();
    }
}

/*
 * Stores a batch of monitor-camera records and reads all of them back.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IMonitorCameraDao
    {
        long Store(List<MonitorCameraInfo> obj);

        IList<MonitorCameraInfo> FindMonitorCamera();

    }
}

/*
 * Holds one scan-and-camera record as plain get/set properties with no validation. The upload
 * service fills every field from the waybill, operation code, station, camera settings and system
 * time, then posts the object as the JSON body of the camera upload request.
 */
using System;

namespace NORRAREL.SubSystem.OsdMonitor
{
    public class ExpCameraInfo
    {
        private string wayBillNo;

        public string WayBillNo
        {
            get { return wayBillNo; }
            set { wayBillNo = value; }
        }
        private string orgCode;

        public string OrgCode
        {
            get { return orgCode; }
            set { orgCode = value; }
        }
        private DateTime createTime;

        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
        private string monitorHost;

        public string MonitorHost
        {
            get { return monitorHost; }
            set { monitorHost = value; }
        }
        private string monitorNo;

        public string MonitorNo
        {
            get { return monitorNo; }
            set { monitorNo = value; }
        }
        private string opCode;

        public string OpCode
        {
            get { return opCode; }
            set { opCode = value; }
        }
        private DateTime monitorTime;

        public DateTime MonitorTime
        {
            get { return monitorTime; }
            set { monitorTime = value; }
        }
    }
}

/*
 * The belt controllers CommBeltBase builds by name whose wire protocols this tree does not hold
 * (ShuangQi, XinShiJing, the TalbeVel TCP belt). Like CommBeltControl.SendResultData for a call a
 * belt lacks, each call logs that it is not supported and reports failure, so the station shows
 * its own "belt failed to open" message instead of driving an unknown device.
 */
using System;

namespace AuxiliaryPlugin
{
    public abstract class CommBeltUnsupported : ICommBelt
    {
        public event EventHandler<WeighEventArgs> weightHandle;

        public abstract CommBeltBase.BeltType GetBeltType();

        private bool NotSupported(string call)
        {
            LogSystem.Log.InfoFormat("{0} does not support this function({1}).", GetBeltType(), call);
            return false;
        }

        public bool Open(string portName, int baudRate) { return NotSupported("Open"); }
        public void Close() { NotSupported("Close"); }
        public bool RunBelt() { return NotSupported("RunBelt"); }
        public bool StopBelt(int delayTime) { return NotSupported("StopBelt"); }
        public bool SendResultData(int delayTime, int nErrCode, string strBarCode) { return NotSupported("SendResultData"); }
        public bool IsRunHeart { get; set; }
        public int Time4RunHeart { get; set; }
        public bool IsGekoutrue { get; set; }
        public bool IsBeltRecovery { get; set; }
    }

    public class CommBeltControlShuangQi : CommBeltUnsupported
    {
        public override CommBeltBase.BeltType GetBeltType() { return CommBeltBase.BeltType.ShuangQi; }
    }

    public class CommBeltXinShiJing : CommBeltUnsupported
    {
        public override CommBeltBase.BeltType GetBeltType() { return CommBeltBase.BeltType.XinShiJing; }
    }

    public class TcpBeltControl : CommBeltUnsupported
    {
        public override CommBeltBase.BeltType GetBeltType() { return CommBeltBase.BeltType.TalbeVel; }
    }
}

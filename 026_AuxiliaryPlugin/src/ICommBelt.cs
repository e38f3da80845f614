/*
 * What every belt controller offers the station: open and close its link, start and stop the
 * belt, report the scale's mode through weightHandle, and send a sorting result.
 */
using System;

namespace AuxiliaryPlugin
{
    public interface ICommBelt
    {
        event EventHandler<WeighEventArgs> weightHandle;
        bool Open(string portName, int baudRate);
        void Close();
        bool RunBelt();
        bool StopBelt(int delayTime);
        CommBeltBase.BeltType GetBeltType();
        bool SendResultData(int delayTime, int nErrCode, string strBarCode);
        bool IsRunHeart { get; set; }
        int Time4RunHeart { get; set; }
        bool IsGekoutrue { get; set; }
        bool IsBeltRecovery { get; set; }
    }
}

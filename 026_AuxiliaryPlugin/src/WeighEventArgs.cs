/*
 * Carries the mode a scale reported (direct pass, work pass or reset) to the subscribers of a belt
 * controller's weightHandle event.
 */
using System;

namespace AuxiliaryPlugin
{
    public class WeighEventArgs : EventArgs
    {
        public WeighEventArgs(WeighStatus status)
        {
            this.weighStatus = status;
        }

        public WeighStatus weighStatus { get; set; }

        public enum WeighStatus
        {
            directPass = 0,
            workPass = 1,
            reset = 2,
            Convey = 3,
            Emergency = 4,
            Success = 5
        }
    }
}

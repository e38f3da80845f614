/*
 * Mono's SerialPort never raises DataReceived. Under Mono the scale tests hand the port to
 * RaiseDataReceived, which calls their DataReceived handler once the scale's data is waiting
 * (within a second); on .NET the port raises the event itself and this does nothing. Mono does not
 * implement ReceivedBytesThreshold either: there it reads as its default, 1.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;

namespace NORRAREL.SubSystem.BaseSetting
{
    internal static class MonoSerialPort
    {
        private static readonly bool OnMono = Type.GetType("Mono.Runtime") != null;

        public static int ReceivedBytesThreshold(SerialPort port)
        {
            return OnMono ? 1 : port.ReceivedBytesThreshold;
        }

        public static void RaiseDataReceived(SerialPort port, SerialDataReceivedEventHandler handler)
        {
            if (!OnMono)
            {
                return;
            }
            Task.Factory.StartNew(() =>
            {
                for (int i = 0; i < 20 && port.IsOpen && port.BytesToRead == 0; i++)
                {
                    Thread.Sleep(50);
                }
                if (port.IsOpen && port.BytesToRead > 0)
                {
                    handler(port, null);
                }
            });
        }
    }
}

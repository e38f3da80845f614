/*
 * Holds the serial-port parameters used to talk to a scale.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.Model
{
    public class DigitBalance
    {
        //电子秤配置

        public DigitBalanceType DigitBalanceType { get; set; }

        public String PortName { get; set; }

        /// <summary>
        /// This attribute, like those below, only records 1200 for designers and for Json.NET's
        /// DefaultValueHandling; a new object still holds 0 until it is set or deserialized.
        /// </summary>
        [System.ComponentModel.DefaultValue(1200)]
        public int BaudRate { get; set; }

        [System.ComponentModel.DefaultValue(8)]
        public int DataBits { get; set; }

        [System.ComponentModel.DefaultValue(System.IO.Ports.Parity.None)]
        public System.IO.Ports.Parity Parity { get; set; }

        [System.ComponentModel.DefaultValue(System.IO.Ports.StopBits.One)]
        public System.IO.Ports.StopBits StopBits { get; set; }
    }
}

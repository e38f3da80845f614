/*
 * Stand-in for NModbus4 (Modbus.Device, Modbus.IO, Modbus.Data), with only the members 019 calls:
 * ModbusSerialMaster.CreateRtu(SerialPort), WriteSingleRegister (function 6), WriteMultipleRegisters
 * (16), ReadHoldingRegisters (3) and the transport's ReadTimeout, WriteTimeout, Retries and
 * WaitToRetryMilliseconds. Requests are framed as Modbus RTU (slave, function, data, CRC-16 low byte
 * first); replies are checked for slave, function and CRC. A timeout or a bad reply is retried
 * Retries times, WaitToRetryMilliseconds apart, then thrown; an exception reply throws SlaveException.
 */
using System;
using System.IO;
using System.IO.Ports;

namespace Modbus
{
    /// <summary>The slave answered with an exception reply (function code | 0x80).</summary>
    public class SlaveException : Exception
    {
        public SlaveException(byte slaveAddress, byte functionCode, byte exceptionCode)
            : base($"Slave {slaveAddress} refused function {functionCode}: exception code {exceptionCode}.")
        {
            SlaveExceptionCode = exceptionCode;
        }

        /// <summary>
        /// Only the exception code is kept as a property. NModbus4's SlaveException also exposes
        /// SlaveAddress and FunctionCode.
        /// </summary>
        public byte SlaveExceptionCode { get; }
    }
}

namespace Modbus.Data
{
    /// <summary>Register values as they travel in a frame: big-endian 16-bit words.</summary>
    internal static class RegisterData
    {
        public static void Write(byte[] frame, int offset, ushort value)
        {
            frame[offset] = (byte)(value >> 8);
            frame[offset + 1] = (byte)value;
        }

        public static ushort Read(byte[] frame, int offset) => (ushort)(frame[offset] << 8 | frame[offset + 1]);
    }
}

namespace Modbus.IO
{
    using Modbus.Data;

    public class ModbusSerialTransport
    {
        private readonly SerialPort _port;

        internal ModbusSerialTransport(SerialPort port)
        {
            _port = port;
        }

        public int ReadTimeout { get => _port.ReadTimeout; set => _port.ReadTimeout = value; }

        public int WriteTimeout { get => _port.WriteTimeout; set => _port.WriteTimeout = value; }

        public int Retries { get; set; } = 3;

        public int WaitToRetryMilliseconds { get; set; } = 250;

        /// <summary>Sends slave + pdu + CRC and returns the reply's pdu (function code onward).</summary>
        internal byte[] Request(byte slave, byte[] pdu)
        {
            byte[] frame = new byte[pdu.Length + 3];
            frame[0] = slave;
            Array.Copy(pdu, 0, frame, 1, pdu.Length);
            AppendCrc(frame);
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    _port.DiscardInBuffer();
                    _port.Write(frame, 0, frame.Length);
                    return ReadReply(slave, pdu[0]);
                }
                catch (Exception ex) when ((ex is TimeoutException || ex is IOException) && attempt < Retries)
                {
                    System.Threading.Thread.Sleep(WaitToRetryMilliseconds);
                }
            }
        }

        private byte[] ReadReply(byte slave, byte function)
        {
            byte[] head = ReadBytes(2);
            int rest;
            if ((head[1] & 0x80) != 0) rest = 1;
            else if (head[1] == 3) rest = ReadBytes(1, head, out head)[2];
            else rest = 4;
            byte[] frame = ReadBytes(rest + 2, head, out _);
            if (Crc(frame, frame.Length - 2) != (ushort)(frame[frame.Length - 2] | frame[frame.Length - 1] << 8))
                throw new IOException("Modbus reply failed its CRC check.");
            if (frame[0] != slave || (frame[1] & 0x7F) != function)
                throw new IOException($"Modbus reply from slave {frame[0]} function {frame[1]} does not answer slave {slave} function {function}.");
            if ((frame[1] & 0x80) != 0)
                throw new SlaveException(slave, function, frame[2]);
            byte[] reply = new byte[frame.Length - 3];
            Array.Copy(frame, 1, reply, 0, reply.Length);
            return reply;
        }

        private byte[] ReadBytes(int count, byte[] before, out byte[] all)
        {
            all = new byte[before.Length + count];
            Array.Copy(before, all, before.Length);
            for (int read = before.Length; read < all.Length;)
                read += _port.Read(all, read, all.Length - read);
            return all;
        }

        private byte[] ReadBytes(int count) => ReadBytes(count, new byte[0], out _);

        private static void AppendCrc(byte[] frame)
        {
            ushort crc = Crc(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
        }

        /// <summary>Modbus CRC-16 (polynomial 0xA001 reflected, start 0xFFFF).</summary>
        internal static ushort Crc(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)(crc >> 1 ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}

namespace Modbus.Device
{
    using Modbus.Data;
    using Modbus.IO;

    public interface IModbusSerialMaster
    {
        ModbusSerialTransport Transport { get; }

        void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value);

        void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data);

        ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints);
    }

    public class ModbusSerialMaster : IModbusSerialMaster
    {
        private ModbusSerialMaster(SerialPort port)
        {
            Transport = new ModbusSerialTransport(port);
        }

        public static ModbusSerialMaster CreateRtu(SerialPort serialPort) => new ModbusSerialMaster(serialPort);

        public ModbusSerialTransport Transport { get; }

        public void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value)
        {
            byte[] pdu = new byte[5];
            pdu[0] = 6;
            RegisterData.Write(pdu, 1, registerAddress);
            RegisterData.Write(pdu, 3, value);
            Check(Transport.Request(slaveAddress, pdu), pdu);
        }

        /// <summary>
        /// Nothing checks data here. NModbus4 throws ArgumentException for null data or for more
        /// than 123 values. In this stub, null data gives a NullReferenceException at data.Length.
        /// </summary>
        public void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data)
        {
            byte[] pdu = new byte[6 + data.Length * 2];
            pdu[0] = 16;
            RegisterData.Write(pdu, 1, startAddress);
            RegisterData.Write(pdu, 3, (ushort)data.Length);
            pdu[5] = (byte)(data.Length * 2);
            for (int i = 0; i < data.Length; i++)
                RegisterData.Write(pdu, 6 + i * 2, data[i]);
            Check(Transport.Request(slaveAddress, pdu), pdu);
        }

        /// <summary>
        /// Nothing checks numberOfPoints here. NModbus4 throws ArgumentException for a count
        /// outside 1 to 125. This stub sends any count, including 0.
        /// </summary>
        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            byte[] pdu = new byte[5];
            pdu[0] = 3;
            RegisterData.Write(pdu, 1, startAddress);
            RegisterData.Write(pdu, 3, numberOfPoints);
            byte[] reply = Transport.Request(slaveAddress, pdu);
            if (reply[1] != numberOfPoints * 2)
                throw new IOException($"Modbus reply holds {reply[1]} bytes for {numberOfPoints} registers.");
            ushort[] registers = new ushort[numberOfPoints];
            for (int i = 0; i < registers.Length; i++)
                registers[i] = RegisterData.Read(reply, 2 + i * 2);
            return registers;
        }

        /// <summary>A write's reply repeats the request's function, address and value or count.</summary>
        private static void Check(byte[] reply, byte[] request)
        {
            for (int i = 0; i < 5; i++)
                if (reply[i] != request[i])
                    throw new IOException("Modbus reply does not confirm the write.");
        }
    }
}

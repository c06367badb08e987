// Stands in for the Modbus master library the app was written against; written from the
// app's callers and the public Modbus specification.
using System;
using System.IO;
using Modbus.IO;

namespace Modbus.Device
{
    /// <summary>Builds the request PDUs and checks the replies, for both the RTU and the TCP master.</summary>
    internal static class ModbusRequests
    {
        internal static ushort[] ReadHoldingRegisters(ModbusTransport transport, byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            if (numberOfPoints < 1 || numberOfPoints > 125)
                throw new ArgumentOutOfRangeException(nameof(numberOfPoints), "Between 1 and 125 registers can be read.");
            byte[] reply = transport.UnicastMessage(slaveAddress, Pdu(3, startAddress, numberOfPoints, 0));
            if (reply.Length != 2 + 2 * numberOfPoints || reply[1] != 2 * numberOfPoints)
                throw new IOException(string.Format("Modbus reply has {0} data bytes, expected {1}.", reply.Length - 2, 2 * numberOfPoints));
            var values = new ushort[numberOfPoints];
            for (int i = 0; i < values.Length; i++)
                values[i] = (ushort)(reply[2 + 2 * i] << 8 | reply[3 + 2 * i]);
            return values;
        }

        internal static void WriteSingleRegister(ModbusTransport transport, byte slaveAddress, ushort registerAddress, ushort value)
        {
            byte[] pdu = Pdu(6, registerAddress, value, 0);
            CheckEcho(pdu, transport.UnicastMessage(slaveAddress, pdu));
        }

        internal static void WriteMultipleRegisters(ModbusTransport transport, byte slaveAddress, ushort startAddress, ushort[] data)
        {
            if (data == null)
                throw new ArgumentNullException(nameof(data));
            if (data.Length < 1 || data.Length > 123)
                throw new ArgumentOutOfRangeException(nameof(data), "Between 1 and 123 registers can be written.");
            byte[] pdu = Pdu(16, startAddress, (ushort)data.Length, 1 + 2 * data.Length);
            pdu[5] = (byte)(2 * data.Length);
            for (int i = 0; i < data.Length; i++)
            {
                pdu[6 + 2 * i] = (byte)(data[i] >> 8);
                pdu[7 + 2 * i] = (byte)data[i];
            }
            CheckEcho(pdu, transport.UnicastMessage(slaveAddress, pdu));
        }

        // Function code and two big-endian 16-bit fields, followed by extra bytes for the caller to fill.
        static byte[] Pdu(byte function, ushort first, ushort second, int extra)
        {
            var pdu = new byte[5 + extra];
            pdu[0] = function;
            pdu[1] = (byte)(first >> 8);
            pdu[2] = (byte)first;
            pdu[3] = (byte)(second >> 8);
            pdu[4] = (byte)second;
            return pdu;
        }

        // Functions 6 and 16 answer with the first five bytes of the request.
        static void CheckEcho(byte[] pdu, byte[] reply)
        {
            for (int i = 0; i < 5; i++)
            {
                if (reply.Length != 5 || reply[i] != pdu[i])
                    throw new IOException("Modbus reply does not echo the write request.");
            }
        }
    }
}

// Stands in for the Modbus master library the app was written against; written from the
// app's callers and the public Modbus specification.
using System;
using System.IO;
using System.IO.Ports;

namespace Modbus.IO
{
    /// <summary>Modbus RTU over a serial port: slave address, PDU, CRC-16 low byte first.</summary>
    internal sealed class ModbusRtuTransport : ModbusTransport
    {
        readonly SerialPort _port;

        internal ModbusRtuTransport(SerialPort port)
        {
            _port = port ?? throw new ArgumentNullException(nameof(port));
        }

        public override int ReadTimeout { get => _port.ReadTimeout; set => _port.ReadTimeout = value; }

        public override int WriteTimeout { get => _port.WriteTimeout; set => _port.WriteTimeout = value; }

        internal override byte[] Exchange(byte slaveAddress, byte[] pdu)
        {
            var frame = new byte[pdu.Length + 3];
            frame[0] = slaveAddress;
            Buffer.BlockCopy(pdu, 0, frame, 1, pdu.Length);
            int crc = Crc16(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
            _port.DiscardInBuffer();
            _port.Write(frame, 0, frame.Length);

            // The reply length follows from its function code: an exception reply carries a code
            // byte, function 3 a byte count and the data, functions 6 and 16 a 4-byte echo.
            var reply = new byte[3 + 255 + 2];
            Read(reply, 0, 2);
            int length = 2, dataLength = 4;
            if ((reply[1] & 0x80) != 0)
            {
                dataLength = 1;
            }
            else if (reply[1] == 3)
            {
                Read(reply, 2, 1);
                length = 3;
                dataLength = reply[2];
            }
            Read(reply, length, dataLength + 2);
            length += dataLength;

            if (Crc16(reply, length) != (reply[length] | reply[length + 1] << 8))
                throw new IOException("Modbus RTU reply has a bad CRC.");
            if (reply[0] != slaveAddress)
                throw new IOException(string.Format("Modbus RTU reply came from slave {0}, expected {1}.", reply[0], slaveAddress));
            var replyPdu = new byte[length - 1];
            Buffer.BlockCopy(reply, 1, replyPdu, 0, replyPdu.Length);
            return replyPdu;
        }

        // SerialPort.Read throws TimeoutException when nothing arrives within ReadTimeout.
        void Read(byte[] buffer, int offset, int count)
        {
            for (int end = offset + count; offset < end; )
                offset += _port.Read(buffer, offset, end - offset);
        }

        // CRC-16/MODBUS: reflected polynomial 0xA001, initial value 0xFFFF.
        static int Crc16(byte[] data, int count)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return crc;
        }
    }
}

// Stands in for the Modbus master library the app was written against; written from the
// app's callers and the public Modbus specification.
using System;
using System.IO;
using System.Net.Sockets;

namespace Modbus.IO
{
    /// <summary>Modbus TCP: MBAP header (transaction id, protocol 0, length, unit id) and PDU.</summary>
    internal sealed class ModbusTcpTransport : ModbusTransport
    {
        readonly TcpClient _client;
        ushort _transactionId;

        internal ModbusTcpTransport(TcpClient client)
        {
            _client = client ?? throw new ArgumentNullException(nameof(client));
            // The IP master exposes no transport, so it gets a finite default instead of waiting forever.
            ReadTimeout = 1000;
            WriteTimeout = 1000;
        }

        public override int ReadTimeout { get => _client.ReceiveTimeout; set => _client.ReceiveTimeout = value; }

        public override int WriteTimeout { get => _client.SendTimeout; set => _client.SendTimeout = value; }

        internal override byte[] Exchange(byte slaveAddress, byte[] pdu)
        {
            ushort id = ++_transactionId;
            var frame = new byte[7 + pdu.Length];
            frame[0] = (byte)(id >> 8);
            frame[1] = (byte)id;
            frame[4] = (byte)((pdu.Length + 1) >> 8);
            frame[5] = (byte)(pdu.Length + 1);
            frame[6] = slaveAddress;
            Buffer.BlockCopy(pdu, 0, frame, 7, pdu.Length);
            NetworkStream stream = _client.GetStream();
            stream.Write(frame, 0, frame.Length);

            while (true)
            {
                byte[] header = Read(stream, 7);
                int length = header[4] << 8 | header[5];
                if (header[2] != 0 || header[3] != 0 || length < 2 || length > 254)
                    throw new IOException("Modbus TCP reply has a malformed MBAP header.");
                byte[] replyPdu = Read(stream, length - 1);
                // A late reply to an earlier request is skipped.
                if ((header[0] << 8 | header[1]) != id)
                    continue;
                if (header[6] != slaveAddress)
                    throw new IOException(string.Format("Modbus TCP reply came from unit {0}, expected {1}.", header[6], slaveAddress));
                return replyPdu;
            }
        }

        static byte[] Read(NetworkStream stream, int count)
        {
            var buffer = new byte[count];
            for (int offset = 0, read; offset < count; offset += read)
            {
                read = stream.Read(buffer, offset, count - offset);
                if (read == 0)
                    throw new IOException("Modbus TCP connection closed by the slave.");
            }
            return buffer;
        }
    }
}

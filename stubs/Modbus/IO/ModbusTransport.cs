// Stands in for the Modbus master library the app was written against; written from the
// app's callers and the public Modbus specification.
using System;
using System.IO;

namespace Modbus.IO
{
    /// <summary>Carries request PDUs to a slave and returns the reply PDUs.</summary>
    public abstract class ModbusTransport
    {
        static readonly string[] ExceptionNames =
        {
            null, "Illegal function", "Illegal data address", "Illegal data value", "Slave device failure",
            "Acknowledge", "Slave device busy", null, "Memory parity error", null,
            "Gateway path unavailable", "Gateway target device failed to respond"
        };

        internal ModbusTransport()
        {
        }

        /// <summary>Reply timeout in milliseconds.</summary>
        public abstract int ReadTimeout { get; set; }

        /// <summary>Send timeout in milliseconds.</summary>
        public abstract int WriteTimeout { get; set; }

        /// <summary>How many times a request is sent again after a timeout.</summary>
        public int Retries { get; set; }

        /// <summary>Sends the PDU and returns the reply PDU; a slave exception reply is thrown.</summary>
        internal byte[] UnicastMessage(byte slaveAddress, byte[] pdu)
        {
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    byte[] reply = Exchange(slaveAddress, pdu);
                    if (reply[0] == (pdu[0] | 0x80))
                    {
                        int code = reply.Length > 1 ? reply[1] : 0;
                        string name = code < ExceptionNames.Length ? ExceptionNames[code] : null;
                        throw new InvalidOperationException(string.Format(
                            "Modbus slave {0} returned exception code {1} ({2}) to function {3}.",
                            slaveAddress, code, name ?? "unknown", pdu[0]));
                    }
                    if (reply[0] != pdu[0])
                        throw new IOException(string.Format("Modbus reply has function {0}, expected {1}.", reply[0], pdu[0]));
                    return reply;
                }
                catch (TimeoutException) when (attempt < Retries)
                {
                }
            }
        }

        /// <summary>Sends one request and reads its reply PDU, function code first.</summary>
        internal abstract byte[] Exchange(byte slaveAddress, byte[] pdu);
    }
}

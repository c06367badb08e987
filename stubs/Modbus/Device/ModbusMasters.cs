// Stands in for the Modbus master library the app was written against; written from the
// app's callers and the public Modbus specification.
using System.IO.Ports;
using System.Net.Sockets;
using Modbus.IO;

namespace Modbus.Device
{
    /// <summary>A Modbus master on a serial line.</summary>
    public interface IModbusSerialMaster
    {
        ModbusTransport Transport { get; }
        ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints);
        void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value);
        void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data);
    }

    /// <summary>A Modbus RTU master on an open serial port.</summary>
    public class ModbusSerialMaster : IModbusSerialMaster
    {
        readonly ModbusTransport _transport;

        ModbusSerialMaster(ModbusTransport transport) => _transport = transport;

        public ModbusTransport Transport => _transport;

        /// <summary>Creates an RTU master on a port that is already open.</summary>
        public static ModbusSerialMaster CreateRtu(SerialPort port)
            => new ModbusSerialMaster(new ModbusRtuTransport(port));

        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
            => ModbusRequests.ReadHoldingRegisters(_transport, slaveAddress, startAddress, numberOfPoints);

        public void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value)
            => ModbusRequests.WriteSingleRegister(_transport, slaveAddress, registerAddress, value);

        public void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data)
            => ModbusRequests.WriteMultipleRegisters(_transport, slaveAddress, startAddress, data);
    }

    /// <summary>A Modbus TCP master on a connected TcpClient.</summary>
    public class ModbusIpMaster
    {
        readonly ModbusTransport _transport;

        ModbusIpMaster(ModbusTransport transport) => _transport = transport;

        /// <summary>Creates a TCP master on a client that is already connected.</summary>
        public static ModbusIpMaster CreateIp(TcpClient client)
            => new ModbusIpMaster(new ModbusTcpTransport(client));

        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
            => ModbusRequests.ReadHoldingRegisters(_transport, slaveAddress, startAddress, numberOfPoints);

        public void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data)
            => ModbusRequests.WriteMultipleRegisters(_transport, slaveAddress, startAddress, data);
    }
}

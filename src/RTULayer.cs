using System;
using System.Linq;
using System.IO.Ports;
using Modbus.Device;
using Modbus.IO;

namespace EasyGenerico
{
    /// <summary>
    /// Classe per le comunicazioni RTU via seriale RS485 del protocollo MODBUS
    /// </summary>
    class ModbusRTU : AModbusChannel
    {
        SerialPort _port;
        IModbusSerialMaster _Modbus;

        public override string ConnectionDevice
        {
            get
            {
                return _connectiondevice;
            }
        }
        string _connectiondevice = "UNKNOWN";
        byte SlaveID = 1;
        // costruttore
        public ModbusRTU(string COM, int BaudRate, int DataBits, Parity ParityMode, StopBits StopBitsData, int Timeout = 1000)
        {
            _connectiondevice = COM;
            _port = new SerialPort(COM);
            _port.BaudRate = BaudRate;
            _port.DataBits = DataBits;
            _port.Parity = ParityMode;
            _port.StopBits = StopBitsData;
            _port.Handshake = Handshake.None;
            _port.ReadTimeout = Timeout;
            _port.WriteTimeout = Timeout;
            _port.DtrEnable = true;
            _port.RtsEnable = true;
        }

        /// <summary>
        /// Determina se la comunicazione  stata stabilita
        /// </summary>
        /// <returns>Vero se collegato</returns>
        public override bool Connected
        {
            get
            {
                return _port.IsOpen;
            }
        }

        /// <summary>
        /// Stabilisce la comunicazione Modbus via seriale
        /// </summary>
        /// <returns></returns>
        public override bool Connect()
        {
            // Open throws if the port is missing or busy, and Connect never returns false.
            _port.Open();
            _Modbus = ModbusSerialMaster.CreateRtu(_port);
            // imposto alcuni parametri di comunicazione modbus
            _Modbus.Transport.ReadTimeout = 1000;
            _Modbus.Transport.WriteTimeout = 1000;
            _Modbus.Transport.Retries = 3;
            return true;
        }

        /// <summary>
        /// Chiude la comunicazione Modbus
        /// </summary>
        /// <returns></returns>
        public override bool Close()
        {
            // The master is dropped before the port closes. Any read after Close throws a
            // NullReferenceException.
            _Modbus = null;
            _port.Close();
            return true;
        }

        /// <summary>
        /// Legge dei registri MODBUS
        /// </summary>
        /// <param name="from">Indirizzo di partenza</param>
        /// <param name="count">Numero di registri</param>
        /// <returns>Una lista contenente il dato richiesto</returns>
        public override ushort[] ReadHoldingRegisters(UInt16 from, UInt16 count)
        {
            // Exceptions from NModbus (timeouts, slave errors) propagate to the caller; this RTU
            // class catches nothing.
            return _Modbus.ReadHoldingRegisters(SlaveID, from, count);
        }

        /// <summary>
        /// Legge uno specifico registro MODBUS
        /// </summary>
        /// <param name="from">Indirizzo di partenza</param>
        /// <param name="data">Non usare</param>
        /// <returns>Una lista contenente il dato richiesto</returns>
        public override ushort ReadHoldingRegister(UInt16 from, UInt16 data)
        {
            // The data argument is ignored and exactly one register is read.
            return _Modbus.ReadHoldingRegisters(SlaveID, from, 1)[0];
        }

        /// <summary>
        /// Scrive dei registri MODBUS
        /// </summary>
        /// <param name="from">Indirizzo di partenza</param>
        /// <param name="data">Lista dati da scrivere in successone</param>
        /// <returns> in caso di errore</returns>
        public override bool WriteHoldingRegisters(ushort from, ushort[] data)
        {
            _Modbus.WriteMultipleRegisters(SlaveID, from, data);
            return true;
        }

        /// <summary>
        /// Scrive uno specifico registro modbus
        /// </summary>
        /// <param name="from">Indirizzo di partenza</param>
        /// <param name="data">Dato da scrivere</param>
        /// <returns>VERO - posto che non si verificano errori di comunicazione</returns>
        public override bool WriteHoldingRegister(ushort from, ushort data)
        {
            _Modbus.WriteSingleRegister(SlaveID, from, data);
            return true;
        }
    }

    /// <summary>
    /// Classe per le comunicazione Modbus via ethernet TCPIP
    /// </summary>
    class ModbusTCPIP : AModbusChannel
    {
        /// <summary>
        /// Porta di comunicazione
        /// </summary>
        public int Port
        {
            get
            {
                return _Port;
            }
            set
            {
                _Port = value;
            }
        }
        /// <summary>
        /// Indirizzo
        /// </summary>
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                _Address = value;
            }
        }
        public override string ConnectionDevice
        {
            get
            {
                return _connectiondevice;
            }
        }
        byte SlaveID = 1;
        System.Net.Sockets.TcpClient _TCPClient;
        ModbusIpMaster _Master;
        int _Port = 502;
        string _Address = "";
        string _connectiondevice = "UNKNOWN";


        public ModbusTCPIP(string IP, int Port)
        {
            _connectiondevice = string.Format("{0}:{1}", IP, Port);
            _Address = IP;
            _Port = Port;
        }
        public override bool Connected
        {
            get
            {
                return _TCPClient != null ? _TCPClient.Connected : false;
            }
        }

        /// <summary>
        /// Connesione Modbus via Ethernet
        /// </summary>
        /// <returns></returns>
        public override bool Connect()
        {
            // The client and master are reused if they already exist. After a dropped link, Close
            // must run first so that new ones are built.
            if (_TCPClient == null)
                _TCPClient = new System.Net.Sockets.TcpClient(_Address, _Port);
            if (_Master == null)
                _Master = ModbusIpMaster.CreateIp(_TCPClient);
            Logger.Add(LogLevel.Info, string.Format("Connected to {0}:{1}", _Address, _Port));
            return true;
        }

        /// <summary>
        /// Chiusura Modbus TCPIP
        /// </summary>
        /// <returns></returns>
        public override bool Close()
        {

            if (_TCPClient != null)
            {
                _TCPClient.Close();
                _TCPClient = null;
            }
            _Master = null;
            Logger.Add(LogLevel.Info, string.Format("Disconnected from {0}:{1}", _Address, Port));
            return true;
        }

        /// <summary>
        /// Lettura di dei registri ushort
        /// </summary>
        /// <param name="from"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override ushort[] ReadHoldingRegisters(UInt16 from, UInt16 count)
        {
            ushort[] d = null;
            try
            {
                if (Connected)
                    d = _Master.ReadHoldingRegisters(SlaveID, from, count);
            }
            catch (Exception ex)
            {
                Logger.Add(LogLevel.Error, "Error ReadHoldingRegisters", ex);
            }
            // Returns null both when disconnected and after a logged error, so callers must check
            // for null.
            return d;

        }

        /// <summary>
        /// Lettura di un registro ushort
        /// </summary>
        /// <param name="from"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override ushort ReadHoldingRegister(UInt16 from, UInt16 data)
        {
            ushort[] d = null;
            try
            {
                if (Connected)
                    d = _Master.ReadHoldingRegisters(SlaveID, from, 1);
                else
                    throw new InvalidOperationException("Not connected");
            }
            catch (Exception ex)
            {
                Logger.Add(LogLevel.Error, "Error ReadHoldingRegister", ex);
                throw;
            }
            return d[0];
        }

        /// <summary>
        /// Scrittura di un set di registri ushort
        /// </summary>
        /// <param name="from"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool WriteHoldingRegisters(ushort from, ushort[] data)
        {
            try
            {
                if (Connected)
                {
                    _Master.WriteMultipleRegisters(SlaveID, from, data);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.Add(LogLevel.Error, "Error WriteHoldingRegisters", ex);
            }
            return false;
        }

        /// <summary>
        /// Scrittura di un registro ushort
        /// </summary>
        /// <param name="from"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool WriteHoldingRegister(ushort from, ushort data)
        {
            try
            {
                if (Connected)
                {
                    ushort[] d = { data };
                    // A single value is sent as a one-element multiple write (function 16), unlike
                    // the RTU class, which uses a single write.
                    _Master.WriteMultipleRegisters(SlaveID, from, d);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.Add(LogLevel.Error, "Error WriteHoldingRegister", ex);
            }
            return false;
        }
    }
}

/*
 * Static front end for one serial Modbus RTU device. ConfigureConnectCOM stores the port settings,
 * identifies the device from its ID registers and records its machine ID, firmware revision and
 * whether an update is needed. SendData, GetData, ReadTestRegs and UpdateFW each open a fresh
 * RTUModel through CreateConnection, which reuses the stored port settings and loads the register
 * map picked by the recorded machine ID, so ConfigureConnectCOM must run first. ReadTestRegs first
 * sends the commands queued by AppendCommand, and failures are reported through LastError.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;

namespace EasyGenerico
{
    internal class RTU
    {
        /// <summary>
        /// Identification values copied from the ID registers by ConfigureConnectCOM; they stay
        /// zero until a device is recognised.
        /// </summary>
        static int _rev = 0;
        static int _code = 0;
        static int _machine = 0;
        static int _boot_code = 0;
        static int _build = 0;
        static int _model = 0;
        static int _option = 0;

        static String _name = "??";

        static bool _ishw2 = false;
        static bool _connected = false;
        static bool _need_update = false;

        /// <summary>
        /// Port settings stored by ConfigureConnectCOM and reused by every later FirstConnection
        /// and CreateConnection.
        /// </summary>
        static String _com = "";
        static int _baud = 9600;
        static int _bit = 8;
        static Parity _parity = Parity.None;
        static StopBits _stop = StopBits.One;

        /// <summary>
        /// Commands queued by AppendCommand; ReadTestRegs sends them and then empties the list.
        /// </summary>
        static List<Command> _commands = new List<Command>();

        /// <summary>
        /// Cleared at the start of ConfigureConnectCOM, SendData and GetData, but not by
        /// ReadTestRegs, which can only overwrite it.
        /// </summary>
        public static String LastError = "";

        public static String Name
        {
            get { return _name; }
        }

        public static int Rev
        {
            get { return _rev; }
        }

        public static int FW_CODE
        {
            get { return _code; }
        }

        public static int Machine_ID
        {
            get { return _machine; }
        }

        public static int BUILD
        {
            get { return _build; }
        }

        public static bool IsHW2
        {
            get { return _ishw2; }
        }

        public static bool IsConnected
        {
            get { return _connected; }
        }

        public static bool NeedUpdate
        {
            get { return _need_update; }
        }

        /// <summary>
        /// The map file sits next to the executable; only MACHINE_ID_K64 picks the first name, and
        /// every other value, including 0 before any connection, picks the second.
        /// </summary>
        public static String RTUFileName()
        {
            if (_machine == Model.MACHINE_ID_K64)
                return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), "rtu_my3.txt");

            return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), "rtu_my2.txt");
        }

        public static bool RTUModelExists()
        {
            return File.Exists(RTUFileName());
        }


        /// <summary>
        /// Returns 0 when the device is known and its firmware is recent enough, 1 when its
        /// revision is below the minimum (NeedUpdate is then true), and -1 for an unknown device, a
        /// model mismatch or any exception.
        /// </summary>
        public static int ConfigureConnectCOM(string COM, int BaudRate, int DataBits, Parity ParityMode, StopBits StopBitsData, BackgroundWorker Worker, int Timeout)
        {
            LastError = "";

            try
            {
                _com = COM;
                _baud = BaudRate;
                _bit = DataBits;
                _parity = ParityMode;
                _stop = StopBitsData;

                // FirstConnection loads no register map, because the map file depends on _machine,
                // which is known only after the ID registers are read.
                RTUModel rtu = FirstConnection(1000);

                _connected = rtu.ReceiveDeviceIDRegister(Worker);

                // Register 0 holds the machine ID, 1 the firmware code, 2 the revision, 3 the
                // build, 4 the model, 5 the option and 6 the boot code.
                if (rtu.IDRegisters[0] == Model.MACHINE_ID_K60)
                {
                    _ishw2 = false;
                    _need_update = false;

                    _name = "MyAlarm2 CEI-0-16";
                    _machine = rtu.IDRegisters[0];
                    _code = rtu.IDRegisters[1];
                    _rev = rtu.IDRegisters[2];
                    _build = rtu.IDRegisters[3];
                    _boot_code = rtu.IDRegisters[6];

                    // The map is loaded only after _machine is set, so RTUFileName picks the file
                    // for this machine.
                    rtu.Load(RTUFileName());

                    if (_rev < Model.FW_K60_MIN_REV)
                    {
                        _need_update = true;
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else if (rtu.IDRegisters[0] == Model.MACHINE_ID_K64)
                {
                    // A K64 device must also report the expected model in register 4; otherwise it
                    // is rejected before any identification state changes.
                    if (rtu.IDRegisters[4] != Model.FW_K64_MODEL)
                        return -1;

                    _ishw2 = true;
                    _need_update = false;
                    _name = "MyAlarm2 CEI-0-16 B00";
                    _machine = rtu.IDRegisters[0];
                    _code = rtu.IDRegisters[1];
                    _rev = rtu.IDRegisters[2];
                    _build = rtu.IDRegisters[3];
                    _model = rtu.IDRegisters[4];
                    _option = rtu.IDRegisters[5];
                    _boot_code = rtu.IDRegisters[6];

                    rtu.Load(RTUFileName());

                    if (_rev < Model.FW_K64_MIN_REV)
                    {
                        _need_update = true;
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    // An unknown machine ID clears the name and revision so no stale identity
                    // remains from an earlier connection.
                    _name = "";
                    _rev = 0;
                    _connected = false;

                    return -1;
                }
            }
            catch(Exception ex)
            {
                Logger.Add(LogLevel.Error, ex.Message, ex);

                _name = "Device incompatibile.";
                _connected = false;

                return -1;
            }
        }

        public static RTUModel FirstConnection(int Timeout = 1000)
        {
            RTUModel rtu = new RTUModel();
            rtu.SetupModbusRTU(_com, _baud, _bit, _parity, _stop, Timeout);
            return rtu;
        }

        public static RTUModel CreateConnection(int Timeout = 1000)
        {
            RTUModel rtu = new RTUModel();
            rtu.Load(RTUFileName());
            rtu.SetupModbusRTU(_com, _baud, _bit, _parity, _stop, Timeout);
            return rtu;
        }

        /// <summary>
        /// Only the revision, name and connection flag are reset; the machine ID and port settings
        /// are kept.
        /// </summary>
        public static void Close()
        {
            _rev = 0;
            _name = "UNKNOWN";
            _connected = false;
        }

        /// <summary>
        /// Every key in Values is first written as a register, then the packed flag registers are
        /// written over them. Values must contain each upper-case key read below, otherwise the
        /// indexer throws KeyNotFoundException, and the check boxes match only the exact text
        /// "true".
        /// </summary>
        public static bool SendData(Dictionary<string, string> Values, BackgroundWorker Worker)
        {
            LastError = "";
            RTUModel rtu = CreateConnection(1000);
            UInt32 val;

            foreach (String key in Values.Keys)
            {
                rtu.SetRegister(key, Values[key]);
            }

            val = 0;
            // Bits 0 to 3 enable inputs 1 to 4, bits 4 to 7 set their type, bits 8 and 9 enable
            // outputs 1 and 2, and bits 12 and 13 set their type; for example, input 1 enabled
            // with input 2 of type 1 gives 0x01 | 0x20 = 0x21.
            if (Values["checkBoxIngresso1".ToUpper()] == "true") val |= 0x01;
            if (Values["checkBoxIngresso2".ToUpper()] == "true") val |= 0x02;
            if (Values["checkBoxIngresso3".ToUpper()] == "true") val |= 0x04;
            if (Values["checkBoxIngresso4".ToUpper()] == "true") val |= 0x08;
            if (Values["comboBoxTipoIN1".ToUpper()] == "1") val |= 0x10;
            if (Values["comboBoxTipoIN2".ToUpper()] == "1") val |= 0x20;
            if (Values["comboBoxTipoIN3".ToUpper()] == "1") val |= 0x40;
            if (Values["comboBoxTipoIN4".ToUpper()] == "1") val |= 0x80;
            if (Values["checkBoxUscita1".ToUpper()] == "true") val |= 0x0100;
            if (Values["checkBoxUscita2".ToUpper()] == "true") val |= 0x0200;
            if (Values["comboBoxTipoUscita1".ToUpper()] == "1") val |= 0x1000;
            if (Values["comboBoxTipoUscita2".ToUpper()] == "1") val |= 0x2000;
            
            rtu.SetRegister("FLAGS_COMPOSTO", val);
            val = 0;

            if (Values["comboBoxPinAbilitato".ToUpper()] == "1") val |= 0x02;
            rtu.SetRegister("FLAGS_PIN", val);
            val = 0;

            // FLAGS_AND is always written as 0x01, whatever the form values are.
            val |= 0x01;
            rtu.SetRegister("FLAGS_AND", val);
            val = 0;

            // Debug is all or nothing: both debug registers get 0xFFFF when enabled and 0
            // otherwise.
            if (Values["checkBoxAbilitaDebug".ToUpper()] == "true") val = 0xFFFF;
            rtu.SetRegister("FLAGS_DEBUG1", val);
            rtu.SetRegister("FLAGS_DEBUG2", val);

            // Read, modify, write: the current REC_MODE1 is read and sent back with bit 0 set, so
            // its other bits are kept.
            val = rtu.GetRegister("REC_MODE1", true);
            rtu.SendRegister("REC_MODE1", Convert.ToUInt16(val | 0x01), true);

            // Invio dati
            bool ret = rtu.SendRegisters(Worker);
            if (rtu.LastError != null) LastError = rtu.LastError.Message;
            return ret;
        }

        public static Dictionary<string, string> GetData(BackgroundWorker Worker)
        {
            LastError = "";
            Dictionary<string, string> values = new Dictionary<string, string>();
            RTUModel rtu = CreateConnection(1000);

            // A failed read does not stop the method: the registers are still copied, so callers
            // get a dictionary and must check LastError.
            if (!rtu.ReceiveRegister(Worker))
                LastError = rtu.LastError.Message;

            foreach (string key in rtu.Registers.Keys)
                values.Add(key, Convert.ToString(rtu.Registers[key].Value));

            if (rtu.LastError != null) LastError = rtu.LastError.Message;
            return values;
        }

        public static UInt16[] ReadTestRegs(BackgroundWorker Worker)
        {
            RTUModel rtu = CreateConnection(1000);

            if (_commands.Count > 0)
            {
                Logger.Add(LogLevel.Debug, String.Format("Sending commands: {0}", _commands.Count), null);

                foreach (var item in _commands)
                {
                    // Type 0 sends one value to a single register; any other type sends an array
                    // starting at Reg.
                    if (item.Type == 0)
                        rtu.SendRegister(item.Reg, item.Value, true);
                    else
                        rtu.SendRegisters(item.Reg, item.Values, true);
                }

                // The queue is cleared after one pass even if a send fails, so each queued command
                // is sent at most once.
                _commands.Clear();
            }
            else
            {
                Logger.Add(LogLevel.Debug, String.Format("No commands to send."), null);
            }

            // Reading the test registers also serves as a connection check and updates
            // IsConnected.
            _connected = rtu.ReceiveDeviceTestRegister(Worker);
            if (rtu.LastError != null) LastError = rtu.LastError.Message;

            return rtu.TestRegisters;
        }

        public static void AppendCommand(Command Cmd)
        {
            _commands.Add(Cmd);
        }

        /// <summary>
        /// A device counts as updatable whenever it is connected; the firmware revision is not
        /// checked here.
        /// </summary>
        public static bool IsUpdatable()
        {
            return _connected;
        }

        public static void UpdateFW(String Filename)
        {
            // The updater gets a connection that already carries the register map for the current
            // machine.
            RTUModel rtu = CreateConnection(1000);
            RTUUpdater updater = new RTUUpdater(Filename, rtu);
            updater.Run();
        }
    }
}

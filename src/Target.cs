using System;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.ComponentModel;
using System.Collections.Generic;

namespace EasyGenerico
{
    public class Command
    {
        /// <summary>
        /// CMD_TYPE1 scrive un registro (Value), CMD_TYPE2 un blocco (Values)
        /// </summary>
        public enum CMD_TYPES { CMD_TYPE1 = 0, CMD_TYPE2 }
        public CMD_TYPES Type { get; set; }
        public ushort Reg { get; set; }
        public ushort Value { get; set; }
        public ushort[] Values { get; set; }
    }
    class Target
    {

        // ------ Handler interfaccia
        static int _rev = 0;
        static int _code = 0;
        static int _machine = 0;
        static int _boot_code = 0;
        static int _build = 0;
        static int _model = 0;
        static int _option = 0;
        static string _name = "??";
        static string _version = "??";
        static bool _ishw2 = false;
        static bool _connected = false;
        static bool _need_update = false;
        static string _com = ""; // COM in uso
        static int _baud = 9600; // Baud in uso
        static int _bit = 8; // Bit in uso
        static Parity _parity = Parity.None; // Parita in uso
        static StopBits _stop = StopBits.One; // Bit di Stop in uso
        static List<Command> _commands = new List<Command>();
        /// <summary>
        /// Nome del modello
        /// </summary>
        public static string Name
        {
            get
            {
                return _name;
            }
        }
        /// <summary>
        /// Versione firmware
        /// </summary>
        public static string Version
        {
            get
            {
                return _version;
            }
        }
        /// <summary>
        /// Revisione intera
        /// </summary>
        public static int Rev
        {
            get
            {
                return _rev;
            }
        }
        /// <summary>
        /// Codice del firmware
        /// </summary>
        public static int FW_CODE
        {
            get
            {
                return _code;
            }
        }
        /// <summary>
        /// Identificativo del tipo di prodotto
        /// </summary>
        public static int Machine_ID
        {
            get
            {
                return _machine;
            }
        }
        /// <summary>
        /// Build del firmware
        /// </summary>
        public static int BUILD  {
            get
            {
                return _build;
            }
        }
        /// <summary>
        /// Identificativo se è hw2
        /// </summary>
        public static bool IsHW2
        {
            get
            {
                return _ishw2;
            }
        }
        /// <summary>
        /// Identificativo se connesso
        /// </summary>
        public static bool IsConnected
        {
            get
            {
                return _connected;
            }
        }
        /// <summary>
        /// Identificativo se necessita aggiornamento
        /// </summary>
        public static bool NeedUpdate
        {
            get
            {
                return _need_update;
            }
        }
        /// <summary>
        /// Path del modbus file Easy 2 o Easy 3
        /// </summary>
        /// <returns></returns>
        public static string CombineFileName()
        {
            // Any machine id other than K64, including 0 before identification, falls back to the
            // Easy 2 map file.
            if (_machine == Model.MACHINE_ID_K64)
                return Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "rtu_my3.txt");
            return Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "rtu_my2.txt");
        }
            /// <summary>
            /// Verifica se il modbus file Easy esiste
            /// </summary>
            /// <returns></returns>
        public static bool RTUModelExists()
        {
            return File.Exists(CombineFileName());
        }
        public static string LastErrorMessage = "";

        /// <summary>
        /// Procedura per la configurazione di connessione al dispositivo
        /// </summary>
        /// <param name="COM"></param>
        /// <param name="BaudRate"></param>
        /// <param name="DataBits"></param>
        /// <param name="ParityMode"></param>
        /// <param name="StopBitsData"></param>
        /// <param name="Worker"></param>
        /// <param name="Timeout"></param>
        /// <returns>-1 per device incompatibile, 0 connesso, 1 da aggiornare</returns>
        public static int ConfigureConnectCOM(string COM, int BaudRate, int DataBits, Parity ParityMode, StopBits StopBitsData, BackgroundWorker Worker, int Timeout)
        {
            LastErrorMessage = "";
            _com = COM;
            _baud = BaudRate;
            _bit = DataBits;
            _parity = ParityMode;
            _stop = StopBitsData;
            _connected = false;
            RTUModel Sender = null;
            try
            {
                // tento la connessione
                Sender = FirstConnection(1000);
                _connected = Sender.ReceiveDeviceIDRegister(Worker);
                if (Sender.LastError != null)
                    LastErrorMessage = Sender.LastError.Message;
            }
            catch (Exception ex)
            {
                Logger.Add(LogLevel.Error, ex.Message, ex);
                _name = "Device incompatibile.";
                _connected = false;
            }
            // Any failed or empty identification read ends here with -1, before index access into
            // IDRegisters.
            if (Sender is null || Sender.IDRegisters is null || Sender.IDRegisters.Length == 0)
                return -1; // esco dalla procedura. device incompatibile

            // verifica tipo di prodotto
            if (Sender.IDRegisters[0] == Model.MACHINE_ID_K60)
            {
                // hardware easy 2
                _ishw2 = false;
                _need_update = false;
                _name = Model.DeviceK60;
                _machine = Sender.IDRegisters[0];
                _code = Sender.IDRegisters[1];
                _rev = Sender.IDRegisters[2];
                _build = Sender.IDRegisters[3];
                _boot_code = Sender.IDRegisters[6];
                // costruisco la nuova stringa di versione
                var sb = new System.Text.StringBuilder();
                if (_rev >= Model.FW_K60_MIN_REV)
                {
                    int f, v;
                    f = _rev / 100;
                    v = _rev % 100;
                    int rel = (_build % 10000) / 100;
                    int patch = (_build % 10000) % 100;
                    if (_build >= Model.FW_BUILD_RELEASE)
                        sb.Append(string.Format("v{0}.{1}.{2}.{3}", f.ToString(), v.ToString(), rel.ToString(), patch.ToString()));
                    else if (_build >= Model.FW_BUILD_RC)
                        sb.Append(string.Format("x{0}.{1}.{2}.{3}", f.ToString(), v.ToString(), rel.ToString(), patch.ToString()));
                    else if (_build >= Model.FW_BUILD_BETA)
                        sb.Append(string.Format("x{0}.{1}.{2}.{3}B", f.ToString(), v.ToString(), rel.ToString(), patch.ToString()));
                    else
                        sb.Append(string.Format("x{0}.{1}.{2}.{3}", f.ToString(), v.ToString(), rel.ToString(), patch.ToString()));
                }
                else
                {
                    int f, v;
                    f = _rev / 100;
                    v = _rev % 100;
                    // Older firmware shows only two zero-padded fields. Rev 99 gives "v00.99".
                    sb.Append("v" + f.ToString("D2") + "." + v.ToString("D2"));
                }

                _version = sb.ToString();
                // carico il modello del CEI
                Sender.Load(CombineFileName());
                if (_rev < Model.FW_K60_MIN_REV)
                {
                    // upgrade disponibile
                    _need_update = true;
                    return 1;
                }
                // recupero dei dati di configurazione
                return 0;
            }
            else if (Sender.IDRegisters[0] == Model.MACHINE_ID_K64)
            {
                // A K64 machine id with a different model register is treated as incompatible.
                if (Sender.IDRegisters[4] != Model.FW_K64_MODEL)
                {
                    _connected = false;
                    return -1;
                }
                // hardware easy 3
                _ishw2 = true;
                _need_update = false;
                _name = Model.DeviceK64;
                _machine = Sender.IDRegisters[0];
                _code = Sender.IDRegisters[1];
                _rev = Sender.IDRegisters[2];
                _build = Sender.IDRegisters[3];
                _model = Sender.IDRegisters[4];
                _option = Sender.IDRegisters[5];
                _boot_code = Sender.IDRegisters[6];
                // costruisco la nuova stringa di versione
                var sb = new System.Text.StringBuilder();
                if (_rev >= Model.FW_K64_MIN_REV)
                {
                    int f, v;
                    f = _rev / 100;
                    v = _rev % 100;
                    int rel = (_build % 10000) / 100;
                    int patch = (_build % 10000) % 100;
                    if (_build >= Model.FW_BUILD_RELEASE)
                        sb.Append(string.Format("v{0}.{1}.{2}.{3}", f.ToString(), v.ToString(), rel.ToString(), patch.ToString()));
                    else if (_build >= Model.FW_BUILD_RC)
                        sb.Append(string.Format("x{0}.{1}.{2}.{3}", f.ToString(), v.ToString(), rel.ToString(), patch.ToString()));
                    else if (_build >= Model.FW_BUILD_BETA)
                        sb.Append(string.Format("x{0}.{1}.{2}.{3}", f.ToString(), v.ToString(), rel.ToString(), patch.ToString()));
                    else
                        sb.Append(string.Format("x{0}.{1}.{2}.{3}", f.ToString(), v.ToString(), rel.ToString(), patch.ToString()));
                }
                else
                {
                    int f, v;
                    f = _rev / 100;
                    v = _rev % 100;
                    sb.Append("v" + f.ToString("D2") + "." + v.ToString("D2"));
                }

                _version = sb.ToString();
                // carico il modello del CEI
                Sender.Load(CombineFileName());
                if (_rev < Model.FW_K64_MIN_REV)
                {
                    // upgrade disponibile
                    _need_update = true;
                    return 1;
                }
                // recupero dei dati di configurazione
                return 0;
            }
            else
            {
                _name = "";
                _rev = 0;
                _connected = false;
                return -1;
            }
        }

        /// <summary>
        /// Genera un collegamento Modbus RTU per la connessione al dispositivo
        /// </summary>
        /// <param name="Timeout"></param>
        /// <returns></returns>
        public static RTUModel FirstConnection(int Timeout = 1000)
        {
            RTUModel Sender = new RTUModel();
            Sender.SetupModbusRTU(_com, _baud, _bit, _parity, _stop, Timeout);
            return Sender;
        }
        /// <summary>
        /// Crea un puntatore RTUModel da utilizzare per il trasferimento dei dati Modbus RTU
        /// </summary>
        /// <param name="Timeout"></param>
        /// <returns></returns>
        public static RTUModel CreateConnection(int Timeout = 1000)
        {
            RTUModel Sender = new RTUModel();
            Sender.Load(CombineFileName());
            Sender.SetupModbusRTU(_com, _baud, _bit, _parity, _stop, Timeout);
            return Sender;
        }
        /// <summary>
        /// Cancella tutti i dati di configurazione.
        /// il dispositivo risulta non connesso e senza dati
        /// </summary>
        public static void Close()
        {
            // Only the name, rev and connected flag are reset. The serial settings and the command
            // queue are kept for the next connection.
            _rev = 0; // rev a 0
            _name = "UNKNOWN";
            _connected = false;
        }
        /// <summary>
        /// Procedura di invio dati di configurazione
        /// </summary>
        /// <param name="tags"></param>
        /// <param name="wrk"></param>
        /// <returns></returns>
        public static bool SendData(Dictionary<string, string> tags, BackgroundWorker wrk)
        {
            RTUModel Sender;
            bool sent; // stato di trasferimento
            uint value;


            LastErrorMessage = "";
            Sender = Target.CreateConnection(1000); // carico la configurazione per il dispositivo

            // scansioni di dati modbus
            foreach (string key in tags.Keys)
            {
                // popola i registri
                Sender.SetRegister(key, tags[key]); // se il tag è presente viene caricato il valore
            }

            value = 0;
            // These indexers throw KeyNotFoundException if the form omits any of these upper-cased
            // keys. Callers must always supply all of them.
            if (tags["checkBoxIngresso1".ToUpper()] == "true")
                value |= 0x00000001;
            if (tags["checkBoxIngresso2".ToUpper()] == "true")
                value |= 0x00000002;
            if (tags["checkBoxIngresso3".ToUpper()] == "true")
                value |= 0x00000004;
            if (tags["checkBoxIngresso4".ToUpper()] == "true")
                value |= 0x00000008;


            if (tags["comboBoxTipoIN1".ToUpper()] == "1")
                value |= 0x00000010;
            if (tags["comboBoxTipoIN2".ToUpper()] == "1")
                value |= 0x00000020;
            if (tags["comboBoxTipoIN3".ToUpper()] == "1")
                value |= 0x00000040;
            if (tags["comboBoxTipoIN4".ToUpper()] == "1")
                value |= 0x00000080;

            if (tags["checkBoxUscita1".ToUpper()] == "true")
                value |= 0x00000100;
            if (tags["checkBoxUscita2".ToUpper()] == "true")
                value |= 0x00000200;

            if (tags["comboBoxTipoUscita1".ToUpper()] == "1")
                value |= 0x00001000;
            if (tags["comboBoxTipoUscita2".ToUpper()] == "1")
                value |= 0x00002000;

            

            // Each input and output option sets its own bit: enables at 0x01–0x08, input types at
            // 0x10–0x80, outputs at 0x100/0x200 and output types at 0x1000/0x2000.
            Sender.SetRegister("FLAGS_COMPOSTO", value);

            value = 0;
            if (tags["comboBoxPinAbilitato".ToUpper()] == "1")
                value |= 0x00000002;

            Sender.SetRegister("FLAGS_PIN", value);

            value = 0;
            // Bit 0 is always set. The 0x1000 bit is added only on the K64 hardware, since IsHW2
            // is true only there.
            value |= 0x0001; // default AND GSM
            if (IsHW2 && tags["checkBoxAbilitaGSM7".ToUpper()] == "true")
                value |= 0x1000;
            Sender.SetRegister("FLAGS_AND", value);
            // scansiona la casella di debug
            value = 0;
            if (tags["checkBoxAbilitaDebug".ToUpper()] == "true")
                value = 0xFFFF;
            Sender.SetRegister("FLAGS_DEBUG1", value);
            Sender.SetRegister("FLAGS_DEBUG2", value);
            // Read-modify-write keeps the other REC_MODE1 bits and forces bit 0 on.
            ushort rec = Sender.GetRegister("REC_MODE1", true);
            Sender.SendRegister("REC_MODE1", Convert.ToUInt16(rec|1), true); // attivazione recipienti

            sent = Sender.SendRegisters(wrk); // scriviamo i registri sul dispositivo
            // LastError is read even when sent is true, so a partial failure still surfaces in
            // LastErrorMessage.
            if (Sender.LastError != null)
            {
                LastErrorMessage = Sender.LastError.Message;
            }
            return sent;
        }

        /// <summary>
        /// Lettura dei dati di configurazione
        /// </summary>
        /// <param name="wrk">Background per avanzamento</param>
        /// <returns>Una lista di stringhe</returns>
        public static Dictionary<string, string> GetData(BackgroundWorker wrk)
        {
            RTUModel Sender;
            Dictionary<string, string> tags = new Dictionary<string, string>();
            LastErrorMessage = "";
            Sender = Target.CreateConnection(1000);  // carico la configurazione per il dispositivo

            // scansioni di dati modbus
            if (!Sender.ReceiveRegister(wrk))
            {
                // When ReceiveRegister fails, whatever values the registers already held are still
                // returned.
                LastErrorMessage = Sender.LastError.Message;
            }
            foreach (string key in Sender.Registers.Keys)
            {
                // recupero dei registri                
                tags.Add(key, Convert.ToString(Sender.Registers[key].Value));
            }

            if (Sender.LastError != null)
            {
                LastErrorMessage = Sender.LastError.Message;
            }

            return tags; // ritorna il dizionario di configurazione
        }

        /// <summary>
        /// Recupera dal dispositivo un set di registri
        /// usati per la testaura della connessione
        /// </summary>
        /// <returns></returns>
        public static UInt16[] ReadTestRegs(BackgroundWorker wrk)
        {
            var Sender = Target.CreateConnection(1000); // carico la configurazione per il dispositivo
            if (_commands.Count > 0)
            {
                // The queued commands are snapshotted and sent before the test read, so one poll
                // both applies the pending commands and reads the new state.
                Command[] commands;
                lock (_commands) commands = _commands.ToArray();
                Logger.Add(LogLevel.Debug, $"Sending commands: {_commands.Count}");
                foreach(var cmd in commands)
                {
                    // scrivo il registro sul dispositivo
                    if (cmd.Type == 0)
                        Sender.SendRegister(cmd.Reg, cmd.Value, true);
                    else
                        Sender.SendRegisters(cmd.Reg, cmd.Values, true);
                }
                if (commands.Length != _commands.Count)
                    Console.WriteLine("Commands Error");
                // Only the commands sent are removed; those queued during the send loop wait for the
                // next call.
                lock (_commands) _commands.RemoveRange(0, commands.Length);
            }
            else
                Logger.Add(LogLevel.Debug, $"No commands to send.");
            // Connection state follows the last test read, so a failed poll marks the device
            // disconnected.
            _connected = Sender.ReceiveDeviceTestRegister(wrk);
            if (Sender.LastError != null)
            {
                LastErrorMessage = Sender.LastError.Message;
            }
            return Sender.TestRegisters;
        }

        /// <summary>
        /// The command is queued only, and is sent on the next ReadTestRegs call.
        /// </summary>
        public static void AppendCommand(Command cmd)
        {
            lock (_commands) _commands.Add(cmd);
        }

        /// <summary>
        /// Verifica se il dispositivo è aggiornabile
        /// </summary>
        public static bool IsUpdatable()
        {
            return _connected;
        }

        /// <summary>
        /// Procedura di UPDATE della revisione firmware
        /// </summary>
        public static void UpdateFW(string Filename)
        {
            // A fresh connection is built from the settings of the last ConfigureConnectCOM call.
            RTUModel Sender = Target.CreateConnection(1000); // carico la configurazione per il dispositivo     
            RTUUpdater Updater = new RTUUpdater(Filename, Sender);

            Updater.Run();
        }
    }
}

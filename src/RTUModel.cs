/*
 * Keeps a table of tagged Modbus holding-register values for a device and moves it to and from the
 * device over a pluggable channel. Load builds the table from a text model file, one Register per
 * tag with its address, type and register count. SetRegister converts a user value and flags the
 * tag as Updated. A setup call picks a TCP or RTU channel, which every transfer method needs
 * first. ReceiveRegister reads and decodes all tags, and SendRegisters writes back only flagged
 * tags, then writes register 9000 twice. Failures are logged and stored in LastError, and the call
 * returns false or 0.
 */
namespace EasyGenerico
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.IO.Ports;

    /// <summary>
    /// One model entry: a tag bound to a starting holding-register address, a type name that picks
    /// the conversion, a register count, the current value and a flag marking it for sending.
    /// </summary>
    public class Register
    {
        /// <summary>
        /// Converts a user-supplied value to the CLR type that Type selects. An unknown Type clears
        /// Value and then throws, so callers see the failure with Value already emptied.
        /// </summary>
        public void SetValue(object NewValue)
        {
            switch (Type)
            {
                case "INT16":
                    {
                        // Inputs above 32767 are treated as unsigned 16-bit and wrapped into the
                        // signed range: 65535 becomes 65535 - 65536 = -1, and 40000 becomes
                        // -25536.
                        if (Convert.ToInt32(NewValue) > 32767)
                        {
                            int valu = Convert.ToInt32(NewValue) - 65536;
                            Value = Convert.ToInt16(valu);
                        } else
                        {
                            Value = Convert.ToInt16(NewValue);
                            break;
                            
                            
                        }
                    }break;
                case "INT32":
                    {
                        Value = Convert.ToInt32(NewValue);
                    }
                    break;
                case "FLOAT32":
                    {
                        Value = Convert.ToSingle(NewValue);
                    }
                    break;
                case "FLOAT64":
                    {
                        Value = Convert.ToDouble(NewValue);
                    }
                    break;
                case "LSTRING":
                    {
                        Value = Convert.ToString(NewValue);
                    }
                    break;
                default:
                    Value = null;
                    throw new Exception("UNKNOWN TYPE " + Type);
            }
        }

        /// <summary>
        /// Decodes raw words as ReceiveRegister reads them, Lenght words from RegAddress. INT16
        /// keeps the first raw word as an unsigned 16-bit value, while the other types are
        /// assembled by RTUHelper from the whole array.
        /// </summary>
        public void SetValue(UInt16[] NewValue)
        {
            switch (Type)
            {
                case "INT16":
                    {
                        Value = NewValue[0];
                    }
                    break;
                case "INT32":
                    {
                        Value = RTUHelper.RegToInt32(NewValue);
                    }
                    break;
                case "FLOAT32":
                    {
                        Value = RTUHelper.RegToFloat32(NewValue);
                    }
                    break;
                case "FLOAT64":
                    {
                        Value = RTUHelper.RegToFloat64(NewValue);
                    }
                    break;
                case "LSTRING":
                    {
                        Value = RTUHelper.RegToLString(NewValue);
                    }
                    break;
                default:
                    Value = null;
                    throw new Exception("UNKNOWN TYPE " + Type);
            }
        }

        /// <summary>
        /// Encodes Value back into words for writing. Value must hold the CLR type the matching
        /// cast expects, as SetValue(object) produces. LSTRING also passes Lenght to the encoder.
        /// An unknown Type yields null rather than throwing.
        /// </summary>
        public UInt16[] GetValue()
        {
            switch (Type)
            {
                case "INT16":
                    return RTUHelper.Int16ToReg((short) Value);
                case "INT32":
                    return RTUHelper.Int32ToReg((Int32)Value);
                case "FLOAT32":
                    return RTUHelper.Float32ToReg((float)Value);
                case "FLOAT64":
                    return RTUHelper.Float64ToReg((Double)Value);
                case "LSTRING":
                    return RTUHelper.LStringToReg((string)Value, Lenght);
                default:
                    return null;
            }
        }

        public string Tag { get; set; }

        public string Type { get; set; }

        public UInt16 RegAddress { get; set; }

        /// <summary>
        /// Number of 16-bit registers the tag spans. Load derives it from the type, or takes it
        /// from the file for LSTRING. It is used as the read count.
        /// </summary>
        public UInt16 Lenght { get; set; }

        public object Value { get; set; }

        /// <summary>
        /// Set by RTUModel.SetRegister and cleared after SendRegisters writes the tag. Tags with
        /// this flag unset are skipped when sending.
        /// </summary>
        public bool Updated { get; set; }
    }

    /// <summary>
    /// Transport contract RTUModel works through. SetupModbusTCP and SetupModbusRTU choose the
    /// implementation, and the read and write calls are made between Connect and Close.
    /// </summary>
    abstract class AModbusChannel
    {
        public abstract bool Connected { get; }

        public abstract bool Connect();
        public abstract bool Close();
        public abstract UInt16[] ReadHoldingRegisters(UInt16 from, UInt16 count);
        public abstract UInt16 ReadHoldingRegister(UInt16 from, UInt16 data);
        public abstract bool WriteHoldingRegisters(UInt16 from, UInt16[] data);
        public abstract bool WriteHoldingRegister(UInt16 from, UInt16 data);

        public abstract String ConnectionDevice { get; }
    }


    internal class RTUModel
    {
        #region PROPERTY
        private Exception _lastex;

        /// <summary>
        /// Tag-to-Register map filled by Load. The order in which its Values enumerate sets the
        /// read order in ReceiveRegister and the write order in SendRegisters.
        /// </summary>
        private Dictionary<string, Register> _regs;

        /// <summary>
        /// Null until a setup method runs, and again after FreeSetup. Transfer methods throw on
        /// null and report it through LastError.
        /// </summary>
        AModbusChannel _connection = null;

        /// <summary>
        /// Seven words read from address 0 by ReceiveDeviceIDRegister. It is null before that read
        /// and after a failed one.
        /// </summary>
        private UInt16[] _IDRegs = null;

        /// <summary>
        /// Thirty-two words read from address 0 by ReceiveDeviceTestRegister. It is null before
        /// that read and after a failed one.
        /// </summary>
        private UInt16[] _TESTRegs = null;

        public Exception LastError
        {
            get { return _lastex; }
        }

        public Dictionary<string, Register> Registers
        {
            get { return _regs; }
        }

        public UInt16[] IDRegisters
        {
            get { return _IDRegs; }
        }

        public UInt16[] TestRegisters
        {
            get { return _TESTRegs; }
        }

        #endregion PROPERTY

        public RTUModel()
        {
            _regs = new Dictionary<string, Register>();
        }

        /// <summary>
        /// Each non-blank line is split on commas into tag, address, type and, for LSTRING, a
        /// register count. For example "SP1,100,float32" gives tag SP1 at address 100, type
        /// FLOAT32, two registers. The table is not cleared first, so a repeated tag or a second
        /// load makes Dictionary.Add throw. That, a missing file, a short line or a non-numeric
        /// field all land in the catch: LastError is set, false is returned, and tags added before
        /// the failure stay.
        /// </summary>
        public bool Load(string ModelFileName)
        {
            try
            {
                Logger.Add(LogLevel.Info, "Loading Model " + ModelFileName);

                if (!File.Exists(ModelFileName))
                {
                    throw new System.Exception("File not found");
                }

                string[] lines = File.ReadAllLines(ModelFileName);

                foreach (var line in lines)
                {
                    if (line.Trim() != "")
                    {
                        string[] sl = line.Trim().Split(',');

                        ushort len = 0;

                        // An unrecognised type leaves len at 0, yet the Register is still added.
                        // Later SetValue on it throws, and GetValue returns null.
                        switch (sl[2].Trim().ToUpper())
                        {
                            case "INT16":   // INT16
                                len = 1;        // 1 reg 16 bit
                                break;
                            case "INT32":       // INT32
                                len = 2;        // 2 reg 16 bit X 2 bytes 
                                break;
                            case "FLOAT32":     // FLOAT32
                                len = 2;        // 2 reg 16 bit x 2 bytes
                                break;
                            case "FLOAT64":     // FLOAT64
                                len = 4;        // 4 reg 16 bit x 2 bytes
                                break;
                            case "LSTRING":
                                // The fourth field is required here, so a three-field LSTRING line
                                // fails the whole load.
                                len = Convert.ToUInt16(sl[3]);       // string allocated lenght
                                break;
                        }

                        Logger.Add(LogLevel.Debug, string.Format("  TAG {0}:{1} LEN {2}", sl[0], sl[1], sl[2]));

                        _regs.Add(sl[0], new Register() { Tag = sl[0], RegAddress = Convert.ToUInt16(sl[1]), Lenght = len, Value = null, Updated = false, Type = sl[2].Trim().ToUpper() });
                    }
                }

                Logger.Add(LogLevel.Info, string.Format("Model Loaded {0} tags", _regs.Count));
                return true;
            }
            catch (Exception ex)
            {
                _lastex = ex;
                Logger.Add(LogLevel.Error, "Error in RTUModel Init", ex);
                return false;
            }
        }

        /// <summary>
        /// Converts Data through Register.SetValue and flags the tag, so the next SendRegisters
        /// writes it. An unknown tag is only logged. A conversion error or unknown type throws out
        /// of this method, since nothing here catches it, and Updated is then left as it was.
        /// </summary>
        public void SetRegister(string Tag, object Data)
        {
            if (_regs.ContainsKey(Tag))
            {
                _regs[Tag].SetValue(Data);
                _regs[Tag].Updated = true;

                Logger.Add(LogLevel.Debug, string.Format("  SET TAG {0}:{1}.{2} = {3}", _regs[Tag].Tag, _regs[Tag].RegAddress, _regs[Tag].Lenght, _regs[Tag].Value));
            }
            else
            {
                Logger.Add(LogLevel.Warning, string.Format("  TAG {0} NOT FOUND", Tag));
            }
        }

        /// <summary>
        /// Replaces the current channel. FreeSetup is the call that closes and drops one.
        /// </summary>
        public void SetupModbusTCP(string IP, int Port)
        {
            _connection = new ModbusTCPIP(IP, Port);
        }

        public void SetupModbusRTU(string COM, int BaudRate, int DataBits, Parity ParityMode, StopBits StopBitsData, int Timeout)
        {
            _connection = new ModbusRTU(COM, BaudRate, DataBits, ParityMode, StopBitsData, Timeout);
        }

        /// <summary>
        /// Opens the channel, reads Lenght words at each tag's address, decodes them into Value and
        /// closes. Progress is the share of tags already read: with 4 tags it reports 0, 25, 50 and
        /// 75. An empty table skips the loop, so the division never sees a zero count. On failure
        /// the channel is closed and false returned, and tags read before the failure keep their
        /// new values.
        /// </summary>
        public bool ReceiveRegister(BackgroundWorker Worker)
        {
            try
            {
                int currentReg = 0;
                if (_connection == null)
                {
                    throw new Exception("No Modbus Driver defined");
                }

                Worker.ReportProgress(0, "Connessione...");
                _connection.Connect();

                foreach (Register reg in _regs.Values)
                {
                    Worker.ReportProgress(currentReg * 100 / _regs.Count, "Lettura registri...");
                    Logger.Add(LogLevel.Debug, string.Format("Reading {0}:{1}.{2}...", reg.Tag, reg.RegAddress, reg.Lenght));
                    reg.SetValue(_connection.ReadHoldingRegisters(reg.RegAddress, reg.Lenght));
                    Logger.Add(LogLevel.Debug, string.Format("Reading {0}:{1}.{2} = {3}", reg.Tag, reg.RegAddress, reg.Lenght, reg.Value));
                    currentReg++;
                }

                Worker.ReportProgress(0, "Completamento...");
                _connection.Close();
                return true;
            }
            catch (Exception ex)
            {
                _connection?.Close();
                _lastex = ex;
                Logger.Add(LogLevel.Error, "^^^ Error in ReceiveRegister", ex);
                return false;
            }
        }

        /// <summary>
        /// Reads seven words from address 0 into IDRegisters and logs each as signed 16-bit, so
        /// 65535 logs as -1. On failure IDRegisters becomes null and the channel is closed.
        /// </summary>
        public bool ReceiveDeviceIDRegister(BackgroundWorker Worker)
        {
            try
            {
                if (_connection == null)
                {
                    throw new Exception("No Modbus Driver defined");
                }

                Logger.Add(LogLevel.Info, string.Format("Connection"));
                Worker.ReportProgress(0, "Connessione...");
                _connection.Connect();

                Logger.Add(LogLevel.Info, string.Format("Reading ID REGISTERS.."));
                Logger.Add(LogLevel.Debug, string.Format("Reading {0}:{1}", 0, 7));

                Worker.ReportProgress(0, $"Ricerca su {_connection.ConnectionDevice}...");
                _IDRegs = _connection.ReadHoldingRegisters(0, 7);

                int i = 0;
                foreach (var reg in _IDRegs)
                {
                    var conv16 = (short) reg;
                    Logger.Add(LogLevel.Debug, string.Format("REG {0} = {1}", i, conv16));
                    i++;
                }

                Logger.Add(LogLevel.Info, string.Format("Disconnection"));
                Worker.ReportProgress(0, "Completamento...");
                _connection.Close();
                return true;
            }
            catch (Exception ex)
            {
                _connection?.Close();
                _IDRegs = null;
                _lastex = ex;
                Logger.Add(LogLevel.Error, "Error in ID ReceiveRegister", ex);
                return false;
            }
        }

        /// <summary>
        /// Same pattern as ReceiveDeviceIDRegister, but reads 32 words from address 0 into
        /// TestRegisters, which is set to null on failure.
        /// </summary>
        public bool ReceiveDeviceTestRegister(BackgroundWorker Worker)
        {
            try
            {
                if (_connection == null)
                {
                    throw new Exception("No Modbus Driver defined");
                }

                Logger.Add(LogLevel.Info, string.Format("Connection"));
                Worker.ReportProgress(0, "Connessione...");
                _connection.Connect();

                Logger.Add(LogLevel.Info, string.Format("Reading TEST REGISTERS.."));
                Logger.Add(LogLevel.Debug, string.Format("Reading {0}:{1}", 0, 32));

                Worker.ReportProgress(0, $"Ricerca su {_connection.ConnectionDevice}...");
                _TESTRegs = _connection.ReadHoldingRegisters(0, 32);

                Logger.Add(LogLevel.Info, string.Format("Disconnection"));
                Worker.ReportProgress(0, "Completamento...");
                _connection.Close();
                return true;
            }
            catch (Exception e)
            {
                _connection?.Close();
                _TESTRegs = null;

                _lastex = e;
                Logger.Add(LogLevel.Error, "Error in TEST ReceiveRegister", e);
                return false;
            }
        }
        /// <summary>
        /// Writes only flagged tags, encoding each through Register.GetValue, and clears each flag
        /// right after its write. A failure aborts the loop, so tags written before it are
        /// unflagged while the failing one and those after it stay flagged for the next call. After
        /// the loop, register 9000 gets 5 and then 1, each followed by a 500 ms pause, before the
        /// channel closes.
        /// </summary>
        public bool SendRegisters(BackgroundWorker Worker)
        {
            try
            {
                int currentReg = 0;

                if (_connection == null)
                {
                    throw new Exception("No Modbus Driver defined");
                }

                Worker.ReportProgress(0, "Connessione...");
                _connection.Connect();

                foreach (Register reg in _regs.Values)
                {
                    Worker.ReportProgress(currentReg * 100 / _regs.Count, "Invio registri...");

                    if (reg.Updated)
                    {
                        Logger.Add(LogLevel.Debug, string.Format("Sending {0}:{1}.{2} = {3}", reg.Tag, reg.RegAddress, reg.Lenght, reg.Value));
                        // The return value of WriteHoldingRegisters is not checked, so only an
                        // exception keeps the flag set.
                        _connection.WriteHoldingRegisters(reg.RegAddress, reg.GetValue());
                        reg.Updated = false;
                    }
                    else
                    {
                        Logger.Add(LogLevel.Debug, string.Format("Skipping {0}:{1}.{2} = {3}", reg.Tag, reg.RegAddress, reg.Lenght, reg.Value));
                    }
                    currentReg++;
                }

                // EXECUTE CHANGE SETTINGS
                _connection.WriteHoldingRegister(9000, 5);
                System.Threading.Thread.Sleep(500);
                _connection.WriteHoldingRegister(9000, 1);
                System.Threading.Thread.Sleep(500);

                Worker.ReportProgress(0, "Completamento...");
                _connection.Close();
                return true;
            }
            catch (Exception ex)
            {
                _connection?.Close();
                _lastex = ex;
                Logger.Add(LogLevel.Error, "Error in SendModbusRegisters", ex);
                return false;
            }
        }

        /// <summary>
        /// Does nothing when no channel is set up. Afterwards every transfer method fails until a
        /// setup call runs again.
        /// </summary>
        public void FreeSetup()
        {
            if (_connection != null)
            {
                _connection.Close();
                _connection = null;
            }
        }

        /// <summary>
        /// Writes one raw word to an address. With AutoOpen true it connects and closes around the
        /// write. With false the caller must already hold an open channel, as the firmware updater
        /// does, and the channel stays open even on failure. Returns true whenever no exception
        /// occurs.
        /// </summary>
        public bool SendRegister(UInt16 Reg, UInt16 Value, bool AutoOpen = true)
        {
            try
            {
                if (_connection == null)
                {
                    throw new Exception("No Modbus Driver defined");
                }

                if(AutoOpen)
                    _connection.Connect();

                _connection.WriteHoldingRegister(Reg, Value);

                if (AutoOpen)
                    _connection.Close();

                return true;
            }
            catch (Exception e)
            {
                if (AutoOpen) _connection?.Close();
                _lastex = e;
                Logger.Add(LogLevel.Error, "Error in SendModbusRegister", e);
                return false;
            }
        }

        /// <summary>
        /// Like the address overload, but takes the address from a tag. An unknown tag throws
        /// KeyNotFoundException, which is caught and returns false. Only one word at the tag's
        /// first register is written, whatever its type.
        /// </summary>
        public bool SendRegister(string Reg, UInt16 Value, bool AutoOpen = true)
        {
            try
            {
                if (_connection == null)
                {
                    throw new Exception("No Modbus Driver defined");
                }

                if (AutoOpen)
                    _connection.Connect();

                _connection.WriteHoldingRegister(_regs[Reg].RegAddress, Value);

                if (AutoOpen)
                    _connection.Close();

                return true;
            }
            catch (Exception e)
            {
                if (AutoOpen) _connection?.Close();
                _lastex = e;
                Logger.Add(LogLevel.Error, "Error in SendModbusRegister", e);
                return false;
            }
        }

        /// <summary>
        /// Reads one word at a tag's address. A failure returns 0, which matches a real zero
        /// reading, and leaves the exception in LastError.
        /// </summary>
        public UInt16 GetRegister(string Reg, bool AutoOpen = true)
        {
            try
            {
                if (_connection == null)
                {
                    throw new Exception("No Modbus Driver defined");
                }

                if (AutoOpen)
                    _connection.Connect();

                var value =  _connection.ReadHoldingRegister(_regs[Reg].RegAddress, 1);

                if (AutoOpen)
                    _connection.Close();

                return  value;
            }
            catch (Exception e)
            {
                if (AutoOpen) _connection?.Close();
                _lastex = e;
                Logger.Add(LogLevel.Error, "Error in SendRegister", e);
                return 0;
            }
        }

        /// <summary>
        /// Bulk write of a prepared word array starting at Reg. The updater's sendUpdateBlock calls
        /// it with AutoOpen false on a channel it opened itself.
        /// </summary>
        public bool SendRegisters(UInt16 Reg, UInt16[] Value, bool AutoOpen = true)
        {
            try
            {
                if (_connection == null)
                {
                    throw new Exception("No Modbus Driver defined");
                }

                if (AutoOpen)
                    _connection.Connect();

                _connection.WriteHoldingRegisters(Reg, Value);

                if (AutoOpen)
                    _connection.Close();

                return true;
            }
            catch (Exception e)
            {
                if (AutoOpen) _connection?.Close();
                _lastex = e;
                Logger.Add(LogLevel.Error, "Error in SendModbusRegisters", e);
                return false;
            }
        }

        /// <summary>
        /// Connects only if not already connected, for use with the AutoOpen false overloads. A
        /// setup call must come first, as there is no check for a missing channel here.
        /// </summary>
        public void Connect()
        {
            if (!_connection.Connected)
                _connection.Connect();
        }

        /// <summary>
        /// Counterpart of Connect: it closes only when the channel reports Connected.
        /// </summary>
        public void Close()
        {
            if (_connection.Connected)
                _connection.Close();
        }
    }

}

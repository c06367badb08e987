/*
 * Reads the identification block stored near the end of a firmware image, compares it with Target
 * and, after the user confirms, streams the image over Modbus. FWInfo holds the block's fields and
 * formats a version label. Run validates the file size, fills an FWInfo, asks checkFirmwareUpdate
 * whether to proceed, then starts a BackgroundWorker while a modal WorkerForm shows progress. The
 * worker writes control words to register 9000, pushes the image in 128-byte blocks through
 * sendUpdateBlock with retries, then ends the session and resets the device. The completion
 * handler closes the form and reports the outcome.
 */
namespace EasyGenerico
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using ICSharpCode.SharpZipLib.Zip;
    using System.Text;
    using System.IO;

    /// <summary>
    /// Six 16-bit fields read from an image's info block, plus whether the image has the larger K64
    /// size. Family checks use only the high byte of MACHINE_ID together with CODE.
    /// </summary>
    public class FWInfo
    {
        public bool IsHW2 { get; set; }
        public int OPTIONS { get; set; }
        public int MODEL { get; set; }
        public int MACHINE_ID { get; set; }
        public int CODE { get; set; }
        public int REVISION { get; set; }
        public int BUILD { get; set; }

        /// <summary>
        /// Formats a version for the two known families; anything else gives Model.UNDEF. From the
        /// family minimum revision on, REVISION is major*100+minor, and the last four decimal
        /// digits of BUILD split the same way, so REVISION 203 with BUILD 31205 gives 2.3.12.5. The
        /// prefix is "v" only at or above the release threshold, and the tiers are tested release,
        /// RC, beta in that order. Older revisions show two-digit major and minor: REVISION 105
        /// gives v01.05.
        /// </summary>
        public string GetRevisionLabel()
        {
            if ((MACHINE_ID & 0xFF00)==Model.MACHINE_ID_K60 && CODE == Model.FW_K60_CODE)
            {
                StringBuilder sb = new StringBuilder();

                if (REVISION >= Model.FW_K60_MIN_REV)
                {
                    int REV_MAJOR = REVISION / 100;
                    int REV_MINOR = REVISION % 100;

                    int BUILD_MAJOR = (BUILD % 10000) / 100;
                    int BUILD_MINOR = (BUILD % 10000) % 100;

                    if (BUILD >= Model.FW_BUILD_RELEASE)
                    {
                        sb.Append(string.Format("v{0}.{1}.{2}.{3}", REV_MAJOR.ToString(), REV_MINOR.ToString(), BUILD_MAJOR.ToString(), BUILD_MINOR.ToString()));
                    }
                    else
                    if (BUILD >= Model.FW_BUILD_RC)
                    {
                        sb.Append(string.Format("x{0}.{1}.{2}.{3}", REV_MAJOR.ToString(), REV_MINOR.ToString(), BUILD_MAJOR.ToString(), BUILD_MINOR.ToString()));
                    }
                    else
                    if (BUILD >= Model.FW_BUILD_BETA)
                    {
                        // Only the K60 beta tier adds a trailing "B".
                        sb.Append(string.Format("x{0}.{1}.{2}.{3}B", REV_MAJOR.ToString(), REV_MINOR.ToString(), BUILD_MAJOR.ToString(), BUILD_MINOR.ToString()));
                    }
                    else
                    {
                        sb.Append(string.Format("x{0}.{1}.{2}.{3}", REV_MAJOR.ToString(), REV_MINOR.ToString(), BUILD_MAJOR.ToString(), BUILD_MINOR.ToString()));
                    }
                }
                else
                {
                    var mjr = REVISION / 100;
                    var mnr = REVISION % 100;
                    sb.Append("v" + mjr.ToString("D2") + "." + mnr.ToString("D2"));
                }
                return sb.ToString();
            }else
            if ((MACHINE_ID & 0xFF00) == Model.MACHINE_ID_K64 && CODE == Model.FW_K64_CODE)
            {
                StringBuilder sb = new StringBuilder();

                if (REVISION >= Model.FW_K64_MIN_REV)
                {
                    int REV_MAJOR = REVISION / 100;
                    int REV_MINOR = REVISION % 100;

                    int BUILD_MAJOR = (BUILD % 10000) / 100;
                    int BUILD_MINOR = (BUILD % 10000) % 100;

                    if (BUILD >= Model.FW_BUILD_RELEASE)
                    {
                        // K64 labels always end with " B00", whatever the tier.
                        sb.Append(string.Format("v{0}.{1}.{2}.{3} B00", REV_MAJOR.ToString(), REV_MINOR.ToString(), BUILD_MAJOR.ToString(), BUILD_MINOR.ToString()));
                    }
                    else
                    if (BUILD >= Model.FW_BUILD_RC)
                    {
                        sb.Append(string.Format("x{0}.{1}.{2}.{3} B00", REV_MAJOR.ToString(), REV_MINOR.ToString(), BUILD_MAJOR.ToString(), BUILD_MINOR.ToString()));
                    }
                    else
                    if (BUILD >= Model.FW_BUILD_BETA)
                    {
                        sb.Append(string.Format("x{0}.{1}.{2}.{3} B00", REV_MAJOR.ToString(), REV_MINOR.ToString(), BUILD_MAJOR.ToString(), BUILD_MINOR.ToString()));
                    }
                    else
                    {
                        sb.Append(string.Format("x{0}.{1}.{2}.{3} B00", REV_MAJOR.ToString(), REV_MINOR.ToString(), BUILD_MAJOR.ToString(), BUILD_MINOR.ToString()));
                    }
                }
                else
                {
                    var mjr = REVISION / 100;
                    var mnr = REVISION % 100;
                    sb.Append("v" + mjr.ToString("D2") + "." + mnr.ToString("D2"));
                }
                return sb.ToString();
            }
            return Model.UNDEF;
        }

        /// <summary>
        /// True when the MACHINE_ID high byte and CODE match either family, regardless of revision
        /// or model.
        /// </summary>
        public bool IsFirmwareMachineCompatible
        {
            get
            {
                if ((MACHINE_ID & 0xFF00) == Model.MACHINE_ID_K60 && CODE == Model.FW_K60_CODE)
                {
                    return true;
                }else
                if ((MACHINE_ID & 0xFF00) == Model.MACHINE_ID_K64 && CODE == Model.FW_K64_CODE)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Stricter than IsFirmwareMachineCompatible: the revision must also reach the family
        /// minimum and MODEL must equal the argument. Older revisions never pass.
        /// </summary>
        public bool IsRtuModelCompatible(int model)
        {
            if ((MACHINE_ID & 0xFF00) == Model.MACHINE_ID_K60 && CODE == Model.FW_K60_CODE && REVISION >= Model.FW_K60_MIN_REV)
            {
                if (MODEL == model)
                {
                    return true;
                }
            }else
            if ((MACHINE_ID & 0xFF00) == Model.MACHINE_ID_K64 && CODE == Model.FW_K64_CODE && REVISION >= Model.FW_K64_MIN_REV)
            {
                if (MODEL == model)
                {
                    return true;
                }
            }
            return false;
        }
    }

    internal class RTUUpdater
    {
        private const long K60_FW_START = 0x1000;                // ADDRESS FIRMWARE START
        private const long K60_FW_LENGHT = 0x7F000;              // FW SIZE IN BYTES

        /// <summary>
        /// The info block starts 16 bytes before the end of the image (8 bytes plus four 16-bit
        /// words): 0x7F000 - 16 = 0x7EFF0. Run reads six words from there, ending 4 bytes before
        /// the end.
        /// </summary>
        private const long K60_FW_INFO  = K60_FW_LENGHT - 8 - 4 * sizeof(UInt16); // FIRMWARE INFO OFFSET
        private const long K64_FW_START = 0x2000;                 // ADDRESS FIRMWARE START
        private const long K64_FW_LENGHT = 0xFE000;              // FW SIZE IN BYTES
        /// <summary>
        /// Same layout for the K64 image: 0xFE000 - 16 = 0xFDFF0.
        /// </summary>
        private const long K64_FW_INFO  = K64_FW_LENGHT - 8 - 4 * sizeof(UInt16);

        /// <summary>
        /// Set by Run to the image length once the file matches a known size. background_DoUpdate
        /// does nothing while it is not positive.
        /// </summary>
        private long _firmwareSize = -1;                                   // FIRMWARE CODE SIZE IN BYTES

        private string _firmwarePath;
        private RTUModel _model;

        private BackgroundWorker _bw;
        private WorkerForm _form;

        /// <summary>
        /// Only stores the path and model; the file is read in Run. The worker is created once
        /// here, while its handlers are attached for each confirmed run.
        /// </summary>
        public RTUUpdater(string Filename, RTUModel RTUModel)
        {
            _firmwarePath = Filename;
            _model = RTUModel;
            // PRESET BW FOR DOUPDATE
            _bw = new BackgroundWorker();
            _bw.WorkerSupportsCancellation = true;
            _bw.WorkerReportsProgress = true;
        }

        // ENTRY POINT UPDATE
        public void Run()
        {
            // A fresh progress form for each run. The completion handler closes it, which lets
            // ShowDialog below return.
            _form = new WorkerForm();

            string msg = "";
            // READ FILE
            FileInfo info = new FileInfo(_firmwarePath);

            // Only files of exactly the K60 or K64 image size go on; any other size returns
            // without a message.
            if (info.Length == K60_FW_LENGHT || info.Length == K64_FW_LENGHT )
            {
                // FILE OK Read FW INFOS
                using (FileStream fs = File.Open(_firmwarePath, FileMode.Open))
                {
                    BinaryReader br = new BinaryReader(fs);
                    FWInfo FW_INFO = new FWInfo();

                    if (br != null)
                    {
                        if (info.Length == K60_FW_LENGHT)
                        {
                            // BinaryReader reads each word little-endian, low byte first.
                            br.BaseStream.Position = K60_FW_INFO;
                            FW_INFO.IsHW2 = false;
                            FW_INFO.OPTIONS = br.ReadUInt16();
                            FW_INFO.MODEL = br.ReadUInt16();
                            FW_INFO.MACHINE_ID = br.ReadUInt16();
                            FW_INFO.CODE = br.ReadUInt16();
                            FW_INFO.REVISION = br.ReadUInt16();
                            FW_INFO.BUILD = br.ReadUInt16();

                            br.Close();

                            _firmwareSize = K60_FW_LENGHT;
                        }
                        else if (info.Length == K64_FW_LENGHT)
                        {
                            br.BaseStream.Position = K64_FW_INFO;
                            FW_INFO.IsHW2 = true;
                            FW_INFO.OPTIONS = br.ReadUInt16();
                            FW_INFO.MODEL = br.ReadUInt16();
                            FW_INFO.MACHINE_ID = br.ReadUInt16();
                            FW_INFO.CODE = br.ReadUInt16();
                            FW_INFO.REVISION = br.ReadUInt16();
                            FW_INFO.BUILD = br.ReadUInt16();

                            br.Close();

                            _firmwareSize = K64_FW_LENGHT;
                        }

                        // -1 means a foreign or mismatched family, 0 means the same revision and
                        // build as Target, and 1 means an update is offered.
                        int UpdateState = checkFirmwareUpdate(FW_INFO);

                        if (UpdateState == -1)
                        {
                            MessageBox.Show("Errore: il dispositivo non è compatibile (Machine ID non valido) [02]", "MyAlarm2 CEI-0-16", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        if (UpdateState == 0)
                        {
                            MessageBox.Show("Update non necessario (SKIP). [03]", "MyAlarm2 CEI-0-16", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            // Built from Target's values so both versions are labelled the same
                            // way. OPTIONS and MODEL stay 0, which GetRevisionLabel does not read.
                            // The first placeholder gets Target's version and the second the
                            // file's.
                            FWInfo _TARGETINFO = new FWInfo(){ BUILD = Target.BUILD, REVISION = Target.Rev, CODE=Target.FW_CODE, MACHINE_ID=Target.Machine_ID};

                            msg = string.Format("Il firmware verrà aggiornato dalla versione {0} alla versione {1}, procedere?",
                            _TARGETINFO.GetRevisionLabel(), FW_INFO.GetRevisionLabel());
                        }

                    }
                }

                if (msg != null && msg != "")
                {
                    //  SHOW CONFIRM!!!!
                    var res = MessageBox.Show(msg, "MyAlarm2 CEI-0-16", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                    if (res == DialogResult.Yes)
                    {
                        // Start Update
                        _bw.WorkerReportsProgress = true;
                        _bw.WorkerSupportsCancellation = true;
                        // Handlers are attached only after Yes and detached in
                        // background_UpdateCompleted, so repeated runs on this instance do not
                        // stack them.
                        _bw.DoWork += background_DoUpdate;
                        _bw.ProgressChanged += background_UpdateProgressChanged;
                        _bw.RunWorkerCompleted += background_UpdateCompleted;
                        _bw.RunWorkerAsync();

                        _form.StartPosition = FormStartPosition.CenterScreen;
                        // Blocks until background_UpdateCompleted closes the form, while progress
                        // events still update it.
                        _form.ShowDialog();
                    }

                }
            }

        }

        // RETURN
        //  0-SKIP
        //  1-FW UPDATE
        // -1-NOT COMPATIBLE
        private int checkFirmwareUpdate(FWInfo info)
        {
            // Returns -1 when the image belongs to no known family or its family differs from
            // Target's. Returns 0 only when revision and build both equal Target's. Any other
            // difference, older or newer, returns 1.
            if (!info.IsFirmwareMachineCompatible || (info.MACHINE_ID & 0xFF00) != Target.Machine_ID)
                return -1;
            if (info.REVISION == Target.Rev && info.BUILD == Target.BUILD)
                return 0;
            return 1;
        }

        // DO UPDATE
        private void background_DoUpdate(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. Every write uses the one connection opened below, so each
            // call passes AutoOpen false and the channel stays open until the end or the catch.
            BackgroundWorker worker = sender as BackgroundWorker;
            FileStream fs = null;
            BinaryReader br = null;
            RTUModel UPDATER = null;

            try
            {
                if (_firmwareSize > 0 && _firmwarePath != null && File.Exists(_firmwarePath))
                {
                    // READ FILES

                    if (_firmwarePath != null && _firmwarePath.Trim() != "")
                    {
                        fs = File.Open(_firmwarePath, FileMode.Open);
                        br = new BinaryReader(fs);
                    }

                    UPDATER = Target.CreateConnection(1000);

                    UPDATER.Connect();

                    if (br != null)
                    {
                        int Address = 0;
                        int firmwareAdjSize = (int)_firmwareSize;

                        // Retry_Value is the failure budget for the current block. It resets to 40
                        // after each success, and the 40th consecutive failure throws after 39
                        // half-second waits. Retry_Counter is the byte offset inside the current
                        // 4096-byte chunk.
                        int Retry_Value = 40;
                        int Retry_Counter = 0;
                        worker.ReportProgress(0);

                        if (!Target.IsConnected)
                        {
                            throw new Exception("Errore: RTU non collegata! [00]");
                        }

                        System.Threading.Thread.Sleep(500);
                        Logger.Add(LogLevel.Debug, "UMOUNT SD");
                        UPDATER.SendRegister(9000, 0x0007, false);  // UMOUNT SD
                        System.Threading.Thread.Sleep(500);
                        Logger.Add(LogLevel.Debug, "RESET CONFIG");
                        UPDATER.SendRegister(9000, 0x0004, false);  // RESET CONFIG
                        System.Threading.Thread.Sleep(500);
                        Logger.Add(LogLevel.Debug, "FW UPDATE START");
                        UPDATER.SendRegister(9000, 0xFB00, false);  // START UPDATE SESSION
                        worker.ReportProgress(1);
                        byte[] chunk;
                        
                        int count = 0;
                        // Both image sizes are whole multiples of 4096 (127 and 254 chunks). The
                        // loop therefore covers the file and stops when ReadBytes returns an empty
                        // array at the end.
                        chunk = br.ReadBytes(4096);
                        while (chunk.Length == 4096)
                        {
                            Retry_Counter = 0;

                            // 32 blocks of 128 bytes make one 4096-byte chunk.
                            for (int blockcnt = 0; blockcnt < 32; blockcnt++)
                            {
                                if (worker.CancellationPending)
                                {
                                    // Setting e.Cancel makes RunWorkerCompleted report Cancelled.
                                    // The break leaves only this chunk's block loop, and each
                                    // later chunk stops at this same check.
                                    e.Cancel = true;
                                    break;
                                }

                                bool blockSend = false;

                                //  INVIA COMANDO + INDIRIZZO DI 128 BYTES
                                while (!blockSend && Retry_Value > 0)
                                {
                                    // Address is the block's byte offset from the image start, and
                                    // Retry_Counter is its offset inside chunk. Both advance by
                                    // 128 only on success, so a failed block is resent unchanged.
                                    if (sendUpdateBlock(Address, Retry_Counter, chunk, UPDATER))
                                    {
                                        count++;
                                        Retry_Counter += 128;
                                        Address += 128;

                                        // Maps Address onto 2..100 with rounding. For the K60 size
                                        // 520192, Address 128 gives 2 + (12544 + 260096) / 520192
                                        // = 2, and the last block gives 2 + 98 = 100. The byte
                                        // text counts blocks, including empty ones sendUpdateBlock
                                        // skipped.
                                        worker.ReportProgress(2 + (((Address * 98) + (firmwareAdjSize / 2)) / firmwareAdjSize), $"{(128*count):n}/{firmwareAdjSize:n} Bytes");
                                        Retry_Value = 40;
                                        blockSend = true;
                                    }
                                    else
                                    {
                                        Retry_Value--;

                                        if (Retry_Value <= 0)
                                        {
                                            throw new Exception("Errore update del firmware! [01]");
                                        }
                                        else
                                        {
                                            System.Threading.Thread.Sleep(500);
                                            Logger.Add(LogLevel.Debug, "RETRY: " + Retry_Value);

                                        }

                                    }

                                }

                            }
                            chunk = br.ReadBytes(4096);
                        }

                        br.Close();
                        fs.Close();
                    }

                    // With the path cleared, a later background_DoUpdate on this instance skips
                    // its work, because the guard above needs a path.
                    _firmwarePath = null;

                    worker.ReportProgress(100, "Reboot...");

                    System.Threading.Thread.Sleep(500);
                    Logger.Add(LogLevel.Debug, "FW UPDATE END");
                    UPDATER.SendRegister(9000, 0xFB02, false);  // END UPDATE SESSION
                    System.Threading.Thread.Sleep(500);
                    Logger.Add(LogLevel.Debug, "RESET DEVICE");
                    UPDATER.SendRegister(9000, 0x0001, false);  // RESET DEVICE
                    System.Threading.Thread.Sleep(1500);

                    UPDATER.Close();

                }

            }
            catch(Exception ex)
            {
                Logger.Add(LogLevel.Debug, "ERROR: " + ex.Message ,ex);
                // MANAGE ERROR
                br?.Close();
                fs?.Close();
                UPDATER?.Close();
                // Rethrowing hands the failure to RunWorkerCompleted as e.Error. Only the message
                // is kept, not the original exception type or stack trace.
                throw new Exception( ex.Message);
            }
        }

        /// <summary>
        /// Raised through the synchronization context captured by RunWorkerAsync, so _form is
        /// updated from the thread that started the worker. A null UserState comes from the bare
        /// ReportProgress(0) and ReportProgress(1) calls; the others carry byte counts or
        /// "Reboot...".
        /// </summary>
        private void background_UpdateProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState == null)
            {
                _form.Update(e.ProgressPercentage, "Running...");
            }
            else
            {
                _form.Update(e.ProgressPercentage, "Sending..." + (string)e.UserState);
            }

        }

        /// <summary>
        /// Closing the form lets ShowDialog in Run return. Error is tested before Cancelled, so a
        /// throw after a cancel request is reported as an error.
        /// </summary>
        private void background_UpdateCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _form.Close();

            if (e.Error != null)
            {
                Logger.Add(LogLevel.Debug, "UPDATE ERROR: " + e.Error.Message);
                MessageBox.Show("Aggironamento completato con errori: " + e.Error.Message, "MyAlarm2 CEI-0-16");
            }
            else if (e.Cancelled)
            {
                Logger.Add(LogLevel.Debug, "UPDATE CANCELLED");

                MessageBox.Show("Errore di aggiornamento, annullato. [04]", "MyAlarm2 CEI-0-16");
            }
            else
            {
                Logger.Add(LogLevel.Debug, "UPDATE DONE");

                MessageBox.Show("Aggionamento completato. Il device adesso si riavvierà, non togliere l'alimentazione fino ad operazione completata.", "MyAlarm2 CEI-0-16");
            }

            // Detaching here pairs with the attachment in Run, so the next confirmed run starts
            // with exactly one handler of each kind.
            _bw.DoWork -= background_DoUpdate;
            _bw.ProgressChanged -= background_UpdateProgressChanged;
            _bw.RunWorkerCompleted -= background_UpdateCompleted;

        }

        /// <summary>
        /// Builds one 67-word write for register 9000. It holds the command word 0xFB01, the 32-bit
        /// byte address as low word then high word, and 64 data words taken big-endian from chunk
        /// at chunkidx. On a little-endian machine addr 0x12345 gives address words 0x2345 and
        /// 0x0001, and data bytes 0xAB, 0xCD become 0xABCD. A block whose words are all 0xFFFF is
        /// not sent and counts as success; otherwise the result of SendRegisters is returned, with
        /// false sending the caller into a retry.
        /// </summary>
        private bool sendUpdateBlock(int addr, int chunkidx, byte[] chunk, RTUModel RTUModel )
        {
            bool emptyBlock = true;

            UInt16[] bigMess = new UInt16[64+3];

            bigMess[0] = 0xFB01;

            //  ADDR
            byte[] cnv = BitConverter.GetBytes(addr);
            bigMess[1] = (UInt16) (cnv[1] << 8 | cnv[0]);

            cnv = BitConverter.GetBytes((int)addr);
            bigMess[2] = (UInt16)(cnv[3] << 8 | cnv[2]);

            UInt16 theValue;

            for (UInt16 i = 0; i < 64; i++)
            {
                // chunkidx is a local copy, so advancing it does not move the caller's offset. The
                // log below shows the offset just past the block.
                theValue = ((UInt16)(chunk[chunkidx++] << 8));

                theValue += ((UInt16)(chunk[chunkidx++] & 0xFF));

                if (theValue != 0xFFFF)
                {
                    emptyBlock = false;
                }

                bigMess[i + 3] = theValue;
            }

            if (emptyBlock)
            {
                return true;
            }

            try
            {
                Logger.Add(LogLevel.Debug, "Write chunk: "+ chunkidx);

                return RTUModel.SendRegisters(9000, bigMess, false);
                
            }
            catch (Exception ex)
            {
                _form.Update(100, "Errore: " + ex.Message + " [05]");
                Logger.Add(LogLevel.Debug, "Error sending chunk: "+ chunkidx ,ex);
            }

            return false;
        }

    }
}

/*
 * A Windows Forms test window that polls a device's registers on a timer and shows digital inputs
 * and outputs, GSM modem state, battery voltage and signal strength. The Start/Stop button
 * switches _Status through SetStatus, which also turns the timer on or off. Each tick starts the
 * BackgroundWorker if it is idle. DoWork stores Target.ReadTestRegs output in the shared regs
 * field, and RunWorkerCompleted decodes it on the UI thread. While polling runs, buttons hand
 * commands to Target.AppendCommand: the ON/OFF commands kept in button tags, and a date/time
 * command built from the picker. A lost connection stops polling and shows Target's last error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;


namespace EasyGenerico
{
    public class TestConfigurazione : System.Windows.Forms.Form
    {
        enum Status : int { Stopped, Started, Toggle }

        /// <summary>
        /// Polling state shared by the handlers: command clicks are ignored while Stopped, and
        /// RunWorkerCompleted discards a finished read if the user pressed Stop during it.
        /// </summary>
        Status _Status;
        /// <summary>
        /// Written by DoWork on the worker thread and read by RunWorkerCompleted on the UI thread
        /// after the read ends; decoding is skipped when it is null.
        /// </summary>
        ushort[] regs;
        /// <summary>
        /// Indices into regs for machine ID, input bits, output bits, battery millivolts, GSM
        /// status bits and signal value.
        /// </summary>
        const int ADDRESSREG_MACHINE_ID = 0;
        const int ADDRESSREG_DIN = 7;
        const int ADDRESSREG_DOUT = 8;
        const int ADDRESSREG_BATT = 17;
        const int ADDRESSREG_GSM_SIM = 24;
        const int ADDRESSREG_GSM_SIGNAL = 25;

        /// <summary>
        /// GSM status bit masks for the K60 machine ID; the same flags sit at other bits on other
        /// machines (SIM_OK is 0x0004 here, 0x0010 in the K64 set), so regs[ADDRESSREG_MACHINE_ID]
        /// decides which set decodes the register.
        /// </summary>
        const ushort K60_GSM_CTX_FLG_RESET = 0x0001;
        const ushort K60_GSM_CTX_FLG_ON = 0x0002;
        const ushort K60_GSM_CTX_FLG_SIM_OK = 0x0004;
        const ushort K60_GSM_CTX_FLG_PIN_OK = 0x0008;
        const ushort K60_GSM_CTX_FLG_REG_OK = 0x0010;
        const ushort K60_GSM_CTX_FLG_ERR_PIN = 0x0040;
        const ushort K60_GSM_CTX_FLG_ERR_PUK = 0x0080;
        const ushort K60_GSM_CTX_FLG_ERR_REG_DENY = 0x0100;
        const ushort K60_GSM_CTX_FLG_READY = 0x8000;

        const ushort K64_GSM_CTX_FLG_RESET = 0x0001;
        const ushort K64_GSM_CTX_FLG_ON = 0x0002;
        const ushort K64_GSM_CTX_FLG_SIM_OK = 0x0010;
        const ushort K64_GSM_CTX_FLG_PIN_OK = 0x0020;
        const ushort K64_GSM_CTX_FLG_REG_OK = 0x0040;
        const ushort K64_GSM_CTX_FLG_ERR_PIN = 0x0100;
        const ushort K64_GSM_CTX_FLG_ERR_PUK = 0x0200;
        const ushort K64_GSM_CTX_FLG_ERR_REG_DENY = 0x1000;
        const ushort K64_GSM_CTX_FLG_READY = 0x8000;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.Button buttonPlay;
        private System.ComponentModel.BackgroundWorker Worker;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labelDIN1;
        private System.Windows.Forms.Label labelDIN2;
        private System.Windows.Forms.GroupBox groupBoxDIN;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelDIN4;
        private System.Windows.Forms.Label labelDIN3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1DOUT1;
        private System.Windows.Forms.Label label1DOUT2;
        private System.Windows.Forms.Button buttonOFF;
        private System.Windows.Forms.Button buttonON;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelREG;
        private System.Windows.Forms.Label labelSIM;
        private System.Windows.Forms.Label labelPIN;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Label labelDesc;
        private GroupBox groupBoxGsm;
        private Label labelGsmLevel;
        private Label labelUnitDbm;
        private Label labelGsmDbmValue;
        private ProgressBar progressBarGsmLevel;
        private Label labelGsmLevelValue;
        private Label labelGsmLevelMin;
        private Label labelGsmLevelMax;
        private GroupBox groupBoxBattery;
        private Label labelBatteryLevelValue;
        private Label labelBatteryLevel;
        private Label labelBatteryValue;
        private ProgressBar progressBarBatteryLevel;
        private Label labelUnitBatteryLevel;
        private Label labelBatteryLevelMin;
        private Label labelBatteryLevelMax;
        private GroupBox groupOutput;
        private GroupBox groupBoxCommands;
        private DateTimePicker dateTimePickerDataOra;
        private Button buttonInviaOra;
        private Button buttonSyncPC;

        /// <summary>
        /// The Tag of buttonON and buttonOFF holds a prebuilt register-9000 command, so the single
        /// SendCommand_Click handler serves both. The initial SetStatus(Stopped) puts every group
        /// and field in its disabled placeholder state. The picker value set by the designer is
        /// then replaced with the current time.
        /// </summary>
        public TestConfigurazione()
        {
            InitializeComponent();
            buttonON.Tag = new Command{Reg = 9000, Value = Model.CMD_EXE_CTRL_ON, Type = Command.CMD_TYPES.CMD_TYPE1};
            buttonOFF.Tag = new Command{Reg = 9000, Value = Model.CMD_EXE_CTRL_OFF, Type = Command.CMD_TYPES.CMD_TYPE1};
            buttonON.Click += SendCommand_Click;
            buttonOFF.Click += SendCommand_Click;

            SetStatus(Status.Stopped, @"Ready.");

            dateTimePickerDataOra.Value = DateTime.Now;
        }

        /// <summary>
        /// Toggles between the two states; SetStatus enables the timer, so polling starts on the
        /// next 1500 ms tick rather than immediately.
        /// </summary>
        private void buttonPlay_Click(object sender, EventArgs e)
        {
            if (_Status == Status.Stopped)
            {
                SetStatus(Status.Started, @"Startring...");
            }
            else SetStatus(Status.Stopped, @"Ready");
        }        

        /// <summary>
        /// Runs on a pool thread. ReportProgress is allowed because the designer sets
        /// WorkerReportsProgress, and it delivers the text to Worker_ProgressChanged on the UI
        /// thread.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Worker.ReportProgress(0, @"Lettura...");
            regs = Target.ReadTestRegs(Worker);
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            labelStatus.Text = e.UserState as string;
        }

        /// <summary>
        /// RunWorkerAsync throws if a read is still running, so a tick that arrives during a slow
        /// read is simply skipped and reads never overlap.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            if (!Worker.IsBusy)
            {
                Worker.RunWorkerAsync();
            }
        }

        #region UI

        private void updateGSM_HW1()
        {
        }

        /// <summary>
        /// Runs on the UI thread once DoWork ends. If Stop was pressed meanwhile, the fresh values
        /// are not shown and the placeholders are reset.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_Status == Status.Stopped)
            {
                SetStatus(Status.Stopped, @"Ready");
                return;
            }
            labelStatus.Text = "Done.";

            if (regs != null)
            {
                // Each RenderLabel call tests one flag mask from Model against the whole register,
                // so several inputs can show ON at once.
                RenderLabel(labelDIN1, regs[ADDRESSREG_DIN], (int)Model.DIN_FLAGS.DIN1);
                RenderLabel(labelDIN2, regs[ADDRESSREG_DIN], (int)Model.DIN_FLAGS.DIN2);
                RenderLabel(labelDIN3, regs[ADDRESSREG_DIN], (int)Model.DIN_FLAGS.DIN3);
                RenderLabel(labelDIN4, regs[ADDRESSREG_DIN], (int)Model.DIN_FLAGS.DIN4);

                RenderLabel(label1DOUT1, regs[ADDRESSREG_DOUT], (int)Model.DO1_FLAGS.DO1_L1);
                RenderLabel(label1DOUT2, regs[ADDRESSREG_DOUT], (int)Model.DO1_FLAGS.DO1_L2);

                // Only a machine ID equal to Model.MACHINE_ID_K60 uses the K60 masks; every other
                // ID, including an unexpected one, falls through to the K64 masks.
                if (regs[ADDRESSREG_MACHINE_ID] == Model.MACHINE_ID_K60)
                {
                    RenderLabel(labelSIM, regs[ADDRESSREG_GSM_SIM], (int)K60_GSM_CTX_FLG_SIM_OK, "OK", "ERROR");

                    // A registration-denied bit overrides the registered/not-registered text. The
                    // READY suffix is then appended in every case; for example, K60 status 0x8010
                    // gives "Registrato [READY]".
                    if ((regs[ADDRESSREG_GSM_SIM] & K60_GSM_CTX_FLG_ERR_REG_DENY) != 0)
                        RenderLabelText(labelREG, "DENY - Verificare PIN o SIM", true);
                    else
                        RenderLabel(labelREG, regs[ADDRESSREG_GSM_SIM], (int)K60_GSM_CTX_FLG_REG_OK, "Registrato", "Non registrato");
                    if ((regs[ADDRESSREG_GSM_SIM] & K60_GSM_CTX_FLG_READY)!= 0)
                    {
                        labelREG.Text += " [READY]";
                    }
                    else
                    {
                        labelREG.Text += " [ERROR]";
                    }
                    // The PIN error is tested first, so a register with both PIN and PUK error
                    // bits shows "ERROR".
                    if ((regs[ADDRESSREG_GSM_SIM] & K60_GSM_CTX_FLG_ERR_PIN)!=0)
                    {
                        RenderLabelText(labelPIN, "ERROR", true);
                    }
                    else if ((regs[ADDRESSREG_GSM_SIM] & K60_GSM_CTX_FLG_ERR_PUK) != 0)
                    {
                        RenderLabelText(labelPIN, "PUK", true);
                    }
                    else
                    {
                        RenderLabelText(labelPIN, "OK", false);
                    }
                }
                else
                {
                    RenderLabel(labelSIM, regs[ADDRESSREG_GSM_SIM], (int)K64_GSM_CTX_FLG_SIM_OK, "OK", "ERROR");

                    if ((regs[ADDRESSREG_GSM_SIM] & K64_GSM_CTX_FLG_ERR_REG_DENY) != 0)
                        RenderLabelText(labelREG, "DENY - Verificare PIN o SIM", true);
                    else
                        RenderLabel(labelREG, regs[ADDRESSREG_GSM_SIM], (int)K64_GSM_CTX_FLG_REG_OK, "Registrato", "Non registrato");
                    if ((regs[ADDRESSREG_GSM_SIM] & K64_GSM_CTX_FLG_READY) != 0)
                    {
                        labelREG.Text += " [READY]";
                    }
                    else
                    {
                        labelREG.Text += " [ERROR]";
                    }
                    if ((regs[ADDRESSREG_GSM_SIM] & K64_GSM_CTX_FLG_ERR_PIN) != 0)
                    {
                        RenderLabelText(labelPIN, "ERROR", true);
                    }
                    else if ((regs[ADDRESSREG_GSM_SIM] & K64_GSM_CTX_FLG_ERR_PUK) != 0)
                    {
                        RenderLabelText(labelPIN, "PUK", true);
                    }
                    else
                    {
                        RenderLabelText(labelPIN, "OK", false);
                    }
                }
                // The register holds millivolts, shown divided by 1000 next to the "V" label.
                // Anything under 3600 is LOWBAT with an empty bar. The bands below are contiguous,
                // so exactly one of them matches; 3820 shows "3.82" and level 4/7.
                int vBatt = Convert.ToInt32(regs[ADDRESSREG_BATT]);
                if( vBatt < 3600 )
                {
                    labelBatteryLevelValue.Text = "LOWBAT";
                    labelBatteryLevelValue.ForeColor = System.Drawing.Color.Red;
                    progressBarBatteryLevel.Value = 0;
                    labelBatteryValue.Text = "-";
                }
                else
                {
                    labelBatteryValue.Text = String.Format("{0}", (Convert.ToDouble(vBatt) / 1000).ToString("0.00"));
                    if( vBatt >= 3600 && vBatt < 3650 )
                    {
                        labelBatteryLevelValue.Text = String.Format("{0}/{1}", 1, 7);
                        progressBarBatteryLevel.Value = 1;
                    }
                    if( vBatt >= 3650 && vBatt < 3750 )
                    {
                        labelBatteryLevelValue.Text = String.Format("{0}/{1}", 2, 7);
                        progressBarBatteryLevel.Value = 2;
                    }
                    if( vBatt >= 3750 && vBatt < 3800 )
                    {
                        labelBatteryLevelValue.Text = String.Format("{0}/{1}", 3, 7);
                        progressBarBatteryLevel.Value = 3;
                    }
                    if( vBatt >= 3800 && vBatt < 3900 )
                    {
                        labelBatteryLevelValue.Text = String.Format("{0}/{1}", 4, 7);
                        progressBarBatteryLevel.Value = 4;
                    }
                    if( vBatt >= 3900 && vBatt < 4000 )
                    {
                        labelBatteryLevelValue.Text = String.Format("{0}/{1}", 5, 7);
                        progressBarBatteryLevel.Value = 5;
                    }
                    if( vBatt >= 4000 && vBatt < 4050 )
                    {
                        labelBatteryLevelValue.Text = String.Format("{0}/{1}", 6, 7);
                        progressBarBatteryLevel.Value = 6;
                    }
                    if( vBatt >= 4050 )
                    {
                        labelBatteryLevelValue.Text = String.Format("{0}/{1}", 7, 7);
                        progressBarBatteryLevel.Value = 7;
                    }                   
                    labelBatteryLevelValue.ForeColor = System.Drawing.Color.ForestGreen;
                }
                // Zero is treated as not registered ("UREG"). Above -52 gives the full bar. From
                // -110 to -52 the level is (dBm + 114) / 8 with integer division: -85 gives 29 / 8
                // = 3, -110 gives 0 and -53 gives 7, which stays within the bar's Maximum of 7.
                // Below -110 gives 0/7 in red.
                int iGsmLevel = RTUHelper.RegToInt16(regs[ADDRESSREG_GSM_SIGNAL]);
                if( iGsmLevel == 0 )
                {
                    labelGsmLevelValue.Text = "0/7";
                    labelGsmLevelValue.Text = "UREG";
                    labelGsmLevelValue.ForeColor = System.Drawing.Color.Red;
                    progressBarGsmLevel.Value = 0;
                    labelGsmDbmValue.Text = "0";
                }
                else if( iGsmLevel > -52 )
                {
                    labelGsmLevelValue.Text = "7/7";
                    progressBarGsmLevel.Value = 7;
                    labelGsmLevelValue.ForeColor = System.Drawing.Color.ForestGreen;
                    labelGsmDbmValue.Text = iGsmLevel.ToString();
                }
                else if( iGsmLevel >= -110 )
                {
                    labelGsmLevelValue.Text = String.Format("{0}/{1}", ((iGsmLevel + 114)/8), 7);
                    labelGsmLevelValue.ForeColor = System.Drawing.Color.ForestGreen;
                    progressBarGsmLevel.Value = (iGsmLevel + 114)/8;
                    labelGsmLevelValue.Text = String.Format("{0}/{1}", ((iGsmLevel + 114)/8), 7);
                    labelGsmDbmValue.Text = iGsmLevel.ToString();
                }
                else
                {
                    labelGsmLevelValue.Text = "0/7";
                    labelGsmLevelValue.ForeColor = System.Drawing.Color.Red;
                    progressBarGsmLevel.Value = 0;
                    labelGsmDbmValue.Text = iGsmLevel.ToString();
                }
            }
            // Checked after every read, including one that produced no registers. It stops polling
            // before the modal message box, so no further reads start while the error is shown.
            if (!Target.IsConnected)
            {
                SetStatus(Status.Stopped, @"Error during connection, device disconnected.");
                timerRefresh.Enabled = false;
                MessageBox.Show( @"ERROR: " + Target.LastErrorMessage, @"MyAlarm2 CEI-0-16", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Sets fixed text with red for an error and green otherwise, used where a state needs more
        /// than a single bit test.
        /// </summary>
        private void RenderLabelText(Label Label, string Text, bool ErrorColor)
        {
            Label.Text = Text;
            Label.ForeColor = ErrorColor ? System.Drawing.Color.Red : System.Drawing.Color.ForestGreen;
        }

        /// <summary>
        /// Shows the ON text in green when any bit of Value is set in Reg, and the OFF text in red
        /// otherwise; callers pass custom texts such as "OK"/"ERROR" for the SIM.
        /// </summary>
        private void RenderLabel(Label Label, ushort Reg, int Value, string ON = @"ON", string OFF = @"OFF")
        {
            if ((Reg & Value) != 0)
            {
                Label.Text = ON;
                Label.ForeColor = System.Drawing.Color.ForestGreen;
            }
            else
            {
                Label.Text = OFF;
                Label.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Only buttons whose Tag is a Command may be wired here; buttonON and buttonOFF get theirs
        /// in the constructor. Clicks while Stopped are dropped.
        /// </summary>
        private void SendCommand_Click(object sender, EventArgs e)
        {
            if (_Status == Status.Stopped)
                return;
            Target.AppendCommand((Command)((Button)sender).Tag);
        }

        /// <summary>
        /// The timer is disabled before closing so no later tick starts a read. SetStatus keeps
        /// this button disabled while polling.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            timerRefresh.Enabled = false;
            Close();
        }

        /// <summary>
        /// The single place that ties _Status to the UI: timer, group boxes, picker and send
        /// buttons are enabled only while Started, and Close only while Stopped. ImageIndex 1 is
        /// the "Blocked" image and 0 the "Play" image in imageList. The value labels show "..."
        /// while waiting for data and "-" when stopped, with their colour reset. The progress bars
        /// are zeroed only on Stop.
        /// </summary>
        private void SetStatus(Status status, string StatusText)
        {
            _Status = status;
            labelStatus.Text = StatusText;
            buttonPlay.Text = ((status == Status.Started)) ? @"Stop" : @"Start";
            buttonPlay.ImageIndex = ((status == Status.Started)) ? 1 : 0;
            timerRefresh.Enabled = (status == Status.Started);
            buttonClose.Enabled = !(status == Status.Started);
            groupBoxDIN.Enabled = (status == Status.Started);
            groupBoxGsm.Enabled = (status == Status.Started);
            groupBoxBattery.Enabled = (status == Status.Started);
            groupBoxCommands.Enabled = (status == Status.Started);
            groupOutput.Enabled = (status == Status.Started);
            buttonInviaOra.Enabled = (status == Status.Started);
            buttonSyncPC.Enabled = (status == Status.Started);
            dateTimePickerDataOra.Enabled = (status == Status.Started); 

            if (status == Status.Stopped)
            {
                progressBarGsmLevel.Value = 0;
                progressBarBatteryLevel.Value = 0;
            }

            foreach (var Label in new List<Label>() { labelDIN1, labelDIN2, labelDIN3, labelDIN4,
                label1DOUT1, label1DOUT2, labelREG, labelPIN, labelSIM,
                labelBatteryLevelValue, labelBatteryValue, labelGsmLevelValue, labelGsmDbmValue })
            {
                Label.Text = (status == Status.Started) ? @"..." : @"-";
                Label.ForeColor = System.Drawing.SystemColors.ControlText;
            }
        }
        #endregion

        /// <summary>
        /// Builds a type-2 command for register 9000 with five words. The first is 0x0006, the
        /// second the year, and the rest pack two fields each, high byte first. For example, month
        /// 3 on a Tuesday (DayOfWeek 2) gives (2 &lt;&lt; 8) + 3 = 0x0203, and 14:07:30 on day 5
        /// gives 0x0E05 for hour/day and 0x1E07 for second/minute.
        /// </summary>
        private void buttonInviaOra_Click(object sender, EventArgs e)
        {
            if (_Status == Status.Stopped)
                return;

            Command command = new Command();
            command.Type = Command.CMD_TYPES.CMD_TYPE2;
            command.Reg = 9000;
            command.Values = new ushort[5];
            DateTime dt = dateTimePickerDataOra.Value;
            
            command.Values[0] = (ushort)0x0006;
            command.Values[1] = (ushort)dt.Year;
            command.Values[2] = (ushort)(((int)dt.DayOfWeek << 8) + dt.Month);
            command.Values[3] = (ushort)((dt.Hour<<8)+dt.Day);
            command.Values[4] = (ushort)((dt.Second << 8) + dt.Minute);

            Target.AppendCommand(command);
        }

        /// <summary>
        /// Reuses the send handler with null arguments, which works because that handler never
        /// reads sender or e; it still does nothing while Stopped.
        /// </summary>
        private void buttonSyncPC_Click(object sender, EventArgs e)
        {
            dateTimePickerDataOra.Value = DateTime.Now;
            buttonInviaOra_Click(null, null);
        }

        /// <summary>
        /// The timer and imageList were created with the components container, so disposing it
        /// releases them together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. It wires the timer, the worker events and every click except ON/OFF,
        /// which the constructor wires. Both progress bars get Maximum 7 to match the 0–7 levels
        /// computed when rendering.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestConfigurazione));
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.buttonPlay = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.Worker = new System.ComponentModel.BackgroundWorker();
            this.labelStatus = new System.Windows.Forms.Label();
            this.labelDIN1 = new System.Windows.Forms.Label();
            this.labelDIN2 = new System.Windows.Forms.Label();
            this.groupBoxDIN = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelDIN4 = new System.Windows.Forms.Label();
            this.labelDIN3 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label1DOUT1 = new System.Windows.Forms.Label();
            this.label1DOUT2 = new System.Windows.Forms.Label();
            this.buttonOFF = new System.Windows.Forms.Button();
            this.buttonON = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labelREG = new System.Windows.Forms.Label();
            this.labelSIM = new System.Windows.Forms.Label();
            this.labelPIN = new System.Windows.Forms.Label();
            this.labelDesc = new System.Windows.Forms.Label();
            this.groupBoxGsm = new System.Windows.Forms.GroupBox();
            this.labelGsmLevel = new System.Windows.Forms.Label();
            this.labelUnitDbm = new System.Windows.Forms.Label();
            this.labelGsmDbmValue = new System.Windows.Forms.Label();
            this.progressBarGsmLevel = new System.Windows.Forms.ProgressBar();
            this.labelGsmLevelValue = new System.Windows.Forms.Label();
            this.labelGsmLevelMin = new System.Windows.Forms.Label();
            this.labelGsmLevelMax = new System.Windows.Forms.Label();
            this.groupBoxBattery = new System.Windows.Forms.GroupBox();
            this.labelBatteryLevelValue = new System.Windows.Forms.Label();
            this.labelBatteryLevel = new System.Windows.Forms.Label();
            this.labelBatteryValue = new System.Windows.Forms.Label();
            this.progressBarBatteryLevel = new System.Windows.Forms.ProgressBar();
            this.labelUnitBatteryLevel = new System.Windows.Forms.Label();
            this.labelBatteryLevelMin = new System.Windows.Forms.Label();
            this.labelBatteryLevelMax = new System.Windows.Forms.Label();
            this.groupOutput = new System.Windows.Forms.GroupBox();
            this.groupBoxCommands = new System.Windows.Forms.GroupBox();
            this.dateTimePickerDataOra = new System.Windows.Forms.DateTimePicker();
            this.buttonInviaOra = new System.Windows.Forms.Button();
            this.buttonSyncPC = new System.Windows.Forms.Button();
            this.groupBoxDIN.SuspendLayout();
            this.groupBoxGsm.SuspendLayout();
            this.groupBoxBattery.SuspendLayout();
            this.groupOutput.SuspendLayout();
            this.groupBoxCommands.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 1500;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // buttonPlay
            // 
            this.buttonPlay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPlay.ImageIndex = 0;
            this.buttonPlay.ImageList = this.imageList;
            this.buttonPlay.Location = new System.Drawing.Point(498, 397);
            this.buttonPlay.Name = "buttonPlay";
            this.buttonPlay.Size = new System.Drawing.Size(86, 32);
            this.buttonPlay.TabIndex = 0;
            this.buttonPlay.Text = "Start";
            this.buttonPlay.UseVisualStyleBackColor = true;
            this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "StatusAnnotations_Play_32xSM_color.png");
            this.imageList.Images.SetKeyName(1, "StatusAnnotations_Blocked_32xSM_color.png");
            // 
            // Worker
            // 
            this.Worker.WorkerReportsProgress = true;
            this.Worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Worker_DoWork);
            this.Worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Worker_ProgressChanged);
            this.Worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
            // 
            // labelStatus
            // 
            this.labelStatus.BackColor = System.Drawing.Color.White;
            this.labelStatus.Location = new System.Drawing.Point(9, 402);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(477, 23);
            this.labelStatus.TabIndex = 1;
            this.labelStatus.Text = "Ready";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDIN1
            // 
            this.labelDIN1.BackColor = System.Drawing.Color.White;
            this.labelDIN1.Location = new System.Drawing.Point(55, 35);
            this.labelDIN1.Name = "labelDIN1";
            this.labelDIN1.Size = new System.Drawing.Size(60, 23);
            this.labelDIN1.TabIndex = 2;
            this.labelDIN1.Text = "-";
            this.labelDIN1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDIN2
            // 
            this.labelDIN2.BackColor = System.Drawing.Color.White;
            this.labelDIN2.Location = new System.Drawing.Point(182, 35);
            this.labelDIN2.Name = "labelDIN2";
            this.labelDIN2.Size = new System.Drawing.Size(60, 23);
            this.labelDIN2.TabIndex = 3;
            this.labelDIN2.Text = "-";
            this.labelDIN2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxDIN
            // 
            this.groupBoxDIN.Controls.Add(this.label7);
            this.groupBoxDIN.Controls.Add(this.label6);
            this.groupBoxDIN.Controls.Add(this.label5);
            this.groupBoxDIN.Controls.Add(this.label4);
            this.groupBoxDIN.Controls.Add(this.labelDIN4);
            this.groupBoxDIN.Controls.Add(this.labelDIN3);
            this.groupBoxDIN.Controls.Add(this.labelDIN1);
            this.groupBoxDIN.Controls.Add(this.labelDIN2);
            this.groupBoxDIN.Location = new System.Drawing.Point(12, 12);
            this.groupBoxDIN.Name = "groupBoxDIN";
            this.groupBoxDIN.Size = new System.Drawing.Size(250, 131);
            this.groupBoxDIN.TabIndex = 4;
            this.groupBoxDIN.TabStop = false;
            this.groupBoxDIN.Text = "Input";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(144, 90);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "DIN4";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(22, 89);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "DIN3";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(144, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "DIN2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "DIN1";
            // 
            // labelDIN4
            // 
            this.labelDIN4.BackColor = System.Drawing.Color.White;
            this.labelDIN4.Location = new System.Drawing.Point(182, 85);
            this.labelDIN4.Name = "labelDIN4";
            this.labelDIN4.Size = new System.Drawing.Size(60, 23);
            this.labelDIN4.TabIndex = 5;
            this.labelDIN4.Text = "-";
            this.labelDIN4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDIN3
            // 
            this.labelDIN3.BackColor = System.Drawing.Color.White;
            this.labelDIN3.Location = new System.Drawing.Point(55, 84);
            this.labelDIN3.Name = "labelDIN3";
            this.labelDIN3.Size = new System.Drawing.Size(60, 23);
            this.labelDIN3.TabIndex = 4;
            this.labelDIN3.Text = "-";
            this.labelDIN3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "DOUT2";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 40);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "DOUT1";
            // 
            // label1DOUT1
            // 
            this.label1DOUT1.BackColor = System.Drawing.Color.White;
            this.label1DOUT1.Location = new System.Drawing.Point(59, 35);
            this.label1DOUT1.Name = "label1DOUT1";
            this.label1DOUT1.Size = new System.Drawing.Size(60, 23);
            this.label1DOUT1.TabIndex = 2;
            this.label1DOUT1.Text = "-";
            this.label1DOUT1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1DOUT2
            // 
            this.label1DOUT2.BackColor = System.Drawing.Color.White;
            this.label1DOUT2.Location = new System.Drawing.Point(59, 82);
            this.label1DOUT2.Name = "label1DOUT2";
            this.label1DOUT2.Size = new System.Drawing.Size(60, 23);
            this.label1DOUT2.TabIndex = 3;
            this.label1DOUT2.Text = "-";
            this.label1DOUT2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonOFF
            // 
            this.buttonOFF.Image = ((System.Drawing.Image)(resources.GetObject("buttonOFF.Image")));
            this.buttonOFF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOFF.Location = new System.Drawing.Point(13, 79);
            this.buttonOFF.Name = "buttonOFF";
            this.buttonOFF.Size = new System.Drawing.Size(116, 38);
            this.buttonOFF.TabIndex = 9;
            this.buttonOFF.Text = "DISTACCO";
            this.buttonOFF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOFF.UseVisualStyleBackColor = true;
            // 
            // buttonON
            // 
            this.buttonON.Image = ((System.Drawing.Image)(resources.GetObject("buttonON.Image")));
            this.buttonON.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonON.Location = new System.Drawing.Point(13, 25);
            this.buttonON.Name = "buttonON";
            this.buttonON.Size = new System.Drawing.Size(116, 38);
            this.buttonON.TabIndex = 8;
            this.buttonON.Text = "RIPRISTINO";
            this.buttonON.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonON.UseVisualStyleBackColor = true;
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(590, 397);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(85, 32);
            this.buttonClose.TabIndex = 11;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "REG";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(140, 38);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(25, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "PIN";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 38);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(26, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "SIM";
            // 
            // labelREG
            // 
            this.labelREG.BackColor = System.Drawing.Color.White;
            this.labelREG.Location = new System.Drawing.Point(38, 87);
            this.labelREG.Name = "labelREG";
            this.labelREG.Size = new System.Drawing.Size(193, 23);
            this.labelREG.TabIndex = 4;
            this.labelREG.Text = "-";
            this.labelREG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSIM
            // 
            this.labelSIM.BackColor = System.Drawing.Color.White;
            this.labelSIM.Location = new System.Drawing.Point(38, 33);
            this.labelSIM.Name = "labelSIM";
            this.labelSIM.Size = new System.Drawing.Size(60, 23);
            this.labelSIM.TabIndex = 2;
            this.labelSIM.Text = "-";
            this.labelSIM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPIN
            // 
            this.labelPIN.BackColor = System.Drawing.Color.White;
            this.labelPIN.Location = new System.Drawing.Point(171, 33);
            this.labelPIN.Name = "labelPIN";
            this.labelPIN.Size = new System.Drawing.Size(60, 23);
            this.labelPIN.TabIndex = 3;
            this.labelPIN.Text = "-";
            this.labelPIN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDesc
            // 
            this.labelDesc.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDesc.Location = new System.Drawing.Point(12, 357);
            this.labelDesc.Name = "labelDesc";
            this.labelDesc.Size = new System.Drawing.Size(663, 37);
            this.labelDesc.TabIndex = 13;
            this.labelDesc.Text = "E\' possibile simulare l\'arrivo di un messaggio contenente il comando di AGGANCIO o SGANCIO dell\'impianto comandando le uscite digitali secondo la configurazione inviata.\r\n";
            // 
            // groupBoxGsm
            // 
            this.groupBoxGsm.AutoSize = true;
            this.groupBoxGsm.Controls.Add(this.labelGsmLevel);
            this.groupBoxGsm.Controls.Add(this.label2);
            this.groupBoxGsm.Controls.Add(this.labelUnitDbm);
            this.groupBoxGsm.Controls.Add(this.labelREG);
            this.groupBoxGsm.Controls.Add(this.labelGsmDbmValue);
            this.groupBoxGsm.Controls.Add(this.label9);
            this.groupBoxGsm.Controls.Add(this.progressBarGsmLevel);
            this.groupBoxGsm.Controls.Add(this.label10);
            this.groupBoxGsm.Controls.Add(this.labelGsmLevelValue);
            this.groupBoxGsm.Controls.Add(this.labelSIM);
            this.groupBoxGsm.Controls.Add(this.labelGsmLevelMin);
            this.groupBoxGsm.Controls.Add(this.labelPIN);
            this.groupBoxGsm.Controls.Add(this.labelGsmLevelMax);
            this.groupBoxGsm.Enabled = false;
            this.groupBoxGsm.Location = new System.Drawing.Point(156, 149);
            this.groupBoxGsm.Name = "groupBoxGsm";
            this.groupBoxGsm.Size = new System.Drawing.Size(519, 128);
            this.groupBoxGsm.TabIndex = 254;
            this.groupBoxGsm.TabStop = false;
            this.groupBoxGsm.Text = "Modem GSM";
            // 
            // labelGsmLevel
            // 
            this.labelGsmLevel.AutoSize = true;
            this.labelGsmLevel.Location = new System.Drawing.Point(275, 23);
            this.labelGsmLevel.Name = "labelGsmLevel";
            this.labelGsmLevel.Size = new System.Drawing.Size(82, 13);
            this.labelGsmLevel.TabIndex = 244;
            this.labelGsmLevel.Text = "Qualità Segnale";
            // 
            // labelUnitDbm
            // 
            this.labelUnitDbm.AutoSize = true;
            this.labelUnitDbm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelUnitDbm.Location = new System.Drawing.Point(485, 92);
            this.labelUnitDbm.Name = "labelUnitDbm";
            this.labelUnitDbm.Size = new System.Drawing.Size(28, 13);
            this.labelUnitDbm.TabIndex = 211;
            this.labelUnitDbm.Text = "dBm";
            // 
            // labelGsmDbmValue
            // 
            this.labelGsmDbmValue.BackColor = System.Drawing.SystemColors.Window;
            this.labelGsmDbmValue.Location = new System.Drawing.Point(423, 87);
            this.labelGsmDbmValue.Name = "labelGsmDbmValue";
            this.labelGsmDbmValue.Size = new System.Drawing.Size(60, 23);
            this.labelGsmDbmValue.TabIndex = 248;
            this.labelGsmDbmValue.Text = "-";
            this.labelGsmDbmValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBarGsmLevel
            // 
            this.progressBarGsmLevel.Location = new System.Drawing.Point(278, 43);
            this.progressBarGsmLevel.Maximum = 7;
            this.progressBarGsmLevel.Name = "progressBarGsmLevel";
            this.progressBarGsmLevel.Size = new System.Drawing.Size(206, 13);
            this.progressBarGsmLevel.TabIndex = 243;
            // 
            // labelGsmLevelValue
            // 
            this.labelGsmLevelValue.BackColor = System.Drawing.Color.White;
            this.labelGsmLevelValue.Location = new System.Drawing.Point(275, 87);
            this.labelGsmLevelValue.Name = "labelGsmLevelValue";
            this.labelGsmLevelValue.Size = new System.Drawing.Size(60, 23);
            this.labelGsmLevelValue.TabIndex = 247;
            this.labelGsmLevelValue.Text = "-";
            this.labelGsmLevelValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelGsmLevelMin
            // 
            this.labelGsmLevelMin.AutoSize = true;
            this.labelGsmLevelMin.Location = new System.Drawing.Point(275, 59);
            this.labelGsmLevelMin.Name = "labelGsmLevelMin";
            this.labelGsmLevelMin.Size = new System.Drawing.Size(27, 13);
            this.labelGsmLevelMin.TabIndex = 245;
            this.labelGsmLevelMin.Text = "MIN";
            // 
            // labelGsmLevelMax
            // 
            this.labelGsmLevelMax.AutoSize = true;
            this.labelGsmLevelMax.Location = new System.Drawing.Point(454, 59);
            this.labelGsmLevelMax.Name = "labelGsmLevelMax";
            this.labelGsmLevelMax.Size = new System.Drawing.Size(30, 13);
            this.labelGsmLevelMax.TabIndex = 246;
            this.labelGsmLevelMax.Text = "MAX";
            // 
            // groupBoxBattery
            // 
            this.groupBoxBattery.Controls.Add(this.labelBatteryLevelValue);
            this.groupBoxBattery.Controls.Add(this.labelBatteryLevel);
            this.groupBoxBattery.Controls.Add(this.labelBatteryValue);
            this.groupBoxBattery.Controls.Add(this.progressBarBatteryLevel);
            this.groupBoxBattery.Controls.Add(this.labelUnitBatteryLevel);
            this.groupBoxBattery.Controls.Add(this.labelBatteryLevelMin);
            this.groupBoxBattery.Controls.Add(this.labelBatteryLevelMax);
            this.groupBoxBattery.Enabled = false;
            this.groupBoxBattery.Location = new System.Drawing.Point(412, 12);
            this.groupBoxBattery.Name = "groupBoxBattery";
            this.groupBoxBattery.Size = new System.Drawing.Size(263, 131);
            this.groupBoxBattery.TabIndex = 253;
            this.groupBoxBattery.TabStop = false;
            this.groupBoxBattery.Text = "Batteria";
            // 
            // labelBatteryLevelValue
            // 
            this.labelBatteryLevelValue.BackColor = System.Drawing.Color.White;
            this.labelBatteryLevelValue.Location = new System.Drawing.Point(19, 85);
            this.labelBatteryLevelValue.Name = "labelBatteryLevelValue";
            this.labelBatteryLevelValue.Size = new System.Drawing.Size(60, 23);
            this.labelBatteryLevelValue.TabIndex = 249;
            this.labelBatteryLevelValue.Text = "-";
            this.labelBatteryLevelValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelBatteryLevel
            // 
            this.labelBatteryLevel.AutoSize = true;
            this.labelBatteryLevel.Location = new System.Drawing.Point(19, 16);
            this.labelBatteryLevel.Name = "labelBatteryLevel";
            this.labelBatteryLevel.Size = new System.Drawing.Size(37, 13);
            this.labelBatteryLevel.TabIndex = 221;
            this.labelBatteryLevel.Text = "Carica";
            // 
            // labelBatteryValue
            // 
            this.labelBatteryValue.BackColor = System.Drawing.SystemColors.Window;
            this.labelBatteryValue.Location = new System.Drawing.Point(167, 85);
            this.labelBatteryValue.Name = "labelBatteryValue";
            this.labelBatteryValue.Size = new System.Drawing.Size(60, 23);
            this.labelBatteryValue.TabIndex = 250;
            this.labelBatteryValue.Text = "-";
            this.labelBatteryValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBarBatteryLevel
            // 
            this.progressBarBatteryLevel.Location = new System.Drawing.Point(22, 35);
            this.progressBarBatteryLevel.Maximum = 7;
            this.progressBarBatteryLevel.Name = "progressBarBatteryLevel";
            this.progressBarBatteryLevel.Size = new System.Drawing.Size(208, 13);
            this.progressBarBatteryLevel.TabIndex = 220;
            // 
            // labelUnitBatteryLevel
            // 
            this.labelUnitBatteryLevel.AutoSize = true;
            this.labelUnitBatteryLevel.Location = new System.Drawing.Point(233, 90);
            this.labelUnitBatteryLevel.Name = "labelUnitBatteryLevel";
            this.labelUnitBatteryLevel.Size = new System.Drawing.Size(14, 13);
            this.labelUnitBatteryLevel.TabIndex = 249;
            this.labelUnitBatteryLevel.Text = "V";
            // 
            // labelBatteryLevelMin
            // 
            this.labelBatteryLevelMin.AutoSize = true;
            this.labelBatteryLevelMin.Location = new System.Drawing.Point(19, 51);
            this.labelBatteryLevelMin.Name = "labelBatteryLevelMin";
            this.labelBatteryLevelMin.Size = new System.Drawing.Size(27, 13);
            this.labelBatteryLevelMin.TabIndex = 222;
            this.labelBatteryLevelMin.Text = "MIN";
            // 
            // labelBatteryLevelMax
            // 
            this.labelBatteryLevelMax.AutoSize = true;
            this.labelBatteryLevelMax.Location = new System.Drawing.Point(200, 51);
            this.labelBatteryLevelMax.Name = "labelBatteryLevelMax";
            this.labelBatteryLevelMax.Size = new System.Drawing.Size(30, 13);
            this.labelBatteryLevelMax.TabIndex = 223;
            this.labelBatteryLevelMax.Text = "MAX";
            // 
            // groupOutput
            // 
            this.groupOutput.Controls.Add(this.label3);
            this.groupOutput.Controls.Add(this.label1DOUT1);
            this.groupOutput.Controls.Add(this.label1DOUT2);
            this.groupOutput.Controls.Add(this.label8);
            this.groupOutput.Location = new System.Drawing.Point(268, 12);
            this.groupOutput.Name = "groupOutput";
            this.groupOutput.Size = new System.Drawing.Size(138, 131);
            this.groupOutput.TabIndex = 255;
            this.groupOutput.TabStop = false;
            this.groupOutput.Text = "Output";
            // 
            // groupBoxCommands
            // 
            this.groupBoxCommands.Controls.Add(this.buttonON);
            this.groupBoxCommands.Controls.Add(this.buttonOFF);
            this.groupBoxCommands.Location = new System.Drawing.Point(9, 149);
            this.groupBoxCommands.Name = "groupBoxCommands";
            this.groupBoxCommands.Size = new System.Drawing.Size(141, 128);
            this.groupBoxCommands.TabIndex = 256;
            this.groupBoxCommands.TabStop = false;
            this.groupBoxCommands.Text = "Comandi";
            // 
            // dateTimePickerDataOra
            // 
            this.dateTimePickerDataOra.CustomFormat = "yyyy-MM-dd H:mm:ss";
            this.dateTimePickerDataOra.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDataOra.Location = new System.Drawing.Point(10, 299);
            this.dateTimePickerDataOra.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerDataOra.Name = "dateTimePickerDataOra";
            this.dateTimePickerDataOra.Size = new System.Drawing.Size(201, 20);
            this.dateTimePickerDataOra.TabIndex = 257;
            this.dateTimePickerDataOra.Value = new System.DateTime(2014, 10, 28, 16, 22, 0, 0);
            // 
            // buttonInviaOra
            // 
            this.buttonInviaOra.Image = ((System.Drawing.Image)(resources.GetObject("buttonInviaOra.Image")));
            this.buttonInviaOra.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonInviaOra.Location = new System.Drawing.Point(310, 298);
            this.buttonInviaOra.Name = "buttonInviaOra";
            this.buttonInviaOra.Size = new System.Drawing.Size(75, 23);
            this.buttonInviaOra.TabIndex = 258;
            this.buttonInviaOra.Text = "INVIA";
            this.buttonInviaOra.UseVisualStyleBackColor = true;
            this.buttonInviaOra.Click += new System.EventHandler(this.buttonInviaOra_Click);
            // 
            // buttonSyncPC
            // 
            this.buttonSyncPC.Image = ((System.Drawing.Image)(resources.GetObject("buttonSyncPC.Image")));
            this.buttonSyncPC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSyncPC.Location = new System.Drawing.Point(217, 298);
            this.buttonSyncPC.Name = "buttonSyncPC";
            this.buttonSyncPC.Size = new System.Drawing.Size(87, 23);
            this.buttonSyncPC.TabIndex = 259;
            this.buttonSyncPC.Text = "SYNC PC";
            this.buttonSyncPC.UseVisualStyleBackColor = true;
            this.buttonSyncPC.Click += new System.EventHandler(this.buttonSyncPC_Click);
            // 
            // TestConfigurazione
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 442);
            this.ControlBox = false;
            this.Controls.Add(this.buttonSyncPC);
            this.Controls.Add(this.buttonInviaOra);
            this.Controls.Add(this.dateTimePickerDataOra);
            this.Controls.Add(this.groupBoxCommands);
            this.Controls.Add(this.labelDesc);
            this.Controls.Add(this.groupOutput);
            this.Controls.Add(this.groupBoxGsm);
            this.Controls.Add(this.groupBoxBattery);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.groupBoxDIN);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonPlay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "TestConfigurazione";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Test Configurazione";
            this.groupBoxDIN.ResumeLayout(false);
            this.groupBoxDIN.PerformLayout();
            this.groupBoxGsm.ResumeLayout(false);
            this.groupBoxGsm.PerformLayout();
            this.groupBoxBattery.ResumeLayout(false);
            this.groupBoxBattery.PerformLayout();
            this.groupOutput.ResumeLayout(false);
            this.groupOutput.PerformLayout();
            this.groupBoxCommands.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

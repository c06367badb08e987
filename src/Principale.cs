/*
 * Main window of a device configuration tool. At startup it builds the navigation tree and
 * device-status panel, loads a default project from the executable's folder, and then routes file,
 * device and update commands. The current project path lives in ProjectName, which the save, open,
 * new and device handlers read or reset. btnNavSalva_Click is reused as the step that makes sure
 * the project is saved before any transfer to or from the device. Device reads and writes go
 * through a modal Modbus form fed with registers taken from the saved file, and a read result is
 * unpacked back into the tree. A BackgroundWorker checks for software updates at startup and on
 * demand, reporting progress to the status bar.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.Reflection;
using System.IO;
using System.Xml.XPath;
using ICSharpCode.SharpZipLib.Zip;




namespace EasyGenerico
{
	public class Principale : System.Windows.Forms.Form
	{
		/// <summary>
		/// Splash window passed in by the caller. Init drives its progress and hides it, and
		/// closing this form closes it.
		/// </summary>
		private splash _Splash = null;
		/// <summary>
		/// Single message dialog created in Init and reused by every ShowMessage call.
		/// </summary>
		private Messaggio _Message = null;
        private IContainer components;
		private System.Windows.Forms.Panel panelLeftBar;
        private Panel panelDeviceStatus;
        private Panel panelTopBar;
        private Panel panelTopLogo;
		private System.Windows.Forms.Panel panelMainArea;
        private MenuStrip topMenu;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private Panel panel1;
        internal Button btnNavTreeHelp;
        internal Button btnNavSalvaM;
        internal Button btnNavSalva;
        internal Button btnNavLeggiM;
        internal Button btnNavLeggiFile;
        private Panel panel2;
        private Panel panel3;
        private Panel panel5;
        private Panel panel4;
        private Panel panel6;
        private controls.DeviceStatus deviceStatus;
        private controls.NavigationTree navTree;
        public Panel tabContainer;
        private ToolStripMenuItem infromazioniToolStripMenuItem;
        private ToolStripMenuItem esciToolStripMenuItem;
        private ToolStripMenuItem salvaConNomeToolStripMenuItem;
        private ToolStripMenuItem nuovoToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem apriToolStripMenuItem;
        private ToolStripMenuItem salvaToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        /// <summary>
        /// Path of the current project file; empty means none. File.Exists on it decides whether
        /// saving prompts for a name and whether device transfers go ahead.
        /// </summary>
        private string ProjectName = "";
        private ToolStripMenuItem showLogsToolStripMenuItem;
        private PictureBox pictureBoxLogo;
        internal Button buttonTest;
        internal Button buttonUpdate;
        private System.ComponentModel.BackgroundWorker UpdaterWorker;
        private ToolStripMenuItem controllaAggironamentiToolStripMenuItem;
        private StatusStrip statusStrip1;
        private Panel panelMain;
        private ToolStripStatusLabel StatusBarLabel;
		
        /// <summary>
        /// InitializeComponent must run before Init, which uses navTree and deviceStatus created
        /// there. The update check starts last, after the window is shown and the default project
        /// loaded.
        /// </summary>
        public Principale(splash Splash)
		{
			InitializeComponent();
			_Splash = Splash;
			Init();
			Version v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

			// Minor and Build are written with no separator between them, so version 1.2.3 shows
			// as v1.23.
			this.Text = String.Format("Easy {0} (v{1}.{2}{3})","MyAlarm2 CEI-0-16",v.Major,v.Minor,v.Build);
            showLogsToolStripMenuItem.Visible = false;
            UpdaterWorker.RunWorkerAsync();
		}

        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

		/// <summary>
		/// Closing the splash here ends it together with the main window, whichever path closed the
		/// form.
		/// </summary>
		private void Principale_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			_Splash.Close();
		}


		//
		// funzioni
		//

		private void Init()
		{
            // Steps the splash progress for display only. i runs from 50 to 1000 and is divided by
            // 10, giving 5 to 100 percent; each value repeats about ten times, for example i = 57
            // shows 5%.
            for (int i = 50; i <= 1000; i++)
            {
                _Splash.setStatus("Avvio..." + (i / 10).ToString() + "%", (i / 10));
                _Splash.Refresh();
            }
			WindowManager.Nav = navTree;
			navTree.SetEnv(this);

			deviceStatus.SetStatus(0,"");


			navTree.LoadTabs();
			navTree.LoadAsset("ConfigurazioneGenerale, ConfigurazioneNumeri,ConfigurazioneSMS");
			
			_Splash.HideSplash();


			_Message = new Messaggio();

			// The form is shown before the default project loads and before the RTU model check,
			// so any error box appears over a visible window.
			Show();

            LoadDefaultProject();
            // Without the RTU model file the form closes right after opening, which through
            // FormClosed also closes the splash.
            if (!RTU.RTUModelExists())
            {
                MessageBox.Show("Errore: Il file di modello RTU non esiste, impossibile continuare! Reinstallare il software.", "MyAlarm2 CEI-0-16");
                this.Close();
            }
		}

        private void LoadDefaultProject()
        {
            // The default project is default.cei next to the executable. It is loaded without
            // setting ProjectName, so the first save asks for a file name.
            string fname = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "default.cei");
            navTree.LoadFromPlain(fname);
        }

		private void showInfo()
		{
			Info InfoWindow = new Info();
			InfoWindow.ShowDialog();
		}

		private void infromazioniToolStripMenuItem_Click(object sender, EventArgs e)
		{
			showInfo();
		}

		private void esciToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
			_Splash.Close();
		}

		private void logo_Click(object sender, EventArgs e)
		{
			showInfo();
		}

		private void panelTopLogo_Click(object sender, EventArgs e)
		{
			showInfo();
		}


		/// <summary>
		/// Passes mode and text to the shared dialog, shows it modally, and returns the
		/// DialogResult it was closed with.
		/// </summary>
		public DialogResult ShowMessage(int mode, string message)
		{
			_Message.display(mode, message);
			_Message.ShowDialog();
			return _Message.DialogResult;
		}

        private void btnNavSalva_Click(object sender, EventArgs e)
        {
            // An empty or no longer existing ProjectName takes the Save As path. Cancelling the
            // dialog leaves ProjectName and the file untouched, and callers detect this with
            // File.Exists.
            if (!File.Exists(ProjectName))
            {
                SaveFileDialog f = new SaveFileDialog();
                f.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                // The previous name, if any, is offered as the default, otherwise "Project".
                // FilterIndex 2 selects the .cei filter.
                f.FileName = ((ProjectName!="")?ProjectName:"Project");
                f.Filter = "All files (*.*)|*.*|CEI files (*.cei)|*.cei";
                f.FilterIndex = 2;
                f.RestoreDirectory = true;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    navTree.SaveToPlain(f.FileName);
                    // ProjectName is set only after SaveToPlain returns, so an exception during
                    // saving keeps the old name.
                    ProjectName = f.FileName;
                }
            }
            else
            {
                navTree.SaveToPlain(ProjectName);

            }
        }

        private void btnNavLeggiFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog f = new OpenFileDialog();
            f.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            f.Filter = "All files (*.*)|*.*|CEI Configuration files (*.cei)|*.cei";
            f.ShowReadOnly = true;
            f.ReadOnlyChecked = true;
            f.FilterIndex = 2;
            f.RestoreDirectory = true;
            if (f.ShowDialog() == DialogResult.OK)
            {
                navTree.LoadFromPlain(f.FileName);
                // The opened file becomes the save target, so Salva writes back to it without
                // asking.
                ProjectName = f.FileName;
            }

        }

        private void salvaConNomeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing the name forces btnNavSalva_Click into its Save As branch, even when a file
            // is already open.
            ProjectName = "";
            btnNavSalva_Click(null, null);
        }

        private void nuovoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The current project is offered for saving before the defaults replace it. Cancelling
            // still loads the defaults. ProjectName is empty afterwards, so the new project is not
            // saved over the one just saved.
            ProjectName = "";
            btnNavSalva_Click(null, null);
            LoadDefaultProject();
            ProjectName = "";
        }

        private void apriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnNavLeggiFile_Click(null, null);
        }

        private void salvaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnNavSalva_Click(null, null);
        }

        private void btnNavLeggiM_Click(object sender, EventArgs e)
        {
            // Both guards return before anything is saved or read. The device must be connected
            // and must not be flagged as needing a firmware update.
            if (!RTU.IsConnected)
            {
                MessageBox.Show("Dispositivo non connesso.","MyAlarm2 CEI-0-16");
                return;
            }
            if (RTU.NeedUpdate)
            {
                MessageBox.Show("Dispositivo da aggiornare!", "MyAlarm2 CEI-0-16");
                return;
            }
            // Saves first because GetRegisters reads the register list from the project file. If
            // the user cancels a first save, the File.Exists check skips the read.
            btnNavSalva_Click(null, null);
            if (File.Exists(ProjectName))
            {


                Dictionary<string, string> RegDictionary = this.navTree.GetRegisters(ProjectName);
                Modbus modbusFrm = new Modbus();

                modbusFrm.GetData(RegDictionary);

                modbusFrm.StartPosition = FormStartPosition.CenterParent;
                modbusFrm.Owner = this;
                modbusFrm.ShowDialog();

                // Registers is read after the modal dialog closes. A null value means no data came
                // back, and the tree is left as it was.
                Dictionary<string, string> RegDictionaryLetto = modbusFrm.Registers;
                if (RegDictionaryLetto == null) { return; }

                foreach (string key in RegDictionaryLetto.Keys)
                {
                    Console.WriteLine(key);
                }
                // Read back from the device, FLAGS_COMPOSTO packs the input and output settings as
                // bits and is unpacked into the per-control tags below. Bits 0x400 and 0x800 are
                // not mapped. The registers are read unsigned, so values above 32767 are converted
                // as Int32.
                int flags = Convert.ToInt32(RegDictionaryLetto["FLAGS_COMPOSTO"]);
                int flagsPIN = Convert.ToInt32(RegDictionaryLetto["FLAGS_PIN"]);
                int flagsDebug = Convert.ToInt32(RegDictionaryLetto["FLAGS_AND"]);

                int flags_debug1 = Convert.ToInt32(RegDictionaryLetto["FLAGS_DEBUG1"]);
                int flags_debug2 = Convert.ToInt32(RegDictionaryLetto["FLAGS_DEBUG2"]);

                // Each set bit adds or overwrites an upper-case tag such as CHECKBOXINGRESSO1. A
                // clear bit writes nothing, so that tag keeps whatever the read returned, if
                // anything. Example: flags 0x113 checks inputs 1 and 2, sets type 1 for input 1,
                // and checks output 1.
                if ((flags & 0x1) == 0x1)
                {
                    RegDictionaryLetto["checkBoxIngresso1".ToUpper()] = "true";
                }
                if ((flags & 0x1) == 0x1)
                {
                    RegDictionaryLetto["checkBoxIngresso1".ToUpper()] = "true";
                }
                if ((flags & 0x2) == 0x2)
                {
                    RegDictionaryLetto["checkBoxIngresso2".ToUpper()] = "true";
                }
                if ((flags & 0x4) == 0x4)
                {
                    RegDictionaryLetto["checkBoxIngresso3".ToUpper()] = "true";
                }
                if ((flags & 0x8) == 0x8)
                {
                    RegDictionaryLetto["checkBoxIngresso4".ToUpper()] = "true";
                }
                if ((flags & 0x10) == 0x10)
                {
                    RegDictionaryLetto["comboBoxTipoIN1".ToUpper()] = "1";
                }
                if ((flags & 0x20) == 0x20)
                {
                    RegDictionaryLetto["comboBoxTipoIN2".ToUpper()] = "1";
                }
                if ((flags & 0x40) == 0x40)
                {
                    RegDictionaryLetto["comboBoxTipoIN3".ToUpper()] = "1";
                }
                if ((flags & 0x80) == 0x80)
                {
                    RegDictionaryLetto["comboBoxTipoIN4".ToUpper()] = "1";
                }
                if ((flags & 0x100) == 0x100)
                {
                    RegDictionaryLetto["checkBoxUscita1".ToUpper()] = "true";
                }
                if ((flags & 0x200) == 0x200)
                {
                    RegDictionaryLetto["checkBoxUscita2".ToUpper()] = "true";
                }
                if ((flags & 0x1000) == 0x1000)
                {
                    RegDictionaryLetto["comboBoxTipoUscita1".ToUpper()] = "1";
                }
                if ((flags & 0x2000) == 0x2000)
                {
                    RegDictionaryLetto["comboBoxTipoUscita2".ToUpper()] = "1";
                }
                // Only bit 0x2 of FLAGS_PIN is examined.
                if ((flagsPIN & 0x2) == 0x2)
                {
                    RegDictionaryLetto["comboBoxPinAbilitato".ToUpper()] = "1";
                }
                // Debug shows as on only when both debug registers read 0xFFFF (65535). Unlike the
                // other tags, this one is written in both cases, true or false.
                if((flags_debug1 == 0xFFFF) && (flags_debug2 == 0xFFFF))
                {
                    RegDictionaryLetto["checkBoxAbilitaDebug".ToUpper()] = "true";
                }
                else
                {
                    RegDictionaryLetto["checkBoxAbilitaDebug".ToUpper()] = "false";
                }

                // The tree is loaded from modbusFrm.Registers. The project file is then
                // overwritten with the tree's contents, if the file still exists.
                this.navTree.LoadFromTags(modbusFrm.Registers);

                if (File.Exists(ProjectName))
                {
                    this.navTree.SaveToPlain(ProjectName);

                }
            }
        }

        /// <summary>
        /// Same guards and forced save as the read path. The registers taken from the saved file
        /// are then handed to the Modbus form to send while it is shown modally.
        /// </summary>
        private void btnNavSalvaM_Click(object sender, EventArgs e)
        {
            if (!RTU.IsConnected)
            {
                MessageBox.Show("Dispositivo non connesso.", "MyAlarm2 CEI-0-16");
                return;
            }
            if (RTU.NeedUpdate)
            {
                MessageBox.Show("Dispositivo da aggiornare!", "MyAlarm2 CEI-0-16");
                return;
            }
            btnNavSalva_Click(null, null);
            if (File.Exists(ProjectName))
            {

                Dictionary<string, string> RegDictionary = this.navTree.GetRegisters(ProjectName);
                Modbus modbusFrm = new Modbus();

                modbusFrm.SendData(RegDictionary);

                modbusFrm.StartPosition = FormStartPosition.CenterParent;
                modbusFrm.Owner = this;
                modbusFrm.ShowDialog();
            }
        }

        private void showLogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens non-modally, so logs can stay open while the main window is used. The menu
            // item for it is hidden in the constructor.
            LogsForm l = new LogsForm();
            l.StartPosition = FormStartPosition.CenterScreen;
            l.Show();
        }

        private void deviceStatus_Load(object sender, EventArgs e)
        {

        }

        private void buttonTest_Click(object sender, EventArgs e)
        {
            if (!RTU.IsConnected)
            {
                MessageBox.Show("Dispositivo non connesso.", "MyAlarm2 CEI-0-16");
                return;
            }
            if (RTU.NeedUpdate)
            {
                MessageBox.Show("Dispositivo da aggiornare!", "MyAlarm2 CEI-0-16");
                return;
            }
            // The test dialog is modal and owned by this form, with the same connection and update
            // guards as the transfer buttons.
            TestConfigurazione frmtest = new TestConfigurazione();
            frmtest.Owner = this;
            frmtest.StartPosition = FormStartPosition.CenterScreen;
            frmtest.ShowDialog();
        }

        private void btnNavTreeHelp_Click(object sender, EventArgs e)
        {

        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // If not connected, the connection dialog is offered once. The second check returns if
            // the device is still not connected afterwards.
            if (!RTU.IsConnected)
            {
                MessageBox.Show("Dispositivo non connesso.", "MyAlarm2 CEI-0-16");
                this.deviceStatus.OpenDialog();
            }
            if (!RTU.IsConnected)
            {
                return;
            }
            // The firmware file is picked starting from WindowManager.FWFolder, with the .bin
            // filter preselected.
            if (RTU.IsUpdatable())
            {

                OpenFileDialog f = new OpenFileDialog();
                f.InitialDirectory = WindowManager.FWFolder();
                f.Filter = "All files (*.*)|*.*|Firmware Update files (*.bin)|*.bin";
                f.ShowReadOnly = true;
                f.ReadOnlyChecked = true;
                f.FilterIndex = 2;
                f.RestoreDirectory = true;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // After flashing, the connection is closed and the status panel is reset to 0
                    // with no text, as at startup, so the device must be reconnected.
                    RTU.UpdateFW(f.FileName);
                    RTU.Close();
                    deviceStatus.SetStatus(0, "");
                }

            }
            else
            {
                MessageBox.Show("Il device è già aggiornato alla versione più recente.", "MyAlarm2 CEI-0-16", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }

        private void pictureBoxLogo_Click(object sender, EventArgs e)
        {
            showInfo();
        }

        private void UpdaterWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Logger.Add(LogLevel.Info, "Checking Updates..");
            // A null argument comes from the startup run in the constructor and is passed on as
            // false; the menu passes true. The worker itself is passed in so CheckEasyUpdate can
            // report progress.
            if(e.Argument == null)
                e.Result = Updater.CheckEasyUpdate(false,UpdaterWorker);
            else
                e.Result = Updater.CheckEasyUpdate((bool)e.Argument, UpdaterWorker);
        }

        private void UpdaterWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Logger.Add(LogLevel.Info, "Searching Done");
            // BackgroundWorker raises this on the thread that started it, here the UI thread, so
            // the status label can be set directly. UserState carries the progress text.
            String msg = String.Format("Searcing updates: {0}", e.UserState);
            StatusBarLabel.Text = msg;
            Logger.Add(LogLevel.Info, msg);
        }

        private void UpdaterWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result is the int returned by CheckEasyUpdate, which WindowManager evaluates with
            // this form as owner.
            WindowManager.CheckSoftwareVersioneOnline((int)e.Result, this);
            StatusBarLabel.Text = "Ready.";
        }

        private void controllaAggironamentiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws while the worker is still running, so a busy worker gets a
            // message instead of a second check.
            if (!UpdaterWorker.IsBusy)
            {
                UpdaterWorker.RunWorkerAsync(true);
            }
            else
            {
                MessageBox.Show("Controllo aggiornamenti automatico in corso, attendere!", "MyAlarm2 CEI-0-16");
            }
        }

        private void Principale_Resize(object sender, EventArgs e)
        {
            // The logo panel is hidden at a width of 760 pixels or less, leaving the top bar to
            // the buttons.
            panelTopLogo.Visible = this.Width > 760;
        }

#region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal, not when called from the
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Principale));
            this.panelLeftBar = new System.Windows.Forms.Panel();
            this.navTree = new EasyGenerico.controls.NavigationTree();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelDeviceStatus = new System.Windows.Forms.Panel();
            this.deviceStatus = new EasyGenerico.controls.DeviceStatus();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelTopBar = new System.Windows.Forms.Panel();
            this.panelTopLogo = new System.Windows.Forms.Panel();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.buttonTest = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnNavTreeHelp = new System.Windows.Forms.Button();
            this.btnNavSalvaM = new System.Windows.Forms.Button();
            this.btnNavSalva = new System.Windows.Forms.Button();
            this.btnNavLeggiM = new System.Windows.Forms.Button();
            this.btnNavLeggiFile = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelMainArea = new System.Windows.Forms.Panel();
            this.tabContainer = new System.Windows.Forms.Panel();
            this.topMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuovoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.apriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salvaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salvaConNomeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.esciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.controllaAggironamentiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infromazioniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UpdaterWorker = new System.ComponentModel.BackgroundWorker();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusBarLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelLeftBar.SuspendLayout();
            this.panelDeviceStatus.SuspendLayout();
            this.panelTopBar.SuspendLayout();
            this.panelTopLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.panelMainArea.SuspendLayout();
            this.topMenu.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLeftBar
            // 
            this.panelLeftBar.Controls.Add(this.navTree);
            this.panelLeftBar.Controls.Add(this.panel3);
            this.panelLeftBar.Controls.Add(this.panelDeviceStatus);
            this.panelLeftBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeftBar.Location = new System.Drawing.Point(0, 0);
            this.panelLeftBar.Name = "panelLeftBar";
            this.panelLeftBar.Size = new System.Drawing.Size(250, 571);
            this.panelLeftBar.TabIndex = 0;
            // 
            // navTree
            // 
            this.navTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navTree.enabled = true;
            this.navTree.Location = new System.Drawing.Point(0, 64);
            this.navTree.Name = "navTree";
            this.navTree.Size = new System.Drawing.Size(196, 507);
            this.navTree.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(196, 64);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1, 507);
            this.panel3.TabIndex = 2;
            // 
            // panelDeviceStatus
            // 
            this.panelDeviceStatus.Controls.Add(this.deviceStatus);
            this.panelDeviceStatus.Controls.Add(this.panel5);
            this.panelDeviceStatus.Controls.Add(this.panel4);
            this.panelDeviceStatus.Controls.Add(this.panel2);
            this.panelDeviceStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDeviceStatus.Location = new System.Drawing.Point(0, 0);
            this.panelDeviceStatus.Name = "panelDeviceStatus";
            this.panelDeviceStatus.Size = new System.Drawing.Size(197, 64);
            this.panelDeviceStatus.TabIndex = 1;
            // 
            // deviceStatus
            // 
            this.deviceStatus.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.deviceStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceStatus.Location = new System.Drawing.Point(0, 1);
            this.deviceStatus.Name = "deviceStatus";
            this.deviceStatus.Padding = new System.Windows.Forms.Padding(5);
            this.deviceStatus.Size = new System.Drawing.Size(196, 62);
            this.deviceStatus.TabIndex = 3;
            this.deviceStatus.Load += new System.EventHandler(this.deviceStatus_Load);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(196, 1);
            this.panel5.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 63);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(196, 1);
            this.panel4.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(196, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 64);
            this.panel2.TabIndex = 0;
            // 
            // panelTopBar
            // 
            this.panelTopBar.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panelTopBar.Controls.Add(this.panelTopLogo);
            this.panelTopBar.Controls.Add(this.buttonUpdate);
            this.panelTopBar.Controls.Add(this.buttonTest);
            this.panelTopBar.Controls.Add(this.panel6);
            this.panelTopBar.Controls.Add(this.btnNavTreeHelp);
            this.panelTopBar.Controls.Add(this.btnNavSalvaM);
            this.panelTopBar.Controls.Add(this.btnNavSalva);
            this.panelTopBar.Controls.Add(this.btnNavLeggiM);
            this.panelTopBar.Controls.Add(this.btnNavLeggiFile);
            this.panelTopBar.Controls.Add(this.panel1);
            this.panelTopBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopBar.Location = new System.Drawing.Point(197, 0);
            this.panelTopBar.Name = "panelTopBar";
            this.panelTopBar.Size = new System.Drawing.Size(767, 64);
            this.panelTopBar.TabIndex = 2;
            // 
            // panelTopLogo
            // 
            this.panelTopLogo.BackColor = System.Drawing.Color.White;
            this.panelTopLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTopLogo.Controls.Add(this.pictureBoxLogo);
            this.panelTopLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelTopLogo.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelTopLogo.Location = new System.Drawing.Point(609, 1);
            this.panelTopLogo.Name = "panelTopLogo";
            this.panelTopLogo.Size = new System.Drawing.Size(158, 62);
            this.panelTopLogo.TabIndex = 0;
            this.panelTopLogo.Click += new System.EventHandler(this.panelTopLogo_Click);
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackgroundImage = global::EasyGenerico.Properties.Resources.Dratefen;
            this.pictureBoxLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxLogo.Location = new System.Drawing.Point(3, 6);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(150, 49);
            this.pictureBoxLogo.TabIndex = 0;
            this.pictureBoxLogo.TabStop = false;
            this.pictureBoxLogo.Click += new System.EventHandler(this.pictureBoxLogo_Click);
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.BackColor = System.Drawing.Color.Transparent;
            this.buttonUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonUpdate.FlatAppearance.BorderSize = 0;
            this.buttonUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdate.Image = ((System.Drawing.Image)(resources.GetObject("buttonUpdate.Image")));
            this.buttonUpdate.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonUpdate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonUpdate.Location = new System.Drawing.Point(315, 6);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(48, 53);
            this.buttonUpdate.TabIndex = 109;
            this.buttonUpdate.Text = "UPDATE";
            this.buttonUpdate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonUpdate.UseVisualStyleBackColor = false;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // buttonTest
            // 
            this.buttonTest.BackColor = System.Drawing.Color.Transparent;
            this.buttonTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonTest.FlatAppearance.BorderSize = 0;
            this.buttonTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.buttonTest.Image = ((System.Drawing.Image)(resources.GetObject("buttonTest.Image")));
            this.buttonTest.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonTest.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonTest.Location = new System.Drawing.Point(261, 6);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new System.Drawing.Size(48, 53);
            this.buttonTest.TabIndex = 107;
            this.buttonTest.Text = "TEST";
            this.buttonTest.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonTest.UseVisualStyleBackColor = false;
            this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(767, 1);
            this.panel6.TabIndex = 106;
            // 
            // btnNavTreeHelp
            // 
            this.btnNavTreeHelp.BackColor = System.Drawing.Color.Transparent;
            this.btnNavTreeHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNavTreeHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavTreeHelp.FlatAppearance.BorderSize = 0;
            this.btnNavTreeHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNavTreeHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.btnNavTreeHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnNavTreeHelp.Image")));
            this.btnNavTreeHelp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNavTreeHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNavTreeHelp.Location = new System.Drawing.Point(369, 6);
            this.btnNavTreeHelp.Name = "btnNavTreeHelp";
            this.btnNavTreeHelp.Size = new System.Drawing.Size(48, 53);
            this.btnNavTreeHelp.TabIndex = 105;
            this.btnNavTreeHelp.Text = "HELP";
            this.btnNavTreeHelp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNavTreeHelp.UseVisualStyleBackColor = false;
            this.btnNavTreeHelp.Visible = false;
            this.btnNavTreeHelp.Click += new System.EventHandler(this.btnNavTreeHelp_Click);
            // 
            // btnNavSalvaM
            // 
            this.btnNavSalvaM.BackColor = System.Drawing.Color.Transparent;
            this.btnNavSalvaM.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNavSalvaM.BackgroundImage")));
            this.btnNavSalvaM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNavSalvaM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavSalvaM.FlatAppearance.BorderSize = 0;
            this.btnNavSalvaM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNavSalvaM.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.btnNavSalvaM.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNavSalvaM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNavSalvaM.Location = new System.Drawing.Point(188, 6);
            this.btnNavSalvaM.Name = "btnNavSalvaM";
            this.btnNavSalvaM.Size = new System.Drawing.Size(64, 53);
            this.btnNavSalvaM.TabIndex = 103;
            this.btnNavSalvaM.Text = "INVIA";
            this.btnNavSalvaM.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNavSalvaM.UseVisualStyleBackColor = false;
            this.btnNavSalvaM.Click += new System.EventHandler(this.btnNavSalvaM_Click);
            // 
            // btnNavSalva
            // 
            this.btnNavSalva.BackColor = System.Drawing.Color.Transparent;
            this.btnNavSalva.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavSalva.FlatAppearance.BorderSize = 0;
            this.btnNavSalva.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNavSalva.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.btnNavSalva.Image = ((System.Drawing.Image)(resources.GetObject("btnNavSalva.Image")));
            this.btnNavSalva.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNavSalva.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNavSalva.Location = new System.Drawing.Point(61, 6);
            this.btnNavSalva.Name = "btnNavSalva";
            this.btnNavSalva.Size = new System.Drawing.Size(48, 53);
            this.btnNavSalva.TabIndex = 102;
            this.btnNavSalva.Text = "SALVA";
            this.btnNavSalva.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNavSalva.UseVisualStyleBackColor = false;
            this.btnNavSalva.Click += new System.EventHandler(this.btnNavSalva_Click);
            // 
            // btnNavLeggiM
            // 
            this.btnNavLeggiM.BackColor = System.Drawing.Color.Transparent;
            this.btnNavLeggiM.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNavLeggiM.BackgroundImage")));
            this.btnNavLeggiM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNavLeggiM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavLeggiM.FlatAppearance.BorderSize = 0;
            this.btnNavLeggiM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNavLeggiM.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.btnNavLeggiM.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNavLeggiM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNavLeggiM.Location = new System.Drawing.Point(115, 6);
            this.btnNavLeggiM.Name = "btnNavLeggiM";
            this.btnNavLeggiM.Size = new System.Drawing.Size(64, 53);
            this.btnNavLeggiM.TabIndex = 101;
            this.btnNavLeggiM.Text = "LEGGI";
            this.btnNavLeggiM.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNavLeggiM.UseVisualStyleBackColor = false;
            this.btnNavLeggiM.Click += new System.EventHandler(this.btnNavLeggiM_Click);
            // 
            // btnNavLeggiFile
            // 
            this.btnNavLeggiFile.BackColor = System.Drawing.Color.Transparent;
            this.btnNavLeggiFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavLeggiFile.FlatAppearance.BorderSize = 0;
            this.btnNavLeggiFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNavLeggiFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.btnNavLeggiFile.Image = ((System.Drawing.Image)(resources.GetObject("btnNavLeggiFile.Image")));
            this.btnNavLeggiFile.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNavLeggiFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNavLeggiFile.Location = new System.Drawing.Point(7, 6);
            this.btnNavLeggiFile.Name = "btnNavLeggiFile";
            this.btnNavLeggiFile.Size = new System.Drawing.Size(48, 53);
            this.btnNavLeggiFile.TabIndex = 100;
            this.btnNavLeggiFile.Text = "APRI";
            this.btnNavLeggiFile.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNavLeggiFile.UseVisualStyleBackColor = false;
            this.btnNavLeggiFile.Click += new System.EventHandler(this.btnNavLeggiFile_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 63);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(767, 1);
            this.panel1.TabIndex = 1;
            // 
            // panelMainArea
            // 
            this.panelMainArea.Controls.Add(this.tabContainer);
            this.panelMainArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainArea.Location = new System.Drawing.Point(197, 0);
            this.panelMainArea.Name = "panelMainArea";
            this.panelMainArea.Size = new System.Drawing.Size(767, 571);
            this.panelMainArea.TabIndex = 3;
            // 
            // tabContainer
            // 
            this.tabContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabContainer.Location = new System.Drawing.Point(0, 64);
            this.tabContainer.Name = "tabContainer";
            this.tabContainer.Size = new System.Drawing.Size(765, 506);
            this.tabContainer.TabIndex = 2;
            // 
            // topMenu
            // 
            this.topMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolStripMenuItem1});
            this.topMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.topMenu.Location = new System.Drawing.Point(0, 0);
            this.topMenu.Name = "topMenu";
            this.topMenu.Size = new System.Drawing.Size(964, 23);
            this.topMenu.TabIndex = 4;
            this.topMenu.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nuovoToolStripMenuItem,
            this.toolStripMenuItem3,
            this.apriToolStripMenuItem,
            this.salvaToolStripMenuItem,
            this.salvaConNomeToolStripMenuItem,
            this.toolStripMenuItem2,
            this.esciToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 19);
            this.fileToolStripMenuItem.Text = "&File";
            this.fileToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItem_Click);
            // 
            // nuovoToolStripMenuItem
            // 
            this.nuovoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("nuovoToolStripMenuItem.Image")));
            this.nuovoToolStripMenuItem.Name = "nuovoToolStripMenuItem";
            this.nuovoToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.nuovoToolStripMenuItem.Text = "Nuovo";
            this.nuovoToolStripMenuItem.Click += new System.EventHandler(this.nuovoToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(169, 6);
            // 
            // apriToolStripMenuItem
            // 
            this.apriToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("apriToolStripMenuItem.Image")));
            this.apriToolStripMenuItem.Name = "apriToolStripMenuItem";
            this.apriToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.apriToolStripMenuItem.Text = "Apri";
            this.apriToolStripMenuItem.Click += new System.EventHandler(this.apriToolStripMenuItem_Click);
            // 
            // salvaToolStripMenuItem
            // 
            this.salvaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("salvaToolStripMenuItem.Image")));
            this.salvaToolStripMenuItem.Name = "salvaToolStripMenuItem";
            this.salvaToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.salvaToolStripMenuItem.Text = "Salva";
            this.salvaToolStripMenuItem.Click += new System.EventHandler(this.salvaToolStripMenuItem_Click);
            // 
            // salvaConNomeToolStripMenuItem
            // 
            this.salvaConNomeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("salvaConNomeToolStripMenuItem.Image")));
            this.salvaConNomeToolStripMenuItem.Name = "salvaConNomeToolStripMenuItem";
            this.salvaConNomeToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.salvaConNomeToolStripMenuItem.Text = "Salva con Nome ...";
            this.salvaConNomeToolStripMenuItem.Click += new System.EventHandler(this.salvaConNomeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(169, 6);
            // 
            // esciToolStripMenuItem
            // 
            this.esciToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("esciToolStripMenuItem.Image")));
            this.esciToolStripMenuItem.Name = "esciToolStripMenuItem";
            this.esciToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.esciToolStripMenuItem.Text = "Esci";
            this.esciToolStripMenuItem.Click += new System.EventHandler(this.esciToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.controllaAggironamentiToolStripMenuItem,
            this.showLogsToolStripMenuItem,
            this.infromazioniToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(86, 19);
            this.toolStripMenuItem1.Text = "&Informazioni";
            // 
            // controllaAggironamentiToolStripMenuItem
            // 
            this.controllaAggironamentiToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("controllaAggironamentiToolStripMenuItem.Image")));
            this.controllaAggironamentiToolStripMenuItem.Name = "controllaAggironamentiToolStripMenuItem";
            this.controllaAggironamentiToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.controllaAggironamentiToolStripMenuItem.Text = "Controlla Aggiornamenti...";
            this.controllaAggironamentiToolStripMenuItem.Click += new System.EventHandler(this.controllaAggironamentiToolStripMenuItem_Click);
            // 
            // showLogsToolStripMenuItem
            // 
            this.showLogsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("showLogsToolStripMenuItem.Image")));
            this.showLogsToolStripMenuItem.Name = "showLogsToolStripMenuItem";
            this.showLogsToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.showLogsToolStripMenuItem.Text = "Show Logs";
            this.showLogsToolStripMenuItem.Click += new System.EventHandler(this.showLogsToolStripMenuItem_Click);
            // 
            // infromazioniToolStripMenuItem
            // 
            this.infromazioniToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("infromazioniToolStripMenuItem.Image")));
            this.infromazioniToolStripMenuItem.Name = "infromazioniToolStripMenuItem";
            this.infromazioniToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.infromazioniToolStripMenuItem.Text = "Informazioni...";
            this.infromazioniToolStripMenuItem.Click += new System.EventHandler(this.infromazioniToolStripMenuItem_Click);
            // 
            // UpdaterWorker
            // 
            this.UpdaterWorker.WorkerReportsProgress = true;
            this.UpdaterWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.UpdaterWorker_DoWork);
            this.UpdaterWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.UpdaterWorker_ProgressChanged);
            this.UpdaterWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.UpdaterWorker_RunWorkerCompleted);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusBarLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 594);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(964, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusBarLabel
            // 
            this.StatusBarLabel.Name = "StatusBarLabel";
            this.StatusBarLabel.Size = new System.Drawing.Size(39, 17);
            this.StatusBarLabel.Text = "Ready";
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelTopBar);
            this.panelMain.Controls.Add(this.panelMainArea);
            this.panelMain.Controls.Add(this.panelLeftBar);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 23);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(964, 571);
            this.panelMain.TabIndex = 6;
            // 
            // Principale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(964, 616);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.topMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Principale";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Easy CEI 0-16";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Principale_FormClosed);
            this.Resize += new System.EventHandler(this.Principale_Resize);
            this.panelLeftBar.ResumeLayout(false);
            this.panelDeviceStatus.ResumeLayout(false);
            this.panelTopBar.ResumeLayout(false);
            this.panelTopLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.panelMainArea.ResumeLayout(false);
            this.topMenu.ResumeLayout(false);
            this.topMenu.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
#endregion

    }
}

/*
 * Main window of the configuration tool. It ties project files on disk to the device connection.
 * The constructor builds the layout, then calls Init to drive the splash progress, set up the
 * navigation tree and load the default project, then starts a background update check.
 * _projectname, the path of the current project file, is shared by the open, save, read and send
 * handlers. The device read and send handlers first save through btnNavSalva_Click and continue
 * only when a file exists at _projectname. UpdaterWorker runs the update check off the UI thread,
 * and its ProgressChanged and RunWorkerCompleted handlers update the status bar.
 */
using EasyGenerico.controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace EasyGenerico
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Splash screen handed in by the caller; Init reports progress on it and hides it, and it
        /// is closed when this form closes or on Esci.
        /// </summary>
        private splash _splash;
        /// <summary>
        /// Full path of the current project file; empty means no name chosen yet, so the save
        /// dialog suggests "Project" instead.
        /// </summary>
        private string _projectname = "";
        /// <summary>
        /// Reused message dialog, created in Init; ShowMessage relies on Init having run.
        /// </summary>
        private Messaggio _message;

        /// <summary>
        /// InitializeComponent must run before Init, which uses navTree and deviceStatusPanel, and
        /// _splash must be set before Init, which writes progress to it.
        /// </summary>
        public MainForm(splash Splash)
        {
            InitializeComponent();
            _splash = Splash;
            Init();
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            Text = String.Format("{0} (v{1}.{2}.{3}.{4})", "MyAlarm2 CEI-0-16", version.Major, version.Minor, version.Build, version.Revision);

            showLogsToolStripMenuItem.Visible = false;

            // Started with no argument, which UpdaterWorker_DoWork treats as a quiet automatic
            // check.
            UpdaterWorker.RunWorkerAsync();
        }

        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _splash.Close();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Persists LastProjectDirectoryPath and LastProjectFilename, which the open and save
            // dialogs update.
            Properties.Settings.Default.Save();
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // The logo panel is hidden at widths of 760 or less, leaving the top bar to the
            // buttons.
            panelTopLogo.Visible = (Width > 760);
        }

        private void Init()
        {
            // Runs 951 times; the integer division i / 10 makes the shown percent climb from 5 to
            // 100, each value repeated about ten times (i = 57 gives 5).
            for (int i = 50; i <= 1000; i++)
            {
                _splash.setStatus("Avvio..." + (i / 10).ToString() + "%", i / 10);
                _splash.Refresh();
            };
            // The tree is registered globally and given this form before its tabs and assets are
            // loaded.
            WindowManager.Nav = this.navTree;
            this.navTree.SetEnv(this);
            // The device panel starts in the not-connected state.
            deviceStatusPanel.SetStatus((int)ConnectionStatus.NC, "");
            navTree.LoadTabs();
            navTree.LoadAsset("ConfigurazioneGenerale, ConfigurazioneNumeri,ConfigurazioneSMS");
            // The splash is hidden before Show, so the main window takes its place.
            _splash.HideSplash();
            this._message = new Messaggio();

            this.Show();

            // Loads default.cei from the executable's folder without setting _projectname, so the
            // first save still asks for a file name.
            loadDefaultProject();

            // Without the RTU model file the user is told to reinstall and the form is closed.
            if (!Target.RTUModelExists())
            {
                MessageBox.Show("Errore: Il file di modello RTU non esiste, impossibile continuare! Reinstallare il software.", "MyAlarm2 CEI-0-16");
                this.Close();
            }

        }

        private void loadDefaultProject()
        {
            string defaultProject = Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "default.cei");
            navTree.LoadFromPlain(defaultProject);
        }

        private void showInfo()
        {
            Info info = new Info();
            info.ShowDialog();
        }

        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showInfo();
        }

        private void esciToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
            _splash.Close();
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
        /// Fills the shared dialog with the mode and text, shows it modally and returns the button
        /// the user chose.
        /// </summary>
        public DialogResult ShowMessage(int mode, string message)
        {
            this._message.display(mode, message);
            this._message.ShowDialog();
            return this._message.DialogResult;
        }

        /// <summary>
        /// Shows a save dialog and writes the tree to the chosen file; on cancel nothing is written
        /// and _projectname keeps its previous value, which the device handlers then use.
        /// </summary>
        private void btnNavSalva_Click(object sender, EventArgs e)
        {
            var saveFileDialog = new SaveFileDialog();
            if (!string.IsNullOrEmpty(Properties.Settings.Default.LastProjectDirectoryPath))
            {
                saveFileDialog.InitialDirectory = Properties.Settings.Default.LastProjectDirectoryPath;
            }
            else
            {
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            // Suggests the current project path, or "Project" when none is set.
            saveFileDialog.FileName = this._projectname != "" ? this._projectname : "Project";
            saveFileDialog.Filter = "All files (*.*)|*.*|CEI files (*.cei)|*.cei";
            // FilterIndex is 1-based, so 2 selects the *.cei filter.
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen folder and name are stored so the next dialog opens there; they reach
                // disk when the form closes.
                Properties.Settings.Default.LastProjectDirectoryPath = Path.GetDirectoryName(saveFileDialog.FileName);
                Properties.Settings.Default.LastProjectFilename = Path.GetFileName(saveFileDialog.FileName);
                navTree.SaveToPlain(saveFileDialog.FileName);
                this._projectname = saveFileDialog.FileName;
            }
        }

        /// <summary>
        /// Shows an open dialog starting in the last project folder (or the Personal folder) and
        /// loads the chosen file into the tree.
        /// </summary>
        private void btnNavLeggiFile_Click(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog();
            if (!string.IsNullOrEmpty(Properties.Settings.Default.LastProjectDirectoryPath))
            {
                openFileDialog.InitialDirectory = Properties.Settings.Default.LastProjectDirectoryPath;
            }
            else
            {
                openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            openFileDialog.Filter = "All files (*.*)|*.*|CEI Configuration files (*.cei)|*.cei";
            openFileDialog.ShowReadOnly = true;
            openFileDialog.ReadOnlyChecked = true;
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Properties.Settings.Default.LastProjectDirectoryPath = Path.GetDirectoryName(openFileDialog.FileName);
                Properties.Settings.Default.LastProjectFilename = Path.GetFileName(openFileDialog.FileName);
                navTree.LoadFromPlain(openFileDialog.FileName);
                this._projectname = openFileDialog.FileName;
            }
        }

        private void salvaConNomeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing the name makes the save dialog suggest "Project" instead of the current
            // path.
            this._projectname = "";
            btnNavSalva_Click(null, null);
        }

        /// <summary>
        /// Offers to save the current tree first, then reloads the default project and clears the
        /// name, so the next save asks for a file name.
        /// </summary>
        private void nuovoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._projectname = "";
            btnNavSalva_Click(null, null);
            loadDefaultProject();
            this._projectname = "";

        }

        private void apriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnNavLeggiFile_Click(null, null);
        }

        private void salvaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnNavSalva_Click(null, null);
        }

        /// <summary>
        /// Reads the configuration from the device. It requires a connected device that needs no
        /// update, and saves the project first. The registers taken from the saved file go to the
        /// Modbus dialog, and the values read back are unpacked into control keys.
        /// </summary>
        private void btnNavLeggiM_Click(object sender, EventArgs e)
        {
            if (!Target.IsConnected)
            {
                MessageBox.Show("Dispositivo non connesso.", "MyAlarm2 CEI-0-16");
                return;
            }
            else
                if (Target.NeedUpdate == true)
            {
                MessageBox.Show("Dispositivo da aggiornare!", "MyAlarm2 CEI-0-16");
                return;
            }
            btnNavSalva_Click(null, null);

            // A cancelled save with no earlier project leaves no file, so the read stops here.
            if (!File.Exists(this._projectname)) { return; }

            Dictionary<String, String> localregisters = navTree.GetRegisters(this._projectname);

            Modbus modbus = new Modbus();
            modbus.GetData(localregisters);
            modbus.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            modbus.Owner = this;
            modbus.ShowDialog();

            Dictionary<string, string> registers = modbus.Registers;
            // Nothing is applied if the dialog leaves Registers null.
            if ((registers != null) && (localregisters != null))
            {
                // The registers are read unsigned, so the flags are converted as Int32 and values
                // above 32767 fit.
                Int32 flagsComposito = Convert.ToInt32(registers["FLAGS_COMPOSTO"]);
                Int32 flagsPIN = Convert.ToInt32(registers["FLAGS_PIN"]);
                Int32 flagsAND = Convert.ToInt32(registers["FLAGS_AND"]);
                Int32 debugflags1 = Convert.ToInt32(registers["FLAGS_DEBUG1"]);
                Int32 debugflags2 = Convert.ToInt32(registers["FLAGS_DEBUG2"]);
                // Bits 0-3 enable inputs 1-4, bits 4-7 set input types, bits 8-9 enable outputs
                // and bits 12-13 set output types; for 0x1105, bits 0, 2, 8 and 12 enable inputs 1
                // and 3 and output 1 and set output 1's type to "1". Cleared bits write nothing.
                if ((flagsComposito & 0x0001) != 0) { registers["checkBoxIngresso1".ToUpper()] = "true"; }
                if ((flagsComposito & 0x0001) != 0) { registers["checkBoxIngresso1".ToUpper()] = "true"; }
                if ((flagsComposito & 0x0002) != 0) { registers["checkBoxIngresso2".ToUpper()] = "true"; }
                if ((flagsComposito & 0x0004) != 0) { registers["checkBoxIngresso3".ToUpper()] = "true"; }
                if ((flagsComposito & 0x0008) != 0) { registers["checkBoxIngresso4".ToUpper()] = "true"; }

                if ((flagsComposito & 0x0010) != 0) { registers["comboBoxTipoIN1".ToUpper()] = "1"; }
                if ((flagsComposito & 0x0020) != 0) { registers["comboBoxTipoIN2".ToUpper()] = "1"; }
                if ((flagsComposito & 0x0040) != 0) { registers["comboBoxTipoIN3".ToUpper()] = "1"; }
                if ((flagsComposito & 0x0080) != 0) { registers["comboBoxTipoIN4".ToUpper()] = "1"; }

                if ((flagsComposito & 0x0100) != 0) { registers["checkBoxUscita1".ToUpper()] = "true"; }
                if ((flagsComposito & 0x0200) != 0) { registers["checkBoxUscita2".ToUpper()] = "true"; }

                if ((flagsComposito & 0x1000) != 0) { registers["comboBoxTipoUscita1".ToUpper()] = "1"; }
                if ((flagsComposito & 0x2000) != 0) { registers["comboBoxTipoUscita2".ToUpper()] = "1"; }

                // Only bit 1 of FLAGS_PIN is read here.
                if ((flagsPIN & 0x0002) != 0) { registers["comboBoxPinAbilitato".ToUpper()] = "1"; }

                // If valid debug flag1/2, enable checkbox
                if (debugflags1 == 0xFFFF && debugflags2 == 0xFFFF)
                {
                    registers["checkBoxAbilitaDebug".ToUpper()] = "true";
                } else
                {
                    registers["checkBoxAbilitaDebug".ToUpper()] = "false";
                }

                // The GSM7 key, from bit 12 of FLAGS_AND, is written only for HW2 hardware.
                if (Target.IsHW2)
                {
                    registers["checkBoxHW2".ToUpper()] = "true";

                    if ((flagsAND & 0x1000) != 0)
                    {
                        registers["checkBoxAbilitaGSM7".ToUpper()] = "true";
                    }
                    else
                    {
                        registers["checkBoxAbilitaGSM7".ToUpper()] = "false";
                    }
                }
                else
                {
                    registers["checkBoxHW2".ToUpper()] = "false";
                }

                // The device values are loaded into the tree and written back to the project file,
                // so the file matches the device.
                this.navTree.LoadFromTags(modbus.Registers);
                if (File.Exists(this._projectname))
                    this.navTree.SaveToPlain(this._projectname);
            }
        }

        /// <summary>
        /// Sends the configuration to the device. It has the same connection and update checks as
        /// the read, saves first and aborts if no project file exists. The registers sent are read
        /// back from the saved file, not taken from the tree directly.
        /// </summary>
        private void btnNavSalvaM_Click(object sender, EventArgs e)
        {
            if (!Target.IsConnected)
            {
                MessageBox.Show("Dispositivo non connesso.", "MyAlarm2 CEI-0-16");
                return;
            } else
                if (Target.NeedUpdate == true)
            {
                MessageBox.Show("Dispositivo da aggiornare!", "MyAlarm2 CEI-0-16");
                return;
            }
            btnNavSalva_Click(null, null);

            if (!File.Exists(this._projectname)) { return; }

            Dictionary<String, String> registers = navTree.GetRegisters(this._projectname);

            Modbus modbus = new Modbus();
            modbus.SendData(registers);
            modbus.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            modbus.Owner = this;
            modbus.ShowDialog();
        }

        /// <summary>
        /// Opened non-modally, so the main window stays usable.
        /// </summary>
        private void showLogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var logsForm = new LogsForm()
            {
                StartPosition = FormStartPosition.CenterScreen
            };
            logsForm.Show();
        }

        private void deviceStatus_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The test dialog opens only for a connected device that needs no update.
        /// </summary>
        private void buttonTest_Click(object sender, EventArgs e)
        {

            if (!Target.IsConnected)
            {
                MessageBox.Show("Dispositivo non connesso.", "MyAlarm2 CEI-0-16");
                return;
            } else
                if (Target.NeedUpdate == true)
            {
                MessageBox.Show("Dispositivo da aggiornare!", "MyAlarm2 CEI-0-16");
                return;
            }

            TestConfigurazione test = new TestConfigurazione();
            test.Owner = this;
            test.StartPosition = FormStartPosition.CenterScreen;
            test.ShowDialog();
        }

        private void btnNavTreeHelp_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When not connected, the user is told and the device status dialog is opened; the second
        /// check returns if the connection is still missing after that dialog.
        /// </summary>
        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            if (!Target.IsConnected)
            {
                MessageBox.Show("Dispositivo non connesso.", "MyAlarm2 CEI-0-16");
                deviceStatusPanel.OpenDialog();
            }
            if (!Target.IsConnected)
            {
                return;
            }
            if (Target.IsUpdatable())
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.InitialDirectory = WindowManager.FWFolder();
                openFileDialog.Filter = "All files (*.*)|*.*|Firmware Update files (*.bin)|*.bin";
                openFileDialog.ShowReadOnly = true;
                openFileDialog.ReadOnlyChecked = true;
                openFileDialog.FilterIndex = 2;
                openFileDialog.RestoreDirectory = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // After flashing, the connection is closed and the panel is reset to not
                    // connected, so the user must reconnect.
                    Target.UpdateFW(openFileDialog.FileName);
                    Target.Close();
                    deviceStatusPanel.SetStatus((int)ConnectionStatus.NC, "");
                }
            }
            else
            {
                // Shown when Target.IsUpdatable returns false.
                MessageBox.Show("Il device è già aggiornato alla versione più recente.", "MyAlarm2 CEI-0-16",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void pictureBoxLogo_Click(object sender, EventArgs e)
        {
            showInfo();
        }

        /// <summary>
        /// Runs on the worker thread; the constructor passes no argument (quiet check, false),
        /// while the menu item passes true.
        /// </summary>
        private void UpdaterWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Logger.Add(LogLevel.Info, "Checking Updates..", null);
            if (e.Argument == null)
            {
                // Autoupdate, quiet
                e.Result = Updater.CheckEasyUpdate(false, this.UpdaterWorker);
            }
            else
            {
                e.Result = Updater.CheckEasyUpdate((bool)e.Argument, this.UpdaterWorker);
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, so the status label can be
        /// set directly; e.UserState is shown as text.
        /// </summary>
        private void UpdaterWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Logger.Add(LogLevel.Info, "Searching Done", null);
            string s = string.Format("Searcing updates: {0}", e.UserState);
            StatusBarLabel.Text = s;
            Logger.Add(LogLevel.Info, s, null);
        }

        private void UpdaterWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result holds the int returned by Updater.CheckEasyUpdate, which decides what
            // CheckSoftwareVersioneOnline does with this form.
            WindowManager.CheckSoftwareVersioneOnline((int)e.Result, this);
            StatusBarLabel.Text = "Ready.";
        }

        private void controllaAggironamentiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws while the worker is busy, so a check already running only
            // produces a message.
            if (!UpdaterWorker.IsBusy)
            {
                UpdaterWorker.RunWorkerAsync(true);
                return;
            }
            MessageBox.Show("Controllo aggiornamenti automatico in corso, attendere!", "MyAlarm2 CEI-0-16");
        }
    }
}

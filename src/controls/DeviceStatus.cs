/*
 * Shows the device connection state and runs the connection dialog. SetStatus turns a
 * ConnectionStatus number into label text plus a free message. OpenDialog builds a modal form
 * where the user picks a serial port and a baud rate; a BackgroundWorker then calls
 * Target.ConfigureConnectCOM with 8 data bits, no parity, one stop bit and a final argument of
 * 1000. Its result code sets the new status, and after every attempt each module listed in
 * EasyTreeConfig.Tabs is refreshed through WindowManager.UpdateModule.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace EasyGenerico.controls
{
    /// <summary>
    /// Stato della connessione al dispositivo
    /// </summary>
    public enum ConnectionStatus { NC = 0, CONNECTED, UPDATE }

    /// <summary>
    /// Pannello di stato del dispositivo con il pulsante di connessione
    /// </summary>
    public class DeviceStatus : UserControl
    {
        private Label labelStatus;
        private Label labelMessage;
        private Button buttonConnect;

        public DeviceStatus()
        {
            // The bold font is derived from the control's inherited Font.
            labelStatus = new Label() { Left = 5, Top = 5, Width = 150, Font = new Font(Font, FontStyle.Bold) };
            labelMessage = new Label() { Left = 5, Top = 28, Width = 150, Height = 30 };
            buttonConnect = new Button() { Text = "Connetti...", Top = 5, Width = 80, Height = 50, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            // Width is still the default size at this point; the right anchor keeps the button
            // five pixels from the right edge when the host resizes the control.
            buttonConnect.Left = Width - buttonConnect.Width - 5;
            buttonConnect.Click += (sender, e) => OpenDialog();
            Controls.Add(labelStatus);
            Controls.Add(labelMessage);
            Controls.Add(buttonConnect);
        }

        public void SetStatus(int status, string message)
        {
            // Any value other than 1 or 2, including numbers outside the enum, shows "Non
            // connesso".
            switch ((ConnectionStatus)status)
            {
                case ConnectionStatus.CONNECTED:
                    labelStatus.Text = "Connesso";
                    break;
                case ConnectionStatus.UPDATE:
                    labelStatus.Text = "Da aggiornare";
                    break;
                default:
                    labelStatus.Text = "Non connesso";
                    break;
            }
            labelMessage.Text = message;
        }

        /// <summary>
        /// Finestra di connessione: porta, velocità e ricerca del dispositivo in background
        /// </summary>
        public void OpenDialog()
        {
            Form prompt = new Form()
            {
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MaximizeBox = false,
                MinimizeBox = false,
                ShowIcon = false,
                ShowInTaskbar = false,
                Width = 455,
                Height = 180,
                Text = "Connessione",
                StartPosition = FormStartPosition.CenterScreen
            };
            Label portLabel = new Label() { Left = 25, Top = 20, Text = "Porta", Width = 120 };
            // The port list is read once, when the dialog opens; the combo stays editable, so a
            // port name can also be typed.
            ComboBox port = new ComboBox() { Left = 25, Top = 40, Width = 180 };
            port.Items.AddRange(SerialPort.GetPortNames());
            Label baudLabel = new Label() { Left = 225, Top = 20, Text = "Baud", Width = 120 };
            // DropDownList with index 0 means SelectedItem is never null and is always a boxed
            // int, as the (int) cast in the click handler requires.
            ComboBox baud = new ComboBox() { Left = 225, Top = 40, Width = 100, DropDownStyle = ComboBoxStyle.DropDownList };
            baud.Items.AddRange(new object[] { 9600, 19200, 38400, 57600, 115200 });
            baud.SelectedIndex = 0;
            Button connect = new Button() { Text = "Connetti", Left = 335, Width = 90, Top = 39 };
            Label progress = new Label() { Left = 25, Top = 80, Width = 400, Height = 40 };

            BackgroundWorker worker = new BackgroundWorker() { WorkerReportsProgress = true };
            worker.DoWork += (sender, e) =>
            {
                // The arguments are packed by the click handler as port name then baud rate.
                object[] args = (object[])e.Argument;
                e.Result = Target.ConfigureConnectCOM((string)args[0], (int)args[1], 8, Parity.None, StopBits.One, worker, 1000);
            };
            worker.ProgressChanged += (sender, e) => progress.Text = e.UserState as string;
            worker.RunWorkerCompleted += (sender, e) =>
            {
                connect.Enabled = true;
                // Code 0 means connected and 1 means the device needs updating, and both close the
                // dialog; any other code keeps it open and shows LastErrorMessage, or Target.Name
                // when that message is empty.
                switch ((int)e.Result)
                {
                    case 0:
                        SetStatus((int)ConnectionStatus.CONNECTED, Target.Name + " " + Target.Version);
                        prompt.Close();
                        break;
                    case 1:
                        SetStatus((int)ConnectionStatus.UPDATE, "Dispositivo da aggiornare!");
                        prompt.Close();
                        break;
                    default:
                        string why = Target.LastErrorMessage != "" ? Target.LastErrorMessage : Target.Name;
                        SetStatus((int)ConnectionStatus.NC, why);
                        progress.Text = "Connessione non riuscita: " + why;
                        break;
                }
                // Runs after every outcome, once the status has been set.
                foreach (string name in EasyTreeConfig.Tabs.Split(','))
                    WindowManager.UpdateModule(name.Trim());
            };
            connect.Click += (sender, e) =>
            {
                // An empty or whitespace-only port stops the attempt before the worker starts.
                if (port.Text.Trim() == "")
                {
                    MessageBox.Show("Selezionare la porta di comunicazione.", "MyAlarm2 CEI-0-16");
                    return;
                }
                // Disabled so a second click can't call RunWorkerAsync while the worker is busy,
                // which would throw; it is re-enabled on completion.
                connect.Enabled = false;
                worker.RunWorkerAsync(new object[] { port.Text.Trim(), (int)baud.SelectedItem });
            };

            prompt.Controls.AddRange(new Control[] { portLabel, port, baudLabel, baud, connect, progress });
            prompt.AcceptButton = connect;
            // Blocks closing during an attempt; IsBusy is already false when RunWorkerCompleted
            // runs, so the Close calls there succeed.
            prompt.FormClosing += (sender, e) => e.Cancel = worker.IsBusy;
            prompt.ShowDialog();
        }
    }
}

/*
 * Runs one register transfer with the device in a modal progress dialog. GetData or SendData sets
 * the direction before the form is shown; showing it starts a BackgroundWorker that calls
 * Target.GetData or Target.SendData, and its progress reports move the bar and the status label.
 * When the work ends, Chiudi is enabled and the outcome is shown; only a successful read merges
 * the values into the caller's dictionary and exposes it through Registers, which otherwise stays
 * null.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EasyGenerico
{
    /// <summary>
    /// Lettura (GetData) o invio (SendData) della configurazione al dispositivo, con avanzamento
    /// </summary>
    public class Modbus : Form
    {
        private ProgressBar bar;
        private Label labelStatus;
        private Button buttonClose;
        private BackgroundWorker worker;

        /// <summary>
        /// The caller's dictionary, held by reference: a read writes its values into this same
        /// object.
        /// </summary>
        private Dictionary<string, string> _registers;
        private Dictionary<string, string> _result = null;
        private bool _send = false;

        public Modbus()
        {
            labelStatus = new Label() { Left = 12, Top = 15, Width = 488, Text = "..." };
            bar = new ProgressBar() { Left = 12, Top = 40, Width = 488, Height = 23 };
            buttonClose = new Button() { Text = "Chiudi", Left = 400, Top = 75, Width = 100, Enabled = false, DialogResult = DialogResult.OK };
            Controls.Add(labelStatus);
            Controls.Add(bar);
            Controls.Add(buttonClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // With no control box, Chiudi is the only way out, and it stays disabled until the
            // worker completes.
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(512, 110);
            Text = "Modbus";

            // Progress reporting must be on, because the worker is handed to Target, which reports
            // through it.
            worker = new BackgroundWorker() { WorkerReportsProgress = true };
            worker.DoWork += worker_DoWork;
            // Runs on the UI thread; the percentage must be 0..100 for the bar, and a non-string
            // UserState blanks the label.
            worker.ProgressChanged += (sender, e) => { bar.Value = e.ProgressPercentage; labelStatus.Text = e.UserState as string; };
            worker.RunWorkerCompleted += worker_RunWorkerCompleted;
            // The transfer starts on Shown, so GetData or SendData has to be called before the
            // form is displayed; if neither is called, a read with a null dictionary runs.
            Shown += (sender, e) => worker.RunWorkerAsync();
        }

        /// <summary>
        /// Registri letti, sovrascritti sul dizionario ricevuto; null se la lettura è fallita
        /// </summary>
        public Dictionary<string, string> Registers
        {
            get { return _result; }
        }

        public void GetData(Dictionary<string, string> Registers)
        {
            _registers = Registers;
            _send = false;
        }

        public void SendData(Dictionary<string, string> Registers)
        {
            _registers = Registers;
            _send = true;
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread; only a read produces a result for the completion handler.
            if (_send)
                Target.SendData(_registers, worker);
            else
                e.Result = Target.GetData(worker);
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bar.Value = 100;
            buttonClose.Enabled = true;
            // Checks go in order: an exception thrown in the worker, then an error recorded by
            // Target, then success in either direction.
            if (e.Error != null)
                labelStatus.Text = "Errore: " + e.Error.Message;
            else if (Target.LastErrorMessage != "")
                labelStatus.Text = "Errore: " + Target.LastErrorMessage;
            else if (_send)
                labelStatus.Text = "Configurazione inviata.";
            else
            {
                // Read values override matching keys and add new ones, while unread keys keep
                // their values: {A=1,B=2} merged with {B=5,C=7} gives {A=1,B=5,C=7}.
                foreach (KeyValuePair<string, string> read in (Dictionary<string, string>)e.Result)
                    _registers[read.Key] = read.Value;
                _result = _registers;
                labelStatus.Text = "Configurazione letta.";
            }
        }
    }
}

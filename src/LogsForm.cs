using System;
using System.Drawing;
using System.Windows.Forms;

namespace EasyGenerico
{
    /// <summary>
    /// Visualizzazione delle voci di log, aggiornata a ogni nuova voce
    /// </summary>
    public class LogsForm : Form
    {
        private TextBox textLogs;

        public LogsForm()
        {
            textLogs = new TextBox() { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Text = Logger.ToText() };
            Controls.Add(textLogs);
            ClientSize = new Size(800, 450);
            Text = "Logs";
            Logger.OnAppend += Logger_OnAppend;
            FormClosed += (sender, e) => Logger.OnAppend -= Logger_OnAppend;
        }

        // Le voci arrivano anche dai thread dei worker: il testo si aggiorna sul thread della UI
        private void Logger_OnAppend(object sender, LogEventArgs e)
        {
            BeginInvoke(new Action(() => textLogs.AppendText(e.Row.ToString() + "\r\n")));
        }
    }
}

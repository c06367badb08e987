/*
 * Borderless startup window that Program runs as the main form; once shown, it creates MainForm
 * and passes itself, exposing setStatus for progress and HideSplash.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EasyGenerico
{
    /// <summary>
    /// Splash di avvio: mostra l'avanzamento e apre la finestra principale
    /// </summary>
    public class splash : Form
    {
        private Label labelStatus;
        private ProgressBar bar;

        public splash()
        {
            labelStatus = new Label() { Left = 12, Top = 60, Width = 376, Text = Model.AppName };
            bar = new ProgressBar() { Left = 12, Top = 85, Width = 376, Height = 20 };
            Controls.Add(labelStatus);
            Controls.Add(bar);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(400, 120);
            // Building MainForm in Shown lets the splash paint first; because Application.Run ends
            // when this form closes, it is hidden, not closed.
            Shown += (sender, e) => new MainForm(this);
        }

        public void setStatus(string Message, int Percent)
        {
            labelStatus.Text = Message;
            // Percent must be within 0..100, the bar's default range, or the assignment throws.
            bar.Value = Percent;
        }

        public void HideSplash()
        {
            Hide();
        }
    }
}

/*
 * Builds a reusable modal message box whose text and buttons are set by display, which must run
 * before the form is shown because the constructor leaves the label empty; the caller reads the
 * choice from DialogResult.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EasyGenerico
{
    /// <summary>
    /// Finestra di messaggio: modo 0 solo OK, altrimenti OK e Annulla
    /// </summary>
    public class Messaggio : Form
    {
        private Label labelMessage;
        private Button buttonOK;
        private Button buttonAnnulla;

        public Messaggio()
        {
            labelMessage = new Label() { Left = 12, Top = 12, Width = 376, Height = 60 };
            // OK returns DialogResult.OK and Annulla returns DialogResult.Cancel; both close a
            // modal form with no extra handler.
            buttonOK = new Button() { Text = "OK", Left = 182, Top = 80, Width = 100, DialogResult = DialogResult.OK };
            buttonAnnulla = new Button() { Text = "Annulla", Left = 288, Top = 80, Width = 100, DialogResult = DialogResult.Cancel };
            Controls.Add(labelMessage);
            Controls.Add(buttonOK);
            Controls.Add(buttonAnnulla);
            AcceptButton = buttonOK;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 115);
            Text = Model.AppName;
        }

        /// <summary>
        /// Mode 0 hides Annulla so only OK is offered; any other value, negative included, shows
        /// both buttons.
        /// </summary>
        public void display(int mode, string message)
        {
            labelMessage.Text = message;
            buttonAnnulla.Visible = (mode != 0);
        }
    }
}

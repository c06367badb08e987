/*
 * Builds a fixed-size About dialog showing a logo, the application name from Model.AppName and the
 * running assembly's version, closed by a single OK button.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace EasyGenerico
{
    /// <summary>
    /// Finestra di informazioni sul programma
    /// </summary>
    public class Info : Form
    {
        public Info()
        {
            PictureBox logo = new PictureBox() { Left = 12, Top = 12, Width = 150, Height = 49, BackgroundImage = Properties.Resources.Dratefen, BackgroundImageLayout = ImageLayout.Zoom };
            Label labelName = new Label() { Left = 12, Top = 75, Width = 296, Text = Model.AppName };
            // The version is read from the executing assembly's metadata at run time, so it
            // follows the build without editing this form.
            Label labelVersion = new Label() { Left = 12, Top = 100, Width = 296, Text = "Versione " + Assembly.GetExecutingAssembly().GetName().Version };
            // DialogResult.OK closes the form when it is shown modally, and AcceptButton below
            // makes Enter do the same.
            Button buttonOK = new Button() { Text = "OK", Left = 208, Top = 130, Width = 100, DialogResult = DialogResult.OK };
            Controls.Add(logo);
            Controls.Add(labelName);
            Controls.Add(labelVersion);
            Controls.Add(buttonOK);
            AcceptButton = buttonOK;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 165);
            Text = "Informazioni";
        }
    }
}

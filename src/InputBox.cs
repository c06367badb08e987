/*
 * Builds and shows a modal text-entry dialog in code and returns the typed text, falling back to
 * the initial text when the dialog is not confirmed.
 */
using System.Windows.Forms;

namespace EasyGenerico
{
    class InputBox
    {
        /// <summary>
        /// text seeds the box and is also the fallback result; textcaption labels the box and
        /// caption is the window title.
        /// </summary>
        public static string ShowDialog(string text, string textcaption, string caption)
        {
            string DefaultValue = text;
            Form prompt = new Form()
            {
                FormBorderStyle = FormBorderStyle.FixedDialog,
                ControlBox = false,
                ShowIcon = false,
                ShowInTaskbar = false,
                Width = 455,
                Height = 150,
                Text = caption,
                StartPosition = FormStartPosition.CenterScreen
            };
            Label textLabel = new Label() { Left = 25, Top = 30, Text = textcaption, Width=300 };
            TextBox textBox = new TextBox() { Left = 25, Top = 50, Width = 400, Text=text };
            Button confirmation = new Button() { Text = "Ok", Left = 215, Width = 100, Top = 85 };
            Button cancel = new Button() { Text = "Cancel", Left = 325, Width = 100, Top = 85 };
            // Each button sets DialogResult before closing, so ShowDialog below reports which one
            // was pressed.
            confirmation.Click += (sender, e) => { prompt.DialogResult = DialogResult.OK; prompt.Close(); };
            cancel.Click += (sender, e) => { prompt.DialogResult = DialogResult.Cancel; prompt.Close(); };
            prompt.Controls.Add(textBox);
            prompt.Controls.Add(confirmation);
            prompt.Controls.Add(cancel);
            prompt.Controls.Add(textLabel);
            // Enter triggers Ok; no CancelButton is set, so Escape does not close the dialog.
            prompt.AcceptButton = confirmation;

            // Any result other than OK returns the initial text, so cancelling after typing
            // discards the edit.
            string result = prompt.ShowDialog() == DialogResult.OK ? textBox.Text : DefaultValue;
            prompt.Dispose();
            return result;
        }
    }
}

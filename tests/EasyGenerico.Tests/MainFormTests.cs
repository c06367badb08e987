/*
 * Drives the program's real windows in-process. Start opens the splash and pumps events until the
 * main window exists, Find looks up controls by name at any depth, and Answer plays the user for
 * the dialogs an action opens. Tests edit controls, save and load projects through NavigationTree,
 * and check fields, files and visibility. Parallel runs are off for the assembly because every
 * test shares the static Target, the /dev/ttyUSB1 link and Application.OpenForms.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EasyGenerico.controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EasyGenerico.Tests
{
    public class MainFormTests
    {
        // Starts the program as Program.Main does: the splash, once shown, builds the main window
        internal static MainForm Start()
        {
            new splash().Show();
            // The splash builds the main window, so events must be pumped before it appears;
            // WaitFor fails the test after ten seconds.
            UnitStandIn.WaitFor(() => Application.OpenForms.OfType<MainForm>().Any());
            return Application.OpenForms.OfType<MainForm>().Single();
        }

        internal static T Find<T>(Control Root, string Name) where T : Control
        {
            // Searches nested controls too. With no match the index throws, and with several the
            // first found is used.
            return (T)Root.Controls.Find(Name, true)[0];
        }

        /// <summary>
        /// Runs the action and answers its windows as a user would: the save dialog with the file
        /// name given, the Modbus window with Chiudi once it is done. Gives the name the save
        /// dialog proposed.
        /// </summary>
        internal static string Answer(string FileName, System.Action Action)
        {
            string proposed = null;
            // A Windows Forms timer ticks on the UI thread only while messages are pumped, which
            // the action's modal dialogs do, so the handler runs while they are open.
            Timer timer = new Timer() { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // A save dialog is recognised by an enabled Save button plus an editable
                    // ComboBox of exactly that type, so derived combo boxes don't count. Chiudi is
                    // clicked only once it is enabled.
                    Button button = form.Controls.OfType<Button>().FirstOrDefault(b => b.Enabled && (b.Text == "Save" || b.Text == "Chiudi"));
                    ComboBox name = form.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    // proposed also serves as a once flag: only the first save dialog is answered,
                    // and the name it proposed is kept before being replaced. It stays null if no
                    // save dialog appears.
                    if (button != null && button.Text == "Save" && name != null && proposed == null)
                    {
                        proposed = name.Text;
                        name.Text = FileName;
                        button.PerformClick();
                    }
                    else if (button != null && form is Modbus)
                        button.PerformClick();
                }
            };
            timer.Start();
            try
            {
                Action();
            }
            finally
            {
                timer.Dispose();
            }
            return proposed;
        }

        [Fact]
        public void StartShowsBothPanelsWithTheDefaultProject()
        {
            MainForm main = Start();
            splash splash = Application.OpenForms.OfType<splash>().Single();
            TreeView tree = Find<NavigationTree>(main, "navTree").Controls.OfType<TreeView>().Single();

            Assert.True(main.Visible);
            Assert.False(splash.Visible);
            Assert.Equal(new[] { "ConfigurazioneGenerale", "ConfigurazioneNumeri" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("IT12345678910", Find<TextBox>(main, "textBoxPOD").Text);
            Assert.Equal(0, Find<ComboBox>(main, "comboBoxTipoIN1").SelectedIndex);
            Assert.True(Find<CheckBox>(main, "checkBoxAbilitaGSM7").Checked);

            main.Close();
            // Closing the main window must also dispose the hidden splash that built it.
            Assert.True(splash.IsDisposed);
        }

        [Fact]
        public void SavedProjectOpensAgainAndMissingKeysKeepTheirValues()
        {
            MainForm main = Start();
            NavigationTree nav = Find<NavigationTree>(main, "navTree");
            string project = Path.GetTempFileName();
            try
            {
                Find<TextBox>(main, "textBoxPOD").Text = "IT99";
                Find<TextBox>(main, "textBoxNumero20").Text = "+39333444555";
                Find<CheckBox>(main, "checkBoxIngresso2").Checked = true;
                Find<ComboBox>(main, "comboBoxTipoIN3").SelectedIndex = 1;
                // Project files hold KEY=value lines keyed by upper-case control names, as the
                // hand-written file below shows. Reloading the default empties textBoxNumero20
                // before the saved file is read back.
                nav.SaveToPlain(project);
                nav.LoadFromPlain(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "default.cei"));
                Assert.Equal("", Find<TextBox>(main, "textBoxNumero20").Text);

                nav.LoadFromPlain(project);
                Assert.Equal("IT99", Find<TextBox>(main, "textBoxPOD").Text);
                Assert.Equal("+39333444555", Find<TextBox>(main, "textBoxNumero20").Text);
                Assert.True(Find<CheckBox>(main, "checkBoxIngresso2").Checked);
                Assert.Equal(1, Find<ComboBox>(main, "comboBoxTipoIN3").SelectedIndex);

                // A file with only TEXTBOXPOD must leave every other control as it was. Only the
                // first '=' splits the key from the value, so "IT42=A" is kept whole.
                File.WriteAllText(project, "TEXTBOXPOD=IT42=A\r\n");
                nav.LoadFromPlain(project);
                Assert.Equal("IT42=A", Find<TextBox>(main, "textBoxPOD").Text);
                Assert.Equal("+39333444555", Find<TextBox>(main, "textBoxNumero20").Text);
                Assert.True(Find<CheckBox>(main, "checkBoxIngresso2").Checked);
            }
            finally
            {
                File.Delete(project);
                main.Close();
            }
        }

        [Fact]
        public void NewProjectIsNotSavedOverTheOneSavedBeforeIt()
        {
            MainForm main = Start();
            string saved = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".cei");
            string created = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".cei");
            try
            {
                Find<TextBox>(main, "textBoxPOD").Text = "IT77";
                // After the POD is edited, nuovo is expected to open a save dialog, which Answer
                // fills with saved. The file then holds IT77 and the form shows the default POD
                // again.
                Answer(saved, () => Find<MenuStrip>(main, "topMenu").Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripItem>()).First(i => i.Name == "nuovoToolStripMenuItem").PerformClick());
                Assert.Contains("TEXTBOXPOD=IT77", File.ReadAllText(saved));
                Assert.Equal("IT12345678910", Find<TextBox>(main, "textBoxPOD").Text);

                // After the new project, the save button must propose "Project" rather than the
                // earlier file, and saving to created must leave saved unchanged.
                Assert.Equal("Project", Answer(created, () => Find<Button>(main, "btnNavSalva").PerformClick()));
                Assert.Contains("TEXTBOXPOD=IT77", File.ReadAllText(saved));
            }
            finally
            {
                File.Delete(saved);
                File.Delete(created);
                main.Close();
            }
        }

        [Fact]
        public void PinFieldShowsOnlyWhenThePinIsEnabled()
        {
            MainForm main = Start();
            ComboBox pinEnabled = Find<ComboBox>(main, "comboBoxPinAbilitato");
            pinEnabled.SelectedIndex = 1;
            Assert.True(Find<TextBox>(main, "textBoxPIN").Visible);
            pinEnabled.SelectedIndex = 0;
            Assert.False(Find<TextBox>(main, "textBoxPIN").Visible);
            main.Close();
        }
    }
}

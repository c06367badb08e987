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
            UnitStandIn.WaitFor(() => Application.OpenForms.OfType<MainForm>().Any());
            return Application.OpenForms.OfType<MainForm>().Single();
        }

        internal static T Find<T>(Control Root, string Name) where T : Control
        {
            return (T)Root.Controls.Find(Name, true)[0];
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
                nav.SaveToPlain(project);
                nav.LoadFromPlain(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "default.cei"));
                Assert.Equal("", Find<TextBox>(main, "textBoxNumero20").Text);

                nav.LoadFromPlain(project);
                Assert.Equal("IT99", Find<TextBox>(main, "textBoxPOD").Text);
                Assert.Equal("+39333444555", Find<TextBox>(main, "textBoxNumero20").Text);
                Assert.True(Find<CheckBox>(main, "checkBoxIngresso2").Checked);
                Assert.Equal(1, Find<ComboBox>(main, "comboBoxTipoIN3").SelectedIndex);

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

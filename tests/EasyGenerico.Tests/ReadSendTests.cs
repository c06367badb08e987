using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using EasyGenerico.controls;
using Xunit;

namespace EasyGenerico.Tests
{
    public class ReadSendTests
    {
        [Theory]
        [InlineData("K60", 0x0001)]
        [InlineData("K64", 0x1001)]
        public void SentProjectIsReadBackFromTheUnit(string Preset, int FlagsAnd)
        {
            using (UnitStandIn unit = UnitStandIn.Of(Preset))
            {
                Assert.Equal(0, unit.Connect());
                // REC_MODE1 is written directly as 0x0010 (16) before the send, and the read-back
                // below expects 17.
                Target.CreateConnection().SendRegister("REC_MODE1", 0x0010, true);

                Dictionary<string, string> project = new NavigationTree().GetRegisters(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "default.cei"));
                project["TEXTBOXPOD"] = "IT001234567890AB";
                project["TEXTBOXPIN"] = "4321";
                project["TEXTBOXNUMERO3"] = "+393331234567";
                project["CHECKBOXINGRESSO1"] = "true";
                project["CHECKBOXINGRESSO3"] = "true";
                project["COMBOBOXTIPOIN2"] = "1";
                project["CHECKBOXUSCITA2"] = "true";
                project["COMBOBOXTIPOUSCITA1"] = "1";
                project["COMBOBOXPINABILITATO"] = "1";
                project["CHECKBOXABILITADEBUG"] = "true";
                int logged = unit.Log.Length;
                Assert.True(Target.SendData(project, UnitStandIn.Worker()));
                Assert.Matches("9000 <- 5 save configuration\n(.*\n)*9000 <- 1 reset\n", unit.Log.Substring(logged));

                Dictionary<string, string> read = Target.GetData(UnitStandIn.Worker());
                Assert.Equal("", Target.LastErrorMessage);
                Assert.Equal("IT001234567890AB", read["TEXTBOXPOD"]);
                Assert.Equal("4321", read["TEXTBOXPIN"]);
                Assert.Equal("+393331234567", read["TEXTBOXNUMERO3"]);
                Assert.Equal("", read["TEXTBOXNUMERO4"]);
                // These bits OR to 0x1225, which is 4645.
                Assert.Equal((0x0001 | 0x0004 | 0x0020 | 0x0200 | 0x1000).ToString(), read["FLAGS_COMPOSTO"]);
                Assert.Equal("2", read["FLAGS_PIN"]);
                // FLAGS_AND differs by preset: 0x0001 (1) on K60 and 0x1001 (4097) on K64.
                Assert.Equal(FlagsAnd.ToString(), read["FLAGS_AND"]);
                Assert.Equal("65535", read["FLAGS_DEBUG1"]);
                Assert.Equal("65535", read["FLAGS_DEBUG2"]);
                Assert.Equal("17", read["REC_MODE1"]);

                // Turning debug off must bring both debug words from 65535 back to 0.
                project["CHECKBOXABILITADEBUG"] = "false";
                Target.SendData(project, UnitStandIn.Worker());
                read = Target.GetData(UnitStandIn.Worker());
                Assert.Equal("0", read["FLAGS_DEBUG1"]);
                Assert.Equal("0", read["FLAGS_DEBUG2"]);
            }
        }

        [Fact]
        public void LeggiTurnsOnTheSettingsOfFlagsAbove32767()
        {
            using (UnitStandIn unit = new UnitStandIn("/dev/ttyUSB1", "K60"))
            {
                Assert.Equal(0, unit.Connect());
                // 0x8001 is 32769, above the signed 16-bit range, and after Leggi
                // checkBoxIngresso1 is expected to be checked.
                Target.CreateConnection().SendRegister("FLAGS_COMPOSTO", 0x8001, true);
                MainForm main = MainFormTests.Start();
                string project = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".cei");
                try
                {
                    Assert.False(MainFormTests.Find<CheckBox>(main, "checkBoxIngresso1").Checked);
                    // Answer gives any save dialog a temp path, which finally deletes, and closes
                    // the Modbus window with Chiudi.
                    MainFormTests.Answer(project, () => MainFormTests.Find<Button>(main, "btnNavLeggiM").PerformClick());
                    Assert.True(MainFormTests.Find<CheckBox>(main, "checkBoxIngresso1").Checked);
                }
                finally
                {
                    File.Delete(project);
                    main.Close();
                }
            }
        }
    }
}

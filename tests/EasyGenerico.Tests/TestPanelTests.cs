using System;
using System.Windows.Forms;
using Xunit;

namespace EasyGenerico.Tests
{
    public class TestPanelTests
    {
        [Theory]
        [InlineData("K60")]
        [InlineData("K64")]
        public void PanelShowsTheLiveStateAndSendsCommands(string Preset)
        {
            using (UnitStandIn unit = UnitStandIn.Of(Preset))
            {
                Assert.Equal(0, unit.Connect());
                TestConfigurazione panel = new TestConfigurazione();
                Func<string, string> text = name => MainFormTests.Find<Control>(panel, name).Text;
                panel.Show();
                try
                {
                    MainFormTests.Find<Button>(panel, "buttonPlay").PerformClick();
                    UnitStandIn.WaitFor(() => text("labelDIN1") != "...");
                    Assert.Equal(new[] { "ON", "OFF", "ON", "OFF" }, new[] { text("labelDIN1"), text("labelDIN2"), text("labelDIN3"), text("labelDIN4") });
                    Assert.Equal("3.84", text("labelBatteryValue"));
                    Assert.Equal("4/7", text("labelBatteryLevelValue"));
                    Assert.Equal("-85", text("labelGsmDbmValue"));
                    Assert.Equal("3/7", text("labelGsmLevelValue"));
                    Assert.Equal("OK", text("labelSIM"));
                    Assert.Equal("OK", text("labelPIN"));
                    Assert.Equal("Registrato [READY]", text("labelREG"));

                    MainFormTests.Find<Button>(panel, "buttonON").PerformClick();
                    UnitStandIn.WaitFor(() => text("label1DOUT1") == "ON" && text("label1DOUT2") == "ON");
                    MainFormTests.Find<Button>(panel, "buttonOFF").PerformClick();
                    UnitStandIn.WaitFor(() => text("label1DOUT1") == "OFF" && text("label1DOUT2") == "OFF");

                    MainFormTests.Find<DateTimePicker>(panel, "dateTimePickerDataOra").Value = new DateTime(2026, 12, 13, 16, 22, 5);
                    MainFormTests.Find<Button>(panel, "buttonInviaOra").PerformClick();
                    UnitStandIn.WaitFor(() => unit.Log.Contains("9000 <- 6 clock 2026-12-13 16:22:05"));

                    MainFormTests.Find<Button>(panel, "buttonPlay").PerformClick();
                    Assert.Equal("-", text("labelDIN1"));
                }
                finally
                {
                    MainFormTests.Find<Button>(panel, "buttonClose").PerformClick();
                }
            }
        }
    }
}

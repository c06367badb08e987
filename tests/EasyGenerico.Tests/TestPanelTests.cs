using System;
using System.Threading;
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
                    // The labels read "..." until the first poll lands, and WaitFor pumps events
                    // so the panel can update.
                    UnitStandIn.WaitFor(() => text("labelDIN1") != "...");
                    Assert.Equal(new[] { "ON", "OFF", "ON", "OFF" }, new[] { text("labelDIN1"), text("labelDIN2"), text("labelDIN3"), text("labelDIN4") });
                    Assert.Equal("3.84", text("labelBatteryValue"));
                    Assert.Equal("4/7", text("labelBatteryLevelValue"));
                    Assert.Equal("-85", text("labelGsmDbmValue"));
                    Assert.Equal("3/7", text("labelGsmLevelValue"));
                    Assert.Equal("OK", text("labelSIM"));
                    Assert.Equal("OK", text("labelPIN"));
                    Assert.Equal("Registrato [READY]", text("labelREG"));

                    Target.AppendCommand(new Command() { Reg = 17, Value = 3720 });
                    UnitStandIn.WaitFor(() => text("labelBatteryValue") == "3.72");
                    Assert.Equal("2/7", text("labelBatteryLevelValue"));
                    Target.AppendCommand(new Command() { Reg = 17, Value = 3840 });
                    UnitStandIn.WaitFor(() => text("labelBatteryLevelValue") == "4/7");

                    MainFormTests.Find<Button>(panel, "buttonON").PerformClick();
                    UnitStandIn.WaitFor(() => text("label1DOUT1") == "ON" && text("label1DOUT2") == "ON");
                    MainFormTests.Find<Button>(panel, "buttonOFF").PerformClick();
                    UnitStandIn.WaitFor(() => text("label1DOUT1") == "OFF" && text("label1DOUT2") == "OFF");

                    MainFormTests.Find<DateTimePicker>(panel, "dateTimePickerDataOra").Value = new DateTime(2026, 12, 13, 16, 22, 5);
                    MainFormTests.Find<Button>(panel, "buttonInviaOra").PerformClick();
                    UnitStandIn.WaitFor(() => unit.Log.Contains("9000 <- 6 clock 2026-12-13 16:22:05"));

                    MainFormTests.Find<Button>(panel, "buttonPlay").PerformClick();
                    // A second press is expected to put "-" back in the labels.
                    Assert.Equal("-", text("labelDIN1"));
                }
                finally
                {
                    // The panel is closed in finally, so a failed assertion does not leave it open
                    // for the next test.
                    MainFormTests.Find<Button>(panel, "buttonClose").PerformClick();
                }
            }
        }

        [Fact]
        public void ACommandQueuedWhileOthersAreSentGoesOutWithTheNextPoll()
        {
            using (UnitStandIn unit = new UnitStandIn("/dev/ttyUSB1", "K60"))
            {
                Assert.Equal(0, unit.Connect());
                Target.AppendCommand(new Command() { Reg = 9000, Value = 0x8003 });
                // The unit is frozen before polling starts, so the poll thread is still waiting on
                // it when 0x8002 is queued 300 ms later.
                unit.Signal("STOP");
                Thread poll = new Thread(() => Target.ReadTestRegs(UnitStandIn.Worker()));
                poll.Start();
                Thread.Sleep(300);
                Target.AppendCommand(new Command() { Reg = 9000, Value = 0x8002 });
                unit.Signal("CONT");
                poll.Join();
                // 0x8003 is expected from the poll that was running, and 0x8002 from the next
                // ReadTestRegs.
                Assert.Contains("9000 <- 0x8003 outputs on", unit.Log);

                Target.ReadTestRegs(UnitStandIn.Worker());
                UnitStandIn.WaitFor(() => unit.Log.Contains("9000 <- 0x8002 outputs off"));
            }
        }
    }
}

using Xunit;

namespace EasyGenerico.Tests
{
    public class ConnectTests
    {
        [Fact]
        public void K60IsConnectedWithItsNameAndVersion()
        {
            Assert.Equal(0, UnitStandIn.Default.Connect());
            Assert.True(Target.IsConnected);
            Assert.False(Target.NeedUpdate);
            Assert.Equal(Model.DeviceK60, Target.Name);
            Assert.Equal("v1.2.1.5", Target.Version);
        }

        [Fact]
        public void ARevisionUnderTheMinimumNeedsAnUpdate()
        {
            using (UnitStandIn unit = new UnitStandIn("/dev/ttyUSB1", "K60 --rev 99"))
            {
                Assert.Equal(1, unit.Connect());
                Assert.True(Target.NeedUpdate);
                Assert.Equal("v00.99", Target.Version);
            }
        }

        [Fact]
        public void K64WithAnotherModelIsIncompatible()
        {
            using (UnitStandIn unit = new UnitStandIn("/dev/ttyUSB1", "K64 --model 1234"))
            {
                Assert.Equal(-1, unit.Connect());
                Assert.False(Target.IsConnected);
            }
        }

        [Fact]
        public void WithNoUnitOnThePortConnectReadAndPollFail()
        {
            using (UnitStandIn line = new UnitStandIn("/dev/ttyUSB1", null))
            {
                Assert.Equal(-1, line.Connect());
                Assert.False(Target.IsConnected);
                Assert.NotEqual("", Target.LastErrorMessage);

                // The message is cleared first, so the next assertion proves that GetData set a
                // new one.
                Target.LastErrorMessage = "";
                Target.GetData(UnitStandIn.Worker());
                Assert.NotEqual("", Target.LastErrorMessage);

                Assert.Null(Target.ReadTestRegs(UnitStandIn.Worker()));
                Assert.False(Target.IsConnected);
            }
        }
    }
}

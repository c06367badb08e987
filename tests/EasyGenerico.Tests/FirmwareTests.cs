using Xunit;

namespace EasyGenerico.Tests
{
    public class FirmwareTests
    {
        static FWInfo K60(int Revision, int Build) => new FWInfo() { MACHINE_ID = Model.MACHINE_ID_K60 | 0x12, CODE = Model.FW_K60_CODE, REVISION = Revision, BUILD = Build };
        static FWInfo K64(int Revision, int Build) => new FWInfo() { MACHINE_ID = Model.MACHINE_ID_K64, CODE = Model.FW_K64_CODE, REVISION = Revision, BUILD = Build };

        [Fact]
        public void RevisionLabelsFollowTheBuildBands()
        {
            Assert.Equal("v1.2.1.5", K60(102, 30105).GetRevisionLabel());
            Assert.Equal("x1.2.1.5", K60(102, 20105).GetRevisionLabel());
            Assert.Equal("x1.2.1.5B", K60(102, 10105).GetRevisionLabel());
            Assert.Equal("x1.2.1.5", K60(102, 105).GetRevisionLabel());
            Assert.Equal("v00.99", K60(99, 30105).GetRevisionLabel());
            Assert.Equal("v2.1.1.5 B00", K64(201, 30105).GetRevisionLabel());
            Assert.Equal("x2.1.1.5 B00", K64(201, 10105).GetRevisionLabel());
            Assert.Equal("v01.99", K64(199, 30105).GetRevisionLabel());
        }

        [Fact]
        public void OnlyAnImageWhoseCodeMatchesItsMachineIsCompatible()
        {
            Assert.True(K60(102, 30105).IsFirmwareMachineCompatible);
            Assert.True(K64(201, 30105).IsFirmwareMachineCompatible);
            FWInfo mixed = K60(102, 30105);
            mixed.CODE = Model.FW_K64_CODE;
            Assert.False(mixed.IsFirmwareMachineCompatible);
            Assert.Equal(Model.UNDEF, mixed.GetRevisionLabel());
        }
    }
}

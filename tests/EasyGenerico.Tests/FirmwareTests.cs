using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;

namespace EasyGenerico.Tests
{
    public class FirmwareTests
    {
        /// <summary>
        /// The K60 machine id has extra bits ORed in, and the compatibility case below still
        /// expects such an image to match its code.
        /// </summary>
        static FWInfo K60(int Revision, int Build) => new FWInfo() { MACHINE_ID = Model.MACHINE_ID_K60 | 0x12, CODE = Model.FW_K60_CODE, REVISION = Revision, BUILD = Build };
        static FWInfo K64(int Revision, int Build) => new FWInfo() { MACHINE_ID = Model.MACHINE_ID_K64, CODE = Model.FW_K64_CODE, REVISION = Revision, BUILD = Build };

        [Fact]
        public void RevisionLabelsFollowTheBuildBands()
        {
            // In these cases the ten-thousands digit of BUILD picks the form. A 3 gives a "v"
            // prefix, a 2 or 0 gives an "x", and a 1 gives an "x" plus a "B" suffix on K60.
            // Revisions 99 and 199 give the short two-part form.
            Assert.Equal("v1.2.1.5", K60(102, 30105).GetRevisionLabel());
            Assert.Equal("x1.2.1.5", K60(102, 20105).GetRevisionLabel());
            Assert.Equal("x1.2.1.5B", K60(102, 10105).GetRevisionLabel());
            Assert.Equal("x1.2.1.5", K60(102, 105).GetRevisionLabel());
            Assert.Equal("v00.99", K60(99, 30105).GetRevisionLabel());
            Assert.Equal("v2.1.1.5 B00", K64(201, 30105).GetRevisionLabel());
            Assert.Equal("x2.1.1.5 B00", K64(201, 10105).GetRevisionLabel());
            Assert.Equal("v01.99", K64(199, 30105).GetRevisionLabel());
        }

        // Runs the flash's work on the image as the confirmed UPDATE starts it
        static void Flash(string Image)
        {
            RTUUpdater updater = new RTUUpdater(Image, null);
            typeof(RTUUpdater).GetField("_firmwareSize", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(updater, new FileInfo(Image).Length);
            try
            {
                typeof(RTUUpdater).GetMethod("background_DoUpdate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(updater, new object[] { UnitStandIn.Worker(), new DoWorkEventArgs(null) });
            }
            catch (TargetInvocationException ex)
            {
                // Invoke wraps the work method's exception, so the inner one is rethrown for the
                // tests to see the updater's own message.
                throw ex.InnerException;
            }
        }

        [Fact]
        public void FlashSendsABlockAgainAfterAFailureAndFreesTheImageOnError()
        {
            string image = Path.GetTempFileName();
            // The first 0x8000 bytes count upward and the rest is 0xFF. The log check below
            // expects 32768 bytes, the length of that leading part.
            byte[] data = new byte[0x7F000];
            for (int i = 0; i < data.Length; i++)
                data[i] = (byte)(i < 0x8000 ? i : 0xFF);
            File.WriteAllBytes(image, data);
            try
            {
                using (UnitStandIn unit = new UnitStandIn("/dev/ttyUSB1", "K60"))
                {
                    Assert.Equal(0, unit.Connect());
                    Exception error = null;
                    Thread flash = new Thread(() => { try { Flash(image); } catch (Exception ex) { error = ex; } });
                    flash.Start();
                    UnitStandIn.WaitFor(() => unit.Log.Contains("firmware block 0x000000"));
                    // SIGSTOP freezes the unit after the first block is logged, and SIGCONT
                    // resumes it five seconds later. That exceeds Connect's one-second timeout,
                    // and the flash must still end without error.
                    unit.Signal("STOP");
                    Thread.Sleep(5000);
                    unit.Signal("CONT");
                    flash.Join();
                    Assert.Null(error);
                    Assert.Matches("firmware end: \\d+ blocks, 32768 bytes", unit.Log);

                    Target.Close();
                    // With the connection closed the flash must fail with this message. Opening
                    // the image with FileShare.None afterwards succeeds only if no handle to it is
                    // left open.
                    Assert.Equal("Errore: RTU non collegata! [00]", Assert.Throws<Exception>(() => Flash(image)).Message);
                    File.Open(image, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
                }
            }
            finally
            {
                File.Delete(image);
            }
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

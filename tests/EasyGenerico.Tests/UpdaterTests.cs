/*
 * Tests the update check and the extraction of an executable from a zip. CheckXml writes a snippet
 * to a temporary file and passes its path to CheckUrl, which points the UpdateXmlUrl setting at
 * it, runs Updater.CheckEasyUpdate and then reloads the settings. The asserted return codes are 1
 * for a newer version, 0 for the same version and 2 when the address gives no answer.
 * Updater.NewVersion is static state read right after each check. The zip test builds archives
 * with ZipOutputStream and checks which entry Zipper.UnzipExe writes and returns.
 */
using System.ComponentModel;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace EasyGenerico.Tests
{
    public class UpdaterTests
    {
        /// <summary>
        /// Wraps CheckUrl so that a local file path stands in as the update address, and deletes
        /// the file even if the check throws.
        /// </summary>
        static int CheckXml(string Xml)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, Xml);
            try
            {
                return CheckUrl(file);
            }
            finally
            {
                File.Delete(file);
            }
        }

        // Points UpdateXmlUrl at the address for one check, then restores the setting
        static int CheckUrl(string Url)
        {
            Properties.Settings.Default["UpdateXmlUrl"] = Url;
            try
            {
                return Updater.CheckEasyUpdate(false, new BackgroundWorker() { WorkerReportsProgress = true });
            }
            finally
            {
                // Reload discards the in-memory change, so the test address does not leak into
                // later tests.
                Properties.Settings.Default.Reload();
            }
        }

        [Fact]
        public void ANewerVersionIsFoundInBothForms()
        {
            Assert.Equal(1, CheckXml("<update url=\"http://localhost/u.zip\" ver=\"99.1.2.3\"/>"));
            // NewVersion is read straight after the check, before a later check can overwrite it.
            Assert.Equal("99.1.2.3", Updater.NewVersion);
            Assert.Equal(1, CheckXml("<Easy_CEI_0_16><url>http://localhost/u.zip</url><version>v2013</version></Easy_CEI_0_16>"));
            Assert.Equal("2.0.1.3", Updater.NewVersion);
        }

        [Fact]
        public void TheSameVersionIsUpToDateAndNoAnswerIsAnError()
        {
            // Building the snippet from the assembly's own version makes the test expect "up to
            // date" whatever the build number is.
            string own = typeof(Updater).Assembly.GetName().Version.ToString();
            Assert.Equal(0, CheckXml("<update url=\"http://localhost/u.zip\" ver=\"" + own + "\"/>"));
            Assert.Equal(2, CheckUrl("http://localhost:1/cei.xml"));
        }

        [Fact]
        public void UnzipExeTakesTheFirstExeInsideTheFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string zip = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            using (ZipOutputStream zs = new ZipOutputStream(File.Create(zip)))
            {
                // The archive holds a non-exe entry, an entry with a parent-directory path and two
                // exe entries, in that order.
                foreach (string name in new[] { "readme.txt", "../outside.exe", "setup.exe", "second.exe" })
                {
                    zs.PutNextEntry(new ZipEntry(name));
                    zs.Write(new byte[] { 77, 90 }, 0, 2);
                }
            }
            try
            {
                Assert.Equal(Path.Combine(folder, "setup.exe"), new Zipper(zip).UnzipExe(folder));
                // Only setup.exe may appear in the folder: readme.txt, outside.exe and second.exe
                // must not be written.
                Assert.Equal(new[] { Path.Combine(folder, "setup.exe") }, Directory.GetFiles(folder));
                Assert.False(File.Exists(Path.Combine(folder, "..", "outside.exe")));

                // Overwrites the same zip path with a single entry inside a subfolder.
                using (ZipOutputStream zs = new ZipOutputStream(File.Create(zip)))
                {
                    zs.PutNextEntry(new ZipEntry("bin/app.exe"));
                    zs.Write(new byte[] { 77, 90 }, 0, 2);
                }
                // The returned path keeps the entry's subfolder under the target folder.
                Assert.Equal(Path.Combine(folder, "bin", "app.exe"), new Zipper(zip).UnzipExe(folder));
                Assert.True(File.Exists(Path.Combine(folder, "bin", "app.exe")));
            }
            finally
            {
                Directory.Delete(folder, true);
                File.Delete(zip);
            }
        }
    }
}

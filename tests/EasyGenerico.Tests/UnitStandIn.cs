using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace EasyGenerico.Tests
{
    /// <summary>
    /// A serial line to the unit's stand-in: the one stubs/with-device.sh started (K60 on
    /// DEVICE_PORT), or a line of the test's own, made the same way with socat, with a stand-in
    /// of another preset or with nothing on it.
    /// </summary>
    internal sealed class UnitStandIn : IDisposable
    {
        public static readonly UnitStandIn Default = new UnitStandIn();

        /// <summary>
        /// The default stand-in for K60, else one of the test's own on /dev/ttyUSB1
        /// </summary>
        public static UnitStandIn Of(string Preset)
        {
            return Preset == "K60" ? Default : new UnitStandIn("/dev/ttyUSB1", Preset);
        }

        public readonly string Port;
        private readonly string _log;
        private readonly string _folder;
        private readonly Process _socat;
        private readonly Process _unit;

        private UnitStandIn()
        {
            Port = Environment.GetEnvironmentVariable("DEVICE_PORT");
            _log = Environment.GetEnvironmentVariable("DEVICE_LOG");
        }

        /// <param name="Arguments">the stand-in's preset and overrides; null leaves the line without a unit</param>
        public UnitStandIn(string Link, string Arguments)
        {
            Port = Link;
            _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            _log = Path.Combine(_folder, "unit.log");
            Directory.CreateDirectory(_folder);
            File.WriteAllText(_log, "");
            string unitEnd = Path.Combine(_folder, "unit");
            _socat = Process.Start(new ProcessStartInfo("socat", string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", Link, unitEnd)) { UseShellExecute = false });
            WaitFor(() => File.Exists(Link) && File.Exists(unitEnd));
            if (Arguments != null)
            {
                string command = string.Format("exec mono {0} {1} {2} > {3} 2>&1", Environment.GetEnvironmentVariable("DEVICE_STANDIN"), unitEnd, Arguments, _log);
                _unit = Process.Start(new ProcessStartInfo("bash", "-c \"" + command + "\"") { UseShellExecute = false });
                WaitFor(() => Log.Contains(" ready on "));
            }
        }

        public string Log
        {
            get
            {
                using (var reader = new StreamReader(new FileStream(_log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Stops (STOP) or resumes (CONT) the test's own unit, as a unit that does not answer for a while
        /// </summary>
        public void Signal(string Name)
        {
            Process.Start("kill", "-" + Name + " " + _unit.Id).WaitForExit();
        }

        /// <summary>
        /// Connects Target to this line as the connection dialog does
        /// </summary>
        public int Connect()
        {
            return Target.ConfigureConnectCOM(Port, 9600, 8, Parity.None, StopBits.One, Worker(), 1000);
        }

        public static BackgroundWorker Worker()
        {
            return new BackgroundWorker() { WorkerReportsProgress = true };
        }

        /// <summary>
        /// Runs the UI's events until the condition holds, for at most ten seconds
        /// </summary>
        public static void WaitFor(Func<bool> Condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!Condition() && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(Condition());
        }

        // Stops what the test's own line started; the default stand-in belongs to stubs/with-device.sh
        public void Dispose()
        {
            foreach (Process process in new[] { _unit, _socat })
            {
                if (process != null && !process.HasExited)
                {
                    process.Kill();
                    process.WaitForExit();
                }
            }
            if (_folder != null)
            {
                File.Delete(Port);
                Directory.Delete(_folder, true);
            }
        }
    }
}

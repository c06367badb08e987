/*
 * Stands in for: the alarm unit itself (K60 or K64), a Modbus RTU slave at
 * address 1 on the far end of the serial line. Here the line is a pty pair made
 * by socat (see stubs/with-device.sh); this program opens its end as a file.
 *
 * Usage: mono DeviceStandIn.exe <pty path> [K60|K64] [--rev N] [--model N]
 *
 * Modbus: functions 3, 6, 16; CRC-16 (poly 0xA001, init 0xFFFF, low byte first).
 * Bad CRC or another slave address: ignored. Unknown function: exception 1.
 * Range past register 65535: exception 2. Bad quantity/byte count: exception 3.
 * 65536 registers; writes are kept and read back.
 *
 * Registers: 0..6 id (machine id, firmware code, revision, build, model, option,
 * boot code); 7 inputs = 0x0005; 8 outputs = 0; 17 battery mV = 3840;
 * 24 GSM flags (K60 0x801E, K64 0x8072); 25 signal dBm = -85 (0xFFAB).
 * 9000 control: see below.
 *
 * One line per request on stdout (flushed at once). Formats (A..B inclusive,
 * numbers decimal unless 0x; 9000 values < 256 in decimal, others 0x%04X):
 *   DeviceStandIn K60 ready on <path>: id 26368 4000 102 30105 0 0 2481   (once, at start)
 *   read A..B                                    function 3
 *   write A <- V                                 function 6, A != 9000
 *   write A..B                                   function 16, except the 9000 blocks below
 *   9000 <- 0x8003 outputs on                    (reg 8 |= 0x03)
 *   9000 <- 0x8002 outputs off                   (reg 8 &= ~0x03)
 *   9000 <- 5 save configuration
 *   9000 <- 1 reset
 *   9000 <- 4 reset configuration
 *   9000 <- 7 SD unmount
 *   9000 <- 0xFB00 firmware start
 *   9000 <- 0xFB02 firmware end
 *   firmware end: N blocks, M bytes[, 0xLLLLLL..0xHHHHHH]   (M = distinct byte addresses held)
 *   9000 <- V unknown command                    any other single write at 9000
 *   9000 <- 6 clock YYYY-MM-DD HH:MM:SS          function 16 at 9000, words[0] = 6
 *   9000 <- 0xFB01 firmware block 0xAAAAAA       function 16 at 9000, words[0] = 0xFB01 (64 words = 128 bytes)
 *   exception C for function F                   exception reply sent
 *   ignored: bad CRC (N bytes) | ignored: slave N | ignored: incomplete frame (N bytes)
 *   line closed                                  the pty went away; the program exits 0
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

static class Program
{
    const byte Slave = 1;
    const int Control = 9000;
    static readonly ushort[] Regs = new ushort[65536];
    static readonly BlockingCollection<int> Rx = new BlockingCollection<int>();
    static FileStream _out;
    static string _preset = "K60";
    static int _fwBlocks;
    static readonly Dictionary<long, byte> Firmware = new Dictionary<long, byte>();

    static int Main(string[] args)
    {
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        string path = null; int? rev = null, model = null;
        try
        {
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                if (a == "--rev") rev = int.Parse(args[++i]);
                else if (a == "--model") model = int.Parse(args[++i]);
                else if (a.Equals("K60", StringComparison.OrdinalIgnoreCase) || a.Equals("K64", StringComparison.OrdinalIgnoreCase)) _preset = a.ToUpperInvariant();
                else if (path == null && !a.StartsWith("-")) path = a;
                else throw new ArgumentException(a);
            }
            if (path == null) throw new ArgumentException("no path");
        }
        catch (Exception)
        {
            Console.Error.WriteLine("usage: mono DeviceStandIn.exe <pty path> [K60|K64] [--rev N] [--model N]");
            return 2;
        }

        ushort[] id = _preset == "K64"
            ? new ushort[] { 31232, 9110, 201, 30105, 7000, 1, 0 }
            : new ushort[] { 26368, 4000, 102, 30105, 0, 0, 2481 };
        if (rev.HasValue) id[2] = (ushort)rev.Value;
        if (model.HasValue) id[4] = (ushort)model.Value;
        Array.Copy(id, Regs, id.Length);
        Regs[7] = 0x0005;
        Regs[8] = 0;
        Regs[17] = 3840;
        Regs[24] = (ushort)(_preset == "K64" ? 0x8072 : 0x801E);
        Regs[25] = unchecked((ushort)(short)-85);

        var input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1, false);
        _out = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1, false);
        new Thread(() => ReadLoop(input)) { IsBackground = true }.Start();
        Console.WriteLine("DeviceStandIn {0} ready on {1}: id {2}", _preset, path, string.Join(" ", id));

        var frame = new List<byte>();
        while (true)
        {
            int b;
            if (!Rx.TryTake(out b, frame.Count == 0 ? Timeout.Infinite : 50))
            {
                // Silence: an unknown function's frame ends here; a known one is incomplete.
                if (frame.Count >= 2 && Expected(frame) < 0) Handle(frame.ToArray());
                else Console.WriteLine("ignored: incomplete frame ({0} bytes)", frame.Count);
                frame.Clear();
                continue;
            }
            if (b < 0) { Console.WriteLine("line closed"); return 0; }
            frame.Add((byte)b);
            int need = Expected(frame);
            if (need > 0 && frame.Count >= need) { Handle(frame.ToArray()); frame.Clear(); }
        }
    }

    static void ReadLoop(Stream s)
    {
        var buf = new byte[512];
        try
        {
            int n;
            while ((n = s.Read(buf, 0, buf.Length)) > 0)
                for (int i = 0; i < n; i++) Rx.Add(buf[i]);
        }
        catch (IOException) { }
        Rx.Add(-1);
    }

    // Frame length from the function code: >0 known, 0 need more bytes, <0 unknown (ends at silence).
    static int Expected(List<byte> f)
    {
        if (f.Count < 2) return 0;
        switch (f[1])
        {
            case 3: case 6: return 8;
            case 16: return f.Count < 7 ? 0 : 9 + f[6];
            default: return -1;
        }
    }

    static ushort Crc(byte[] d, int len)
    {
        ushort crc = 0xFFFF;
        for (int i = 0; i < len; i++)
        {
            crc ^= d[i];
            for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
        }
        return crc;
    }

    static int Word(byte[] f, int at) { return f[at] << 8 | f[at + 1]; }

    static void Handle(byte[] f)
    {
        int n = f.Length;
        if (n < 4 || Crc(f, n - 2) != (f[n - 2] | f[n - 1] << 8)) { Console.WriteLine("ignored: bad CRC ({0} bytes)", n); return; }
        if (f[0] != Slave) { Console.WriteLine("ignored: slave {0}", f[0]); return; }
        byte fn = f[1];
        if (fn == 3)
        {
            int start = Word(f, 2), count = Word(f, 4);
            if (count < 1 || count > 125) { Reject(fn, 3); return; }
            if (start + count > 65536) { Reject(fn, 2); return; }
            Console.WriteLine("read {0}..{1}", start, start + count - 1);
            var r = new List<byte> { Slave, 3, (byte)(count * 2) };
            for (int i = 0; i < count; i++) { r.Add((byte)(Regs[start + i] >> 8)); r.Add((byte)Regs[start + i]); }
            Send(r);
        }
        else if (fn == 6)
        {
            int addr = Word(f, 2); ushort v = (ushort)Word(f, 4);
            Regs[addr] = v;
            if (addr == Control) ControlWrite(v); else Console.WriteLine("write {0} <- {1}", addr, v);
            Send(f.Take(6).ToList());
        }
        else if (fn == 16)
        {
            int start = Word(f, 2), count = Word(f, 4);
            if (count < 1 || count > 123 || f[6] != count * 2) { Reject(fn, 3); return; }
            if (start + count > 65536) { Reject(fn, 2); return; }
            var w = new ushort[count];
            for (int i = 0; i < count; i++) Regs[start + i] = w[i] = (ushort)Word(f, 7 + 2 * i);
            if (start == Control && w[0] == 6 && count >= 5)
                Console.WriteLine("9000 <- 6 clock {0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}",
                    w[1], w[2] & 0xFF, w[3] & 0xFF, w[3] >> 8, w[4] & 0xFF, w[4] >> 8);
            else if (start == Control && w[0] == 0xFB01 && count >= 3)
            {
                long addr = w[1] | (long)w[2] << 16;
                for (int i = 3; i < count; i++)
                {
                    Firmware[addr + 2 * (i - 3)] = (byte)(w[i] >> 8);
                    Firmware[addr + 2 * (i - 3) + 1] = (byte)w[i];
                }
                _fwBlocks++;
                Console.WriteLine("9000 <- 0xFB01 firmware block 0x{0:X6}", addr);
            }
            else Console.WriteLine("write {0}..{1}", start, start + count - 1);
            Send(f.Take(6).ToList());
        }
        else Reject(fn, 1);
    }

    static void ControlWrite(ushort v)
    {
        string what;
        switch (v)
        {
            case 0x8003: Regs[8] |= 0x03; what = "outputs on"; break;
            case 0x8002: Regs[8] &= unchecked((ushort)~0x03); what = "outputs off"; break;
            case 5: what = "save configuration"; break;
            case 1: what = "reset"; break;
            case 4: what = "reset configuration"; break;
            case 7: what = "SD unmount"; break;
            case 0xFB00: Firmware.Clear(); _fwBlocks = 0; what = "firmware start"; break;
            case 0xFB02: what = "firmware end"; break;
            default: what = "unknown command"; break;
        }
        Console.WriteLine("9000 <- {0} {1}", v < 256 ? v.ToString() : "0x" + v.ToString("X4"), what);
        if (v == 0xFB02)
            Console.WriteLine("firmware end: {0} blocks, {1} bytes{2}", _fwBlocks, Firmware.Count,
                Firmware.Count == 0 ? "" : string.Format(", 0x{0:X6}..0x{1:X6}", Firmware.Keys.Min(), Firmware.Keys.Max()));
    }

    static void Reject(byte fn, byte code)
    {
        Console.WriteLine("exception {0} for function {1}", code, fn);
        Send(new List<byte> { Slave, (byte)(fn | 0x80), code });
    }

    static void Send(List<byte> r)
    {
        ushort crc = Crc(r.ToArray(), r.Count);
        r.Add((byte)crc); r.Add((byte)(crc >> 8));
        _out.Write(r.ToArray(), 0, r.Count);
        _out.Flush();
    }
}

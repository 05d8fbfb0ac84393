// Stand-in for the USB HID library (USBHIDControl.USBHID, USBHIDControl.report) AND for the TK
// test board at the other end of the cable. No board exists here, so this is a plain simulated
// board: it answers every frame Communication.cs writes, with replies computed from what the
// program sent and from a touch pattern (described at Board below).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace USBHIDControl
{
    /// <summary>One report from the device: the reply frame without its report id.</summary>
    public class report : EventArgs
    {
        public byte[] reportBuff;
    }

    public class USBHID
    {
        const string BoardPath = @"\\?\hid#vid_0483&pid_5750#7&sim&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}";
        static bool attached = true;
        static readonly List<USBHID> openDevices = new List<USBHID>();
        static readonly Queue<KeyValuePair<USBHID, byte[]>> outbox = new Queue<KeyValuePair<USBHID, byte[]>>();
        static Thread reader;

        public event EventHandler DataReceived;
        public event EventHandler DeviceRemoved;

        /// <summary>Whether the board is plugged in. Only tests set it false: then no board is
        /// listed, writes fail and open handles get DeviceRemoved.</summary>
        public static bool Attached
        {
            get { return attached; }
            set
            {
                attached = value;
                if (value) return;
                USBHID[] gone;
                lock (openDevices) { gone = openDevices.ToArray(); openDevices.Clear(); }
                foreach (USBHID d in gone)
                {
                    EventHandler h = d.DeviceRemoved;
                    if (h != null) h(d, EventArgs.Empty);
                }
            }
        }

        /// <summary>Only tests set it: the board takes that many more frames without answering,
        /// as when a report is lost.</summary>
        public static int Unanswered;

        public string[] GetDeviceList()
        {
            return attached ? new string[] { BoardPath } : new string[0];
        }

        public bool OpenUSBHid(string path)
        {
            if (!attached || path != BoardPath) return false;
            lock (openDevices) { if (!openDevices.Contains(this)) openDevices.Add(this); }
            return true;
        }

        public void CloseDevice()
        {
            lock (openDevices) openDevices.Remove(this);
        }

        /// <summary>Hands a 34-byte output report to the board; its replies are raised later, one
        /// frame at a time, from the single reader thread.</summary>
        public bool WriteUSBHID(byte[] frame, ref string err)
        {
            bool open;
            lock (openDevices) open = openDevices.Contains(this);
            if (!open) { err = "device not open"; return false; }
            if (frame == null || frame.Length != 34) { err = "output report must be 34 bytes"; return false; }
            lock (outbox) if (Unanswered > 0) { Unanswered--; return true; }
            List<byte[]> replies = Board.Answer(frame);
            lock (outbox)
            {
                foreach (byte[] r in replies) outbox.Enqueue(new KeyValuePair<USBHID, byte[]>(this, r));
                if (reader == null)
                {
                    reader = new Thread(Deliver) { IsBackground = true, Name = "USBHID reader" };
                    reader.Start();
                }
                Monitor.Pulse(outbox);
            }
            return true;
        }

        static void Deliver()
        {
            while (true)
            {
                KeyValuePair<USBHID, byte[]> next;
                lock (outbox)
                {
                    while (outbox.Count == 0) Monitor.Wait(outbox);
                    next = outbox.Dequeue();
                }
                bool open;
                lock (openDevices) open = openDevices.Contains(next.Key);
                EventHandler h = next.Key.DataReceived;
                if (open && h != null) h(next.Key, new report { reportBuff = next.Value });
            }
        }
    }

    /// <summary>
    /// The simulated board. Channel n (TK0..TK47) has a fixed capacitance C = 12 + (5n mod 7)
    /// (12..18 pF); a parallel group measures like one electrode of its members' mean plus 1.5 per
    /// extra member. Per item the six parameter bytes p0..p5 (A1/A4, one byte each) give
    ///   full scale  F = p3 * 2048 / (p0 + 1)          (scan length over divider)
    ///   gain        G = (p1 + 4) / 256 per pF
    ///   baseline    B = F * C * G + 2 * p4            (p4 = HA, a small offset)
    ///   touch       raw = B + F * dC * G + noise,  dC = 2 pF on the touched channel, 0.3 pF on
    ///               channels next to it (by number); the baseline holds while touched
    ///   noise       uniform +-A, A = (4 + F / 256) * 2 / (p2 + 2)
    ///   HA          round(16 * C * G)                 (A3 and the 0x0A adjust value)
    /// Touch pattern: reads (A2/A6) come in bursts; a pause of 1 s or 400 reads starts the next
    /// one. Burst 2k+1 touches item k of the run (the single target, or the A4 list), even bursts
    /// touch nothing. Commands without recent reads (AC/AD in slider and key tests) see a touch
    /// that moves across the channels (AC order, else the A4 list): 1.5 s on, 0.5 s off each.
    /// Auto-adjust (A8/A0-0x03, A9, AA) chooses p0 = 3, p2 = 2, p1 bringing C * G nearest 1/2 and
    /// the shortest p3 whose touch change is ten times the noise (at least 15).
    /// </summary>
    static class Board
    {
        const int Channels = 48, BurstReads = 400;
        const double TouchPf = 2.0, NeighbourPf = 0.3;
        const byte OK = 0x55, FAIL = 0xAA;

        class Item { public int Channel = -1, Group = -1; public byte[] Par = new byte[6]; }

        static readonly object sync = new object();
        static readonly Random rnd = new Random(5750);
        static readonly ushort[] settings = new ushort[16];
        static readonly Dictionary<int, List<int>> groups = new Dictionary<int, List<int>>();

        static Item single;                 // A1 target, null when stopped
        static int singleGroup = -1;        // A0/0x04: the single run samples this group
        static List<Item> diag;             // A4 list, null when stopped
        static int diagCount, oneShot, keyGroup;
        static bool combined;               // A0/0x0B: A4 items after the first are groups
        static DateTime runStart = DateTime.Now, lastRead = DateTime.MinValue;
        static int burst = -1, burstReads;

        static List<Item> job, expanded;
        static int jobPolls, jobBusyPolls, groupJob = -1;

        static readonly List<ushort> thresholds = new List<ushort>();
        static List<int> acOrder = new List<int>();
        static int acType, acScale, lastPos;

        public static List<byte[]> Answer(byte[] f)
        {
            lock (sync)
            {
                byte cmd = f[1];
                switch (cmd)
                {
                    case 0xA0: return One(cmd, f[2] == 0xFF && f[3] == 0xFF && f[4] == 0 && f[5] == 0 ? SubCommand(f) : Settings(f));
                    case 0xA1:
                        if (f[8] >= Channels) return One(cmd, FAIL);
                        single = new Item { Channel = f[8], Par = Params(f) };
                        StartRun();
                        return One(cmd, OK);
                    case 0xA2:
                        {
                            byte[] r = Reply(cmd);
                            if (single == null) return Frames(r);
                            NextRead();
                            Item it = SingleTarget();
                            int bl, raw;
                            Sample(it, Touched(new List<Item> { it }), out bl, out raw);
                            Put16(r, 1, bl);
                            Put16(r, 3, raw);
                            return Frames(r);
                        }
                    case 0xA3:
                        {
                            byte ha = single == null ? (byte)0 : Ha(SingleTarget());
                            single = null;
                            singleGroup = -1;
                            return Frames(Reply(cmd, OK, ha));
                        }
                    case 0xA4:
                        if (diag == null) return One(cmd, FAIL);
                        if (diag.Count >= diagCount) { keyGroup = f[2]; return One(cmd, OK); }
                        Item item = combined && diag.Count > 0 ? new Item { Group = f[8] } : new Item { Channel = f[8] };
                        if (item.Group < 0 && item.Channel >= Channels) return One(cmd, FAIL);
                        item.Par = Params(f);
                        diag.Add(item);
                        return One(cmd, OK);
                    case 0xA5:
                        if (f[2] == 0) return One(cmd, FAIL);
                        if (diag == null || f[2] != diagCount)
                        {
                            diag = new List<Item>();
                            diagCount = f[2];
                            combined = false;
                            oneShot = 0;
                            StartRun();
                        }
                        return One(cmd, OK);
                    case 0xA6: return Frames(cmd, DiagnosisRecords());
                    case 0xA7:
                        diag = null;
                        combined = false;
                        oneShot = 0;
                        keyGroup = 0;
                        return One(cmd, OK);
                    case 0xA8:
                        {
                            ulong mask = BitConverter.ToUInt64(f, 2);
                            List<Item> targets = Bits(mask).Select(b => groupJob >= 0 ? new Item { Group = b } : new Item { Channel = b })
                                .Where(t => t.Group >= 0 || t.Channel < Channels).ToList();
                            groupJob = -1;
                            return One(cmd, StartJob(targets));
                        }
                    case 0xA9:
                        if (job == null) return One(cmd, 0xFF);
                        jobPolls++;
                        return One(cmd, jobPolls <= jobBusyPolls ? FAIL : OK);
                    case 0xAA:
                        {
                            List<byte[]> records = new List<byte[]>();
                            if (expanded != null)
                            {
                                foreach (Item t in expanded)
                                {
                                    byte[] p = Choose(t);
                                    records.Add(new byte[] { (byte)Math.Min(15, 1 + Noise(p) / 4), (byte)(Cap(t) > 15 ? 1 : 0), 0, 0, 0 });
                                }
                                expanded = null;
                            }
                            else if (job != null && jobPolls > jobBusyPolls)
                            {
                                foreach (Item t in job)
                                {
                                    byte[] p = Choose(t);
                                    p[4] = Ha(WithPar(t, p));
                                    records.Add(p.Take(5).ToArray());
                                }
                            }
                            return Frames(cmd, records);
                        }
                    case 0xAB: return Frames(Reply(cmd, KeyStatusControl(f), f[2], f[3]));
                    case 0xAC: return Frames(Slider(f));
                    case 0xAD:
                        {
                            uint pressed = 0;
                            int touched = Touched(diag);
                            for (int k = 0; diag != null && k < diag.Count; k++)
                            {
                                Item it = diag[k];
                                double dc = TouchPfOf(it, touched);
                                if (it.Group < 0 && it.Channel / 32 == keyGroup && dc > 0 && Change(it, dc) > Threshold(k))
                                    pressed |= 1u << (it.Channel % 32);
                            }
                            keyGroup = 0;
                            return Frames(Reply(cmd, OK, f[2], f[3], (byte)(pressed >> 24), (byte)(pressed >> 16), (byte)(pressed >> 8), (byte)pressed));
                        }
                    case 0x23: return Frames(Text(cmd, "SIM-TK-BOARD V1.00"));
                    case 0x85: return Frames(Text(cmd, "SIM-TK-FIG V1.00"));
                    default: return One(cmd, FAIL);
                }
            }
        }

        static byte Settings(byte[] f)
        {
            for (int k = 0; k < 16; k++) settings[k] = BitConverter.ToUInt16(f, 2 + 2 * k);
            return OK;
        }

        static byte SubCommand(byte[] f)
        {
            int sub = f[6], index = f[7], count = BitConverter.ToUInt16(f, 8);
            ulong mask = BitConverter.ToUInt64(f, 10);
            switch (sub)
            {
                case 0x01:
                    {
                        List<int> members = new List<int>();
                        for (int n = 0; n < 128; n++)
                            if ((BitConverter.ToUInt32(f, 10 + 4 * (n / 32)) >> (n % 32) & 1) != 0) members.Add(n);
                        if (members.Count == 0) return FAIL;
                        groups[index] = members;
                        return OK;
                    }
                case 0x03:
                    {
                        // Bit 31 is a flag here, not a channel, when the mask holds more bits than the count.
                        List<int> chans = Bits(mask);
                        if (chans.Count > count) chans.Remove(31);
                        return StartJob(chans.Take(count).Where(c => c < Channels).Select(c => new Item { Channel = c }).ToList());
                    }
                case 0x04:
                    if (!groups.ContainsKey(index)) return FAIL;
                    singleGroup = index;
                    return OK;
                case 0x05:
                    if (count == 0) return FAIL;
                    groupJob = count;
                    return OK;
                case 0x08:
                    expanded = Bits(mask).Take(count).Select(c => new Item { Channel = c }).ToList();
                    return OK;
                case 0x09:
                    expanded = Enumerable.Range(0, count).Select(g => new Item { Group = g }).ToList();
                    return OK;
                case 0x0A:
                case 0x0D:
                    oneShot = sub;
                    return OK;
                case 0x0B:
                    if (diag == null) return FAIL;
                    combined = true;
                    return OK;
                default:
                    return FAIL;
            }
        }

        static List<byte[]> DiagnosisRecords()
        {
            List<byte[]> records = new List<byte[]>();
            if (diag == null) return records;
            int touched = -1;
            if (oneShot == 0) { NextRead(); touched = Touched(diag); }
            for (int k = 0; k < diagCount; k++)
            {
                byte[] rec = new byte[5];
                if (k < diag.Count)
                {
                    Item it = diag[k];
                    if (oneShot == 0x0A) rec[0] = Ha(it);
                    else if (oneShot == 0x0D) Put16(rec, 0, (int)Threshold(k));
                    else
                    {
                        int bl, raw;
                        Sample(it, touched, out bl, out raw);
                        Put16(rec, 0, bl);
                        Put16(rec, 2, raw);
                    }
                }
                records.Add(rec);
            }
            oneShot = 0;
            return records;
        }

        static byte KeyStatusControl(byte[] f)
        {
            switch (f[3] & 0x0F)
            {
                case 1:
                    thresholds.Clear();
                    runStart = DateTime.Now;
                    return OK;
                case 2:
                    if (f[4] == 0 || f[4] > 14) return FAIL;
                    for (int i = 0; i < f[4]; i++) thresholds.Add((ushort)(f[5 + 2 * i] << 8 | f[6 + 2 * i]));
                    return OK;
                case 3:
                    return OK;
                default:
                    return FAIL;
            }
        }

        static byte[] Slider(byte[] f)
        {
            if ((f[3] & 0x0F) == 1)
            {
                if (f[4] == 0 || f[5] == 0 || f[5] > 28) return Reply(f[1], FAIL, f[2], f[3]);
                acType = f[3] >> 4;
                acScale = f[4];
                acOrder = f.Skip(6).Take(f[5]).Select(b => (int)b).ToList();
                lastPos = 0;
                return Reply(f[1], OK, f[2], f[3]);
            }
            if ((f[3] & 0x0F) != 2 || acOrder.Count == 0) return Reply(f[1], FAIL, f[2], f[3]);
            int touched = Touched(diag), i = acOrder.IndexOf(touched), pos = 0;
            int k = diag == null ? -1 : diag.FindIndex(it => it.Group < 0 && it.Channel == touched);
            if (i >= 0 && k >= 0 && Change(diag[k], TouchPf) > Threshold(k))
                pos = acType == 2 ? (i + 1) * acScale / acOrder.Count : i * acScale / acOrder.Count;
            int jitter = Math.Min(255, Math.Abs(pos - lastPos));
            lastPos = pos;
            return Reply(f[1], OK, f[2], f[3], (byte)pos, (byte)acScale, (byte)jitter);
        }

        // --- auto-adjust job ---
        static byte StartJob(List<Item> targets)
        {
            if (targets.Count == 0) return FAIL;
            job = targets;
            jobPolls = 0;
            jobBusyPolls = targets.Count > 8 ? 2 : 1;
            return OK;
        }

        static byte[] Choose(Item it)
        {
            double c = Cap(it);
            byte[] p = { 3, (byte)(c <= 0 ? 15 : Math.Max(0, Math.Min(15, Math.Round(128 / c - 4)))), 2, 1, 0, 0 };
            while (p[3] < 15 && Change(WithPar(it, p), TouchPf) < 10 * Math.Max(15, Noise(p))) p[3]++;
            return p;
        }

        // --- channel model ---
        static double Cap(Item it)
        {
            if (it.Group < 0) return 12 + (it.Channel * 5) % 7;
            List<int> m;
            if (!groups.TryGetValue(it.Group, out m) || m.Count == 0) return 0;
            return m.Average(n => 12.0 + (n * 5) % 7) + 1.5 * (m.Count - 1);
        }

        static int Full(byte[] p) { return Math.Min(65535, p[3] * 2048 / (p[0] + 1)); }
        static double Gain(byte[] p) { return (p[1] + 4) / 256.0; }
        static int Noise(byte[] p) { return (4 + Full(p) / 256) * 2 / (p[2] + 2); }
        static int Base(Item it) { return Clip(Full(it.Par) * Cap(it) * Gain(it.Par) + 2 * it.Par[4]); }
        static int Change(Item it, double pf) { return (int)(Full(it.Par) * pf * Gain(it.Par)); }
        static byte Ha(Item it) { return (byte)Math.Min(255, Math.Round(16 * Cap(it) * Gain(it.Par))); }

        static void Sample(Item it, int touched, out int bl, out int raw)
        {
            int a = Noise(it.Par);
            bl = Base(it);
            raw = Clip(bl + Change(it, TouchPfOf(it, touched)) + rnd.Next(-a, a + 1));
        }

        static double TouchPfOf(Item it, int touched)
        {
            if (touched < 0) return 0;
            List<int> m;
            IEnumerable<int> chans = it.Group < 0 ? new[] { it.Channel }
                : groups.TryGetValue(it.Group, out m) ? (IEnumerable<int>)m : new int[0];
            return chans.Select(n => n == touched ? TouchPf : Math.Abs(n - touched) == 1 ? NeighbourPf : 0).DefaultIfEmpty(0.0).Max();
        }

        static ushort Threshold(int k)
        {
            return k < thresholds.Count ? thresholds[k] : (ushort)Clip(Change(diag[k], TouchPf) / 2);
        }

        // --- touch pattern ---
        static void StartRun()
        {
            runStart = DateTime.Now;
            lastRead = DateTime.MinValue;
            burst = -1;
        }

        static void NextRead()
        {
            DateTime now = DateTime.Now;
            if (burst < 0) { burst = 0; burstReads = 0; }
            else if ((now - lastRead).TotalSeconds >= 1 || burstReads >= BurstReads) { burst++; burstReads = 0; }
            burstReads++;
            lastRead = now;
        }

        /// <summary>The channel a finger is on now, or -1.</summary>
        static int Touched(List<Item> items)
        {
            bool recent = (DateTime.Now - lastRead).TotalSeconds < 1 && burst >= 0;
            int slot;
            if (recent)
            {
                if (burst % 2 == 0) return -1;
                slot = burst / 2;
            }
            else
            {
                double t = (DateTime.Now - runStart).TotalSeconds;
                slot = (int)(t / 2);
                if (t - 2 * slot >= 1.5) return -1;
            }
            List<int> chans = !recent && acOrder.Count > 0 ? acOrder
                : (items ?? new List<Item>()).Select(it => it.Group < 0 ? it.Channel : groups.ContainsKey(it.Group) ? groups[it.Group][0] : -1).ToList();
            return chans.Count == 0 ? -1 : chans[slot % chans.Count];
        }

        // --- helpers ---
        static Item SingleTarget()
        {
            return singleGroup >= 0 ? new Item { Group = singleGroup, Par = single.Par } : single;
        }

        static Item WithPar(Item it, byte[] p) { return new Item { Channel = it.Channel, Group = it.Group, Par = p }; }
        static byte[] Params(byte[] f) { return f.Skip(2).Take(6).ToArray(); }
        static int Clip(double v) { return (int)Math.Max(0, Math.Min(65535, v)); }
        static void Put16(byte[] b, int at, int v) { b[at] = (byte)v; b[at + 1] = (byte)(v >> 8); }

        static List<int> Bits(ulong mask)
        {
            return Enumerable.Range(0, 64).Where(b => (mask >> b & 1) != 0).ToList();
        }

        static byte[] Reply(byte cmd, params byte[] rest)
        {
            byte[] r = new byte[33];
            r[0] = cmd;
            Array.Copy(rest, 0, r, 1, rest.Length);
            return r;
        }

        static byte[] Text(byte cmd, string s)
        {
            byte[] r = Reply(cmd);
            Encoding.ASCII.GetBytes(s, 0, s.Length, r, 1);
            return r;
        }

        static List<byte[]> One(byte cmd, byte status) { return Frames(Reply(cmd, status)); }
        static List<byte[]> Frames(byte[] r) { return new List<byte[]> { r }; }

        /// <summary>Multi-frame reply: six 5-byte records a frame, at least one frame.</summary>
        static List<byte[]> Frames(byte cmd, List<byte[]> records)
        {
            List<byte[]> frames = new List<byte[]>();
            for (int i = 0; i == 0 || i < records.Count; i += 6)
            {
                byte[] r = Reply(cmd);
                for (int j = 0; j < 6 && i + j < records.Count; j++) Array.Copy(records[i + j], 0, r, 1 + 5 * j, 5);
                frames.Add(r);
            }
            return frames;
        }
    }
}

// Stand-in for the electricity meters the maker's device modules talk to (not available): a simulated
// meter line. Each meter keeps its state (clock offset, configuration, accumulated energy, event
// journal) in a file, so every answer comes from that state, the passing time and the program's writes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace SimKit
{
    /// <summary>
    /// The meters of one device module on the simulated line. A request is UTF-8 text "CMD arg ...",
    /// the answer "OK data" or "ER code"; values are joined by '|' and escaped, records by ';'.
    /// </summary>
    public sealed class MeterLine
    {
        internal static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        internal readonly string Module;
        internal readonly XElement Desc, Version;
        /// <summary>Folder of the meters' state files.</summary>
        public string Folder = Path.Combine(Path.GetTempPath(), "SimMeters");
        /// <summary>Addresses that answer, e.g. "1-32,40".</summary>
        public string Addresses = "1-32";
        /// <summary>Clock drift of the meters, seconds a day.</summary>
        public double DriftPerDay = 0.5;
        internal readonly Dictionary<string, DateTime> Sessions = new Dictionary<string, DateTime>();

        public MeterLine(string module, XElement desc)
        {
            Module = module;
            Desc = desc;
            // A new meter comes with the newest version of its type.
            Version = desc.Elements("version").Last();
        }

        /// <summary>The address that answers a broadcast (address 0): the first one on the line.</summary>
        public uint First()
        {
            for (uint a = 1; a < 65535; a++) if (Present(a)) return a;
            return 0;
        }

        public bool Present(uint address)
        {
            foreach (string part in Addresses.Split(','))
            {
                string[] r = part.Trim().Split('-');
                uint a, b;
                if (!uint.TryParse(r[0], out a)) continue;
                b = a;
                if (r.Length > 1 && !uint.TryParse(r[1], out b)) continue;
                if (address >= a && address <= b) return true;
            }
            return false;
        }

        /// <summary>Serves one request to the meter at obj/dev; null when no meter answers there.</summary>
        public byte[] Serve(uint obj, uint dev, byte[] request)
        {
            // Address 0 is a broadcast: the first meter on the line answers it.
            if (dev == 0) dev = First();
            if (!Present(dev)) return null;
            Directory.CreateDirectory(Folder);
            Meter m = new Meter(this, obj, dev, DateTime.UtcNow);
            string answer;
            try { answer = m.Execute(Encoding.UTF8.GetString(request)); }
            catch (FormatException) { answer = "ER 1"; }
            catch (IndexOutOfRangeException) { answer = "ER 1"; }
            m.Save();
            return Encoding.UTF8.GetBytes(answer);
        }

        internal static string Esc(string s) { return Uri.EscapeDataString(s ?? ""); }
        internal static string Unesc(string s) { return Uri.UnescapeDataString(s); }
        internal static string Num(double v) { return v.ToString("0.###", Inv); }
    }

    internal sealed class Meter
    {
        const int SlotMinutes = 30;
        readonly MeterLine line;
        readonly string key, file;
        readonly uint obj, dev;
        readonly DateTime now;
        string serial, version;
        DateTime born, updated, reset, offsetAt, lastCorr;
        double offset;
        bool relay = true;
        readonly Dictionary<int, string[]> cfg = new Dictionary<int, string[]>();
        readonly double[,] energy = new double[2, 5];
        readonly List<KeyValuePair<DateTime, int>> events = new List<KeyValuePair<DateTime, int>>();

        public Meter(MeterLine line, uint obj, uint dev, DateTime now)
        {
            this.line = line; this.obj = obj; this.dev = dev; this.now = now;
            key = line.Module + "_" + obj + "_" + dev;
            file = Path.Combine(line.Folder, key + ".xml");
            if (File.Exists(file)) Load();
            else
            {
                serial = (string)line.Desc.Attribute("prefix") + obj.ToString("D3") + dev.ToString("D5");
                version = (string)line.Version.Attribute("desc");
                // The archive of a new meter starts 60 days back, so there is history to read.
                born = reset = updated = offsetAt = now.AddDays(-60);
                lastCorr = DateTime.MinValue;
            }
            Advance();
        }

        void Load()
        {
            XElement x = XElement.Load(file);
            serial = (string)x.Attribute("serial");
            version = (string)x.Attribute("version");
            born = T(x, "born"); updated = T(x, "updated"); reset = T(x, "reset");
            offsetAt = T(x, "offsetAt"); lastCorr = T(x, "lastCorr");
            offset = double.Parse((string)x.Attribute("offset"), MeterLine.Inv);
            relay = (string)x.Attribute("relay") == "1";
            foreach (XElement c in x.Elements("cfg")) cfg[(int)c.Attribute("id")] = c.Value.Split('|').Select(MeterLine.Unesc).ToArray();
            foreach (XElement e in x.Elements("e")) energy[(int)e.Attribute("mc"), (int)e.Attribute("t")] = double.Parse(e.Value, MeterLine.Inv);
            foreach (XElement e in x.Elements("ev")) events.Add(new KeyValuePair<DateTime, int>(T(e, "t"), (int)e.Attribute("code")));
        }

        static DateTime T(XElement x, string name) { return new DateTime(long.Parse((string)x.Attribute(name)), DateTimeKind.Utc); }

        public void Save()
        {
            XElement x = new XElement("meter",
                new XAttribute("serial", serial), new XAttribute("version", version),
                new XAttribute("born", born.Ticks), new XAttribute("updated", updated.Ticks), new XAttribute("reset", reset.Ticks),
                new XAttribute("offset", offset.ToString("R", MeterLine.Inv)), new XAttribute("offsetAt", offsetAt.Ticks),
                new XAttribute("lastCorr", lastCorr.Ticks), new XAttribute("relay", relay ? "1" : "0"));
            foreach (KeyValuePair<int, string[]> c in cfg) x.Add(new XElement("cfg", new XAttribute("id", c.Key), string.Join("|", c.Value.Select(MeterLine.Esc))));
            for (int mc = 0; mc < 2; mc++)
                for (int t = 1; t < 5; t++) x.Add(new XElement("e", new XAttribute("mc", mc), new XAttribute("t", t), energy[mc, t].ToString("R", MeterLine.Inv)));
            // The journal keeps the newest 500 events.
            foreach (KeyValuePair<DateTime, int> e in events.Skip(Math.Max(0, events.Count - 500))) x.Add(new XElement("ev", new XAttribute("t", e.Key.Ticks), new XAttribute("code", e.Value)));
            x.Save(file);
        }

        // ---- configuration ----

        XElement CfgParam(int id) { return line.Version.Element("config").Descendants("p").FirstOrDefault(p => (int)p.Attribute("id") == id); }

        XElement CfgBySrc(string src) { return line.Version.Element("config").Descendants("p").FirstOrDefault(p => (string)p.Attribute("src") == src); }

        string[] Cfg(XElement p)
        {
            string[] v;
            if (cfg.TryGetValue((int)p.Attribute("id"), out v)) return v;
            return ((string)p.Attribute("def") ?? "").Split('|');
        }

        string CfgValue(string src, string def)
        {
            XElement p = CfgBySrc(src);
            return p == null ? def : Cfg(p)[0];
        }

        double CfgNum(string src, double def)
        {
            double v;
            return double.TryParse(CfgValue(src, ""), NumberStyles.Float, MeterLine.Inv, out v) ? v : def;
        }

        /// <summary>Checks a value against the editor the description gives it.</summary>
        bool Valid(int editorId, string value)
        {
            XElement e = line.Desc.Elements("editor").First(x => (int)x.Attribute("id") == editorId);
            int type = (int)e.Attribute("type");
            double v, min = (double?)e.Attribute("min") ?? double.MinValue, max = (double?)e.Attribute("max") ?? double.MaxValue;
            string[] items = ((string)e.Attribute("items") ?? "").Split(',');
            switch (type)
            {
                case 5:
                    long l;
                    return long.TryParse(value, NumberStyles.Integer, MeterLine.Inv, out l) && l >= min && l <= max;
                case 6:
                    return double.TryParse(value.Replace(',', '.'), NumberStyles.Float, MeterLine.Inv, out v) && v >= min && v <= max;
                case 7:
                case 8:
                    return value.Length <= max;
                case 9:
                    DateTime d;
                    return DateTime.TryParseExact(value, "dd.MM.yyyy HH:mm:ss", MeterLine.Inv, DateTimeStyles.None, out d);
                case 10:
                    return value.Length == items.Length && value.All(ch => ch == '+' || ch == '-');
                default:
                    int i;
                    return int.TryParse(value, out i) && i >= 0 && i < items.Length;
            }
        }

        // ---- time ----

        double TzHours { get { return CfgNum("TZ", 3); } }

        DateTime MeterUtc(DateTime utc) { return utc.AddSeconds(offset + line.DriftPerDay * (utc - offsetAt).TotalDays); }

        static DateTime LastSunday(int year, int month)
        {
            DateTime d = new DateTime(year, month, DateTime.DaysInMonth(year, month), 1, 0, 0, DateTimeKind.Utc);
            return d.AddDays(-(int)d.DayOfWeek);
        }

        /// <summary>0 - no daylight saving, 1 - winter time, 2 - summer time (European rule).</summary>
        int Dlt(DateTime meterUtc)
        {
            if (CfgValue("DST", "0") != "1") return 0;
            return meterUtc >= LastSunday(meterUtc.Year, 3) && meterUtc < LastSunday(meterUtc.Year, 10) ? 2 : 1;
        }

        DateTime Local(DateTime utc)
        {
            DateTime m = MeterUtc(utc);
            return m.AddHours(TzHours + (Dlt(m) == 2 ? 1 : 0));
        }

        DateTime PhysicalUtc(DateTime local) { return local.AddHours(-TzHours - (CfgValue("DST", "0") == "1" && local.Month > 3 && local.Month < 11 ? 1 : 0)); }

        void Event(int code) { events.Add(new KeyValuePair<DateTime, int>(Local(now), code)); }

        // ---- load model ----

        static uint Hash(string s, long a, long b)
        {
            uint h = 2166136261;
            foreach (char c in s + "/" + a + "/" + b) h = (h ^ c) * 16777619;
            return h;
        }

        double Noise(long slot, int phase) { return (Hash(serial, slot, phase) % 2001) / 1000.0 - 1.0; }

        int Phases { get { return (int)line.Desc.Attribute("phases"); } }

        /// <summary>The outage of a day, if the day has one: start and end (UTC).</summary>
        bool Outage(DateTime dayUtc, out DateTime from, out DateTime to)
        {
            uint h = Hash(serial, dayUtc.Date.Ticks, 7);
            from = dayUtc.Date.AddMinutes(h / 10 % 1380);
            to = from.AddMinutes(5 + h / 13800 % 55);
            return h % 9 == 0;
        }

        bool InOutage(DateTime utc)
        {
            DateTime a, b;
            return Outage(utc, out a, out b) && utc >= a && utc < b;
        }

        /// <summary>Active (q = false) or reactive power of a phase in kW at a moment; slot keeps the noise steady.</summary>
        double Power(DateTime utc, int phase, bool q, long noiseKey)
        {
            if (!relay || InOutage(utc)) return 0;
            double h = utc.AddHours(TzHours).TimeOfDay.TotalHours;
            double shape = 0.55 + 0.35 * Math.Sin(2 * Math.PI * (h - 9) / 24) + 0.1 * Math.Cos(2 * Math.PI * utc.DayOfYear / 365);
            double p = (double)line.Desc.Attribute("pbase") * CfgNum("KTT", 1) * shape * (1 + 0.1 * Noise(noiseKey, phase));
            return q ? p * (0.4 + 0.1 * Noise(noiseKey, phase + 10)) : p;
        }

        double SlotEnergy(int mc, DateTime slot, double hours)
        {
            double e = 0;
            long k = slot.Ticks / TimeSpan.TicksPerMinute / SlotMinutes;
            for (int ph = 0; ph < Phases; ph++) e += Power(slot, ph, mc == 1, k) * hours;
            return e;
        }

        /// <summary>Tariff 1..4 at a local time from the zones "start hour|tariff index" (ZONE1..ZONE4).</summary>
        int TariffAt(DateTime local)
        {
            int best = -1, bestHour = -1, last = 0, lastHour = -1;
            for (int z = 1; z <= 4; z++)
            {
                XElement p = CfgBySrc("ZONE" + z);
                if (p == null) continue;
                string[] v = Cfg(p);
                int hour = int.Parse(v[0]), t = int.Parse(v[1]) + 1;
                if (hour < 0) continue;
                if (hour <= local.Hour && hour > bestHour) { best = t; bestHour = hour; }
                if (hour > lastHour) { last = t; lastHour = hour; }
            }
            return best > 0 ? best : (last > 0 ? last : 1);
        }

        /// <summary>The hours of a day in tariff t from the zones, e.g. "23:00-07:00"; "" when none.</summary>
        string Schedule(int t)
        {
            bool[] on = Enumerable.Range(0, 24).Select(h => TariffAt(new DateTime(2000, 1, 1, h, 0, 0)) == t).ToArray();
            if (on.All(x => x)) return "00:00-24:00";
            List<string> r = new List<string>();
            int off = Array.IndexOf(on, false), start = 0;
            for (int i = 1; i <= 24; i++)
            {
                int h = (off + i) % 24, prev = (off + i - 1) % 24;
                if (on[h] && !on[prev]) start = h;
                if (!on[h] && on[prev]) r.Add(start.ToString("00") + ":00-" + h.ToString("00") + ":00");
            }
            return string.Join(", ", r);
        }

        static DateTime SlotOf(DateTime t) { return new DateTime(t.Ticks - t.Ticks % (TimeSpan.TicksPerMinute * SlotMinutes), DateTimeKind.Utc); }

        /// <summary>Brings the accumulated energy and the outages up to now.</summary>
        void Advance()
        {
            if (now <= updated) return;
            for (DateTime day = updated.Date; day <= now.Date; day = day.AddDays(1))
            {
                DateTime a, b;
                if (!Outage(day, out a, out b)) continue;
                if (a > updated && a <= now) events.Add(new KeyValuePair<DateTime, int>(Local(a), 2));
                if (b > updated && b <= now) events.Add(new KeyValuePair<DateTime, int>(Local(b), 1));
            }
            for (DateTime s = SlotOf(updated); s < now; s = s.AddMinutes(SlotMinutes))
            {
                DateTime a = s < updated ? updated : s, b = s.AddMinutes(SlotMinutes) > now ? now : s.AddMinutes(SlotMinutes);
                int t = TariffAt(Local(s));
                for (int mc = 0; mc < 2; mc++) energy[mc, t] += SlotEnergy(mc, s, (b - a).TotalHours);
            }
            events.Sort((x, y) => x.Key.CompareTo(y.Key));
            updated = now;
        }

        /// <summary>Energy of a channel and tariff (0 - all tariffs) accumulated up to a UTC moment.</summary>
        double EnergyAt(int mc, int tariff, DateTime utc)
        {
            double e = 0;
            for (int t = 1; t < 5; t++) if (tariff == 0 || tariff == t) e += energy[mc, t];
            for (DateTime s = SlotOf(utc); s < now; s = s.AddMinutes(SlotMinutes))
            {
                if (tariff != 0 && TariffAt(Local(s)) != tariff) continue;
                DateTime a = s < utc ? utc : s, b = s.AddMinutes(SlotMinutes) > now ? now : s.AddMinutes(SlotMinutes);
                if (b > a) e -= SlotEnergy(mc, s, (b - a).TotalHours);
            }
            return Math.Max(0, e);
        }

        // ---- requests ----

        bool SessionOpen
        {
            get
            {
                DateTime exp;
                return line.Sessions.TryGetValue(key, out exp) && exp > now;
            }
        }

        public string Execute(string request)
        {
            string[] a = request.Split(' ');
            XElement p;
            switch (a[0])
            {
                case "ID":
                    return "OK " + MeterLine.Esc(serial) + "|" + MeterLine.Esc(version);
                case "OPEN":
                    if (MeterLine.Unesc(a[2]) != CfgValue("PASS", ""))
                    {
                        Event(8);
                        return "ER 3";
                    }
                    line.Sessions[key] = now.AddSeconds(Math.Max(10, int.Parse(a[3])));
                    Event(7);
                    return "OK 1";
                case "CLOSE":
                    line.Sessions.Remove(key);
                    return "OK";
                case "TIME":
                    DateTime mu = MeterUtc(now);
                    return "OK " + mu.Ticks + "|" + (128 + (int)TzHours + 12) + "|" + Dlt(mu);
                case "INFO":
                    p = line.Version.Element("info").Elements("i").First(i => (int)i.Attribute("id") == int.Parse(a[1]));
                    return "OK " + MeterLine.Esc(Info((string)p.Attribute("src")));
                case "GETCFG":
                    p = CfgParam(int.Parse(a[1]));
                    if (p == null || (int)p.Attribute("type") == 1) return "ER 2";
                    return "OK " + string.Join("|", Cfg(p).Select(MeterLine.Esc));
                case "STATE":
                    p = line.Version.Element("state").Descendants("p").FirstOrDefault(x => (int)x.Attribute("id") == int.Parse(a[1]));
                    if (p == null) return "ER 2";
                    return "OK " + string.Join("|", State((string)p.Attribute("src"), p.Elements("v").Count()).Select(MeterLine.Esc));
                case "DATA":
                    return "OK " + Data(a);
                case "JOURNAL":
                    return "OK " + Journal(a);
            }
            // Everything below changes the meter and needs an open session.
            if (!new[] { "SETTIME", "CORRTIME", "SETCFG", "DEFCFG", "CMD" }.Contains(a[0])) return "ER 1";
            if (!SessionOpen) return "ER 5";
            line.Sessions[key] = now.AddSeconds(60);
            switch (a[0])
            {
                case "SETTIME":
                    Advance();
                    offset = (new DateTime(long.Parse(a[1]), DateTimeKind.Utc) - now).TotalSeconds;
                    offsetAt = now;
                    Event(3);
                    return "OK";
                case "CORRTIME":
                    double s = double.Parse(a[1], MeterLine.Inv);
                    // A correction is at most 30 s, once a day.
                    if (Math.Abs(s) > 30 || (now - lastCorr).TotalHours < 24) return "ER 6";
                    offset += s;
                    lastCorr = now;
                    Event(11);
                    return "OK";
                case "SETCFG":
                    p = CfgParam(int.Parse(a[1]));
                    if (p == null || (int)p.Attribute("type") == 0) return "ER 2";
                    string[] v = a.Length > 2 ? a[2].Split('|').Select(MeterLine.Unesc).ToArray() : new string[0];
                    XElement[] cols = p.Elements("v").ToArray();
                    if (v.Length != cols.Length) return "ER 4";
                    for (int i = 0; i < v.Length; i++) if (!Valid((int)cols[i].Attribute("e"), v[i])) return "ER 4";
                    cfg[(int)p.Attribute("id")] = v;
                    Event(4);
                    return "OK";
                case "DEFCFG":
                    cfg.Clear();
                    Event(4);
                    return "OK";
                case "CMD":
                    p = line.Version.Element("command").Elements("page").FirstOrDefault(x => (int)x.Attribute("id") == int.Parse(a[1]));
                    if (p == null) return "ER 2";
                    string[] args = a.Length > 2 ? a[2].Split('|').Select(MeterLine.Unesc).ToArray() : new string[0];
                    XElement[] ps = p.Elements("p").ToArray();
                    if (args.Length != ps.Length) return "ER 4";
                    for (int i = 0; i < ps.Length; i++) if (!Valid((int)ps[i].Element("v").Attribute("e"), args[i])) return "ER 4";
                    for (int i = 0; i < ps.Length; i++) Command((string)ps[i].Attribute("src"), args[i]);
                    return "OK";
            }
            return "ER 1";
        }

        string Info(string src)
        {
            switch (src)
            {
                case "SN": return serial;
                case "VER": return version;
                case "TYPE": return Lang.Pick((string)line.Desc.Attribute("caption"), 1033);
                case "MADE": return born.ToString("dd.MM.yyyy", MeterLine.Inv);
                case "FW": return (string)line.Version.Attribute("fw");
                case "IDENT": return CfgValue("IDENT", "");
                case "PHASES": return Phases.ToString();
                default: return obj + "/" + dev;
            }
        }

        /// <summary>A command argument: RELAY 0 off / 1 on; RESET 0 energy / 1 the event journal.</summary>
        void Command(string src, string value)
        {
            if (src == "RELAY")
            {
                relay = value == "1";
                Event(relay ? 10 : 9);
            }
            else if (src == "RESET" && value == "0")
            {
                for (int mc = 0; mc < 2; mc++) for (int t = 0; t < 5; t++) energy[mc, t] = 0;
                reset = now;
                Event(5);
            }
            else if (src == "RESET")
            {
                events.Clear();
                Event(6);
            }
        }

        /// <summary>Present values of a state parameter, one per column.</summary>
        string[] State(string src, int count)
        {
            long k = now.Ticks / TimeSpan.TicksPerSecond;
            int n = Phases;
            double[] u = new double[3], pw = new double[3], q = new double[3];
            for (int ph = 0; ph < n; ph++)
            {
                u[ph] = 230 + 3 * Noise(k, ph + 20);
                pw[ph] = Power(now, ph, false, k);
                q[ph] = Power(now, ph, true, k);
            }
            Func<Func<int, double>, bool, string[]> cols = (f, total) =>
            {
                string[] r = new string[count];
                double sum = 0;
                for (int i = 0; i < count; i++)
                {
                    if (i < n) { double v = f(i); sum += v; r[i] = MeterLine.Num(v); }
                    else r[i] = (total && i == count - 1) ? MeterLine.Num(sum) : "";
                }
                return r;
            };
            Func<string, string[]> one = v => new[] { v }.Concat(Enumerable.Repeat("", count - 1)).ToArray();
            Func<int, double> s = ph => Math.Sqrt(pw[ph] * pw[ph] + q[ph] * q[ph]);
            Func<int, double> cur = ph => s(ph) * 1000 / u[ph];
            Func<int, double> angle = ph => pw[ph] > 0 ? Math.Atan2(q[ph], pw[ph]) * 180 / Math.PI : 0;
            string dt = Local(now).ToString("dd.MM.yyyy HH:mm:ss", MeterLine.Inv);
            double plimit = CfgNum("PLIMIT", double.MaxValue);
            switch (src)
            {
                case "U": return cols(ph => u[ph], false);
                case "I": return cols(cur, false);
                case "P": return cols(ph => pw[ph], true);
                case "Q": return cols(ph => q[ph], true);
                case "S": return cols(s, true);
                case "PF": return cols(ph => s(ph) > 0 ? pw[ph] / s(ph) : 1, false);
                case "F": return one(MeterLine.Num(50 + 0.03 * Noise(k, 30)));
                case "E0":
                case "E1":
                    int mc = src == "E1" ? 1 : 0;
                    return Enumerable.Range(0, count).Select(i => MeterLine.Num(EnergyAt(mc, i < 4 ? i + 1 : 0, now))).ToArray();
                case "DT": return one(dt);
                case "TARIFF": return one("T" + TariffAt(Local(now)));
                case "SCHED1":
                case "SCHED2":
                case "SCHED3":
                case "SCHED4": return one(Schedule(src[5] - '0'));
                case "RELAY": return one((relay ? "+" : "-") + (pw.Sum() > plimit ? "+" : "-"));
                case "VECTOR":
                    List<string> r = new List<string> { Info("TYPE") + " " + version, serial, CfgValue("IDENT", ""), dt,
                        MeterLine.Num(u.Take(n).Max()), MeterLine.Num(u.Take(n).Min()) };
                    for (int ph = 0; ph < 3; ph++) r.Add(MeterLine.Num(cur(ph)));
                    for (int ph = 0; ph < 3; ph++) r.Add(MeterLine.Num(u[ph]));
                    for (int ph = 0; ph < 3; ph++) r.Add(MeterLine.Num(s(ph)));
                    for (int ph = 0; ph < 3; ph++) r.Add(MeterLine.Num(pw[ph]));
                    for (int ph = 0; ph < 3; ph++) r.Add(MeterLine.Num(q[ph]));
                    for (int ph = 0; ph < 3; ph++) r.Add(MeterLine.Num(120 + 0.5 * Noise(k, ph + 40)));
                    for (int ph = 0; ph < 3; ph++) r.Add(MeterLine.Num(angle(ph)));
                    r.Add(MeterLine.Num(50 + 0.03 * Noise(k, 30)));
                    return r.ToArray();
            }
            return Enumerable.Repeat("", count).ToArray();
        }

        /// <summary>
        /// "DATA mc tariff type period from to": readings (R), consumption (C) or average power (P)
        /// of a channel and tariff for each period (minutes, -1 a month) between two local times;
        /// at most 500 records "ticks,value,status". Status bits: 0 no data, 1 power outage,
        /// 2 clock set, 3 energy reset, 4 period not over, 5 configuration changed.
        /// </summary>
        string Data(string[] a)
        {
            int mc = int.Parse(a[1]), tariff = int.Parse(a[2]), period = int.Parse(a[4]);
            string type = a[3];
            DateTime from = new DateTime(long.Parse(a[5])), to = new DateTime(long.Parse(a[6]));
            DateTime nowLocal = Local(now);
            Func<DateTime, DateTime> next = t => period < 0 ? t.AddMonths(1) : t.AddMinutes(period);
            // Period starts are aligned to whole periods (to the 1st of a month).
            DateTime t0 = period < 0 ? new DateTime(from.Year, from.Month, 1) : new DateTime(from.Ticks - from.Ticks % (TimeSpan.TicksPerMinute * period));
            StringBuilder sb = new StringBuilder();
            int count = 0;
            for (DateTime t = t0; t <= to && count < 500; t = next(t), count++)
            {
                DateTime end = next(t);
                int status = 0;
                double value = 0;
                if (PhysicalUtc(t) < reset || t > nowLocal || (type != "R" && end > nowLocal)) status |= (t > nowLocal || PhysicalUtc(t) < reset) ? 1 : 16;
                if ((status & 1) == 0)
                {
                    double e0 = EnergyAt(mc, tariff, PhysicalUtc(t));
                    if (type == "R") value = e0;
                    else
                    {
                        DateTime e = end > nowLocal ? nowLocal : end;
                        value = EnergyAt(mc, tariff, PhysicalUtc(e)) - e0;
                        if (type == "P" && e > t) value /= (e - t).TotalHours;
                    }
                }
                foreach (KeyValuePair<DateTime, int> ev in events)
                    if (ev.Key >= t && ev.Key < end)
                        status |= ev.Value == 2 ? 2 : ev.Value == 3 || ev.Value == 11 ? 4 : ev.Value == 5 ? 8 : ev.Value == 4 ? 32 : 0;
                if (sb.Length > 0) sb.Append(';');
                sb.Append(t.Ticks).Append(',').Append(MeterLine.Num(value)).Append(',').Append(status);
            }
            return sb.ToString();
        }

        /// <summary>"JOURNAL page from to": the page's events between two local times, "ticks,code".</summary>
        string Journal(string[] a)
        {
            XElement page = line.Version.Element("journal").Elements("page").First(x => (int)x.Attribute("id") == int.Parse(a[1]));
            int[] codes = ((string)page.Attribute("codes")).Split(',').Select(int.Parse).ToArray();
            DateTime from = new DateTime(long.Parse(a[2])), to = new DateTime(long.Parse(a[3]));
            return string.Join(";", events.Where(e => e.Key >= from && e.Key <= to && codes.Contains(e.Value)).Select(e => e.Key.Ticks + "," + e.Value));
        }
    }
}

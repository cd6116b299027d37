// Stand-in for the maker's device-type modules (not available): the part both device module
// stand-ins share. A device module describes its device type (versions, sections, pages, groups,
// parameters, editors, viewers and captions in English and Russian) as XML and simulates the meters
// of that type on the line.
using System;
using System.IO;
using System.Xml.Linq;

namespace SimKit
{
    public abstract class DeviceModule
    {
        readonly string xml;
        readonly XElement desc;
        readonly MeterLine line;
        readonly Blob blob = new Blob("Addresses=1-32\nDrift=0.5\n");
        Action<int, byte[], string> monitor;

        protected DeviceModule(string name, Stream description)
        {
            using (StreamReader r = new StreamReader(description)) xml = r.ReadToEnd();
            desc = XElement.Parse(xml);
            line = new MeterLine(name, desc);
            Apply();
        }

        void Apply()
        {
            line.Addresses = blob["Addresses"];
            double d;
            if (double.TryParse(blob["Drift"], System.Globalization.NumberStyles.Float, MeterLine.Inv, out d)) line.DriftPerDay = d;
        }

        public string Caption(int lcid) { return Lang.Pick((string)desc.Attribute("caption"), lcid); }

        /// <summary>The device type's description (XML).</summary>
        public string Describe() { return xml; }

        public byte[] GetSetting() { return blob.Write(); }

        public void SetSetting(byte[] data) { blob.Read(data); Apply(); }

        public string SettingText() { return blob["Addresses"]; }

        /// <summary>The module's advanced settings: which addresses answer on the line, clock drift.</summary>
        public int ShowSetting(IntPtr owner, int lcid)
        {
            if (SettingDialog.Show(owner, lcid, Caption(lcid), blob, new string[,] {
                { "Addresses", "Meter addresses on the line|Адреса счётчиков на линии", "text" },
                { "Drift", "Clock drift, s/day|Уход часов, с/сутки", "text" } })) Apply();
            return 0;
        }

        public string Error(int code, int lcid)
        {
            switch (code)
            {
                case 1: return Lang.Pick("The meter does not know the request|Счётчик не поддерживает запрос", lcid);
                case 2: return Lang.Pick("The meter has no such parameter|В счётчике нет такого параметра", lcid);
                case 3: return Lang.Pick("Access denied: wrong password|Доступ запрещён: неверный пароль", lcid);
                case 4: return Lang.Pick("Value out of range|Значение вне допустимого диапазона", lcid);
                case 5: return Lang.Pick("The session is not open|Сеанс связи не открыт", lcid);
                case 6: return Lang.Pick("Clock correction refused (more than 30 s or twice a day)|Коррекция времени отклонена (более 30 с или дважды в сутки)", lcid);
                default: return Lang.Pick("Meter error|Ошибка счётчика", lcid) + " " + code;
            }
        }

        public void SetMonitor(Action<int, byte[], string> callback) { monitor = callback; }

        /// <summary>Folder where the simulated meters keep their state files.</summary>
        public void SetDataFolder(string folder) { line.Folder = folder; }

        /// <summary>The simulated meter at obj/dev answers a request; null when none is there.</summary>
        public byte[] Serve(uint obj, uint dev, byte[] request)
        {
            byte[] answer = line.Serve(obj, dev, request);
            if (answer == null && monitor != null) monitor(MonitorAction.Warning, new byte[0], "No meter at address " + dev);
            return answer;
        }
    }
}

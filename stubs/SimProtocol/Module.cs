// Stand-in for the maker's exchange-protocol module (not available): frames a request or answer
// for a meter address and checks the frames it receives.
using System;
using SimKit;

namespace SimProtocol
{
    /// <summary>
    /// Frame: 0x68, object address, device address, source address, payload length (16-bit, little
    /// endian each), payload, CRC-16/MODBUS of all before it, 0x16.
    /// </summary>
    public class AdminToolsModule
    {
        readonly Blob blob = new Blob("Retries=2\nCheckCrc=1\n");
        Action<int, byte[], string> monitor;
        int lastError;

        public string Caption(int lcid) { return Lang.Pick("Meter protocol SP-1|Протокол счётчиков SP-1", lcid); }

        public byte[] GetSetting() { return blob.Write(); }

        public void SetSetting(byte[] data) { blob.Read(data); }

        public string SettingText() { return "Retries=" + blob["Retries"] + "; CRC=" + blob["CheckCrc"]; }

        public int ShowSetting(IntPtr owner, int lcid)
        {
            SettingDialog.Show(owner, lcid, Caption(lcid), blob, new string[,] {
                { "Retries", "Retries|Число повторов", "int" },
                { "CheckCrc", "Check CRC|Проверять CRC", "list:No,Yes|Нет,Да" } });
            return 0;
        }

        public string Error(int code, int lcid)
        {
            switch (code)
            {
                case 1: return Lang.Pick("Broken frame|Неверный формат кадра", lcid);
                case 2: return Lang.Pick("CRC error|Ошибка контрольной суммы", lcid);
                default: return Lang.Pick("Protocol error|Ошибка протокола", lcid) + " " + code;
            }
        }

        public void SetMonitor(Action<int, byte[], string> callback) { monitor = callback; }

        public int Retries() { return Math.Max(0, blob.Int("Retries")); }

        public int LastError() { return lastError; }

        public byte[] Pack(uint obj, uint dev, uint src, byte[] payload)
        {
            byte[] f = new byte[payload.Length + 12];
            f[0] = 0x68;
            Put(f, 1, obj); Put(f, 3, dev); Put(f, 5, src); Put(f, 7, (uint)payload.Length);
            Array.Copy(payload, 0, f, 9, payload.Length);
            Put(f, 9 + payload.Length, Crc.Crc16(f, 0, 9 + payload.Length));
            f[f.Length - 1] = 0x16;
            return f;
        }

        /// <summary>The payload of a frame, its addresses (object, device, source) in addr; null if broken.</summary>
        public byte[] Unpack(byte[] frame, uint[] addr)
        {
            lastError = 0;
            if (frame == null || frame.Length < 12 || frame[0] != 0x68 || frame[frame.Length - 1] != 0x16 || Get(frame, 7) != frame.Length - 12) lastError = 1;
            else if (blob["CheckCrc"] != "0" && Get(frame, frame.Length - 3) != Crc.Crc16(frame, 0, frame.Length - 3)) lastError = 2;
            if (lastError != 0)
            {
                if (monitor != null) monitor(MonitorAction.Error, frame ?? new byte[0], Error(lastError, 1033));
                return null;
            }
            addr[0] = Get(frame, 1); addr[1] = Get(frame, 3); addr[2] = Get(frame, 5);
            byte[] p = new byte[frame.Length - 12];
            Array.Copy(frame, 9, p, 0, p.Length);
            return p;
        }

        static void Put(byte[] f, int i, uint v) { f[i] = (byte)v; f[i + 1] = (byte)(v >> 8); }

        static uint Get(byte[] f, int i) { return (uint)(f[i] | f[i + 1] << 8); }
    }
}

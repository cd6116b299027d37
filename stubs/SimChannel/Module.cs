// Stand-in for the maker's communication-channel module (not available): a serial line that exists
// only in this process. Its far end is the simulated meter line the program attaches with SetLine.
using System;
using SimKit;

namespace SimChannel
{
    public class AdminToolsModule
    {
        readonly Blob blob = new Blob("Port=SIM1\nBaud=9600\nTimeOut=2000\n");
        Action<int, byte[], string> monitor;
        Func<byte[], byte[]> far;
        bool connected;
        int lastError, baud;

        public string Caption(int lcid) { return Lang.Pick("Serial line (simulated)|Последовательная линия (имитация)", lcid); }

        public byte[] GetSetting() { return blob.Write(); }

        public void SetSetting(byte[] data) { blob.Read(data); baud = 0; }

        public string SettingText() { return blob["Port"] + ", " + Baud + " bit/s, " + blob["TimeOut"] + " ms"; }

        int Baud { get { return baud > 0 ? baud : blob.Int("Baud"); } }

        public int ShowSetting(IntPtr owner, int lcid)
        {
            if (SettingDialog.Show(owner, lcid, Caption(lcid), blob, new string[,] {
                { "Port", "Port|Порт", "text" },
                { "Baud", "Speed, bit/s|Скорость, бит/с", "int" },
                { "TimeOut", "Answer timeout, ms|Тайм-аут ответа, мс", "int" } })) baud = 0;
            return 0;
        }

        public string Error(int code, int lcid)
        {
            switch (code)
            {
                case 1: return Lang.Pick("The channel is not connected|Канал связи не подключён", lcid);
                case 2: return Lang.Pick("No answer (timeout)|Нет ответа (тайм-аут)", lcid);
                case 3: return Lang.Pick("Nothing is attached to the line|К линии ничего не подключено", lcid);
                case 4: return Lang.Pick("The port is not set|Не задан порт", lcid);
                default: return Lang.Pick("Channel error|Ошибка канала связи", lcid) + " " + code;
            }
        }

        public void SetMonitor(Action<int, byte[], string> callback) { monitor = callback; }

        /// <summary>Attaches the far end of the line.</summary>
        public void SetLine(Func<byte[], byte[]> line) { far = line; }

        /// <summary>The line speed a device type needs, over the configured one.</summary>
        public void SetBaud(int value) { baud = value; }

        public int LastError() { return lastError; }

        void Report(int action, byte[] data, string text) { if (monitor != null) monitor(action, data ?? new byte[0], text); }

        /// <summary>
        /// Connecting opens no port: it only checks that Port is not blank, and the speed is only
        /// reported, whereas a real serial channel fails on a port it cannot open.
        /// </summary>
        public int Connect()
        {
            lastError = blob["Port"].Trim() == "" ? 4 : 0;
            if (lastError == 0)
            {
                connected = true;
                Report(MonitorAction.Info, null, blob["Port"] + ": open, " + Baud + " bit/s");
            }
            return lastError;
        }

        public int Disconnect()
        {
            if (connected) Report(MonitorAction.Info, null, blob["Port"] + ": closed");
            connected = false;
            return 0;
        }

        public bool Connected() { return connected; }

        /// <summary>Sends a frame and returns the answer, or null (LastError tells why).</summary>
        public byte[] Exchange(byte[] request)
        {
            lastError = !connected ? 1 : far == null ? 3 : 0;
            if (lastError != 0) return null;
            Report(MonitorAction.Sent, request, blob["Port"]);
            // The answer comes at once from the attached function; TimeOut is never waited on and
            // is only quoted in the message below, unlike a real serial line.
            byte[] answer = far(request);
            if (answer == null)
            {
                lastError = 2;
                Report(MonitorAction.Error, null, Error(2, 1033) + ", " + blob["TimeOut"] + " ms");
                return null;
            }
            Report(MonitorAction.Received, answer, blob["Port"]);
            return answer;
        }
    }
}

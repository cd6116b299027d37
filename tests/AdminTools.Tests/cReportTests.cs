/*
 * Drives the fReport form over the simulated meters, reaching its private fields and handlers
 * through reflection. The constructor writes a Module.set file for each meter type listing the
 * addresses it answers at, lists the modules and resets the network. It then sets up the line,
 * routes both device types through protocol 0 and channel 0, and connects. The search test builds
 * a new object from the meters found in a range; the state-report test reads the devices of an
 * existing object and saves the result as a SpreadsheetML file. Dispose disposes the form first,
 * then frees the modules and restores the statics.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using AdminTools;
using Xunit;

namespace AdminTools.Tests
{
    /// <summary>
    /// The reports of fReport over the simulated meters: the search of an address range and
    /// the current-state report with its file. Single-phase meters answer at addresses 3 and 5,
    /// three-phase ones at 7.
    /// </summary>
    public class cReportTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "cReportTests_" + Guid.NewGuid().ToString("N"));
        readonly cGroup.MODULE_SETTING active = cGroup.ActiveModule;
        readonly string settingFolder = cMain.SETTING_FOLDER;
        readonly int exchangeMode = cGroup.ExchangeMode;
        /// <summary>
        /// The form is built by a field initializer, before the constructor prepares the network;
        /// each test then calls FillFields to set it up.
        /// </summary>
        readonly fReport form = new fReport();

        public cReportTests()
        {
            cSetting.MeterFolder = Path.Combine(dir, "Meters");
            cMain.SETTING_FOLDER = Path.Combine(dir, "SETTING") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Path.Combine(dir, "SETTING", "SimMeter1F"));
            Directory.CreateDirectory(Path.Combine(dir, "SETTING", "SimMeter3F"));
            // Each simulated module answers only at the addresses listed in its own file.
            File.WriteAllText(Path.Combine(dir, "SETTING", "SimMeter1F", "Module.set"), "Addresses=3,5\n");
            File.WriteAllText(Path.Combine(dir, "SETTING", "SimMeter3F", "Module.set"), "Addresses=7\n");
            TestNetwork.ListModules();
            cGroup.ResetNetwork();
            TestNetwork.SimLine();
            // Both device types are reached through that protocol and channel.
            cGroup.Network.DeviceSetting = new[] { new cGroup.DEVICE_SETTING { ModuleName = "SimMeter1F", ProtocolID = 0, CommChanID = 0 },
                                                   new cGroup.DEVICE_SETTING { ModuleName = "SimMeter3F", ProtocolID = 0, CommChanID = 0 } };
            cMain.ClearDeviceParameters();
            TestNetwork.UseLine();
            TestNetwork.Connect();
        }

        public void Dispose()
        {
            form.Dispose();
            TestNetwork.FreeModules();
            cMain.ClearDeviceParameters();
            cGroup.ResetNetwork();
            cGroup.ActiveModule = active;
            cGroup.ExchangeMode = exchangeMode;
            cMain.SETTING_FOLDER = settingFolder;
            cSetting.MeterFolder = "";
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a mistyped name ends in a
        /// NullReferenceException.
        /// </summary>
        T Field<T>(string name) { return (T)typeof(fReport).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form); }

        void Set(string name, object value) { typeof(fReport).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value); }

        object Call(string name, params object[] args)
        {
            MethodInfo m = typeof(fReport).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
            // With no arguments, the method is called as an event handler with this object as
            // sender and EventArgs.Empty; otherwise the arguments are passed as given.
            return m.Invoke(form, args.Length == 0 ? new object[] { this, EventArgs.Empty } : args);
        }

        static cGroup.DEVICE Device(string module, uint address)
        {
            // No protocol, channel or storage is set (-1), and the unique key "K" plus the address
            // keeps every device distinct.
            return new cGroup.DEVICE { Caption = module + "/" + address, ModuleDesc = module, VersionDesc = "__________", Address = address, Identifier = "",
                SerialNumber = "", ErrorDescription = "", UserName = "", UserPass = "", UniqueKey = "K" + address, SessionTimeOut = 60,
                ProtocolID = -1, CommChanID = -1, StorageID = -1 };
        }

        /// <summary>Answers "Yes" to every message box the form shows.</summary>
        Timer AnswerMessageBoxes()
        {
            // A WinForms timer ticks on the UI thread, including while a modal form runs its own
            // message loop. Setting DialogResult closes each modal form other than the report form
            // with Yes.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToArray())
                    f.DialogResult = DialogResult.Yes;
            };
            t.Start();
            return t;
        }

        [Fact]
        public void SearchFindsTheMetersOfTheRangeAndAddsThemToTheNetwork()
        {
            // Device mode: the search builds a free object of its own.
            cGroup.ExchangeMode = 0;
            // In mode 0, the search fills an object of its own, whose index the form keeps in
            // ObjIdx.
            form.FillFields(-1, fReport.SIMPLE_OBJECT_SEARCH);
            Field<NumericUpDown>("nudComputerAddress").Value = 250;
            Field<NumericUpDown>("nudFirstDeviceAddress").Value = 1;
            // Addresses 1 to 8 include all three answering addresses: 3, 5 and 7.
            Field<NumericUpDown>("nudLastDeviceAddress").Value = 8;
            Call("btnRead_Click");

            ListView list = Field<ListView>("lvReport");
            Assert.Equal(new[] { "3", "5", "7" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            // The search object keeps one device for each address from 1 up, so address a is at
            // index a-1.
            Assert.Equal(new[] { "SimMeter1F", "SimMeter1F", "SimMeter3F" }, list.Items.Cast<ListViewItem>()
                .Select(i => cGroup.Network.Objects[Field<int>("ObjIdx")].Devices[int.Parse(i.SubItems[1].Text) - 1].ModuleDesc));
            // Column 4 holds the serial number read from each meter found.
            Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.NotEqual("", i.SubItems[4].Text));
            Assert.True(Field<Button>("btnObject").Enabled);

            // The found meters become a new object with the object's own computer address.
            int objects = cGroup.Network.Objects.Length;
            // Disposing the timer when the click returns stops the automatic answers.
            using (Timer t = AnswerMessageBoxes())
                Call("btnObject_Click");
            // The new object is appended at the old object count.
            cGroup.OBJECT added = cGroup.Network.Objects[objects];
            Assert.Equal(250u, added.ComputerAddress);
            Assert.Equal(new uint[] { 3, 5, 7 }, added.Devices.Select(d => d.Address));
            Assert.Equal(list.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text), added.Devices.Select(d => d.SerialNumber));
        }

        [Fact]
        public void StateReportReadsEachMeterAndIsSavedAsASpreadsheet()
        {
            cGroup.ExchangeMode = 1;
            cGroup.AddNewObject("O");
            cGroup.Network.Objects[0].Address = 1;
            // Address 9 has no meter: its row stays empty.
            foreach (cGroup.DEVICE d in new[] { Device("SimMeter1F", 3), Device("SimMeter3F", 7), Device("SimMeter3F", 9) })
                cGroup.AddNewDeviceEx(0, d);
            // The existing object 0 now holds three devices, at addresses 3, 7 and 9.
            form.FillFields(0, fReport.EXIST_OBJECT_STATE_REPORT);
            Call("btnRead_Click");

            // As the export button starts the save once a file is picked.
            string file = Path.Combine(dir, "state.xml");
            // The form's process flags are set to the values the export path expects before
            // saving.
            Set("SaveProcess", true);
            Set("StopProcess", false);
            Assert.True((bool)Call("SaveCEReportToFile", file, "O"));
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            string[][] rows = XDocument.Load(file).Descendants(ss + "Row").Skip(2)
                .Select(r => r.Elements(ss + "Cell").Select(c => c.Value).ToArray()).ToArray();
            Assert.Equal(new[] { "3", "7", "9" }, rows.Select(r => r[0]));
            for (int i = 0; i < 2; i++)
            {
                // Serial number as identified, the meter's clock, the energy of T1..T4 adding up to the total.
                Assert.Equal(cGroup.Network.Objects[0].Devices[i].SerialNumber, rows[i][2]);
                Assert.NotEqual("", rows[i][3]);
                // Cells 4 to 8 are the total and the four tariffs, written with the invariant
                // decimal point.
                double[] e = rows[i].Skip(4).Take(5).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                Assert.True(e[0] > 0);
                // The four tariffs add up to the total, within 0.01.
                Assert.InRange(e[1] + e[2] + e[3] + e[4] - e[0], -0.01, 0.01);
                // The default zones: T1 from 7 to 23 h, T2 at night.
                Assert.Equal(new[] { "07:00-23:00", "23:00-07:00", "", "" }, rows[i].Skip(9));
            }
            // The row for address 9 is empty after its first two cells.
            Assert.All(rows[2].Skip(2), v => Assert.Equal("", v));
            // The device that did not answer has exchange state 3, the same value a failed request
            // sets elsewhere.
            Assert.Equal(3, cGroup.Network.Objects[0].Devices[2].ExchangeState);
        }

    }
}

/*
 * Sends requests through cMain.ExecuteRequest to a simulated meter reached through TestNetwork.
 * The constructor builds the network in a temporary folder, makes a device active and sets up its
 * line; the tests then connect, load a configuration, journal or data structure, and run requests
 * that fill or write it. Dispose frees the modules, removes the monitor callback, drains any
 * queued monitor packages, clears the device parameters and resets the network, then restores the
 * statics so later tests start clean.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using AdminTools;
using Xunit;

namespace AdminTools.Tests
{
    /// <summary>
    /// Requests to a simulated three-phase meter (version SM3F-02 at object 1, address 5) through
    /// the device module, protocol and channel, as the pages send them.
    /// </summary>
    public class cMainTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "cMainTests_" + Guid.NewGuid().ToString("N"));
        readonly cGroup.MODULE_SETTING active = cGroup.ActiveModule;
        readonly string settingFolder = cMain.SETTING_FOLDER;

        public cMainTests()
        {
            TestNetwork.OnMeter(dir);
            TestNetwork.Activate(1, 1);
            TestNetwork.UseLine();
        }

        public void Dispose()
        {
            TestNetwork.FreeModules();
            cSetting.SetExchangeMonitorCallBack(cConst.DLL_TYPE_COMMCHANN, null);
            cMain.ExchangeMonitorActive = false;
            // Drains packages still queued so none remain for later code.
            cMain.GetMonitorPackages();
            cMain.ClearDeviceParameters();
            cGroup.ResetNetwork();
            cGroup.ActiveModule = active;
            cMain.SETTING_FOLDER = settingFolder;
            cSetting.MeterFolder = "";
            cMain.RequestType = 0;
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        /// <summary>
        /// Returns a reference into cMain.Config, so callers can change Value and State in place.
        /// It searches every group for the ID and throws ArgumentException when no parameter has
        /// it.
        /// </summary>
        static ref cMain.CONFIG_PARAMETER Param(int id)
        {
            for (int g = 0; g < cMain.Config.Group.Length; g++)
                for (int i = 0; i < cMain.Config.Group[g].Parameter.Length; i++)
                    if (cMain.Config.Group[g].Parameter[i].ID == id) return ref cMain.Config.Group[g].Parameter[i];
            throw new ArgumentException();
        }

        [Fact]
        public void ConfigurationWrittenToTheMeterIsReadBack()
        {
            TestNetwork.Connect();
            // A result of 0 means the configuration structure loaded.
            Assert.Equal(0, cMain.LoadConfigStruct(302, 1));
            cMain.ExecuteRequest(13, false);
            Assert.Equal("", cMain.DeviceDesc.ErrorDescription);
            Assert.Equal("1", Param(3).Value[0].Value);
            // F2 formats with the current culture, so the comparison holds whatever the decimal
            // separator is.
            Assert.Equal((15.0).ToString("F2"), Param(7).Value[0].Value);

            // Marked parameters are written (a session is opened with the device's password).
            Param(3).Value[0].Value = "40";
            Param(7).Value[0].Value = (2.5).ToString("F2");
            // Only parameters marked ON are written, and each one written successfully goes back
            // to OFF.
            Param(3).State = Param(7).State = (byte)cMain.ConfigStateEnum.CONFIG_STATE_ON;
            cMain.ExecuteRequest(12, false);
            Assert.Equal("", cMain.DeviceDesc.ErrorDescription);
            Assert.Equal((byte)cMain.ConfigStateEnum.CONFIG_STATE_OFF, Param(3).State);

            // A value the meter refuses stops the write there and names the parameter.
            Param(1).Value[0].Value = "a name far too long for it";
            Param(1).State = Param(3).State = (byte)cMain.ConfigStateEnum.CONFIG_STATE_ON;
            cMain.ExecuteRequest(12, false);
            Assert.NotEqual("", cMain.DeviceDesc.ErrorDescription);
            // The error position is group 0, entry 0. Parameter 3, marked after parameter 1, keeps
            // its ON state.
            Assert.Equal(new[] { 0, 0 }, cMain.MasterWorkConfigParameterError);
            Assert.Equal((byte)cMain.ConfigStateEnum.CONFIG_STATE_ON, Param(3).State);

            // Reloading the structure drops the values typed above, so the values checked next
            // come from the meter.
            Assert.Equal(0, cMain.LoadConfigStruct(302, 1));
            Param(3).State = Param(7).State = Param(1).State = (byte)cMain.ConfigStateEnum.CONFIG_STATE_ON;
            cMain.ExecuteRequest(11, false);
            Assert.Equal("40", Param(3).Value[0].Value);
            Assert.Equal((2.5).ToString("F2"), Param(7).Value[0].Value);
            // The refused name was never stored, so the meter still reports its own.
            Assert.Equal("SM3F", Param(1).Value[0].Value);

            // The meter's journal tells of the session and the changes.
            Assert.Equal(0, cMain.LoadJournalStruct(302, 2));
            cMain.ExecuteRequest(24, false);
            // The journal holds exactly two configuration changes.
            Assert.Contains(cMain.Journal.Record, r => r.Description == "Session opened");
            Assert.Equal(2, cMain.Journal.Record.Count(r => r.Description == "Configuration changed"));
        }

        [Fact]
        public void ARequestWithoutAConnectionFailsAndMarksTheDevice()
        {
            cMain.ExecuteRequest(1, false);
            // Without a connection, the request fails with the text of error 401, sets the
            // device's exchange state to 3 and leaves its serial number empty.
            Assert.Equal(cSetting.GetError(401), cMain.DeviceDesc.ErrorDescription);
            Assert.Equal(3, cGroup.Network.Objects[0].Devices[0].ExchangeState);
            Assert.Equal("", cGroup.Network.Objects[0].Devices[0].SerialNumber);

            // Connected, the same request identifies the meter.
            TestNetwork.Connect();
            cMain.ExecuteRequest(1, false);
            Assert.Equal("3F00100005", cGroup.Network.Objects[0].Devices[0].SerialNumber);
            Assert.Equal(1, cGroup.Network.Objects[0].Devices[0].ExchangeState);
        }

        [Fact]
        public void ExchangeMonitorGetsEachPackage()
        {
            TestNetwork.Connect();
            cMain.ExchangeMonitorActive = true;
            cSetting.SetExchangeMonitorCallBack(cConst.DLL_TYPE_COMMCHANN, cMain.fMonitorCallBack);
            // This first call empties the queue, so the next call returns only the packages of
            // this request.
            cMain.GetMonitorPackages();
            cMain.ExecuteRequest(1, false);
            cMain.MONITOR_PACKAGE[] p = cMain.GetMonitorPackages();
            // Exactly one package has action 3 and is taken as the sent one; exactly one has
            // action 4 and is taken as the received one.
            cMain.MONITOR_PACKAGE sent = p.Single(x => x.Action == 3), received = p.Single(x => x.Action == 4);
            Assert.Equal("SimChannel", sent.ModuleName);
            Assert.Equal(0x68, sent.Value[0]);
            Assert.Contains("3F00100005", Encoding.UTF8.GetString(received.Value));
        }

        [Fact]
        public void MeasuredDataComeFromTheMetersReadings()
        {
            TestNetwork.Connect();
            Assert.Equal(0, cMain.LoadDataStruct(302, 1));
            // Daily readings and consumption of ten past days, every channel and tariff.
            cMain.Data.ExecuteType = 0;
            // Days -11 through -2 inclusive make the 10 daily records checked below.
            cMain.Data.StartDT = DateTime.Today.AddDays(-11);
            cMain.Data.EndDT = DateTime.Today.AddDays(-2);
            cMain.Data.PeriodType = 2;
            cMain.ExecuteRequest(19, false);
            cMain.DATA_RECORD[] readings = cMain.Data.Record;
            // Switching the value type to consumption makes each record the difference of two
            // consecutive readings.
            cMain.Data.ValueType = 1;
            cMain.ExecuteRequest(19, false);
            cMain.DATA_RECORD[] consumption = cMain.Data.Record;
            Assert.Equal(10, readings.Length);
            // In each record, the tariff values come first, then the total at TariffCount-1, then
            // the reactive value at TariffCount.
            int total = cMain.Data.TariffCount - 1, reactive = cMain.Data.TariffCount;
            // The loop stops one record early because each step compares a record with the next.
            for (int i = 0; i + 1 < readings.Length; i++)
            {
                Assert.Equal(readings[i].DT.AddDays(1), readings[i + 1].DT);
                Assert.Equal(readings[i + 1].Value[total] - readings[i].Value[total], consumption[i].Value[total], 0.01);
                Assert.True(readings[i].Value[total] < readings[i + 1].Value[total]);
                Assert.Equal(readings[i].Value[total], readings[i].Value.Take(total).Sum(), 0.01);
                Assert.True(readings[i].Value[reactive] < readings[i].Value[0]);
            }

            // Export goes to the data storage in use, a record a line.
            cMain.ExecuteRequest(22, false);
            // With no storage connected, the export fails with the text of error 7.
            Assert.Equal(cSetting.GetError(7), cMain.DeviceDesc.ErrorDescription);
            cSetting.FillDllList(cConst.DLL_TYPE_STORAGE);
            // Storage ID 3 writes into an Archive folder in the temporary directory, given as a
            // Folder= line in its setting bytes.
            cGroup.Network.Storage = new[] { new cGroup.MODULE_SETTING { ID = 3, TypeDescription = "SimStorage", Caption = "S",
                Setting = Encoding.UTF8.GetBytes("Folder=" + Path.Combine(dir, "Archive") + "\n") } };
            cMain.ChangeActiveStorage(3, -1);
            cGroup.ActiveModule.StorageID = 3;
            // The storage module is connected before the export is repeated.
            Assert.Equal(cConst.RES_OK, cSetting.SetConnection(cConst.CONNECTION_SET_ACTION_CONNECT, cConst.DLL_TYPE_STORAGE, false, true, IntPtr.Zero));
            cMain.ExecuteRequest(22, false);
            Assert.Equal("", cMain.DeviceDesc.ErrorDescription);
            // One file is written, with one line per consumption record.
            Assert.Equal(consumption.Length, File.ReadAllLines(Directory.GetFiles(Path.Combine(dir, "Archive")).Single()).Length);
            cSetting.FreeDll(cConst.DLL_TYPE_STORAGE, cConst.DLL_ACTIVE_INDEX_MAIN);
        }
    }
}

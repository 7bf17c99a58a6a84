using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SoltaRio.Data;
using SoltaRio.Stubs;
using SoltaRio.UI;
using SoltaRio.Util;
using Xunit;

namespace SoltaRio.Tests
{
    /// <summary>
    /// The jobs of FrmTerminalSetting, FrmWriteNetwork, FrmVerifyNetwork, FrmWriteSetting and
    /// FrmReadSetting, through each screen's own methods on a temporary project; the click
    /// handlers only add the input checks and message boxes around them. The jobs use
    /// ClsProgram's family manager, so the class is in the ClsConfig collection and talks to a
    /// stand-in of its own (OwnDevice).
    /// </summary>
    [Collection("ClsConfig")]
    public class TerminalNetworkTransferTests : IClassFixture<TerminalNetworkTransferTests.OwnDevice>, IDisposable
    {
        /// <summary>
        /// A control-unit stand-in with DeviceConfig.xml on a loopback address apart from
        /// DeviceFixture's, for the classes that cannot join the device collection.
        /// </summary>
        public class OwnDevice : StandInFixture
        {
            public static readonly string IPAddress = LoopbackAddress(2);

            public OwnDevice() : base(IPAddress)
            {
            }
        }

        private static readonly string C_IP = OwnDevice.IPAddress;
        private const string C_PASSWORD = DeviceFixture.SettingPassword;

        private readonly string mProjectDir;

        public TerminalNetworkTransferTests()
        {
            // As ClsProgram.Main, FrmTop and FrmFamilyList do before a family's setting menu opens.
            ClsConfig.AppDirPath = Path.GetDirectoryName(new Uri(typeof(ClsConfig).Assembly.CodeBase).LocalPath);
            ClsConfig.Language = "en";
            ClsConfig.MaxFamilyCount = Properties.Settings.Default.MaxFamilyCount;
            ClsProgram.gModelMgr = new ClsModelManager();
            ClsProgram.gModelMgr.ReadModelFile();
            ClsProgram.gModelMgr.ReadModelInfoFile();

            mProjectDir = Path.Combine(Path.GetTempPath(), "SoltaRioTransfer_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mProjectDir);
            ClsProgram.gFmlManager = new ClsFamilyManager();
            ClsProgram.gFmlManager.ProjectDirPath = mProjectDir;
            ClsProgram.gFmlManager.ReadFamilyList();
            Assert.True(ClsProgram.gFmlManager.AddFamily(new ClsFamilyData { Id = 1, Name = "FamA" }));
            Assert.True(ClsProgram.gFmlManager.AddFamily(new ClsFamilyData { Id = 2, Name = "FamB" }));
            SelectFamily("FamA");
        }

        public void Dispose()
        {
            Directory.Delete(mProjectDir, true);
        }

        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType()
                         .GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                         .Invoke(target, args);
        }

        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType()
                            .GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)
                            .GetValue(target);
        }

        private static void SelectFamily(string name)
        {
            ClsProgram.gFmlManager.SelectedFamily = ClsProgram.gFmlManager.GetFamilyDataByName(name);
            ClsProgram.gFmlManager.ReadTerminalConfig_All();
        }

        /// <summary>
        /// The selected family gets the parent at the stand-in's address with an EMU4-VA2 and an
        /// EMU4-AX4 (the stand-in holds an EMU4-A2 in the second place), a child at Modbus address 2
        /// (the stand-in's child) and one at 3 (none there).
        /// </summary>
        private static void SetTerminals()
        {
            ClsSettingData config = ClsProgram.gFmlManager.TerminalConfig;
            ClsConfigData parent = config.ParentTerminal;
            parent.ExtensionUnit1 = new ClsUnitData { Model = "EMU4-VA2", Name = "Feeder" };
            parent.ExtensionUnit2 = new ClsUnitData { Model = "EMU4-AX4", Name = "Pumps" };
            parent.Modbus.Address = ClsModbusData.ParentID_HasChild;
            parent.Ethernet.IPAddress = C_IP;
            parent.Ethernet.SubnetMask = "255.0.0.0";
            for (int oid = 2; oid <= 3; oid++)
            {
                var child = new ClsConfigData { OID = oid, ID = oid };
                child.MainUnit.Model = ClsConfig.ControlUnitModelName;
                child.MainUnit.Name = "Child" + oid;
                child.Modbus.Address = oid;
                child.Ethernet.IPAddress = "127.0.3." + oid;
                child.Ethernet.SubnetMask = "255.0.0.0";
                config.AddTerminal(child);
            }
            ClsProgram.gFmlManager.WriteTerminalConfig_All();
        }

        [Fact]
        public void TerminalSetting_SavesUnitsAndAddresses_AndShowsThemWhenReopened()
        {
            using (var frm = new FrmTerminalSetting())
            {
                frm.Show();
                Field<ComboBox>(frm, "cmbExUnit1").SelectedItem = "EMU4-VA2";
                Field<TextBox>(frm, "txtExUnit1Name").Text = " Feeder ";
                Field<TextBox>(frm, "txtIPAddress").Text = "198.51.100.10";
                Field<TextBox>(frm, "txtSubnetMask").Text = "255.255.255.0";
                Assert.True((bool)Call(frm, "Register"));

                // Add selects the new child.
                Call(frm, "btnAddTerminal_Click", null, EventArgs.Empty);
                Field<TextBox>(frm, "txtMainUnitName").Text = "Child";
                Field<TextBox>(frm, "txtIPAddress").Text = "198.51.100.11";
                Field<TextBox>(frm, "txtSubnetMask").Text = "255.255.255.0";
                Field<TextBox>(frm, "txtDefaultGateway").Text = "198.51.100.1";
                Field<NumericUpDown>(frm, "nudSlaveAddress").Value = 5;
                Assert.True((bool)Call(frm, "Register"));
            }

            Assert.Contains("<Model>EMU4-VA2</Model>", File.ReadAllText(ClsProgram.gFmlManager.TerminalConfigPath));
            Assert.Contains("<IPAddress>198.51.100.11</IPAddress>", File.ReadAllText(ClsProgram.gFmlManager.NetworkConfigPath));

            SelectFamily("FamA");
            using (var frm = new FrmTerminalSetting())
            {
                frm.Show();
                var tree = Field<TreeView>(frm, "tvTerminal");
                Assert.Single(tree.Nodes[0].Nodes);
                Assert.Equal("EMU4-VA2", Field<ComboBox>(frm, "cmbExUnit1").SelectedItem);
                Assert.Equal("Feeder", Field<TextBox>(frm, "txtExUnit1Name").Text);
                Assert.Equal("198.51.100.10", Field<TextBox>(frm, "txtIPAddress").Text);

                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                Assert.Equal("Child", Field<TextBox>(frm, "txtMainUnitName").Text);
                Assert.Equal("198.51.100.11", Field<TextBox>(frm, "txtIPAddress").Text);
                Assert.Equal("198.51.100.1", Field<TextBox>(frm, "txtDefaultGateway").Text);
                Assert.Equal(5, Field<NumericUpDown>(frm, "nudSlaveAddress").Value);
            }
        }

        [Fact]
        public void TerminalSetting_AddressChecks()
        {
            SetTerminals();
            using (var frm = new FrmTerminalSetting())
            {
                frm.Show();
                Func<string, bool> ip = s => (bool)Call(frm, "ChkIPAddress", s);
                Func<string, bool> mask = s => (bool)Call(frm, "ChkSubnetMask", s);
                Func<string, bool> gateway = s => (bool)Call(frm, "ChkDefaultGateway", s);

                Assert.True(ip("198.51.100.10"));
                // This network, loopback, multicast and above, broadcast host, not an address.
                Assert.False(ip("0.1.2.3"));
                Assert.False(ip("127.0.0.5"));
                Assert.False(ip("224.0.0.1"));
                Assert.False(ip("198.51.100.255"));
                Assert.False(ip("198.51.100"));

                Assert.True(mask("255.255.255.0"));
                Assert.True(mask("255.255.255.252"));
                // Not contiguous, /31, /32, all zero.
                Assert.False(mask("255.0.255.0"));
                Assert.False(mask("255.255.255.254"));
                Assert.False(mask("255.255.255.255"));
                Assert.False(mask("0.0.0.0"));

                // The gateway may be left blank.
                Assert.True(gateway(""));
                Assert.True(gateway("198.51.100.1"));
                Assert.False(gateway("198.51.100.255"));
                Assert.False(gateway("0.0.0.0"));

                // A terminal keeps its own Modbus address; another's is refused.
                Assert.True((bool)Call(frm, "ChkDuplicateSlaveAddress", 2, 2));
                Assert.False((bool)Call(frm, "ChkDuplicateSlaveAddress", 2, 3));
            }
        }

        [Fact]
        public void WriteNetwork_WritesTheParentsSettings_AndReadsThemBack()
        {
            SetTerminals();
            using (var frm = new FrmWriteNetwork())
            {
                frm.Show();
                var grid = Field<DataGridView>(frm, "grdItem");

                // The parent is selected first; the write reconnects to its (same) address.
                string message = SoltaRio.Resource.Application.ID021603;
                var args = new object[] { C_IP, C_PASSWORD, message };
                Assert.True((bool)Call(frm, "writeNetwork", args));
                Assert.Equal(SoltaRio.Resource.Application.ID021603, args[2]);

                Assert.True((bool)Call(frm, "readNetwork", C_IP, C_PASSWORD));
                Assert.Equal(new object[] { C_IP, "255.0.0.0", "", 0, "38400", "Even", "1" },
                             grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value).ToArray());
            }
        }

        [Fact]
        public void WriteNetwork_NewAddressInAnotherNetwork_IsNotReconnected()
        {
            SetTerminals();
            using (var frm = new FrmWriteNetwork())
            {
                frm.Show();
                var local = System.Net.IPAddress.Parse("192.168.1.2");
                var mask = System.Net.IPAddress.Parse("255.255.255.0");

                // Parent at C_IP with mask 255.0.0.0: another network than 192.168.1.0/24.
                Assert.False((bool)Call(frm, "checkSameNetworkAddress", local, mask));
                ClsProgram.gFmlManager.TerminalConfig.ParentTerminal.Ethernet.IPAddress = "192.168.1.20";
                ClsProgram.gFmlManager.TerminalConfig.ParentTerminal.Ethernet.SubnetMask = "255.255.255.0";
                Assert.True((bool)Call(frm, "checkSameNetworkAddress", local, mask));
            }
        }

        [Fact]
        public void VerifyNetwork_ShowsOkMismatchAndDisconnected()
        {
            SetTerminals();
            using (var frm = new FrmVerifyNetwork())
            {
                frm.ModelCode = new ClsModelCodeFile().Read(ClsConfig.ClsModelCodeFile.FilePath);
                frm.Show();

                Assert.True((bool)Call(frm, "confirmResult", C_IP, C_PASSWORD));

                List<ClsConfigData> terminals = ClsProgram.gFmlManager.TerminalConfig.TerminalList;
                Assert.Equal(new[]
                {
                    ClsConfigData.E_VERIFICATION_RESULT.Mismatch,
                    ClsConfigData.E_VERIFICATION_RESULT.OK,
                    ClsConfigData.E_VERIFICATION_RESULT.Disconnected
                }, terminals.Select(t => t.VerificationResult).ToArray());

                // The parent's rows: set model against the model found at each place.
                var grid = Field<DataGridView>(frm, "grdItem");
                Assert.Equal(new object[] { "EMU4-CNT-MB", "EMU4-VA2", "EMU4-A2", "" },
                             grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value).ToArray());
            }
        }

        [Fact]
        public void WriteSettings_ThenReadIntoAnotherFamily_GivesTheSameConfiguration()
        {
            SetTerminals();
            // An interlock output on the parent: DY1 on while the feeder's current is above 10.5 A.
            var condition = new ClsExpressionData { ID = 2, ExpressionType = ClsExpressionData.E_EXPRESSION_TYPE.Condition };
            condition.Element1.ElementType = ClsExpressionElementData.E_ELEMENT_TYPE.Measure;
            condition.Element1.MeasureElement = new ClsMeasureElementData
            {
                TerminalOID = 1, UnitIdx = UnitIdxEnum.ExtensionUnit1, CircuitIdx = CircuitIdxEnum.A, MeasureItemID = 1
            };
            condition.Operator = ClsExpressionData.E_EXPRESSION_OPERATOR.Gt;
            condition.Element2.ElementType = ClsExpressionElementData.E_ELEMENT_TYPE.Float;
            condition.Element2.FloatElement = 10.5M;
            var output = new ClsContactOutputData { OutputID = 1, Name = "Fan", Delay = 5, Delay_OFF = 3 };
            output.ExpressionList.Add(new ClsExpressionData
            {
                ID = 1, ExpressionType = ClsExpressionData.E_EXPRESSION_TYPE.LogicalOperator,
                LogicalOperator = ClsExpressionData.E_LOGICAL_OPERATOR.And
            });
            output.ExpressionList.Add(condition);
            ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.UpdateContactOutput(1, output);
            ClsProgram.gFmlManager.WriteContactOutputConfig();

            // FrmWriteSetting's button: setting mode, the records and the three files, release.
            using (var frm = new FrmWriteSetting())
            using (var dialog = new ClsProcessDialog())
            {
                frm.Show();
                var houseCom = new ClsHouseCom(Field<Label>(frm, "lblIPAddress").Text);
                var switchMode = new ClsSwitchMode(frm, houseCom);
                int mode = -1;
                houseCom.EstablishConnection();
                try
                {
                    Assert.True(switchMode.SwitchMode(C_PASSWORD, false, ref mode, dialog));
                    Assert.True((bool)Call(frm, "WriteSettingData", houseCom, C_PASSWORD, ControlTypeEnum.Interlock, dialog));
                    Assert.True(switchMode.ReleaseSettingMode(C_PASSWORD, dialog));
                }
                finally
                {
                    houseCom.CloseConnection();
                }
                Assert.True(switchMode.SwitchRunMode(C_PASSWORD, mode));
            }

            // FrmReadSetting's button, into FamB: download, release, check, store, reload.
            SelectFamily("FamB");
            using (var frm = new FrmReadSetting())
            using (var dialog = new ClsProcessDialog())
            {
                frm.Show();
                var houseCom = new ClsHouseCom(C_IP);
                var switchMode = new ClsSwitchMode(frm, houseCom);
                int mode = -1;
                houseCom.EstablishConnection();
                try
                {
                    Assert.True(switchMode.SwitchMode(C_PASSWORD, false, ref mode, dialog));
                    Assert.True((bool)Call(frm, "GetSettingData", houseCom, C_PASSWORD, dialog));
                    Assert.True(switchMode.ReleaseSettingMode(C_PASSWORD, dialog));
                }
                finally
                {
                    houseCom.CloseConnection();
                }
                Assert.True((bool)Call(frm, "ReadSettingData", C_PASSWORD, dialog));
                Assert.True((bool)Call(frm, "ReadSettingDataCopy", C_PASSWORD, dialog));
                Assert.True((bool)Call(frm, "ReadAllFiles", dialog));
                Assert.True(switchMode.SwitchRunMode(C_PASSWORD, mode));
            }

            foreach (string file in new[] { "TerminalConfig.xml", "NetworkConfig.xml", "ControlConfig.xml" })
            {
                Assert.Equal(File.ReadAllText(Path.Combine(mProjectDir, "FamA", file)),
                             File.ReadAllText(Path.Combine(mProjectDir, "FamB", file)));
            }
            ClsSettingData read = ClsProgram.gFmlManager.TerminalConfig;
            Assert.Equal(3, read.TerminalList.Count);
            Assert.Equal("EMU4-VA2", read.ParentTerminal.ExtensionUnit1.Model);
            Assert.Equal("Fan", read.ContactOutputConfig.SearchContactOutput(1, 1).Name);
        }

        [Fact]
        public void WrongPassword_IsRefusedWithItsMessage()
        {
            var houseCom = new ClsHouseCom(C_IP);
            string networkError = string.Empty;
            string downloadError = string.Empty;
            byte[] data = null;
            houseCom.EstablishConnection();
            try
            {
                // Network read (FrmWriteNetwork, FrmVerifyNetwork) and setting download (FrmReadSetting).
                houseCom.ReadNetWorkInfo("9999", ref networkError, ref data);
                Assert.False(houseCom.SettingFileDownload(0, ref data, "9999", ref downloadError));
            }
            finally
            {
                houseCom.CloseConnection();
            }

            Assert.Equal(ClsHouseCom.C_ERR_INCORRECT_PASSWORD, networkError);
            Assert.Equal(ClsHouseCom.C_ERR_INCORRECT_PASSWORD, downloadError);
            Assert.Equal(string.Format(SoltaRio.Resource.Application.ID029903, "1000"),
                         ClsHouseCom.GetErrorMessage(downloadError, null, false));
        }
    }
}

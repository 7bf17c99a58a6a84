/*
 * Runs the terminal, network and transfer screens against a fresh temporary project that holds two
 * families, FamA and FamB, and against a control unit fixture on a loopback address of its own.
 * The constructor loads the model files, creates both families and selects FamA. SetTerminals
 * gives the selected family a parent at the fixture's address and two children, then saves them,
 * so the write, verify and read jobs have something to send and compare. The tests click handlers,
 * or call the private methods behind them, catch boxes with WhenShown or ClickWithPassword, and
 * then check the saved XML files or the manager's in-memory configuration. Writing FamA to the
 * unit and reading it back into FamB checks that a round trip leaves all three configuration files
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SoltaRio.Data;
using SoltaRio.Stubs;
using SoltaRio.UI;
using SoltaRio.Util;
using Xunit;
using static SoltaRio.Tests.FormDriver;
using Text = SoltaRio.Resource.Application;

namespace SoltaRio.Tests
{
    /// <summary>
    /// The jobs of FrmTerminalSetting, FrmWriteNetwork, FrmVerifyNetwork, FrmWriteSetting and
    /// FrmReadSetting on a temporary project, through each screen's button handler; FrmWriteNetwork's
    /// refuse the stand-in's loopback address, so its job runs the methods they call. The jobs use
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
            /// <summary>
            /// Every address the tests use for the parent comes from here, through sIP.
            /// </summary>
            public static readonly string IPAddress = LoopbackAddress(2);

            /// <summary>
            /// xUnit creates this fixture once for the class (IClassFixture) and shares it among
            /// the class's tests.
            /// </summary>
            public OwnDevice() : base(IPAddress)
            {
            }
        }

        private static readonly string sIP = OwnDevice.IPAddress;
        private const string C_PASSWORD = DeviceFixture.SettingPassword;

        private readonly string mProjectDir;

        public TerminalNetworkTransferTests()
        {
            // As ClsProgram.Main, FrmTop and FrmFamilyList do before a family's setting menu opens.
            ClsConfig.AppDirPath = Path.GetDirectoryName(new Uri(typeof(ClsConfig).Assembly.CodeBase).LocalPath);
            ClsConfig.Language = "en";
            ClsConfig.MaxFamilyCount = Properties.Settings.Default.MaxFamilyCount;
            // The model manager is loaded before any family is read, in the same order as the
            // setting menu's startup steps.
            ClsProgram.gModelMgr = new ClsModelManager();
            ClsProgram.gModelMgr.ReadModelFile();
            ClsProgram.gModelMgr.ReadModelInfoFile();

            // A new folder for each test, so saved files never carry over from one test to the
            // next.
            mProjectDir = Path.Combine(Path.GetTempPath(), "SoltaRioTransfer_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mProjectDir);
            ClsProgram.gFmlManager = new ClsFamilyManager();
            ClsProgram.gFmlManager.ProjectDirPath = mProjectDir;
            ClsProgram.gFmlManager.ReadFamilyList();
            // The ids are given here: FamA is 1 and FamB is 2.
            Assert.True(ClsProgram.gFmlManager.AddFamily(new ClsFamilyData { Id = 1, Name = "FamA" }));
            Assert.True(ClsProgram.gFmlManager.AddFamily(new ClsFamilyData { Id = 2, Name = "FamB" }));
            // FamA is the selected family by default; tests that read into FamB select it
            // themselves.
            SelectFamily("FamA");
        }

        public void Dispose()
        {
            Directory.Delete(mProjectDir, true);
        }

        /// <summary>Selects a family and reads its files, as the family list does.</summary>
        private static void SelectFamily(string name)
        {
            // Selection is by name; ReadTerminalConfig_All then loads that family's files into
            // TerminalConfig.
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
            // Changes the manager's in-memory configuration, which the write at the end saves.
            ClsSettingData config = ClsProgram.gFmlManager.TerminalConfig;
            ClsConfigData parent = config.ParentTerminal;
            parent.ExtensionUnit1 = new ClsUnitData { Model = "EMU4-VA2", Name = "Feeder" };
            parent.ExtensionUnit2 = new ClsUnitData { Model = "EMU4-AX4", Name = "Pumps" };
            parent.Modbus.Address = ClsModbusData.ParentID_HasChild;
            parent.Ethernet.IPAddress = sIP;
            parent.Ethernet.SubnetMask = "255.0.0.0";
            // Two children, each with OID and ID equal to 2 and 3, and the control unit model as
            // main unit.
            for (int oid = 2; oid <= 3; oid++)
            {
                var child = new ClsConfigData { OID = oid, ID = oid };
                child.MainUnit.Model = ClsConfig.ControlUnitModelName;
                child.MainUnit.Name = "Child" + oid;
                // Address 2 is the unit's child; address 3 answers nothing, which verification
                // reports as Disconnected.
                child.Modbus.Address = oid;
                // Each child gets its own 127.0.3.x address, so no two terminals share one.
                child.Ethernet.IPAddress = "127.0.3." + oid;
                child.Ethernet.SubnetMask = "255.0.0.0";
                config.AddTerminal(child);
            }
            // Writes the configuration files, so the transfer jobs and the file comparisons find
            // them on disk.
            ClsProgram.gFmlManager.WriteTerminalConfig_All();
        }

        [Fact]
        public void TerminalSetting_SavesUnitsAndAddresses_AndShowsThemWhenReopened()
        {
            using (var frm = new FrmTerminalSetting())
            {
                frm.Show();
                // Each of the two Register clicks must end in exactly one box with text ID020715;
                // any other box, or a missing one, fails the assertion.
                Assert.Equal(new[] { Text.ID020715, Text.ID020715 }, WhenShown(() =>
                {
                    Field<ComboBox>(frm, "cmbExUnit1").SelectedItem = "EMU4-VA2";
                    // The spaces around the name are trimmed on save, as the reopened form's
                    // "Feeder" shows.
                    Field<TextBox>(frm, "txtExUnit1Name").Text = " Feeder ";
                    Field<TextBox>(frm, "txtIPAddress").Text = "198.51.100.10";
                    Field<TextBox>(frm, "txtSubnetMask").Text = "255.255.255.0";
                    // Registers the parent, selected when the form opens, with the new extension
                    // unit and network values.
                    Click(frm, "btnRegister_Click");

                    // Add selects the new child.
                    Click(frm, "btnAddTerminal_Click");
                    Field<TextBox>(frm, "txtMainUnitName").Text = "Child";
                    Field<TextBox>(frm, "txtIPAddress").Text = "198.51.100.11";
                    Field<TextBox>(frm, "txtSubnetMask").Text = "255.255.255.0";
                    Field<TextBox>(frm, "txtDefaultGateway").Text = "198.51.100.1";
                    Field<NumericUpDown>(frm, "nudSlaveAddress").Value = 5;
                    Click(frm, "btnRegister_Click");
                }));
            }

            // The model is saved in TerminalConfig.xml and the child's address in
            // NetworkConfig.xml, so the settings are split over two files.
            Assert.Contains("<Model>EMU4-VA2</Model>", File.ReadAllText(ClsProgram.gFmlManager.TerminalConfigPath));
            Assert.Contains("<IPAddress>198.51.100.11</IPAddress>", File.ReadAllText(ClsProgram.gFmlManager.NetworkConfigPath));

            // Re-reads FamA from its files, so the second form shows what was saved.
            SelectFamily("FamA");
            using (var frm = new FrmTerminalSetting())
            {
                frm.Show();
                var tree = Field<TreeView>(frm, "tvTerminal");
                // One child node sits under the parent node.
                Assert.Single(tree.Nodes[0].Nodes);
                Assert.Equal("EMU4-VA2", Field<ComboBox>(frm, "cmbExUnit1").SelectedItem);
                Assert.Equal("Feeder", Field<TextBox>(frm, "txtExUnit1Name").Text);
                Assert.Equal("198.51.100.10", Field<TextBox>(frm, "txtIPAddress").Text);

                // Selecting the child node loads the child's values into the fields.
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
                // Calls the named checker once for each value and requires the result ok from
                // every one.
                void Expect(bool ok, string check, params object[] values)
                {
                    Assert.All(values, v => Assert.Equal(ok, (bool)Call(frm, check, v)));
                }

                Expect(true, "ChkIPAddress", "198.51.100.10");
                // This network, loopback, multicast and above, broadcast host, not an address.
                Expect(false, "ChkIPAddress", "0.1.2.3", "127.0.0.5", "224.0.0.1", "198.51.100.255", "198.51.100");
                // The /24 and /30 masks both pass.
                Expect(true, "ChkSubnetMask", "255.255.255.0", "255.255.255.252");
                // Not contiguous, /31, /32, all zero.
                Expect(false, "ChkSubnetMask", "255.0.255.0", "255.255.255.254", "255.255.255.255", "0.0.0.0");
                // The gateway may be left blank.
                Expect(true, "ChkDefaultGateway", "", "198.51.100.1");
                Expect(false, "ChkDefaultGateway", "198.51.100.255", "0.0.0.0");

                // A terminal keeps its own Modbus address; another's is refused.
                Assert.True((bool)Call(frm, "ChkDuplicateSlaveAddress", 2, 2));
                // Changing the second argument from 2 to 3 turns the same address into a clash.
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
                // The parent is selected first; the write reconnects to its (same) address.
                var args = new object[] { sIP, C_PASSWORD, Text.ID021603 };
                // Neither call may show a box.
                Assert.Empty(WhenShown(() =>
                {
                    // Writes the parent's network settings to the unit at sIP.
                    Assert.True((bool)Call(frm, "writeNetwork", args));
                    // Reads them back into the grid that is checked below.
                    Assert.True((bool)Call(frm, "readNetwork", sIP, C_PASSWORD));
                }));
                Assert.Equal(Text.ID021603, args[2]);
                // The grid's third column must list the written address and mask, then a blank
                // gateway, then the remaining values in the grid's row order.
                Assert.Equal(new object[] { sIP, "255.0.0.0", "", 0, "38400", "Even", "1" },
                             Field<DataGridView>(frm, "grdItem").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value).ToArray());
            }
        }

        [Fact]
        public void WriteNetwork_NewAddressInAnotherNetwork_IsNotReconnected()
        {
            SetTerminals();
            using (var frm = new FrmWriteNetwork())
            {
                frm.Show();
                // An address and its /24 mask, passed to the method as its two arguments.
                object[] local = { System.Net.IPAddress.Parse("192.168.1.2"), System.Net.IPAddress.Parse("255.255.255.0") };

                // Parent at sIP with mask 255.0.0.0: another network than 192.168.1.0/24.
                Assert.False((bool)Call(frm, "checkSameNetworkAddress", local));
                // The method reads the parent's address from the manager when it is called, so
                // changing it here changes the result.
                ClsEthernetData ethernet = ClsProgram.gFmlManager.TerminalConfig.ParentTerminal.Ethernet;
                ethernet.IPAddress = "192.168.1.20";
                ethernet.SubnetMask = "255.255.255.0";
                Assert.True((bool)Call(frm, "checkSameNetworkAddress", local));
            }
        }

        [Fact]
        public void VerifyNetwork_ShowsOkMismatchAndDisconnected()
        {
            SetTerminals();
            using (var frm = new FrmVerifyNetwork())
            {
                // ModelCode is read from the model code file and set before Show.
                frm.ModelCode = new ClsModelCodeFile().Read(ClsConfig.ClsModelCodeFile.FilePath);
                frm.Show();
                // ClickWithPassword answers the password prompt and collects the boxes; a single
                // box with ID021802 ends the verify.
                Assert.Equal(new[] { Text.ID021802 }, ClickWithPassword(frm, C_PASSWORD, "btnVerifySettings_Click"));

                // One result per terminal, in list order: the parent is a mismatch because its
                // second place holds EMU4-A2, not EMU4-AX4; child 2 is OK; child 3 does not
                // answer. For the parent's grid rows, a blank model means the unit gave none for
                // that place.
                Assert.Equal(new[]
                {
                    ClsConfigData.E_VERIFICATION_RESULT.Mismatch,
                    ClsConfigData.E_VERIFICATION_RESULT.OK,
                    ClsConfigData.E_VERIFICATION_RESULT.Disconnected
                }, ClsProgram.gFmlManager.TerminalConfig.TerminalList.Select(t => t.VerificationResult).ToArray());

                // The parent's rows: set model against the model found at each place.
                Assert.Equal(new object[] { "EMU4-CNT-MB", "EMU4-VA2", "EMU4-A2", "" },
                             Field<DataGridView>(frm, "grdItem").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value).ToArray());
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
            // The output is number 1, with delays of 5 and 3 in Delay and Delay_OFF.
            var output = new ClsContactOutputData { OutputID = 1, Name = "Fan", Delay = 5, Delay_OFF = 3 };
            // The AND goes in first and the condition after it, in the order of the Add calls.
            output.ExpressionList.Add(new ClsExpressionData
            {
                ID = 1, ExpressionType = ClsExpressionData.E_EXPRESSION_TYPE.LogicalOperator,
                LogicalOperator = ClsExpressionData.E_LOGICAL_OPERATOR.And
            });
            output.ExpressionList.Add(condition);
            // Stores the output as number 1, then saves it so the write job finds it.
            ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.UpdateContactOutput(1, output);
            ClsProgram.gFmlManager.WriteContactOutputConfig();

            using (var frm = new FrmWriteSetting())
            {
                frm.Show();
                // A single box with ID021903 ends a successful write.
                Assert.Equal(new[] { Text.ID021903 }, ClickWithPassword(frm, C_PASSWORD, "btnWriteSettings_Click"));
            }

            // Into FamB, whose parent is given the same unit's address.
            SelectFamily("FamB");
            // FamB's parent points at the same unit, so the read job pulls in what FamA wrote.
            ClsProgram.gFmlManager.TerminalConfig.ParentTerminal.Ethernet.IPAddress = sIP;
            using (var frm = new FrmReadSetting())
            {
                frm.Show();
                // A single box with ID021309 ends a successful read.
                Assert.Equal(new[] { Text.ID021309 }, ClickWithPassword(frm, C_PASSWORD, "btnReadSettings_Click"));
            }

            // Each of FamB's three files must equal FamA's text exactly after the read.
            foreach (string file in new[] { "TerminalConfig.xml", "NetworkConfig.xml", "ControlConfig.xml" })
            {
                Assert.Equal(File.ReadAllText(Path.Combine(mProjectDir, "FamA", file)),
                             File.ReadAllText(Path.Combine(mProjectDir, "FamB", file)));
            }
            // The manager now holds FamB as read: three terminals, FamA's extension unit, and
            // output 1,1 named Fan.
            ClsSettingData read = ClsProgram.gFmlManager.TerminalConfig;
            Assert.Equal(3, read.TerminalList.Count);
            Assert.Equal("EMU4-VA2", read.ParentTerminal.ExtensionUnit1.Model);
            Assert.Equal("Fan", read.ContactOutputConfig.SearchContactOutput(1, 1).Name);
        }

        [Fact]
        public void WrongPassword_IsRefusedWithItsMessage()
        {
            SetTerminals();
            // The box expected for a refused password, with "1000" filled in.
            var refused = new[] { string.Format(Text.ID029903, "1000") };
            // Verify's network read (FrmWriteNetwork's read is the same call); the setting read's
            // switch to setting mode, before any download.
            using (var frm = new FrmVerifyNetwork())
            {
                frm.Show();
                // "9999" is not the fixture's password.
                Assert.Equal(refused, ClickWithPassword(frm, "9999", "btnVerifySettings_Click"));
                // No terminal got a result, so the refusal came before any terminal was verified.
                Assert.All(ClsProgram.gFmlManager.TerminalConfig.TerminalList,
                           t => Assert.Equal(ClsConfigData.E_VERIFICATION_RESULT.None, t.VerificationResult));
            }

            SelectFamily("FamB");
            ClsProgram.gFmlManager.TerminalConfig.ParentTerminal.Ethernet.IPAddress = sIP;
            // The text of FamB's terminal file before the read.
            string kept = File.ReadAllText(ClsProgram.gFmlManager.TerminalConfigPath);
            using (var frm = new FrmReadSetting())
            {
                frm.Show();
                Assert.Equal(refused, ClickWithPassword(frm, "9999", "btnReadSettings_Click"));
            }
            // The refused read left the file exactly as it was.
            Assert.Equal(kept, File.ReadAllText(ClsProgram.gFmlManager.TerminalConfigPath));
        }
    }
}

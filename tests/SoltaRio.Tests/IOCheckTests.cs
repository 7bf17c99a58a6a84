using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SoltaRio.Data;
using SoltaRio.Stubs;
using SoltaRio.UI;
using SoltaRio.Util;
using Xunit;
using static SoltaRio.Tests.FormDriver;
using Application = System.Windows.Forms.Application;
using Text = SoltaRio.Resource.Application;

namespace SoltaRio.Tests
{
    /// <summary>
    /// A control-unit stand-in of the I/O check tests' own, on a loopback address apart from the
    /// device collection's: these tests set the ClsProgram statics, so they run in the ClsConfig
    /// collection.
    /// </summary>
    public class IOCheckDeviceFixture : StandInFixture
    {
        public static readonly string IPAddress = LoopbackAddress(4);

        /// <summary>A loopback address where nothing listens.</summary>
        public static readonly string UnreachableAddress = LoopbackAddress(3);

        public IOCheckDeviceFixture() : base(IPAddress)
        {
        }
    }

    /// <summary>
    /// The I/O check jobs: the measured value monitor, the control monitor, the output tests opened
    /// from it and the run/stop switch, driven through the screens' own handlers against the
    /// stand-in (DeviceConfig.xml: parent with EMU4-VA2 and EMU4-A2, child at Modbus address 2).
    /// </summary>
    [Collection("ClsConfig")]
    public class IOCheckTests : IDisposable, IClassFixture<IOCheckDeviceFixture>
    {
        private static readonly string sIP = IOCheckDeviceFixture.IPAddress;
        private const int C_CHILD_ADDRESS = 2;
        private readonly string mProjectDir;
        private readonly SynchronizationContext mContext = SynchronizationContext.Current;

        /// <summary>
        /// Runs the monitors' await continuations on the test thread when PumpUntil drains it, as
        /// the program's UI thread does. (Mono's WindowsFormsSynchronizationContext posts to the
        /// thread that made the process's first control, which may be another test's thread.)
        /// </summary>
        private class PumpContext : SynchronizationContext
        {
            private readonly System.Collections.Concurrent.ConcurrentQueue<Action> mPosted = new System.Collections.Concurrent.ConcurrentQueue<Action>();

            public override void Post(SendOrPostCallback d, object state)
            {
                mPosted.Enqueue(() => d(state));
            }

            public void RunPosted()
            {
                Action action;
                while (mPosted.TryDequeue(out action))
                {
                    SetSynchronizationContext(this);
                    action();
                }
            }
        }

        private static readonly PumpContext sPump = new PumpContext();

        public IOCheckTests()
        {
            // As ClsProgram.Main, FrmTop and the family list's Settings button do.
            ClsConfig.AppDirPath = Path.GetDirectoryName(new Uri(typeof(ClsConfig).Assembly.CodeBase).LocalPath);
            ClsConfig.Language = "en";
            ClsConfig.MaxFamilyCount = Properties.Settings.Default.MaxFamilyCount;
            ClsConfig.ConnectTimeout = Properties.Settings.Default.ConnectTimeout;
            ClsConfig.ComTimeout = Properties.Settings.Default.ComTimeout;
            ClsConfig.MonitorWaitTime_C = 1;
            ClsConfig.MonitorWaitTime_M = 1;
            ClsProgram.gModelMgr = new ClsModelManager();
            ClsProgram.gModelMgr.ReadModelFile();
            ClsProgram.gModelMgr.ReadModelInfoFile();

            mProjectDir = Path.Combine(Path.GetTempPath(), "SoltaRioIOCheck_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mProjectDir);
            ClsProgram.gFmlManager = new ClsFamilyManager { ProjectDirPath = mProjectDir };
        }

        public void Dispose()
        {
            SynchronizationContext.SetSynchronizationContext(mContext);
            Directory.Delete(mProjectDir, true);
        }

        /// <summary>
        /// A family as the terminal screen saves it: the parent at parentIP with an EMU4-VA2 and an
        /// EMU4-A2, and a child at Modbus address 2.
        /// </summary>
        private static void SelectFamily(string parentIP)
        {
            ClsFamilyManager manager = ClsProgram.gFmlManager;
            manager.ReadFamilyList();
            var family = new ClsFamilyData { Id = 1, Name = "Line1" };
            Assert.True(manager.AddFamily(family));
            manager.SelectedFamily = family;
            manager.ReadTerminalConfig_All();

            ClsConfigData parent = manager.TerminalConfig.ParentTerminal;
            parent.Ethernet.IPAddress = parentIP;
            parent.ExtensionUnit1 = new ClsUnitData { Model = "EMU4-VA2", Name = "Feeder A" };
            parent.ExtensionUnit2 = new ClsUnitData { Model = "EMU4-A2", Name = "Feeder B" };
            manager.TerminalConfig.AddTerminal(new ClsConfigData
            {
                OID = 2,
                ID = 2,
                MainUnit = new ClsUnitData { Model = ClsConfig.ControlUnitModelName, Name = "Child unit" },
                Modbus = new ClsModbusData { Address = C_CHILD_ADDRESS },
                Ethernet = new ClsEthernetData { IPAddress = "127.0.4.20", SubnetMask = "255.255.255.0" },
            });
            manager.WriteTerminalConfig_All();
            manager.ReadTerminalConfig_All();
        }

        /// <summary>
        /// Calls a click handler of a screen with the test thread's context current (Mono puts its
        /// own back whenever a control is made).
        /// </summary>
        private static void ClickPumped(Form form, string handler)
        {
            SynchronizationContext.SetSynchronizationContext(sPump);
            Click(form, handler);
        }

        /// <summary>Runs the message loop until done() holds (the monitors poll on pool threads).</summary>
        private static void PumpUntil(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 20000, "timed out");
                sPump.RunPosted();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static void Write(int unitId, int addr, int value, bool dword = false)
        {
            var modbusCom = new ClsModbusCom(sIP);
            string errorCode = string.Empty;
            byte[] response = null;
            modbusCom.EstablishConnection();
            try
            {
                modbusCom.RegisterWrite(unitId, addr, dword ? 2 : 1, (byte)(dword ? 4 : 2), new[] { value }, dword ? typeof(int) : typeof(short), ref errorCode, ref response);
            }
            finally
            {
                modbusCom.CloseConnection();
            }
            Assert.Equal(string.Empty, errorCode);
        }

        private static void ChangeMode(byte mode)
        {
            var houseCom = new ClsHouseCom(sIP);
            string errorCode = string.Empty;
            houseCom.EstablishConnection();
            try
            {
                houseCom.ChangeMode(mode, "1111", ref errorCode);
            }
            finally
            {
                houseCom.CloseConnection();
            }
            Assert.Equal(string.Empty, errorCode);
        }

        private static string[] Column(DataGridView grid, int column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[column].Value ?? string.Empty).ToArray();
        }

        /// <summary>Start, one full poll of every terminal, Stop; returns the output value column.</summary>
        private static string[] MonitorOutputsOnce(FrmControlMonitor monitor)
        {
            var grid = Field<DataGridView>(monitor, "grdTerminal");
            foreach (DataGridViewRow row in grid.Rows)
            {
                row.Cells[3].Value = null;
            }
            ClickPumped(monitor, "btnMonitoring_Click");
            PumpUntil(() => grid.Rows[grid.Rows.Count - 1].Cells[3].Value != null);
            ClickPumped(monitor, "btnMonitoring_Click");
            PumpUntil(() => !Field<bool>(monitor, "mMonitoring") && Field<Button>(monitor, "btnMonitoring").Enabled);
            return Column(grid, 3);
        }

        /// <summary>
        /// Clicks the Test cell of a grid row and, in the output test dialog it opens, runs fill,
        /// types the password and clicks Output test; returns the texts of the message boxes that
        /// click shows.
        /// </summary>
        private static List<string> OutputTest(FrmControlMonitor monitor, int row, string password, Action<Form> fill)
        {
            List<string> texts = null;
            WhenShown(() => Call(monitor, "grdTerminal_CellContentClick", null, new DataGridViewCellEventArgs(4, row)), f =>
            {
                fill(f);
                Field<TextBox>(f, "txtPassword").Text = password;
                texts = WhenShown(() => Click(f, "btnOutputTest_Click"));
            });
            return texts;
        }

        [Fact]
        public void MeasuredValueMonitor_ShowsTheChosenUnitAndCircuit_WithMultipliersAndOnOff_UntilStopped()
        {
            SelectFamily(sIP);
            using (var monitor = new FrmMeasurePointMonitor())
            {
                monitor.Show();
                var grid = Field<DataGridView>(monitor, "grdItem");
                var status = Field<Label>(monitor, "lblStatus");
                Field<RadioButton>(monitor, "rdoUnit_Ex2").Checked = true;
                var circuit = Field<ComboBox>(monitor, "cmbEx2Circuit");

                Func<int, string[]> monitorCircuit = index =>
                {
                    circuit.SelectedIndex = index;
                    foreach (DataGridViewRow row in grid.Rows)
                    {
                        row.Cells[2].Value = null;
                    }
                    ClickPumped(monitor, "btnMonitoring_Click");
                    Assert.Equal(Text.ID013002, status.Text);
                    PumpUntil(() => !string.IsNullOrEmpty((string)grid.Rows[grid.Rows.Count - 1].Cells[2].Value));
                    ClickPumped(monitor, "btnMonitoring_Click");
                    PumpUntil(() => status.Text == Text.ID013003);
                    return Column(grid, 2);
                };

                // EMU4-A2 rows: current (10^-1), active power (10^-2), alarm; each shows a value.
                Assert.Equal(new[] { "1", "3", "5" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
                Assert.Equal(new[] { "12.3", "45.67", "ON" }, monitorCircuit(0));
                // Circuit B lies one circuit stride further, behind the whole EMU4-VA2 block.
                Assert.Equal(new[] { "8.7", "23.45", "OFF" }, monitorCircuit(1));
                Assert.Equal(Text.ID013021, Field<Button>(monitor, "btnMonitoring").Text);
                Assert.True(Field<Control>(monitor, "tvTerminal").Enabled);
            }
        }

        [Fact]
        public void ControlMonitor_ShowsModeRelaysAndAnalogOutputsOfEveryTerminal_UntilStopped()
        {
            SelectFamily(sIP);
            // Contact test word: DY1-3 mask in the high byte, their states in the low byte.
            Write(ClsModbusData.ParentID_Modbus, 523, 0x0705);
            Write(C_CHILD_ADDRESS, 523, 0x0702);
            Write(ClsModbusData.ParentID_Modbus, 1078, 0);
            Write(ClsModbusData.ParentID_Modbus, 1079, 12000, true);
            Write(C_CHILD_ADDRESS, 1078, 1);
            Write(C_CHILD_ADDRESS, 1079, 1250, true);
            ChangeMode(ClsHouseCom.C_STOP_MODE);
            try
            {
                using (var monitor = new FrmControlMonitor())
                {
                    monitor.Show();

                    Assert.Equal(new[] { "ON", "OFF", "ON", "12mA", "OFF", "ON", "OFF", "1.25V" }, MonitorOutputsOnce(monitor));
                    Assert.Equal(Text.ID012928, Field<Label>(monitor, "lblControlModeName").Text);
                    Assert.Equal(Text.ID012903, Field<Label>(monitor, "lblStatus").Text);
                }
            }
            finally
            {
                ChangeMode(ClsHouseCom.C_RUN_MODE);
            }
        }

        [Fact]
        public void OutputTests_OpenedFromTheMonitor_ForceAContactAndAnAnalogValue_SeenByTheMonitor()
        {
            SelectFamily(sIP);
            Write(C_CHILD_ADDRESS, 523, 0x0700);
            Write(ClsModbusData.ParentID_Modbus, 1078, 0);
            try
            {
                using (var monitor = new FrmControlMonitor())
                {
                    monitor.Show();

                    // Row 5: the child's DY2, set ON.
                    Assert.Equal(new[] { Text.ID023103 }, OutputTest(monitor, 5, "0000", f => Field<ComboBox>(Assert.IsType<FrmTestContactOutput>(f), "cmbOutputValue").SelectedIndex = 0));
                    // Row 3: the parent's analog output, in mA.
                    Assert.Equal(new[] { Text.ID023206 }, OutputTest(monitor, 3, "0000", f =>
                    {
                        Assert.Equal(Text.ID013206, Field<Label>(Assert.IsType<FrmTestAnalogOutput>(f), "lblOutputUnit").Text);
                        Field<TextBox>(f, "txtOutputValue").Text = "7.5";
                    }));

                    string[] values = MonitorOutputsOnce(monitor);
                    Assert.Equal("7.5mA", values[3]);
                    Assert.Equal(new[] { "OFF", "ON", "OFF" }, values.Skip(4).Take(3));
                    // The tests leave the unit stopped.
                    Assert.Equal(Text.ID012928, Field<Label>(monitor, "lblControlModeName").Text);
                }
            }
            finally
            {
                ChangeMode(ClsHouseCom.C_RUN_MODE);
            }
        }

        [Fact]
        public void ControlMonitor_RunStop_SwitchesTheUnit_AndShowsTheNewMode()
        {
            SelectFamily(sIP);
            using (var monitor = new FrmControlMonitor())
            {
                monitor.Show();
                var mode = Field<Label>(monitor, "lblControlModeName");

                // Choose in the dialog the monitor opens and answer its question Yes; a poll reads
                // the unit's mode back.
                Action<string, string, string> change = (choice, name, shown) =>
                {
                    string question = string.Format(Text.ID022003, name);
                    List<string> messages = null;
                    WhenShown(() => Click(monitor, "btnChangeControlMode_Click"), f =>
                    {
                        Field<RadioButton>(Assert.IsType<FrmChangeRunStop>(f), choice).Checked = true;
                        Field<TextBox>(f, "txtPassword").Text = "1111";
                        messages = WhenShown(() => Click(f, "btnChange_Click"), box => box.DialogResult = MessageText(box) == question ? DialogResult.Yes : DialogResult.OK);
                    });
                    Assert.Equal(new[] { question, string.Format(Text.ID022005, name) }, messages);
                    Assert.Equal(shown, mode.Text);
                    MonitorOutputsOnce(monitor);
                    Assert.Equal(shown, mode.Text);
                };
                change("rdoStop", Text.ID012014, Text.ID012928);
                change("rdoRun", Text.ID012013, Text.ID012927);
            }
        }

        [Fact]
        public void ContactOutputTest_WrongPassword_IsRefused_AndNothingIsWritten()
        {
            SelectFamily(sIP);
            Write(ClsModbusData.ParentID_Modbus, 523, 0x0700);
            using (var monitor = new FrmControlMonitor())
            {
                monitor.Show();

                // Row 0: the parent's DY1, ON preselected.
                Assert.Equal(new[] { string.Format(Text.ID029903, ClsHouseCom.C_ERR_INCORRECT_PASSWORD) }, OutputTest(monitor, 0, "9999", f => Assert.IsType<FrmTestContactOutput>(f)));
                Assert.Equal("OFF", MonitorOutputsOnce(monitor)[0]);
            }
        }

        [Fact]
        public void Monitors_UnreachableUnit_ShowTheCommunicationError_AndStayStopped()
        {
            SelectFamily(IOCheckDeviceFixture.UnreachableAddress);
            using (var monitor = new FrmMeasurePointMonitor())
            {
                monitor.Show();
                List<string> messages = WhenShown(() => ClickPumped(monitor, "btnMonitoring_Click"));

                Assert.Single(messages);
                Assert.StartsWith(Text.ID029901, messages[0]);
                Assert.False(Field<bool>(monitor, "mMonitoring"));
                Assert.Equal(Text.ID013003, Field<Label>(monitor, "lblStatus").Text);
            }
            using (var monitor = new FrmControlMonitor())
            {
                monitor.Show();
                List<string> messages = WhenShown(() => ClickPumped(monitor, "btnMonitoring_Click"));

                Assert.Single(messages);
                Assert.StartsWith(Text.ID029901, messages[0]);
                Assert.Equal(Text.ID012903, Field<Label>(monitor, "lblStatus").Text);
            }
        }

        [Fact]
        public void ClosingAMonitorWhileItRuns_IsRefusedWithAWarning_AndAllowedOnceStopped()
        {
            SelectFamily(sIP);
            using (var monitor = new FrmControlMonitor())
            {
                monitor.Show();
                ClickPumped(monitor, "btnMonitoring_Click");

                Assert.Equal(new[] { Text.ID022902 }, WhenShown(monitor.Close));
                Assert.True(monitor.Visible);

                ClickPumped(monitor, "btnMonitoring_Click");
                PumpUntil(() => !Field<bool>(monitor, "mMonitoring") && Field<Button>(monitor, "btnMonitoring").Enabled);
                monitor.Close();
                Assert.False(monitor.Visible);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SoltaRio.Data;
using SoltaRio.Stubs;
using SoltaRio.UI;
using SoltaRio.Util;
using Xunit;
using ApplicationMessage = SoltaRio.Resource.Application;

namespace SoltaRio.Tests
{
    /// <summary>
    /// The maintenance jobs (event log, clock, passwords, logging unit, IP search, firmware
    /// versions and update) through each screen's own methods on a temporary family whose parent
    /// is a stand-in of this class's own, so that changed passwords and firmware stay here. The
    /// jobs use ClsProgram's family manager and ClsConfig, hence the ClsConfig collection.
    /// </summary>
    [Collection("ClsConfig")]
    public class MaintenanceTests : IClassFixture<MaintenanceTests.OwnDevice>, IDisposable
    {
        /// <summary>
        /// A control-unit stand-in with DeviceConfig.xml on a loopback address of its own.
        /// </summary>
        public class OwnDevice : StandInFixture
        {
            public static readonly string IPAddress = LoopbackAddress(8);

            public OwnDevice() : base(IPAddress)
            {
            }
        }

        private static readonly string C_IP = OwnDevice.IPAddress;

        /// <summary>Nothing listens there: the stand-in's host part is 2 or more.</summary>
        private const string C_UNREACHABLE_IP = "127.0.8.1";

        private const string C_PASSWORD = DeviceFixture.SettingPassword;

        private readonly string mProjectDir;
        private readonly string mOutDir;

        public MaintenanceTests()
        {
            // As ClsProgram.Main, FrmTop and FrmFamilyList do before a family's maintenance menu opens.
            ClsConfig.AppDirPath = Path.GetDirectoryName(new Uri(typeof(ClsConfig).Assembly.CodeBase).LocalPath);
            ClsConfig.Language = "en";
            ClsConfig.MaxFamilyCount = Properties.Settings.Default.MaxFamilyCount;
            ClsConfig.ConnectTimeout = Properties.Settings.Default.ConnectTimeout;
            ClsConfig.ComTimeout = Properties.Settings.Default.ComTimeout;
            ClsConfig.FWUpTimeout = Properties.Settings.Default.FWUpTimeout;

            mProjectDir = Path.Combine(Path.GetTempPath(), "SoltaRioMaintenance_" + Guid.NewGuid().ToString("N"));
            mOutDir = Path.Combine(mProjectDir, "out");
            Directory.CreateDirectory(mOutDir);
            ClsProgram.gFmlManager = new ClsFamilyManager();
            ClsProgram.gFmlManager.ProjectDirPath = mProjectDir;
            ClsProgram.gFmlManager.ReadFamilyList();
            var family = new ClsFamilyData { Id = 1, Name = "Fam" };
            Assert.True(ClsProgram.gFmlManager.AddFamily(family));
            ClsProgram.gFmlManager.SelectedFamily = family;
            ClsProgram.gFmlManager.ReadTerminalConfig_All();

            // The parent at the stand-in, a child at Modbus address 2 (the stand-in's child) and
            // one at 3 (none there).
            ClsSettingData config = ClsProgram.gFmlManager.TerminalConfig;
            config.ParentTerminal.Modbus.Address = ClsModbusData.ParentID_HasChild;
            config.ParentTerminal.Ethernet.IPAddress = C_IP;
            for (int oid = 2; oid <= 3; oid++)
            {
                var child = new ClsConfigData { OID = oid, ID = oid };
                child.MainUnit.Model = ClsConfig.ControlUnitModelName;
                child.MainUnit.Name = "Child" + oid;
                child.Modbus.Address = oid;
                child.Ethernet.IPAddress = "127.0.9." + oid;
                config.AddTerminal(child);
            }
        }

        public void Dispose()
        {
            File.Delete(ClsConfig.ClsFirmwareFile.FilePath);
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

        /// <summary>
        /// Runs action and closes every message box it shows on this thread (a question is
        /// answered No); returns their texts.
        /// </summary>
        private static List<string> ShownMessages(Action action)
        {
            var messages = new List<string>();
            FieldInfo text = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
                                               .GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in System.Windows.Forms.Application.OpenForms.Cast<Form>()
                                 .Where(f => f.GetType() == text.DeclaringType && f.Visible && !f.InvokeRequired).ToList())
                    {
                        messages.Add((string)text.GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return messages;
        }

        /// <summary>
        /// Keeps this thread's messages flowing until the screen's worker thread has finished.
        /// </summary>
        private static void WaitWorker(Form frm)
        {
            DateTime limit = DateTime.Now.AddSeconds(60);
            while (Field<bool>(frm, "mThreading"))
            {
                Assert.True(DateTime.Now < limit);
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The firmware file as FrmFirmwareUpdate and ClsHouseCom read it: body length (4 bytes),
        /// CRC16 of the body (2), version (3), body; the body starts with the version too, which
        /// the stand-in takes for its version registers.
        /// </summary>
        private static void WriteFirmwareFile(byte major, byte minor, byte revision, int bodyLength)
        {
            byte[] body = new byte[bodyLength];
            for (int i = 3; i < bodyLength; i++)
            {
                body[i] = (byte)(i * 7);
            }
            body[0] = major;
            body[1] = minor;
            body[2] = revision;
            ushort crc = CRC16.ComputeChecksum(body);
            byte[] head = { (byte)(bodyLength >> 24), (byte)(bodyLength >> 16), (byte)(bodyLength >> 8), (byte)bodyLength,
                            (byte)(crc >> 8), (byte)crc, major, minor, revision };
            File.WriteAllBytes(ClsConfig.ClsFirmwareFile.FilePath, head.Concat(body).ToArray());
        }

        private static string[] ModeAndVersion()
        {
            var modbusCom = new ClsModbusCom(C_IP);
            string errorCode = null;
            byte[] mode = null;
            byte[] version = null;
            modbusCom.EstablishConnection();
            try
            {
                modbusCom.RegisterRead(ClsModbusData.ParentID_Modbus, 1081, 1, ref errorCode, ref mode);
                modbusCom.RegisterRead(ClsModbusData.ParentID_Modbus, 701, 3, ref errorCode, ref version);
            }
            finally
            {
                modbusCom.CloseConnection();
            }
            return new[] { mode[2] == 1 ? "run" : "stop", string.Format("{0}.{1}.{2}", version[2], version[4], version[6]) };
        }

        /// <summary>
        /// The latest events (at most 10), as the "latest" export reads them.
        /// </summary>
        private static List<byte[]> LatestEvents()
        {
            var houseCom = new ClsHouseCom(C_IP);
            string errorCode = null;
            int count = 0;
            byte[] data = null;
            houseCom.EstablishConnection();
            try
            {
                houseCom.ReadEvent(C_PASSWORD, ClsHouseCom.E_EVENTLOG.Part, ref errorCode, ref count, ref data);
            }
            finally
            {
                houseCom.CloseConnection();
            }
            Assert.Equal(string.Empty, errorCode);
            return Enumerable.Range(0, count).Select(i => data.Skip(i * 70).Take(70).ToArray()).ToList();
        }

        /// <summary>
        /// A mode read with a wrong password, which the unit refuses and records.
        /// </summary>
        private static void RefusedModeRead()
        {
            var houseCom = new ClsHouseCom(C_IP);
            string errorCode = null;
            byte[] mode = null;
            houseCom.EstablishConnection();
            houseCom.ReadMode("wrong", ref errorCode, ref mode);
            houseCom.CloseConnection();
            Assert.Equal("1000", errorCode);
        }

        private static int Command(byte[] record)
        {
            return (record[11] << 8) | record[12];
        }

        [Fact]
        public void EventLog_LatestPart_IsWrittenToOneCsv()
        {
            RefusedModeRead();
            using (var frm = new FrmEventLogOutput())
            using (var pd = new ClsProcessDialog())
            {
                frm.Show();
                Assert.Equal(C_IP, Field<Label>(frm, "lblTerminalIP").Text);
                var houseCom = new ClsHouseCom(C_IP);
                object[] args = { houseCom, pd, C_PASSWORD, ClsHouseCom.E_EVENTLOG.Part, 0, null, 0 };
                houseCom.EstablishConnection();
                try
                {
                    Assert.True((bool)Call(frm, "readEventComm", args));
                }
                finally
                {
                    houseCom.CloseConnection();
                }
                int count = (int)args[4];
                // The latest read does not stop the unit.
                Assert.Equal(-1, (int)args[6]);
                Assert.InRange(count, 1, 10);

                Assert.True(new ClsEventLog().outputPartEventLogFile(mOutDir, DateTime.Now, count, (byte[])args[5], pd));
            }

            string file = Assert.Single(Directory.GetFiles(mOutDir));
            Assert.StartsWith("EventLog_Part_", Path.GetFileName(file));
            string[] rows = File.ReadAllLines(file);
            Assert.InRange(rows.Length, 1, 10);
            Assert.All(rows, r => Assert.Matches("^\"\\d{4}/\\d{2}/\\d{2} \\d{2}:\\d{2}:\\d{2}\",[01],\"000[13]\",255,\"[0-9A-F]{4}\"", r));
        }

        [Fact]
        public void EventLog_All_IsWrittenPerType_AndTheUnitRunsAgain()
        {
            // A refused command gives an error-type event.
            RefusedModeRead();
            var houseCom = new ClsHouseCom(C_IP);

            using (var frm = new FrmEventLogOutput())
            using (var pd = new ClsProcessDialog())
            {
                frm.Show();
                object[] args = { houseCom, pd, C_PASSWORD, ClsHouseCom.E_EVENTLOG.All, 0, null, 0 };
                houseCom.EstablishConnection();
                try
                {
                    Assert.True((bool)Call(frm, "readEventComm", args));
                }
                finally
                {
                    houseCom.CloseConnection();
                }
                // The full read stops the unit for a while; readEvent then restores its mode.
                Assert.Equal(ClsHouseCom.C_RUN_MODE, (int)args[6]);
                Assert.Equal("stop", ModeAndVersion()[0]);
                Assert.True(new ClsEventLog().outputAllEventLogFile(mOutDir, DateTime.Now, (int)args[4], (byte[])args[5], pd));
                Assert.True(new ClsSwitchMode(frm, houseCom).SwitchRunMode(C_PASSWORD, (int)args[6]));

                string[] files = Directory.GetFiles(mOutDir).Select(Path.GetFileName).OrderBy(f => f).ToArray();
                string stamp = files[0].Substring("EventLog_All_".Length);
                Assert.Equal(new[] { "All", "Type1", "Type2", "Type3" }.Select(k => "EventLog_" + k + "_" + stamp).ToArray(), files);
                string[] all = File.ReadAllLines(Path.Combine(mOutDir, files[0]));
                Assert.Equal((int)args[4], all.Length);
                Assert.Contains(File.ReadAllLines(Path.Combine(mOutDir, files[3])), r => r.EndsWith(",\"0002\",\"1000\""));
            }
            Assert.Equal("run", ModeAndVersion()[0]);
        }

        [Fact]
        public void Clock_IsWritten_AndLaterEventsCarryIt()
        {
            using (var frm = new FrmClockSetting())
            {
                frm.Show();
                Assert.True((bool)Call(frm, "writeClock", C_IP, C_PASSWORD, new DateTime(2024, 2, 29, 13, 45, 30)));
            }

            // Leaving setting mode is recorded with the unit's new clock: BCD 24 02 29 13 45.
            byte[] release = LatestEvents().Last(r => Command(r) == 0x0004);
            Assert.Equal(new byte[] { 0x24, 0x02, 0x29, 0x13, 0x45 }, release.Take(5).ToArray());
            Assert.Equal("run", ModeAndVersion()[0]);
        }

        [Fact]
        public void Passwords_BothKindsChange_TheNewIsNeeded_TheOldRefused()
        {
            using (var frm = new FrmPasswordChange())
            {
                frm.Show();
                Func<int, string, string, bool> change = (kind, current, next) => (bool)Call(frm, "changePassword", C_IP, kind, current, next);
                Assert.True(change(0, C_PASSWORD, "2222"));
                Assert.True(change(1, DeviceFixture.OperationPassword, "3333"));
                try
                {
                    var houseCom = new ClsHouseCom(C_IP);
                    string errorCode = null;
                    byte[] mode = null;
                    houseCom.EstablishConnection();
                    try
                    {
                        // Setting mode takes the setting password; the mode read also the operation one.
                        houseCom.ChangeToSettingMode(C_PASSWORD, ref errorCode);
                        Assert.Equal("1000", errorCode);
                        houseCom.ChangeToSettingMode("2222", ref errorCode);
                        Assert.Equal(string.Empty, errorCode);
                        houseCom.ReleaseSettingMode("2222", ref errorCode);

                        houseCom.ReadMode(DeviceFixture.OperationPassword, ref errorCode, ref mode);
                        Assert.Equal("1000", errorCode);
                        houseCom.ReadMode("3333", ref errorCode, ref mode);
                        Assert.Equal(string.Empty, errorCode);
                    }
                    finally
                    {
                        houseCom.CloseConnection();
                    }
                    // A change needs the current password of its own kind.
                    Assert.Contains(string.Format(ApplicationMessage.ID029903, "1000"),
                                    ShownMessages(() => Assert.False(change(1, DeviceFixture.OperationPassword, "4444"))));
                }
                finally
                {
                    Assert.True(change(0, "2222", C_PASSWORD));
                    Assert.True(change(1, "3333", DeviceFixture.OperationPassword));
                }
            }
        }

        [Fact]
        public void PasswordChange_ConfirmationMustMatch()
        {
            using (var frm = new FrmPasswordChange())
            {
                frm.Show();
                Field<TextBox>(frm, "txtPassword").Text = C_PASSWORD;
                Field<TextBox>(frm, "txtNewPassword").Text = "2222";
                Field<TextBox>(frm, "txtConfirmPassword").Text = "2223";
                object[] args = { null, null };
                Assert.Equal(new[] { ApplicationMessage.ID022404 },
                             ShownMessages(() => Assert.False((bool)Call(frm, "checkInput", args))));
                Assert.Equal(string.Empty, args[1]);
            }
        }

        [Fact]
        public void LoggingUnit_IdIsWritten_AndLoggingCleared()
        {
            using (var frm = new FrmLoggingUnitSetting())
            using (var pd = new ClsProcessDialog())
            {
                frm.Show();
                Assert.Equal(C_IP, Field<Label>(frm, "lblTerminalIP").Text);
                // Write and Clear are two jobs; each puts the unit back into run mode.
                foreach (object[] args in new[] { new object[] { null, pd, C_PASSWORD, 42, 0 }, new object[] { null, pd, C_PASSWORD, 0 } })
                {
                    var houseCom = new ClsHouseCom(C_IP);
                    args[0] = houseCom;
                    houseCom.EstablishConnection();
                    try
                    {
                        Assert.True((bool)Call(frm, args.Length == 5 ? "writeLoggingIDComm" : "clearLoggingComm", args));
                    }
                    finally
                    {
                        houseCom.CloseConnection();
                    }
                    Assert.Equal(ClsHouseCom.C_RUN_MODE, (int)args[args.Length - 1]);
                    Assert.True(new ClsSwitchMode(frm, houseCom).SwitchRunMode(C_PASSWORD, ClsHouseCom.C_RUN_MODE));
                }
            }

            // Both accepted inside setting mode: ... 0003, 3000, 0004 ... 0003, 3002, 0004.
            List<int> commands = LatestEvents().Where(r => r[6] == 0).Select(Command).ToList();
            int written = commands.LastIndexOf(0x3000);
            Assert.True(written > 0 && commands[written - 1] == 0x0003 && commands[written + 1] == 0x0004);
            Assert.True(commands.LastIndexOf(0x3002) > written);
            Assert.Equal("run", ModeAndVersion()[0]);
        }

        [Fact]
        public void IPSearch_StopsAtTheFirstUnitThatAnswers()
        {
            string[] parts = C_IP.Split('.');
            using (var frm = new FrmIPAddressConfirmation())
            {
                frm.Show();
                Field<TextBox>(frm, "txtIPAddressL").Text = parts[0];
                Field<TextBox>(frm, "txtIPAddressM").Text = "00" + parts[1];
                Field<TextBox>(frm, "txtIPAddressR").Text = parts[2];
                List<string> messages = ShownMessages(() =>
                {
                    Call(frm, "btnExamine_Click", null, EventArgs.Empty);
                    WaitWorker(frm);
                });

                Assert.Equal(new[] { ApplicationMessage.ID022603 }, messages);
                string[] results = Field<ListBox>(frm, "ltResultsList").Items.Cast<string>().ToArray();
                int host = int.Parse(parts[3]);
                Assert.Equal(host, results.Length);
                Assert.Equal(C_IP + " OK", results.Last());
                Assert.All(results.Take(host - 1), r => Assert.EndsWith(" NG", r));
                Assert.True(Field<Button>(frm, "btnExamine").Enabled);
            }
        }

        [Fact]
        public void IPSearch_EachPartMustBeGivenAndAtMost255()
        {
            using (var frm = new FrmIPAddressConfirmation())
            {
                frm.Show();
                var left = Field<TextBox>(frm, "txtIPAddressL");
                var middle = Field<TextBox>(frm, "txtIPAddressM");
                var right = Field<TextBox>(frm, "txtIPAddressR");
                left.Text = "198";
                Assert.Equal(new[] { string.Format(ApplicationMessage.ID022601, 2) },
                             ShownMessages(() => Call(frm, "btnExamine_Click", null, EventArgs.Empty)));

                middle.Text = "051";
                right.Text = "256";
                Assert.Equal(new[] { string.Format(ApplicationMessage.ID022602, 3) },
                             ShownMessages(() => Call(frm, "btnExamine_Click", null, EventArgs.Empty)));
                // The parts are written back as plain numbers; no search started.
                Assert.Equal("51", middle.Text);
                Assert.Empty(Field<ListBox>(frm, "ltResultsList").Items);
            }
        }

        [Fact]
        public void FirmwareVersions_OfEveryTerminal_AreShown()
        {
            using (var frm = new FrmFwVersionConfirm())
            {
                frm.Show();
                List<string> messages = ShownMessages(() =>
                {
                    Call(frm, "btnFwversionConfirm_Click", null, EventArgs.Empty);
                    WaitWorker(frm);
                });

                Assert.Equal(new[] { ApplicationMessage.ID022701 }, messages);
                DataGridView grid = Field<DataGridView>(frm, "grdItem");
                string version = "01.00.00";
                Assert.Equal(new[] { "1:Control unit", "  2:Child2 [#2]", "  3:Child3 [#3]" },
                             grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray());
                Assert.Equal(new[] { version, version },
                             grid.Rows.Cast<DataGridViewRow>().Take(2).Select(r => (string)r.Cells[1].Value).ToArray());
                // No unit answers at address 3: the unit's Modbus exception code is shown.
                Assert.StartsWith("Err:", (string)grid.Rows[2].Cells[1].Value);
            }
        }

        [Fact]
        public void FirmwareUpdate_ButtonOnlyWithTheFile_ThenUploadsAndShowsTheNewVersion()
        {
            using (var menu = new FrmMaintenanceMenu())
            {
                menu.Show();
                Assert.False(Field<Button>(menu, "btnFWUpdate").Enabled);
            }
            WriteFirmwareFile(1, 2, 3, 2500);
            try
            {
                using (var menu = new FrmMaintenanceMenu())
                {
                    menu.Show();
                    Assert.True(Field<Button>(menu, "btnFWUpdate").Enabled);
                }

                using (var frm = new FrmFirmwareUpdate())
                {
                    frm.Show();
                    Assert.Equal("01.02.03", Field<TextBox>(frm, "txtUpdatedVer").Text);
                    Assert.True(Field<Button>(frm, "btnUpdate").Enabled);
                    // The parent is selected first.
                    Assert.Equal(C_IP, Field<Label>(frm, "lblTerminalIP").Text);
                    Assert.Equal("01.00.00", (string)Call(frm, "getFWVersion", C_IP));

                    // Three parts go up (2500 bytes), the unit restarts and answers again.
                    object[] args = { C_IP, C_PASSWORD, "01.02.03", null, null };
                    Assert.True((bool)Call(frm, "updateFirmware", args));
                    Assert.Equal("01.00.00", args[3]);
                    Assert.Equal("01.02.03", args[4]);
                }
                Assert.Equal("1.2.3", ModeAndVersion()[1]);
            }
            finally
            {
                // Back to the first version for the other tests.
                WriteFirmwareFile(1, 0, 0, 100);
                var houseCom = new ClsHouseCom(C_IP);
                string errorCode = null;
                houseCom.EstablishConnection();
                houseCom.ChangeToSettingMode(C_PASSWORD, ref errorCode);
                houseCom.FirmwareUpdate(ClsConfig.ClsFirmwareFile.FilePath, C_PASSWORD, ref errorCode);
                houseCom.ChangeMode(ClsHouseCom.C_RUN_MODE, C_PASSWORD, ref errorCode);
                houseCom.CloseConnection();
            }
            Assert.Equal("1.0.0", ModeAndVersion()[1]);
        }

        [Fact]
        public void FirmwareUpdate_VersionCheck_AsksForAnOlderFile_RefusesTheSame()
        {
            WriteFirmwareFile(1, 2, 3, 100);
            using (var frm = new FrmFirmwareUpdate())
            using (var pd = new ClsProcessDialog())
            {
                frm.Show();
                Func<string, string, bool> compare = (file, unit) => (bool)Call(frm, "compVersion", file, unit, pd);

                // The first part that differs decides; parts compare as numbers.
                Assert.Empty(ShownMessages(() => Assert.True(compare("01.02.00", "01.01.09"))));
                Assert.Empty(ShownMessages(() => Assert.True(compare("02.00.00", "01.10.10"))));
                // Older: asked (No by default); the same: nothing to do.
                Assert.Equal(new[] { ApplicationMessage.ID022805 }, ShownMessages(() => Assert.False(compare("01.00.05", "01.02.03"))));
                Assert.Equal(new[] { ApplicationMessage.ID022804 }, ShownMessages(() => Assert.False(compare("01.02.03", "01.02.03"))));

                // Answering No leaves the unit's firmware as it is.
                object[] args = { C_IP, C_PASSWORD, "00.09.00", null, null };
                Assert.Equal(new[] { ApplicationMessage.ID022805 }, ShownMessages(() => Assert.False((bool)Call(frm, "updateFirmware", args))));
                Assert.Equal("01.00.00", args[4]);
            }
            // The unit was stopped for the check and is left so.
            Assert.Equal(new[] { "stop", "1.0.0" }, ModeAndVersion());
            var houseCom = new ClsHouseCom(C_IP);
            string errorCode = null;
            houseCom.EstablishConnection();
            houseCom.ChangeMode(ClsHouseCom.C_RUN_MODE, C_PASSWORD, ref errorCode);
            houseCom.CloseConnection();
        }

        [Fact]
        public void FirmwareUpdate_FileTooShort_GivesItsMessage_AndNoUpdate()
        {
            File.WriteAllBytes(ClsConfig.ClsFirmwareFile.FilePath, new byte[] { 0, 0, 0, 1, 0, 0, 1 });
            using (var frm = new FrmFirmwareUpdate())
            {
                Assert.Equal(new[] { ApplicationMessage.ID022801 }, ShownMessages(() => frm.Show()));
                Assert.Equal(string.Empty, Field<TextBox>(frm, "txtUpdatedVer").Text);
                Assert.False(Field<Button>(frm, "btnUpdate").Enabled);
            }
        }

        [Fact]
        public void WrongPassword_GivesItsMessage_AndNothingIsWritten()
        {
            using (var frm = new FrmLoggingUnitSetting())
            {
                frm.Show();
                List<string> messages = ShownMessages(() => Assert.False((bool)Call(frm, "writeLoggingID", C_IP, "9999", 7)));
                Assert.Equal(new[] { string.Format(ApplicationMessage.ID029903, "1000") }, messages);
            }
            byte[] refused = LatestEvents().Last();
            Assert.Equal(1, refused[6]);
            Assert.Equal(0x0002, Command(refused));
            Assert.Equal("run", ModeAndVersion()[0]);
        }

        [Fact]
        public void UnreachableUnit_GivesTheCommunicationMessage()
        {
            using (var frm = new FrmEventLogOutput())
            {
                frm.Show();
                List<string> messages = ShownMessages(() =>
                    Assert.False((bool)Call(frm, "readEvent", ClsHouseCom.E_EVENTLOG.All, mOutDir, C_UNREACHABLE_IP, C_PASSWORD)));
                Assert.StartsWith(ApplicationMessage.ID029901 + "\n", Assert.Single(messages));
            }
            Assert.Empty(Directory.GetFiles(mOutDir));
        }

        [Fact]
        public void EventLogFile_SortsRecordsByType_AndDropsUnknownTypes()
        {
            // Control (compressor event: one float), analog, error, and a type 9 record.
            byte[] data = new byte[4 * 70];
            byte[][] heads =
            {
                new byte[] { 0x24, 0x12, 0x31, 0x23, 0x59, 0x58, 0, 0, 1, 0, 2, 0x01, 0x03, 0, 0x05, 0x3F, 0xC0, 0, 0 },
                new byte[] { 0x25, 0x01, 0x01, 0x00, 0x00, 0x00, 1, 0, 2, 0, 3, 0x02, 0x01 },
                new byte[] { 0x25, 0x01, 0x02, 0x00, 0x00, 0x00, 1, 0, 3, 0, 255, 0x00, 0x21, 0x10, 0x02 },
                new byte[] { 0x25, 0x01, 0x03, 0x00, 0x00, 0x00, 0, 0, 9, 0, 255, 0x00, 0x01 },
            };
            for (int i = 0; i < heads.Length; i++)
            {
                Array.Copy(heads[i], 0, data, i * 70, heads[i].Length);
            }
            DateTime now = new DateTime(2025, 1, 4, 5, 6, 7);
            using (var pd = new ClsProcessDialog())
            {
                Assert.True(new ClsEventLog().outputAllEventLogFile(mOutDir, now, 4, data, pd));
            }

            Func<string, string[]> rows = kind => File.ReadAllLines(Path.Combine(mOutDir, "EventLog_" + kind + "_2025_01_04_05_06_07.csv"));
            string control = "\"2024/12/31 23:59:58\",0,\"0001\",2,\"0103\",1,0,1,1.50000";
            string analog = "\"2025/01/01 00:00:00\",1,\"0002\",3,\"0201\"";
            string error = "\"2025/01/02 00:00:00\",1,\"0003\",255,\"0021\",\"1002\"";
            Assert.Equal(new[] { control }, rows("Type1"));
            Assert.Equal(new[] { analog }, rows("Type2"));
            Assert.Equal(new[] { error }, rows("Type3"));
            Assert.Equal(new[] { control, analog, error }, rows("All"));
        }
    }
}

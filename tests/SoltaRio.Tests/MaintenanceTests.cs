/*
 * Drives each maintenance screen of the SoltaRio UI against one network unit that is shared by
 * every test in the class, and checks both the messages shown and what the unit itself then
 * reports. The constructor builds a fresh family in a temporary project folder: a parent at the
 * unit's loopback address, a child at Modbus address 2 that answers and one at 3 that does not.
 * Dispose removes that folder and the firmware file. The helpers talk to the unit directly through
 * ClsModbusCom and ClsHouseCom to read its mode, firmware version and event log. Tests that change
 * passwords or firmware put them back in finally blocks, because the same unit serves the later
 * tests.
 */
using System;
using System.Collections.Generic;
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
using ApplicationMessage = SoltaRio.Resource.Application;

namespace SoltaRio.Tests
{
    /// <summary>
    /// The maintenance jobs (event log, clock, passwords, logging unit, IP search, firmware
    /// versions and update) through each screen's buttons on a temporary family whose parent is
    /// a stand-in of this class's own, so that changed passwords and firmware stay here. The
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
            /// <summary>
            /// Host byte 8 gives this class its own 127.0.8.x address, so it does not share a unit
            /// with other fixtures.
            /// </summary>
            public static readonly string IPAddress = LoopbackAddress(8);

            public OwnDevice() : base(IPAddress)
            {
            }
        }

        /// <summary>
        /// Copied into a static so the static helpers can reach the unit without the fixture
        /// instance.
        /// </summary>
        private static readonly string sIP = OwnDevice.IPAddress;

        /// <summary>Nothing listens there: the stand-in's host part is 2 or more.</summary>
        private const string C_UNREACHABLE_IP = "127.0.8.1";

        /// <summary>
        /// The same setting password the device fixture starts with; tests that change it restore
        /// this value.
        /// </summary>
        private const string C_PASSWORD = DeviceFixture.SettingPassword;

        /// <summary>
        /// Temporary project root, unique per test via a GUID; the family list and terminal config
        /// are written here.
        /// </summary>
        private readonly string mProjectDir;
        /// <summary>
        /// Export target for event-log CSVs; tests count the files in it, so it starts empty.
        /// </summary>
        private readonly string mOutDir;

        /// <summary>
        /// Runs before every test, so each test gets a new family manager and an empty output
        /// folder.
        /// </summary>
        public MaintenanceTests()
        {
            // As ClsProgram.Main, FrmTop and FrmFamilyList do before a family's maintenance menu opens.
            ClsConfig.AppDirPath = Path.GetDirectoryName(new Uri(typeof(ClsConfig).Assembly.CodeBase).LocalPath);
            // Tests match message texts and grid labels such as "Control unit", so the language is
            // fixed to English.
            ClsConfig.Language = "en";
            ClsConfig.MaxFamilyCount = Properties.Settings.Default.MaxFamilyCount;
            ClsConfig.ConnectTimeout = Properties.Settings.Default.ConnectTimeout;
            ClsConfig.ComTimeout = Properties.Settings.Default.ComTimeout;
            ClsConfig.FWUpTimeout = Properties.Settings.Default.FWUpTimeout;

            // The "N" format gives 32 hex digits with no dashes, which keeps the folder name
            // path-safe.
            mProjectDir = Path.Combine(Path.GetTempPath(), "SoltaRioMaintenance_" + Guid.NewGuid().ToString("N"));
            mOutDir = Path.Combine(mProjectDir, "out");
            Directory.CreateDirectory(mOutDir);
            // Replaces the static manager the screens read, so every form opened later sees this
            // family rather than a real project.
            ClsProgram.gFmlManager = new ClsFamilyManager();
            ClsProgram.gFmlManager.ProjectDirPath = mProjectDir;
            // Reads the family list from the new empty folder, which gives AddFamily a clean
            // starting list.
            ClsProgram.gFmlManager.ReadFamilyList();
            var family = new ClsFamilyData { Id = 1, Name = "Fam" };
            // AddFamily reports failure with false; asserting it stops the test before a screen
            // opens on a missing family.
            Assert.True(ClsProgram.gFmlManager.AddFamily(family));
            ClsProgram.gFmlManager.SelectedFamily = family;
            // Reads the terminal config once the family is selected; TerminalConfig below is the
            // object that gets edited in memory.
            ClsProgram.gFmlManager.ReadTerminalConfig_All();

            // The parent at the stand-in, a child at Modbus address 2 (the stand-in's child) and
            // one at 3 (none there).
            ClsSettingData config = ClsProgram.gFmlManager.TerminalConfig;
            // Sets the parent's Modbus address to the value that marks it as having children, so
            // screens that walk all terminals also visit the two added below.
            config.ParentTerminal.Modbus.Address = ClsModbusData.ParentID_HasChild;
            config.ParentTerminal.Ethernet.IPAddress = sIP;
            // Two passes give OIDs 2 and 3; the firmware-version grid later lists them as
            // "2:Child2 [#2]" and "3:Child3 [#3]".
            for (int oid = 2; oid <= 3; oid++)
            {
                var child = new ClsConfigData { OID = oid, ID = oid };
                child.MainUnit.Model = ClsConfig.ControlUnitModelName;
                child.MainUnit.Name = "Child" + oid;
                child.Modbus.Address = oid;
                // These 127.0.9.x addresses are not used by the tests here; the children are
                // reached through the parent by Modbus address.
                child.Ethernet.IPAddress = "127.0.9." + oid;
                config.AddTerminal(child);
            }
        }

        /// <summary>
        /// File.Delete does not throw when the file is absent, so tests that never wrote firmware
        /// still dispose cleanly.
        /// </summary>
        public void Dispose()
        {
            File.Delete(ClsConfig.ClsFirmwareFile.FilePath);
            // Recursive delete also removes "out" and any CSVs; the events test deletes "out" on
            // purpose, which leaves only the root.
            Directory.Delete(mProjectDir, true);
        }

        /// <summary>
        /// Keeps this thread's messages flowing until the screen's worker thread has finished.
        /// </summary>
        private static void WaitWorker(Form frm)
        {
            // One minute is the limit; the assert fails the test if the worker is still running
            // then.
            DateTime limit = DateTime.Now.AddSeconds(60);
            // Reads the form's private flag that stays true while its background search runs.
            while (Field<bool>(frm, "mThreading"))
            {
                Assert.True(DateTime.Now < limit);
                // Handles this thread's message queue, so anything the worker posts to the form
                // can run and the flag can clear.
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
            // Bytes 0–2 are overwritten with the version just below, so the filler loop starts at
            // 3.
            byte[] body = new byte[bodyLength];
            for (int i = 3; i < bodyLength; i++)
            {
                // The byte cast keeps the low 8 bits, e.g. i = 40 gives 280, stored as 24; this
                // gives a varied body to checksum.
                body[i] = (byte)(i * 7);
            }
            body[0] = major;
            body[1] = minor;
            body[2] = revision;
            // The CRC covers the body only, version bytes included, not the 9-byte header.
            ushort crc = CRC16.ComputeChecksum(body);
            // Big-endian length: 2500 = 0x000009C4 becomes 00 00 09 C4, then the CRC's high and
            // low bytes and the three version bytes. The whole file is 9 + 2500 = 2509 bytes.
            byte[] head = { (byte)(bodyLength >> 24), (byte)(bodyLength >> 16), (byte)(bodyLength >> 8), (byte)bodyLength,
                            (byte)(crc >> 8), (byte)crc, major, minor, revision };
            File.WriteAllBytes(ClsConfig.ClsFirmwareFile.FilePath, head.Concat(body).ToArray());
        }

        /// <summary>
        /// Clicks Output on the event log screen, for the latest events or all, into the output
        /// folder with the setting password; returns the messages shown.
        /// </summary>
        private List<string> ExportEventLog(bool all, string ip = null)
        {
            // The form picks its target from the selected family when it loads, so the assert
            // below checks it chose the parent.
            using (var frm = new FrmEventLogOutput())
            {
                frm.Show();
                Assert.Equal(sIP, Field<Label>(frm, "lblTerminalIP").Text);
                // The label is overwritten after that check, so the unreachable-unit test can aim
                // the export at another address.
                Field<Label>(frm, "lblTerminalIP").Text = ip ?? sIP;
                Field<TextBox>(frm, "txtSaveFolder").Text = mOutDir;
                Field<TextBox>(frm, "txtPassword").Text = C_PASSWORD;
                // all chooses the full log, which writes one file per type; otherwise only the
                // latest events go into a single file.
                Field<RadioButton>(frm, all ? "rdbAll" : "rdb10Latest").Checked = true;
                // WhenShown collects the texts of the message boxes raised during the click, in
                // order.
                return WhenShown(() => Click(frm, "btnOutput_Click"));
            }
        }

        /// <summary>
        /// Returns { "run" or "stop", "major.minor.revision" }, read straight from the unit's
        /// registers so no screen is involved.
        /// </summary>
        private static string[] ModeAndVersion()
        {
            var modbusCom = new ClsModbusCom(sIP);
            string errorCode = null;
            byte[] mode = null;
            byte[] version = null;
            modbusCom.EstablishConnection();
            // The try/finally closes the connection even when a read throws, so the next test can
            // connect again.
            try
            {
                // One register at 1081 gives the mode; byte 2 of the reply is compared with 1
                // below.
                modbusCom.RegisterRead(ClsModbusData.ParentID_Modbus, 1081, 1, ref errorCode, ref mode);
                // Three registers from 701; bytes 2, 4 and 6 of the reply are formatted, so the
                // starting firmware reads "1.0.0".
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
            // Reads through the house protocol with the setting password; the read itself is also
            // recorded in the log.
            var houseCom = new ClsHouseCom(sIP);
            string errorCode = null;
            int count = 0;
            byte[] data = null;
            houseCom.EstablishConnection();
            try
            {
                // Part asks for the latest events only, the same set the "latest" export writes.
                houseCom.ReadEvent(C_PASSWORD, ClsHouseCom.E_EVENTLOG.Part, ref errorCode, ref count, ref data);
            }
            finally
            {
                houseCom.CloseConnection();
            }
            // An empty error code means the unit accepted the read.
            Assert.Equal(string.Empty, errorCode);
            // Each event is 70 bytes; with count 3 the records are data[0..69], data[70..139] and
            // data[140..209].
            return Enumerable.Range(0, count).Select(i => data.Skip(i * 70).Take(70).ToArray()).ToList();
        }

        /// <summary>
        /// A mode read with a wrong password, which the unit refuses and records.
        /// </summary>
        private static void RefusedModeRead()
        {
            // The unit logs this refusal as an event, which the event-log tests then look for.
            var houseCom = new ClsHouseCom(sIP);
            string errorCode = null;
            byte[] mode = null;
            houseCom.EstablishConnection();
            houseCom.ReadMode("wrong", ref errorCode, ref mode);
            houseCom.CloseConnection();
            // "1000" is the error code the refusal returns; the other tests expect the same code
            // in their messages.
            Assert.Equal("1000", errorCode);
        }

        /// <summary>
        /// The command code of an event record is bytes 11–12 read big-endian, e.g. 0x00, 0x04
        /// gives 4, the record for leaving setting mode.
        /// </summary>
        private static int Command(byte[] record)
        {
            return (record[11] << 8) | record[12];
        }

        [Fact]
        public void EventLog_LatestPart_IsWrittenToOneCsv_WithoutStoppingTheUnit()
        {
            // Makes sure the log holds a known newest event before exporting.
            RefusedModeRead();
            Assert.Equal(new[] { ApplicationMessage.ID022205 }, ExportEventLog(false));

            string file = Assert.Single(Directory.GetFiles(mOutDir));
            Assert.StartsWith("EventLog_Part_", Path.GetFileName(file));
            string[] rows = File.ReadAllLines(file);
            Assert.InRange(rows.Length, 1, 10);
            // Every row holds a quoted time, a 0/1 flag, a type "0001" or "0003", 255 and a
            // four-digit hex command; type "0002" never appears.
            Assert.All(rows, r => Assert.Matches("^\"\\d{4}/\\d{2}/\\d{2} \\d{2}:\\d{2}:\\d{2}\",[01],\"000[13]\",255,\"[0-9A-F]{4}\"", r));
            // No mode was read or changed before the read: the newest event is the refused one.
            Assert.EndsWith(",\"0002\",\"1000\"", rows.Last());
        }

        [Fact]
        public void EventLog_All_IsWrittenPerType_WhileStopped_AndTheUnitRunsAgain()
        {
            // A refused command gives an error-type event.
            RefusedModeRead();
            // The full export must succeed and show the single completion message.
            Assert.Equal(new[] { ApplicationMessage.ID022205 }, ExportEventLog(true));

            // Sorting puts "EventLog_All_" first, which is why files[0] gives the shared timestamp
            // suffix.
            string[] files = Directory.GetFiles(mOutDir).Select(Path.GetFileName).OrderBy(f => f).ToArray();
            string stamp = files[0].Substring("EventLog_All_".Length);
            // All four files carry the same timestamp, so the names are rebuilt from that single
            // stamp and compared in order.
            Assert.Equal(new[] { "All", "Type1", "Type2", "Type3" }.Select(k => "EventLog_" + k + "_" + stamp).ToArray(), files);
            string[][] rows = files.Select(f => File.ReadAllLines(Path.Combine(mOutDir, f))).ToArray();
            // Every record is in the file of its type, the refused read among the errors.
            Assert.Equal(rows[0].OrderBy(r => r), rows.Skip(1).SelectMany(r => r).OrderBy(r => r));
            // rows[3] is the Type3 file, which must contain the refused read's row.
            Assert.Contains(rows[3], r => r.EndsWith(",\"0002\",\"1000\""));
            // The read came after the mode read, the stop and setting mode; the mode is restored.
            Assert.Equal(new[] { "0002", "0001", "0003" }, rows[0].Skip(rows[0].Length - 3).Select(r => r.Split(',')[4].Trim('"')));
            Assert.Equal("run", ModeAndVersion()[0]);

            // Where the files cannot be written the export fails, and the unit still runs again.
            Directory.Delete(mOutDir, true);
            // Deleting "out" makes the write fail after the unit has been stopped; the message
            // starts with ID022204, followed by more text.
            Assert.StartsWith(ApplicationMessage.ID022204, Assert.Single(ExportEventLog(true)));
            // Even after the failed write, the unit must be back in run mode.
            Assert.Equal("run", ModeAndVersion()[0]);
        }

        [Fact]
        public void Clock_IsWrittenWhenConfirmed_AndLaterEventsCarryIt()
        {
            using (var frm = new FrmClockSetting())
            {
                frm.Show();
                // 29 February checks that a leap day goes through both pickers.
                var clock = new DateTime(2024, 2, 29, 13, 45, 30);
                Field<DateTimePicker>(frm, "dtpDate").Value = clock;
                Field<DateTimePicker>(frm, "dtpTime").Value = clock;
                // The confirmation box is answered Yes; the two messages are expected in this
                // order.
                Assert.Equal(new[] { ApplicationMessage.ID022304, ApplicationMessage.ID022303 },
                             ClickWithPassword(frm, C_PASSWORD, "btnWrite_Click", box => box.DialogResult = DialogResult.Yes));
            }

            // Leaving setting mode is recorded with the unit's new clock: BCD 24 02 29 13 45.
            byte[] release = LatestEvents().Last(r => Command(r) == 0x0004);
            // Only year to minute are compared; seconds could have moved on before the event was
            // logged.
            Assert.Equal(new byte[] { 0x24, 0x02, 0x29, 0x13, 0x45 }, release.Take(5).ToArray());
            Assert.Equal("run", ModeAndVersion()[0]);
        }

        [Fact]
        public void Passwords_BothKindsChange_OnlyWithAMatchingConfirmation_TheOldIsRefused()
        {
            using (var frm = new FrmPasswordChange())
            {
                frm.Show();
                // Sets the kind, current, new and confirmation fields, clicks Change and returns
                // the messages shown.
                Func<string, string, string, string, List<string>> change = (kind, current, next, confirm) =>
                {
                    Field<RadioButton>(frm, kind).Checked = true;
                    Field<TextBox>(frm, "txtPassword").Text = current;
                    Field<TextBox>(frm, "txtNewPassword").Text = next;
                    Field<TextBox>(frm, "txtConfirmPassword").Text = confirm;
                    return WhenShown(() => Click(frm, "btnChange_Click"));
                };
                const string setting = "rdoSettingPassword", operation = "rdoOperationPassword";
                string[] changed = { ApplicationMessage.ID022406 };

                // A confirmation that differs changes nothing: the current password still opens the change.
                Assert.Equal(new[] { ApplicationMessage.ID022404 }, change(setting, C_PASSWORD, "2222", "2223"));
                Assert.Equal(changed, change(setting, C_PASSWORD, "2222", "2222"));
                Assert.Equal(changed, change(operation, DeviceFixture.OperationPassword, "3333", "3333"));
                // The try/finally restores both passwords even if the refusal check fails, since
                // later tests use the original ones.
                try
                {
                    // The old password is refused; the new ones open the changes back.
                    Assert.Equal(new[] { string.Format(ApplicationMessage.ID029903, "1000") },
                                 change(operation, DeviceFixture.OperationPassword, "4444", "4444"));
                }
                finally
                {
                    // Restores the setting password first, using "2222" from above as the current
                    // one.
                    Assert.Equal(changed, change(setting, "2222", C_PASSWORD, C_PASSWORD));
                    Assert.Equal(changed, change(operation, "3333", DeviceFixture.OperationPassword, DeviceFixture.OperationPassword));
                }
            }
        }

        [Fact]
        public void LoggingUnit_IdIsWritten_AndLoggingCleared()
        {
            using (var frm = new FrmLoggingUnitSetting())
            {
                frm.Show();
                Assert.Equal(sIP, Field<Label>(frm, "lblTerminalIP").Text);
                // 42 is an arbitrary ID within the control's range.
                Field<NumericUpDown>(frm, "nudLoggingID").Value = 42;
                // Write and Clear are two jobs; each puts the unit back into run mode.
                Assert.Equal(new[] { ApplicationMessage.ID022505 }, ClickWithPassword(frm, C_PASSWORD, "btnWrite_Click"));
                Assert.Equal("run", ModeAndVersion()[0]);
                // Clear needs no password entry here, and gives its own message.
                Assert.Equal(new[] { ApplicationMessage.ID022506 }, WhenShown(() => Click(frm, "btnClear_Click")));
            }

            // Both accepted inside setting mode: ... 0003, 3000, 0004 ... 0003, 3002, 0004.
            List<int> commands = LatestEvents().Where(r => r[6] == 0).Select(Command).ToList();
            int written = commands.LastIndexOf(0x3000);
            // LastIndexOf finds the newest write; written > 0 makes sure written − 1 is a valid
            // index before checking the 0003 before it and the 0004 after it.
            Assert.True(written > 0 && commands[written - 1] == 0x0003 && commands[written + 1] == 0x0004);
            // The clear must come after the write.
            Assert.True(commands.LastIndexOf(0x3002) > written);
            Assert.Equal("run", ModeAndVersion()[0]);
        }

        [Fact]
        public void IPSearch_StopsAtTheFirstUnitThatAnswers()
        {
            // The search covers hosts 1 and up in the given first three parts, so parts[3] is the
            // unit's host number.
            string[] parts = sIP.Split('.');
            using (var frm = new FrmIPAddressConfirmation())
            {
                frm.Show();
                Field<TextBox>(frm, "txtIPAddressL").Text = parts[0];
                // parts[1] is "0", so the field holds "000"; leading zeros must still parse as 0.
                Field<TextBox>(frm, "txtIPAddressM").Text = "00" + parts[1];
                Field<TextBox>(frm, "txtIPAddressR").Text = parts[2];
                List<string> messages = WhenShown(() =>
                {
                    Click(frm, "btnExamine_Click");
                    WaitWorker(frm);
                });

                Assert.Equal(new[] { ApplicationMessage.ID022603 }, messages);
                string[] results = Field<ListBox>(frm, "ltResultsList").Items.Cast<string>().ToArray();
                int host = int.Parse(parts[3]);
                // With host 8, hosts 1–7 give NG and 8 gives OK; the search stops there, which
                // gives exactly 8 lines.
                Assert.Equal(host, results.Length);
                Assert.Equal(sIP + " OK", results.Last());
                Assert.All(results.Take(host - 1), r => Assert.EndsWith(" NG", r));
                // The button is enabled again once the worker ends.
                Assert.True(Field<Button>(frm, "btnExamine").Enabled);
            }
        }

        [Fact]
        public void IPSearch_EachPartMustBeGivenAndAtMost255()
        {
            using (var frm = new FrmIPAddressConfirmation())
            {
                frm.Show();
                var middle = Field<TextBox>(frm, "txtIPAddressM");
                Field<TextBox>(frm, "txtIPAddressL").Text = "198";
                // Only the first part is filled in; the message names part 2 as the first one
                // missing.
                Assert.Equal(new[] { string.Format(ApplicationMessage.ID022601, 2) }, WhenShown(() => Click(frm, "btnExamine_Click")));

                middle.Text = "051";
                // 256 is one over the byte range; the message names part 3.
                Field<TextBox>(frm, "txtIPAddressR").Text = "256";
                Assert.Equal(new[] { string.Format(ApplicationMessage.ID022602, 3) }, WhenShown(() => Click(frm, "btnExamine_Click")));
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
                List<string> messages = WhenShown(() =>
                {
                    // The click starts a worker thread; WaitWorker must run inside WhenShown so
                    // the completion message is caught.
                    Click(frm, "btnFwversionConfirm_Click");
                    WaitWorker(frm);
                });

                Assert.Equal(new[] { ApplicationMessage.ID022701 }, messages);
                DataGridView grid = Field<DataGridView>(frm, "grdItem");
                // Version shown with two digits per part, unlike ModeAndVersion's "1.0.0".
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
        public void FirmwareUpdate_ButtonOnlyWithTheFile_UploadsANewer_NotTheSame_AnOlderOnlyIfConfirmed()
        {
            using (var menu = new FrmMaintenanceMenu())
            {
                menu.Show();
                // With no firmware file yet, the menu keeps the update button disabled.
                Assert.False(Field<Button>(menu, "btnFWUpdate").Enabled);
            }
            // Version 1.2.3 with a 2500-byte body, newer than the unit's 1.0.0.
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
                    Assert.Equal(sIP, Field<Label>(frm, "lblTerminalIP").Text);
                    // Confirm reads the selected unit's current version into the form.
                    Click(frm, "btnConfirm_Click");
                    Assert.Equal("01.00.00", Field<TextBox>(frm, "txtCurrentVer").Text);
                    // The first part that differs decides; parts compare as numbers.
                    Assert.True((bool)Call(frm, "compVersion", "01.02.00", "01.01.09", null));
                    // 02 beats 01 at the first part, even though 10 > 00 in the later parts.
                    Assert.True((bool)Call(frm, "compVersion", "02.00.00", "01.10.10", null));

                    // Three parts go up (2500 bytes), the unit restarts and answers again.
                    Assert.Equal(new[] { string.Format(ApplicationMessage.ID022807, "01.00.00", "01.02.03") },
                                 ClickWithPassword(frm, C_PASSWORD, "btnUpdate_Click"));
                    // The unit now reports the uploaded version.
                    Assert.Equal("1.2.3", ModeAndVersion()[1]);
                    // The same version again: nothing to do.
                    Assert.Equal(new[] { ApplicationMessage.ID022804 }, WhenShown(() => Click(frm, "btnUpdate_Click")));
                }

                // An older file is asked for, No by default.
                WriteFirmwareFile(1, 0, 5, 100);
                using (var frm = new FrmFirmwareUpdate())
                {
                    frm.Show();
                    // ID022805 is the message for the declined older version; nothing is uploaded.
                    Assert.Equal(new[] { ApplicationMessage.ID022805 }, ClickWithPassword(frm, C_PASSWORD, "btnUpdate_Click"));
                }
                // The unit was stopped for the check and is left so.
                Assert.Equal(new[] { "stop", "1.2.3" }, ModeAndVersion());
            }
            finally
            {
                // Back to the first version, running, for the other tests.
                WriteFirmwareFile(1, 0, 0, 100);
                // Restores 1.0.0 directly over the house protocol: setting mode, upload, then run
                // mode, in that order.
                var houseCom = new ClsHouseCom(sIP);
                string errorCode = null;
                houseCom.EstablishConnection();
                houseCom.ChangeToSettingMode(C_PASSWORD, ref errorCode);
                houseCom.FirmwareUpdate(ClsConfig.ClsFirmwareFile.FilePath, C_PASSWORD, ref errorCode);
                houseCom.ChangeMode(ClsHouseCom.C_RUN_MODE, C_PASSWORD, ref errorCode);
                houseCom.CloseConnection();
            }
            // Runs after the finally, so it checks the restore as well as the test.
            Assert.Equal(new[] { "run", "1.0.0" }, ModeAndVersion());
        }

        [Fact]
        public void FirmwareUpdate_FileTooShort_GivesItsMessage_AndNoUpdate()
        {
            // A 7-byte file, shorter than the 9-byte header, so reading it fails when the form
            // loads.
            File.WriteAllBytes(ClsConfig.ClsFirmwareFile.FilePath, new byte[] { 0, 0, 0, 1, 0, 0, 1 });
            using (var frm = new FrmFirmwareUpdate())
            {
                // The message comes from Show itself, so Show is wrapped in WhenShown.
                Assert.Equal(new[] { ApplicationMessage.ID022801 }, WhenShown(() => frm.Show()));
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
                // "9999" is not the setting password; the unit's refusal code 1000 appears in the
                // message.
                Assert.Equal(new[] { string.Format(ApplicationMessage.ID029903, "1000") }, ClickWithPassword(frm, "9999", "btnWrite_Click"));
            }
            // The newest log event is the refusal: byte 6 is 1 and the command is 0x0002.
            byte[] refused = LatestEvents().Last();
            Assert.Equal(1, refused[6]);
            Assert.Equal(0x0002, Command(refused));
            // The refusal left the unit in run mode.
            Assert.Equal("run", ModeAndVersion()[0]);
        }

        [Fact]
        public void UnreachableUnit_GivesTheCommunicationMessage()
        {
            // The message is the communication-error text, then a newline and more detail.
            Assert.StartsWith(ApplicationMessage.ID029901 + "\n", Assert.Single(ExportEventLog(true, C_UNREACHABLE_IP)));
            // The failed connection wrote no files.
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
                // Places each header at the start of its 70-byte slot.
                Array.Copy(heads[i], 0, data, i * 70, heads[i].Length);
            }
            // The file timestamp comes from this value, giving the suffix 2025_01_04_05_06_07.
            DateTime now = new DateTime(2025, 1, 4, 5, 6, 7);
            using (var pd = new ClsProcessDialog())
            {
                // Writes with no device involved; true means all files were written.
                Assert.True(new ClsEventLog().outputAllEventLogFile(mOutDir, now, 4, data, pd));
            }

            Func<string, string[]> rows = kind => File.ReadAllLines(Path.Combine(mOutDir, "EventLog_" + kind + "_2025_01_04_05_06_07.csv"));
            string control = "\"2024/12/31 23:59:58\",0,\"0001\",2,\"0103\",1,0,1,1.50000";
            string analog = "\"2025/01/01 00:00:00\",1,\"0002\",3,\"0201\"";
            // The error row adds the extra code read from bytes 13–14 (10 02), written as "1002".
            string error = "\"2025/01/02 00:00:00\",1,\"0003\",255,\"0021\",\"1002\"";
            Assert.Equal(new[] { control }, rows("Type1"));
            Assert.Equal(new[] { analog }, rows("Type2"));
            Assert.Equal(new[] { error }, rows("Type3"));
            // The All file keeps the original order and leaves out the type 9 record, as do the
            // per-type files.
            Assert.Equal(new[] { control, analog, error }, rows("All"));
        }
    }
}

/*
 * Drives the control setting screens end to end against a temporary project folder. The
 * constructor points the static ClsConfig and ClsProgram.gModelMgr at the application's model
 * files, creates family "Line1", overwrites its terminal and network XML with the constants below,
 * and loads it through Reopen into ClsProgram.gFmlManager, which Config and every form read. Each
 * job fills a form through the FormDriver helpers, lets it write to disk, then calls Reopen so
 * that a second form must show the same values from the files read again. The rule tests call the
 * data classes directly. xUnit builds a new instance for each test, so each one starts from a
 * fresh family, and Dispose deletes its folder.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SoltaRio.Controls;
using SoltaRio.Data;
using SoltaRio.UI;
using Xunit;
using static SoltaRio.Tests.FormDriver;
using Text = SoltaRio.Resource.Application;

namespace SoltaRio.Tests
{
    /// <summary>
    /// The control setting jobs (control method, interlock, compressor and schedule) on a family
    /// with two terminals, the parent carrying EMU4-VA2, EMU4-A2 and EMU4-AX4 extension units.
    /// Each job fills its screen as a user does, clicks the screen's own register or delete
    /// handler and answers the message boxes it shows; what it stored shows again after the
    /// family is read anew. Data a job only needs to find is written through the data classes.
    /// ClsConfig and ClsProgram are static, hence the shared collection.
    /// </summary>
    [Collection("ClsConfig")]
    public class ControlSettingTests : IDisposable
    {
        /// <summary>
        /// Two terminals: OID 1 carries extension units 1 to 3 (VA2, A2, AX4), and OID 2 has only
        /// its main unit. The Name elements become the labels the tests expect, such as "VA2
        /// meter(B)_..." or "AX4 pressure_Analog input 1", and the AX4 in slot 3 is why the
        /// pressure picker selects rdoUnit_Ex3.
        /// </summary>
        private const string C_TERMINAL_CONFIG =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><TerminalConfig><TerminalList>" +
            "<TerminalData><OID>1</OID><ID>1</ID><MainUnit><Model>EMU4-CNT-MB</Model><Name>Control unit</Name></MainUnit>" +
            "<ExtensionUnit1><Model>EMU4-VA2</Model><Name>VA2 meter</Name></ExtensionUnit1>" +
            "<ExtensionUnit2><Model>EMU4-A2</Model><Name>A2 meter</Name></ExtensionUnit2>" +
            "<ExtensionUnit3><Model>EMU4-AX4</Model><Name>AX4 pressure</Name></ExtensionUnit3></TerminalData>" +
            "<TerminalData><OID>2</OID><ID>2</ID><MainUnit><Model>EMU4-CNT-MB</Model><Name>Child unit</Name></MainUnit></TerminalData>" +
            "</TerminalList></TerminalConfig>";

        /// <summary>
        /// One NetworkData per terminal OID, with Modbus address 0 for the parent and 2 for the
        /// child. The tests only need these files to exist and never read the values back.
        /// </summary>
        private const string C_NETWORK_CONFIG =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><NetworkConfig><TerminalList>" +
            "<NetworkData><OID>1</OID><Modbus><Address>0</Address><Baudrate>4</Baudrate><Parity>2</Parity><StopBit>0</StopBit></Modbus>" +
            "<Ethernet><IPAddress>198.51.100.10</IPAddress><SubnetMask>255.255.255.0</SubnetMask><DefaultGateway /></Ethernet></NetworkData>" +
            "<NetworkData><OID>2</OID><Modbus><Address>2</Address><Baudrate>4</Baudrate><Parity>2</Parity><StopBit>0</StopBit></Modbus>" +
            "<Ethernet><IPAddress>198.51.100.11</IPAddress><SubnetMask>255.255.255.0</SubnetMask><DefaultGateway /></Ethernet></NetworkData>" +
            "</TerminalList></NetworkConfig>";

        /// <summary>
        /// A unique folder for each test instance, created in the constructor and removed
        /// recursively in Dispose.
        /// </summary>
        private readonly string mProjectDir;

        public ControlSettingTests()
        {
            // CodeBase is a file URI, and LocalPath turns it into a plain path. It is set before
            // the model manager below reads its files.
            ClsConfig.AppDirPath = Path.GetDirectoryName(new Uri(typeof(ClsConfig).Assembly.CodeBase).LocalPath);
            // English is needed because the expected texts ("Stop", "Run", "Active power[kW]",
            // month-first dates) are the English ones.
            ClsConfig.Language = "en";
            ClsConfig.MaxFamilyCount = Properties.Settings.Default.MaxFamilyCount;

            ClsProgram.gModelMgr = new ClsModelManager();
            ClsProgram.gModelMgr.ReadModelFile();
            ClsProgram.gModelMgr.ReadModelInfoFile();

            // The "N" format gives 32 hex digits without hyphens, so each instance gets its own
            // folder name.
            mProjectDir = Path.Combine(Path.GetTempPath(), "SoltaRioControl_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mProjectDir);
            var manager = new ClsFamilyManager();
            manager.ProjectDirPath = mProjectDir;
            // The family list is read from the still-empty folder before AddFamily. The XML is
            // then written into the "Line1" subfolder, which WriteAllText needs to exist already.
            manager.ReadFamilyList();
            Assert.True(manager.AddFamily(new ClsFamilyData { Id = 1, Name = "Line1" }));
            File.WriteAllText(Path.Combine(mProjectDir, "Line1", "TerminalConfig.xml"), C_TERMINAL_CONFIG);
            File.WriteAllText(Path.Combine(mProjectDir, "Line1", "NetworkConfig.xml"), C_NETWORK_CONFIG);
            // Reopen installs the loaded family as ClsProgram.gFmlManager. Every Config access and
            // every form below depends on this.
            Reopen();
        }

        public void Dispose()
        {
            Directory.Delete(mProjectDir, true);
        }

        /// <summary>Reads the family from its files again, as opening it from the family list does.</summary>
        private ClsContactOutputConfig Reopen()
        {
            // A new manager on each call, so nothing cached by the previous one survives and
            // everything comes from the files. Callers that keep the return value compare against
            // what was actually stored.
            var manager = new ClsFamilyManager();
            manager.ProjectDirPath = mProjectDir;
            manager.ReadFamilyList();
            manager.SelectedFamily = manager.GetFamilyDataById(1);
            manager.ReadTerminalConfig_All();
            ClsProgram.gFmlManager = manager;
            return manager.TerminalConfig.ContactOutputConfig;
        }

        private static ClsContactOutputConfig Config
        {
            // Resolved on each access, so after Reopen it follows the new manager. A reference
            // kept from before Reopen would still point at the old data.
            get { return ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig; }
        }

        private static ClsMeasureElementData Point(UnitIdxEnum unit, CircuitIdxEnum circuit, int item)
        {
            // Every point is on terminal OID 1, the parent. For example, (ExtensionUnit1, circuit
            // 1, item 3) shows as "VA2 meter(B)_Active power[kW]" further down, and
            // (ExtensionUnit2, A, 1) shows as "A2 meter(A)_Current[A]".
            return new ClsMeasureElementData { TerminalOID = 1, UnitIdx = unit, CircuitIdx = circuit, MeasureItemID = item };
        }

        /// <summary>Answers the measuring point picker: the point is selected as on load, then OK.</summary>
        private static void Pick(Form picker, ClsMeasureElementData point)
        {
            ((FrmMeasurePointSelection)picker).MeasureElement = point;
            // The picker receives its point as the MeasureElement property and is refreshed with
            // SetSelection before OK, matching how the existing comment says it behaves on load.
            Call(picker, "SetSelection");
            Click(picker, "btnOK_Click");
        }

        private static string Cell(Control combo24, string name)
        {
            // Combo24 children have names numbered with two digits, so row 2 is "dtpTime02" for
            // its time and "cboState02" for its state.
            return combo24.Controls[name].Text;
        }

        #region Jobs

        [Fact]
        public void ControlMethod_ChangeConfirmed_StoresTheNewType_AndClearsTheOldControlData()
        {
            // The output is saved to disk so the file holds an interlock configuration with data.
            // The No branch checks that file directly.
            Config.UpdateContactOutput(1, new ClsContactOutputData { OutputID = 1, Name = "Fan" });
            ClsProgram.gFmlManager.WriteContactOutputConfig();

            using (var frm = new FrmControlSetting())
            {
                frm.ControlType = ControlTypeEnum.Interlock;
                frm.Show();
                // Switching from interlock to compressor is what makes OK ask for confirmation
                // with ID020801.
                Field<RadioButton>(frm, "rdoCompressor").Checked = true;

                // Answered No, the screen stays open and nothing is stored.
                Assert.Equal(new[] { SoltaRio.Resource.Application.ID020801 }, WhenShown(() => Click(frm, "btnOK_Click")));
                Assert.Equal(DialogResult.None, frm.DialogResult);
                // The file is read directly rather than through Config, which shows that answering
                // No wrote nothing.
                Assert.Equal(ControlTypeEnum.Interlock, new ClsContactOutputConfigFile().Read(ClsProgram.gFmlManager.ContactOutputConfigPath).ControlType);

                // The same click answered Yes closes the form with OK. The new type is then
                // visible both on the form and in the in-memory Config.
                WhenShown(() => Click(frm, "btnOK_Click"), box => box.DialogResult = DialogResult.Yes);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal(ControlTypeEnum.Compressor, frm.ControlType);
                Assert.Equal(ControlTypeEnum.Compressor, Config.ControlType);
            }

            ClsContactOutputConfig stored = Reopen();
            Assert.Equal(ControlTypeEnum.Compressor, stored.ControlType);
            // The "Fan" output stored before the change is gone, and the compressor list starts
            // empty.
            Assert.Empty(stored.ControlList);
            Assert.Empty(stored.ControlData.CompDataList);
        }

        [Fact]
        public void Interlock_ContactOutput_IsRegisteredAndShownAgain()
        {
            using (var frm = new FrmILControlSetting())
            {
                // DY1 of the parent is selected on load.
                frm.Show();
                Field<TextBox>(frm, "txtOutputName").Text = "Fan";
                // The on-delay is 10 and the off-delay is 20. Both come back as decimals after
                // Reopen.
                Field<ClsNumericUpDown>(frm, "nudDelay").Value = 10;
                Field<ClsNumericUpDown>(frm, "nudDelayOFF").Value = 20;
                Field<RadioButton>(frm, "rdoLogical_And").Checked = true;

                // A row's set button opens FrmExpressionSetting, whose picker gives the point;
                // the fixed value is rounded.
                var points = new[] { Point(UnitIdxEnum.ExtensionUnit1, (CircuitIdxEnum)1, 3), Point(UnitIdxEnum.ExtensionUnit2, CircuitIdxEnum.A, 1) };
                // "2.50" is stored and shown as 2.5, while "12" stays 12. The rows read back as "＞
                // 2.5" and "＞ 12", with a full-width greater-than sign.
                var values = new[] { "2.50", "12" };
                for (int row = 0; row < 2; row++)
                {
                    // Column 2 is the set-button column, and the sender is null. Each iteration
                    // captures its own row, so the picker gets points[row] for the matching line.
                    WhenShown(() => Call(frm, "grdExpression_CellContentClick", null, new DataGridViewCellEventArgs(2, row)), condition =>
                    {
                        // Mono fires no timer tick while a tick runs, so what the condition
                        // opens is answered by a WhenShown of its own.
                        WhenShown(() => Click(condition, "btnMeasurePoint1_Click"), f => Pick(f, points[row]));
                        Field<ClsNumericLimitTextBox>(condition, "txtFixedValue").Text = values[row];
                        WhenShown(() => Click(condition, "btnOK_Click"));
                    });
                }
                // A click on the set-button column's header opens nothing.
                Call(frm, "grdExpression_CellContentClick", null, new DataGridViewCellEventArgs(2, -1));
                // Registering is expected to show only the ID020929 message.
                Assert.Equal(new[] { Text.ID020929 }, WhenShown(() => Click(frm, "btnRegister_Click")));
            }

            // The file reads the same where it was saved with a comma as decimal separator.
            string path = ClsProgram.gFmlManager.ContactOutputConfigPath;
            // Rewriting the stored 2.5 as "2,5" mimics a file saved under a comma-decimal culture.
            // Reopen must still read it back as 2.5.
            File.WriteAllText(path, File.ReadAllText(path).Replace(">2.5<", ">2,5<"));
            Reopen();
            using (var frm = new FrmILControlSetting())
            {
                frm.Show();
                Assert.Equal("Fan", Field<TextBox>(frm, "txtOutputName").Text);
                Assert.Equal(10m, Field<ClsNumericUpDown>(frm, "nudDelay").Value);
                Assert.Equal(20m, Field<ClsNumericUpDown>(frm, "nudDelayOFF").Value);
                Assert.True(Field<RadioButton>(frm, "rdoLogical_And").Checked);
                var grid = Field<DataGridView>(frm, "grdExpression");
                // The label format is unit name, circuit in parentheses, item name with its unit
                // in brackets, then the full-width comparison sign and the fixed value.
                Assert.Equal("VA2 meter(B)_Active power[kW] ＞ 2.5", (string)grid.Rows[0].Cells[1].Value);
                Assert.Equal("A2 meter(A)_Current[A] ＞ 12", (string)grid.Rows[1].Cells[1].Value);

                // The condition opens again on what it holds.
                string shown = null;
                // Opening row 0 again shows the stored point and the normalised value "2.5" in the
                // condition form.
                WhenShown(() => Call(frm, "grdExpression_CellContentClick", null, new DataGridViewCellEventArgs(2, 0)),
                          f => shown = Field<TextBox>(f, "txtMeasurePoint1").Text + " " + Field<ClsNumericLimitTextBox>(f, "txtFixedValue").Text);
                Assert.Equal("VA2 meter(B)_Active power[kW] 2.5", shown);
            }
        }

        [Fact]
        public void Interlock_CopiedOutputIsPastedElsewhere_ThenDeleted()
        {
            Config.UpdateContactOutput(1, new ClsContactOutputData { OutputID = 1, Name = "Fan", Delay = 5 });
            ClsProgram.gFmlManager.WriteContactOutputConfig();

            using (var frm = new FrmILControlSetting())
            {
                frm.Show();
                var grid = Field<ClsOutputGrid>(frm, "grdOutput");
                // Rows stand for terminals and columns for outputs. Cell (row 0, column 0) is the
                // output stored at terminal 1 output 1, and the paste target (row 1, column 1)
                // becomes terminal 2 output 2.
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Click(grid, "menuCopy_Click");
                grid.CurrentCell = grid.Rows[1].Cells[1];
                Click(grid, "menuPaste_Click");

                // Pasting writes the file at once, with no register click, so the copy can be read
                // straight from disk with its name and delay.
                ClsContactOutputData pasted = new ClsContactOutputConfigFile().Read(ClsProgram.gFmlManager.ContactOutputConfigPath).FindContactOutput(2, 2);
                Assert.Equal("Fan", pasted.Name);
                Assert.Equal(5, pasted.Delay);

                // Delete acts on the current cell, still (row 1, column 1). Answered Yes, it
                // removes only the pasted output, and the original at (1, 1) stays.
                Assert.Equal(new[] { Text.ID020901 },
                             WhenShown(() => Click(frm, "btnDelete_Click"), box => box.DialogResult = DialogResult.Yes));
            }
            ClsContactOutputConfig stored = Reopen();
            Assert.Null(stored.FindContactOutput(2, 2));
            Assert.Equal("Fan", stored.FindContactOutput(1, 1).Name);
        }

        [Fact]
        public void Interlock_AnalogOutput_IsRegisteredAndShownAgain()
        {
            using (var frm = new FrmILControlSetting())
            {
                frm.Show();
                var grid = Field<ClsOutputGrid>(frm, "grdOutput");
                // C_ANALOG_COLUMN is one-based, hence the minus one for the cell index. Selecting
                // this column is what shows pnlAnalog.
                grid.CurrentCell = grid.Rows[0].Cells[ClsOutputGrid.C_ANALOG_COLUMN - 1];
                Assert.True(Field<Panel>(frm, "pnlAnalog").Visible);

                // The picked point sets the measure item, and the input unit shown later ("A")
                // comes from it.
                WhenShown(() => Click(frm, "btnMeasureItem_Click"), f => Pick(f, Point(UnitIdxEnum.ExtensionUnit2, CircuitIdxEnum.A, 1)));
                Field<TextBox>(frm, "txtOutputName").Text = "Valve";
                // Range index 1 reads back with "5V" as its upper label.
                Field<ComboBox>(frm, "cmbOutputRange").SelectedIndex = 1;
                Field<RadioButton>(frm, "rdoAnalogOutput_Inv").Checked = true;
                Field<ComboBox>(frm, "cmbScaleUnit").Text = "kPa";
                Field<ClsNumericLimitTextBox>(frm, "txtScaleMax").Text = "100";
                Field<ClsNumericLimitTextBox>(frm, "txtScaleMin").Text = "0";
                // "90.50" is entered here and read back as "90.5" after the register check.
                Field<ClsNumericLimitTextBox>(frm, "txtOutputMax").Text = "90.50";
                Field<ClsNumericLimitTextBox>(frm, "txtOutputMin").Text = "10";
                Field<ClsNumericLimitTextBox>(frm, "txtInputMax").Text = "50";
                Field<ClsNumericLimitTextBox>(frm, "txtInputMin").Text = "0";
                Assert.Equal(new[] { Text.ID020929 }, WhenShown(() => Click(frm, "btnRegister_Click")));
            }

            Reopen();
            using (var frm = new FrmILControlSetting())
            {
                frm.Show();
                var grid = Field<ClsOutputGrid>(frm, "grdOutput");
                grid.CurrentCell = grid.Rows[0].Cells[ClsOutputGrid.C_ANALOG_COLUMN - 1];
                Assert.Equal("Valve", Field<TextBox>(frm, "txtOutputName").Text);
                Assert.Equal(1, Field<ComboBox>(frm, "cmbOutputRange").SelectedIndex);
                Assert.Equal("5V", Field<Label>(frm, "lblOutputRangeMax").Text);
                Assert.Equal("A2 meter(A)_Current", Field<TextBox>(frm, "txtMeasureItem").Text);
                Assert.Equal("A", Field<TextBox>(frm, "txtInputUnit").Text);
                Assert.True(Field<RadioButton>(frm, "rdoAnalogOutput_Inv").Checked);
                Assert.Equal("kPa", Field<ComboBox>(frm, "cmbScaleUnit").Text);
                // The limits are stored as the register check normalised them.
                Assert.Equal("90.5", Field<ClsNumericLimitTextBox>(frm, "txtOutputMax").Text);
            }
        }

        [Fact]
        public void Compressor_Settings_AreRegisteredAndShownAgain()
        {
            ClsProgram.gFmlManager.clearContactOutputConfig(ControlTypeEnum.Compressor);
            // The names run upper 1, upper 2, lower 2, lower 1 and pair with 90, 80, 40, 30. The
            // values fall in that order, so every upper limit sits above every lower limit.
            var limits = new[] { "txtUpperLimit1", "txtUpperLimit2", "txtLowerLimit2", "txtLowerLimit1" };
            var values = new[] { "90", "80", "40", "30" };
            using (var frm = new FrmC_CompressorSetting())
            {
                frm.Show();
                var grid = Field<DataGridView>(frm, "dgvCompressor");
                // The picker offers the AX4's analog inputs, the first one selected.
                WhenShown(() => Click(frm, "btnSetPressureItem_Click"), f => Click(f, "btnOK_Click"));
                Field<ComboBox>(frm, "cboDelayTime").Text = "30";
                Field<ComboBox>(frm, "cboOperationTime").Text = "18";
                // Unit index 1 reads back as "MPa".
                Field<ComboBox>(frm, "cmbUnit").SelectedIndex = 1;
                for (int i = 0; i < 4; i++)
                {
                    Field<ClsNumericLimitTextBox>(frm, limits[i]).Text = values[i];
                }
                // Two terminals give two compressor rows; each is named, given its terminal and
                // applied.
                Assert.Equal(2, grid.RowCount);
                // The applies and the register run inside one WhenShown, and ID021426 is the only
                // message expected from the whole sequence. The apply clicks therefore show no
                // message.
                Assert.Equal(new[] { Text.ID021426 }, WhenShown(() =>
                {
                    for (int row = 0; row < 2; row++)
                    {
                        grid.CurrentCell = grid.Rows[row].Cells[1];
                        Field<TextBox>(frm, "txtCompressorName").Text = "Comp " + (char)('A' + row);
                        // Row 0 gets terminal index 0 and row 1 gets index 1. After Reopen, row 1
                        // shows terminal "2".
                        Field<ComboBox>(frm, "cboTerminalLoad").SelectedIndex = row;
                        Click(frm, "btnApply_Click");
                    }
                    Click(frm, "btnRegister_Click");
                }));
            }

            Reopen();
            using (var frm = new FrmC_CompressorSetting())
            {
                frm.Show();
                var grid = Field<DataGridView>(frm, "dgvCompressor");
                Assert.Equal(new[] { "Comp A", "Comp B" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
                // Terminal 2, load/unload DY1, start DY2, stop DY3.
                Assert.Equal(new[] { "2", "1", "2", "3" }, new[] { 3, 4, 5, 6 }.Select(i => grid.Rows[1].Cells[i].Value.ToString()));
                Assert.Equal("30", Field<ComboBox>(frm, "cboDelayTime").Text);
                Assert.Equal("18", Field<ComboBox>(frm, "cboOperationTime").Text);
                Assert.Equal("MPa", Field<ComboBox>(frm, "cmbUnit").Text);
                Assert.Equal("AX4 pressure_Analog input 1", Field<TextBox>(frm, "txtPressureItem").Text);
                Assert.Equal(values, limits.Select(n => Field<ClsNumericLimitTextBox>(frm, n).Text));
            }
        }

        [Fact]
        public void Compressor_DailyPattern_IsRegisteredAndShownAgain()
        {
            ClsProgram.gFmlManager.clearContactOutputConfig(ControlTypeEnum.Compressor);
            using (var frm = new FrmC_DailyPatternSetting())
            {
                frm.Show();
                var rows = Field<Combo24>(frm, "cbo24_DY");
                Field<TextBox>(frm, "txtDailyPatternName").Text = "Weekday";
                // Row 1 starts as Stop at 0:00; the rows are stored in time order.
                rows.Controls["dtpTime02"].Text = "18:00";
                rows.Controls["cboState02"].Text = "Stop";
                rows.Controls["dtpTime03"].Text = "8:00";
                rows.Controls["cboState03"].Text = "Run";
                Assert.Equal(new[] { Text.ID021426 }, WhenShown(() => Click(frm, "btnRegister_Click")));
            }

            Reopen();
            using (var frm = new FrmC_DailyPatternSetting())
            {
                frm.Show();
                var rows = Field<Combo24>(frm, "cbo24_DY");
                Assert.Equal("Weekday", Field<TextBox>(frm, "txtDailyPatternName").Text);
                Assert.Equal(new[] { "0:00", "8:00", "18:00", "0:00" },
                             new[] { 1, 2, 3, 4 }.Select(i => Cell(rows, $"dtpTime{i:D2}")));
                Assert.Equal(new[] { "Stop", "Run", "Stop", "" },
                             new[] { 1, 2, 3, 4 }.Select(i => Cell(rows, $"cboState{i:D2}")));
                Assert.True(Field<Button>(frm, "btnDelete").Enabled);
            }
        }

        [Fact]
        public void Schedule_DailyPatternPerOutput_IsRegisteredCopiedAndShownAgain()
        {
            ClsProgram.gFmlManager.clearContactOutputConfig(ControlTypeEnum.Schedule);
            using (var frm = new FrmSC_DailyPatternSetting())
            {
                // Terminal 1 is selected on load, each output OFF at 0:00.
                frm.Show();
                var dy1 = Field<Combo24>(frm, "cbo24_DY1");
                Field<TextBox>(frm, "txtDailyPatternName").Text = "Weekday";
                // Each of DY1 to DY3 on terminal 1 gets its own name.
                foreach (int i in new[] { 1, 2, 3 })
                {
                    Field<TextBox>(frm, "txtOutputName" + i).Text = "DY" + i;
                }
                // Entered as 19:00 then 7:00, the stored rows become 0:00 OFF, 7:00 ON, 19:00 OFF.
                dy1.Controls["dtpTime02"].Text = "19:00";
                dy1.Controls["cboState02"].Text = "OFF";
                dy1.Controls["dtpTime03"].Text = "7:00";
                dy1.Controls["cboState03"].Text = "ON";
                Assert.Equal(new[] { Text.ID021511 }, WhenShown(() => Click(frm, "btnRegister_Click")));

                // Copy terminal 1's stored DY1 times to DY3.
                var dy3 = Field<Combo24>(frm, "cbo24_DY3");
                // Index 2 is the third entry, DY3. The copy shows no message. DY3 receives the
                // stored rows in time order, not the order they were typed in.
                Field<ComboBox>(frm, "cmbDYTo").SelectedIndex = 2;
                Assert.Empty(WhenShown(() => Click(frm, "btnCopy_Click")));
                Assert.Equal(new[] { "0:00", "7:00", "19:00" }, new[] { 1, 2, 3 }.Select(i => Cell(dy3, $"dtpTime{i:D2}")));
                Assert.Equal("ON", Cell(dy3, "cboState02"));
            }

            Reopen();
            using (var frm = new FrmSC_DailyPatternSetting())
            {
                frm.Show();
                var dy1 = Field<Combo24>(frm, "cbo24_DY1");
                Assert.Equal("Weekday", Field<TextBox>(frm, "txtDailyPatternName").Text);
                Assert.Equal(new[] { "DY1", "DY2", "DY3" }, new[] { 1, 2, 3 }.Select(i => Field<TextBox>(frm, "txtOutputName" + i).Text));
                Assert.Equal(new[] { "OFF", "ON", "OFF" }, new[] { 1, 2, 3 }.Select(i => Cell(dy1, $"cboState{i:D2}")));
                Assert.Equal("19:00", Cell(dy1, "dtpTime03"));
            }
        }

        [Fact]
        public void Calendar_StartMonthWeeklyPatternAndExceptionDays_AreRegisteredAndShownAgain()
        {
            // English on a machine whose own dates are day-first: days are stored month-first.
            CultureInfo machineCulture = Thread.CurrentThread.CurrentCulture;
            // en-GB reads dates day-first, but the exception days below are still expected
            // month-first. The finally block restores the machine culture, so the other tests in
            // the collection are unaffected.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            try
            {
                RegisterCalendarAndShowItAgain();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = machineCulture;
            }
        }

        private void RegisterCalendarAndShowItAgain()
        {
            ClsProgram.gFmlManager.clearContactOutputConfig(ControlTypeEnum.Schedule);
            Config.UpdateDailyPatternData(new ClsDailyPatternData { No = 1, Name = "Weekday" });
            using (var frm = new FrmSC_C_Calendar())
            {
                frm.Show();
                WhenShown(() => Click(frm, "btnChangeStartYM_Click"), f =>
                {
                    // The start is the first of the chosen month. After Reopen the label spans 24
                    // months, from that month to the twelfth month of the following year.
                    Field<DateTimePicker>(f, "dtpStartDate").Value = new DateTime(2027, 1, 1);
                    Click(f, "btnOK_Click");
                });
                // Monday and Friday take the pattern from the menu of a right-clicked cell.
                var week = Field<WeeklyPatternGrid>(frm, "grdWeeklyPattern");
                foreach (int day in new[] { 1, 5 })
                {
                    // Column index is the weekday, with 0 for Sunday, so 1 is Monday and 5 is
                    // Friday. Item 0 of the menu is the only stored pattern, "Weekday".
                    Call(week, "grdCalendar_CellMouseDown", null, new DataGridViewCellMouseEventArgs(day, 0, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
                    Field<ContextMenuStrip>(week, "menuPattern").Items[0].PerformClick();
                }
                // Exception days are listed in date order.
                Assert.Equal(new[] { Text.ID021426 }, WhenShown(() =>
                {
                    foreach (int day in new[] { 5, 2 })
                    {
                        // Index 5 adds the sixth of the start month (a Wednesday) and index 2 adds
                        // the third (a Sunday). They are added out of order and listed in date
                        // order.
                        Field<ComboBox>(frm, "cmbDate").SelectedIndex = day;
                        Click(frm, "btnAdd_Click");
                    }
                    Click(frm, "btnRegister_Click");
                }));
            }

            Reopen();
            using (var frm = new FrmSC_C_Calendar())
            {
                frm.Show();
                Assert.Equal("1/2027 - 12/2028", Field<Label>(frm, "lblStartYM_EndYM").Text);
                DataGridViewRow week = Field<WeeklyPatternGrid>(frm, "grdWeeklyPattern").grdCalendar.Rows[0];
                Assert.Equal(new[] { "", "Weekday", "", "", "", "Weekday", "" },
                             week.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value));
                Assert.Equal(new[] { "1/3/2027, Sun", "1/6/2027, Wed" },
                             Field<DataGridView>(frm, "grdExceptionDateList").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
            }

            // The unit is sent the pattern of each day from Friday 1 January: Sunday the 3rd and
            // Wednesday the 6th as exception days, Friday and Monday from the week.
            using (var frm = new FrmWriteSetting())
            {
                // GetScheduleCalendarData is called by name with the stored control data.
                // PatternOfDays holds one byte per day from the start, where 1 is pattern No 1 and
                // 0 is none. Starting on a Friday: Friday 1 from the week, Saturday 0, Sunday 1 as
                // an exception, Monday 1 from the week, Tuesday 0, Wednesday 1 as an exception,
                // Thursday 0.
                var days = ((ClsWriteScheduleCalendarData)Call(frm, "GetScheduleCalendarData", Config.ControlData)).PatternOfDays;
                Assert.Equal(new byte[] { 1, 0, 1, 1, 0, 1, 0 }, days.Take(7));
            }
        }

        #endregion

        #region Rules

        [Fact]
        public void MeasurePointSelection_MultiCircuitUnit_StartsOnCircuitA()
        {
            using (var frm = new FrmMeasurePointSelection())
            {
                frm.Show();
                // With no special unit set, OK straight after load returns the first extension
                // unit, circuit A.
                Click(frm, "btnOK_Click");
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal(UnitIdxEnum.ExtensionUnit1, frm.MeasureElement.UnitIdx);
                Assert.Equal(CircuitIdxEnum.A, frm.MeasureElement.CircuitIdx);
            }
        }

        [Fact]
        public void MeasurePointSelection_PressurePoint_OffersOnlyTheAnalogInputsOfTheAX4()
        {
            using (var frm = new FrmMeasurePointSelection())
            {
                // With the special unit name set, the picker is limited to the AX4 in slot 3. Unit
                // 1 is disabled, and the grid lists exactly the given item IDs in the given order.
                frm.SpecialUnitName = FrmMeasurePointSelection.C_SPECIAL_UNITNAME;
                frm.SpecialItemList = new int[] { 21, 22, 23, 24 };
                frm.Show();

                Assert.True(Field<RadioButton>(frm, "rdoUnit_Ex3").Checked);
                Assert.False(Field<RadioButton>(frm, "rdoUnit_Ex1").Enabled);
                Assert.Equal(new[] { 21, 22, 23, 24 },
                             Field<DataGridView>(frm, "grdItem").Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells[0].Value));
            }
        }

        [Fact]
        public void Combo24_TimesReadAsHmm_SoUnusedRowsReadAsMidnight()
        {
            using (var form = new Form())
            {
                var rows = new Combo24();
                form.Controls.Add(rows);
                form.Show();
                // Row 5 is untouched and reads "0:00", which is why unused rows in the pattern
                // tests read back as midnight.
                var time = (DateTimePicker)rows.Controls["dtpTime05"];
                Assert.Equal("0:00", time.Text);
                time.Text = "7:30";
                Assert.Equal("7:30", time.Text);
            }
        }

        [Fact]
        public void OutputChange_DropsTheCompressorAndScheduleData()
        {
            // This sets up schedule control with a stored pattern No 1, in memory only.
            ClsProgram.gFmlManager.clearContactOutputConfig(ControlTypeEnum.Schedule);
            Config.UpdateDailyPatternData(new ClsDailyPatternData { No = 1, Name = "Weekday" });

            // Changing an output drops the control data and pattern No 1, and the output lands in
            // terminal 1's list.
            Config.UpdateContactOutput(1, new ClsContactOutputData { OutputID = 1, Name = "Fan" });

            Assert.Null(Config.ControlData);
            Assert.Null(Config.SearchDailyPatternData(1));
            Assert.Equal("Fan", ClsProgram.gFmlManager.TerminalConfig.FindTerminal(1).ContactOutputList.Single().Name);
        }

        [Fact]
        public void DeletingTheLastOutputOfATerminal_RemovesItsEntry()
        {
            // Terminal 2 holds one contact output and one analog output. Its entry is expected to
            // be gone only once neither output remains.
            Config.UpdateContactOutput(2, new ClsContactOutputData { OutputID = 3, Name = "Pump" });
            Config.UpdateAnalogOutput(2, new ClsAnalogOutputData { Name = "Valve" });

            Assert.NotNull(Config.DeleteContactOutput(2, 3));
            Assert.Null(Config.DeleteAnalogOutput(2));
            Assert.Null(Config.FindContactOutputList(2));
        }

        [Fact]
        public void DailyPatternInUse_IsFoundInTheWeekOrAnExceptionDay()
        {
            // Pattern 2 is used on Saturday through the week, pattern 3 only through the exception
            // day, and pattern 4 nowhere.
            var calendar = new ClsCalendarData { WeeklyPattern = new ClsWeeklyPattern { Sat = 2 } };
            calendar.ExDayPatternList.Add(new ClsExDayPatternData { Day = "1/6/2027", DailyPatternNo = 3 });

            Assert.True(calendar.isExistDailyPatternNo(2));
            Assert.True(calendar.isExistDailyPatternNo(3));
            Assert.False(calendar.isExistDailyPatternNo(4));
        }

        #endregion
    }
}

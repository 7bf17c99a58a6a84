using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SoltaRio.Controls;
using SoltaRio.Data;
using SoltaRio.UI;
using Xunit;
using static SoltaRio.Tests.FormDriver;

namespace SoltaRio.Tests
{
    /// <summary>
    /// The control setting jobs (control method, interlock, compressor and schedule) on a family
    /// with two terminals, the parent carrying EMU4-VA2, EMU4-A2 and EMU4-AX4 extension units.
    /// Screens run through their own handlers on paths that show no message box; where a
    /// register button ends in a message box, the test stores the data through the classes the
    /// button calls, in the same order, and the screen shows it again after the family is read
    /// anew. ClsConfig and ClsProgram are static, hence the shared collection.
    /// </summary>
    [Collection("ClsConfig")]
    public class ControlSettingTests : IDisposable
    {
        private const string C_TERMINAL_CONFIG =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><TerminalConfig><TerminalList>" +
            "<TerminalData><OID>1</OID><ID>1</ID><MainUnit><Model>EMU4-CNT-MB</Model><Name>Control unit</Name></MainUnit>" +
            "<ExtensionUnit1><Model>EMU4-VA2</Model><Name>VA2 meter</Name></ExtensionUnit1>" +
            "<ExtensionUnit2><Model>EMU4-A2</Model><Name>A2 meter</Name></ExtensionUnit2>" +
            "<ExtensionUnit3><Model>EMU4-AX4</Model><Name>AX4 pressure</Name></ExtensionUnit3></TerminalData>" +
            "<TerminalData><OID>2</OID><ID>2</ID><MainUnit><Model>EMU4-CNT-MB</Model><Name>Child unit</Name></MainUnit></TerminalData>" +
            "</TerminalList></TerminalConfig>";

        private const string C_NETWORK_CONFIG =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><NetworkConfig><TerminalList>" +
            "<NetworkData><OID>1</OID><Modbus><Address>0</Address><Baudrate>4</Baudrate><Parity>2</Parity><StopBit>0</StopBit></Modbus>" +
            "<Ethernet><IPAddress>198.51.100.10</IPAddress><SubnetMask>255.255.255.0</SubnetMask><DefaultGateway /></Ethernet></NetworkData>" +
            "<NetworkData><OID>2</OID><Modbus><Address>2</Address><Baudrate>4</Baudrate><Parity>2</Parity><StopBit>0</StopBit></Modbus>" +
            "<Ethernet><IPAddress>198.51.100.11</IPAddress><SubnetMask>255.255.255.0</SubnetMask><DefaultGateway /></Ethernet></NetworkData>" +
            "</TerminalList></NetworkConfig>";

        private readonly string mProjectDir;

        public ControlSettingTests()
        {
            ClsConfig.AppDirPath = Path.GetDirectoryName(new Uri(typeof(ClsConfig).Assembly.CodeBase).LocalPath);
            ClsConfig.Language = "en";
            ClsConfig.MaxFamilyCount = Properties.Settings.Default.MaxFamilyCount;

            ClsProgram.gModelMgr = new ClsModelManager();
            ClsProgram.gModelMgr.ReadModelFile();
            ClsProgram.gModelMgr.ReadModelInfoFile();

            mProjectDir = Path.Combine(Path.GetTempPath(), "SoltaRioControl_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mProjectDir);
            var manager = new ClsFamilyManager();
            manager.ProjectDirPath = mProjectDir;
            manager.ReadFamilyList();
            Assert.True(manager.AddFamily(new ClsFamilyData { Id = 1, Name = "Line1" }));
            File.WriteAllText(Path.Combine(mProjectDir, "Line1", "TerminalConfig.xml"), C_TERMINAL_CONFIG);
            File.WriteAllText(Path.Combine(mProjectDir, "Line1", "NetworkConfig.xml"), C_NETWORK_CONFIG);
            Reopen();
        }

        public void Dispose()
        {
            Directory.Delete(mProjectDir, true);
        }

        /// <summary>Reads the family from its files again, as opening it from the family list does.</summary>
        private ClsContactOutputConfig Reopen()
        {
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
            get { return ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig; }
        }

        private static ClsMeasureElementData Point(UnitIdxEnum unit, CircuitIdxEnum circuit, int item)
        {
            return new ClsMeasureElementData { TerminalOID = 1, UnitIdx = unit, CircuitIdx = circuit, MeasureItemID = item };
        }

        /// <summary>A condition "measured value &gt; fixed value", as FrmExpressionSetting stores it.</summary>
        private static ClsExpressionData Condition(int id, ClsMeasureElementData point, decimal value)
        {
            var data = new ClsExpressionData { ID = id, ExpressionType = ClsExpressionData.E_EXPRESSION_TYPE.Condition };
            data.Element1.ElementType = ClsExpressionElementData.E_ELEMENT_TYPE.Measure;
            data.Element1.MeasureElement = point;
            data.Operator = ClsExpressionData.E_EXPRESSION_OPERATOR.Gt;
            data.Element2.ElementType = ClsExpressionElementData.E_ELEMENT_TYPE.Float;
            data.Element2.FloatElement = value;
            return data;
        }

        private static ClsControlTimeData Time(string time, int state)
        {
            return new ClsControlTimeData { Time = time, State = state };
        }

        private static string Cell(Control combo24, string name)
        {
            return combo24.Controls[name].Text;
        }

        #region Jobs

        [Fact]
        public void ControlMethod_ChangeConfirmed_StoresTheNewType_AndClearsTheOldControlData()
        {
            Config.UpdateContactOutput(1, new ClsContactOutputData { OutputID = 1, Name = "Fan" });
            ClsProgram.gFmlManager.WriteContactOutputConfig();

            using (var frm = new FrmControlSetting())
            {
                frm.ControlType = ControlTypeEnum.Interlock;
                frm.Show();
                Field<RadioButton>(frm, "rdoCompressor").Checked = true;

                // Answered No, the screen stays open and nothing is stored.
                Assert.Equal(new[] { SoltaRio.Resource.Application.ID020801 }, WhenShown(() => Click(frm, "btnOK_Click")));
                Assert.Equal(DialogResult.None, frm.DialogResult);
                Assert.Equal(ControlTypeEnum.Interlock, new ClsContactOutputConfigFile().Read(ClsProgram.gFmlManager.ContactOutputConfigPath).ControlType);

                WhenShown(() => Click(frm, "btnOK_Click"), box => box.DialogResult = DialogResult.Yes);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal(ControlTypeEnum.Compressor, frm.ControlType);
                Assert.Equal(ControlTypeEnum.Compressor, Config.ControlType);
            }

            ClsContactOutputConfig stored = Reopen();
            Assert.Equal(ControlTypeEnum.Compressor, stored.ControlType);
            Assert.Empty(stored.ControlList);
            Assert.Empty(stored.ControlData.CompDataList);
        }

        [Fact]
        public void Interlock_Condition_FixedValueIsRoundedAndKept()
        {
            ClsExpressionData expression = Condition(2, Point(UnitIdxEnum.ExtensionUnit1, CircuitIdxEnum.A, 3), 5.5m);
            using (var frm = new FrmExpressionSetting(expression))
            {
                frm.Show();
                Assert.Equal("VA2 meter(A)_Active power[kW]", Field<TextBox>(frm, "txtMeasurePoint1").Text);
                Assert.Equal("5.5", Field<ClsNumericLimitTextBox>(frm, "txtFixedValue").Text);

                Field<ClsNumericLimitTextBox>(frm, "txtFixedValue").Text = "2.50";
                Call(frm, "btnOK_Click", null, EventArgs.Empty);

                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            Assert.Equal(2.5m, expression.Element2.FloatElement);
            Assert.Equal(ClsExpressionData.E_EXPRESSION_OPERATOR.Gt, expression.Operator);
            Assert.Equal(3, expression.Element1.MeasureElement.MeasureItemID);
        }

        [Fact]
        public void Interlock_ContactOutput_IsSavedAndShownAgain()
        {
            // What the register button stores: the AND/OR entry first as ID 1, the conditions
            // after it, then the ControlConfig.xml write.
            var output = new ClsContactOutputData { OutputID = 1, Name = "Fan", Delay = 10, Delay_OFF = 20 };
            output.ExpressionList.Add(new ClsExpressionData
            {
                ID = 1,
                ExpressionType = ClsExpressionData.E_EXPRESSION_TYPE.LogicalOperator,
                LogicalOperator = ClsExpressionData.E_LOGICAL_OPERATOR.And
            });
            output.ExpressionList.Add(Condition(2, Point(UnitIdxEnum.ExtensionUnit1, (CircuitIdxEnum)1, 3), 5.5m));
            output.ExpressionList.Add(Condition(3, Point(UnitIdxEnum.ExtensionUnit2, CircuitIdxEnum.A, 1), 12m));
            Config.UpdateContactOutput(1, output);
            ClsProgram.gFmlManager.WriteContactOutputConfig();

            Reopen();
            using (var frm = new FrmILControlSetting())
            {
                frm.Show();
                Call(frm, "grdOutput_SelectionChanged", 1, 1);

                Assert.Equal("Fan", Field<TextBox>(frm, "txtOutputName").Text);
                Assert.Equal(10m, Field<ClsNumericUpDown>(frm, "nudDelay").Value);
                Assert.Equal(20m, Field<ClsNumericUpDown>(frm, "nudDelayOFF").Value);
                Assert.True(Field<RadioButton>(frm, "rdoLogical_And").Checked);
                var grid = Field<DataGridView>(frm, "grdExpression");
                Assert.StartsWith("VA2 meter(B)_Active power[kW]", (string)grid.Rows[0].Cells[1].Value);
                Assert.StartsWith("A2 meter(A)_Current[A]", (string)grid.Rows[1].Cells[1].Value);
                Assert.True((bool)Call(frm, "checkInputData"));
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
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Call(grid, "menuCopy_Click", null, EventArgs.Empty);
                grid.CurrentCell = grid.Rows[1].Cells[1];
                Call(grid, "menuPaste_Click", null, EventArgs.Empty);

                ClsContactOutputData pasted = Reopen().FindContactOutput(2, 2);
                Assert.Equal("Fan", pasted.Name);
                Assert.Equal(5, pasted.Delay);

                // What Delete does once confirmed.
                Config.DeleteContactOutput(2, 2);
                ClsProgram.gFmlManager.WriteContactOutputConfig();
            }
            ClsContactOutputConfig stored = Reopen();
            Assert.Null(stored.FindContactOutput(2, 2));
            Assert.Equal("Fan", stored.FindContactOutput(1, 1).Name);
        }

        [Fact]
        public void Interlock_AnalogOutput_IsCheckedSavedAndShownAgain()
        {
            using (var frm = new FrmILControlSetting())
            {
                frm.Show();
                Call(frm, "grdOutput_SelectionChanged", 1, ClsOutputGrid.C_ANALOG_COLUMN);
                Assert.True(Field<Panel>(frm, "pnlAnalog").Visible);

                // The measuring point the picker would hand back.
                Field<ClsAnalogOutputData>(frm, "mAnalogOutput").MeasureElement = Point(UnitIdxEnum.ExtensionUnit2, CircuitIdxEnum.A, 1);
                Field<TextBox>(frm, "txtOutputName").Text = "Valve";
                Field<ClsNumericLimitTextBox>(frm, "txtScaleMax").Text = "100";
                Field<ClsNumericLimitTextBox>(frm, "txtScaleMin").Text = "0";
                Field<ClsNumericLimitTextBox>(frm, "txtOutputMax").Text = "90.50";
                Field<ClsNumericLimitTextBox>(frm, "txtOutputMin").Text = "10";
                Field<ClsNumericLimitTextBox>(frm, "txtInputMax").Text = "50";
                Field<ClsNumericLimitTextBox>(frm, "txtInputMin").Text = "0";
                Assert.True((bool)Call(frm, "checkInputData"));
                Assert.Equal("90.5", Field<ClsNumericLimitTextBox>(frm, "txtOutputMax").Text);
            }

            var analog = new ClsAnalogOutputData
            {
                Name = "Valve", OutputRange = 1, Condition = 1, Outputscale_Unit = "kPa",
                Outputscale_Upper = "100", Outputscale_Lower = "0", Output_Max = "90.5", Output_Min = "10",
                Input_Max = "50", Input_Min = "0", MeasureType = 1,
                MeasureElement = Point(UnitIdxEnum.ExtensionUnit2, CircuitIdxEnum.A, 1)
            };
            Config.UpdateAnalogOutput(1, analog);
            ClsProgram.gFmlManager.WriteContactOutputConfig();

            Reopen();
            using (var frm = new FrmILControlSetting())
            {
                frm.Show();
                Call(frm, "grdOutput_SelectionChanged", 1, ClsOutputGrid.C_ANALOG_COLUMN);
                Assert.Equal("Valve", Field<TextBox>(frm, "txtOutputName").Text);
                Assert.Equal(1, Field<ComboBox>(frm, "cmbOutputRange").SelectedIndex);
                Assert.Equal("5V", Field<Label>(frm, "lblOutputRangeMax").Text);
                Assert.Equal("A2 meter(A)_Current", Field<TextBox>(frm, "txtMeasureItem").Text);
                Assert.Equal("A", Field<TextBox>(frm, "txtInputUnit").Text);
                Assert.True(Field<RadioButton>(frm, "rdoAnalogOutput_Inv").Checked);
                Assert.Equal("kPa", Field<ComboBox>(frm, "cmbScaleUnit").Text);
                Assert.Equal("90.5", Field<ClsNumericLimitTextBox>(frm, "txtOutputMax").Text);
            }
        }

        [Fact]
        public void Compressor_Settings_AreAppliedSavedAndShownAgain()
        {
            ClsProgram.gFmlManager.clearContactOutputConfig(ControlTypeEnum.Compressor);
            using (var frm = new FrmC_CompressorSetting())
            {
                frm.Show();
                var grid = Field<DataGridView>(frm, "dgvCompressor");
                // Two terminals give two compressor rows.
                Assert.Equal(2, grid.RowCount);
                grid.CurrentCell = grid.Rows[1].Cells[1];
                Field<TextBox>(frm, "txtCompressorName").Text = "Comp B";
                Field<ComboBox>(frm, "cboTerminalLoad").SelectedIndex = 1;
                Call(frm, "btnApply_Click", null, EventArgs.Empty);

                Assert.Equal("Comp B", grid.Rows[1].Cells[1].Value);
                Assert.Equal("2", grid.Rows[1].Cells[3].Value.ToString());
                Assert.Equal(new[] { "1", "2", "3" }, new[] { 4, 5, 6 }.Select(i => grid.Rows[1].Cells[i].Value.ToString()));
            }

            // What the register button stores.
            var comp = new ClsCompNumberData { No = 1, Name = "Comp A" };
            comp.ContactAllocation.Priority = 1;
            comp.ContactAllocation.LoadUnload.ContactOutputData.OID = 1;
            comp.ContactAllocation.LoadUnload.ContactOutputData.OutputID = 1;
            comp.ContactAllocation.Start.ContactOutputData.OID = 1;
            comp.ContactAllocation.Start.ContactOutputData.OutputID = 2;
            comp.ContactAllocation.Stop.ContactOutputData.OID = 1;
            comp.ContactAllocation.Stop.ContactOutputData.OutputID = 3;
            Config.UpdateCompNumberData(new List<ClsCompNumberData> { comp });
            var compData = new ClsCompData
            {
                StartupDelayTime = 30, AdjustOperatingTime = 18, PressUnit = 1,
                PressUpperLimit2 = 90, PressUpperLimit1 = 80, PressLowerLimit1 = 40, PressLowerLimit2 = 30
            };
            compData.PressMeasureElentItem.MeasureElement = Point(UnitIdxEnum.ExtensionUnit3, CircuitIdxEnum.Single, 21);
            Config.UpdateCompData(compData);
            ClsProgram.gFmlManager.WriteContactOutputConfig();

            Reopen();
            using (var frm = new FrmC_CompressorSetting())
            {
                frm.Show();
                var grid = Field<DataGridView>(frm, "dgvCompressor");
                Assert.Equal("Comp A", grid.Rows[0].Cells[1].Value);
                Assert.Null(grid.Rows[1].Cells[1].Value);
                Assert.Equal("30", Field<ComboBox>(frm, "cboDelayTime").Text);
                Assert.Equal("18", Field<ComboBox>(frm, "cboOperationTime").Text);
                Assert.Equal("MPa", Field<ComboBox>(frm, "cmbUnit").Text);
                Assert.Equal("AX4 pressure_Analog input 1", Field<TextBox>(frm, "txtPressureItem").Text);
                Assert.Equal(new[] { "90", "80", "40", "30" },
                             new[] { "txtUpperLimit1", "txtUpperLimit2", "txtLowerLimit2", "txtLowerLimit1" }
                                 .Select(n => Field<ClsNumericLimitTextBox>(frm, n).Text));
            }
        }

        [Fact]
        public void Compressor_DailyPattern_IsSavedAndShownAgain()
        {
            ClsProgram.gFmlManager.clearContactOutputConfig(ControlTypeEnum.Compressor);
            var pattern = new ClsDailyPatternData { No = 1, Name = "Weekday" };
            pattern.ControlTimeList = new List<ClsControlTimeData> { Time("0:00", 0), Time("8:00", 1), Time("18:00", 0) };
            Config.UpdateDailyPatternData(pattern);
            ClsProgram.gFmlManager.WriteContactOutputConfig();

            Reopen();
            using (var frm = new FrmC_DailyPatternSetting())
            {
                frm.Show();
                var rows = Field<Combo24>(frm, "cbo24_DY");
                Assert.Equal("Weekday", Field<TextBox>(frm, "txtDailyPatternName").Text);
                Assert.Equal(new[] { "0:00", "8:00", "18:00", "0:00" },
                             new[] { 1, 2, 3, 4 }.Select(i => Cell(rows, $"dtpTime{i:D2}")));
                // State 1 shows as Run and state 0 as Stop.
                Assert.Equal(new[] { "Stop", "Run", "Stop", "" },
                             new[] { 1, 2, 3, 4 }.Select(i => Cell(rows, $"cboState{i:D2}")));
                Assert.True(Field<Button>(frm, "btnDelete").Enabled);
                Assert.True((bool)Call(frm, "ChkInput"));
            }
        }

        [Fact]
        public void Schedule_DailyPatternPerOutput_IsSavedShownAgainAndCopied()
        {
            ClsProgram.gFmlManager.clearContactOutputConfig(ControlTypeEnum.Schedule);
            var terminal = new ClsDailyPatternTerminalData { OID = 1 };
            foreach (int id in new[] { 1, 2, 3 })
            {
                var output = new ClsContactOutput { OutputID = id, Name = "DY" + id };
                output.ControlTimeList.Add(Time("0:00", 0));
                if (id == 1)
                {
                    output.ControlTimeList.Add(Time("7:00", 1));
                    output.ControlTimeList.Add(Time("19:00", 0));
                }
                terminal.ContactOutputList.Add(output);
            }
            var pattern = new ClsDailyPatternData { No = 1, Name = "Weekday" };
            pattern.TerminalList = new List<ClsDailyPatternTerminalData> { terminal };
            Config.UpdateDailyPatternData(pattern);
            ClsProgram.gFmlManager.WriteContactOutputConfig();

            Reopen();
            using (var frm = new FrmSC_DailyPatternSetting())
            {
                frm.Show();
                var dy1 = Field<Combo24>(frm, "cbo24_DY1");
                var dy3 = Field<Combo24>(frm, "cbo24_DY3");
                Assert.Equal("Weekday", Field<TextBox>(frm, "txtDailyPatternName").Text);
                Assert.Equal("DY1", Field<TextBox>(frm, "txtOutputName1").Text);
                Assert.Equal(new[] { "OFF", "ON", "OFF" }, new[] { 1, 2, 3 }.Select(i => Cell(dy1, $"cboState{i:D2}")));
                Assert.Equal("19:00", Cell(dy1, "dtpTime03"));
                Assert.True((bool)Call(frm, "ChkInput"));

                // Copy terminal 1's DY1 times to DY3.
                Field<ComboBox>(frm, "cmbDYTo").SelectedIndex = 2;
                Call(frm, "btnCopy_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "0:00", "7:00", "19:00" }, new[] { 1, 2, 3 }.Select(i => Cell(dy3, $"dtpTime{i:D2}")));
                Assert.Equal("ON", Cell(dy3, "cboState02"));
            }
        }

        [Fact]
        public void Calendar_StartMonthWeeklyPatternAndExceptionDays_AreShownAgain()
        {
            using (var frm = new FrmSelectStartDate())
            {
                frm.StartDate = new DateTime(2026, 12, 1);
                frm.Language = ClsConfig.Language;
                frm.Show();
                Field<DateTimePicker>(frm, "dtpStartDate").Value = new DateTime(2027, 1, 1);
                Call(frm, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(new DateTime(2027, 1, 1), frm.StartDate.Date);
            }

            ClsProgram.gFmlManager.clearContactOutputConfig(ControlTypeEnum.Schedule);
            var pattern = new ClsDailyPatternData { No = 1, Name = "Weekday" };
            Config.UpdateDailyPatternData(pattern);
            var calendar = new ClsCalendarData { StartDate = "1/2027", WeeklyPattern = new ClsWeeklyPattern { Mon = 1, Fri = 1 } };
            calendar.ExDayPatternList.Add(new ClsExDayPatternData { Day = "1/6/2027", DailyPatternNo = 1 });
            Config.UpdateCalendarData(calendar);
            ClsProgram.gFmlManager.WriteContactOutputConfig();

            Reopen();
            using (var frm = new FrmSC_C_Calendar())
            {
                frm.Show();
                Assert.Equal("1/2027 - 12/2028", Field<Label>(frm, "lblStartYM_EndYM").Text);
                DataGridViewRow week = Field<WeeklyPatternGrid>(frm, "grdWeeklyPattern").grdCalendar.Rows[0];
                Assert.Equal(new[] { "", "Weekday", "", "", "", "Weekday", "" },
                             week.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value));
                var exceptions = Field<DataGridView>(frm, "grdExceptionDateList");
                Assert.Equal("1/6/2027, Wed", exceptions.Rows[0].Cells[0].Value);

                // Another exception day is added in date order.
                Field<ComboBox>(frm, "cmbDate").SelectedIndex = 2;
                Call(frm, "btnAdd_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "1/3/2027, Sun", "1/6/2027, Wed" },
                             exceptions.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
            }
        }

        #endregion

        #region Rules

        [Fact]
        public void MeasurePointSelection_MultiCircuitUnit_StartsOnCircuitA_AndGivesBackTheChosenCircuit()
        {
            using (var frm = new FrmMeasurePointSelection())
            {
                frm.Show();
                Call(frm, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal(UnitIdxEnum.ExtensionUnit1, frm.MeasureElement.UnitIdx);
                Assert.Equal(CircuitIdxEnum.A, frm.MeasureElement.CircuitIdx);
            }

            using (var frm = new FrmMeasurePointSelection())
            {
                frm.MeasureElement = Point(UnitIdxEnum.ExtensionUnit2, (CircuitIdxEnum)1, 3);
                frm.Show();
                Call(frm, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(UnitIdxEnum.ExtensionUnit2, frm.MeasureElement.UnitIdx);
                Assert.Equal((CircuitIdxEnum)1, frm.MeasureElement.CircuitIdx);
                Assert.Equal(3, frm.MeasureElement.MeasureItemID);
            }
        }

        [Fact]
        public void MeasurePointSelection_PressurePoint_OffersOnlyTheAnalogInputsOfTheAX4()
        {
            using (var frm = new FrmMeasurePointSelection())
            {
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
                var time = (DateTimePicker)rows.Controls["dtpTime05"];
                Assert.Equal("0:00", time.Text);
                time.Text = "7:30";
                Assert.Equal("7:30", time.Text);
            }
        }

        [Fact]
        public void OutputChange_DropsTheCompressorAndScheduleData()
        {
            ClsProgram.gFmlManager.clearContactOutputConfig(ControlTypeEnum.Schedule);
            Config.UpdateDailyPatternData(new ClsDailyPatternData { No = 1, Name = "Weekday" });

            Config.UpdateContactOutput(1, new ClsContactOutputData { OutputID = 1, Name = "Fan" });

            Assert.Null(Config.ControlData);
            Assert.Null(Config.SearchDailyPatternData(1));
            Assert.Equal("Fan", ClsProgram.gFmlManager.TerminalConfig.FindTerminal(1).ContactOutputList.Single().Name);
        }

        [Fact]
        public void DeletingTheLastOutputOfATerminal_RemovesItsEntry()
        {
            Config.UpdateContactOutput(2, new ClsContactOutputData { OutputID = 3, Name = "Pump" });
            Config.UpdateAnalogOutput(2, new ClsAnalogOutputData { Name = "Valve" });

            Assert.NotNull(Config.DeleteContactOutput(2, 3));
            Assert.Null(Config.DeleteAnalogOutput(2));
            Assert.Null(Config.FindContactOutputList(2));
        }

        [Fact]
        public void DailyPatternInUse_IsFoundInTheWeekOrAnExceptionDay()
        {
            var calendar = new ClsCalendarData { WeeklyPattern = new ClsWeeklyPattern { Sat = 2 } };
            calendar.ExDayPatternList.Add(new ClsExDayPatternData { Day = "1/6/2027", DailyPatternNo = 3 });

            Assert.True(calendar.isExistDailyPatternNo(2));
            Assert.True(calendar.isExistDailyPatternNo(3));
            Assert.False(calendar.isExistDailyPatternNo(4));
        }

        #endregion
    }
}

/*
 * Polls Modbus registers for the measure items of one extension unit of a chosen parent terminal
 * and shows the values live in a grid. On load, initForm binds the three circuit lists to their
 * combos and fills the terminal tree, and the Modbus client is built from the parent terminal's IP
 * address. Choosing a terminal fills the unit labels, radio buttons and circuit combos, then
 * SetItemList builds one grid row per non-status item. The monitoring button opens the connection
 * and loops over startCommAsync and waitAsync until a read fails or the button is pressed again;
 * the finally block then closes the connection and restores the controls. mMonitoring is shared by
 * the button, the loop and the per-item reads, and mItemList must keep the same order as the grid
 * rows.
 */
using SoltaRio.Controls;
using SoltaRio.Data;
using SoltaRio.Resource;
using SoltaRio.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Application = SoltaRio.Resource.Application;

namespace SoltaRio.UI
{
    public partial class FrmMeasurePointMonitor : Form
    {
        /// <summary>
        /// Each list is bound once in initForm to its circuit combo and then refilled in place, so
        /// the combo shows later changes without being rebound.
        /// </summary>
        private BindingList<ClsComboSelection> mCircuitSelectionList1;
        private BindingList<ClsComboSelection> mCircuitSelectionList2;
        private BindingList<ClsComboSelection> mCircuitSelectionList3;
        /// <summary>
        /// True from the start click until the loop ends; cleared by the stop click or by any
        /// failed read, and checked by both the polling loop and the per-item loop.
        /// </summary>
        private bool mMonitoring = false;
        private ClsConfigData mTerminal;
        /// <summary>
        /// Same list object whose order SetItemList used for the grid rows, so item n is written
        /// into row n.
        /// </summary>
        private List<ClsMeasureItem> mItemList;
        private ClsModbusCom mModbusCom;
        /// <summary>
        /// Exists only while monitoring; its token lets the stop click end the wait between polls
        /// at once.
        /// </summary>
        private CancellationTokenSource cancelTokenSource = null;

        /// <summary>
        /// Returned when a multiplier ID has no entry in the model, telling the caller to skip
        /// scaling.
        /// </summary>
        private int C_INVALID = -1;
        /// <summary>
        /// Base added to every register address before the unit and circuit offset and the item's
        /// own address.
        /// </summary>
        private static int C_STARTADDR = 32768;
        private static int C_REGISTER_WORD = 1;
        private static int C_REGISTER_DWORD = 2;
        /// <summary>
        /// An item whose OverflowCheck equals this value has its one-register reading treated as
        /// unsigned instead of signed.
        /// </summary>
        private int C_OVERFLOWCHECK = 1;

        private static string C_CONTACT_0 = "OFF";
        private static string C_CONTACT_1 = "ON";

        /// <summary>
        /// Raw register values of a digital item; 0 and 1 map to the OFF and ON texts.
        /// </summary>
        enum E_CONTACT
        {
            Off = 0,
            On = 1
        }

        /// <summary>
        /// Grid column indexes, matching the order in which the ID, name, value and unit columns
        /// are added to the grid.
        /// </summary>
        enum E_GRID
        {
            ID = 0,
            Name,
            Value,
            Unit
        }

        /// <summary>
        /// constructor
        /// </summary>
        public FrmMeasurePointMonitor()
        {
            this.InitializeComponent();

            // Nothing is selectable until a terminal with extension units is chosen in the tree.
            rdoUnit_Ex1.Enabled = false;
            rdoUnit_Ex2.Enabled = false;
            rdoUnit_Ex3.Enabled = false;
            cmbEx1Circuit.Visible = false;
            cmbEx2Circuit.Visible = false;
            cmbEx3Circuit.Visible = false;
        }

        #region Private Method

        /// <summary>
        /// Switches the controls between monitoring (true) and idle (false). Idle re-enables a
        /// unit's radio only when its model label has text, so units the terminal lacks stay
        /// disabled.
        /// </summary>
        private void changeState(bool state)
        {
            if (state == true)
            {
                lblStatus.Text = Application.ID013002;
                lblStatus.ForeColor = Color.White;
                lblStatus.BackColor = Color.Red;
                btnMonitoring.Text = Application.ID013020;

                tvTerminal.Enabled = false;
                rdoUnit_Ex1.Enabled = false;
                rdoUnit_Ex2.Enabled = false;
                rdoUnit_Ex3.Enabled = false;
                // Only visible circuit combos are touched, so a hidden combo keeps its state.
                enabledCircuit(false);
            }
            else
            {
                lblStatus.Text = Application.ID013003;
                lblStatus.ForeColor = SystemColors.ControlText;
                lblStatus.BackColor = this.BackColor;
                btnMonitoring.Text = Application.ID013021;

                tvTerminal.Enabled = true;
                if (lblExUnit1Model.Text != string.Empty)
                {
                    rdoUnit_Ex1.Enabled = true;
                }
                if (lblExUnit2Model.Text != string.Empty)
                {
                    rdoUnit_Ex2.Enabled = true;
                }
                if (lblExUnit3Model.Text != string.Empty)
                {
                    rdoUnit_Ex3.Enabled = true;
                }
                enabledCircuit(true);
                // Undoes the disable done by the stop click, so the button is usable for the next
                // start.
                btnMonitoring.Enabled = true;
            }

            // Repaints now, because the monitoring loop may keep the UI thread busy before the
            // next normal paint.
            this.Refresh();
        }

        private void FrmMeasurePointMonitor_Load(object sender, EventArgs e)
        {
            this.initForm();

            string ipAddr = ClsProgram.gFmlManager.TerminalConfig.ParentTerminal.Ethernet.IPAddress;
            // The client is only built here; the connection is opened in doMonitoringAsync each
            // time monitoring starts.
            mModbusCom = new ClsModbusCom(ipAddr);
        }

        private void initForm()
        {
            lblStatus.Text = Application.ID013003;
            btnMonitoring.Text = Application.ID013021;

            grdItem.EnableDoubleBuffered();

            // Only parent terminals are listed; the first one becomes the current terminal until
            // the tree reports a selection.
            var terminalList = ClsProgram.gFmlManager.TerminalConfig.TerminalList.FindAll(x => x.IsParent);
            mCircuitSelectionList1 = new BindingList<ClsComboSelection>();
            mCircuitSelectionList2 = new BindingList<ClsComboSelection>();
            mCircuitSelectionList3 = new BindingList<ClsComboSelection>();
            cmbEx1Circuit.ValueMember = "Value";
            cmbEx1Circuit.DisplayMember = "Name";
            cmbEx1Circuit.DataSource = mCircuitSelectionList1;
            cmbEx2Circuit.ValueMember = "Value";
            cmbEx2Circuit.DisplayMember = "Name";
            cmbEx2Circuit.DataSource = mCircuitSelectionList2;
            cmbEx3Circuit.ValueMember = "Value";
            cmbEx3Circuit.DisplayMember = "Name";
            cmbEx3Circuit.DataSource = mCircuitSelectionList3;

            if (terminalList.Count != 0)
            {
                mTerminal = terminalList[0];
                tvTerminal.SetTerminalList(terminalList);
            }
        }

        private void FrmMeasurePointMonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while the loop runs, because the loop still has to close the
            // connection and reset the controls.
            if (mMonitoring == true)
            {
                ClsAppMessage.ShowWarning(Application.ID023002);
                e.Cancel = true;
            }
        }

        private async void btnMonitoring_Click(object sender, EventArgs e)
        {
            if (mMonitoring == false)
            {
                // Controls are locked before the flag is set and the loop starts, so the selection
                // cannot change during a poll.
                this.changeState(true);

                mMonitoring = true;
                cancelTokenSource = new CancellationTokenSource();
                await doMonitoringAsync();
            }
            else
            {
                // Disabled until the loop ends; changeState(false) turns it back on. Clearing the
                // flag stops the item loop after its current read, and the cancel ends a pending
                // wait.
                btnMonitoring.Enabled = false;

                // 通信終了
                mMonitoring = false;
                cancelTokenSource.Cancel();
                cancelTokenSource.Dispose();
                cancelTokenSource = null;
            }
        }


        /// <summary>
        /// Opens the connection and polls until mMonitoring is cleared or a pass fails. The finally
        /// block runs on every exit from the loop, so the connection is always closed and the idle
        /// state restored once the loop has started.
        /// </summary>
        private async Task doMonitoringAsync()
        {
            try
            {
                mModbusCom.EstablishConnection();
            }
            catch (Exception ex)
            {
                // A failed connect stops here, before the loop, so the finally block that closes
                // the connection is never reached.
                ClsAppMessage.ShowError(Application.ID029901, ex);

                mMonitoring = false;
                this.changeState(mMonitoring);
                return;
            }

            try
            {
                while (mMonitoring == true)
                {
                    bool rc = await startCommAsync();
                    if (rc == false) // 通信失敗/タイムアウト
                    {
                        break;
                    }
                    // The stop click may cancel this token while the delay runs; waitAsync then
                    // returns early and the while test sees the cleared flag.
                    await waitAsync(cancelTokenSource.Token);
                }
            }
            finally
            {
                mMonitoring = false;
                mModbusCom.CloseConnection();
                this.changeState(mMonitoring);
            }
        }

        /// <summary>
        /// The configured value is in seconds, e.g. 5 gives Task.Delay(5000). Cancellation is
        /// caught and only logged, so a stop click ends the wait without raising an error in the
        /// loop.
        /// </summary>
        private async Task waitAsync(CancellationToken token)
        {
            int WaitTime = ClsConfig.MonitorWaitTime_M * 1000;

            try
            {
                await Task.Delay(WaitTime, token);
            }
            catch (TaskCanceledException e)
            {
                System.Console.WriteLine(string.Format("waitAsync() : {0}", e.Message));
            }
        }

        /// <summary>
        /// Reads every item once and writes each value into its grid row, returning false once any
        /// read fails or monitoring is stopped. Reads run in Task.Run so the UI stays responsive;
        /// code after each await runs back on the UI thread, so the grid can be written directly.
        /// </summary>
        private async Task<bool> startCommAsync()
        {
            bool rc = false;

            int rowIndex = 0;
            int offset = 0;
            ClsUnitData exUnit = null;

            // Register blocks of the units lie one after another, so each earlier unit adds its
            // full size (circuit count × per-circuit offset) and the chosen circuit adds its index
            // × per-circuit offset. E.g. a first unit of 3 circuits at 100 each gives 300; circuit
            // 1 of the second unit at 50 gives 300 + 50 = 350.
            switch (this.SelectedUnitIdx) // 回路毎の測定要素へのオフセット値を取得
            {
                case UnitIdxEnum.ExtensionUnit1:
                    exUnit = mTerminal.ExtensionUnit1;
                    offset += calcOffset(mTerminal.ExtensionUnit1, cmbEx1Circuit.SelectedIndex);
                    break;
                case UnitIdxEnum.ExtensionUnit2:
                    offset += calcOffset(mTerminal.ExtensionUnit1);
                    exUnit = mTerminal.ExtensionUnit2;
                    offset += calcOffset(mTerminal.ExtensionUnit2, cmbEx2Circuit.SelectedIndex);
                    break;
                case UnitIdxEnum.ExtensionUnit3:
                    offset += calcOffset(mTerminal.ExtensionUnit1);
                    offset += calcOffset(mTerminal.ExtensionUnit2);
                    exUnit = mTerminal.ExtensionUnit3;
                    offset += calcOffset(mTerminal.ExtensionUnit3, cmbEx3Circuit.SelectedIndex);
                    break;
                default:
                    break;
            }

            // An empty item list leaves rc false, so the polling loop ends after one pass.
            foreach (ClsMeasureItem item in mItemList)
            {
                switch ((ClsMeasureItem.MeasureTypeEnum)item.MeasureType)
                {
                    case ClsMeasureItem.MeasureTypeEnum.Instant:
                        {
                            // モニタ及びデータアクセス領域の測定値データを読み出す
                            string measuredValue = string.Empty;
                            rc = await Task.Run(() => readMeasuredValueComm(item, offset, exUnit, ref measuredValue));
                            // A failed read blanks the cell instead of leaving an old value.
                            grdItem.Rows[rowIndex].Cells[(int)E_GRID.Value].Value = (rc == false) ? string.Empty : measuredValue;
                            this.mMonitoring = (rc == false) ? this.mMonitoring = false : this.mMonitoring;
                        }
                        break;

                    case ClsMeasureItem.MeasureTypeEnum.Digital:
                        {
                            // モニタ及びデータアクセス領域の測定値データを読み出す
                            string digitalValue = string.Empty;
                            rc = await Task.Run(() => readDigitalValueComm(item, offset, ref digitalValue));
                            grdItem.Rows[rowIndex].Cells[(int)E_GRID.Value].Value = (rc == false) ? string.Empty : digitalValue;
                            this.mMonitoring = (rc == false) ? this.mMonitoring = false : this.mMonitoring;
                        }
                        break;
                }

                // The row index moves once per item, keeping row and item in step.
                rowIndex++;
                grdItem.Invalidate(true);

                // Checked after each item so that a stop click or a failed read ends the pass
                // without reading the remaining items.
                if (this.mMonitoring == false)
                {
                    rc = false;
                    break;
                }
            }

            return rc;
        }

        /// <summary>
        /// Reads the raw value, then scales it by the power of ten stored in the item's multiplier
        /// register. E.g. raw 1234 with multiplier 0xFFFF (−1 as a short) gives 123.4 and format
        /// "0.#", so "123.4"; multiplier 2 with raw 5 gives 500 and format "0.", so "500".
        /// </summary>
        private bool readMeasuredValueComm(ClsMeasureItem item, int offset, ClsUnitData exUnit, ref string measuredValue)
        {

            int unitId = ClsModbusData.ParentID_Modbus;
            int addr = C_STARTADDR + offset + item.RegisterAddress;
            int regCnt = item.RegisterLength;

            int readValue = 0;
            if (readModbusComm(unitId, addr, regCnt, ref readValue, item.OverflowCheck) == false)
            {
                return false;
            }

            // 乗率取得
            int multeIdRegAddress = geMultiplierRegisterAddress(exUnit, item.MultiplierID);
            decimal convertedValue;
            int multiResp = 0;
            string decimalPartFormatJoin = string.Empty;
            // A multiplier ID missing from the model means the raw value is shown as is, as a
            // whole number.
            if (multeIdRegAddress < 0) // IDが乗率でない場合は，そのまま乗率なし
            {
                convertedValue = readValue;
            }
            else
            {
                addr = C_STARTADDR + offset + multeIdRegAddress;
                regCnt = C_REGISTER_WORD;

                if (readModbusComm(unitId, addr, regCnt, ref multiResp, 0) == false)
                {
                    return false;
                }

                // eg. multi:h'FFFF => react -1 => 1/10 => 0.1 * measuredValue
                if ((short)multiResp < 0)
                {
                    // One optional decimal place for each negative power of ten, so trailing zeros
                    // are dropped.
                    decimalPartFormatJoin = new string('#', Math.Abs((short)multiResp));
                }

                convertedValue = (decimal)readValue * (decimal)Math.Pow(10.0, (short)multiResp);
            }

            measuredValue = convertedValue.ToString("0." + decimalPartFormatJoin);
            return true;
        }

        /// <summary>
        /// Maps 0 to OFF and 1 to ON. Any other value leaves the text empty but still returns true,
        /// so the cell is blanked and monitoring goes on.
        /// </summary>
        private bool readDigitalValueComm(ClsMeasureItem item, int offset, ref string digitalValue)
        {
            int unitId = ClsModbusData.ParentID_Modbus;
            int addr = C_STARTADDR + offset + item.RegisterAddress;
            int regCnt = item.RegisterLength;

            int readValue = 0;
            if (readModbusComm(unitId, addr, regCnt, ref readValue) == false)
            {
                return false;
            }

            switch ((E_CONTACT)readValue)
            {
                case E_CONTACT.Off:
                    digitalValue = C_CONTACT_0;
                    break;

                case E_CONTACT.On:
                    digitalValue = C_CONTACT_1;
                    break;
            }

            return true;
        }

        /// <summary>
        /// Reads one or two registers into response. regValue[0] holds the byte count and the data
        /// starts at index 1, big-endian. Any other register count, a short reply, a status code or
        /// an exception gives false. Errors are shown through Invoke when called from a Task.Run
        /// thread.
        /// </summary>
        private bool readModbusComm(int unitId, int addr, int regCnt, ref int response, int overflow = 0)
        {
            bool rc = false;

            string statusCode = string.Empty;
            byte[] regValue = null;
            try
            {
                mModbusCom.RegisterRead(unitId, addr, regCnt, ref statusCode, ref regValue);
                if (!string.IsNullOrEmpty(statusCode))
                {
                    string errorMsg = ClsModbusCom.GetErrorMessage(statusCode, null, false);
                    if (InvokeRequired)
                    {
                        Invoke(new Action(() => ClsAppMessage.ShowError(errorMsg)));
                    }
                    else
                    {
                        ClsAppMessage.ShowError(errorMsg);
                    }
                    return false;
                }

                // Two bytes are needed per register; e.g. a two-register read needs a count of at
                // least 4.
                if (regValue[0] < regCnt * 2)
                {
                    return false;
                }

                int valueIndex = 1;
                if (regCnt == C_REGISTER_WORD)
                {
                    // Unsigned reading maps 0xFFFF to 65535 instead of −1.
                    if (overflow == C_OVERFLOWCHECK)
                    {
                        response = ClsConvertUtil.toUint16(regValue, valueIndex, ClsConvertUtil.Endian.Big);
                    }
                    else
                    {
                        response = ClsConvertUtil.toInt16(regValue, valueIndex, ClsConvertUtil.Endian.Big);
                    }
                    valueIndex += 2;
                    rc = true;
                }
                else if (regCnt == C_REGISTER_DWORD)
                {
                    response = ClsConvertUtil.toInt32(regValue, valueIndex, ClsConvertUtil.Endian.Big);
                    valueIndex += 4;
                    rc = true;
                }
            }
            catch (Exception ex)
            {
                string errorMsg = Application.ID029901;
                if (InvokeRequired)
                {
                    Invoke(new Action(() => ClsAppMessage.ShowError(errorMsg, ex)));
                }
                else
                {
                    ClsAppMessage.ShowError(errorMsg, ex);
                }
                return rc;
            }

            return rc;
        }

        /// <summary>
        /// Size of the whole register block of a unit: every circuit times the per-circuit offset
        /// of its model.
        /// </summary>
        private int calcOffset(ClsUnitData exUnit)
        {
            ClsModelInfo mi = ClsProgram.gModelMgr.FindModel(exUnit.Model);
            return mi.CircuitCount * mi.CircuitInfo.OffsetValue;
        }

        private int calcOffset(ClsUnitData exUnit, int selectedIndex)
        {
            // A combo with no selection counts as the first circuit.
            if (selectedIndex < 0)
            {
                return 0;
            }
            else
            {
                ClsModelInfo mi = ClsProgram.gModelMgr.FindModel(exUnit.Model);
                return selectedIndex * mi.CircuitInfo.OffsetValue;
            }
        }

        // IDから対応する乗率定義のレジスタアドレスを取得する
        private int geMultiplierRegisterAddress(ClsUnitData exUnit, int multiplierID)
        {
            ClsMultiplierItem multiItem = ClsProgram.gModelMgr.FindModel(exUnit.Model).MultiplierItemList.FirstOrDefault(x => x.ID == multiplierID);
            if (multiItem == null)
            {
                return C_INVALID;
            }
            return multiItem.RegisterAddress;
        }

        /// <summary>
        /// Extension unit 1 is the default when neither unit 2 nor unit 3 is checked.
        /// </summary>
        private UnitIdxEnum SelectedUnitIdx
        {
            get
            {
                if (rdoUnit_Ex2.Checked) return UnitIdxEnum.ExtensionUnit2;
                if (rdoUnit_Ex3.Checked) return UnitIdxEnum.ExtensionUnit3;
                return UnitIdxEnum.ExtensionUnit1;
            }
        }

        /// <summary>
        /// Reads the model from the labels, so it depends on tvTerminal_SelectionChanged having
        /// filled them; an empty label finds no model.
        /// </summary>
        private string SelectedUnitModel
        {
            get
            {
                string model = string.Empty;
                switch (this.SelectedUnitIdx)
                {
                    case UnitIdxEnum.ExtensionUnit2:
                        model = lblExUnit2Model.Text;
                        break;
                    case UnitIdxEnum.ExtensionUnit3:
                        model = lblExUnit3Model.Text;
                        break;
                    default:
                        model = lblExUnit1Model.Text;
                        break;
                }

                return model;
            }
        }

        private List<ClsMeasureItem> SelectedUnitMeasureItemList
        {
            get
            {
                ClsModelInfo mi = ClsProgram.gModelMgr.FindModel(this.SelectedUnitModel);
                if (mi == null)
                {
                    return new List<ClsMeasureItem>();
                }

                // Status items are left out, so only instant and digital items get grid rows and
                // reach startCommAsync.
                return mi.MeasureItemList.FindAll(x => (x.MeasureType != (int)ClsMeasureItem.MeasureTypeEnum.Status));
            }
        }

        /// <summary>
        /// Rebuilds the grid for the selected unit and shares the same list with mItemList, so the
        /// rows and the polled items keep one order. The start button is enabled only when there is
        /// at least one row.
        /// </summary>
        private void SetItemList()
        {
            grdItem.Rows.Clear();
            var measureItemList = this.SelectedUnitMeasureItemList;
            mItemList = measureItemList;

            if (measureItemList.Count != 0)
            {
                grdItem.Rows.Add(measureItemList.Count);

                for (int index = 0; index < grdItem.Rows.Count; index++)
                {
                    DataGridViewRow row = grdItem.Rows[index];
                    object[] rowValues = { measureItemList[index].ID, measureItemList[index].Name, "", measureItemList[index].Unit };
                    row.SetValues(rowValues);


                    switch ((ClsMeasureItem.MeasureTypeEnum)measureItemList[index].MeasureType)
                    {
                        case ClsMeasureItem.MeasureTypeEnum.Instant:
                            grdItem.Rows[index].Cells[(int)E_GRID.Value].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                            break;

                        case ClsMeasureItem.MeasureTypeEnum.Digital:
                            grdItem.Rows[index].Cells[(int)E_GRID.Value].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            break;

                        case ClsMeasureItem.MeasureTypeEnum.Status:
                        default:
                            grdItem.Rows[index].Cells[(int)E_GRID.Value].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                            break;
                    }
                }
            }

            if (grdItem.Rows.Count > 0)
            {
                btnMonitoring.Enabled = true;
            }
            else
            {
                btnMonitoring.Enabled = false;
            }
        }

        #endregion Private Method

        #region Private Event

        private void tvTerminal_SelectionChanged(ClsConfigData selectedTerminal)
        {
            // Everything is cleared first, so a null selection leaves an empty form with nothing
            // to monitor.
            lblMainUnitModel.Text = string.Empty;
            lblMainUnitName.Text = string.Empty;
            lblExUnit1Model.Text = string.Empty;
            lblExUnit1Name.Text = string.Empty;
            lblExUnit2Model.Text = string.Empty;
            lblExUnit2Name.Text = string.Empty;
            lblExUnit3Model.Text = string.Empty;
            lblExUnit3Name.Text = string.Empty;

            rdoUnit_Ex1.Enabled = false;
            rdoUnit_Ex2.Enabled = false;
            rdoUnit_Ex3.Enabled = false;

            cmbEx1Circuit.Visible = false;
            cmbEx2Circuit.Visible = false;
            cmbEx3Circuit.Visible = false;

            grdItem.Rows.Clear();

            if (selectedTerminal == null)
            {
                return;
            }

            // Labels are filled before SetItemList, which reads the chosen unit's model from them.
            mTerminal = selectedTerminal;
            lblMainUnitModel.Text = selectedTerminal.MainUnit.Model;
            lblMainUnitName.Text = selectedTerminal.MainUnit.Name;

            this.selectionChanged_ExtensionUnit(selectedTerminal.ExtensionUnit1, lblExUnit1Model, lblExUnit1Name, rdoUnit_Ex1, cmbEx1Circuit, mCircuitSelectionList1);
            this.selectionChanged_ExtensionUnit(selectedTerminal.ExtensionUnit2, lblExUnit2Model, lblExUnit2Name, rdoUnit_Ex2, cmbEx2Circuit, mCircuitSelectionList2);
            this.selectionChanged_ExtensionUnit(selectedTerminal.ExtensionUnit3, lblExUnit3Model, lblExUnit3Name, rdoUnit_Ex3, cmbEx3Circuit, mCircuitSelectionList3);

            this.SetItemList();
        }

        /// <summary>
        /// Shows one extension unit. A missing unit leaves its controls cleared and disabled. The
        /// circuit combo is refilled and shown only for models with more than one circuit; an
        /// unknown model counts as zero circuits.
        /// </summary>
        private void selectionChanged_ExtensionUnit(ClsUnitData exUnit, Label exUnitModel, Label exUnitName, RadioButton exUnitSelect, ClsFramedComboBox exUnitCircuit, BindingList<ClsComboSelection> circuitList)
        {
            if (exUnit == null)
            {
                return;
            }

            exUnitModel.Text = exUnit.Model;
            exUnitName.Text = exUnit.Name;
            exUnitSelect.Enabled = true;

            ClsModelInfo exModelInfo = ClsProgram.gModelMgr.FindModel(exUnit.Model);
            int circuitCount = (exModelInfo != null) ? exModelInfo.CircuitCount : 0;
            if (circuitCount > 1)
            {
                circuitList.Clear();
                for (int i = 0; i < circuitCount; i++)
                {
                    // Circuit names are consecutive characters starting from the constant, one per
                    // circuit index.
                    int c = (ClsMeasureElementData.C_CIRCUITNAME_A + i);
                    string disp = Convert.ToString((char)c);
                    circuitList.Add(new ClsComboSelection(i, disp));
                }
                // Mono leaves a bound combo without selection when its list is refilled; the
                // first circuit, which an empty selection reads too, is shown.
                exUnitCircuit.SelectedIndex = 0;
                exUnitCircuit.Visible = true;
            }
            else
            {
                exUnitCircuit.Visible = false;
            }
        }

        /// <summary>
        /// Fires for the button being unchecked as well as the one being checked; acting only on
        /// the checked one rebuilds the grid once per change.
        /// </summary>
        private void rdoUnit_CheckedChanged(object sender, EventArgs e)
        {
            var rdo = sender as RadioButton;
            if (rdo.Checked == true)
            {
                this.SetItemList();
            }
        }

        private void enabledCircuit(bool enabled)
        {
            if (cmbEx1Circuit.Visible) cmbEx1Circuit.Enabled = enabled;
            if (cmbEx2Circuit.Visible) cmbEx2Circuit.Enabled = enabled;
            if (cmbEx3Circuit.Visible) cmbEx3Circuit.Enabled = enabled;
        }

        #endregion Private Event

    }
}

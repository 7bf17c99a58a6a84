/*
 * Edits daily switching patterns for three contact outputs of each terminal. A pattern number
 * comes from cboDayPattern, a terminal from tvTerminal, and each output has a name box and a
 * 24-row Combo24 schedule of time and state. Load sizes the pattern list from the terminal count,
 * fills the copy combos and builds the tree. Pattern or terminal changes go through
 * setControlDispState, which shows stored data or defaults. Register validates, rebuilds the
 * terminal's entry from the controls and writes the config. Three dirty flags, set by change
 * handlers and cleared after every programmatic fill or save, drive the discard prompts in
 * tvTerminal_BeforeSelect and canClose.
 */
using SoltaRio.Controls;
using SoltaRio.Data;
using SoltaRio.Resource;
using SoltaRio.Util.ClsException;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Application = SoltaRio.Resource.Application;

namespace SoltaRio.UI
{
    public partial class FrmSC_DailyPatternSetting : Form
    {
        #region Field
        /// <summary>
        /// Set by the TextChanged handler shared by all three output name boxes. With the two flags
        /// below it marks unsaved edits. Every method that fills controls from code clears them
        /// afterwards, because those fills raise the same change handlers.
        /// </summary>
        private bool outputChangeFlg = false;
        private bool cboTimeChangeFlg = false;
        private bool cboStateChangeFlg = false;
        /// <summary>
        /// Terminal-count limits checked in Load; the C_PATTERN values are how many pattern numbers
        /// each range gets.
        /// </summary>
        private const Int32 C_TERMINAL_NUM_5 = 5;
        private const Int32 C_TERMINAL_NUM_11 = 11;
        private const Int32 C_TERMINAL_NUM_17 = 17;
        private const Int32 C_TERMINAL_NUM_32 = 32;
        private const Int32 C_PATTERN_NUM_1 = 1;
        private const Int32 C_PATTERN_NUM_2 = 2;
        private const Int32 C_PATTERN_NUM_3 = 3;
        private const Int32 C_PATTERN_NUM_4 = 4;
        /// <summary>
        /// Holds the pattern fetched or built by SetDisp, btnRegister_Click or btnCopy_Click; each
        /// of them fetches it again rather than reusing an earlier value.
        /// </summary>
        private ClsDailyPatternData mDailyPatternData;
        #endregion
        /// <summary>
        /// Becomes true in Load, so initDailyPattern does nothing if called before the form has
        /// loaded.
        /// </summary>
        private bool FormLoaded {get;set;}
        #region Constructor
        public FrmSC_DailyPatternSetting()
        {
            InitializeComponent();
            FormLoaded = false;
        }
        #endregion
        #region Event
        private void FrmSC_DailyPatternSetting_Load(object sender, EventArgs e)
        {
            FormLoaded = true;

            // More terminals give fewer pattern numbers. For example, 8 terminals fail the 5 test
            // and pass the 11 test, so the combo offers 1, 2, 3. Above 32 terminals no branch
            // matches and the default of 1 stays.
            Int32 MaxDayPatternNo = 1;

            Int32 num = ClsProgram.gFmlManager.TerminalConfig.TerminalList.Count;
            if (num <= C_TERMINAL_NUM_5)
            {
                MaxDayPatternNo = C_PATTERN_NUM_4;
            }
            else
            if (num <= C_TERMINAL_NUM_11)
            {
                MaxDayPatternNo = C_PATTERN_NUM_3;
            }
            else
            if (num <= C_TERMINAL_NUM_17)
            {
                MaxDayPatternNo = C_PATTERN_NUM_2;
            }
            else
            if (num <= C_TERMINAL_NUM_32)
            {
                MaxDayPatternNo = C_PATTERN_NUM_1;
            }

            this.cboDayPattern.Items.Clear();
            for (int i = 1; i <= MaxDayPatternNo; i++)
            {
                this.cboDayPattern.Items.Add(i);
            }
            // Setting the index raises cboDayPattern_SelectedIndexChanged, so the display is
            // loaded here, before the terminal tree below is built.
            this.cboDayPattern.SelectedIndex = 0;

            //日間パターン名称
            this.txtDailyPatternName.Text = string.Empty;

            // Terminal IDs in ascending order fill the copy-source combo; grpCopyInit then selects
            // its first entry.
            var vList = from t in ClsProgram.gFmlManager.TerminalConfig.TerminalList
                        orderby t.ID
                        select t;
            List<ClsConfigData> temp = vList.ToList<ClsConfigData>();

            cmbID.Items.Clear();
            temp.ForEach(x => {
                cmbID.Items.Add(x.ID);
            });

            grpCopyInit();
            initTerminalTree();
            // Cleared last because the control setup above raises the change handlers.
            this.outputChangeFlg = false;
            this.cboTimeChangeFlg = false;
            this.cboStateChangeFlg = false;
        }

        /// <summary>
        /// Rebuilds the tree inside BeginUpdate/EndUpdate so it repaints once; the finally block
        /// ends the update even if building throws. Selecting Nodes[0] needs at least one node.
        /// </summary>
        private void initTerminalTree()
        {
            try
            {
                tvTerminal.BeginUpdate();
                tvTerminal.Nodes.Clear();

                ClsProgram.gFmlManager.TerminalConfig.CreateTerminalList(tvTerminal);
                tvTerminal.ExpandAll();
                tvTerminal.SelectedNode = tvTerminal.Nodes[0];
            }
            finally
            {
                tvTerminal.EndUpdate();
            }
        }

        /// <summary>
        /// Resets all three schedules. Each state combo gets the items blank, OFF, ON at indexes 0,
        /// 1, 2, and this layout is relied on elsewhere: stored State equals SelectedIndex minus 1,
        /// so blank is -1, OFF 0, ON 1. Row controls are found by name with a two-digit suffix; j =
        /// 7 gives "cboState07" and "dtpTime07".
        /// </summary>
        private void dateCboInit()
        {
            Combo24[] dateCboArray = { cbo24_DY1, cbo24_DY2, cbo24_DY3 };

            for (int i = 0; i < 3; i++)
            {
                dateCboArray[i].initTooltip();
                for (int j = 1; j <= 24; j++)
                {
                    ((ComboBox)dateCboArray[i].Controls["cboState" + string.Format("{0:D2}", j)]).Items.Clear();
                    ((ComboBox)dateCboArray[i].Controls["cboState" + string.Format("{0:D2}", j)]).Items.Add("");
                    ((ComboBox)dateCboArray[i].Controls["cboState" + string.Format("{0:D2}", j)]).Items.Add("OFF");
                    ((ComboBox)dateCboArray[i].Controls["cboState" + string.Format("{0:D2}", j)]).Items.Add("ON");
                    ((DateTimePicker)dateCboArray[i].Controls["dtpTime" + string.Format("{0:D2}", j)]).Text = "0:00";
                }
            }
            this.outputChangeFlg = false;
            this.cboTimeChangeFlg = false;
            this.cboStateChangeFlg = false;
        }

        /// <summary>
        /// Default schedule: only row 1 of each output is set to OFF (index 1), and every other row
        /// stays blank at 0:00. Only the state flag needs clearing, since only state combos
        /// changed.
        /// </summary>
        private void SetDefaultData()
        {
            Combo24[] dateCboArray = { cbo24_DY1, cbo24_DY2, cbo24_DY3 };

            for (int i = 0; i < 3; i++)
            {
                dateCboArray[i].cboState01.SelectedIndex = 1;
            }
            this.cboStateChangeFlg = false;
        }

        /// <summary>
        /// Selects the first entry of each copy combo; btnCopy_Click parses cmbDYFrom and cmbDYTo
        /// as output numbers.
        /// </summary>
        private void grpCopyInit()
        {
            this.cmbID.SelectedIndex = 0;
            this.cmbDYFrom.SelectedIndex = 0;
            this.cmbDYTo.SelectedIndex = 0;
        }

        private void tvTerminal_SelectionChanged(ClsConfigData selectedTerminal)
        {
            setControlDispState();
        }

        /// <summary>
        /// Finds the pattern by the number shown in cboDayPattern. If it is stored, the controls
        /// are reset, SetDisp fills them and pattern deletion is enabled. Otherwise names come from
        /// the terminal's saved output names, the schedules get defaults, and both delete buttons
        /// are disabled.
        /// </summary>
        private void setControlDispState()
        {
            ClsDailyPatternData cdp = ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.SearchDailyPatternData(Int32.Parse(this.cboDayPattern.Text));
            if (cdp != null)
            {
                dateCboInit();

                SetDisp(cdp);
                this.btnDeleteDailyPattern.Enabled = true;
            }
            else
            {
                setTextContactOutputName();
                dateCboInit();
                SetDefaultData();
                this.btnDeleteDailyPattern.Enabled = false;
                this.btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Looks up the selected terminal's entry by OID. Each contact output's OutputID (1 to 3)
        /// picks both the name box and the schedule. For example, OutputID 2 goes to txtOutputName2
        /// and cbo24_DY2. When the terminal has no entry, it falls back to names and defaults like
        /// an unsaved pattern, but pattern deletion stays enabled.
        /// </summary>
        private void SetDisp(ClsDailyPatternData cdp)
        {
            this.txtDailyPatternName.Text = cdp.Name;
            this.mDailyPatternData = ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.
                                            SearchDailyPatternData(Int32.Parse(this.cboDayPattern.Text));
            if (this.mDailyPatternData != null)
            {
                TextBox[] outputNameBoxes = { txtOutputName1, txtOutputName2, txtOutputName3 };

                ClsDailyPatternTerminalData ct = this.mDailyPatternData.TerminalList.FirstOrDefault<ClsDailyPatternTerminalData>(x => x.OID == this.tvTerminal.SelectedTerminalOID);
                if (ct != null)
                {
                    int i = 0;
                    ct.ContactOutputList.ForEach(x => {
                                outputNameBoxes[x.OutputID - 1].Text = x.Name;
                                this.timeSet(x.ControlTimeList, x.OutputID);
                                i++;
                            });
                    // Cleared after the fill, since setting names and schedule rows raised the
                    // change handlers.
                    this.outputChangeFlg = false;
                    this.cboTimeChangeFlg = false;
                    this.cboStateChangeFlg = false;
                    this.btnDelete.Enabled = true;
                }
                else
                {
                    this.setTextContactOutputName();
                    this.dateCboInit();
                    this.SetDefaultData();
                    this.btnDelete.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Fills the three boxes with output names 1, 2 and 3 in that order from the per-terminal
        /// name store; a box is blanked when no name has that OutputID.
        /// </summary>
        private void setTextContactOutputName()
        {
            Int32 outputID = 1;
            Int32 oid = this.tvTerminal.SelectedTerminalOID;
            TextBox[] outputName = { txtOutputName1, txtOutputName2, txtOutputName3 };
            List<ClsContactOutput> lco = ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.collectContactOutputName(oid);
            foreach (TextBox textbox in outputName)
            {
                var vList = from o in lco where o.OutputID == outputID select o;
                ClsContactOutput item = vList.FirstOrDefault<ClsContactOutput>();
                if (item == null)
                {
                    textbox.Text = String.Empty;
                }
                else
                {
                    textbox.Text = item.Name;
                }
                outputID++;
            }
        }

        /// <summary>
        /// Writes the k-th list entry into row k, starting at row 01, with combo index State + 1;
        /// State 1 therefore shows as ON (index 2). Rows past the list's end are left unchanged, so
        /// callers reset the schedule first.
        /// </summary>
        private void timeSet(List<ClsControlTimeData> lctd, Int32 outputID)
        {
            Combo24[] dateCboArray = { this.cbo24_DY1, this.cbo24_DY2, this.cbo24_DY3 };
            int i = 1;
            lctd.ForEach(x => {
                ((ComboBox)dateCboArray[outputID - 1].Controls["cboState" + string.Format("{0:D2}", i)]).SelectedIndex = x.State + 1;
                ((DateTimePicker)dateCboArray[outputID - 1].Controls["dtpTime" + string.Format("{0:D2}", i)]).Text = x.Time;
                i++;
            });
        }

        /// <summary>
        /// Requires valid input. It fetches the pattern, or creates it with this number, then
        /// replaces the selected terminal's entry with one built from the screen before storing and
        /// writing.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            if (this.ChkInput() == false)
            {
                return;
            }
            this.mDailyPatternData = ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.SearchDailyPatternData(Int32.Parse(this.cboDayPattern.Text));
            if (this.mDailyPatternData == null)
            {
                this.mDailyPatternData = new ClsDailyPatternData();
            }
            this.mDailyPatternData.No = Int32.Parse(this.cboDayPattern.Text);
            //日間パターン名称
            this.mDailyPatternData.Name = this.txtDailyPatternName.Text;
            // Drops this terminal's old entry so the rebuilt one replaces it instead of
            // duplicating it.
            if (this.mDailyPatternData.TerminalList != null)
            {
                if (this.mDailyPatternData.TerminalList.FirstOrDefault<ClsDailyPatternTerminalData>(x => x.OID == this.tvTerminal.SelectedTerminalOID) != null)
                {
                    this.mDailyPatternData.TerminalList.RemoveAll(x => x.OID == this.tvTerminal.SelectedTerminalOID);
                }
            }
            List<ClsDailyPatternTerminalData> temp = new List<ClsDailyPatternTerminalData>();
            ClsContactOutput con = null;
            ClsDailyPatternTerminalData terminalData = new ClsDailyPatternTerminalData();
            terminalData.OID = this.tvTerminal.SelectedTerminalOID;
            TextBox[] outputName = { txtOutputName1, txtOutputName2, txtOutputName3 };
            Combo24[] dateCboArray = { cbo24_DY1, cbo24_DY2, cbo24_DY3 };
            ClsControlTimeData ctd = null;
            for (Int32 i = 0; i < outputName.Length; i++)
            {
                con = new ClsContactOutput();
                ctd = null;
                con.OutputID = i + 1;
                con.Name = outputName[i].Text;
                // Row 1 is always saved. Rows 2 to 24 are saved only when their time is not 0:00,
                // so any later row at 0:00 counts as empty. For example, rows 1 (0:00 OFF), 2
                // (8:30 ON) and 3 (0:00 blank) give two entries.
                for (Int32 j = 1; j <= 24; j++)
                {
                    if (j == 1)
                    {
                        ctd = new ClsControlTimeData();
                        ctd.Time = ((DateTimePicker)dateCboArray[i].Controls["dtpTime" + string.Format("{0:D2}", j)]).Text;
                        ctd.State = ((ComboBox)dateCboArray[i].Controls["cboState" + string.Format("{0:D2}", j)]).SelectedIndex - 1;
                        con.ControlTimeList.Add(ctd);
                    }
                    else
                    {
                        if (((DateTimePicker)dateCboArray[i].Controls["dtpTime" + string.Format("{0:D2}", j)]).Text.Equals("0:00") == false)
                        {
                            ctd = new ClsControlTimeData();
                            ctd.Time = ((DateTimePicker)dateCboArray[i].Controls["dtpTime" + string.Format("{0:D2}", j)]).Text;
                            ctd.State = ((ComboBox)dateCboArray[i].Controls["cboState" + string.Format("{0:D2}", j)]).SelectedIndex - 1;
                            con.ControlTimeList.Add(ctd);
                        }
                    }
                }
                // Sorts by parsed time so the stored list is chronological whatever the row order.
                // Rows 17:00 then 8:30 are saved as 8:30 then 17:00, and timeSet later shows them
                // in that order.
                con.ControlTimeList.Sort((x, y) => Convert.ToDateTime(x.Time).CompareTo(Convert.ToDateTime(y.Time)));
                terminalData.ContactOutputList.Add(con);
                // Each output name is also saved to the per-terminal name store that
                // setTextContactOutputName reads.
                ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.updateContactOutputName(con, terminalData.OID);
            }
            temp.Add(terminalData);
            // A missing or empty terminal list is replaced by the new one-entry list; otherwise
            // the new entry is appended.
            if (this.mDailyPatternData.TerminalList == null || this.mDailyPatternData.TerminalList.Count == 0)
            {
                this.mDailyPatternData.TerminalList = temp;
            }
            else
            {
                if (this.mDailyPatternData.TerminalList.FirstOrDefault<ClsDailyPatternTerminalData>(x => x.OID == terminalData.OID) != null)
                {
                    this.mDailyPatternData.TerminalList.RemoveAll(x => x.OID == terminalData.OID);
                }
                this.mDailyPatternData.TerminalList.Add(temp[0]);
            }
            // Buttons are enabled and flags cleared only after the write succeeds. If it throws
            // ClsContactOutputException, an error is shown and the flags stay set, so the screen
            // still counts as unsaved.
            ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.UpdateDailyPatternData(this.mDailyPatternData);
            try
            {
                ClsProgram.gFmlManager.WriteContactOutputConfig();
                this.btnDeleteDailyPattern.Enabled = true;
                this.btnDelete.Enabled = true;
                this.outputChangeFlg = false;
                this.cboTimeChangeFlg = false;
                this.cboStateChangeFlg = false;
                ClsAppMessage.Show(Application.ID021511);
            }
            catch (ClsContactOutputException ez)
            {
                ClsAppMessage.ShowError(Application.ID021505, ez);
            }
        }

        /// <summary>
        /// Acts only when the pattern is stored; the confirmation defaults to No (Button2).
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            ClsDailyPatternData cdp = ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.SearchDailyPatternData(Int32.Parse(this.cboDayPattern.Text));
            if (cdp != null)
            {
                if (ClsAppMessage.Show(Application.ID021508, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    deleteTerminalData(cdp);
                }
            }
        }

        /// <summary>
        /// Removes the selected terminal's entry from the given pattern and writes it. If the write
        /// fails, the record is added back at the end of the list and false is returned, leaving
        /// the display as it was. If the terminal had no entry, nothing is written, but the display
        /// is still reset and true is returned.
        /// </summary>
        private Boolean deleteTerminalData(ClsDailyPatternData dailyPatternData)
        {
            var vList = from d in dailyPatternData.TerminalList where d.OID == this.tvTerminal.SelectedTerminalOID select d;
            ClsDailyPatternTerminalData record = vList.FirstOrDefault<ClsDailyPatternTerminalData>();
            if (record != null)
            {
                dailyPatternData.TerminalList.RemoveAll(x => x.OID == record.OID);
                try
                {
                    ClsProgram.gFmlManager.WriteContactOutputConfig();
                    this.outputChangeFlg = false;
                    this.cboTimeChangeFlg = false;
                    this.cboStateChangeFlg = false;
                }
                catch (ClsContactOutputException e)
                {
                    dailyPatternData.TerminalList.Add(record);
                    ClsAppMessage.ShowError(Application.ID021505, e);
                    return false;
                }
            }
            setTextContactOutputName();
            this.dateCboInit();
            this.SetDefaultData();
            this.btnDelete.Enabled = false;
            return true;
        }

        /// <summary>
        /// Checks in order: pattern name, each output name, then for each output duplicate times,
        /// the row 1 state, and states for timed rows. Trimmed texts are written back to the boxes.
        /// The first failure shows a warning, moves focus and returns false.
        /// </summary>
        private Boolean ChkInput()
        {
            List<string> chkTimeList = new List<String>();
            string tempStr = string.Empty;

            string str = ClsProgram.gFmlManager.TrimedText(this.txtDailyPatternName.Text);
            this.txtDailyPatternName.Text = str;
            if (string.IsNullOrEmpty(str))
            {
                ClsAppMessage.ShowWarning(Application.ID021503);
                this.txtDailyPatternName.Focus();
                return false;
            }

            string strTemp1 = string.Empty;
            TextBox[] outputName = { txtOutputName1, txtOutputName2, txtOutputName3 };
            for (Int32 num = 0; num < 3; num++)
            {
                strTemp1 = ClsProgram.gFmlManager.TrimedText(outputName[num].Text);
                outputName[num].Text = strTemp1;
                if (string.IsNullOrEmpty(strTemp1))
                {
                    ClsAppMessage.ShowWarning(Application.ID021506);
                    outputName[num].Focus();
                    return false;
                }
            }

            Combo24[] dateCboArray = { this.cbo24_DY1, this.cbo24_DY2, this.cbo24_DY3 };
            for (Int32 index = 0; index < 3; index++)
            {
                // Only rows with a state take part, so blank rows left at 0:00 do not clash with
                // row 1 at 0:00. If rows 2 and 5 both read 12:00 with states set, row 5 is the one
                // focused.
                chkTimeList.Clear();
                //パターン表選択時に状態の登録チェック
                for (Int32 j = 1; j <= 24; j++)
                {
                    string state = ((ComboBox)dateCboArray[index].Controls["cboState" + string.Format("{0:D2}", j)]).Text;
                    string time = ((DateTimePicker)dateCboArray[index].Controls["dtpTime" + string.Format("{0:D2}", j)]).Text;
                    if (string.IsNullOrEmpty(state) == false)
                    {
                        if (chkTimeList.Contains(time))
                        {
                            ClsAppMessage.ShowWarning(Application.ID021507);
                            dateCboArray[index].Focus();
                            ((DateTimePicker)dateCboArray[index].Controls["dtpTime" + string.Format("{0:D2}", j)]).Focus();
                            ((DateTimePicker)dateCboArray[index].Controls["dtpTime" + string.Format("{0:D2}", j)]).Select();
                            return false;
                        }
                        chkTimeList.Add(time);
                    }
                }

                if (string.IsNullOrEmpty(dateCboArray[index].cboState01.Text))
                {
                    ClsAppMessage.ShowWarning(Application.ID021504);
                    dateCboArray[index].Focus();
                    dateCboArray[index].cboState01.Focus();
                    return false;
                }
                // A row whose time is not 0:00 must have a state; blank rows at 0:00 are allowed
                // because registration skips them.
                for (Int32 i = 1; i <= 24; i++)
                {
                    if (((DateTimePicker)dateCboArray[index].Controls["dtpTime" + string.Format("{0:D2}", i)]).Text.Equals("0:00") == false)
                    {
                        if (string.IsNullOrEmpty(((ComboBox)dateCboArray[index].Controls["cboState" + string.Format("{0:D2}", i)]).Text))
                        {
                            ClsAppMessage.ShowWarning(Application.ID021504);
                            dateCboArray[index].Focus();
                            ((ComboBox)dateCboArray[index].Controls["cboState" + string.Format("{0:D2}", i)]).Focus();
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// With unsaved edits, answering No cancels the node change. Answering Yes discards them.
        /// Clearing the names raises TextChanged and sets outputChangeFlg again, so dateCboInit
        /// must come last to clear all three flags.
        /// </summary>
        private void tvTerminal_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            //フラグの確認
            if (this.outputChangeFlg == true || this.cboTimeChangeFlg == true || this.cboStateChangeFlg == true)
            {
                if (ClsAppMessage.Show(Application.ID021501, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                this.txtOutputName1.Text = string.Empty;
                this.txtOutputName2.Text = string.Empty;
                this.txtOutputName3.Text = string.Empty;
                this.dateCboInit();
            }
        }

        /// <summary>
        /// Shared TextChanged handler for all three output name boxes.
        /// </summary>
        private void txtOutputName1_TextChanged(object sender, EventArgs e)
        {
            this.outputChangeFlg = true;
        }

        /// <summary>
        /// Shared by all three schedules; the next handler likewise covers time changes in all
        /// three.
        /// </summary>
        private void cbo24_DY1_cboStateSelectedIndexChanged(object sender, EventArgs e)
        {
            this.cboStateChangeFlg = true;
        }

        private void cbo24_DY1_dtpTimeValueChanged(object sender, EventArgs e)
        {
            this.cboTimeChangeFlg = true;
        }

        /// <summary>
        /// Copies one stored output schedule from the terminal chosen in cmbID and output cmbDYFrom
        /// of the current pattern into schedule cmbDYTo. Only saved data can be copied, and names
        /// are not copied. The same warning is shown when the pattern, the terminal's entry or the
        /// output is missing. The copied rows raise the change handlers, so the result counts as
        /// unsaved until registered.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            this.mDailyPatternData = ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.SearchDailyPatternData(Int32.Parse(this.cboDayPattern.Text));
            if (this.mDailyPatternData == null)
            {
                ClsAppMessage.ShowWarning(Application.ID021502);
                this.cmbID.Focus();
            }
            else
            {
                TextBox[] outputName = { txtOutputName1, txtOutputName2, txtOutputName3 };
                ClsConfigData cd = ClsProgram.gFmlManager.TerminalConfig.TerminalList.FirstOrDefault<ClsConfigData>(x => x.ID == Int32.Parse(this.cmbID.Text));
                ClsDailyPatternTerminalData ct = this.mDailyPatternData.TerminalList.FirstOrDefault<ClsDailyPatternTerminalData>(x => x.OID == cd.OID);
                if (ct != null)
                {
                    ClsContactOutput con = ct.ContactOutputList.FirstOrDefault<ClsContactOutput>(x => x.OutputID == Int32.Parse(this.cmbDYFrom.Text));
                    if (con == null)
                    {
                        ClsAppMessage.ShowWarning(Application.ID021502);
                        this.cmbID.Focus();
                    }
                    else
                    {
                        Combo24[] dateCboArray = { this.cbo24_DY1, this.cbo24_DY2, this.cbo24_DY3 };
                        // Blanks every target row (state index 0, time 0:00) so rows beyond the
                        // source list's length end up empty.
                        for (Int32 i = 1; i <= 24; i++)
                        {
                            ((ComboBox)dateCboArray[Int32.Parse(this.cmbDYTo.Text) - 1].Controls["cboState" + string.Format("{0:D2}", i)]).SelectedIndex = 0;
                            ((DateTimePicker)dateCboArray[Int32.Parse(this.cmbDYTo.Text) - 1].Controls["dtpTime" + string.Format("{0:D2}", i)]).Text = "0:00";
                        }
                        if (con != null)
                        {
                            this.timeSet(con.ControlTimeList, Int32.Parse(this.cmbDYTo.Text));
                        }
                    }
                }
                else
                {
                    ClsAppMessage.ShowWarning(Application.ID021502);
                    this.cmbID.Focus();
                }
            }
        }

        /// <summary>
        /// Clears the screen, then reloads it for the new pattern. Flags are cleared last because
        /// the resets raise change handlers. deleteDailyPattern and initDailyPattern also call it
        /// directly with null arguments.
        /// </summary>
        private void cboDayPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            //日間パターン名称
            this.txtDailyPatternName.Text = String.Empty;
            this.txtOutputName1.Text = String.Empty;
            this.txtOutputName2.Text = string.Empty;
            this.txtOutputName3.Text = string.Empty;
            this.dateCboInit();
            setControlDispState();
            this.outputChangeFlg = false;
            this.cboTimeChangeFlg = false;
            this.cboStateChangeFlg = false;
        }

        private void btnDeleteDailyPattern_Click(object sender, EventArgs e)
        {
            // Read before the confirmation so the number deleted is the one shown when the user
            // answered.
            Int32 patternNo = Int32.Parse(this.cboDayPattern.Text);
            if (ClsAppMessage.Show(Application.ID021509, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                deleteDailyPattern(patternNo);
            }
        }

        /// <summary>
        /// Returns false without a message when the pattern is not stored, and with a warning when
        /// the calendar still uses this pattern number. Otherwise it deletes and writes, reporting
        /// write errors and returning false. On success the screen is refreshed through the
        /// pattern-change handler.
        /// </summary>
        private Boolean deleteDailyPattern(Int32 dailyPatternNo)
        {
            ClsContactOutputConfig contactOutputConfig = ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig;
            if(contactOutputConfig.SearchDailyPatternData(dailyPatternNo) == null)
            {
                return false;
            }
            ClsCalendarData calendarData = contactOutputConfig.SearchCalendarData();
            if(calendarData != null && calendarData.isExistDailyPatternNo(dailyPatternNo) == true)
            {
                ClsAppMessage.ShowWarning(Application.ID021510);
                this.cboDayPattern.Focus();
                this.cboDayPattern.SelectAll();
                return false;
            }
            contactOutputConfig.DeleteDailyPatternData(dailyPatternNo);
            try
            {
                ClsProgram.gFmlManager.WriteContactOutputConfig();
            }
            catch (ClsContactOutputException e)
            {
                ClsAppMessage.ShowError(Application.ID021505, e);
                return false;
            }
            this.cboDayPattern_SelectedIndexChanged(null, null);
            return true;
        }
        /// <summary>
        /// Resets the screen to pattern 1 and the first terminal. If index 0 is already selected,
        /// assigning it again would not raise SelectedIndexChanged, so the handler is called
        /// directly; otherwise the assignment raises it.
        /// </summary>
        public void initDailyPattern()
        {
            if (!FormLoaded)
                return;
            if (this.cboDayPattern.SelectedIndex == 0)
            {
                this.cboDayPattern_SelectedIndexChanged(null, null);
            }
            else
            {
                this.cboDayPattern.SelectedIndex = 0;
            }
            grpCopyInit();
            // The pattern-change handler above has already cleared the flags, so the BeforeSelect
            // raised by this assignment shows no discard prompt.
            this.tvTerminal.SelectedNode = this.tvTerminal.Nodes[0];
            this.outputChangeFlg = false;
            this.cboTimeChangeFlg = false;
            this.cboStateChangeFlg = false;
        }

        /// <summary>
        /// Returns false only when unsaved edits exist and the user answers No; the flags are left
        /// as they are.
        /// </summary>
        public Boolean canClose()
        {
            if (this.outputChangeFlg == true || this.cboTimeChangeFlg == true || this.cboStateChangeFlg == true)
            {
                if (ClsAppMessage.Show(Application.ID021501, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return false;
                }
                else
                {
                    return true;
                }                
            }
            else
            {
                return true;
            }
        }
        #endregion
    }
}

/*
 * Lets the user pick one measurement element: a parent terminal in the tree, one of its extension
 * units by radio button, a circuit letter when that unit's model has more than one circuit, and
 * one item in the grid. The caller sets MeasureElement, MeasureType, SpecialUnitName,
 * SpecialItemList and Notes before showing the form. Load builds the terminal list, binds the
 * three circuit combos and restores the caller's previous choice through SetSelection. The radio
 * buttons' checked state is the shared state: SelectedUnitIdx, SelectedUnitModel,
 * SelectedCircuitIdx and the item list are all derived from it each time they are read. OK or a
 * double-click writes the choice back into MeasureElement and returns DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using SoltaRio.Data;
using SoltaRio.Controls;


namespace SoltaRio.UI
{
    /// <summary>
    /// 計測要素選択画面
    /// </summary>
    public partial class FrmMeasurePointSelection : Form
    {
        // 計測機器名
        public static string C_SPECIAL_UNITNAME = "EMU4-AX4";

        // 備考表示対象単位名
        public static string C_NOTES_UNITVA2 = "EMU4-VA2";
        /// <summary>
        /// displayNotes shows the Notes text only when the selected unit's model equals
        /// C_NOTES_UNITVA2 or this value.
        /// </summary>
        public static string C_NOTES_UNITA2 = "EMU4-A2";

        /// <summary>
        /// 算出要素一覧グリッド用定義
        /// </summary>
        private enum E_ITEM_GRID_COLUMN
        {
            /// <summary>
            /// The values are used directly as cell indices, so their order must match the column
            /// order colItem_ID, colItem_Name, colItem_Unit given to grdItem.Columns.AddRange in
            /// the designer.
            /// </summary>
            ID,
            Name,
            Unit,
        }

        /// <summary>
        /// 回路指定プルダウンリスト用
        /// </summary>
        private BindingList<ClsComboSelection> mCircuitSelectionList1;
        /// <summary>
        /// Each list is bound once in Load as its combo's DataSource, and
        /// selectionChanged_ExtensionUnit refills it in place, so the binding stays attached across
        /// terminal changes.
        /// </summary>
        private BindingList<ClsComboSelection> mCircuitSelectionList2;
        private BindingList<ClsComboSelection> mCircuitSelectionList3;

        /// <summary>
        /// 端末管理リスト
        /// </summary>
        private List<ClsConfigData> mTerminalList;

        /// <summary>
        /// 選択した計測要素情報
        /// </summary>
        public ClsMeasureElementData MeasureElement { get; set; }

        /// <summary>
        /// 計測要素を絞り込む計測種別
        /// </summary>
        public ClsMeasureItem.MeasureTypeEnum MeasureType { get; set; }

        /// <summary>
        /// 端末・表示対象を絞り込む計測機器名
        /// </summary>
        public string SpecialUnitName { get; set; }

        /// <summary>
        /// 表示する計測項目を絞り込む項目ID
        /// </summary>
        public int[] SpecialItemList { get; set; }

        /// <summary>
        /// 備考を表示するかどうか
        /// 表示対象 => 計量機器（EMU4-VA2,EMU4-A2)
        /// </summary>
        public string Notes { get; set; }

        public FrmMeasurePointSelection()
        {
            InitializeComponent();

            // Unit choices stay unusable until tvTerminal_SelectionChanged enables them for the
            // units the chosen terminal actually has.
            rdoUnit_Ex1.Enabled = false;
            rdoUnit_Ex2.Enabled = false;
            rdoUnit_Ex3.Enabled = false;
            cmbEx1Circuit.Visible = false;
            cmbEx2Circuit.Visible = false;
            cmbEx3Circuit.Visible = false;

            // These are the defaults when the caller sets nothing: a null SpecialItemList means no
            // item filter, and an empty Notes means the notes label is never filled.
            MeasureType = ClsMeasureItem.MeasureTypeEnum.Instant;
            SpecialUnitName = string.Empty;
            SpecialItemList = null;

            Notes = string.Empty;
        }

        /// <summary>
        /// Load時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMeasurePointSelection_Load(object sender, EventArgs e)
        {
            // 端末管理情報を一覧より選択可能なもののみまで絞る
            mTerminalList = ClsProgram.gFmlManager.TerminalConfig.TerminalList.FindAll(x => x.IsParent);

            //======================================================
            // EMU4-AX4専用の計測機器選択画面の補正
            //======================================================
            if (SpecialUnitName == C_SPECIAL_UNITNAME)
            {
                // ラジオボタンの選択を解除する
                rdoUnit_Ex1.Checked = false;
            }

            //======================================================
            // 初期化
            // 回路指定（A,B...Z）のプルダウンアイテムを作成
            //======================================================
            mCircuitSelectionList1 = new BindingList<ClsComboSelection>();
            // The lists must exist and be bound before the tree is filled, because
            // tvTerminal_SelectionChanged fills them through selectionChanged_ExtensionUnit.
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

            // SetSelection runs after this so that the terminal OID it assigns can be found in the
            // tree.
            tvTerminal.SetTerminalList(mTerminalList);

            //======================================================
            // 呼出時に受け取った現在選択情報をもとに表示を切り替える
            //======================================================
            SetSelection();
        }

        /// <summary>
        /// 選択されている単位のインデックス
        /// </summary>
        private UnitIdxEnum SelectedUnitIdx
        {
            get
            {
                // ExtensionUnit1 is returned both when its radio is checked and when none is
                // checked, as can happen after Load clears rdoUnit_Ex1 for the special unit name;
                // MainUnit is never returned.
                UnitIdxEnum rtn = UnitIdxEnum.ExtensionUnit1;

                if (rdoUnit_Ex2.Checked)
                {
                    rtn = UnitIdxEnum.ExtensionUnit2;
                }
                else if (rdoUnit_Ex3.Checked)
                {
                    rtn = UnitIdxEnum.ExtensionUnit3;
                }
                return rtn;
            }
        }

        /// <summary>
        /// 選択されている単位のモデル名
        /// </summary>
        private String SelectedUnitModel
        {
            get
            {
                // The model comes from the unit label, which tvTerminal_SelectionChanged fills
                // from the terminal's configuration.
                string strModel = string.Empty;

                switch (SelectedUnitIdx)
                {
                    case UnitIdxEnum.ExtensionUnit2:
                        strModel = lblExUnit2Model.Text;
                        break;
                    case UnitIdxEnum.ExtensionUnit3:
                        strModel = lblExUnit3Model.Text;
                        break;
                    default:
                        strModel = lblExUnit1Model.Text;
                        break;
                }
                // Under the special unit name, any other model is reduced to an empty string, and
                // that empty name is what SelectedUnitMeasureItemList then passes to FindModel.
                if ((SpecialUnitName == C_SPECIAL_UNITNAME) && (strModel != C_SPECIAL_UNITNAME))
                {
                    // AX-4専用の編成時は、配下の機器情報は表示しない
                    strModel = string.Empty;
                }
                return strModel;
            }
        }

        /// <summary>
        /// 選択されている回路のインデックス
        /// </summary>
        private CircuitIdxEnum SelectedCircuitIdx
        {
            get
            {
                // Single is kept whenever the selected unit's combo is hidden, which covers models
                // with zero or one circuit and units that are absent.
                CircuitIdxEnum cidx = CircuitIdxEnum.Single;

                switch (SelectedUnitIdx)
                {
                    case UnitIdxEnum.ExtensionUnit1:
                        if (cmbEx1Circuit.Visible)
                        {
                            // SelectedValue is the int Value of a ClsComboSelection, i.e. the
                            // entry's position; picking the third entry gives (CircuitIdxEnum)2.
                            cidx = (CircuitIdxEnum)cmbEx1Circuit.SelectedValue;
                        }
                        break;
                    case UnitIdxEnum.ExtensionUnit2:
                        if (cmbEx2Circuit.Visible)
                        {
                            cidx = (CircuitIdxEnum)cmbEx2Circuit.SelectedValue;
                        }
                        break;
                    case UnitIdxEnum.ExtensionUnit3:
                        if (cmbEx3Circuit.Visible)
                        {
                            cidx = (CircuitIdxEnum)cmbEx3Circuit.SelectedValue;
                        }
                        break;
                    default:
                        // なにもしない単相・三相
                        break;
                }
                return cidx;
            }
        }

        /// <summary>
        /// 選択されている単位に紐づく計測要素リスト
        /// </summary>
        private List<ClsMeasureItem> SelectedUnitMeasureItemList
        {
            get
            {
                ClsModelInfo modelInfo = ClsProgram.gModelMgr.FindModel(SelectedUnitModel);

                if (modelInfo == null)
                {
                    // An unknown model yields an empty list, which leaves the grid empty and OK
                    // disabled.
                    return new List<ClsMeasureItem>();
                }

                // This is the model's own list, but FindAll below returns a new list, so the
                // filtering never changes modelInfo.MeasureItemList.
                List<ClsMeasureItem> rtn = modelInfo.MeasureItemList;

                // 計測種別で絞る
                rtn = rtn.FindAll(x => x.MeasureType == (int)MeasureType);

                // 絞込み情報がある場合、絞る
                if (SpecialItemList != null)
                {
                    // An empty SpecialItemList array removes every item, whereas null applies no
                    // filter at all.
                    rtn = rtn.FindAll(x => SpecialItemList.Contains(x.ID));
                }
                return rtn;
            }
        }

        /// <summary>
        /// 選択されている計測要素IDのリスト
        /// </summary>
        private List<int> SelectedMeasureItemIDList
        {
            get
            {
                // MultiSelect is off in the designer, so this list holds at most one ID.
                List<int> rtn = new List<int>();

                foreach (DataGridViewRow row in grdItem.SelectedRows)
                {
                    // The cell value is unboxed as int, so rows must be filled with int IDs as
                    // SetItemList does; an ID of 0 is skipped.
                    int id = (int)row.Cells[(int)E_ITEM_GRID_COLUMN.ID].Value;
                    if (id != 0)
                    {
                        rtn.Add(id);
                    }
                }
                return rtn;
            }
            set
            {
                // Each requested ID selects only the first row with that ID; IDs with no matching
                // row are ignored, and row selection changes raise grdItem_SelectionChanged, which
                // updates btnOK.
                grdItem.ClearSelection();
                foreach (int id in value)
                {
                    foreach (DataGridViewRow row in grdItem.Rows)
                    {
                        if ((int)row.Cells[(int)E_ITEM_GRID_COLUMN.ID].Value == id)
                        {
                            row.Selected = true;
                            break;
                        }
                    }
                }
                // 表示している項目の中に選択項目がない場合、スクロールする
                if (grdItem.SelectedRows.Count > 0)
                {
                    if (!grdItem.SelectedRows[0].Displayed)
                    {
                        // Only the first selected row is scrolled into view, and only when it is
                        // off screen.
                        grdItem.FirstDisplayedScrollingRowIndex = grdItem.SelectedRows[0].Index;
                    }
                }
            }
        }

        /// <summary>
        /// 選択されている単位・回路に紐づく計測要素一覧を設定する
        /// </summary>
        private void SetItemList()
        {
            // The grid is cleared first, so an empty item list leaves no stale rows from the
            // previous unit.
            grdItem.Rows.Clear();

            List<ClsMeasureItem> items = SelectedUnitMeasureItemList;

            if (items.Count == 0)
            {
                return;
            }

            // This adds blank rows, and the loop below bounds on grdItem.Rows.Count; the two
            // counts match only because AllowUserToAddRows is false in the designer, otherwise the
            // extra new-row placeholder would make items[i] run past the end.
            grdItem.Rows.Add(items.Count);

            for (int i = 0; i < grdItem.Rows.Count; i++)
            {
                DataGridViewRow row = grdItem.Rows[i];

                object[] rowdata = {
                    items[i].ID,
                    items[i].Name,
                    items[i].Unit };

                row.SetValues(rowdata);
            }
        }

        /// <summary>
        /// 端末ツリーの選択が変更されたとき
        /// </summary>
        /// <param name="selectedTerminal"></param>
        private void tvTerminal_SelectionChanged(ClsConfigData selectedTerminal)
        {
            //==================================
            // 単位部表示初期化
            //==================================
            lblMainUnitModel.Text = string.Empty;
            // Every unit label, radio button and combo is reset before the new terminal is shown,
            // so units the new terminal lacks stay blank; radio Checked states are not reset and
            // carry over.
            lblMainUnitName.Text = string.Empty;
            lblExUnit1Model.Text = string.Empty;
            lblExUnit1Name.Text = string.Empty;
            lblExUnit2Model.Text = string.Empty;
            lblExUnit2Name.Text = string.Empty;
            lblExUnit3Model.Text = string.Empty;
            lblExUnit3Name.Text = string.Empty;
            lblNotes.Text = string.Empty;
            rdoUnit_Ex1.Enabled = false;
            rdoUnit_Ex2.Enabled = false;
            rdoUnit_Ex3.Enabled = false;
            cmbEx1Circuit.Visible = false;
            cmbEx2Circuit.Visible = false;
            cmbEx3Circuit.Visible = false;

            //==================================
            // 要素表示初期化
            //==================================
            grdItem.Rows.Clear();

            //==================================
            // 単位 画面表示
            //==================================
            if (selectedTerminal == null)
            {
                // With no terminal selected, the form stays in this blank state.
                return;
            }

            lblMainUnitModel.Text = selectedTerminal.MainUnit.Model;
            lblMainUnitName.Text = selectedTerminal.MainUnit.Name;

            ClsUnitData exUnit;
            // Units are handled in the order 1, 2, 3, and every radio was disabled above, so for
            // the special unit name the enabled-and-checked test only counts units already
            // handled; e.g. if Ex3 stayed checked from the previous terminal and unit 1 has the
            // special model, Ex1 becomes checked.
            exUnit = selectedTerminal.ExtensionUnit1;
            selectionChanged_ExtensionUnit(exUnit,
                                           lblExUnit1Model,
                                           lblExUnit1Name,
                                           rdoUnit_Ex1,
                                           cmbEx1Circuit,
                                           mCircuitSelectionList1);

            exUnit = selectedTerminal.ExtensionUnit2;
            selectionChanged_ExtensionUnit(exUnit,
                                           lblExUnit2Model,
                                           lblExUnit2Name,
                                           rdoUnit_Ex2,
                                           cmbEx2Circuit,
                                           mCircuitSelectionList2);

            exUnit = selectedTerminal.ExtensionUnit3;
            selectionChanged_ExtensionUnit(exUnit,
                                           lblExUnit3Model,
                                           lblExUnit3Name,
                                           rdoUnit_Ex3,
                                           cmbEx3Circuit,
                                           mCircuitSelectionList3);

            //==================================
            // 要素 画面表示
            //==================================
            SetItemList();
            // OK is enabled for any non-empty item list, not only when a row is selected.
            if (grdItem.Rows.Count > 0)
            {
                btnOK.Enabled = true;
            }
            else
            {
                btnOK.Enabled = false;
            }
            //==================================
            // 備考
            //==================================
            if (!string.IsNullOrEmpty(Notes))
            {
                // No radio may be checked in the special-unit case, so rdo can be null, and
                // displayNotes then clears the notes.
                RadioButton rdo = new RadioButton[] {
                                                rdoUnit_Ex1,
                                                rdoUnit_Ex2,
                                                rdoUnit_Ex3
                }.AsEnumerable().FirstOrDefault(rb => (rb.Checked));
                displayNotes(rdo);
            }
        }

        /// <summary>
        /// 端末の外付け単位選択が変更されたとき
        /// </summary>
        /// <param name="exUnit"></param>
        /// <param name="exUnitModel"></param>
        /// <param name="exUnitName"></param>
        /// <param name="exUnitSelect"></param>
        /// <param name="exUnitCircuit"></param>
        /// <param name="circuitList"></param>
        private void selectionChanged_ExtensionUnit(ClsUnitData exUnit,
                                                    Label exUnitModel,
                                                    Label exUnitName,
                                                    RadioButton exUnitSelect,
                                                    ClsFramedComboBox exUnitCircuit,
                                                    BindingList<ClsComboSelection> circuitList)
        {
            // A missing unit keeps the blank label, disabled radio and hidden combo set by the
            // caller.
            if (exUnit == null)
            {
                return;
            }
            //==================================
            // 単位 名称表示
            //==================================
            exUnitModel.Text = exUnit.Model;
            exUnitName.Text = exUnit.Name;

            //==================================
            // 単位 ラジオボタン状態設定
            //==================================
            // ラジオボタンを有効にする
            exUnitSelect.Enabled = true;

            // Under the special unit name, only units whose model matches it stay selectable; any
            // other unit's radio and combo are disabled.
            if (SpecialUnitName == C_SPECIAL_UNITNAME)
            {
                //==================================
                // AX-4専用の編成時は、
                //  ・AX-4以外のラジオボタンを使用不可とする
                //  ・選択中の有効なラジオボタンがない場合は、AX-4のラジオボタンを選択状態とする
                //==================================
                if (exUnit.Model == C_SPECIAL_UNITNAME)
                {
                    if (!(rdoUnit_Ex1.Enabled && rdoUnit_Ex1.Checked) &&
                        !(rdoUnit_Ex2.Enabled && rdoUnit_Ex2.Checked) &&
                        !(rdoUnit_Ex3.Enabled && rdoUnit_Ex3.Checked))
                    {
                        // 選択中の有効なラジオボタンがない場合は、AX-4のラジオボタンを選択状態とする
                        exUnitSelect.Checked = true;
                    }
                }
                else
                {
                    exUnitSelect.Enabled = false;
                    exUnitCircuit.Enabled = false;
                }
            }

            //==================================
            // 単位 回路選択コンボボックス表示設定
            //==================================
            ClsModelInfo exModelInfo = ClsProgram.gModelMgr.FindModel(exUnit.Model);
            // An unknown model counts as zero circuits, so its combo is hidden and
            // SelectedCircuitIdx reports Single.
            int circuitCount = (exModelInfo != null) ? exModelInfo.CircuitCount : 0;
            // 該当のモデルの登録回路数が２回路以上の場合、回路選択リストボックスを表示する
            if (circuitCount > 1)
            {
                // 回路数分プルダウンの項目を作成
                circuitList.Clear();
                for (int i = 0; i < circuitCount; i++)
                {
                    // Entry i is labelled with the character at offset i from C_CIRCUITNAME_A, and
                    // its Value is i; for a three-circuit model the entries are offsets 0, 1 and 2
                    // with Values 0, 1, 2.
                    int cnChar = ClsMeasureElementData.C_CIRCUITNAME_A + i;
                    circuitList.Add(new ClsComboSelection(i, Convert.ToString((char)cnChar)));
                }
                // Mono leaves a bound combo without selection when its list is refilled, and
                // SelectedCircuitIdx needs one; the first circuit is the default.
                exUnitCircuit.SelectedIndex = 0;

                // 単位の回路指定リストを表示
                exUnitCircuit.Visible = true;
            }
            else
            {
                // Hiding the combo makes SelectedCircuitIdx return Single for this unit.
                exUnitCircuit.Visible = false;
            }
        }

        /// <summary>
        /// 外付け単位のラジオボタンを選択したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoUnit_CheckedChanged(object sender, EventArgs e)
        {
            // 要素一覧を表示する
            SetItemList();

            // 要素を選択済みとして表示する
            if (grdItem.Rows.Count > 0)
            {
                // The first item is preselected so that OK can be used straight away after
                // changing unit.
                grdItem.Rows[0].Selected = true;
                btnOK.Enabled = true;
            }
            else
            {
                btnOK.Enabled = false;
            }
            //==================================
            // 備考
            //==================================
            if (!string.IsNullOrEmpty(Notes))
            {
                // The event is raised for the button being cleared as well as the one being
                // checked, and displayNotes clears the text when the sender is the unchecked
                // button.
                displayNotes((RadioButton)sender);
            }
        }

        /// <summary>
        /// 備考欄を表示する
        /// </summary>
        /// <param name="rdoUnit">RadioButton</param>
        private void displayNotes(RadioButton rdoUnit)
        {
            // The model is taken from SelectedUnitModel rather than from this button's label, so
            // under the special unit name any non-special unit clears the notes.
            if (rdoUnit != null && rdoUnit.Enabled && rdoUnit.Checked)
            {
                string unitModel = SelectedUnitModel;
                if ((unitModel == C_NOTES_UNITVA2) ||
                    (unitModel == C_NOTES_UNITA2))
                {
                    lblNotes.Text = Notes;
                }
                else
                {
                    lblNotes.Text = string.Empty;
                }
            }

            else
            {
                lblNotes.Text = string.Empty;
            }
        }

        /// <summary>
        /// 初期表示時の選択状態を設定する
        /// </summary>
        private void SetSelection()
        {
            ClsMeasureElementData sendData = MeasureElement;

            if (sendData == null)
            {
                // With no previous choice, the tree and radios keep their Load state.
                return;
            }
            //==================================
            // 呼出時に受け取った端末の情報をもとに、
            // 端末ツリー・単位リストの表示を切り替える
            //==================================
            tvTerminal.SelectedTerminalOID = sendData.TerminalOID;

            switch (sendData.UnitIdx)
            {
                case UnitIdxEnum.ExtensionUnit1:
                    rdoUnit_Ex1.Checked = true;
                    // Single means the unit has no circuit combo, so there is nothing to select; a
                    // circuit value not present in the list selects nothing.
                    if (sendData.CircuitIdx != CircuitIdxEnum.Single)
                    {
                        cmbEx1Circuit.SelectedValue = (int)sendData.CircuitIdx;
                    }
                    break;
                case UnitIdxEnum.ExtensionUnit2:
                    rdoUnit_Ex2.Checked = true;
                    if (sendData.CircuitIdx != CircuitIdxEnum.Single)
                    {
                        cmbEx2Circuit.SelectedValue = (int)sendData.CircuitIdx;
                    }
                    break;
                case UnitIdxEnum.ExtensionUnit3:
                    rdoUnit_Ex3.Checked = true;
                    if (sendData.CircuitIdx != CircuitIdxEnum.Single)
                    {
                        cmbEx3Circuit.SelectedValue = (int)sendData.CircuitIdx;
                    }
                    break;
                // MainUnit or any other index checks no radio, leaving the current radio state as
                // it is.
                default:
                    break;
            }

            // This runs after the radio change, which has rebuilt the grid, so the previous item
            // is reselected in the new list; an ID no longer present leaves no row selected.
            SelectedMeasureItemIDList = new List<int> { sendData.MeasureItemID };
        }

        /// <summary>
        /// [OK]押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            OnOKProc();
        }

        /// <summary>
        /// 計測要素一覧の行をダブルクリックしたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdItem_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (grdItem.SelectedRows.Count > 0)
            {
                OnOKProc();
            }
        }

        /// <summary>
        /// 選択確定時
        /// </summary>
        private void OnOKProc()
        {
            if (MeasureElement == null)
            {
                // A new element is created when the caller passed none, so the caller can always
                // read MeasureElement after an OK result.
                MeasureElement = new ClsMeasureElementData();
            }

            MeasureElement.TerminalOID = tvTerminal.SelectedTerminalOID;

            // This repeats the logic of SelectedUnitIdx: Ex1 is stored when no radio is checked.
            if (rdoUnit_Ex2.Checked)
            {
                MeasureElement.UnitIdx = UnitIdxEnum.ExtensionUnit2;
            }
            else if (rdoUnit_Ex3.Checked)
            {
                MeasureElement.UnitIdx = UnitIdxEnum.ExtensionUnit3;
            }
            else
            {
                MeasureElement.UnitIdx = UnitIdxEnum.ExtensionUnit1;
            }

            MeasureElement.CircuitIdx = SelectedCircuitIdx;

            // This needs a selected row with a nonzero ID; grdItem_SelectionChanged enables OK
            // only while a row is selected, and the double-click handler checks for one.
            MeasureElement.MeasureItemID = SelectedMeasureItemIDList[0];

            // For a form shown with ShowDialog, setting DialogResult closes it and returns OK to
            // the caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 計測要素一覧の選択が変更されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdItem_SelectionChanged(object sender, EventArgs e)
        {
            // OK follows the grid selection, so ClearSelection in SelectedMeasureItemIDList
            // briefly disables it until a row is selected again.
            if (grdItem.SelectedRows.Count > 0)
            {
                btnOK.Enabled = true;
            }
            else
            {
                btnOK.Enabled = false;
            }
        }
    }
}

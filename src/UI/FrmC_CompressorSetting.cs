/*
 * Edits the compressor settings held in ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig
 * through a grid with one row per compressor (number, name, priority, terminal OID, load/unload,
 * start and stop output IDs) and a set of shared fields (startup delay, adjust operating time,
 * pressure measurement point, pressure unit and four pressure limits). On load, initForm builds
 * the terminal list and default values, SetSettingData copies any stored control data into the
 * grid and fields, and initControl sets the add and delete limits from the row count. Selecting a
 * row copies its cells into the edit controls, and btnApply_Click checks them and writes them back
 * into the selected row. Per-compressor edits live only in the grid until btnRegister_Click checks
 * every input with ChkInput, rebuilds the data objects from the grid, updates the configuration
 * and writes the file. mAnalogOutput keeps the chosen measurement element between the selection
 * dialog and registration.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using SoltaRio.Controls;
using SoltaRio.Data;
using SoltaRio.Resource;
using Application = SoltaRio.Resource.Application;

namespace SoltaRio.UI
{
    /// <summary>
    /// C_圧縮機設定
    /// </summary>
    public partial class FrmC_CompressorSetting : Form
    {
        /// <summary>コンプレッサー数</summary>
        private static int C_COMPRESSOR_MAX = 4;

        /// <summary>端末数</summary>
        private static int C_TERMINAL_COUNT = 2;

        /// <summary>フォーム読み込み済みか判定する値を取得・設定する</summary>
        /// <value>フォーム読み込み済み状態</value>
        private bool FormLoaded { get; set; }

        /// <summary>アナログ出力データ</summary>
        private ClsAnalogOutputData mAnalogOutput;

        /// <summary>圧縮機番号データ</summary>
        private ClsCompNumberData mCompNumberData;

        /// <summary>圧力計測設定範囲要素項目データ</summary>
        private ClsPressMeasureElentItem mPressMeasureElentItem;

        /// <summary>圧縮機データ</summary>
        private ClsCompData mCompData;

        /// <summary>選択したコンプレッサー数</summary>
        private int compressor_count;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmC_CompressorSetting()
        {
            // Loading is deferred to the Load event; until then FormLoaded stays false so
            // initC_Compressor does nothing.
            InitializeComponent();

            // フォーム未読み込み状態にする
            FormLoaded = false;
        }

        /// <summary>
        /// 画面ロード時
        /// </summary>
        /// <param name="sender">オブジェクト型のインスタンス</param>
        /// <param name="e">E_圧縮機設定画面ロードイベント引数</param>
        private void C_CompressorSettingForm_Load(object sender, EventArgs e)
        {
            // フォーム読み込み済み状態にする
            FormLoaded = true;

            // 初期化
            initForm();

            // 読込済みのファイルが存在する場合
            if (ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.ControlData != null)
            {
                // 設定データの値を変数にセットして、画面に反映する
                SetSettingData(ClsProgram.gFmlManager.TerminalConfig);
            }
            // Button初期化
            initControl();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void initForm()
        {
            // 端末の識別番号の順に、端末リストを取り出す
            var terminalList = ClsProgram.gFmlManager.TerminalConfig.TerminalList.OrderBy(x => x.ID).ToList();

            // Data source for cboTerminalLoad: column "name" is shown and column "value" (the
            // terminal OID) is the SelectedValue. Columns added without a type hold strings, so
            // SelectedValue is the OID as text.
            DataTable dt = new DataTable();
            dt.Columns.Add("name");
            dt.Columns.Add("value");

            // Rows follow the ID order from OrderBy, so index 0 is the terminal with the lowest ID
            // and becomes the default selection.
            for (int i = 0; i < terminalList.Count; i++)
            {
                // 行を追加を行う
                var tmpRow = dt.NewRow();
                tmpRow[0] = terminalList[i].MainUnit.Name;
                tmpRow[1] = terminalList[i].OID;
                dt.Rows.Add(tmpRow);
            }

            // DataSource is set before DisplayMember and ValueMember; SelectedIndex = 0 below
            // needs at least one terminal in the list.
            this.cboTerminalLoad.DataSource = dt;
            this.cboTerminalLoad.DisplayMember = "name";
            this.cboTerminalLoad.ValueMember = "value";

            this.cboTerminalLoad.SelectedIndex = 0;
            this.cboDYLoad.SelectedIndex = 0;
            // Load/unload, start and stop default to three different positions (0, 1, 2), the same
            // defaults used by dgvCompressor_SelectionChanged and initC_Compressor.
            this.cboUnten.SelectedIndex = 1;
            this.cboStop.SelectedIndex = 2;

            this.nudPriority.Value = 1;

            this.cboDelayTime.SelectedIndex = 0;
            this.cboOperationTime.SelectedIndex = 0;

            this.txtPressureItem.Text = string.Empty;
            this.cmbUnit.SelectedIndex = 0;

            this.txtUpperLimit1.Text = string.Empty;
            // Replaces the designer pattern that allows a leading minus with digits only, up to
            // IntLength digits (4 in the designer, so 0 to 9999); txtUpperLimit_KeyPress also
            // swallows the '-' key.
            this.txtUpperLimit1.InputLimit = @"\d{0," + this.txtUpperLimit1.IntLength + "}";

            this.txtUpperLimit2.Text = string.Empty;
            this.txtUpperLimit2.InputLimit = @"\d{0," + this.txtUpperLimit2.IntLength + "}";

            this.txtLowerLimit2.Text = string.Empty;
            this.txtLowerLimit2.InputLimit = @"\d{0," + this.txtLowerLimit2.IntLength + "}";

            this.txtLowerLimit1.Text = string.Empty;
            this.txtLowerLimit1.InputLimit = @"\d{0," + this.txtLowerLimit1.IntLength + "}";

            // Created once per load; btnRegister_Click reuses this same instance for every
            // registration.
            mPressMeasureElentItem = new ClsPressMeasureElentItem();
            // Holds the measurement element picked in btnSetPressureItem_Click or read from stored
            // data until registration.
            mAnalogOutput = new ClsAnalogOutputData();
        }

        /// <summary>
        /// 設定データを変数にセットして、画面に反映する
        /// </summary>
        /// <param name="settingData">ClsSettingDataクラス型のインスタンス</param>
        private void SetSettingData(ClsSettingData settingData)
        {
            // Rebuilds the grid from the stored list, so rows edited but not registered are
            // discarded.
            this.dgvCompressor.Rows.Clear();
            // Each Rows.Add can raise SelectionChanged while the new row's cells are still empty;
            // the handler's null checks send that case to its reset branch.
            settingData.ContactOutputConfig.ControlData.CompDataList.ForEach(x =>
            {
                // 圧縮機情報を格子セルに設定する
                dgvCompressor.Rows.Add();
                dgvCompressor.Rows[dgvCompressor.RowCount - 1].Cells[0].Value = x.No;
                dgvCompressor.Rows[dgvCompressor.RowCount - 1].Cells[1].Value = x.Name;
                dgvCompressor.Rows[dgvCompressor.RowCount - 1].Cells[2].Value = x.ContactAllocation.Priority;
                // Only the load/unload output's terminal OID is shown; btnRegister_Click writes
                // this one OID into the start and stop outputs as well.
                dgvCompressor.Rows[dgvCompressor.RowCount - 1].Cells[3].Value = x.ContactAllocation.LoadUnload.ContactOutputData.OID;
                dgvCompressor.Rows[dgvCompressor.RowCount - 1].Cells[4].Value = x.ContactAllocation.LoadUnload.ContactOutputData.OutputID;
                dgvCompressor.Rows[dgvCompressor.RowCount - 1].Cells[5].Value = x.ContactAllocation.Start.ContactOutputData.OutputID;
                dgvCompressor.Rows[dgvCompressor.RowCount - 1].Cells[6].Value = x.ContactAllocation.Stop.ContactOutputData.OutputID;

            });

            // 圧縮機台数以下
            for (int i = settingData.ContactOutputConfig.ControlData.CompDataList.Count; i < ClsSettingData.C_COMPRESSOR_MIN; i++)
            {
                // Pads the grid up to ClsSettingData.C_COMPRESSOR_MIN rows with only a number; for
                // example, one stored compressor and a minimum of two gives a second row numbered
                // 2 with an empty name, which ChkInput rejects until it is applied.
                dgvCompressor.Rows.Add();
                dgvCompressor.Rows[dgvCompressor.RowCount - 1].Cells[0].Value = dgvCompressor.RowCount;
            }


            ClsCompData compData = settingData.ContactOutputConfig.ControlData.CompData;

            // The shared fields keep the initForm defaults when no compressor data is stored.
            if (compData != null)
            {
                // 起動遅時間の選択されたインデックスを設定する
                this.cboDelayTime.Text = compData.StartupDelayTime.ToString();

                // 調整運転時間の選択されたインデックスを設定する
                this.cboOperationTime.Text = compData.AdjustOperatingTime.ToString();

                // 圧力計測設定範囲要素項目
                this.mAnalogOutput.MeasureElement = compData.PressMeasureElentItem.MeasureElement;
                string mDummy;

                // The text box shows the element's name only; the element itself stays in
                // mAnalogOutput.
                this.txtPressureItem.Text = ClsProgram.gFmlManager.TerminalConfig.GetMeasureElementName(compData.PressMeasureElentItem.MeasureElement, false, out mDummy);

                // 圧力単位の選択されたインデックスを設定する
                this.cmbUnit.SelectedIndex = compData.PressUnit;

                // 圧力上限値1
                this.txtUpperLimit1.Text = compData.PressUpperLimit2.ToString();

                // 圧力上限値2
                this.txtUpperLimit2.Text = compData.PressUpperLimit1.ToString();

                // 圧力下限値2
                this.txtLowerLimit2.Text = compData.PressLowerLimit1.ToString();

                // 圧力下限値1
                this.txtLowerLimit1.Text = compData.PressLowerLimit2.ToString();

                if (dgvCompressor.RowCount > 0)
                {
                    // Runs the selection handler directly so the edit controls show the selected
                    // row after loading; the handler does not read sender or e.
                    dgvCompressor_SelectionChanged(null, null);
                }
            }

        }

        /// <summary>
        /// 圧力計測点選択ボタンクリック
        /// </summary>
        /// <param name="sender">オブジェクト型のインスタンス</param>
        /// <param name="e">Eコントロールクリック時の処理イベント引数</param>
        private void btnSetPressureItem_Click(object sender, EventArgs e)
        {
            // The dialog is disposed when the block ends, after its result has been read.
            using (FrmMeasurePointSelection measurePointSelection = new FrmMeasurePointSelection())
            {
                // 計測代名を設定する
                measurePointSelection.MeasureElement = this.mAnalogOutput.MeasureElement;

                // 計測種別の選択ボタンを設定する
                measurePointSelection.MeasureType = ClsMeasureItem.MeasureTypeEnum.Instant;

                // 特殊単位用コンボボックスに表示するリスト
                measurePointSelection.SpecialUnitName = FrmMeasurePointSelection.C_SPECIAL_UNITNAME;
                // Passes a fixed list of item codes to the dialog's special-unit list together
                // with SpecialUnitName.
                measurePointSelection.SpecialItemList = new int[] { 21, 22, 23, 24 };

                // On cancel, both mAnalogOutput and the shown name stay as they were.
                if (measurePointSelection.ShowDialog(this) == DialogResult.OK)
                {
                    // 特殊単位用コンボボックスの結果を計測代名に設定する
                    this.mAnalogOutput.MeasureElement = measurePointSelection.MeasureElement;

                    string mDummy;
                    // 測定名称を設定する
                    this.txtPressureItem.Text = ClsProgram.gFmlManager.TerminalConfig.GetMeasureElementName(this.mAnalogOutput.MeasureElement, false, out mDummy);
                }
            }
        }

        /// <summary>
        /// 行選択時に呼ばれる
        /// </summary>
        /// <param name="sender">オブジェクト型のインスタンス</param>
        /// <param name="e">Eイベント引数</param>
        private void dgvCompressor_SelectionChanged(object sender, EventArgs e)
        {
            // 圧縮機一覧テーブルのレコードを持っていないかを判定する
            if (this.dgvCompressor.RowCount == 0 || this.dgvCompressor.CurrentCell.Value == null
                || (this.dgvCompressor.SelectedRows.Count > 0 && this.dgvCompressor.Rows[this.dgvCompressor.SelectedRows[0].Index].Cells[1].Value == null))
            {
                // An empty grid, an empty current cell or a selected row with no name (a new or
                // padding row) resets the edit controls to the initForm defaults instead of
                // reading cells.
                this.txtCompressorName.Text = string.Empty;
                this.nudPriority.Value = 1;
                this.cboTerminalLoad.SelectedIndex = 0;
                this.cboDYLoad.SelectedIndex = 0;
                this.cboUnten.SelectedIndex = 1;
                this.cboStop.SelectedIndex = 2;
                return;
            }

            // Reads the row through CurrentRow here, while SetCompData reads SelectedRows[0]; with
            // FullRowSelect and MultiSelect off these are the same row.
            if (this.dgvCompressor.Rows[this.dgvCompressor.CurrentRow.Index].Cells[1].Value != null)
            {
                // 圧縮機情報を表示する
                SetCompData();
            }
        }

        /// <summary>
        /// 圧縮器情報取得
        /// </summary>
        private void SetCompData()
        {
            // 圧縮機一覧テーブルのレコードを持っていないかを判定する
            if (this.dgvCompressor.SelectedRows.Count == 0)
            {
                // Nothing selected: the edit controls keep their values.
                return;
            }

            // Cell 3 holds the terminal OID; matching on ToString works both for int OIDs from
            // SetSettingData and string values written by btnApply_Click.
            this.cboTerminalLoad.SelectedValue = this.dgvCompressor.Rows[this.dgvCompressor.SelectedRows[0].Index].Cells[3].Value.ToString();
            // These combos are DropDownList, so assigning Text selects the item whose text equals
            // the cell value.
            this.cboDYLoad.Text = this.dgvCompressor.Rows[this.dgvCompressor.SelectedRows[0].Index].Cells[4].Value.ToString();
            this.cboUnten.Text = this.dgvCompressor.Rows[this.dgvCompressor.SelectedRows[0].Index].Cells[5].Value.ToString();
            this.cboStop.Text = this.dgvCompressor.Rows[this.dgvCompressor.SelectedRows[0].Index].Cells[6].Value.ToString();
            this.txtCompressorName.Text = this.dgvCompressor.Rows[this.dgvCompressor.SelectedRows[0].Index].Cells[1].Value.ToString();
            // The priority cell may hold an int (from stored data) or a decimal (from nudPriority
            // via btnApply_Click); going through ToString and int.Parse handles both as long as
            // there is no fractional part.
            this.nudPriority.Value = int.Parse(this.dgvCompressor.Rows[this.dgvCompressor.SelectedRows[0].Index].Cells[2].Value.ToString());

            this.btnApply.Enabled = true;
        }

        /// <summary>
        /// 行追加
        /// </summary>
        /// <param name="sender">オブジェクト型のインスタンス</param>
        /// <param name="e">Eイベント引数</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // 圧縮機一覧テーブルに行を追加する
            dgvCompressor.Rows.Add();
            // 圧縮機番号を取得し、表示する
            dgvCompressor.Rows[dgvCompressor.RowCount - 1].Cells[0].Value = dgvCompressor.RowCount;
            // 追加した行を選択状態にする
            dgvCompressor.Rows[dgvCompressor.RowCount - 1].Cells[1].Selected = true;
            // 圧縮機一覧テーブルにフォーカスを設定する
            dgvCompressor.Focus();

            //フォームの項目初期化
            initControl();
        }

        /// <summary>
        /// 行削除
        /// </summary>
        /// <param name="sender">オブジェクト型のインスタンス</param>
        /// <param name="e">Eイベント引数</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // 圧縮機テーブルにレコードを持っている行からの順番位置のレコードを削除する
            this.dgvCompressor.Rows.RemoveAt(this.dgvCompressor.SelectedRows[0].Index);

            // 圧縮器一覧テーブルのNO列に連番で表示する
            for (int i = 0; i < this.dgvCompressor.RowCount; i++)
            {
                // Renumbers rows 1..n after a removal; for example, deleting row 2 of 1, 2, 3
                // leaves 1, 2 with the former row 3 now numbered 2.
                this.dgvCompressor.Rows[i].Cells[0].Value = i + 1;
            }

            // 圧縮器一覧テーブルにフォーカスを設定する
            this.dgvCompressor.Focus();

            //フォームの項目初期化
            initControl();
        }

        /// <summary>
        /// コントロール初期化 
        /// </summary>
        private void initControl()
        {
            //端末数を取得
            int terminal_count = ClsProgram.gFmlManager.TerminalConfig.TerminalList.Count;

            //端末数に応じてコンプレッサー数を決める
            if (terminal_count >= C_TERMINAL_COUNT && terminal_count < C_COMPRESSOR_MAX)
            {
                // With 2 or 3 terminals the row limit equals the terminal count; with 0, 1, or 4
                // and more terminals it is C_COMPRESSOR_MAX (4). For example 3 terminals give 3
                // and 5 terminals give 4.
                compressor_count = terminal_count;
            }
            else
            {
                compressor_count = C_COMPRESSOR_MAX;
            }

            //追加ボタン制限
            if (compressor_count == dgvCompressor.RowCount)
            {
                // Add is disabled only when the row count equals the limit exactly.
                btnAdd.Enabled = false;
            }
            else
            {
                btnAdd.Enabled = true;
            }

            //削除ボタン制限
            if (dgvCompressor.RowCount <= ClsSettingData.C_COMPRESSOR_MIN)
            {
                // Keeps at least ClsSettingData.C_COMPRESSOR_MIN rows, the same count
                // SetSettingData pads up to.
                btnDelete.Enabled = false;
            }
            else
            {
                btnDelete.Enabled = true;
            }

            nudPriority.Minimum = 1;
            // Narrows the designer range of 1 to 32 down to 1 to 4.
            nudPriority.Maximum = C_COMPRESSOR_MAX;
        }

        /// <summary>
        /// 行修正反映時
        /// </summary>
        /// <param name="sender">オブジェクト型のインスタンス</param>
        /// <param name="e">Eイベント引数</param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // 圧縮機名のテキストボックスのトリムを行う
            string compressorName = ClsProgram.gFmlManager.TrimedText(this.txtCompressorName.Text);
            // Writes the trimmed name back so the box shows exactly what will be stored in the
            // grid.
            this.txtCompressorName.Text = compressorName;

            // 圧縮機名のテキストボックスのテキストの存在を判定する
            if (string.IsNullOrEmpty(compressorName))
            {
                // 圧力名を入力してから、このボタンを押してください
                ClsAppMessage.ShowWarning(Application.ID021401);
                this.txtCompressorName.Focus();
                return;
            }

            // The load/unload, start and stop outputs of one compressor must all differ; any pair
            // with the same text is refused.
            if (cboDYLoad.Text.Equals(cboUnten.Text) || cboDYLoad.Text.Equals(cboStop.Text) || cboUnten.Text.Equals(cboStop.Text))
            {
                ClsAppMessage.ShowWarning(Application.ID021402);

                // Focus goes to the load/unload combo when it clashes with either other output,
                // otherwise to the start combo.
                if (cboDYLoad.Text.Equals(cboUnten.Text) || cboDYLoad.Text.Equals(cboStop.Text))
                {
                    cboDYLoad.Focus();
                    return;
                }

                if (cboUnten.Text.Equals(cboStop.Text))
                {
                    cboUnten.Focus();
                }
                return;
            }

            // Other rows that already have a name may not use the same terminal OID as the one
            // chosen; rows with no name are ignored. Comparison is by string so int and string
            // cell values both match.
            for (int i = 0; i < this.dgvCompressor.RowCount; i++)
            {
                // 選択行のインデックス以外かつ圧力名がNULL以外かつ変換中端末ユニットOIDが変換中端末ユニットOIDと一致する場合

                if (dgvCompressor.SelectedRows[0].Index != i && dgvCompressor.Rows[i].Cells[1].Value != null
                    && cboTerminalLoad.SelectedValue.ToString().Equals(dgvCompressor.Rows[i].Cells[3].Value.ToString()))
                {
                    // 同じ端末に2つ以上、負荷率は設定できません。
                    ClsAppMessage.ShowWarning(Application.ID021402);
                    cboTerminalLoad.Focus();
                    return;
                }
            }

            // 圧縮器一覧テーブルの表示された行の「圧力名」列に、圧縮機名を入力されたテキストボックスの入力を設定する
            this.dgvCompressor.Rows[this.dgvCompressor.SelectedRows[0].Index].Cells[1].Value = this.txtCompressorName.Text;

            // 圧縮器一覧テーブルの表示された行「優先順位」列に、優先順を入力されたコンボボックスの現在の選択項目を設定する
            this.dgvCompressor.Rows[this.dgvCompressor.SelectedRows[0].Index].Cells[2].Value = this.nudPriority.Value; ;

            // 圧縮器一覧テーブルの表示された行の「端末」列に、端末の選択されたコンボボックスの値を設定する
            this.dgvCompressor.Rows[this.dgvCompressor.SelectedRows[0].Index].Cells[3].Value = this.cboTerminalLoad.SelectedValue;

            // 圧縮器一覧テーブルの表示された行の「DY」列に、DYの選択されたコンボボックスの現在の選択項目を設定する
            this.dgvCompressor.Rows[this.dgvCompressor.SelectedRows[0].Index].Cells[4].Value = this.cboDYLoad.Text;

            // 圧縮器一覧テーブルの表示された行の「始動」列に、始動の選択されたコンボボックスの現在の選択項目を設定する
            this.dgvCompressor.Rows[this.dgvCompressor.SelectedRows[0].Index].Cells[5].Value = this.cboUnten.Text;

            // 圧縮器一覧テーブルの表示された行の「停止」列に、停止の選択されたコンボボックスの現在の選択項目を設定する
            this.dgvCompressor.Rows[this.dgvCompressor.SelectedRows[0].Index].Cells[6].Value = this.cboStop.Text;
        }

        /// <summary>
        /// 登録ボタン
        /// </summary>
        /// <param name="sender">オブジェクト型のインスタンス</param>
        /// <param name="e">Eイベント引数</param>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // 入力チェック
            if (!ChkInput())
            {
                return;
            }

            // Compressor numbers are reassigned 1..n from grid order rather than taken from column
            // 0.
            List<ClsCompNumberData> compNumberDataList = new List<ClsCompNumberData>();
            int compressorCnt = 0;

            // 圧縮器一覧テーブルのレコード数までループする
            for (int i = 0; i < this.dgvCompressor.RowCount; i++)
            {
                // ChkInput has already refused any row with a null name, so every row is counted
                // here.
                if (dgvCompressor.Rows[i].Cells[1].Value != null)
                {
                    // compressorCnt becomes the stored No, so the first named row is 1, the second
                    // 2, and so on.
                    compressorCnt++;
                    // 圧縮機番号データのインスタンスを生成する
                    mCompNumberData = new ClsCompNumberData();

                    // 圧縮機番号データ.番号に、圧縮機の連番を設定する
                    mCompNumberData.No = compressorCnt;

                    // 圧縮機番号データ.圧縮機名に、圧縮器一覧テーブルの対象行の「圧縮機名」列の値を設定する
                    mCompNumberData.Name = this.dgvCompressor.Rows[i].Cells[1].Value.ToString();

                    // 圧縮機番号データ.接点出力データ.端末OIDに、圧縮器一覧テーブルの対象行の「端末」列の値を設定する
                    mCompNumberData.ContactAllocation.LoadUnload.ContactOutputData.OID = int.Parse(this.dgvCompressor.Rows[i].Cells[3].Value.ToString());

                    // 圧縮機番号データ.接点出力データ.出力IDに、圧縮器一覧テーブルの対象行の「DY」列の値を設定する
                    mCompNumberData.ContactAllocation.LoadUnload.ContactOutputData.OutputID = int.Parse(this.dgvCompressor.Rows[i].Cells[4].Value.ToString());

                    // 圧縮機番号データ.接点出力データ.端末OIDに、圧縮器一覧テーブルの対象行の「端末」列の値を設定する
                    mCompNumberData.ContactAllocation.Start.ContactOutputData.OID = int.Parse(this.dgvCompressor.Rows[i].Cells[3].Value.ToString());

                    // 圧縮機番号データ.接点出力データ.出力IDに、圧縮器一覧テーブルの対象行の「始動」列の値を設定する
                    mCompNumberData.ContactAllocation.Start.ContactOutputData.OutputID = int.Parse(this.dgvCompressor.Rows[i].Cells[5].Value.ToString());

                    // 圧縮機番号データ.接点出力データ.端末OIDに、圧縮器一覧テーブルの対象行の「端末」列の値を設定する
                    mCompNumberData.ContactAllocation.Stop.ContactOutputData.OID = int.Parse(this.dgvCompressor.Rows[i].Cells[3].Value.ToString());

                    // 圧縮機番号データ.接点出力データ.出力IDに、圧縮器一覧テーブルの対象行の「停止」列の値を設定する
                    mCompNumberData.ContactAllocation.Stop.ContactOutputData.OutputID = int.Parse(this.dgvCompressor.Rows[i].Cells[6].Value.ToString());

                    // 圧縮機番号データ.優先順に、圧縮器一覧テーブルの対象行の「優先順位」列の値を設定する
                    mCompNumberData.ContactAllocation.Priority = int.Parse(this.dgvCompressor.Rows[i].Cells[2].Value.ToString());

                    // 変数.圧縮機番号データリストに、圧縮機番号データを加える
                    compNumberDataList.Add(mCompNumberData);
                }
            }

            // The in-memory configuration is updated before the file write, so a failed write
            // still leaves these changes in memory.
            ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.UpdateCompNumberData(compNumberDataList);


            // ファイル種別が圧縮機設定の出力ファイルデータのインスタンスを生成する
            mCompData = new ClsCompData();

            // 変数.圧縮機データ.起動遅時間に、起動遅時間の選択されたコンボボックスの現在の選択項目を設定する
            mCompData.StartupDelayTime = int.Parse(this.cboDelayTime.Text);

            // 変数.圧縮機データ.調整運転時間に、調整運転時間の選択されたコンボボックスの現在の選択項目を設定する
            mCompData.AdjustOperatingTime = int.Parse(this.cboOperationTime.Text);

            // Copies the element chosen in the dialog (or loaded in SetSettingData) into the
            // shared item object that goes into mCompData.
            this.mPressMeasureElentItem.MeasureElement = this.mAnalogOutput.MeasureElement;
            // 変数.圧縮機データ.圧力計測設定範囲要素項目に、変数.アナログ出力データ.計測要素を設定する
            mCompData.PressMeasureElentItem = mPressMeasureElentItem;

            // 変数.圧縮機データ.圧力単位に、圧力単位の選択されたコンボボックスの現在の選択項目を設定する
            mCompData.PressUnit = this.cmbUnit.SelectedIndex;

            // 変数.圧縮機データ.圧力上限値2に、圧力上限値1のテキストボックスの入力を設定する
            mCompData.PressUpperLimit2 = int.Parse(this.txtUpperLimit1.Text);

            // 変数.圧縮機データ.圧力上限値1に、圧力上限値2のテキストボックスの入力を設定する
            mCompData.PressUpperLimit1 = int.Parse(this.txtUpperLimit2.Text);

            // 変数.圧縮機データ.圧力下限値1に、圧力下限値2のテキストボックスの入力を設定する
            mCompData.PressLowerLimit1 = int.Parse(this.txtLowerLimit2.Text);

            // 変数.圧縮機データ.圧力下限値2に、圧力下限値1のテキストボックスの入力を設定する
            mCompData.PressLowerLimit2 = int.Parse(this.txtLowerLimit1.Text);

            // Replaces the stored compressor data with the values gathered here; then the whole
            // contact output configuration is written to file.
            ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.UpdateCompData(this.mCompData);

            // 圧縮機設定ファイルを書き込む
            try
            {
                ClsProgram.gFmlManager.WriteContactOutputConfig();
                // Confirmation is shown only if the write finished without throwing.
                ClsAppMessage.Show(Application.ID021426);
            }
            catch (Util.ClsException.ClsContactOutputException ex)
            {
                // Only ClsContactOutputException is caught and reported; any other exception
                // leaves this handler.
                ClsAppMessage.ShowError(Application.ID021413, ex);
            }
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>判定結果</returns>
        private bool ChkInput()
        {
            // 圧縮器一覧テーブルのレコード数までループする
            for (int i = 0; i < this.dgvCompressor.RowCount; i++)
            {
                // 圧縮器一覧テーブルのArrayIndexのセルの「圧縮機名」列の値がnullであるかを判定する
                if (this.dgvCompressor.Rows[i].Cells[1].Value == null)
                {
                    // 圧縮機名が設定されたコンボボックスの値を取得できませんでした
                    ClsAppMessage.ShowWarning(Application.ID021423);
                    // Selects the name cell of the first unnamed row and focuses the grid so the
                    // user can apply a name to it.
                    this.dgvCompressor.Rows[i].Cells[1].Selected = true;
                    this.dgvCompressor.Focus();
                    return false;
                }
            }

            // 圧力のテキストボックスが空であるかを判定する
            if (string.IsNullOrEmpty(this.txtPressureItem.Text))
            {
                // 圧力計測点を設定してから、このボタンを押してください
                ClsAppMessage.ShowWarning(Application.ID021403);
                // An empty name here means no measurement point was chosen in the dialog or loaded
                // from stored data.
                this.btnSetPressureItem.Focus();
                return false;
            }

            // 圧力上限値1のテキストボックスが空であるかを判定する
            if (string.IsNullOrEmpty(this.txtUpperLimit1.Text))
            {
                // 圧力上限値1を設定してください
                ClsAppMessage.ShowWarning(Application.ID021404);
                this.txtUpperLimit1.Focus();
                return false;
            }
            // 圧力上限値1をint型に変換して、テキストボックスに入力とする
            this.txtUpperLimit1.Text = int.Parse(this.txtUpperLimit1.Text).ToString();

            // 圧力上限値2が空であるかを判定する
            if (string.IsNullOrEmpty(this.txtUpperLimit2.Text))
            {
                // 圧力上限値2を設定してください
                ClsAppMessage.ShowWarning(Application.ID021406);
                this.txtUpperLimit2.Focus();
                return false;
            }
            // 圧力上限値2をint型に変換して、テキストボックスに入力とする
            this.txtUpperLimit2.Text = int.Parse(this.txtUpperLimit2.Text).ToString();


            // 圧力下限値2が空であるかを判定する
            if (string.IsNullOrEmpty(this.txtLowerLimit2.Text))
            {
                // 圧力下限値2を設定してください
                ClsAppMessage.ShowWarning(Application.ID021408);
                this.txtLowerLimit2.Focus();
                return false;
            }
            // 圧力下限値2をint型に変換して、テキストボックスに入力とする
            this.txtLowerLimit2.Text = int.Parse(this.txtLowerLimit2.Text).ToString();


            // 圧力下限値1が空であるかを判定する
            if (string.IsNullOrEmpty(this.txtLowerLimit1.Text))
            {
                // 圧力下限値1を設定してください
                ClsAppMessage.ShowWarning(Application.ID021410);
                this.txtLowerLimit1.Focus();
                return false;
            }
            // 圧力下限値1をint型に変換して、テキストボックスに入力とする
            this.txtLowerLimit1.Text = int.Parse(this.txtLowerLimit1.Text).ToString();

            // Requires a strictly falling order UpperLimit1 > UpperLimit2 > LowerLimit2 >
            // LowerLimit1; for example 90, 80, 40, 30 passes, while 90, 80, 80, 30 fails because
            // equal values are not allowed.
            if (!(int.Parse(txtUpperLimit1.Text) > int.Parse(txtUpperLimit2.Text) && int.Parse(txtUpperLimit2.Text) > int.Parse(txtLowerLimit2.Text) && int.Parse(txtLowerLimit2.Text) > int.Parse(txtLowerLimit1.Text)))
            {
                // 入力した上限設定値と下限設定値の整合性が取れていません。
                ClsAppMessage.ShowWarning(Application.ID021412);
                // Focus goes to the first limit box with its text selected, whichever pair broke
                // the order.
                this.txtUpperLimit1.Focus();
                this.txtUpperLimit1.SelectAll();
                return false;
            }
            return true;
        }

        /// <summary>
        /// マイナスキーの入力を抑止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtUpperLimit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared KeyPress handler for all four limit boxes; marking '-' as handled keeps it
            // out of the text, so only non-negative values can be entered.
            if (e.KeyChar == '-')
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// 圧縮機設定画面を初期化する
        /// </summary>
        public void initC_Compressor()
        {
            // 圧縮機設定画面が読み込み済みか
            if (FormLoaded)
            {
                // Resets the shared fields and edit controls to the initForm defaults;
                // txtCompressorName and the terminal data source are left unchanged.
                this.cboTerminalLoad.SelectedIndex = 0;
                this.cboDYLoad.SelectedIndex = 0;
                this.cboUnten.SelectedIndex = 1;
                this.cboStop.SelectedIndex = 2;

                this.nudPriority.Value = 1;

                this.cboDelayTime.SelectedIndex = 0;
                this.cboOperationTime.SelectedIndex = 0;

                this.txtPressureItem.Text = string.Empty;
                this.cmbUnit.SelectedIndex = 0;

                // The limit boxes are cleared, and ChkInput will refuse registration until they
                // are filled again.
                this.txtUpperLimit1.Text = string.Empty;
                this.txtUpperLimit2.Text = string.Empty;
                this.txtLowerLimit2.Text = string.Empty;
                this.txtLowerLimit1.Text = string.Empty;

                // 読込済みのファイルが存在する場合
                if (ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.ControlData != null)
                {
                    // 設定データの値を変数にセットして、画面に反映する
                    SetSettingData(ClsProgram.gFmlManager.TerminalConfig);
                }
                // Button初期化
                initControl();

                // Runs after initControl so the add and delete buttons already reflect the
                // reloaded row count.
                this.dgvCompressor.Focus();
            }

        }
    }
}

/*
 * Shows a monitoring window that lists each configured terminal as a group of four grid rows:
 * three contact outputs and one remote analog output. When monitoring starts, a loop polls Modbus
 * registers for the control mode, contact bits, analog spec and analog value, then waits a
 * configured delay and repeats until it is stopped. Each register read goes through
 * readModbusComm, which keeps a shared count of consecutive error replies. While that count is
 * above zero, every reader leaves the grid and labels unchanged. The Modbus reads run on worker
 * threads through Task.Run, and the grid is updated after each await returns. A Test button on
 * each row opens a contact-output or analog-output test dialog, but only while monitoring is
 * stopped.
 */
using SoltaRio.Controls;
using SoltaRio.Data;
using SoltaRio.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SoltaRio.UI
{
    /// <summary>
    /// 制御状態モニタ画面コントロール。
    /// </summary>
    public class FrmControlMonitor : System.Windows.Forms.Form
    {
        #region 定数クラス

        /// <summary>グリッド列定義</summary>
        private enum E_GRID
        {
            /// <summary>
            /// These values are column indexes into grdTerminal. They must match the order in which
            /// InitializeComponent adds the columns: Terminal, OutputPoint, OutputName,
            /// OutputValue, Test.
            /// </summary>
            Terminal = 0,
            Output_point = 1,
            Output_name = 2,
            Output_value = 3,
            Test = 4
        }

        /// <summary>出力行定義</summary>
        private enum E_OUTPUT
        {
            /// <summary>
            /// Row offset within one terminal's four-row group, and also the index into
            /// mRowHeaders. Analog is the last row, which is why (RowIndex + 1) % 4 == 0 identifies
            /// the analog row elsewhere.
            /// </summary>
            Dy1 = 0,
            Dy2 = 1,
            Dy3 = 2,
            Analog = 3
        }

        /// <summary>行データ定義</summary>
        private class ClsRowData
        {
            /// <summary>グリッド列：行インデックス</summary>
            public int RowIndex { get; set; }
            /// <summary>グリッド列：ユニット名称</summary>
            public string UnitName { get; set; }
            /// <summary>グリッド列：出力ポイント</summary>
            public string OutputPoint { get; set; }
            /// <summary>グリッド列：出力名称</summary>
            public string OutputName { get; set; }
            /// <summary>グリッド列：出力値</summary>
            public string OutputValue { get; set; }
            /// <summary>グリッド列：出力値文字色</summary>
            public System.Drawing.Color ForeColor { get; set; }
            /// <summary>グリッド列：出力値背景色</summary>
            public System.Drawing.Color BackColor { get; set; }
            /// <summary>グリッド列：出力値表示配置</summary>
            public DataGridViewContentAlignment Alignment { get; set; }

            /// <summary>
            /// グリッド列に接点出力値を設定する
            /// </summary>
            /// <param name="index"></param>
            /// <param name="value"></param>
            public void setContactOutput(int index, string value)
            {
                // OutputValue is compared with C_CONTACT_0 and C_CONTACT_1, so only the exact
                // strings produced by readContactOutputComm get the fixed coloured backgrounds.
                // Any other value, including the empty string used at start-up, falls back to the
                // system window colours.
                this.RowIndex = index;
                this.OutputValue = value;
                if (value == C_CONTACT_0)
                {
                    this.ForeColor = System.Drawing.Color.White;
                    this.BackColor = System.Drawing.Color.FromArgb(140, 210, 110);
                }
                else if (value == C_CONTACT_1)
                {
                    this.ForeColor = System.Drawing.Color.White;
                    this.BackColor = System.Drawing.Color.FromArgb(220, 100, 100);
                }
                else
                {
                    this.ForeColor = System.Drawing.SystemColors.WindowText;
                    this.BackColor = System.Drawing.SystemColors.Window;
                }
            }
        }

        /// <summary>16ビット型モニタ：DY値</summary>
        private enum E_16BIT
        {
            /// <summary>
            /// Bit masks applied to the 16-bit monitor register. Bits 0, 1 and 2 map to the three
            /// contact outputs.
            /// </summary>
            DY1 = 0x0001,
            DY2 = 0x0002,
            DY3 = 0x0004    
        }

        /// <summary>制御モード</summary>
        private enum E_CONTROLMODE
        {
            /// <summary>
            /// Raw register value of the control mode read from the parent terminal. Any value
            /// other than 0 or 1 is shown as an empty string.
            /// </summary>
            Stop = 0,
            Run = 1
        }

        /// <summary>仕様モード</summary>
        private enum E_SPECIFICATION
        {
            /// <summary>
            /// Raw value of the analog spec register. It selects the unit suffix: 0 gives mA and 1
            /// gives V.
            /// </summary>
            Current = 0,
            Voltage = 1,
        }

        #endregion

        #region フィールド・プロパティ

        /// <summary>
        /// Register addresses passed to RegisterRead. C_REGISTER_WORD requests one register, which
        /// is 2 data bytes, and C_REGISTER_DWORD requests two registers, which is 4 bytes. This
        /// matches the length check recvBuf[0] &gt;= regCnt * 2 in readModbusComm.
        /// </summary>
        private static int C_CONTROLMODE = 1081;
        private static int C_16BITMONITOR = 0x020C;
        private static int C_ANALOGOUTPUT_SPEC = 1078;
        private static int C_ANALOGOUTPUT = 1079;
        private static int C_REGISTER_WORD = 0x0001;
        private static int C_REGISTER_DWORD = 0x0002;
        private static string C_A_CURRENT = "mA";
        private static string C_A_VOLTAGE = "V";
        private static string C_CONTACT_1 = "ON";
        private static string C_CONTACT_0 = "OFF";
        /// <summary>
        /// Scale applied to the raw analog value, so one count is one thousandth of the displayed
        /// unit.
        /// </summary>
        private static decimal C_A_MULTIPLIER = 0.001M;
        private static string C_STATUS_DEFAULT = "-";

        /// <summary>
        /// Shared run flag. The start click sets it. The stop click, a failed connection and the
        /// finally block of doMonitoringAsync clear it. The polling loop, the per-terminal checks
        /// in startCommAsync, the Test click handler and FormClosing all read it.
        /// </summary>
        private bool mMonitoring = false;
        /// <summary>
        /// Row labels for one terminal group. Its Length (4) is the group size used in every
        /// row-index calculation, so it must be set before initForm or any grid event runs.
        /// </summary>
        private string[] mRowHeaders = null;
        /// <summary>
        /// A single connection object shared by the monitor loop and the test-spec read. Each of
        /// them opens and closes it. The Test click is refused while monitoring, so the two do not
        /// use it at the same time.
        /// </summary>
        private ClsModbusCom mModbusCom = null;

        // モニタリング中断用
        private CancellationTokenSource cancelTokenSource;

        // 通信エラー連続回数
        private int C_ERRREPLYCOUNTMAX = 64;	// 通信エラー連続回数
        /// <summary>
        /// Consecutive Modbus error replies. Any successful read resets it to 0, and so does the
        /// start of monitoring. While it is above zero, values are not copied to the screen, so the
        /// last good values stay visible.
        /// </summary>
        private int mErrReplyCount = 0;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 制御状態モニタ画面のコントロールを初期化する（デフォルトコンストラクタ）
        /// </summary>
        public FrmControlMonitor()
        {
            // Everything that depends on configuration is set up later, in the Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// 監視中メッセージを表示し、グリッド行の操作ボタンを無効とする（停止時は元に戻す）
        /// </summary>
        /// <param name="state"></param>
        private void changeState(bool state)
        {
            // When true, the status label shows the monitoring colours and text, the control-mode
            // button is disabled, and every Test cell is disabled. The Test cells are cast to
            // ClsDataGridViewButton to do this. The false branch reverses all of this and also
            // re-enables btnMonitoring, which the stop click disables while cancellation runs.
            if (state)
            {
                lblStatus.Text = Resource.Application.ID012902;  // 監視中
                lblStatus.ForeColor = System.Drawing.Color.White;
                lblStatus.BackColor = System.Drawing.Color.Red;

                btnMonitoring.Text = Resource.Application.ID012912;  // 中止する
                btnChangeControlMode.Enabled = false;
                foreach (DataGridViewRow row in grdTerminal.Rows)
                {
                    ((ClsDataGridViewButton)row.Cells[(int)E_GRID.Test]).Enabled = false;
                }
            }
            else
            {
                lblStatus.Text = Resource.Application.ID012903;  // 停止中
                lblStatus.ForeColor = System.Drawing.SystemColors.ControlText;
                lblStatus.BackColor = this.BackColor;

                btnMonitoring.Text = Resource.Application.ID012913;  // 開始する
                btnMonitoring.Enabled = true;

                btnChangeControlMode.Enabled = true;
                foreach (DataGridViewRow row in grdTerminal.Rows)
                {
                    ((ClsDataGridViewButton)row.Cells[(int)E_GRID.Test]).Enabled = true;
                }

            }
            // Forces an immediate repaint, so the state change is visible before the awaited
            // monitoring work starts.
            this.Refresh();
        }

        #endregion
        #region フォームイベント

        /// <summary>
        /// 初期化 EventHandler
        /// </summary>
        private void FrmControlMonitor_Load(object sender, EventArgs e)
        {
            // ローカル変数
            string[] headers =
            {
                Resource.Application.ID012922,  // Dry1
                Resource.Application.ID012923,  // Dry2
                Resource.Application.ID012924,  // Dry3
                Resource.Application.ID012925,  // 遠隔指令
            };
            // Must be assigned before initForm, because initForm sizes the grid as terminal count
            // × mRowHeaders.Length and reads labels by E_OUTPUT index.
            this.mRowHeaders = headers;

            // Form初期化
            this.initForm();

            // Modbus操作クラス生成
            string ipAddress = ClsProgram.gFmlManager.TerminalConfig.ParentTerminal.Ethernet.IPAddress;
            // The connection targets the parent terminal's IP address. Child terminals are reached
            // through the same connection, using their Modbus unit id.
            this.mModbusCom = new ClsModbusCom(ipAddress);
        }

        /// <summary>
        /// 監視中は閉じる 禁止  EventHandler
        /// </summary>
        private void FrmControlMonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 監視中は出さない。
            if (mMonitoring)
            {
                // Cancelling the close forces the user to stop monitoring first, so the loop never
                // runs against a disposed form.
                ClsAppMessage.ShowWarning(Resource.Application.ID022902); // 監視中なので、監視を中止してから閉じてください。
                e.Cancel = true;
            }

        }
        /// <summary>
        /// 行データをセルに設定する
        /// </summary>
        /// <param name="row"></param>
        private void setRowData(ClsRowData row)
        {
            // 出力ポイント
            grdTerminal.Rows[row.RowIndex].Cells[(int)E_GRID.Terminal].Value = row.UnitName;
            // RowIndex must refer to a row already added by initForm. The name, label and style
            // cells are written only here; during polling, only setContactData and the analog cell
            // write change the row.
            grdTerminal.Rows[row.RowIndex].Cells[(int)E_GRID.Output_point].Value = row.OutputPoint;
            grdTerminal.Rows[row.RowIndex].Cells[(int)E_GRID.Output_name].Value = row.OutputName;

            // 出力値
            grdTerminal.Rows[row.RowIndex].Cells[(int)E_GRID.Output_value].Style.Alignment = row.Alignment;
            grdTerminal.Rows[row.RowIndex].Cells[(int)E_GRID.Output_value].Style.ForeColor = row.ForeColor;
            grdTerminal.Rows[row.RowIndex].Cells[(int)E_GRID.Output_value].Style.SelectionForeColor = row.ForeColor;
            grdTerminal.Rows[row.RowIndex].Cells[(int)E_GRID.Output_value].Style.BackColor = row.BackColor;
            grdTerminal.Rows[row.RowIndex].Cells[(int)E_GRID.Output_value].Style.SelectionBackColor = row.BackColor;
            grdTerminal.Rows[row.RowIndex].Cells[(int)E_GRID.Output_value].Value = row.OutputValue;

            // テストボタン表示
            grdTerminal.Rows[row.RowIndex].Cells[(int)E_GRID.Test].Value = Resource.Application.ID012926; // テスト
        }

        /// <summary>
        /// Updates only the value cell's text and colours during polling, and leaves the name
        /// columns and alignment set by setRowData untouched. Selection colours are set to match,
        /// so a selected cell does not hide the ON/OFF colouring.
        /// </summary>
        private void setContactData(ClsRowData row)
        {
            // 出力値
            grdTerminal.Rows[row.RowIndex].Cells[(int)E_GRID.Output_value].Style.ForeColor = row.ForeColor;
            grdTerminal.Rows[row.RowIndex].Cells[(int)E_GRID.Output_value].Style.BackColor = row.BackColor;
            grdTerminal.Rows[row.RowIndex].Cells[(int)E_GRID.Output_value].Style.SelectionForeColor = row.ForeColor;
            grdTerminal.Rows[row.RowIndex].Cells[(int)E_GRID.Output_value].Style.SelectionBackColor = row.BackColor;
            grdTerminal.Rows[row.RowIndex].Cells[(int)E_GRID.Output_value].Value = row.OutputValue;
        }

        /// <summary>
        /// 行表示 EventHandler
        /// </summary>
        private void grdTerminal_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // 同一ユニット設定による上下セルの塗りつぶしを抑止する。
            if ((e.ColumnIndex == (int)E_GRID.Terminal) && (e.RowIndex >= 0) && (e.RowIndex <= (this.grdTerminal.Rows.Count - 1)))
            {
                // Removes the bottom border of every row except the last in its group, so the four
                // rows of one terminal look like one block. With four labels, rows 0, 1 and 2 lose
                // the border and row 3 keeps it, because (3 + 1) % 4 == 0.
                if ((e.RowIndex + 1) % this.mRowHeaders.Length != 0)
                {
                    e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
                }
            }
        }

        /// <summary>
        /// テストボタン Click EventHandler
        /// </summary>
        private void grdTerminal_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // テストボタン以外は通過しない
            if ((e.ColumnIndex != (int)E_GRID.Test) || (mMonitoring == true)) { return; }

            // ヘッダー行は通過しない
            if (e.RowIndex < 0) { return; }

            // ユニットNo算出
            int unitIndex = e.RowIndex / this.mRowHeaders.Length;

            // 設定データ取得
            ClsConfigData configData = ClsProgram.gFmlManager.TerminalConfig.TerminalList[unitIndex];
            // Rounds down to the first row of the group, which is the only row whose Terminal cell
            // holds the unit name. Example: a click on row 6 gives unitIndex 6 / 4 = 1 and
            // rowIndex 6 − 2 = 4; (6 + 1) % 4 = 3, so the contact dialog opens. A click on row 7
            // opens the analog dialog.
            int rowIndex = e.RowIndex - e.RowIndex % this.mRowHeaders.Length;

            if ((e.RowIndex + 1) % this.mRowHeaders.Length == 0)
            {
                // 出力テスト
                if (readAnalogOutputSpecification(configData, out int specValue, out string specUnit) == false) { return; }
                // Reaching this point means the spec register was read through its own connection
                // and progress dialog. If that read fails, the handler returns before any dialog
                // opens.
                using (FrmTestAnalogOutput frmDialog = new FrmTestAnalogOutput())
                {
                    frmDialog.TerminalName = (string)grdTerminal.Rows[rowIndex].Cells[(int)E_GRID.Terminal].Value;
                    frmDialog.OutputPoint = (string)grdTerminal.Rows[e.RowIndex].Cells[(int)E_GRID.Output_point].Value;
                    frmDialog.OutputName = (string)grdTerminal.Rows[e.RowIndex].Cells[(int)E_GRID.Output_name].Value;
                    // This is the raw spec value from readAnalogOutputSpecComm: 0 for current, 1
                    // for voltage, or −1 if the register held another value.
                    frmDialog.OutputRang = specValue;
                    frmDialog.terminalOID = configData.OID;                 // 出力端末OID
                    frmDialog.terminalID = configData.ID;                   // 出力端末ID

                    frmDialog.ShowDialog(this);
                }
            }
            else
            {
                // 出力テスト
                using (FrmTestContactOutput dialog = new FrmTestContactOutput())
                {
                    // The dialog gets the unit name from the group's first row, and the point and
                    // name from the clicked row itself.
                    dialog.TerminalName = (string)grdTerminal.Rows[rowIndex].Cells[(int)E_GRID.Terminal].Value;
                    dialog.OutputPoint = (string)grdTerminal.Rows[e.RowIndex].Cells[(int)E_GRID.Output_point].Value;
                    dialog.OutputName = (string)grdTerminal.Rows[e.RowIndex].Cells[(int)E_GRID.Output_name].Value;
                    dialog.terminalOID = configData.OID;                 // 出力端末OID
                    dialog.terminalID = configData.ID;                   // 出力端末ID

                    dialog.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// モニタ開始／中止ボタン Click EventHandler
        /// </summary>
        private async void btnMonitoring_Click(object sender, EventArgs e)
        {

            // The start branch sets the flag and UI state first, then creates a fresh
            // CancellationTokenSource, because the stop branch disposes and nulls the previous
            // one. The await returns only after doMonitoringAsync has finished and restored the
            // UI.
            if (this.mMonitoring == false)
            {
                mMonitoring = true;
                changeState(mMonitoring);

                // Cancellation準備（Tokenをnewすること）
                cancelTokenSource = new CancellationTokenSource();

                // モニタリング：非同期Method実行する
                await doMonitoringAsync();
            }
            else
            {
                // モニタリング：停止指示
                btnMonitoring.Enabled = false; // 中止中はボタン押さない
                // Clearing the flag makes the loop exit at its next check. Cancel also ends any
                // delay in progress in waitAsync, so stopping does not wait for the full interval.
                mMonitoring = false;

                // Cancellationによる通信処理の停止
                cancelTokenSource.Cancel();
                // The source is disposed and nulled right after Cancel. A later start always
                // creates a new one.
                cancelTokenSource.Dispose(); // 使用済みなInstance。propertyやFieldにおく類のものではない。
                cancelTokenSource = null;
            }
        }

        /// <summary>
        /// 制御モード変更ダイアログ呼び出し EventHandler
        /// </summary>
        private void btnChangeControlMode_Click(object sender, EventArgs e)
        {
            // モード変更ダイアログ画面へ（立ち上がり）

            using (FrmChangeRunStop dialog = new FrmChangeRunStop())
            {
                // The current label text goes into the dialog and the result is read back after
                // the modal dialog closes. This button is disabled while monitoring, so the poll
                // loop cannot overwrite the label at the same time.
                dialog.ChangedMode = lblControlModeName.Text;
                dialog.ShowDialog(this);
                lblControlModeName.Text = dialog.ChangedMode; // 変更後のモードを同一Form引渡し
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 画面初期表示が呼び出すInitメソッド
        /// </summary>
        private void initForm()
        {
            // ステータスバー表示 停止中
            this.lblStatus.Text = Resource.Application.ID012903;
            // 「開始する」
            this.btnMonitoring.Text = Resource.Application.ID012913;
            // 制御モード
            this.lblControlModeName.Text = C_STATUS_DEFAULT;
            // リレー出力形式
            string ctrlType = ClsProgram.gFmlManager.TerminalConfig.CollectControlTypeName(out string ctrlTypeName);
            // CollectControlTypeName returns the configured type value and sets the display name
            // through its out parameter. The value is kept in Tag next to the displayed text.
            this.lblControlTypeName.Text = ctrlTypeName;
            this.lblControlTypeName.Tag = ctrlType; // 制御モード値（設定値）を保有しておく

            // グリッド：液晶タイプ別の行数を読取
            int rowCount = ClsProgram.gFmlManager.TerminalConfig.GetTerminalDataCount() * mRowHeaders.Length;
            // Running row counter across all terminals. It advances by exactly four per terminal,
            // matching the rowCount allocated above.
            int index = 0; // 行ヘッダーは1ユニット3行＋1行です。

            // UIスピードUP
            this.grdTerminal.EnableDoubleBuffered();
            // All rows are created before the loop, because setRowData addresses rows by index and
            // would fail on a missing row.
            this.grdTerminal.Rows.Clear();
            this.grdTerminal.Rows.Add(rowCount);

            // 各端末データを設定
            foreach (ClsConfigData config in ClsProgram.gFmlManager.TerminalConfig.TerminalList)
            {
                string terminal = config.MainUnit.Name;
                string output_point;
                string output_name;
                // One ClsRowData object is reused for the four rows of a terminal. Alignment and
                // colours set for the first row carry over to the next two. The analog row changes
                // only Alignment.
                ClsRowData rowData = new ClsRowData();

                // Dry1
                output_point = this.mRowHeaders[(int)E_OUTPUT.Dy1];
                output_name = editContactOutputName(config, 1);
                rowData.RowIndex = index;
                rowData.UnitName = terminal;
                rowData.OutputPoint = output_point;
                rowData.OutputName = output_name;
                rowData.OutputValue = string.Empty;
                rowData.Alignment = DataGridViewContentAlignment.MiddleCenter;
                rowData.ForeColor = System.Drawing.SystemColors.WindowText;
                rowData.BackColor = System.Drawing.SystemColors.Window;
                this.setRowData(rowData);
                index++;

                // Dry2
                output_point = this.mRowHeaders[(int)E_OUTPUT.Dy2];
                output_name = editContactOutputName(config, 2);
                rowData.RowIndex = index;
                // Only the first row of a group shows the unit name. The others are left blank,
                // and grdTerminal_CellPainting hides the borders between them.
                rowData.UnitName = string.Empty;
                rowData.OutputPoint = output_point;
                rowData.OutputName = output_name;
                setRowData(rowData);
                index++;

                // Dry3
                output_point = this.mRowHeaders[(int)E_OUTPUT.Dy3];
                output_name = editContactOutputName(config, 3);
                rowData.RowIndex = index;
                rowData.UnitName = string.Empty;
                rowData.OutputPoint = output_point;
                rowData.OutputName = output_name;
                setRowData(rowData);
                index++;

                // 遠隔
                output_point = this.mRowHeaders[(int)E_OUTPUT.Analog];
                output_name = editAnalogOutputName(config);
                rowData.RowIndex = index;
                rowData.UnitName = string.Empty;
                rowData.OutputPoint = output_point;
                rowData.OutputName = output_name;
                // The analog value is right-aligned because it is a number, while the ON/OFF
                // contact values stay centred.
                rowData.Alignment = DataGridViewContentAlignment.MiddleRight;
                setRowData(rowData);
                index++;
            }
        }

        /// <summary>
        /// 接点出力名称を編集する（リレー出力形式ごと）
        /// </summary>
        /// <param name="config"></param>
        /// <param name="outputID"></param>
        /// <returns></returns>
        private string editContactOutputName(ClsConfigData config, int outputID)
        {
            // The output name depends on the configured control type. Any type other than the
            // three handled cases returns an empty name.
            string outputName = string.Empty;
            ClsContactOutputConfig outputConfig = ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig;
            ControlTypeEnum controlType = outputConfig.ControlType;
            switch (controlType)
            {
                case ControlTypeEnum.Interlock:
                    // 連動
                    ClsContactOutputData outputData = outputConfig.FindContactOutput(config.OID, outputID);
                    if (outputData != null)
                    {
                        outputName = outputData.Name;
                    }
                    break;
                case ControlTypeEnum.Compressor:
                    // 台数制御
                    outputName = editContactOutputNameCompressor(outputConfig, config, outputID);
                    break;
                case ControlTypeEnum.Schedule:
                    // スケジュール
                    outputName = editContactOutputNameSchedule(outputConfig, config, outputID);
                    break;
            }
            return outputName;
        }

        /// <summary>
        /// 台数制御の接点出力名称を編集する
        /// </summary>
        private string editContactOutputNameCompressor(ClsContactOutputConfig data, ClsConfigData config, int outputID)
        {
            // Scans the compressor list. The first entry whose load/unload, start or stop
            // assignment matches both this terminal's OID and the output number wins. The result
            // is "No:Name" plus the role label, for example "2:Comp 2 " followed by the start
            // label.
            string outputName = string.Empty;
            ClsControlData controlData = data.ControlData;
            if ((controlData != null) && (controlData.CompDataList != null))
            {
                foreach (ClsCompNumberData compData in controlData.CompDataList)
                {
                    ClsContactAllocation allocation = compData.ContactAllocation;
                    ClsContactOutputDataLs loadUnload = allocation.LoadUnload.ContactOutputData;
                    ClsContactOutputDataLs start = allocation.Start.ContactOutputData;
                    ClsContactOutputDataLs stop = allocation.Stop.ContactOutputData;

                    // ロード／アンロード
                    if ((loadUnload.OID == config.OID) && (loadUnload.OutputID == outputID))
                    {
                        outputName = string.Format("{0}:{1} {2}", compData.No, compData.Name, Resource.Application.ID011410);
                        break;
                    }
                    // 起動
                    if ((start.OID == config.OID) && (start.OutputID == outputID))
                    {
                        outputName = string.Format("{0}:{1} {2}", compData.No, compData.Name, Resource.Application.ID011411);
                        break;
                    }
                    // 停止
                    if ((stop.OID == config.OID) && (stop.OutputID == outputID))
                    {
                        outputName = string.Format("{0}:{1} {2}", compData.No, compData.Name, Resource.Application.ID011412);
                        break;
                    }
                }
            }
            return outputName;
        }

        /// <summary>
        /// スケジュールの接点出力名称を編集する
        /// </summary>
        private string editContactOutputNameSchedule(ClsContactOutputConfig data, ClsConfigData config, int outputID)
        {
            string outputName = string.Empty;
            ClsControlData controlData = data.ControlData;
            if ((controlData != null) && (controlData.DailyPatternDataList != null))
            {
                foreach (ClsDailyPatternData patternData in controlData.DailyPatternDataList)
                {
                    if (patternData.TerminalList == null) { continue; }

                    // The first daily pattern that contains this terminal supplies the name, taken
                    // from its contact output with the same output number. Later patterns are not
                    // checked.
                    ClsDailyPatternTerminalData terminalData = patternData.TerminalList.FirstOrDefault(x => x.OID == config.OID);
                    if (terminalData != null)
                    {
                        outputName = terminalData.ContactOutputList.FirstOrDefault(x => x.OutputID == outputID).Name;
                        break;
                    }
                }
            }
            return outputName;
        }

        /// <summary>
        /// 遠隔出力名称を編集する
        /// </summary>
        private string editAnalogOutputName(ClsConfigData config)
        {
            // Only Interlock configurations have a named analog output. Compressor and Schedule
            // leave the name empty.
            string outputName = string.Empty;
            ClsContactOutputConfig outputConfig = ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig;
            ControlTypeEnum controlType = outputConfig.ControlType;
            switch (controlType)
            {
                case ControlTypeEnum.Interlock:
                    ClsAnalogOutputData analogData = outputConfig.FindAnalogOutput(config.OID);
                    if (analogData != null)
                    {
                        outputName = analogData.Name;
                    }
                    break;
                case ControlTypeEnum.Compressor:
                    break;
                case ControlTypeEnum.Schedule:
                    break;
            }
            return outputName;
        }

        #endregion

        #region モニタ
        /// <summary>
        /// モニタリングの非同期処理
        /// </summary>
        private async Task doMonitoringAsync()
        {
            // このメソッドは、awaitの前までは同期処理と同じ動作

            // Modbus接続（失敗ならば何もしない）
            try
            {
                // The connection stays open for the whole monitoring session. If it fails, the UI
                // state is restored here and the loop never starts.
                mModbusCom.EstablishConnection();
            }
            catch (Exception ex)
            {
                ClsAppMessage.ShowError(Resource.Application.ID029901, ex);
                mMonitoring = false;
                changeState(mMonitoring);
                return;
            }

            // The error count starts at zero, so errors left over from an earlier session do not
            // suppress the first display.
            mErrReplyCount = 0;

            try
            {
                // 通信でawaitするため、ここを抜けて呼び出し元（EventHandler）に制御が戻る。
                while (mMonitoring)
                {
                    // モニタリング開始
                    bool next = await startCommAsync(); // awaitして通信開始。ここから戻ると
                    // Leaves the loop if a read failed for good (startCommAsync returned false) or
                    // if stop was clicked during the pass. Both cases end in the finally block
                    // below.
                    if (next == false || this.mMonitoring == false) { break; }

                    // キャンセルされたら待ちを含む、すべての後続処理を止める実装
                    await waitAsync(cancelTokenSource.Token);
                }

            }
            finally
            {
                // モニタリング終了
                this.mMonitoring = false;
                // The finally block runs on every exit path, including errors, so the connection
                // is closed and the buttons are re-enabled however the loop ends.
                this.mModbusCom.CloseConnection();
                changeState(mMonitoring);

            }
        }

        /// <summary>
        /// キャンセル可能なスリープ処理
        /// </summary>
        private async Task waitAsync(CancellationToken token)
        {
            // ClsConfigの設定値(秒)です。
            int waitMilliSec = ClsConfig.MonitorWaitTime_C * 1000;

            // The delay is the configured number of seconds; for example, a setting of 5 waits
            // 5000 ms.
            try
            {
                // スリープするが、キャンセルされたら例外發生させる。
                await Task.Delay(waitMilliSec, token); // awaitされるが、Task単位の処理です。
            }
            catch (TaskCanceledException ex)
            {
                // Cancellation is caught and only logged, so doMonitoringAsync does not see an
                // exception. Its loop then exits because mMonitoring is already false.
                System.Console.WriteLine(string.Format("waitAsync() : {0}", ex.Message));
            }
        }

        /// <summary>
        /// モニタリング開始
        /// </summary>
        private async Task<bool> startCommAsync()
        {
            // ローカル変数
            string terminalName = string.Empty;
            // These locals are captured by the Task.Run lambdas below and filled through out or
            // ref. They are read only after each await has completed.
            int unitNo = 0;
            string controlMode = string.Empty;  // 制御モード

            // 新しくTaskでパックし、awaitを開始する。
            // (ここではawaitを呼び出し元と別スレッドで非同期と表現する)
            // このメソッド自体も非同期になるからawaitと親和性高く、awaitされるので呼び出し元Threadと非同期になる。
            bool controlModeResult = await Task.Run<bool>(() =>
            {
                // 끝나는 것을 기다리는 동안, 다른 처리 할 수 있다.
                // (ここではawaitを呼び出し元と別スレッドで非同期と表現する)
                return readControlModeComm(ref controlMode);
            });

            // ★ここからawait後になるので、別スレッドで実施中が完了して制御が戻ったタイミング
            if (controlModeResult == false) { return controlModeResult; }

            // 通信エラー回数が１以上ならば表示変更しない
            if (this.mErrReplyCount <= 0)
            {
                // 制御モード：停止・常時・スケジュール
                this.lblControlModeName.Text = controlMode;
            }

            // 端末毎のグリッド行インデックス
            int rowIndex = 0;
            // One row object is reused for every terminal. setContactOutput overwrites its index,
            // value and colours each time.
            ClsRowData rowData = new ClsRowData();

            // 全端末分通信
            foreach (ClsConfigData config in ClsProgram.gFmlManager.TerminalConfig.TerminalList)
            {
                // モニタリング中止指令がされたら処理を抜ける
                if (this.mMonitoring == false) { return false; }

                // 端末No（親機は0）
                if (config.IsParent == true)
                {
                    // The parent terminal is addressed with a fixed Modbus id, and each child with
                    // its configured Modbus address. The same rule is used in
                    // readAnalogOutputSpecification.
                    unitNo = ClsModbusData.ParentID_Modbus;
                }
                else
                {
                    unitNo = config.Modbus.Address;
                }

                // 端末名称
                terminalName = config.MainUnit.Name;
                // Reset for each terminal, so an out parameter left empty by an error reply
                // produces no stale ON/OFF text.
                string contact1 = string.Empty;
                string contact2 = string.Empty;
                string contact3 = string.Empty;

                // ★次行の処理を別スレッドで実行してawait（次行から別スレッド動作）
                bool contactOOutputResult = await Task.Run<bool>(() =>
                {
                    // 끝나는 것을 기다리는 동안, 다른 처리 할 수 있다.
                    // (ここではawaitを呼び出し元と別スレッドで非同期と表現する)
                    return readContactOutputComm(terminalName, unitNo, out contact1, out contact2, out contact3);
                });

                // ★ここからawait後になるので、別スレッドで実施中が完了して制御が戻ったタイミング
                if (contactOOutputResult == false) { return false; }

                // 通信エラー回数が１以上ならば表示変更しない
                if (this.mErrReplyCount > 0)
                {
                    // An error reply was tolerated, so the rows are skipped without changes. The
                    // index still has to move past all four rows of the group to stay aligned with
                    // the next terminal.
                    rowIndex++; // 3つ分足しこむ
                    rowIndex++;
                    rowIndex++;
                    rowIndex++; // 1つ分足しこむ
                }
                else
                {
                    // Dry1,２,３値設定（ON = 1, OFF = 0）
                    rowData.setContactOutput(rowIndex, contact1);
                    // Contacts 1–3 go into rows rowIndex, rowIndex+1 and rowIndex+2. The analog
                    // row follows at rowIndex+3.
                    this.setContactData(rowData);
                    rowIndex++;
                    rowData.setContactOutput(rowIndex, contact2);
                    this.setContactData(rowData);
                    rowIndex++;
                    rowData.setContactOutput(rowIndex, contact3);
                    this.setContactData(rowData);
                    rowIndex++;

                    // ClsAOSpecUnit UIモードの用意 : 伝送（電流：mA、電圧：V）
                    int specValue = -1;
                    string specUnit = string.Empty;
                    string analog = string.Empty;

                    // ★次行の処理を別スレッドで実行してawait（次行から別スレッド動作）
                    bool readAOUnitResult = await Task.Run<bool>(() =>
                    {
                        // 끝나는 것을 기다리는 동안, 다른 처리 할 수 있다.
                        // (ここではawaitを呼び出し元と別スレッドで非同期と表現する)
                        return readAnalogOutputSpecComm(terminalName, unitNo, out specValue, out specUnit, null);
                    });

                    // ★ここからawait後になるので、別スレッドで実施中が完了して制御が戻ったタイミング
                    if (readAOUnitResult == false) { return false; }

                    // 通信エラー回数が１以上ならば表示変更しない
                    if (this.mErrReplyCount > 0)
                    {
                        // The three contact rows have already been counted, so one more increment
                        // skips the analog row and keeps the group at four rows.
                        rowIndex++;
                    }
                    else
                    {
                        // ★次行の処理を別スレッドで実行してawait（次行から別スレッド動作）
                        bool readAnalogOutputResult = await Task.Run<bool>(() =>
                        {
                            // 끝나는 것을 기다리는 동안, 다른 처리 할 수 있다.
                            // (ここではawaitを呼び出し元と別スレッドで非同期と表現する)
                            return readAnalogOutputValueComm(terminalName, unitNo, out analog, specUnit);
                        });

                        // ★ここからawait後になるので、別スレッドで実施中が完了して制御が戻ったタイミング
                        if (readAnalogOutputResult == false) { return false; }

                        // 通信エラー回数が１以上ならば表示変更しない
                        if (this.mErrReplyCount > 0)
                        {
                            rowIndex++;
                        }
                        else
                        {
                            // 遠隔指令値設定
                            this.grdTerminal.Rows[rowIndex].Cells[(int)E_GRID.Output_value].Value = analog;
                            // Invalidating the grid after each terminal shows the values
                            // progressively instead of at the end of the pass.
                            rowIndex++;

                            // 画面更新
                            this.grdTerminal.Invalidate(true);

                            // モニタリング中止指令がされたら処理を抜ける
                            if (this.mMonitoring == false) { return false; }
                        }
                    }
                }
            }

            // True means every terminal was read or skipped through tolerated errors, and the
            // caller should wait and poll again.
            return true;
        }

        /// <summary>
        /// 制御モード応答取得
        /// </summary>
        /// <param name="controlMode"></param>
        /// <returns></returns>
        private bool readControlModeComm(ref string controlMode)
        {
            // Modbusのアドレスと読み取り数
            int addr = C_CONTROLMODE;
            int regCnt = C_REGISTER_WORD;

            // The control mode is always read from the parent terminal, whichever terminals are
            // configured.
            int unitId = ClsModbusData.ParentID_Modbus;
            int response = -1;

            // ★親機を読み込む
            ClsConfigData config = ClsProgram.gFmlManager.TerminalConfig.ParentTerminal;
            if (this.readModbusComm(config.MainUnit.Name, unitId, addr, regCnt, out response, null) == false) { return false; }

            // 通信エラー回数が１以上ならば表示変更しない
            if (this.mErrReplyCount <= 0)
            {
                // 応答を画面表示値に変換（親機に持っているのは制御モード）
                switch ((E_CONTROLMODE)response)
                {
                    // Register values 0 and 1 map to the stop and run labels. Any other value
                    // gives an empty string, which startCommAsync shows as is.
                    case E_CONTROLMODE.Stop:
                        controlMode = Resource.Application.ID012928;    // 停止
                        break;
                    case E_CONTROLMODE.Run:
                        controlMode = Resource.Application.ID012927;    // 動作
                        break;
                    default:
                        controlMode = string.Empty;
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// DI入力表示通信 DIx（xはモード設定値ではく3固定）
        /// </summary>
        private bool readContactOutputComm(
            string termName, int unitId,
            out string contact1, out string contact2, out string contact3)
        {
            // The outputs stay empty when an error reply is tolerated, and startCommAsync then
            // skips the rows.
            contact1 = string.Empty;
            contact2 = string.Empty;
            contact3 = string.Empty;

            // Modbusのアドレスと読み取り数
            int addr = C_16BITMONITOR;
            int regCnt = C_REGISTER_WORD;

            int response = -1;
            if (readModbusComm(termName, unitId, addr, regCnt, out response, null) == false) { return false; }

            // 通信エラー回数が１以上ならば表示変更しない
            if (this.mErrReplyCount <= 0)
            {
                // Each bit is tested on its own. Example: response 0x0005 sets contact1 to ON,
                // contact2 to OFF and contact3 to ON.
                if ((response & (int)E_16BIT.DY1) == (int)E_16BIT.DY1)
                {
                    contact1 = C_CONTACT_1;
                }
                else
                {
                    contact1 = C_CONTACT_0;
                }

                if ((response & (int)E_16BIT.DY2) == (int)E_16BIT.DY2)
                {
                    contact2 = C_CONTACT_1;
                }
                else
                {
                    contact2 = C_CONTACT_0;
                }

                if ((response & (int)E_16BIT.DY3) == (int)E_16BIT.DY3)
                {
                    contact3 = C_CONTACT_1;
                }
                else
                {
                    contact3 = C_CONTACT_0;
                }
            }
            return true;
        }

        /// <summary>
        /// 遠隔仕様取得
        /// </summary>
        private bool readAnalogOutputSpecComm(string termName, int unitId, out int specValue, out string specUnit, ClsProcessDialog processDialog)
        {
            // 返値を初基化する
            specValue = -1;
            // Stays −1 and empty if the register holds a value other than 0 or 1, or if an error
            // was tolerated. In that case readAnalogOutputValueComm gets no unit suffix.
            specUnit = string.Empty;

            // Modbusのアドレスと読み取り数
            int addr = C_ANALOGOUTPUT_SPEC;
            int regCnt = C_REGISTER_WORD;

            int response = -1;
            if (readModbusComm(termName, unitId, addr, regCnt, out response, processDialog) == false) { return false; }

            // 通信エラー回数が１以上ならば表示変更しない
            if (this.mErrReplyCount <= 0)
            {
                switch ((E_SPECIFICATION)response)
                {
                    case E_SPECIFICATION.Current:
                        // specValue is the raw register value itself, so current gives 0 and
                        // voltage gives 1.
                        specValue = response;
                        specUnit = C_A_CURRENT;
                        break;
                    case E_SPECIFICATION.Voltage:
                        specValue = response;
                        specUnit = C_A_VOLTAGE;
                        break;
                    default:
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// 遠隔出力表示通信 ｍA（または）V
        /// </summary>
        private bool readAnalogOutputValueComm(string termName, int unitId, out string analogValue, string spec)
        {
            // The analog value is read as a 4-byte big-endian signed integer, so negative readings
            // keep their sign.
            analogValue = string.Empty;

            // Modbusのアドレスと読み取り数
            int addr = C_ANALOGOUTPUT;
            int regCnt = C_REGISTER_DWORD;

            int response = -1;
            if (readModbusComm(termName, unitId, addr, regCnt, out response, null) == false) { return false; }

            // 通信エラー回数が１以上ならば表示変更しない
            if (this.mErrReplyCount <= 0)
            {
                // Example: raw 12345 × 0.001 = 12.345, shown as "12.345mA". Raw 4000 becomes
                // "4mA", because the "0.###" format drops trailing zeros.
                decimal scaledValue = (decimal)response * C_A_MULTIPLIER;
                analogValue = string.Format("{0:0.###}{1}", scaledValue, spec);

            }
            return true;
        }

        /// <summary>
        /// モビバス通信部分の共通メソッド
        /// </summary>
        private bool readModbusComm(string termName, int unitId, int addr, int regCnt, out int response, ClsProcessDialog processDialog)
        {
            // ローカル変数
            bool res = false;
            // Filled by RegisterRead. A non-empty errReply means the device answered with an
            // error. recvBuf holds a length byte followed by the register data.
            string errReply = string.Empty;
            byte[] recvBuf = null;

            // 応答を初期化する
            response = -1;
            try
            {
                // MODBUS 受信 : 親機が受信
                mModbusCom.RegisterRead(unitId, addr, regCnt, ref errReply, ref recvBuf);
                // With a progress dialog, as in the test path, the first error reply is reported
                // and fails at once. Without one, as in monitoring, errors are counted and
                // tolerated.
                if (string.IsNullOrEmpty(errReply) == false)
                {
                    if (processDialog == null)
                    {
                        // With a limit of 64, the first 63 consecutive error replies return true
                        // with response −1, and the callers skip their display updates. The 64th
                        // shows a message and returns false, which ends monitoring.
                        this.mErrReplyCount++;
                        if (this.mErrReplyCount < this.C_ERRREPLYCOUNTMAX)
                        {
                            // 連続回数が上限未満ならば処理を継続する
                            return true;
                        }

                        // メッセージ生成
                        string errMsg = ClsModbusCom.GetErrorMessage(errReply, null, false);

                        // ユーザメッセージ
                        this.showErrorMonitor(errMsg, null);
                    }
                    else
                    {
                        // 進捗ダイアログ上にメッセージ表示
                        string errMsg = ClsModbusCom.GetErrorMessage(errReply, null, false);
                        processDialog.ShowErrorBox(errMsg);
                    }
                    return false;
                }

                // 通信エラー連続回数をセットする
                this.mErrReplyCount = 0;

                // 2バイト(DWORD)取得
                if (recvBuf[0] >= regCnt * 2)
                {
                    // recvBuf[0] is the data byte count, and the register bytes start at index 1.
                    // If fewer than regCnt × 2 bytes arrive, res stays false and false is returned
                    // without a message.
                    int offset = 1; // 受信 recvBuf[0]：データ長の2バイト目から

                    if (regCnt == C_REGISTER_WORD)
                    {
                        // One register is read as an unsigned 16-bit big-endian value, giving
                        // 0–65535.
                        response = ClsConvertUtil.toUint16(recvBuf, offset, ClsConvertUtil.Endian.Big);
                        res = true; // 正常終了
                    }
                    else if (regCnt == C_REGISTER_DWORD)
                    {
                        response = ClsConvertUtil.toInt32(recvBuf, offset, ClsConvertUtil.Endian.Big);
                        offset += 4;
                        res = true; // 正常終了 
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a dropped connection, fails at once without counting
                // toward the error limit. The generic communication error is shown.
                string errMsg = Resource.Application.ID029901; // 通信異常が発生しました。通信設定を見直してください。
                if (processDialog == null)
                {
                    this.showErrorMonitor(errMsg, ex);
                }
                else
                {
                    processDialog.ShowErrorBox(errMsg, ex);
                }
                return false;
            }
            // False is returned here only when the length check failed. Every other false path
            // returns earlier.
            return res;
        }

        /// <summary>
        /// エラーメッセージを表示する
        /// </summary>
        /// <param name="errorMsg"></param>
        /// <param name="ex"></param>
        private void showErrorMonitor(string errorMsg, Exception ex)
        {
            // メッセージ箱はメインスレッド・モニタスレッドからもアクセス可能
            // モニタスレッドから処理開始されたときには、メインスレッドに処理を移行する必要があるのでInvoke
            if (this.InvokeRequired)
            {
                // Reads run inside Task.Run, so a message from a worker thread is marshalled to
                // the UI thread with a blocking Invoke before the read returns.
                this.Invoke(new Action(() =>
                {
                    ClsAppMessage.ShowError(errorMsg, ex);
                }));
            }
            else
            {
                ClsAppMessage.ShowError(errorMsg, ex);
            }
        }

        /// <summary>
        /// CG端末の遠隔出力単位を読み取る
        /// </summary>
        private bool readAnalogOutputSpecification(ClsConfigData config, out int specValue, out string specUnit)
        {
            // ローカル変数
            bool rtnResult = false; 

            // These stay −1 and empty on any failure path, and the caller then returns before
            // opening the dialog.
            specValue = -1;
            specUnit = string.Empty;

            // 端末No
            int unitId;
            // The unit id rule is the same as in startCommAsync: a fixed id for the parent
            // terminal, the configured address for children.
            if (config.IsParent == true)
            {
                unitId = ClsModbusData.ParentID_Modbus;
            }
            else
            {
                unitId = config.Modbus.Address;
            }

            // 進捗ダイアログ表示
            using (ClsProcessDialog processDialog = new ClsProcessDialog())
            {
                // The progress dialog is passed down to readModbusComm, so errors appear in this
                // dialog instead of in a separate message box, and the first error reply fails at
                // once.
                processDialog.Show(this, Resource.Application.ID022903, false); // 出力端末の待機状態に設定しています・・・

                // 接続
                try
                {
                    // The shared connection is opened only for this single read and closed in the
                    // finally block below. The Test click is ignored while monitoring, so the poll
                    // loop is not using it.
                    this.mModbusCom.EstablishConnection();
                }
                catch (Exception ex)
                {
                    processDialog.ShowErrorBox(Resource.Application.ID029901, ex);   // 通信異常が発生しました。通信設定を見直してください。
                    // This path returns before the try/finally below is entered, so the dialog is
                    // closed here. The using block still disposes it.
                    processDialog.Close();
                    return false;
                }

                try
                { 
                    // The finally block below also runs when this early return is taken, so the
                    // connection and the dialog are closed on every path.
                    if (readAnalogOutputSpecComm(config.MainUnit.Name, unitId, out specValue, out specUnit, processDialog) == false)
                    {
                        return false;
                    }

                    rtnResult = true;  // 正常終了

                }
                finally 
                {
                    // 抜けるときは切断して閉じる
                    mModbusCom.CloseConnection();
                    // The dialog is closed before the caller opens the test form.
                    processDialog.Close();
                }
            }

            return rtnResult;
        }

        #endregion

        #region デザイナ

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnMonitoring;
        private System.Windows.Forms.Label lblControlMode;
        private System.Windows.Forms.Label lblControlType;
        private System.Windows.Forms.Label lblControlModeName;
        private System.Windows.Forms.Label lblControlTypeName;
        private System.Windows.Forms.Button btnChangeControlMode;
        /// <summary>
        /// The grid is read-only and its rows cannot be added or deleted by the user, so rows exist
        /// only as created by initForm.
        /// </summary>
        private SoltaRio.Controls.ClsGridControl grdTerminal;
        private System.Windows.Forms.DataGridViewTextBoxColumn Terminal;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputPoint;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputValue;
        private SoltaRio.Controls.ClsDataGridViewButtonColumn Test;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only components registered in the container are disposed here. The controls are
            // disposed by base.Dispose as children of the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmControlMonitor));
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle terminalCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle outputPointCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle outputNameCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle outputValueCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnMonitoring = new System.Windows.Forms.Button();
            this.lblControlMode = new System.Windows.Forms.Label();
            this.lblControlType = new System.Windows.Forms.Label();
            this.lblControlModeName = new System.Windows.Forms.Label();
            this.lblControlTypeName = new System.Windows.Forms.Label();
            this.btnChangeControlMode = new System.Windows.Forms.Button();
            this.grdTerminal = new SoltaRio.Controls.ClsGridControl();
            this.Terminal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutputPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutputName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutputValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Test = new SoltaRio.Controls.ClsDataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdTerminal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // btnMonitoring
            // 
            resources.ApplyResources(this.btnMonitoring, "btnMonitoring");
            this.btnMonitoring.Name = "btnMonitoring";
            this.btnMonitoring.UseVisualStyleBackColor = true;
            this.btnMonitoring.Click += new System.EventHandler(this.btnMonitoring_Click);
            // 
            // lblControlMode
            // 
            resources.ApplyResources(this.lblControlMode, "lblControlMode");
            this.lblControlMode.Name = "lblControlMode";
            // 
            // lblControlType
            // 
            resources.ApplyResources(this.lblControlType, "lblControlType");
            this.lblControlType.Name = "lblControlType";
            // 
            // lblControlModeName
            // 
            resources.ApplyResources(this.lblControlModeName, "lblControlModeName");
            this.lblControlModeName.ForeColor = System.Drawing.Color.FromArgb(15, 35, 80);
            this.lblControlModeName.Name = "lblControlModeName";
            // 
            // lblControlTypeName
            // 
            resources.ApplyResources(this.lblControlTypeName, "lblControlTypeName");
            this.lblControlTypeName.ForeColor = System.Drawing.Color.FromArgb(15, 35, 80);
            this.lblControlTypeName.Name = "lblControlTypeName";
            // 
            // btnChangeControlMode
            // 
            resources.ApplyResources(this.btnChangeControlMode, "btnChangeControlMode");
            this.btnChangeControlMode.Name = "btnChangeControlMode";
            this.btnChangeControlMode.UseVisualStyleBackColor = true;
            this.btnChangeControlMode.Click += new System.EventHandler(this.btnChangeControlMode_Click);
            // 
            // grdTerminal
            // 
            this.grdTerminal.AllowUserToAddRows = false;
            this.grdTerminal.AllowUserToDeleteRows = false;
            this.grdTerminal.AllowUserToResizeColumns = false;
            this.grdTerminal.AllowUserToResizeRows = false;
            this.grdTerminal.BackgroundColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.grdTerminal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdTerminal.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.grdTerminal.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            headerCellStyle.Font = new System.Drawing.Font("Arial", 9F);
            headerCellStyle.ForeColor = System.Drawing.Color.White;
            headerCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            headerCellStyle.SelectionForeColor = System.Drawing.Color.White;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdTerminal.ColumnHeadersDefaultCellStyle = headerCellStyle;
            resources.ApplyResources(this.grdTerminal, "grdTerminal");
            this.grdTerminal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdTerminal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Terminal,
            this.OutputPoint,
            this.OutputName,
            this.OutputValue,
            this.Test});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Arial", 9F);
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(160, 216, 239);
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdTerminal.DefaultCellStyle = defaultCellStyle;
            this.grdTerminal.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grdTerminal.EnableHeadersVisualStyles = false;
            this.grdTerminal.MultiSelect = false;
            this.grdTerminal.Name = "grdTerminal";
            this.grdTerminal.ReadOnly = true;
            this.grdTerminal.RowHeadersVisible = false;
            this.grdTerminal.RowTemplate.Height = 21;
            this.grdTerminal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdTerminal.StandardTab = true;
            this.grdTerminal.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdTerminal_CellContentClick);
            this.grdTerminal.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grdTerminal_CellPainting);
            // 
            // Terminal
            // 
            terminalCellStyle.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            terminalCellStyle.ForeColor = System.Drawing.Color.White;
            terminalCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            terminalCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.Terminal.DefaultCellStyle = terminalCellStyle;
            this.Terminal.Frozen = true;
            resources.ApplyResources(this.Terminal, "Terminal");
            this.Terminal.Name = "Terminal";
            this.Terminal.ReadOnly = true;
            this.Terminal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OutputPoint
            // 
            outputPointCellStyle.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            outputPointCellStyle.ForeColor = System.Drawing.Color.White;
            outputPointCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            outputPointCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.OutputPoint.DefaultCellStyle = outputPointCellStyle;
            this.OutputPoint.Frozen = true;
            resources.ApplyResources(this.OutputPoint, "OutputPoint");
            this.OutputPoint.Name = "OutputPoint";
            this.OutputPoint.ReadOnly = true;
            this.OutputPoint.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OutputName
            // 
            outputNameCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            outputNameCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.OutputName.DefaultCellStyle = outputNameCellStyle;
            this.OutputName.Frozen = true;
            resources.ApplyResources(this.OutputName, "OutputName");
            this.OutputName.Name = "OutputName";
            this.OutputName.ReadOnly = true;
            this.OutputName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OutputValue
            // 
            outputValueCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            outputValueCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.OutputValue.DefaultCellStyle = outputValueCellStyle;
            this.OutputValue.Frozen = true;
            resources.ApplyResources(this.OutputValue, "OutputValue");
            this.OutputValue.Name = "OutputValue";
            this.OutputValue.ReadOnly = true;
            this.OutputValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Test
            // 
            this.Test.Frozen = true;
            resources.ApplyResources(this.Test, "Test");
            this.Test.Name = "Test";
            this.Test.ReadOnly = true;
            this.Test.Text = "";
            // 
            // FrmControlMonitor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grdTerminal);
            this.Controls.Add(this.btnChangeControlMode);
            this.Controls.Add(this.lblControlTypeName);
            this.Controls.Add(this.lblControlModeName);
            this.Controls.Add(this.lblControlType);
            this.Controls.Add(this.lblControlMode);
            this.Controls.Add(this.btnMonitoring);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmControlMonitor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmControlMonitor_FormClosing);
            this.Load += new System.EventHandler(this.FrmControlMonitor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdTerminal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

/*
 * Edits numbered daily patterns, each a name plus up to 24 rows of time and output state, kept in
 * the contact output configuration of ClsProgram.gFmlManager. Choosing a number in cboDayPattern
 * reloads the 24 rows of cbo24_DY from the stored pattern or resets them. The register button
 * validates the rows with ChkInput, rebuilds the pattern from them and writes the configuration.
 * The delete button removes the pattern unless the calendar uses it. The Load handler must fill
 * the state combos first, and FormLoaded records that it has run.
 */
using System; 
using System.Collections.Generic; 
using System.Windows.Forms; 
using SoltaRio.Util.ClsException;
using SoltaRio.Data; 

namespace SoltaRio.UI
{
    /// <summary>
    /// 出力パターン設定画面
    /// </summary>
    public partial class FrmC_DailyPatternSetting : Form
    {
        #region "メンバ変数・プロパティ"

        // 日別パターンデータ
        private ClsDailyPatternData mDailyPatternData;

        /// <summary>
        /// 画面のLOAD完了フラグ
        /// (Formをoverrideすると当プロパティが必要)
        /// </summary>
        private bool FormLoaded { get; set; }

        #endregion



        #region "コンストラクタ"

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmC_DailyPatternSetting()
        {
            this.InitializeComponent();
            // Stays false until the Load handler runs; initDailyPattern checks it so that rows are
            // never reloaded before the state combos have their items.
            this.FormLoaded = false;
        }

        #endregion



        #region "イベント処理"

        /// <summary>
        /// 画面LOAD時のイベント
        /// </summary>
        private void SC_DailyPatternSettingForm_Load(object sender, EventArgs e)
        {
            this.FormLoaded = true;
            cbo24_DY.initTooltip();
            // Each of the 24 state combos, cboState01 to cboState24, gets three items: index 0
            // blank, then indexes 1 and 2. The rest of the form maps index 1 to stored state 1 and
            // index 2 to stored state 0, so this item order must match that mapping.
            for (int i = 1; i <= 24; i++)
            {
                ((ComboBox)(cbo24_DY.Controls["cboState" + String.Format("{0:D2}", i)])).Items.Clear();
                ((ComboBox)(cbo24_DY.Controls["cboState" + String.Format("{0:D2}", i)])).Items.Add("");
                ((ComboBox)(cbo24_DY.Controls["cboState" + String.Format("{0:D2}", i)])).Items.Add(Resource.Application.ID011436);
                ((ComboBox)(cbo24_DY.Controls["cboState" + String.Format("{0:D2}", i)])).Items.Add(Resource.Application.ID011435);
            }
            // Row 1 starts at index 2, which registers as state 0; ChkInput requires row 1 to have
            // a state.
            cbo24_DY.cboState01.SelectedIndex = 2;
            txtDailyPatternName.Text = String.Empty;
            // Moving from the initial index to 0 raises SelectedIndexChanged, which loads the
            // first pattern or resets the rows.
            cboDayPattern.SelectedIndex = 0;

        }

        /// <summary>
        /// cbo日別パターン番号SelectedIndexChangedイベント
        /// </summary>
        private void cboDayPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            int setState = 2;
            ClsDailyPatternData data = null;
            
            // Every row is cleared first, so rows beyond the stored list stay at 0:00 with a blank
            // state.
            for (int i = 1; i <= 24; i++)
            {
                ((DateTimePicker)cbo24_DY.Controls["dtpTime" + String.Format("{0:D2}", i)]).Text = "0:00";
                ((ComboBox)cbo24_DY.Controls["cboState" + String.Format("{0:D2}", i)]).SelectedIndex = 0;
            }

            // The pattern number is the combo's text parsed as an integer, so each item text must
            // be a number.
            data = ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.SearchDailyPatternData(
                                                                                Int32.Parse(cboDayPattern.Text));
            if (data != null)
            {
                 txtDailyPatternName.Text = data.Name;
                 int cnt = 1;
                 // Rows are filled in list order from row 1; registering sorts the list by time,
                 // so rows come back in time order. A stored state of 1 selects index 1, a stored
                 // 0 selects index 2, and any other value leaves the blank index 0 set above.
                 data.ControlTimeList.ForEach(x =>
                 {
                    ((DateTimePicker)cbo24_DY.Controls["dtpTime" + String.Format("{0:D2}", cnt)]).Text = x.Time;
                    if(x.State == 1)
                    {
                        ((ComboBox)cbo24_DY.Controls["cboState" + String.Format("{0:D2}", cnt)]).SelectedIndex = x.State;
                     }
                     else if (x.State == 0)
                     {
                        ((ComboBox)cbo24_DY.Controls["cboState" + String.Format("{0:D2}", cnt)]).SelectedIndex = x.State + 2;
                     }
                    cnt++;
                 });
                 // Deleting is offered only when the selected number has a stored pattern.
                 btnDelete.Enabled = true;
            }
            else
            {
                // 無い場合は初期状態へ
                txtDailyPatternName.Text = String.Empty;
                // With no stored pattern, row 1 gets the same default state as on Load.
                cbo24_DY.cboState01.SelectedIndex = setState;
                btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// 登録ボタンClickイベント
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // ChkInput shows its own warning; nothing is built or written unless all its checks
            // pass.
            if (!this.ChkInput())
            {
                return;
            }

            mDailyPatternData = new ClsDailyPatternData();
            Int32 state = 0;
            mDailyPatternData.No = Int32.Parse(cboDayPattern.Text);
            mDailyPatternData.Name = txtDailyPatternName.Text;
            ClsControlTimeData setData = null;
            List <ClsControlTimeData> setList= new List<ClsControlTimeData> ();

            // Row 1 is always kept, even at 0:00; other rows only when their time is not 0:00. For
            // example, row 1 at 0:00 with index 2, row 2 at 8:30 with index 1 and row 3 at 0:00
            // with index 0 give two entries: 0:00 with state 0 and 8:30 with state 1.
            for (int i = 1; i <= 24; i++)
            {
                //0:00でない時間を入れたとき、保存
                if (i == 1 || !((DateTimePicker)cbo24_DY.Controls["dtpTime" + String.Format("{0:D2}", i)]).Text.Equals("0:00"))
                {
                    setData = new ClsControlTimeData();
                    setData.Time = ((DateTimePicker)cbo24_DY.Controls["dtpTime" + String.Format("{0:D2}", i)]).Text;
                    state = ((ComboBox)cbo24_DY.Controls["cboState" + String.Format("{0:D2}", i)]).SelectedIndex;
                    // Index 1 is stored as 1 and index 2 as 0; a blank index 0 assigns no State.
                    if (state == 1)
                    {
                        setData.State = state;
                    }
                    else if (((ComboBox)cbo24_DY.Controls["cboState" + String.Format("{0:D2}", i)]).SelectedIndex == 2)
                    {
                        setData.State = state - 2;
                    }
                    setList.Add(setData);
                }
            }
            mDailyPatternData.ControlTimeList = setList;
            // Sorts by parsed time, not by text, so 9:00 comes before 10:00 although the string
            // "10:00" would sort first.
            mDailyPatternData.ControlTimeList.Sort((x, y) => Convert.ToDateTime(x.Time).CompareTo(Convert.ToDateTime(y.Time)));
            // 日出力パターンデータ更新
            ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.UpdateDailyPatternData(mDailyPatternData);
            // The pattern is already replaced in the in-memory configuration; if writing fails,
            // the error is shown but that in-memory change stays.
            try
            {
                ClsProgram.gFmlManager.WriteContactOutputConfig();
                btnDelete.Enabled = true;
                // 登録が完了しました。
                ClsAppMessage.Show(Resource.Application.ID021426);
            }
            catch (ClsContactOutputException ex)
            {
                // 接点出力時間データの登録に失敗しました。
                ClsAppMessage.ShowError(Resource.Application.ID021416, ex);
                return;
            }
        }

        /// <summary>
        /// 削除ボタンClickイベント
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The number is read before the confirmation, whose default button is the second one,
            // No.
            int dailyPatternNo = Int32.Parse(cboDayPattern.Text);
            // 日パターンを削除します。
            // よろしいですか？
            if (ClsAppMessage.Show(Resource.Application.ID021424,
                          MessageBoxButtons.YesNo, MessageBoxIcon.Warning, 
                          MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // 要素を削除後は画面上の値を初期化
                this.deleteDailyPatternData(dailyPatternNo);
            }
        }

        #endregion



        #region "Functions"

        /// <summary>
        /// 入力チェック
        /// </summary>
        private bool ChkInput()
        {
            List<string> timeList = new List<string>();
            var checkText = string.Empty;

            #region 日別パターン名称のチェック
            // The trimmed name is written back to the box, so btnRegister_Click stores the trimmed
            // value.
            var checkTbxText = ClsProgram.gFmlManager.TrimedText(txtDailyPatternName.Text);
            txtDailyPatternName.Text = checkTbxText;
            if (string.IsNullOrEmpty(checkTbxText))
            {
                // 日別パターン名称が入力されていません。
                ClsAppMessage.ShowWarning(Resource.Application.ID021414);
                txtDailyPatternName.Focus();
                return false;
            }
            #endregion
            #region データの時間チェック
            // Only rows with a chosen state take part, so blank rows never clash. A later row left
            // at 0:00 but given a state clashes with row 1 when row 1 is also at 0:00 with a
            // state.
            for (int i = 1; i <= 24; i++)
            {
                checkText = ((ComboBox)cbo24_DY.Controls["cboState" + String.Format("{0:D2}", i)]).Text;
                if (!String.IsNullOrEmpty(checkText))
                {
                    checkText = ((DateTimePicker)cbo24_DY.Controls["dtpTime" + String.Format("{0:D2}", i)]).Text;
                    // 一度でも入っている場合
                    if (timeList.Contains(checkText))
                    {
                        // 重複する時間を入力できません。
                        ClsAppMessage.ShowWarning(Resource.Application.ID021420);
                        cbo24_DY.Focus();
                        ((DateTimePicker)cbo24_DY.Controls["dtpTime" + String.Format("{0:D2}", i)]).Focus();
                        ((DateTimePicker)cbo24_DY.Controls["dtpTime" + String.Format("{0:D2}", i)]).Select();
                        return false;
                    }
                    else
                    {
                        timeList.Add(checkText);
                    }
                }
            }
            #endregion
            #region データの状態チェック
            // Row 1 needs a state whatever its time; the loop below requires one only for rows
            // whose time is not 0:00.
            if (String.IsNullOrEmpty(cbo24_DY.cboState01.Text))
            {
                // 初期値が選択されていません
                ClsAppMessage.ShowWarning(Resource.Application.ID021415);
                cbo24_DY.Focus();
                cbo24_DY.cboState01.Focus();
                return false;
            }
            for (int i = 1; i <= 24; i++)
            {
                if (!((DateTimePicker)cbo24_DY.Controls["dtpTime" + String.Format("{0:D2}", i)]).Text.Equals("0:00"))
                {
                    if (String.IsNullOrEmpty(((ComboBox)cbo24_DY.Controls["cboState" + String.Format("{0:D2}", i)]).Text))
                    {
                        // 出力状態が選択されていません
                        ClsAppMessage.ShowWarning(Resource.Application.ID021415);
                        cbo24_DY.Focus();
                        ((ComboBox)cbo24_DY.Controls["cboState" + String.Format("{0:D2}", i)]).Focus();
                        return false;
                    }
                }
            }

            #endregion
            return true;
        }

        /// <summary>
        /// 指定した日別パターン番号の日別パターンを削除します。
        /// </summary>
        /// <param name="dailyPatternNo">
        /// 日別パターン番号
        /// </param>
        /// <returns>
        /// 正常に終了したか
        /// </returns>
        private bool deleteDailyPatternData(int dailyPatternNo)
        {
            ClsContactOutputConfig contactOutputConfig = ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig;
            // 指定した日別パターン番号の日別パターンが存在しない
            if (contactOutputConfig.SearchDailyPatternData(dailyPatternNo) == null)
            {
                // Nothing is deleted and no message is shown when the number has no stored
                // pattern.
                return false;
            }
            // 指定した日が登録されていた場合
            ClsCalendarData calendarData = contactOutputConfig.SearchCalendarData();
            // A pattern number used by the calendar cannot be deleted; with no calendar data, any
            // stored pattern can.
            if (calendarData!=null && calendarData.isExistDailyPatternNo(dailyPatternNo))
            {
                // この日別パターンは削除できません。<CR>日パターンカレンダーで選択されています。
                ClsAppMessage.ShowWarning(Resource.Application.ID021425);
                cboDayPattern.Focus();
                cboDayPattern.SelectAll();
                return false;
            }
            // Removed from memory before writing, so after a write failure the in-memory
            // configuration has already lost the pattern while the error is reported.
            contactOutputConfig.DeleteDailyPatternData(dailyPatternNo);
            try
            {
                ClsProgram.gFmlManager.WriteContactOutputConfig();
            }
            catch (ClsContactOutputException ex)
            {
                // 接点出力時間データの登録に失敗しました。
                ClsAppMessage.ShowError(Resource.Application.ID021416, ex);
                return false;
            }
            // Reloads the screen for the same number; as the pattern is gone, this blanks the rows
            // and disables delete.
            cboDayPattern_SelectedIndexChanged(null, null);
            return true;
        }

        /// <summary>
        /// 日別パターンを初期化するメソッド
        /// </summary>
        public void initDailyPattern()
        {
            // Before Load the state combos have no items, so this does nothing.
            if (this.FormLoaded)
            {
                // Assigning a ComboBox the index it already has does not raise
                // SelectedIndexChanged, so at index 0 the handler is called directly; otherwise
                // the assignment raises the event, which reloads.
                if (cboDayPattern.SelectedIndex == 0)
                {
                    this.cboDayPattern_SelectedIndexChanged(null, null);
                }
                else
                {
                    cboDayPattern.SelectedIndex = 0;
                }
            }
        }

        #endregion
    }
}

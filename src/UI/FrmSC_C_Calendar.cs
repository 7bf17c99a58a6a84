/*
 * Runs a dialog for editing a calendar setting: a 24-month period start, a daily pattern number
 * for each weekday, and a list of exception dates, each mapped to its own daily pattern. Loading
 * the form, or calling initCalendar after load, runs initFrm to pick date formats for the UI
 * language and reset the controls, then SetSettingData to fill them from the stored calendar data,
 * then initControl to enable or disable the add and delete buttons. The exception grid keeps
 * localized date text in column 0, "No:Name" in column 1 with the pattern number in its Tag, and a
 * zero-padded sort key in column 2. Later steps parse column 0 back with mDateFormat, so the
 * formats must stay the same while rows exist. Registering builds a new ClsCalendarData from the
 * controls, stores it in the terminal configuration and writes the configuration file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SoltaRio.Controls;
using SoltaRio.Data;
using SoltaRio.Resource;
using SoltaRio.Util.ClsException;
using SoltaRio.Util;
using System.Text.RegularExpressions;
 

namespace SoltaRio.UI
{
    public partial class FrmSC_C_Calendar : Form
    {
        #region クラス変数
        /// <summary>
        /// Replaced with a new instance on each register click and then handed to
        /// UpdateCalendarData; it is not read anywhere else here.
        /// </summary>
        private ClsCalendarData mCalendarData;
        #endregion

        #region プロパティー
        /// <summary>
        /// フォーム読み込み完了判断プロパティ
        /// </summary>
        private bool FormLoaded { get; set; }
        #endregion

        #region 定数

        /// <summary>
        /// Language codes compared with ClsConfig.Language in initFrm; any other value falls
        /// through to the month-first formats.
        /// </summary>
        private static String C_LANGUAGE_JA = "ja";
        private static String C_LANGUAGE_ZH_HANS = "zh-Hans";
        #endregion

        #region フィールド

        /// <summary>言語切替時[yyyy/MM/dd (ddd)]</summary>
        private String mDateFormat = "";
        /// <summary>言語切替時[yyyy/MM]</summary>
        private String mDateFormatPeriod = "";
        /// <summary>[yyyy/MM/dd]</summary>
        private String mDateXmlFormat = "";
        #endregion

        #region イベントプロシージャ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public FrmSC_C_Calendar()
        {
            // デザイン取得
            InitializeComponent();
            // フォーム読み込み完了フラグ初期化
            this.FormLoaded = false;
        }

        /// <summary>
        /// フォームロード時処理
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">パラメータ</param>
        private void FrmSC_C_Calendar_Load(object sender, EventArgs e)
        {
            // フォーム読み込み完了
            this.FormLoaded = true;

            // フォームの初期化
            this.initFrm();
            // カレンダー設定情報取得
            if (ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.ControlData.CalendarData != null)
            {
                // カレンダー情報の設定
                SetSettingData(ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.ControlData.CalendarData);
            }

            // コントロール制御
            this.initControl();
        }

        /// <summary>
        /// 画面へのカレンダー情報追加
        /// </summary>
        public void initCalendar()
        {
            // フォームがロードされている場合
            if (this.FormLoaded == true)
            {
                // フォームの初期化
                this.initFrm();
                // カレンダー設定情報取得
                if (ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.ControlData.CalendarData != null)
                {
                    // カレンダー情報の設定
                    SetSettingData(ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.ControlData.CalendarData);
                }

                // コントロール制御
                this.initControl();
            }
        }

        /// <summary>
        /// カレンダー情報の設定
        /// </summary>
        /// <param name="setCalendarData">セットするカレンダーデータ</param>
        private void SetSettingData(ClsCalendarData setCalendarData)
        {
            // With no stored start date the label stays blank, so initExceptionDateCombo falls
            // back to a range that begins in the current month.
            if (setCalendarData.StartDate == null || setCalendarData.StartDate.Equals(string.Empty))
            {
                this.lblStartYM_EndYM.Text = string.Empty;
            }
            else
            {
                // The end month is the start plus 23 months, so the label covers 24 months in all:
                // a start in April of year Y shows an end in March of year Y+2.
                this.lblStartYM_EndYM.Text = Convert.ToDateTime(setCalendarData.StartDate).ToString(mDateFormatPeriod) + " - " + Convert.ToDateTime(setCalendarData.StartDate).AddMonths(23).ToString(mDateFormatPeriod);
            }
        
            // Must run after the label is set, because the date combo reads its range back from
            // the label text.
            this.initExceptionDateCombo();

            // 登録済み登録抑止日付情報 グリッドクリア
            this.grdExceptionDateList.Rows.Clear();
            // cnt follows the index of the row just added, because each Rows.Add appends at the
            // end of the cleared grid.
            int cnt = 0;
            setCalendarData.ExDayPatternList.ForEach(x =>
            {
                DateTime exDay = x.ToDate();
                this.grdExceptionDateList.Rows.Add();
                // Column 0 uses the same format and culture as the date combo, so btnAdd can find
                // duplicates by plain text comparison.
                this.grdExceptionDateList.Rows[cnt].Cells[0].Value = exDay.ToString(mDateFormat, ClsCultureUtil.GetUICulture());
                // The display text matches the "No:Name" text built for cmbDailyPattern in
                // initWeeklyPattern, and the Tag keeps the bare number that btnRegister parses
                // back.
                this.grdExceptionDateList.Rows[cnt].Cells[1].Value = x.DailyPatternNo + ":" + ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.SearchDailyPatternData(x.DailyPatternNo).Name;
                this.grdExceptionDateList.Rows[cnt].Cells[1].Tag = x.DailyPatternNo;
                // A zero-padded key, so sorting by text gives date order: month 09 sorts before
                // month 10, which unpadded "9" and "10" would not.
                this.grdExceptionDateList.Rows[cnt].Cells[2].Value = exDay.ToString("yyyy/MM/dd");
                cnt++;
            });
        }

        /// <summary>
        /// コントロール制御処理
        /// </summary>
        private void initControl()
        {
            // Caps the exception list at 100 rows: 0 rows leaves only add enabled, 1 to 99 enable
            // both buttons, and 100 or more leave only delete enabled.
            int maxKey = 100;
            int minKey = 0;

            // コントロールの使用可否を制御
            // 登録済み登録日付情報が0件の場合
            if (this.grdExceptionDateList.Rows.Count == minKey)
            {
                this.btnAdd.Enabled = true;
                this.btnDel.Enabled = false;
            }
            // 登録済み登録日付情報が1件以上 キー値の最大件数未満の場合
            else if ((this.grdExceptionDateList.Rows.Count > minKey) && (this.grdExceptionDateList.Rows.Count < maxKey))
            {
                this.btnAdd.Enabled = true;
                this.btnDel.Enabled = true;
            }
            // 登録済み登録日付情報がキー値の最大件数以上の場合
            else if (this.grdExceptionDateList.Rows.Count >= maxKey)
            {
                this.btnAdd.Enabled = false;
                this.btnDel.Enabled = true;
            }
        }
        /// <summary>
        /// 登録抑止日付コンボ初期化処理
        /// </summary>
        private void initExceptionDateCombo()
        {
            cmbDate.Items.Clear();
            DateTime start;
            DateTime end;
            // An empty label means no period is set, so the range runs from the first day of the
            // current month to the day before the same day 24 months later.
            if (this.lblStartYM_EndYM.Text.Trim().Equals(string.Empty))
            {
                DateTime now = DateTime.Now;
                start = new DateTime(now.Year, now.Month, 1);
                end = start.AddMonths(24).AddDays(-1);
            }
            else
            {
                // Splits the label at " - " and reads each half as a date; the end half names only
                // a month, so adding one month and subtracting one day gives that month's last
                // day.
                start = Convert.ToDateTime(Regex.Split(this.lblStartYM_EndYM.Text, " - ")[0]);
                end = Convert.ToDateTime(Regex.Split(this.lblStartYM_EndYM.Text, " - ")[1]).AddMonths(1).AddDays(-1);
            }


            // Adds one entry per day, about 730 for 24 months, each in the same display format the
            // grid uses.
            for (; start <= end; start = start.AddDays(1))
            {
                cmbDate.Items.Add(start.ToString(mDateFormat, ClsCultureUtil.GetUICulture()));
            }
            // Selects the first day of the range, so cmbDate.Text is never empty when btnAdd reads
            // it.
            this.cmbDate.SelectedIndex = 0;
        }

        /// <summary>
        /// 言語による画面変更処理
        /// </summary>
        private void initFrm()
        {
            // 日付書式　初期化
            if (ClsConfig.Language.Equals(C_LANGUAGE_JA))
            {
                // Japanese shows the abbreviated weekday name, Simplified Chinese the full name,
                // and other languages a month-first layout; mDateXmlFormat is the form in which
                // dates are saved.
                this.mDateFormat = "yyyy/M/d (ddd)";
                this.mDateFormatPeriod = "yyyy/M";
                this.mDateXmlFormat = "yyyy/M/d";
            }
            else if (ClsConfig.Language.Equals(C_LANGUAGE_ZH_HANS))
            {
                this.mDateFormat = "yyyy/M/d (dddd)";
                this.mDateFormatPeriod = "yyyy/M";
                this.mDateXmlFormat = "yyyy/M/d";
            }
            else
            {
                this.mDateFormat = "M/d/yyyy, ddd";
                this.mDateFormatPeriod = "M/yyyy";
                this.mDateXmlFormat = "M/d/yyyy";
            }

            // 画面項目 初期化
            this.lblStartYM_EndYM.Text = String.Empty;
            // Must run before the date combo is filled, and also rebinds cmbDailyPattern to the
            // current daily patterns.
            this.initWeeklyPattern();
            // initExceptionDateCombo clears the list itself; it is called again here after the label has
            // been emptied, so the list starts from the current month.
            this.cmbDate.Items.Clear();
            initExceptionDateCombo();
          }


        /// <summary>
        /// 曜日別パターン初期化
        /// </summary>
        public void initWeeklyPattern()
        {
            DailyPattern dailyPattern;
            ClsDailyPatternData dailySettingData = null;
            List<DailyPattern> listPattern = new List<DailyPattern>();
            WeeklyPattern weeklypattern = new WeeklyPattern();
            var contactOutputConfig = ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig;
            // Uses the stored weekly pattern when one exists; otherwise the values come from a new
            // ClsWeeklyPattern's toArray.
            if (contactOutputConfig.ControlData != null && contactOutputConfig.SearchCalendarData() != null
                && contactOutputConfig.SearchCalendarData().WeeklyPattern != null)
            {
                // Added in Sunday-to-Saturday order, which matches the column indexes 0 to 6 that
                // btnRegister reads back from grdWeeklyPattern.
                weeklypattern.DailyPatternIDList.Add(contactOutputConfig.SearchCalendarData().WeeklyPattern.Sun);
                weeklypattern.DailyPatternIDList.Add(contactOutputConfig.SearchCalendarData().WeeklyPattern.Mon);
                weeklypattern.DailyPatternIDList.Add(contactOutputConfig.SearchCalendarData().WeeklyPattern.Tue);
                weeklypattern.DailyPatternIDList.Add(contactOutputConfig.SearchCalendarData().WeeklyPattern.Wed);
                weeklypattern.DailyPatternIDList.Add(contactOutputConfig.SearchCalendarData().WeeklyPattern.Thu);
                weeklypattern.DailyPatternIDList.Add(contactOutputConfig.SearchCalendarData().WeeklyPattern.Fri);
                weeklypattern.DailyPatternIDList.Add(contactOutputConfig.SearchCalendarData().WeeklyPattern.Sat);
            }
            else
            {
                ClsWeeklyPattern cws = new ClsWeeklyPattern();
                weeklypattern.DailyPatternIDList.AddRange(cws.toArray());
            }
            // 曜日別パターンコンボ初期化
            for (var i = 1; i <= 4; i++)
            {
                dailySettingData = ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.SearchDailyPatternData(i);
                if (dailySettingData != null)
                {
                    dailyPattern = new DailyPattern();
                    dailyPattern.No = dailySettingData.No;
                    dailyPattern.Name = dailySettingData.Name;
                    listPattern.Add(dailyPattern);
                }
            }
            this.grdWeeklyPattern.SetPattern(listPattern, weeklypattern, true);

            // 例外日別パターン絞込コンボ初期化
            DataTable dt = new DataTable();
            dt.Columns.Add("name");
            dt.Columns.Add("value");

            listPattern.ForEach(x =>
            {
                DataRow dr = dt.NewRow();
                dr[0] = x.No.ToString() + ":" + x.Name;
                dr[1] = x.No;
                dt.Rows.Add(dr);
            });
            this.cmbDailyPattern.DataSource = dt;
            this.cmbDailyPattern.DisplayMember = "name";
            this.cmbDailyPattern.ValueMember = "value";
        }

        /// <summary>
        /// 年月日を開始日選択画面から取得
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChangeStartYM_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current period's first month, or on the first of the current
            // month when no period is set.
            using (FrmSelectStartDate frmSelectStartDate = new FrmSelectStartDate())
            {
                if (!this.lblStartYM_EndYM.Text.Trim().Equals(String.Empty))
                {
                    frmSelectStartDate.StartDate = Convert.ToDateTime(Regex.Split(this.lblStartYM_EndYM.Text, " - ")[0]);
                }
                else
                {
                    DateTime now = DateTime.Now;
                    frmSelectStartDate.StartDate = new DateTime(now.Year, now.Month, 1);
                }
                frmSelectStartDate.Language = ClsConfig.Language;
                frmSelectStartDate.ShowDialog(this);

                // キャンセル押下したら終了
                if (frmSelectStartDate.DialogResult == DialogResult.Cancel)
                {
                    // Returning inside the using block skips initControl, which is fine because
                    // cancel changes nothing.
                    return;
                }

                // 開始年月の表示
                this.lblStartYM_EndYM.Text = frmSelectStartDate.StartDate.ToString(mDateFormatPeriod) + " - " + frmSelectStartDate.StartDate.AddMonths(23).ToString(mDateFormatPeriod);
                // Rebuilds the date combo for the new period before the grid rows are checked
                // against it.
                this.initExceptionDateCombo();
                //登録抑止日指定にある開始年月日・終了年月日の範囲外の情報は削除する
                DateTime start = Convert.ToDateTime(Regex.Split(this.lblStartYM_EndYM.Text, " - ")[0]);
                // The end date is found the same way as in initExceptionDateCombo, so the check below uses
                // the same range that the date list offers.
                DateTime end = Convert.ToDateTime(Regex.Split(this.lblStartYM_EndYM.Text, " - ")[1]).AddMonths(1).AddDays(-1); 
                // 登録済み登録抑止日付情報の存在チェック
                bool isExistExceptionDateList = false;
                // The first pass only looks for rows outside the new range, so the warning appears
                // only when something will be removed.
                for (int i = 0; i < this.grdExceptionDateList.RowCount; i++)
                {
                    DateTime exDate = DateTime.ParseExact(this.grdExceptionDateList.Rows[i].Cells[0].Value.ToString(), 
                        mDateFormat, ClsCultureUtil.GetUICulture());
                    if (DateTime.Compare(exDate, start) < 0 || DateTime.Compare(exDate, end) > 0)
                    {
                        isExistExceptionDateList = true;
                        break;
                    }
                } 
                if (isExistExceptionDateList)
                {
                    // 開始年月を変更した場合、対象期間内に設定されていない登録抑止日指定日が存在する場合は警告メッセージを表示する。
                    ClsAppMessage.ShowWarning(Resource.Application.ID021417);
                } 
                else
                {
                    // With no rows out of range nothing is removed and the row count stays the
                    // same, so skipping initControl leaves the buttons in the right state.
                    return;
                }
                // i advances only when a row is kept, because RemoveAt shifts the rows that follow
                // down into index i.
                for (int i = 0; i < this.grdExceptionDateList.RowCount;)
                {
                    DateTime exDate = DateTime.ParseExact(this.grdExceptionDateList.Rows[i].Cells[0].Value.ToString(), 
                        mDateFormat, ClsCultureUtil.GetUICulture());
                    if (DateTime.Compare(exDate, start) < 0 || DateTime.Compare(exDate, end) > 0)
                    {
                        // Removes rows before start or after the last day of the final month, the
                        // same bounds that the date combo offers.
                        this.grdExceptionDateList.Rows.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            // 登録抑止日指定コントロール制御
            this.initControl();
        }

        /// <summary>
        /// 登録抑止日指定 追加ボタン処理
        /// </summary>
        /// <parama name="sender">sender</parama>
        /// <parama name="e">画面コントロールからの返り値</parama>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // 入力チェック
            if (string.IsNullOrEmpty(this.cmbDailyPattern.Text))
            {
                // Refuses to add a row with no daily pattern, because column 1 and its Tag come
                // from this combo.
                ClsAppMessage.ShowWarning(Resource.Application.ID021422);
                this.cmbDailyPattern.Focus();
                return;
            }
            // 登録済み登録抑止日付情報のキー値との重複チェック
            for (int i = 0; i < this.grdExceptionDateList.RowCount; i++)
            {
                // The duplicate check compares display text; this works because both the grid and
                // cmbDate format dates with mDateFormat and the UI culture.
                if (this.grdExceptionDateList.Rows[i].Cells[0].Value.ToString().Equals(this.cmbDate.Text))
                {
                    ClsAppMessage.ShowWarning(Resource.Application.ID021418);
                    this.cmbDate.Focus();
                    // Selects and scrolls to the existing row so the user can see which date is
                    // already in the list.
                    this.grdExceptionDateList.Rows[i].Selected = true;
                    this.grdExceptionDateList.FirstDisplayedScrollingRowIndex = i;

                    return;
                }
            }
            // 登録済み登録抑止日付情報の追加
            int rowPos = this.grdExceptionDateList.RowCount;
            // Appends at the old RowCount, so rowPos indexes the new row until the sort below
            // reorders the grid.
            this.grdExceptionDateList.Rows.Add();
            this.grdExceptionDateList.Rows[rowPos].Cells[0].Value = this.cmbDate.Text;
            this.grdExceptionDateList.Rows[rowPos].Cells[1].Value = this.cmbDailyPattern.Text;
            // SelectedValue is the pattern number from the DataTable's "value" column, which
            // btnRegister later parses from this Tag.
            this.grdExceptionDateList.Rows[rowPos].Cells[1].Tag = this.cmbDailyPattern.SelectedValue;
            // Rebuilds the zero-padded sort key from the display text, the same key that
            // SetSettingData writes.
            this.grdExceptionDateList.Rows[rowPos].Cells[2].Value = DateTime.ParseExact(this.cmbDate.Text, mDateFormat, ClsCultureUtil.GetUICulture()).ToString("yyyy/MM/dd");
            // 日付昇順
            this.grdExceptionDateList.Sort(this.grdExceptionDateList.Columns["dateSort"], System.ComponentModel.ListSortDirection.Ascending);
            // 登録抑止日指定コントロール制御
            this.initControl();
        }

        /// <summary>
        /// 登録抑止日指定 削除ボタン処理
        /// </summary>
        /// <parama name="sender">sender</parama>
        /// <parama name="e">画面コントロールからの返り値</parama>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // Moves the current cell to the selected row before that row is removed; with
            // MultiSelect off, SelectedRows[0] is the single chosen row.
            this.grdExceptionDateList.CurrentCell = this.grdExceptionDateList[1, grdExceptionDateList.SelectedRows[0].Index];
            this.grdExceptionDateList.Rows.RemoveAt(grdExceptionDateList.SelectedRows[0].Index);
            this.grdExceptionDateList.Focus();
            // 登録抑止日指定コントロール制御
            this.initControl();
        }
        /// <summary>
        /// カレンダー情報 登録ボタン処理
        /// </summary>
        /// <parama name="sender">sender</parama>
        /// <parama name="e">画面コントロールからの返り値</parama>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // 入力チェック
            if (!ChkInput())
            {
                // ChkInput has already shown a warning and set focus, so nothing is saved.
                return;
            }

            mCalendarData = new ClsCalendarData();
            if (!string.IsNullOrEmpty(this.lblStartYM_EndYM.Text))
            {
                // Stores the start half of the label in the display period format; SetSettingData
                // reads it back with Convert.ToDateTime.
                mCalendarData.StartDate = Regex.Split(this.lblStartYM_EndYM.Text, " - ")[0];
            }
            else
            {
                mCalendarData.StartDate = string.Empty;
            }
            // 曜日別パターン設定
            ClsWeeklyPattern weeklyPattern = new ClsWeeklyPattern();
            // Each weekday cell's Tag in the first row must hold an integer pattern number, or
            // int.Parse throws; columns 0 to 6 run Sunday to Saturday.
            weeklyPattern.Sun = int.Parse(this.grdWeeklyPattern.grdCalendar.Rows[0].Cells[0].Tag.ToString());
            weeklyPattern.Mon = int.Parse(this.grdWeeklyPattern.grdCalendar.Rows[0].Cells[1].Tag.ToString());
            weeklyPattern.Tue = int.Parse(this.grdWeeklyPattern.grdCalendar.Rows[0].Cells[2].Tag.ToString());
            weeklyPattern.Wed = int.Parse(this.grdWeeklyPattern.grdCalendar.Rows[0].Cells[3].Tag.ToString());
            weeklyPattern.Thu = int.Parse(this.grdWeeklyPattern.grdCalendar.Rows[0].Cells[4].Tag.ToString());
            weeklyPattern.Fri = int.Parse(this.grdWeeklyPattern.grdCalendar.Rows[0].Cells[5].Tag.ToString());
            weeklyPattern.Sat = int.Parse(this.grdWeeklyPattern.grdCalendar.Rows[0].Cells[6].Tag.ToString());
            mCalendarData.WeeklyPattern = weeklyPattern;

            // 登録済み登録抑止日付情報 設定
            ClsExDayPatternData exceptedDayPatternData = null;
            exceptedDayPatternData = new ClsExDayPatternData();

            // Each display date is parsed with mDateFormat and the UI culture, then saved in
            // mDateXmlFormat with the pattern number from the column 1 Tag.
            for (int i = 0; i < this.grdExceptionDateList.RowCount; i++)
            {
                exceptedDayPatternData = new ClsExDayPatternData();
                exceptedDayPatternData.Day = DateTime.ParseExact(this.grdExceptionDateList.Rows[i].Cells[0].Value.ToString(),
                    mDateFormat, ClsCultureUtil.GetUICulture()).ToString(mDateXmlFormat);
                exceptedDayPatternData.DailyPatternNo = int.Parse(this.grdExceptionDateList.Rows[i].Cells[1].Tag.ToString());
                mCalendarData.ExDayPatternList.Add(exceptedDayPatternData);
            }

            // カレンダー設定情報の更新
            ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.UpdateCalendarData(mCalendarData);

            // カレンダー設定ファイルへ出力
            try
            {
                // The success message shows only if the write returns; only
                // ClsContactOutputException is caught and shown as an error, and the in-memory
                // update is not rolled back.
                ClsProgram.gFmlManager.WriteContactOutputConfig();
                ClsAppMessage.Show(Resource.Application.ID021426);
            }
            catch (ClsContactOutputException ex)
            {
                ClsAppMessage.ShowError(Resource.Application.ID021413, ex);
            }
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>true:正常な入力  false:不正な入力</returns>
        private Boolean ChkInput()
        {
            // 未入力チェック
            // 必須チェック(開始年月)
            if (this.lblStartYM_EndYM.Text.Equals(string.Empty))
            {
                // The period label is the only required input; an empty exception list or default
                // weekday patterns still pass.
                ClsAppMessage.ShowWarning(Resource.Application.ID021421);
                this.btnChangeStartYM.Focus();
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// フォームで使用しているコントロールのリソースを解除するメソッドです。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call and only when it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSC_C_Calendar));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle442 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle443 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnRegister = new System.Windows.Forms.Button();
            this.lblStartYM_EndYM = new System.Windows.Forms.Label();
            this.btnChangeStartYM = new System.Windows.Forms.Button();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep3Text = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep2Text = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblStep1Text = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblRightClick1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDate = new System.Windows.Forms.ComboBox();
            this.cmbDailyPattern = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.grdExceptionDateList = new SoltaRio.Controls.ClsGridControl();
            this.grdWeeklyPattern = new SoltaRio.Controls.WeeklyPatternGrid();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DailyPattern = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdExceptionDateList)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRegister
            // 
            resources.ApplyResources(this.btnRegister, "btnRegister");
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // lblStartYM_EndYM
            // 
            resources.ApplyResources(this.lblStartYM_EndYM, "lblStartYM_EndYM");
            this.lblStartYM_EndYM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(35)))), ((int)(((byte)(80)))));
            this.lblStartYM_EndYM.Name = "lblStartYM_EndYM";
            // 
            // btnChangeStartYM
            // 
            resources.ApplyResources(this.btnChangeStartYM, "btnChangeStartYM");
            this.btnChangeStartYM.Name = "btnChangeStartYM";
            this.btnChangeStartYM.UseVisualStyleBackColor = true;
            this.btnChangeStartYM.Click += new System.EventHandler(this.btnChangeStartYM_Click);
            // 
            // lblPeriod
            // 
            resources.ApplyResources(this.lblPeriod, "lblPeriod");
            this.lblPeriod.Name = "lblPeriod";
            // 
            // lblLine3
            // 
            this.lblLine3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            resources.ApplyResources(this.lblLine3, "lblLine3");
            this.lblLine3.ForeColor = System.Drawing.Color.White;
            this.lblLine3.Name = "lblLine3";
            // 
            // lblStep3
            // 
            this.lblStep3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            resources.ApplyResources(this.lblStep3, "lblStep3");
            this.lblStep3.ForeColor = System.Drawing.Color.White;
            this.lblStep3.Name = "lblStep3";
            // 
            // lblStep3Text
            // 
            resources.ApplyResources(this.lblStep3Text, "lblStep3Text");
            this.lblStep3Text.Name = "lblStep3Text";
            // 
            // lblLine2
            // 
            this.lblLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            resources.ApplyResources(this.lblLine2, "lblLine2");
            this.lblLine2.ForeColor = System.Drawing.Color.White;
            this.lblLine2.Name = "lblLine2";
            // 
            // lblStep2
            // 
            this.lblStep2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            resources.ApplyResources(this.lblStep2, "lblStep2");
            this.lblStep2.ForeColor = System.Drawing.Color.White;
            this.lblStep2.Name = "lblStep2";
            // 
            // lblStep2Text
            // 
            resources.ApplyResources(this.lblStep2Text, "lblStep2Text");
            this.lblStep2Text.Name = "lblStep2Text";
            // 
            // lblLine1
            // 
            this.lblLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            resources.ApplyResources(this.lblLine1, "lblLine1");
            this.lblLine1.ForeColor = System.Drawing.Color.White;
            this.lblLine1.Name = "lblLine1";
            // 
            // lblStep1Text
            // 
            resources.ApplyResources(this.lblStep1Text, "lblStep1Text");
            this.lblStep1Text.Name = "lblStep1Text";
            // 
            // lblStep1
            // 
            this.lblStep1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            resources.ApplyResources(this.lblStep1, "lblStep1");
            this.lblStep1.ForeColor = System.Drawing.Color.White;
            this.lblStep1.Name = "lblStep1";
            // 
            // lblRightClick1
            // 
            resources.ApplyResources(this.lblRightClick1, "lblRightClick1");
            this.lblRightClick1.Name = "lblRightClick1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbDate
            // 
            this.cmbDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbDate, "cmbDate");
            this.cmbDate.FormattingEnabled = true;
            this.cmbDate.Items.AddRange(new object[] {
            resources.GetString("cmbDate.Items")});
            this.cmbDate.Name = "cmbDate";
            // 
            // cmbDailyPattern
            // 
            this.cmbDailyPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbDailyPattern, "cmbDailyPattern");
            this.cmbDailyPattern.FormattingEnabled = true;
            this.cmbDailyPattern.Items.AddRange(new object[] {
            resources.GetString("cmbDailyPattern.Items")});
            this.cmbDailyPattern.Name = "cmbDailyPattern";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.Name = "btnDel";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // grdExceptionDateList
            // 
            this.grdExceptionDateList.AllowUserToAddRows = false;
            this.grdExceptionDateList.AllowUserToDeleteRows = false;
            this.grdExceptionDateList.AllowUserToResizeColumns = false;
            this.grdExceptionDateList.AllowUserToResizeRows = false;
            this.grdExceptionDateList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.grdExceptionDateList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle442.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle442.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            dataGridViewCellStyle442.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle442.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle442.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            dataGridViewCellStyle442.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle442.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdExceptionDateList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle442;
            this.grdExceptionDateList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdExceptionDateList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Date,
            this.DailyPattern,
            this.dateSort});
            dataGridViewCellStyle443.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle443.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle443.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle443.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle443.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(216)))), ((int)(((byte)(239)))));
            dataGridViewCellStyle443.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle443.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdExceptionDateList.DefaultCellStyle = dataGridViewCellStyle443;
            this.grdExceptionDateList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grdExceptionDateList.EnableHeadersVisualStyles = false;
            resources.ApplyResources(this.grdExceptionDateList, "grdExceptionDateList");
            this.grdExceptionDateList.MultiSelect = false;
            this.grdExceptionDateList.Name = "grdExceptionDateList";
            this.grdExceptionDateList.ReadOnly = true;
            this.grdExceptionDateList.RowHeadersVisible = false;
            this.grdExceptionDateList.RowTemplate.Height = 21;
            this.grdExceptionDateList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdExceptionDateList.StandardTab = true;
            // 
            // grdWeeklyPattern
            // 
            resources.ApplyResources(this.grdWeeklyPattern, "grdWeeklyPattern");
            this.grdWeeklyPattern.Name = "grdWeeklyPattern";
            // 
            // Date
            // 
            this.Date.FillWeight = 50F;
            resources.ApplyResources(this.Date, "Date");
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            this.Date.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DailyPattern
            // 
            resources.ApplyResources(this.DailyPattern, "DailyPattern");
            this.DailyPattern.Name = "DailyPattern";
            this.DailyPattern.ReadOnly = true;
            this.DailyPattern.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dateSort
            // 
            resources.ApplyResources(this.dateSort, "dateSort");
            this.dateSort.Name = "dateSort";
            this.dateSort.ReadOnly = true;
            // 
            // FrmSC_C_Calendar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grdExceptionDateList);
            this.Controls.Add(this.cmbDailyPattern);
            this.Controls.Add(this.cmbDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grdWeeklyPattern);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.lblStartYM_EndYM);
            this.Controls.Add(this.btnChangeStartYM);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.lblLine3);
            this.Controls.Add(this.lblStep3);
            this.Controls.Add(this.lblStep3Text);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.lblStep2);
            this.Controls.Add(this.lblStep2Text);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.lblStep1Text);
            this.Controls.Add(this.lblStep1);
            this.Controls.Add(this.lblRightClick1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSC_C_Calendar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.FrmSC_C_Calendar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdExceptionDateList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Fields below are the controls that InitializeComponent creates and lays out.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Controls.WeeklyPatternGrid grdWeeklyPattern;
        private Button btnRegister;
        private Label lblStartYM_EndYM;
        private Button btnChangeStartYM;
        private Label lblPeriod;
        private Label lblLine3;
        private Label lblStep3;
        private Label lblStep3Text;
        private Label lblLine2;
        private Label lblStep2;
        private Label lblStep2Text;
        private Label lblLine1;
        private Label lblStep1Text;
        private Label lblStep1;
        private Label lblRightClick1;
        private Label label1;
        private Label label2;
        private ComboBox cmbDate;
        private ComboBox cmbDailyPattern;
        private Button btnAdd;
        private Button btnDel;
        /// <summary>
        /// Column indexes used in code: 0 is Date with the localized text, 1 is DailyPattern with
        /// the pattern number in its Tag, 2 is dateSort with the key that btnAdd sorts by.
        /// </summary>
        private ClsGridControl grdExceptionDateList;
        private DataGridViewTextBoxColumn Date;
        private DataGridViewTextBoxColumn DailyPattern;
        private DataGridViewTextBoxColumn dateSort;
    }
}

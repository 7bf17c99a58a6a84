/*
 * Writes a chosen date and time to the parent terminal's clock, reached at the Ethernet IP address
 * taken from the terminal configuration. On load the form shows that IP and fills the pickers with
 * the PC's current time. Write checks the password, joins the picked date and time, and asks for
 * confirmation before calling writeClock. writeClock opens the connection, and writeClockComm
 * switches the terminal into setting mode, writes the clock and releases setting mode. Only if all
 * of that succeeds is the mode recorded before the write passed to SwitchRunMode, after the
 * connection is closed.
 */
using SoltaRio.Data;
using SoltaRio.Util;
using System;
using System.Windows.Forms;
using ApplicationMessage = SoltaRio.Resource.Application;

namespace SoltaRio.UI
{
    /// <summary>
    /// 親機の時計を設定するフォーム
    /// </summary>
    public partial class FrmClockSetting : Form
    {
        /// <summary>FrmClockSetting のインスタンスを初期化します。</summary>
        public FrmClockSetting()
        {
            InitializeComponent();
        }

        /// <summary>Load イベントを発生させます。</summary>
        /// <param name="sender">イベントを発生させたオブジェクトです。</param>
        /// <param name="e">イベントのデータを格納しているオブジェクトです。</param>
        private void FrmClockSetting_Load(object sender, EventArgs e)
        {
            initForm();
        }

        /// <summary>
        /// フォーム初期化
        /// </summary>
        private void initForm()
        {
            // The label text is the connection target: btnWrite_Click reads the IP back from
            // lblTerminalIP.
            ClsConfigData config = ClsProgram.gFmlManager.TerminalConfig.ParentTerminal;

            // IP表示
            this.lblTerminalIP.Text = config.Ethernet.IPAddress;

            // The date and time start at the PC's current time.
            DateTime now = DateTime.Now;
            // Only the date part of dtpDate and the hour, minute and second of dtpTime are read
            // back in btnWrite_Click, so the date held by dtpTime does not matter.
            this.dtpDate.Value = now.Date;
            this.dtpTime.Value = now;

            // Password
            this.txtPassword.Text = string.Empty;
        }

        /// <summary>
        /// パスワードのチェック
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <returns>正常：true， 異常：false</returns>
        private bool checkPassword(out string password)
        {
            // The out parameter must be assigned before the early false return.
            password = string.Empty;
            string inputPassword;
            if (!this.txtPassword.checkPassword(ApplicationMessage.ID022301, out inputPassword))
            {
                return false;
            }
            password = inputPassword;
            return true;
        }

        /// <summary>
        /// 「Write」ボタンクリック
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントのデータを格納しているオブジェクト</param>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            string password;
            string ipAddress = this.lblTerminalIP.Text;

            // パスワードのチェック
            if (!checkPassword(out password))
            {
                return;
            }

            // The date comes from the date picker and the time of day from the time picker; the
            // seconds are kept as shown.
            DateTime time = this.dtpTime.Value;
            // For example, a time picker showing 14:05:30.250 adds 14:05:30 to midnight of the
            // picked date, so the milliseconds are dropped.
            DateTime clock = this.dtpDate.Value.Date.Add(new TimeSpan(time.Hour, time.Minute, time.Second));

            // 「この日時を時計に書き込みますか？」
            if (ClsAppMessage.Show(ApplicationMessage.ID022304, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                // No is the default button, so pressing Enter or answering No cancels before any
                // communication.
                return;
            }

            // 書き込み
            if (writeClock(ipAddress, password, clock))
            {
                // 「時計を設定しました」
                ClsAppMessage.Show(ApplicationMessage.ID022303);
            }
        }

        /// <summary>
        /// 時計書き込み
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="password">パスワード</param>
        /// <param name="clock">設定する日時</param>
        /// <returns>正常：true， 異常：false</returns>
        private bool writeClock(string ipAddress, string password, DateTime clock)
        {
            int modeBefore = 0;
            // Created outside the using block so that the same object can still be passed to
            // ClsSwitchMode after the progress dialog is disposed.
            ClsHouseCom houseCom = new ClsHouseCom(ipAddress);

            using (ClsProcessDialog processDialog = new ClsProcessDialog())
            {
                // 「時計設定中・・・」表示
                processDialog.Show(this, ApplicationMessage.ID022302, false);

                try
                {
                    houseCom.EstablishConnection();
                }
                catch (Exception ex)
                {
                    // The connection was not established, so CloseConnection is not called on this
                    // path.
                    processDialog.ShowErrorBox(ApplicationMessage.ID029901, ex);
                    processDialog.Close();
                    return false;
                }

                // writeClockComm always assigns modeBefore, which replaces the 0 set above.
                if (!writeClockComm(houseCom, processDialog, password, clock, out modeBefore))
                {
                    houseCom.CloseConnection();
                    processDialog.Close();
                    return false;
                }
                houseCom.CloseConnection();
                processDialog.Close();
            }

            // ホールド解除
            ClsSwitchMode switchMode = new ClsSwitchMode(this, houseCom);
            // Reached only when the connection, the mode change, the write and the release all
            // succeeded.
            switchMode.SwitchRunMode(password, modeBefore);

            return true;
        }

        /// <summary>
        /// 時計書込み処理本体
        /// </summary>
        /// <param name="houseCom">通信クラス</param>
        /// <param name="processDialog">プロセスダイアログ</param>
        /// <param name="password">パスワード文字列</param>
        /// <param name="clock">設定する日時</param>
        /// <param name="modeBefore">処理前のモード</param>
        /// <returns>正常：true， 異常：false</returns>
        private bool writeClockComm(ClsHouseCom houseCom,
            ClsProcessDialog processDialog, string password,
            DateTime clock, out int modeBefore)
        {
            bool isSuccess = false;
            // Stays -1 when SwitchMode fails before recording the mode.
            modeBefore = -1;
            ClsSwitchMode modeCtrl = null;
            string errorResult = string.Empty;

            // 書き込みモードチェンジ
            modeCtrl = new ClsSwitchMode(this, houseCom);
            // On failure nothing has been written and setting mode is not released here.
            if (!modeCtrl.SwitchMode(password, false, ref modeBefore, processDialog))
            {
                return false;
            }

            try
            {
                // 時計書き込み
                houseCom.WriteClock(clock, password, ref errorResult);
                // A non-empty errorResult is the terminal's rejection; returning false inside try
                // still runs the finally block below.
                if (!string.IsNullOrEmpty(errorResult))
                {
                    ClsHouseCom.GetErrorMessage(errorResult, processDialog, true);
                    return false;
                }
                isSuccess = true;
            }
            catch (Exception ex)
            {
                // isSuccess stays false, and the finally block still releases setting mode.
                processDialog.ShowErrorBox(ApplicationMessage.ID029901, ex);
            }
            finally
            {
                // 書き込みモード解除
                if (!modeCtrl.ReleaseSettingMode(password, processDialog))
                {
                    // A failed release turns a successful write into failure, so the caller
                    // neither restores run mode nor shows the success message.
                    isSuccess = false;
                }
            }
            return isSuccess;
        }
    }
}

/*
 * Writes a logging unit ID to, or clears logging data on, the parent terminal whose IP address is
 * shown on the form. Both buttons first validate the password through the password box, and Write
 * also reads the ID from nudLoggingID, which the designer limits to 1 to 255. Each operation runs
 * the same sequence: connect with ClsHouseCom under a progress dialog, switch the unit into
 * setting mode with ClsSwitchMode, send the command, release setting mode in a finally block,
 * close the connection and report the result. Only after success is SwitchRunMode called, with the
 * mode recorded before the switch.
 */
using SoltaRio.Data;
using SoltaRio.Resource;
using SoltaRio.Util;
using System;
using System.Net;
using System.Windows.Forms;
using ApplicationMessage = SoltaRio.Resource.Application;

namespace SoltaRio.UI
{
    /// <summary>
    /// ロギングユニットIDを設定するフォーム
    /// </summary>
    public partial class FrmLoggingUnitSetting : Form
    {
        /// <summary>FrmLoggingUnitSetting のインスタンスを初期化します。</summary>
        public FrmLoggingUnitSetting()
        {
            InitializeComponent();
        }

        /// <summary>Load イベントを発生させます。</summary>
        /// <param name="sender">イベントを発生させたオブジェクトです。</param>
        /// <param name="e">イベントのデータを格納しているオブジェクトです。</param>
        private void FrmLoggingUnitSetting_Load(object sender, EventArgs e)
        {
            initForm();
        }

        /// <summary>
        /// フォーム初期化
        /// </summary>
        private void initForm()
        {
            // The address comes from the global terminal configuration's parent terminal. Both
            // button handlers read it back from lblTerminalIP, so that label is where the target
            // address is taken from.
            ClsConfigData config = ClsProgram.gFmlManager.TerminalConfig.ParentTerminal;
            
            // IP表示
            this.lblTerminalIP.Text = config.Ethernet.IPAddress;

            // LoggingID
            this.nudLoggingID.Value = 1;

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
            // The out value is cleared first, so callers get an empty string when validation
            // fails.
            password = string.Empty;
            string inputPassword;
            // Validation, and any message shown for a bad password, happen inside
            // txtPassword.checkPassword with message ID022501; this wrapper only passes on the
            // result and the value.
            if (!this.txtPassword.checkPassword(ApplicationMessage.ID022501, out inputPassword))
            {
                return false;
            }
            password = inputPassword;
            return true;
        }

        /// <summary>
        /// ロギングIDのチェック
        /// </summary>
        /// <param name="id">ロギングIDの値</param>
        /// <returns>正常：true， 異常：false</returns>
        private bool checkLoggingID(out int id)
        {
            id = 0;

            // Value is held within 1 to 255, so emptiness is tested on Text, which can be blank
            // while the user is editing.
            if (string.IsNullOrEmpty(this.nudLoggingID.Text))
            {
                // メッセージ表示「ロギングユニットIDを入力してください」
                ClsAppMessage.ShowWarning(ApplicationMessage.ID022502);
                this.nudLoggingID.Focus();
                return false;
            }

            // The cast cannot lose data while Minimum is 1 and Maximum is 255. That range also
            // keeps the later byte cast in writeLoggingIDComm within range.
            id = (int)this.nudLoggingID.Value;
            return true;
        }


        /// <summary>
        /// 「Write」ボタンクリック
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントのデータを格納しているオブジェクト</param>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            string passwoed;
            int loggingID;
            // This is the address that initForm put into the label.
            string ipAddress = this.lblTerminalIP.Text;

            // パスワードのチェック
            if (!checkPassword(out passwoed))
            {
                // The password is checked before the ID, so a bad password ends the click before
                // the ID field is looked at.
                return;
            }

            // LoggingIDのチェック
            if (!checkLoggingID(out loggingID))
            {
                // Each failed check has already shown its own message, so the handler just
                // returns. The boolean result of writeLoggingID is not used here.
                return;
            }

            // 書き込み
            writeLoggingID(ipAddress, passwoed, loggingID);
        }

        /// <summary>
        /// ロギングユニットID書き込み
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="password">パスワード</param>
        /// <param name="loggingID">ロギングID値</param>
        private bool writeLoggingID(string ipAddress, string password, int loggingID)
        {
            // This stays 0 if the connection fails. Otherwise writeLoggingIDComm sets it to the
            // mode the unit was in before the switch, which SwitchRunMode receives later.
            int modeBefore = 0;
            // The same ClsHouseCom instance is used again below for the run-mode switch, after its
            // connection has been closed.
            ClsHouseCom houseCom = new ClsHouseCom(ipAddress);

            // The using block disposes the progress dialog on every exit path, the early returns
            // included.
            using (ClsProcessDialog processDialog = new ClsProcessDialog())
            {
                // 「プログラム書き込み中・・・」表示
                processDialog.Show(this, ApplicationMessage.ID022503, false);

                try
                {
                    // A connection failure is shown in the dialog with ID029901 and ends the
                    // operation before any mode change is tried.
                    houseCom.EstablishConnection();
                }
                catch (Exception ex)
                {
                    processDialog.ShowErrorBox(ApplicationMessage.ID029901, ex);
                    processDialog.Close();
                    return false;
                }

                // The connection is closed and the dialog dismissed on both outcomes; only the
                // success branch shows the completion message ID022505.
                if (!writeLoggingIDComm(houseCom, processDialog, password, loggingID, out modeBefore))
                {
                    houseCom.CloseConnection();
                    processDialog.Close();
                    return false;
                }
                else
                {
                    houseCom.CloseConnection();
                    processDialog.Close();
                    ClsAppMessage.Show(ApplicationMessage.ID022505);
                }
            }

            // ホールド解除
            ClsSwitchMode switchMode = new ClsSwitchMode(this, houseCom);
            // This is reached only on success, after the dialog has been closed and disposed. A
            // new ClsSwitchMode is made over the same communication object and given the mode
            // recorded before the write.
            switchMode.SwitchRunMode(password, modeBefore);

            return true;
        }

        /// <summary>
        /// ロギングユニットID書込み処理本体
        /// </summary>
        /// <param name="houseCom">通信クラス</param>
        /// <param name="processDialog">プロセスダイアログ</param>
        /// <param name="password">パスワード文字列</param>
        /// <param name="loggingID">ロギングID値　</param>
        /// <returns>正常：true， 異常：false</returns>
        private bool writeLoggingIDComm(ClsHouseCom houseCom,
            ClsProcessDialog processDialog, string password,
            int loggingID, out int modeBefore)
        {
            bool isSuccess = false;
            // modeBefore stays -1 if SwitchMode fails before recording anything; the caller then
            // returns false without using it.
            modeBefore = -1;
            ClsSwitchMode modeCtrl = null;
            string errorResult = string.Empty;

            // 書き込みモードチェンジ
            modeCtrl = new ClsSwitchMode(this, houseCom);
            // A failed switch returns here, before the try, so the finally block is never reached
            // and setting mode is not released.
            if (!modeCtrl.SwitchMode(password, false, ref modeBefore, processDialog))
            {
                return false;
            }

            try
            {
                // ロギングユニットID書き込み
                isSuccess = houseCom.WriteLogginID((byte)loggingID, password, ref errorResult);
                // Non-empty errorResult overrides the returned flag. The error is turned into a
                // message in the dialog and false is returned, but the finally block still
                // releases setting mode first.
                if (!string.IsNullOrEmpty(errorResult))
                {
                    ClsHouseCom.GetErrorMessage(errorResult, processDialog, true);
                    return false;
                }
                else
                {
                    // With no error text, the write counts as a success whatever WriteLogginID
                    // returned.
                    isSuccess = true;
                }
            }
            catch (Exception ex)
            {
                // An exception thrown by the call leaves isSuccess false. It is shown with
                // ID029901, and the method continues through the finally block.
                processDialog.ShowErrorBox(ApplicationMessage.ID029901, ex);
            }
            finally
            {
                // 書き込みモード解除
                if (!modeCtrl.ReleaseSettingMode(password, processDialog))
                {
                    // ホールド解除
                    isSuccess = false;
                }
            }
            // This is true only when there was no error text, no exception and setting mode was
            // released; a failed release turns an otherwise good write into false.
            return isSuccess;
        }

        /// <summary>
        /// 「Clear」ボタンクリック
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントのデータを格納しているオブジェクト</param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            string passwoed;
            // Clear needs only the password and the address; no logging ID is read.
            string ipAddress = this.lblTerminalIP.Text;

            // フリーパスワードのチェック
            if (!checkPassword(out passwoed))
            {
                return;
            }

            // ロギング情報消去
            clearLogging(ipAddress, passwoed);
        }

        /// <summary>
        /// ロギング情報消去
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="password">パスワード</param>
        private bool clearLogging(string ipAddress, string password)
        {
            int modeBefore = 0;
            ClsHouseCom houseCom = new ClsHouseCom(ipAddress);

            // This follows the same connect, run, close and report sequence as writeLoggingID,
            // with ID022504 as the progress text and ID022506 as the completion message.
            using (ClsProcessDialog processDialog = new ClsProcessDialog())
            {
                // 「ロギング情報消去中・・・」表示
                processDialog.Show(this, ApplicationMessage.ID022504, false);

                try
                {
                    houseCom.EstablishConnection();
                }
                catch (Exception ex)
                {
                    processDialog.ShowErrorBox(ApplicationMessage.ID029901, ex);
                    processDialog.Close();
                    return false;
                }

                if (!clearLoggingComm(houseCom, processDialog, password, out modeBefore))
                {
                    houseCom.CloseConnection();
                    processDialog.Close();
                    return false;
                }
                else
                {
                    houseCom.CloseConnection();
                    processDialog.Close();
                    ClsAppMessage.Show(ApplicationMessage.ID022506);
                }
            }

            // ホールド解除
            ClsSwitchMode switchMode = new ClsSwitchMode(this, houseCom);
            // As in writeLoggingID, the run mode is switched back only after a successful clear.
            switchMode.SwitchRunMode(password, modeBefore);

            return true;
        }


        /// <summary>
        /// ロギング情報消去処理本体
        /// </summary>
        /// <param name="houseCom">通信クラス</param>
        /// <param name="processDialog">プロセスダイアログ</param>
        /// <param name="password">パスワード文字列</param>
        /// <param name="modeBefore">処理待機モード</param>
        /// <returns>正常：true， 異常：false</returns>
        private bool clearLoggingComm(ClsHouseCom houseCom,
            ClsProcessDialog processDialog, string password,
            out int modeBefore)
        {
            bool isSuccess = false;
            // Same contract as writeLoggingIDComm: modeBefore is -1 until SwitchMode records the
            // earlier mode.
            modeBefore = -1;
            ClsSwitchMode modeCtrl = null;
            string errorResult = string.Empty;

            // 書き込みモードチェンジ
            modeCtrl = new ClsSwitchMode(this, houseCom);
            // A failed switch returns before the try, so no release is attempted.
            if (!modeCtrl.SwitchMode(password, false, ref modeBefore, processDialog))
            {
                return false;
            }

            try
            {
                // ロギング情報消去
                isSuccess = houseCom.ClearLoggin(password, ref errorResult);
                // Error text from ClearLoggin takes priority over its return value and leads to
                // false once the finally block has released setting mode.
                if (!string.IsNullOrEmpty(errorResult))
                {
                    ClsHouseCom.GetErrorMessage(errorResult, processDialog, true);
                    return false;
                }
                else
                {
                    isSuccess = true;
                }
            }
            catch (Exception ex)
            {
                processDialog.ShowErrorBox(ApplicationMessage.ID029901, ex);
            }
            finally 
            {
                // 書き込みモード解除
                if (!modeCtrl.ReleaseSettingMode(password, processDialog))
                {
                    // ホールド解除
                    isSuccess = false;
                }
            }
            // Success requires no error text, no exception and a successful release of setting
            // mode.
            return isSuccess;
        }
    }
}

/*
 * Changes one of the parent terminal's two passwords over the LAN. Load shows the parent
 * terminal's IP from the current terminal config, preselects the setting-mode password and clears
 * the three boxes. On Change, checkInput validates the boxes, the radio buttons pick the password
 * kind, and changePassword opens a ClsHouseCom connection to the IP read back from the label and
 * sends the change under a progress dialog. The success message appears only when changePassword
 * returns true.
 */
using SoltaRio.Data;
using SoltaRio.Util;
using System;
using System.Windows.Forms;
using ApplicationMessage = SoltaRio.Resource.Application;

namespace SoltaRio.UI
{
    /// <summary>
    /// 親機のパスワードを変更するフォーム
    /// </summary>
    public partial class FrmPasswordChange : Form
    {
        #region 定数

        /// <summary>パスワード区分：制御パラメータ設定モード開始用パスワード</summary>
        private const int C_PASSKIND_SETTING = 0;

        /// <summary>パスワード区分：一般操作用パスワード</summary>
        private const int C_PASSKIND_OPERATION = 1;

        #endregion

        /// <summary>FrmPasswordChange のインスタンスを初期化します。</summary>
        public FrmPasswordChange()
        {
            InitializeComponent();
        }

        /// <summary>Load イベントを発生させます。</summary>
        /// <param name="sender">イベントを発生させたオブジェクトです。</param>
        /// <param name="e">イベントのデータを格納しているオブジェクトです。</param>
        private void FrmPasswordChange_Load(object sender, EventArgs e)
        {
            initForm();
        }

        /// <summary>
        /// フォーム初期化
        /// </summary>
        private void initForm()
        {
            // The label text is the connection target: btnChange_Click reads the IP back from
            // lblTerminalIP.
            ClsConfigData config = ClsProgram.gFmlManager.TerminalConfig.ParentTerminal;

            // IP表示
            this.lblTerminalIP.Text = config.Ethernet.IPAddress;

            // The setting-mode password is preselected.
            this.rdoSettingPassword.Checked = true;

            // All three boxes start empty, so each password must be typed afresh; checkInput reads
            // them in the same order.
            this.txtPassword.Text = string.Empty;
            this.txtNewPassword.Text = string.Empty;
            this.txtConfirmPassword.Text = string.Empty;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <param name="password">現在のパスワード</param>
        /// <param name="newPassword">新しいパスワード</param>
        /// <returns>正常：true， 異常：false</returns>
        private bool checkInput(out string password, out string newPassword)
        {
            // Both stay empty whenever the check fails.
            password = string.Empty;
            // C# requires out parameters to be assigned before any return, and callers then see
            // empty strings on failure.
            newPassword = string.Empty;
            string inputPassword;
            string inputNewPassword;
            string inputConfirmPassword;

            // 現在のパスワード
            if (!this.txtPassword.checkPassword(ApplicationMessage.ID022401, out inputPassword))
            {
                return false;
            }

            // 新しいパスワード
            if (!this.txtNewPassword.checkPassword(ApplicationMessage.ID022402, out inputNewPassword))
            {
                return false;
            }

            // 新しいパスワード（確認）
            if (!this.txtConfirmPassword.checkPassword(ApplicationMessage.ID022403, out inputConfirmPassword))
            {
                return false;
            }

            // The != operator compares ordinally and case-sensitively, so "Abc" and "abc" count as
            // a mismatch.
            if (inputNewPassword != inputConfirmPassword)
            {
                // メッセージ表示「新しいパスワードと確認用のパスワードが一致しません」
                ClsAppMessage.ShowWarning(ApplicationMessage.ID022404);
                // Focus goes to the confirm box so the user can retype only that value.
                this.txtConfirmPassword.Focus();
                return false;
            }

            password = inputPassword;
            newPassword = inputNewPassword;
            return true;
        }

        /// <summary>
        /// 「Change」ボタンクリック
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントのデータを格納しているオブジェクト</param>
        private void btnChange_Click(object sender, EventArgs e)
        {
            string password;
            string newPassword;
            // The IP is taken from the label filled in by initForm, not read again from the
            // config.
            string ipAddress = this.lblTerminalIP.Text;

            // 入力チェック
            if (!checkInput(out password, out newPassword))
            {
                return;
            }

            // With only two radio buttons, an unchecked setting button means the operation
            // password, so passKind is 0 or 1.
            int passKind = this.rdoSettingPassword.Checked ? C_PASSKIND_SETTING : C_PASSKIND_OPERATION;

            // 書き込み
            if (changePassword(ipAddress, passKind, password, newPassword))
            {
                // 「パスワードを変更しました」
                ClsAppMessage.Show(ApplicationMessage.ID022406);
            }
        }

        /// <summary>
        /// パスワード変更
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="passKind">パスワード区分(0：設定モード開始用 1：一般操作用)</param>
        /// <param name="password">現在のパスワード</param>
        /// <param name="newPassword">新しいパスワード</param>
        /// <returns>正常：true， 異常：false</returns>
        private bool changePassword(string ipAddress, int passKind, string password, string newPassword)
        {
            bool isSuccess = false;
            string errorResult = string.Empty;
            // Creating the object does not connect; EstablishConnection below opens the link.
            ClsHouseCom houseCom = new ClsHouseCom(ipAddress);

            // The using block disposes the dialog after it has been closed on whichever path
            // returns.
            using (ClsProcessDialog processDialog = new ClsProcessDialog())
            {
                // 「パスワード変更中・・・」表示
                processDialog.Show(this, ApplicationMessage.ID022405, false);

                try
                {
                    houseCom.EstablishConnection();
                }
                catch (Exception ex)
                {
                    // This try has no finally, so a failed connect closes the dialog itself and
                    // returns without calling CloseConnection.
                    processDialog.ShowErrorBox(ApplicationMessage.ID029901, ex);
                    processDialog.Close();
                    return false;
                }

                // A wrong current password is detected only by the terminal, so it ends up in
                // errorResult rather than throwing.
                try
                {
                    // The request carries the current password; the device answers an error code
                    // when it is wrong.
                    houseCom.ChangePass(passKind, newPassword, password, ref errorResult);
                    // An empty errorResult means the terminal accepted the change; any code is
                    // turned into a message shown through the progress dialog.
                    if (!string.IsNullOrEmpty(errorResult))
                    {
                        ClsHouseCom.GetErrorMessage(errorResult, processDialog, true);
                    }
                    else
                    {
                        isSuccess = true;
                    }
                }
                catch (Exception ex)
                {
                    // A thrown error leaves isSuccess false, so no success message follows.
                    processDialog.ShowErrorBox(ApplicationMessage.ID029901, ex);
                }
                finally
                {
                    // The connection and the dialog are closed on every outcome.
                    houseCom.CloseConnection();
                    processDialog.Close();
                }
            }

            // True only when ChangePass returned with an empty error result; every failure path
            // has already shown its own message.
            return isSuccess;
        }
    }
}

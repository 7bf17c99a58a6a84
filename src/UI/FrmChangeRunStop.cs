using SoltaRio.Data;
using SoltaRio.Util;
using System;
using System.Windows.Forms;
using ApplicationMessage = SoltaRio.Resource.Application;

namespace SoltaRio.UI
{
    /// <summary>
    /// 親機の動作モード（Run/Stop）を切り替えるフォーム
    /// </summary>
    public partial class FrmChangeRunStop : Form
    {
        #region 定数

        /// <summary>現在モード不明時の表示</summary>
        private const string C_STATUS_DEFAULT = "-";

        #endregion

        #region プロパティ

        /// <summary>
        /// 制御モード表示文字列。呼び出し元の表示を受け取り、切り替えに成功したときだけ
        /// 切り替え後のモード（ID012927：動作、ID012928：停止）に置き換わる。
        /// </summary>
        public string ChangedMode { get; set; }

        #endregion

        /// <summary>FrmChangeRunStop のインスタンスを初期化します。</summary>
        public FrmChangeRunStop()
        {
            InitializeComponent();
        }

        /// <summary>Load イベントを発生させます。</summary>
        /// <param name="sender">イベントを発生させたオブジェクトです。</param>
        /// <param name="e">イベントのデータを格納しているオブジェクトです。</param>
        private void FrmChangeRunStop_Load(object sender, EventArgs e)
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

            // 現在のモード（不明なら「-」）
            this.lblCurrentModeName.Text = string.IsNullOrEmpty(this.ChangedMode) ? C_STATUS_DEFAULT : this.ChangedMode;

            // Nothing is preselected; btnChange_Click asks for a choice. The focus starts on the
            // password box, since a radio button that takes the first focus checks itself.
            this.rdoRun.Checked = false;
            this.rdoStop.Checked = false;
            this.ActiveControl = this.txtPassword;

            // Password
            this.txtPassword.Text = string.Empty;
        }

        /// <summary>
        /// 「Change」ボタンクリック
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントのデータを格納しているオブジェクト</param>
        private void btnChange_Click(object sender, EventArgs e)
        {
            string password;
            string ipAddress = this.lblTerminalIP.Text;

            // モード選択のチェック
            if (!this.rdoRun.Checked && !this.rdoStop.Checked)
            {
                // メッセージ表示「RunかStopを選択してください」
                ClsAppMessage.ShowWarning(ApplicationMessage.ID022002);
                return;
            }

            // パスワードのチェック
            if (!this.txtPassword.checkPassword(ApplicationMessage.ID022001, out password))
            {
                return;
            }

            bool run = this.rdoRun.Checked;
            string modeName = run ? ApplicationMessage.ID012013 : ApplicationMessage.ID012014;

            // 「{0}に切り替えますか？」
            if (ClsAppMessage.Show(string.Format(ApplicationMessage.ID022003, modeName), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            // モード切り替え
            if (!changeRunStop(ipAddress, password, run))
            {
                // The dialog stays open with ChangedMode unchanged.
                return;
            }

            // 「{0}に切り替えました」
            ClsAppMessage.Show(string.Format(ApplicationMessage.ID022005, modeName));
            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 動作モード切り替え
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="password">パスワード</param>
        /// <param name="run">true：運転モード，false：運転停止モード</param>
        /// <returns>正常：true， 異常：false</returns>
        private bool changeRunStop(string ipAddress, string password, bool run)
        {
            bool isSuccess = false;
            string errorResult = string.Empty;
            // The unit protocol's mode byte is 0 for run and 1 for stop, the reverse of the Modbus
            // control mode register, which reads 1 for run.
            byte mode = run ? ClsHouseCom.C_RUN_MODE : ClsHouseCom.C_STOP_MODE;
            ClsHouseCom houseCom = new ClsHouseCom(ipAddress);

            using (ClsProcessDialog processDialog = new ClsProcessDialog())
            {
                // 「モード切り替え中・・・」表示
                processDialog.Show(this, ApplicationMessage.ID022004, false);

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

                try
                {
                    houseCom.ChangeMode(mode, password, ref errorResult);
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
                    processDialog.ShowErrorBox(ApplicationMessage.ID029901, ex);
                }
                finally
                {
                    // The connection and the dialog are closed on every outcome.
                    houseCom.CloseConnection();
                    processDialog.Close();
                }
            }

            if (isSuccess)
            {
                // The texts FrmControlMonitor shows for the control mode.
                this.ChangedMode = run ? ApplicationMessage.ID012927 : ApplicationMessage.ID012928;
                this.lblCurrentModeName.Text = this.ChangedMode;
            }
            return isSuccess;
        }
    }
}

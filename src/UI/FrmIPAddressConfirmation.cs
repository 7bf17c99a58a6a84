/*
 * Takes the first three octets of an IPv4 address, checks them, then scans hosts .1 to .254 of
 * that prefix on a background thread, trying a ClsModbusCom connection to each in turn and
 * stopping at the first success or when Cancel is pressed. Each attempt's OK or NG line is added
 * to the result list through Invoke, and a completion or warning message follows. The UI and the
 * worker share state through btnCancel.Enabled, which acts as the stop flag, and through
 * mThreading, which blocks closing while a scan runs.
 */
using SoltaRio.Controls;
using System;
using System.Threading;
using System.Windows.Forms;
using SoltaRio.Resource;
using SoltaRio.Util;
using Application = SoltaRio.Resource.Application;

#pragma warning restore SA1200

namespace SoltaRio.UI
{
    /// <summary>
    ///   IPアドレス確認
    /// </summary>
    public partial class FrmIPAddressConfirmation : Form
    {
        /// <summary>
        /// Octet positions (1 to 3) placed into the empty-field and out-of-range warning messages.
        /// </summary>
        private const int C_IP_ADDRESS_L = 1;
        private const int C_IP_ADDRESS_M = 2;
        private const int C_IP_ADDRESS_R = 3;
        private const string C_CONFIRMATION_OK = "OK";
        private const string C_CONFIRMATION_NG = "NG";
        private Thread mThread;
        /// <summary>
        /// Set to true when a scan starts and cleared as the worker's last step;
        /// MainForm_FormClosing reads it.
        /// </summary>
        private bool mThreading = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmIPAddressConfirmation()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// メイン画面ロード
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void FrmIPAddressConfirmation_Load(object sender, EventArgs e)
        {
            // Cancel stays disabled until a scan starts, because the worker treats a disabled
            // Cancel button as a stop request.
            btnCancel.Enabled = false;
            txtIPAddressL.Text = string.Empty;
            txtIPAddressM.Text = string.Empty;
            txtIPAddressR.Text = string.Empty;
        }

        /// <summary>
        /// 調査ボタンクリック
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void btnExamine_Click(object sender, EventArgs e)
        {
            // The empty check must come first: CheckIPAddressRange calls int.Parse on every box,
            // which throws on empty text.
            if (!CheckIPAddressNull())
            {
                return;
            }

            if (!CheckIPAddressRange())
            {
                return;
            }

            // コントロール操作制御
            btnExamine.Enabled = false;

            // リスト初期化
            ltResultsList.Items.Clear();

            // スレッド処理を開始する
            btnCancel.Enabled = true;
            // The scan runs off the UI thread so the form stays responsive while connections are
            // tried one after another.
            mThread = new Thread(new ThreadStart(ConnectionConfirm));
            mThread.Start();
            mThreading = true;
        }

        /// <summary>
        /// キャンセルボタンをクリック
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only disables the button; the worker sees this after its current attempt is logged,
            // so the scan ends one host later at most.
            btnCancel.Enabled = false;
        }

        /// <summary>
        /// 通信確認処理
        /// </summary>
        private void ConnectionConfirm()
        {
            string sIPAddress = txtIPAddressL.Text + "." + txtIPAddressM.Text + "." + txtIPAddressR.Text;
            string sEstablishIPAddress = string.Empty;
            string sResult = string.Empty;
            ClsModbusCom cModbusCom = null;
            bool bEstablish = false;

            // IPアドレスの末尾を 1～254 の順に確認する
            for (int i = 1; i <= 254; i++)
            {
                sEstablishIPAddress = sIPAddress + "." + i;

                try
                {
                    // 通信確立を試みる
                    cModbusCom = new ClsModbusCom(sEstablishIPAddress);
                    // A throw here marks the host NG and moves on; on success the break still runs
                    // the finally block, so the OK line is logged.
                    cModbusCom.EstablishConnection();
                    sResult = sEstablishIPAddress + " " + C_CONFIRMATION_OK;
                    bEstablish = true;
                    break;
                }
                catch
                {
                    // 通信確立できない場合、次のIPアドレスへ
                    sResult = sEstablishIPAddress + " " + C_CONFIRMATION_NG;
                }
                finally
                {
                    // Marshals the list update onto the UI thread. Selecting the new last item
                    // scrolls it into view, and resetting to -1 leaves nothing highlighted.
                    ltResultsList.Invoke(new Action<string>(p =>
                    {
                        ltResultsList.Items.Add(p);
                        ltResultsList.SelectedIndex = ltResultsList.Items.Count - 1;
                        ltResultsList.SelectedIndex = -1;
                    }), sResult);
                }

                // キャンセルボタンが押下された または 通信確立できた場合、調査処理を終了
                if (!btnCancel.Enabled || bEstablish)
                {
                    // Checked after the finally block, so the host that succeeded, or the last one
                    // tried before cancelling, always appears in the list.
                    break;
                }
            }

            // Cancel is disabled when the scan ends, whether it found a host, was cancelled or
            // tried all 254.
            btnCancel.Invoke(new Action<string>(p =>
            {
                btnCancel.Enabled = false;
            }), string.Empty);

            // Holds only the last instance created, which is the connected one when bEstablish is
            // true.
            if (cModbusCom != null)
            {
                cModbusCom.CloseConnection();
            }

            // A cancelled scan with no host found also leads to the warning branch.
            if (bEstablish)
            {
                // 完了メッセージを表示
                this.Invoke(new Action(() =>
                {
                    ClsAppMessage.Show(Application.ID022603);
                }));
            } 
            else
            {
                // 完了メッセージを表示
                this.Invoke(new Action(() =>
                {
                    ClsAppMessage.ShowWarning(Application.ID022604);
                }));
            }

            // コントロール操作制御
            btnExamine.Invoke(new Action<string>(p =>
            {
                btnExamine.Enabled = true;
            }), string.Empty);
            // Cleared last, after Examine is enabled again, so the form can then be closed.
            mThreading = false;
        }

        /// <summary>
        /// IPアドレステキストボックス Null チェック
        /// </summary>
        /// <returns>true:OK、false:NG</returns>
        private bool CheckIPAddressNull()
        {
            // Boxes are checked in L, M, R order and the method returns at the first blank one, so
            // only one warning is shown and focus moves to that box. Whitespace-only text counts
            // as blank.
            bool bCheckResult = true;
            string sMessage = string.Empty;

            if (string.IsNullOrWhiteSpace(txtIPAddressL.Text))
            {
                bCheckResult = false;
                ClsAppMessage.ShowWarning(string.Format(Application.ID022601, C_IP_ADDRESS_L));
                txtIPAddressL.Focus();
                return bCheckResult;
            }

            if (string.IsNullOrWhiteSpace(txtIPAddressM.Text))
            {
                bCheckResult = false;
                ClsAppMessage.ShowWarning(string.Format(Application.ID022601, C_IP_ADDRESS_M));
                txtIPAddressM.Focus();
                return bCheckResult;
            }

            if (string.IsNullOrWhiteSpace(txtIPAddressR.Text))
            {
                bCheckResult = false;
                ClsAppMessage.ShowWarning(string.Format(Application.ID022601, C_IP_ADDRESS_R));
                txtIPAddressR.Focus();
                return bCheckResult;
            }

            return bCheckResult;
        }

        /// <summary>
        /// IPアドレステキストボックス レンジチェック
        /// </summary>
        /// <returns>true:OK、false:NG</returns>
        private bool CheckIPAddressRange()
        {
            bool bCheckResult = true;
            string sMessage = string.Empty;
            // Only the upper bound is tested; '-' is stripped from the boxes, so a parsed value
            // can't be negative.
            int iMaximum = 255;

            // IPアドレスのレンジチェック
            int iDigit;
            // The InputLimit pattern allows at most three digits, so parsing cannot overflow.
            // Writing the value back normalises the text, for example "007" becomes "7", and a
            // value such as 300 is rejected.
            iDigit = int.Parse(txtIPAddressL.Text);
            txtIPAddressL.Text = iDigit.ToString();
            if (iDigit > iMaximum)
            {
                bCheckResult = false;
                ClsAppMessage.ShowWarning(string.Format(Application.ID022602, C_IP_ADDRESS_L));
                txtIPAddressL.Focus();
                txtIPAddressL.SelectAll();
                return bCheckResult;
            }

            iDigit = int.Parse(txtIPAddressM.Text);
            txtIPAddressM.Text = iDigit.ToString();
            if (iDigit > iMaximum)
            {
                bCheckResult = false;
                ClsAppMessage.ShowWarning(string.Format(Application.ID022602, C_IP_ADDRESS_M));
                txtIPAddressM.Focus();
                txtIPAddressM.SelectAll();
                return bCheckResult;
            }

            iDigit = int.Parse(txtIPAddressR.Text);
            txtIPAddressR.Text = iDigit.ToString();
            if (iDigit > iMaximum)
            {
                bCheckResult = false;
                ClsAppMessage.ShowWarning(string.Format(Application.ID022602, C_IP_ADDRESS_R));
                txtIPAddressR.Focus();
                txtIPAddressR.SelectAll();
                return bCheckResult;
            }

            return bCheckResult;
        }

        /// <summary>
        /// IPアドレステキストボックスキープレス
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void txtIPAddressLMR_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks a typed minus sign even though the box's input pattern would accept one.
            if (e.KeyChar == '-')
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// IPアドレステキストボックステキストチェンジ
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void txtIPAddressLMR_TextChanged(object sender, EventArgs e)
        {
            // Removes any '-' that reaches the text without a key press, so no sign reaches
            // int.Parse in CheckIPAddressRange.
            if (((ClsNumericLimitTextBox)sender).Text.IndexOf("-") >= 0)
            {
                ((ClsNumericLimitTextBox)sender).Text = ((ClsNumericLimitTextBox)sender).Text.Replace("-", "");
            }
        }

        /// <summary>
        /// メイン画面閉じるとき
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 処理中は閉じないようにする
            if (mThreading)
            {
                // Closing is refused while the worker runs, so its Invoke calls never target a
                // closed form.
                ClsAppMessage.ShowWarning(Application.ID022605);
                e.Cancel = true;
                return;
            }
        }
    }
}

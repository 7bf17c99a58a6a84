/*
 * Serves as a menu that opens each maintenance screen as a modal dialog owned by this form: event
 * log output, clock setting, password change, logging unit setting, IP address confirmation,
 * firmware version check and firmware update. Each handler creates its form in a using block, so
 * the form is disposed as soon as its dialog closes. On load, the firmware update button is
 * enabled only when the firmware file named in ClsConfig exists.
 */
using SoltaRio.Data;
using System;
using System.IO;
using System.Windows.Forms;

namespace SoltaRio.UI
{
    /// <summary>
    /// ハウスコム メンテナンス メニュー
    /// </summary>
    public partial class FrmMaintenanceMenu : Form
    {
        /// <summary>FrmMaintenanceMenu のインスタンスを初期化します。</summary>
        public FrmMaintenanceMenu()
        {
            InitializeComponent();
        }

        /// <summary>Load イベントを発生させます。</summary>
        /// <param name="sender">イベントを発生させたオブジェクトです。</param>
        /// <param name="e">イベントのデータを格納しているオブジェクトです。</param>
        private void FrmMaintenanceMenu_Load(object sender, EventArgs e)
        {
            this.initForm();
        }

        /// <summary>
        /// フォーム初期化
        /// </summary>
        private void initForm()
        {
            // The check runs once, on load. A firmware file added or removed while the menu is
            // open does not change the button until the menu is opened again.
            if (!File.Exists(ClsConfig.ClsFirmwareFile.FilePath))
            {
                btnFWUpdate.Enabled = false;
                return;
            }
            btnFWUpdate.Enabled = true;
        }

        /// <summary>
        /// 「イベントログ参照」ボタンクリック
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントのデータを格納しているオブジェクト</param>
        private void btnEventLogView_Click(object sender, EventArgs e)
        {
            // ShowDialog(this) blocks until the child closes and keeps it above the menu. A form
            // shown modally is not disposed when it closes, so the using block disposes it.
            using (FrmEventLogOutput frmEventLog = new FrmEventLogOutput())
            {
                frmEventLog.ShowDialog(this);
            }
        }

        /// <summary>
        /// 「時計設定」ボタンクリック
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントのデータを格納しているオブジェクト</param>
        private void btnClockSetting_Click(object sender, EventArgs e)
        {
            // Same pattern: the menu waits until the clock setting dialog closes, then disposes
            // it.
            using (FrmClockSetting frmClockSetting = new FrmClockSetting())
            {
                frmClockSetting.ShowDialog(this);
            }
        }

        /// <summary>
        /// 「パスワード」ボタンクリック
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントのデータを格納しているオブジェクト</param>
        private void btnPassword_Click(object sender, EventArgs e)
        {
            using (FrmPasswordChange frmPassword = new FrmPasswordChange())
            {
                frmPassword.ShowDialog(this);
            }
        }
        
        /// <summary>
        /// 「ロギングユニット」ボタンクリック
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントのデータを格納しているオブジェクト</param>
        private void btnLoggingUnit_Click(object sender, EventArgs e)
        {
            // Opens FrmLoggingUnitSetting, which targets the parent terminal taken from the global
            // terminal configuration.
            using (FrmLoggingUnitSetting frmLoggingUnit = new FrmLoggingUnitSetting())
            {
                frmLoggingUnit.ShowDialog(this);
            }
        }

        /// <summary>
        /// 「IPアドレス設定」ボタンクリック
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントのデータを格納しているオブジェクト</param>
        private void btnIPAddress_Click(object sender, EventArgs e)
        {
            // Opens the IP address screen modally; its result is not read.
            using (FrmIPAddressConfirmation frmIpAddressSetting = new FrmIPAddressConfirmation())
            {
                frmIpAddressSetting.ShowDialog(this);
            }
        }

        /// <summary>
        /// 「FWバージョン確認」ボタンクリック
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントのデータを格納しているオブジェクト</param>
        private void btnFWVersion_Click(object sender, EventArgs e)
        {
            // Opens the firmware version screen; its result is not used.
            using (FrmFwVersionConfirm frmFwVersionConfirm = new FrmFwVersionConfirm())
            {
                frmFwVersionConfirm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 「FWアップデート」ボタンクリック
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントのデータを格納しているオブジェクト</param>
        private void btnFWUpdate_Click(object sender, EventArgs e)
        {
            // This is reachable only when initForm found the firmware file. The file is not
            // checked again here, so it may have been removed since the menu loaded.
            using (FrmFirmwareUpdate frmFwUpdate = new FrmFirmwareUpdate())
            {
                frmFwUpdate.ShowDialog(this);
            }
        }
    }
}

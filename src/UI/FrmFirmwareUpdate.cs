/*
 * Lets the user pick a terminal, compare its running firmware version with the version stored in
 * the firmware update file, and send that file to it. The selected terminal's IP address is kept
 * in lblTerminalIP.Text and the file's version in txtUpdatedVer.Text, and both button handlers
 * read them from there. The version check opens a Modbus connection, reads three registers and
 * formats them as "NN.NN.NN". The update connects Modbus and houseCom, switches to stop mode,
 * reads and compares the old version, switches to setting mode and sends the file. It then
 * reconnects Modbus until a timeout and reads the new version.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using SoltaRio.Util;
using SoltaRio.Controls;
using SoltaRio.Data;
using SoltaRio.Resource;

namespace SoltaRio.UI
{
    /// <summary>
    /// ファームウェア更新
    /// </summary>
    public partial class FrmFirmwareUpdate : Form
    {
        #region 定数定義

        /// <summary>
        ///  ファームウェア更新バージョン位置
        /// </summary>
        private static int C_POS_FIRMWARE_FILE_VER = 7;

        /// <summary>
        ///  ファームウェア更新バージョン長さ
        /// </summary>
        private static int C_LEN_FIRMWARE_FILE_VER = 3;

        /// <summary>
        ///  ファームウェアバージョン
        /// </summary>
        private static int C_FW_VERSION = 701;
        
        /// <summary>
        ///  ファームウェアバージョンレジスタ数
        /// </summary>
        private static int C_FW_VERSION_REGISTER = 3;

        /// <summary>
        ///  バージョンセパレータ
        /// </summary>
        private static char C_VER_SEPERATOR = '.';

        ///  ファームウェア更新ウエイト時間
        private static int C_FW_UPDATE_WAIT = 3000;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public FrmFirmwareUpdate()
        {
            // Builds the controls and wires the Load, button and tree events, so initForm runs
            // before the form is first shown.
            InitializeComponent();
        }

        /// <summary>
        /// フォーム初期化が実行されるときに発生するイベントです。
        /// </summary>
        /// 
        /// <param name="sender">イベントハンドラの送信元</param>
        /// <param name="e">発生したイベントの情報を格納しているイベント引き数</param>
        private void FrmFirmwareUpdate_Load(object sender, EventArgs e)
        {
            // Load fires after every control exists, so initForm can reset their texts here.
            initForm();
        }

        #endregion

        #region 各種イベント処理

        /// <summary>
        /// フォームを初期処理します。
        /// </summary>
        private void initForm()
        {
            // コントロールの初期化
            lblTerminalIP.Text = string.Empty;
            // The current version stays blank until the version check button reads it from a
            // terminal.
            txtCurrentVer.Text = string.Empty;
            // readFWFileVer returns an empty string, after showing an error, when the update file
            // cannot be opened or is too short, so an empty box means there is no usable file.
            txtUpdatedVer.Text = readFWFileVer();
            txtPassword.Text = string.Empty;

            // Without a file version there is nothing to send or compare against, so the update
            // button stays disabled; this is evaluated only here, at load.
            if (string.IsNullOrEmpty(txtUpdatedVer.Text))
            {
                btnUpdate.Enabled = false;
            }
            else
            {
                btnUpdate.Enabled = true;
            }

            // Fills the tree; choosing a node there later raises SelectionChanged, which calls
            // SetControlDispState.
            tvTerminal.createTerminalList();
        }

        /// <summary>
        /// ファームウェア更新ファイルからバージョンを取得します。
        /// </summary>
        /// <returns>ファームウェア更新バージョン</returns>
        private string readFWFileVer()
        {
            // firmwareUpdateComm later sends the file at this same configured path, so the version
            // shown here describes the file that is actually transferred.
            string filePath = ClsConfig.ClsFirmwareFile.FilePath;

            // Stays empty on every failure path, and initForm tests for exactly that.
            string fwFileVer = string.Empty;

            try
            {
                // FileShare.ReadWrite lets the file open even while another process has it open
                // for writing.
                using (FileStream file = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // One byte per version part (major, minor, revision). C_POS_FIRMWARE_FILE_VER
                    // counts from 1, hence the minus one in Seek, so reading starts at byte offset
                    // 6.
                    byte[] buff = new byte[C_LEN_FIRMWARE_FILE_VER];

                    //ファームウェアバージョンの位置まで、ポインタを移動する
                    file.Seek(C_POS_FIRMWARE_FILE_VER - 1, SeekOrigin.Begin);

                     // Read may return fewer bytes than requested; a file shorter than 9 bytes
                     // yields fewer than 3, which is turned into an error.
                     if (file.Read(buff, 0, C_LEN_FIRMWARE_FILE_VER) >= C_LEN_FIRMWARE_FILE_VER)
                    {
                        // Each byte prints as at least two decimal digits. For example, bytes 1, 2
                        // and 10 give "01.02.10", while a byte above 99, such as 100, prints three
                        // digits.
                        fwFileVer = String.Format("{0:D2}.{1:D2}.{2:D2}", buff[0], buff[1], buff[2]);
                    }
                    else
                    {
                        // ファームウェア更新ファイルのバージョンが存在しない場合、エラー
                        throw new IOException();
                    }
                }
            }
            catch
            {
                // Catches the short-read IOException above as well as open failures such as a
                // missing file or denied access; the user sees one generic message and fwFileVer
                // is returned empty.
                ClsAppMessage.ShowError(Resource.Application.ID022801);
            }

            return fwFileVer;
        }

        /// <summary>
        /// ツリービュー折りたたみ操作前のイベントです。
        /// </summary>
        /// <param name="sender">イベントハンドラの送信元</param>
        /// <param name="e">発生したイベントの情報を格納しているイベント引き数</param>
        private void tvTerminal_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // Root nodes cannot collapse, so the terminals listed under them stay visible; child
            // nodes collapse normally.
            if (e.Node.Parent == null)
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// ツリービュー選択変化後のイベントです。
        /// </summary>
        /// <param name="selectedTerminal">選択された端末</param>
        void tvTerminal_SelectionChanged(ClsConfigData selectedTerminal)
        {
            // コントロールの状態を設定する。
            SetControlDispState();
        }

        /// <summary>
        /// コントロールの状態を設定する。
        /// </summary>
        private void SetControlDispState()
        {
            // The tree exposes the chosen terminal only by its OID, and the full configuration is
            // looked up in the global terminal list.
            int targetTermOID = tvTerminal.SelectedTerminalOID;

            ClsConfigData srcTerminal = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(targetTermOID);

            // Both buttons later connect to the address shown here.
            lblTerminalIP.Text = srcTerminal.Ethernet.IPAddress;
            // Clearing the version and the password stops values read or typed for the previously
            // selected terminal from being shown or sent to the new one.
            txtCurrentVer.Text = string.Empty;
            txtPassword.Text = string.Empty;
        }

        /// <summary>
        /// 「バージョン チェック」ボタンをクリックイベントです。
        /// </summary>
        /// <param name="sender">イベント ハンドラの送信元</param>
        /// <param name="e">発生したイベントの情報を格納しているイベント引き数</param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Cleared before the blocking read so the box shows nothing while the terminal is
            // queried; on failure getFWVersion returns an empty string, so the box stays blank.
            txtCurrentVer.Text = string.Empty;
            
            // The address comes from the label that SetControlDispState filled, not from the tree
            // directly.
            string ipAddress = lblTerminalIP.Text;
            txtCurrentVer.Text = getFWVersion(ipAddress);
        }

        /// <summary>
        /// ファームウェアのバージョンを取得します。
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <returns>ファームウェアのバージョン</returns>
        private string getFWVersion(string ipAddress)
        {
            // Returned unchanged (empty) when connecting or reading fails, and the caller displays
            // it as is.
            string fwVersion = string.Empty;

            // A new ClsModbusCom is created for each call and closed before the method returns, so
            // no connection outlives a single check.
            ClsModbusCom modbusCom = new ClsModbusCom(ipAddress);

            // The using block disposes the dialog; Close is called on each exit path before that.
            using (ClsProcessDialog processDialog = new ClsProcessDialog())
            {
                // プロセスダイアログの表示
                processDialog.Show(this, Resource.Application.ID022802, false);

                try
                {
                    // modbusCom接続
                    modbusCom.EstablishConnection();
                }
                catch (Exception ex)
                {
                    // Connection errors are reported in the dialog and not rethrown, and
                    // readFWVersionComm is skipped.
                    processDialog.ShowErrorBox(Resource.Application.ID029901, ex);
                    processDialog.Close();
                    return fwVersion;
                }

                try
                {
                    // The boolean result is ignored here; success shows only as a non-empty
                    // fwVersion.
                    readFWVersionComm(modbusCom, processDialog, out fwVersion);
                    
                }
                finally
                {
                    // Runs even when the read throws, so the Modbus connection and the dialog are
                    // released on every path.
                    modbusCom.CloseConnection();
                    processDialog.Close();
                }
            }
            // 読み込んだFWバージョンを返却する
            return fwVersion;
        }

        /// <summary>
        /// ファームウェアのバージョン通信を行います。
        /// </summary>
        /// <param name="modbusCom">modbus通信クラス</param>
        /// <param name="processDialog">プロセスダイアログ</param>
        /// <param name="fwVersion">FWバージョン</param>
        /// <returns>出力時のデータ</returns>
        private bool readFWVersionComm(ClsModbusCom modbusCom, ClsProcessDialog processDialog, out string fwVersion)
        {
            // ret carries RegisterRead's result; an error code or an exception leaves fwVersion
            // empty.
            bool ret = false;
            int startRegNumber,       // 開始レジスタ番号
                regLength;          // レジスタ数
            string errCode = string.Empty;
            byte[] readBytes = null;
            // An out parameter must be assigned on every path, including the early return on an
            // error code.
            fwVersion = string.Empty;

            try
            {
                startRegNumber = C_FW_VERSION;
                regLength = C_FW_VERSION_REGISTER;

                int parentID = ClsModbusData.ParentID_Modbus;
                // Reads C_FW_VERSION_REGISTER (3) consecutive registers starting at C_FW_VERSION.
                // errCode and readBytes are filled through ref, and a non-empty errCode counts as
                // failure below.
                ret = modbusCom.RegisterRead(parentID, startRegNumber, regLength, ref errCode, ref readBytes);

                //エラーメッセージが存在する場合、エラーメッセージを表示する
                if (!String.IsNullOrEmpty(errCode))
                {
                    // Reports the error code through the dialog and returns false with fwVersion
                    // still empty.
                    ClsModbusCom.GetErrorMessage(errCode, processDialog, true);
                    return false;
                }

                // バッファサイズが取得バッファ数以上であれば取得値をセットする
                if (readBytes[0] >= regLength * 2)
                {
                    // readBytes[0] is treated as the count of data bytes that follow, and three
                    // registers need at least 6. Data starts at index 1, with each register a
                    // big-endian 16-bit value.
                    int index = 1;

                    // Example: data bytes 00 01, 00 02 and 00 0A give 1, 2 and 10, which are
                    // formatted below as "01.02.10".
                    int fwVerMajor = ClsConvertUtil.toUint16(readBytes, index, ClsConvertUtil.Endian.Big);
                    index += 2;

                    int fwVerMinor = ClsConvertUtil.toUint16(readBytes, index, ClsConvertUtil.Endian.Big);
                    index += 2;

                    int fwVerRevision = ClsConvertUtil.toUint16(readBytes, index, ClsConvertUtil.Endian.Big);
                    index += 2;

                    // Uses the same "D2" layout as readFWFileVer, so compVersion can compare the
                    // two strings part by part and btnUpdate_Click can compare them whole.
                    fwVersion = String.Format("{0:D2}.{1:D2}.{2:D2}",fwVerMajor, fwVerMinor, fwVerRevision);
                }
            }
            catch(Exception ex)
            {
                // Any exception from the read or the decoding is reported and swallowed; ret keeps
                // whatever RegisterRead returned.
                processDialog.ShowErrorBox(Resource.Application.ID029901, ex);
            }

            return ret;
        }

        /// <summary>
        /// 「ファームウェア更新」ボタンをクリックイベントです。
        /// </summary>
        /// <param name="sender">イベント ハンドラの送信元</param>
        /// <param name="e">発生したイベントの情報を格納しているイベント引き数</param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // パスワード入力せずにファームウェア更新した場合
            String updatePassowrd;
            // checkPassword passes the entered password back through updatePassowrd; when it
            // returns false, the update never starts and no connection is opened.
            if (!txtPassword.checkPassword(Resource.Application.ID022809, out updatePassowrd))
            {
                return;
            }

            // The IP and the target version both come from the controls, so they reflect the last
            // tree selection and the file read at load.
            string ipAddress = lblTerminalIP.Text;

            string updatedVersion = txtUpdatedVer.Text;
            string oldVersion = string.Empty;
            string currentVersion = string.Empty;

            // ファームウェア更新
            if(!updateFirmware(ipAddress,updatePassowrd, updatedVersion, out oldVersion, out currentVersion))
            {
                // updateFirmware reports its errors through its own dialog, so a false result ends
                // this handler without another message.
                return;
            }

            // Success is confirmed by exact string equality between the file version and the
            // version read back after reconnecting, e.g. "01.02.10" against "01.02.10".
            if(updatedVersion==currentVersion)
            {
                // 更新完了
                ClsAppMessage.Show(string.Format(Resource.Application.ID022807, oldVersion, currentVersion));
            }
            else
            {
                // 処理終了時にバージョンが一致しません
                ClsAppMessage.ShowWarning(Resource.Application.ID022808);
            }
        }

        /// <summary>
        /// ファームウェア更新処理
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="password">パスワード</param>
        /// <param name="romVer">更新ファイルバージョン</param>
        /// <param name="oldVer">更新前FWバージョン</param>
        /// <param name="termVer">更新後FWバージョン</param>
        private bool updateFirmware(string ipAddress, string password, string romVer, out string oldVer, out string termVer)
        {
            // ret also serves as the flag the first finally block checks to decide whether to
            // close the dialog.
            bool ret = false;
            oldVer = string.Empty;
            termVer = string.Empty;

            // Two channels go to the same address: houseCom handles the mode changes and the file
            // transfer, and modbusCom handles the version reads.
            ClsModbusCom modbusCom = new ClsModbusCom(ipAddress);
            ClsHouseCom houseCom = new ClsHouseCom(ipAddress);

            using (ClsProcessDialog processDialog = new ClsProcessDialog())
            {
                // プロセスダイアログの表示
                processDialog.Show(this, Resource.Application.ID022803, false);

                // connectTCP closes Modbus itself if the houseCom connection fails, so only the
                // dialog needs closing here.
                try
                {
                    // Modbus接続と本体通信接続
                    connectTCP(houseCom, modbusCom);
                }
                catch (Exception ex)
                {
                    processDialog.ShowErrorBox(Resource.Application.ID029901, ex);
                    processDialog.Close();
                    return ret;
                }

                // Every early return inside this try still runs the finally below, which closes
                // both connections and, because ret is false, the dialog.
                try
                {
                    // 停止モードへの変更
                    if (!changeStopMode(houseCom, processDialog, password))
                    {
                        return ret;
                    }

                    // 更新前FWバージョン読み込み
                    readFWVersionComm(modbusCom, processDialog, out oldVer);

                    // An empty old version means the read failed; with nothing to compare, the
                    // update stops before setting mode is entered.
                    if (string.IsNullOrEmpty(oldVer))
                    {
                        return ret;
                    }

                    // 更新ファイルバージョンと更新前FWバージョンの比較処理
                    if(!compVersion(romVer, oldVer, processDialog))
                    {
                        termVer = oldVer;
                        return ret;
                    }

                    // 設定モードへの変更
                    if (!changeSettingMode(houseCom, processDialog, password))
                    {
                        return ret;
                    }

                    // ファームウェア更新通信
                    if (!firmwareUpdateComm(houseCom, processDialog, password))
                    {
                        return ret;
                    }

                    // Set only after the file transfer and its wait succeed, which keeps the
                    // dialog open through the reconnect phase.
                    ret = true;

                }
                finally
                {
                    // Both channels are closed even on success; the version read afterwards uses
                    // the fresh Modbus connection made by connectModbusWait.
                    houseCom.CloseConnection();
                    modbusCom.CloseConnection();
                    if(!ret)
                    {
                        processDialog.Close();
                    }                 
                }

                // 接続リトライ（接続成功かタイムアウトまで）
                ret = false;
                // ret was reset, so the second phase starts as a failure. connectModbusWait
                // retries until a connection succeeds or ClsConfig.FWUpTimeout seconds pass.
                if (!connectModbusWait(modbusCom))
                {
                    // The file has already been sent at this point; a reconnect timeout only skips
                    // reading back the new version and is shown as a warning.
                    processDialog.ShowWarningBox(Resource.Application.ID022806);
                    processDialog.Close();
                    return ret;
                }

                try
                {
                    // 更新後FWバージョン読み込み
                    string termVersion = string.Empty;
                    // Reads into a local so termVer stays empty unless a version is actually read.
                    readFWVersionComm(modbusCom, processDialog, out termVersion);

                    if (string.IsNullOrEmpty(termVersion))
                    {
                        return ret;
                    }

                    termVer = termVersion;

                    ret = true;
                }
                finally
                {
                    // Closes the connection opened by connectModbusWait, and closing the dialog
                    // ends both phases.
                    modbusCom.CloseConnection();
                    processDialog.Close();
                }                
            }

            return ret;
        }

        /// <summary>
        /// TCP接続処理
        /// </summary>
        /// <param name="houseCom">本体通信クラス</param>
        /// <param name="modbusCom">Modbus通信クラス</param>
        private void connectTCP(ClsHouseCom houseCom, ClsModbusCom modbusCom)
        {
            // まずModbus接続、次に本体通信接続
            try
            {
                // Modbus connects first, and its exceptions propagate to updateFirmware, which
                // reports them.
                modbusCom.EstablishConnection();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            try
            {
                houseCom.EstablishConnection();
            }
            catch (Exception ex)
            {
                // Undoes the Modbus connection before rethrowing, so a failure here leaves neither
                // channel open.
                modbusCom.CloseConnection();
                throw ex;
            }
        }

        /// <summary>
        /// 停止モード変更処理
        /// </summary>
        /// <param name="houseCom">本体通信クラス</param>
        /// <param name="processDialog">プロセスダイアログ</param>
        /// <param name="password">パスワード</param>
        private bool changeStopMode(ClsHouseCom houseCom, ClsProcessDialog processDialog, string password)
        {
            // 切替前の動作モードは-1(未設定)とする。
            int previousMode = -1;

            // 停止モードに変更する。
            ClsSwitchMode switchMode = new ClsSwitchMode(this, houseCom);
            // previousMode starts at -1, which means not set.
            return switchMode.SwitchMode(password, true, ref previousMode, processDialog);
        }

        /// <summary>
        /// 設定モード変更処理
        /// </summary>
        /// <param name="houseCom">本体通信クラス</param>
        /// <param name="processDialog">プロセスダイアログ</param>
        /// <param name="password">パスワード</param>
        private bool changeSettingMode(ClsHouseCom houseCom, ClsProcessDialog processDialog, string password)
        {
            // An error code and an exception both count as failure, and each is reported through
            // the dialog before false is returned.
            try
            {
                // 設定モードに変更する。
                string errCode = string.Empty;
                houseCom.ChangeToSettingMode(password, ref errCode);

                //エラーメッセージが存在する場合、エラーメッセージを表示する
                if (!String.IsNullOrEmpty(errCode))
                {
                    ClsHouseCom.GetErrorMessage(errCode, processDialog, true);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                processDialog.ShowErrorBox(Resource.Application.ID029901, ex);
                return false;
            }

        }

        /// <summary>
        /// 更新ファイルバージョンと更新前FWバージョンを比較を行います。
        /// </summary>
        /// <param name="updatedVersion">更新ファイルバージョン</param>
        /// <param name="termVersion">更新前FWバージョン</param>
        /// <param name="processDialog">プロセスダイアログ</param>
        private bool compVersion(string updatedVersion, string termVersion, ClsProcessDialog processDialog)
        {
            // Both strings are expected in the "NN.NN.NN" form the readers produce; for example,
            // "01.02.10" splits into "01", "02" and "10".
            string[] updatedVerArray = updatedVersion.Split(C_VER_SEPERATOR);
            string[] termVerArray = termVersion.Split(C_VER_SEPERATOR);

            // Parts are compared left to right, and the first part that differs decides. File
            // "01.02.03" against terminal "01.03.00" ties on the first part, then 2 < 3 triggers
            // the downgrade question. File "01.02.05" against "01.02.03" returns true at the third
            // part.
            for(int iCnt=0;iCnt<updatedVerArray.Length;iCnt++)
            {
                int updated, term;
                // A part that does not parse as a number counts as 0.
                int.TryParse(updatedVerArray[iCnt], out updated);
                int.TryParse(termVerArray[iCnt], out term);

                if(updated<term)
                {
                    // A downgrade needs confirmation, and the default button is No (Button2), so
                    // pressing Enter cancels it.
                    if (processDialog.ShowMessageBox(Resource.Application.ID022805, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if(updated != term)
                {
                    // Any part that is newer means an upgrade, which proceeds without asking.
                    return true;
                }
            }
            // バージョンが同一の場合
            processDialog.ShowMessageBox(Resource.Application.ID022804, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Equal versions show an information message and return false, which stops
            // updateFirmware.
            return false;
        }

        /// <summary>
        /// ファームウェア更新通信を行います。
        /// </summary>
        /// <param name="houseCom">本体通信クラス</param>
        /// <param name="processDialog">プロセスダイアログ</param>
        /// <param name="password">パスワード</param>
        private bool firmwareUpdateComm(ClsHouseCom houseCom, ClsProcessDialog processDialog, string password)
        {
            // Stays false if an exception is thrown, so the caller aborts.
            bool ret = false;

            // 読込結果のエラー情報
            string errCode = string.Empty;

            // ファームウェア更新ファイルのパス
            string fwPath = ClsConfig.ClsFirmwareFile.FilePath;

            try
            {
                // The call's own boolean is overwritten below; the outcome that counts is an empty
                // errCode with no exception.
                ret = houseCom.FirmwareUpdate(fwPath, password, ref errCode);

                //エラーメッセージが存在する場合、エラーメッセージを表示する
                if (!String.IsNullOrEmpty(errCode))
                {
                    ClsHouseCom.GetErrorMessage(errCode, processDialog, true);
                    return false;
                }

                // 更新後、一定時間待機する
                Thread.Sleep(C_FW_UPDATE_WAIT);
                // Reached only after the C_FW_UPDATE_WAIT pause of 3000 ms above, which blocks the
                // calling thread; reconnect attempts begin after it.
                ret = true;
            }
            catch (Exception ex)
            {
                // Reports the exception, and ret is returned with its last value.
                processDialog.ShowErrorBox(Resource.Application.ID029901, ex);
            }
            return ret;
        }

        /// <summary>
        /// 端子台への再接続処理
        /// </summary>
        /// <param name="modbusCom">Modbus通信クラス</param>
        private bool connectModbusWait(ClsModbusCom modbusCom)
        {
            // The loop below ends either with ret true or by returning false once connectModbus
            // throws.
            bool ret = false;

            // The timeout is measured from this instant, not from each attempt, so slow attempts
            // use up the same budget.
            DateTime startTime = DateTime.Now;

            //タイムアウト値
            int timeout = ClsConfig.FWUpTimeout;

            // 成功した場合もしくは想定タイムアウト値を越えた場合で評価
            while (!ret)
            {
                // 接続処理
                try
                {
                    // A failed attempt before the timeout returns false, and the loop retries at
                    // once without pausing. With a timeout of 60, failures at 10 s and 59 s retry,
                    // while a failure at 61 s throws and ends the wait with false.
                    ret = connectModbus(modbusCom, startTime, timeout);
                }
                catch
                {
                    // タイムアウトした場合、失敗する。
                    return false;
                }
            }

            // 成功した場合
            return ret;
        }

        /// <summary>
        /// Modbus接続処理
        /// </summary>
        /// <param name="modbusCom">Modbus通信クラス</param>
        /// <param name="startTime">接続開始時間</param>
        /// <param name="timeout">タイムアウト時間</param>
        private bool connectModbus(ClsModbusCom modbusCom, DateTime startTime, int timeout)
        {
            // True only if EstablishConnection returns without throwing.
            bool ret = false;

            try
            {
                // modbusCom接続
                modbusCom.EstablishConnection();

                ret = true;
            }
            catch (Exception ex)
            {
                //　接続失敗
                TimeSpan elapsedTime = DateTime.Now - startTime;
                // The comparison is in seconds, so FWUpTimeout is a count of seconds. A failure
                // before the timeout is swallowed and reported as false, and a later one is
                // rethrown to end the wait.
                if (elapsedTime.TotalSeconds > timeout)
                {
                    throw ex;
                }
            }

            return ret;
        }

        #endregion
    }
}

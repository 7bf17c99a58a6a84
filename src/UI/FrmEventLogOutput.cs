/*
 * Exports the event log of the parent terminal to a chosen folder. Load shows the parent
 * terminal's IP address and resets the inputs. The output button checks the folder and password,
 * picks a latest-10 or full read from the radio buttons and passes them to readEvent. readEvent
 * connects with ClsHouseCom, reads through readEventComm, closes the connection and writes the
 * file with ClsEventLog, all under one progress dialog. For a full read, readEventComm switches
 * the terminal into setting mode and releases it, and readEvent then restores the mode it was in
 * before.
 */
using System;
using System.Windows.Forms;

using SoltaRio.Data;
using SoltaRio.Util;

namespace SoltaRio.UI
{
    public partial class FrmEventLogOutput : Form
    {
        #region "コンストラクタ"

        public FrmEventLogOutput()
        {
            InitializeComponent();

        }

        #endregion



        #region "イベント処理"

        private void FrmEventLogOutput_Load(object sender, EventArgs e)
        {
            initForm();
        }

        private void initForm()
        {
            ClsConfigData parentData = ClsProgram.gFmlManager.TerminalConfig.ParentTerminal;
            // This label's text is the address btnOutput_Click connects to.
            lblTerminalIP.Text = parentData.Ethernet.IPAddress;

            // The latest-10 read is the default; it does not switch modes.
            rdb10Latest.Checked = true;

            txtSaveFolder.Text = string.Empty;
            txtPassword.Text = string.Empty;
        }

        private void btnSaveDialog_Click(object sender, EventArgs e)
        {
            string folderPath = ClsSelectFolderDlg.SelectFolderDialog(
                                                this,
                                                Resource.Application.ID032201,
                                                true,
                                                txtSaveFolder.Text);

            // An empty result keeps the previously chosen folder.
            if (!String.IsNullOrEmpty(folderPath))
            {
                txtSaveFolder.Text = folderPath;
            }
        }

        private void btnOutput_Click(object sender, EventArgs e)
        {
            string terminalIp = lblTerminalIP.Text;

            string outFolder;
            string password;

            if (!checkParameter(out outFolder, out password))
            {
                return;
            }

            ClsHouseCom.E_EVENTLOG eventPos;
            if (rdb10Latest.Checked)
            {
                //直前10件のイベントログファイル出力
                eventPos = ClsHouseCom.E_EVENTLOG.Part;
            }
            else
            {
                //全イベントログファイル出力
                eventPos = ClsHouseCom.E_EVENTLOG.All;
            }
            
            readEvent(eventPos, outFolder, terminalIp, password);
        }

        #endregion



        #region メソッド

        private bool checkParameter(out string outfolder, out string password)
        {
            // Both outs are set first so every return path leaves them assigned, empty on failure.
            outfolder = string.Empty;
            password = string.Empty;

            //ファイル出力場所
            string checkString = txtSaveFolder.Text;
            if (string.IsNullOrEmpty(checkString))
            {
                //ファイル出力場所が選択されていません。
                ClsAppMessage.ShowWarning(Resource.Application.ID022201);
                btnSaveDialog.Focus();
                return false;
            }
            outfolder = checkString;

            //パスワード
            string checkPassword;
            // checkPassword receives ID022202 and returns false when the password check fails.
            if (!txtPassword.checkPassword(Resource.Application.ID022202,out checkPassword))
            {
                return false;
            }
            password = checkPassword;
           
            return true;
        }

        private bool readEvent( ClsHouseCom.E_EVENTLOG eventPos, 
                                string outfolder,
                                string ipAddress,
                                string password)
        {
            int eventLogCount = 0;
            byte[] eventLogData = null;
            int modeBefore = 0;
            // Taken once before connecting and passed to the file output, so the output gets the
            // time this call began.
            DateTime now = DateTime.Now;

            ClsHouseCom houseCom = new ClsHouseCom(ipAddress);
            bool ret;

            using (ClsProcessDialog pd = new ClsProcessDialog())
            {
                pd.Show(this, Resource.Application.ID022203, false);

                //通信開始
                try
                {
                    // If connecting fails, the error is shown in the progress dialog and nothing
                    // is read or written.
                    houseCom.EstablishConnection();
                }
                catch (Exception ex)
                {
                    pd.ShowErrorBox(Resource.Application.ID029901, ex);
                    pd.Close();

                    return false;
                }

                //イベントログ読み込み
                if (eventPos == ClsHouseCom.E_EVENTLOG.All)
                {
                    ret = readEventComm(houseCom, pd, password, eventPos, out eventLogCount,out eventLogData, out modeBefore);
                }
                else
                {
                    ret = readEventComm(houseCom, pd, password, eventPos, out eventLogCount,out eventLogData, out modeBefore);
                }

                //通信解放
                houseCom.CloseConnection();

                // A failed read writes no file; the connection is already closed by this point.
                if (!ret)
                {
                    pd.Close();
                    return false;
                }

                ClsEventLog eventLog = new ClsEventLog();
                // The output method follows the read: full data goes to outputAllEventLogFile,
                // latest-10 data to outputPartEventLogFile.
                if (eventPos == ClsHouseCom.E_EVENTLOG.All)
                {
                    ret = eventLog.outputAllEventLogFile(outfolder, now, eventLogCount, eventLogData,pd);
                }
                else
                {
                    ret = eventLog.outputPartEventLogFile(outfolder, now, eventLogCount, eventLogData, pd);
                }

                pd.Close();
                // Only a successful output shows the completion message.
                if (ret)
                {
                    //ファイル出力が完了しました。
                    ClsAppMessage.Show(Resource.Application.ID022205);
                }
            }

            // This point is reached once reading succeeded, whether or not the file output did. The
            // mode saved in modeBefore is restored after the progress dialog has been disposed.
            if (eventPos == ClsHouseCom.E_EVENTLOG.All)
            {
                //動作モード最終動作に復帰する。
                ClsSwitchMode switchMode = new ClsSwitchMode(this,houseCom);
                // modeBefore comes from readEventComm's switch into setting mode.
                switchMode.SwitchRunMode(password,modeBefore);
            }

            return ret;
        }

        private bool readEventComm( ClsHouseCom houseCom, 
                                    ClsProcessDialog processDialog,
                                    string password,
                                    ClsHouseCom.E_EVENTLOG eventPos, 
                                    out int eventLogCount,
                                    out byte[] eventLogData,
                                    out int modeBefore)
        {
            bool ret = false;
            // Stays -1 for a latest-10 read, since only the full read passes it to SwitchMode.
            modeBefore = -1;
            ClsSwitchMode switchMode = null;
            string error = string.Empty;
            eventLogCount = 0;
            eventLogData = null;

            //最初にすべてのイベントログを読む場合だけ
            //動作モードを設定モードへ切り替える
            if (eventPos == ClsHouseCom.E_EVENTLOG.All)
            {
                switchMode = new ClsSwitchMode(this,houseCom);
                // If the switch fails, nothing is read and no release is attempted, because the
                // try block is not yet entered.
                if (!switchMode.SwitchMode(password, false, ref modeBefore, processDialog))
                {
                    return false;
                }
            }

            try
            {
                ret = houseCom.ReadEvent(password, eventPos, ref error, ref eventLogCount, ref eventLogData);
                // A non-empty error string counts as failure even when ReadEvent returned true;
                // the finally block still releases setting mode.
                if (!string.IsNullOrEmpty(error))
                {
                    ClsHouseCom.GetErrorMessage(error, processDialog, true);
                    return false;
                }

                ret = true;
            }
            catch (Exception ex)
            {
                // ret is still false here when ReadEvent threw, so the method reports failure.
                processDialog.ShowErrorBox(Resource.Application.ID029901, ex);
            }
            finally
            {
                // Setting mode is released whether the read succeeded, failed or threw; a failed
                // release turns a successful read into failure.
                if (eventPos == ClsHouseCom.E_EVENTLOG.All)
                {
                    if(!switchMode.ReleaseSettingMode(password, processDialog))
                    {
                        ret = false;
                    }
                }
            }

            return ret;
        }

        #endregion

       
    }
}

/*
 * Downloads the terminal, network and contact-output setting files from the parent terminal whose
 * IP address is shown on the form, stages them in the system temp folder, parses them, copies them
 * into the selected family folder and reloads them into the program's manager. The click handler
 * drives the sequence: password check, connect, switch into setting mode, download, release
 * setting mode, parse, copy, reload, then disconnect and return the terminal to its earlier mode.
 * Each step method reports its own failure through the progress dialog and returns false, so the
 * handler just stops. The steps hand data to each other only through temp files that share the
 * configuration file names.
 */
using System;
using System.Windows.Forms;
using SoltaRio.Data;
using System.IO;
using SoltaRio.Resource;
using SoltaRio.Util.ClsException;
using SoltaRio.Util;
using SoltaRio.Properties;

namespace SoltaRio.UI
{
    /// <summary>
    /// 設定の読込画面
    /// </summary>
    public partial class FrmReadSetting : Form
    {
        #region フォーム
        /// <summary>
        /// 前回の設定
        /// </summary>
        ClsConfigData data = null;
        /// <summary>
        /// 読み込んだ設定
        /// </summary>
        ClsSettingData settingData = null;

        /// <summary>
        /// ファイルの設定を読み込むフォーム初期化処理。
        /// </summary>
        public FrmReadSetting()
        {
            InitializeComponent();

        }

        /// <summary>
        /// フォームが表示される直前に発生するイベント。
        /// </summary>
        private void FrmReadSetting_Load(object sender, EventArgs e)
        {
            // 親端末の設定を取得する
            data = ClsProgram.gFmlManager.TerminalConfig.ParentTerminal;

            // The click handler reads this label back as the connection target, so the address
            // shown is the one used.
            lblIPAddress.Text = data.Ethernet.IPAddress;
        }

        /// <summary>
        /// 読み込みボタンをクリックしたとき
        /// </summary>
        private void btnReadSettings_Click(object sender, EventArgs e)
        {
            #region 前準備
            //IP address
            string ipAddress = lblIPAddress.Text;

            // Password
            string pw = this.txtPassword.Text;

            // SwitchMode fills this through ref with the mode the terminal was in. After a
            // successful read it is passed to SwitchRunMode to restore that mode; it stays -1 if
            // switching never completes.
            int previousMode = -1;
            // Tells the outer catch whether the inner finally has already closed the progress
            // dialog, which decides where an error is displayed.
            bool isClosed = false;

            // An empty password stops here before any connection is made; CheckPassWord has
            // already shown the warning and focused the box.
            if (!CheckPassWord()) return;
            #endregion

            // ホームコミュニケーションクラスのインスタンス生成
            ClsHouseCom clsHouseCom = new ClsHouseCom(ipAddress);
            // Both this object and the download steps use the same connection object, so they all
            // talk over the one connection opened below.
            ClsSwitchMode clsSwitch = new ClsSwitchMode(this, clsHouseCom);

            // The using block disposes the dialog when the handler leaves, including on the early
            // returns inside.
            using (ClsProcessDialog clsProgressForm = new ClsProcessDialog())
                
            {

                try
                {
                    // The dialog stays open through all step methods, which show their errors
                    // inside it.
                    clsProgressForm.Show(this, Resource.Application.ID021301, false);

                    // Establish connection
                    clsHouseCom.EstablishConnection();

                    // EstablishConnection sits outside this inner try. An exception from it skips
                    // the finally and reaches the outer catch with isClosed still false.
                    try
                    {
                        // SWITCH
                        if (!clsSwitch.SwitchMode(pw, false, ref previousMode, clsProgressForm))
                        {
                            // Every early return below still runs the finally, which closes the
                            // connection and dialog, but skips the success message and
                            // SwitchRunMode.
                            return;
                        }

                        if (!GetSettingData(clsHouseCom, pw, clsProgressForm))
                        {                            
                            // The download failed after the terminal entered setting mode, so
                            // setting mode is released before leaving; the result of that release
                            // is not checked.
                            clsSwitch.ReleaseSettingMode(pw, clsProgressForm);
                            return;
                        }

                        // 一時的にStanbyModeを解除する
                        if (!clsSwitch.ReleaseSettingMode(pw, clsProgressForm))
                        {
                            return;
                        }                        

                        // The next three steps work only on local files: parse the temp copies,
                        // copy them into the family folder, then reload them through the manager.
                        if (!ReadSettingData(pw, clsProgressForm))
                        {
                            return;
                        }

                        if (!ReadSettingDataCopy(pw, clsProgressForm))
                        {
                            return;
                        }

                        if (!ReadAllFiles(clsProgressForm)) 
                        {
                            return;
                        }
                    }
                    finally
                    {                        
                        // ホームコミュニケーションの切断処理
                        clsHouseCom.CloseConnection();                        
                        clsProgressForm.Close();
                        isClosed = true;
                    }

                    // Reached only when every step succeeded. The dialog is already closed, so the
                    // message goes through ClsAppMessage, and then the terminal is switched back
                    // to previousMode.
                    ClsAppMessage.Show(Resource.Application.ID021309);
                    clsSwitch.SwitchRunMode(pw, previousMode);
                }
                catch (Exception ex)
                {
                    // An exception from the success message or SwitchRunMode finds the dialog
                    // closed and gets a standalone error box. Earlier exceptions use the
                    // still-open dialog, which is then closed.
                    if (isClosed)
                    {
                        ClsAppMessage.ShowError(Resource.Application.ID029901, ex);
                    }
                    else
                    {
                        clsProgressForm.ShowErrorBox(Resource.Application.ID029901, ex);
                        clsProgressForm.Close();
                    }                    
                }
            }
        }

        /// <summary>
        /// 一時フォルダの設定ファイルを選択中のフォルダにコピーする
        /// </summary>        
        private bool ReadSettingDataCopy(string password, ClsProcessDialog dialog)
        {            
            bool returnValue = true;

            // 設定ファイルだけを読む
            // TeminalConfig
            string TempPath = System.IO.Path.GetTempPath();
            
            try
            {
                // The files are copied in a fixed order, and the first failure ends the method
                // with that file's message. An earlier file may therefore already be overwritten
                // in the family folder while later ones are not.
                DownloadTempCopy(ClsConfig.ClsTerminalConfigFile.C_FILE_NAME);
            }
            catch (Exception ex)
            {
                dialog.ShowErrorBox(Resource.Application.ID021302, ex);
                return false;
            }

            try
            {
                DownloadTempCopy(ClsConfig.ClsNetworkConfigFile.C_FILE_NAME);
            }
            catch (Exception ex)
            {
                dialog.ShowErrorBox(Resource.Application.ID021303, ex);
                return false;
            }

            try
            {
                DownloadTempCopy(ClsConfig.ClsContactOutputConfigFile.C_FILE_NAME);
            }
            catch (Exception ex)
            {
                dialog.ShowErrorBox(Resource.Application.ID021304, ex);
                return false;
            }

            return returnValue;
        }

        /// <summary>
        /// Emu4Kエミュレーションのフォルダにコピーする
        /// </summary>       
        private void DownloadTempCopy(string fileName)
        {

            // Source and target use the same file name, so the temp copy written by DownloadTemp
            // overwrites any file of that name in the selected family folder.
            string TargetPath = System.IO.Path.Combine(ClsProgram.gFmlManager.SelectedFamilyDirPath, fileName);
            System.IO.File.Copy(System.IO.Path.Combine(System.IO.Path.GetTempPath(), fileName), TargetPath, true);


        }

        /// <summary>
        /// 一時フォルダに書き込む
        /// </summary>       
        private void DownloadTemp(string tempFileName, byte[] byteData)
        {
            string tempPath = System.IO.Path.GetTempPath();
            // If byteData is null, the MemoryStream constructor throws. GetSettingData catches
            // this and reports it as a save error for that file.
            using (MemoryStream ms = new MemoryStream(byteData))
            {
                // FileMode.Create makes a new file or truncates an existing one, so a temp file
                // left from a previous read is replaced.
                FileStream fileStream = new FileStream(System.IO.Path.Combine(tempPath, tempFileName), FileMode.Create);
                // Write the memory stream into the created file
                ms.WriteTo(fileStream);

                ms.Close();
                fileStream.Close();
            }
        }

        /// <summary>
        /// ファイルを読み込む
        /// </summary>       
        private void ReadeDownloadTemp(FileTypeEnum mode, string tempFileName)
        {
            // TempFolderPath
            string filePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), tempFileName);
           
            // settingData must already exist, and ReadSettingData creates it. A mode other than
            // the three handled here reads nothing.
            if (mode == FileTypeEnum.Terminal)
            {                
                // 設定データ
                settingData.ReadTerminalConfig(filePath);
            }
            else if (mode == FileTypeEnum.Network)
            {
                settingData.ReadNetworkConfig(filePath);
            }
            else if (mode == FileTypeEnum.Control)
            {               
                settingData.ReadContactOutputConfig(filePath);
            }
        }
        /// <summary>
        /// 全ての設定ファイルを読み込む
        /// </summary>
        /// <returns></returns>
        private bool ReadAllFiles(ClsProcessDialog dialog)
        {
            bool retValue = true;
           
            try
            {
                // Reloads configuration from the files just copied into the family folder. Only
                // the three exception types below are caught; any other exception goes to the
                // click handler's outer catch.
                ClsProgram.gFmlManager.ReadTerminalConfig_All();
            }
            catch (ClsTerminalException ex)
            {
                dialog.ShowErrorBox(Resource.Application.ID021305, ex);
                retValue = false;
            }
            catch (ClsNetworkException ex)
            {
                dialog.ShowErrorBox(Resource.Application.ID021306, ex);
                retValue = false;
            }
            catch (ClsContactOutputException ex)
            {
                dialog.ShowErrorBox(Resource.Application.ID021307, ex);
                retValue = false;
            }

            return retValue;
        }

        /// <summary>
        /// 一時フォルダの設定ファイルを読む
        /// </summary>        
        private bool ReadSettingData(string password, ClsProcessDialog dialog)
        {
            bool returnValue = true;

            // 設定ファイルだけを読む
            // TeminalConfig
            settingData = new ClsSettingData();
            // settingData has just been replaced with a new instance, so every read starts empty.
            // The terminal file is parsed first, and a failure stops before the network and
            // contact-output files are read.
            try
            {
                ReadeDownloadTemp(FileTypeEnum.Terminal, ClsConfig.ClsTerminalConfigFile.C_FILE_NAME);
            }
            catch (Exception ex)
            {
                dialog.ShowErrorBox(Resource.Application.ID021305, ex);
                return false;
            }

            try
            {
                ReadeDownloadTemp(FileTypeEnum.Network, ClsConfig.ClsNetworkConfigFile.C_FILE_NAME);
            }
            catch (Exception ex)
            {                
                dialog.ShowErrorBox(Resource.Application.ID021306, ex);
                return false;
            }

            try
            {
                ReadeDownloadTemp(FileTypeEnum.Control, ClsConfig.ClsContactOutputConfigFile.C_FILE_NAME);
            }
            catch (Exception ex)
            {
                dialog.ShowErrorBox(Resource.Application.ID021307, ex);
                return false;
            }

            return returnValue;
        }

        /// <summary>
        /// 設定ファイルを取得する
        /// </summary>
        /// <param name="clsHouseCom"></param>
        /// <param name="password"></param>
        /// <param name="clsProcessDialog"></param>
        /// <returns></returns>
        private bool GetSettingData(ClsHouseCom clsHouseCom, string password, ClsProcessDialog clsProcessDialog)
        {
            bool returnValue = true;
            // SettingFileDownload fills each buffer through ref.
            byte[] file1byteData = null;
            byte[] file2byteData = null;
            byte[] file3byteData = null;

            // SettingFileDownload reports failure by setting err instead of throwing. err is never
            // cleared between calls, but any non-empty value already ends the method, so a stale
            // value cannot carry over.
            string err = string.Empty;


            // Terminal
            clsHouseCom.SettingFileDownload(0, ref file1byteData, password, ref err);
           
            // Index 0 is the terminal file, 1 the network file and 2 the contact-output file,
            // matching the name each buffer is saved under.
            if (!string.IsNullOrEmpty(err))
            {
                // GetErrorMessage shows the device error through the progress dialog. Returning
                // false here makes the click handler release setting mode.
                ClsHouseCom.GetErrorMessage(err, clsProcessDialog, true);

                return false;
            }

            try
            {
                DownloadTemp(ClsConfig.ClsTerminalConfigFile.C_FILE_NAME, file1byteData);
            }
            catch (Exception ex)
            {
                clsProcessDialog.ShowErrorBox(Resource.Application.ID021305, ex);
                return false;
            }

            // Network
            clsHouseCom.SettingFileDownload(1, ref file2byteData, password, ref err);
            
            if (!string.IsNullOrEmpty(err))
            {
                ClsHouseCom.GetErrorMessage(err, clsProcessDialog, true);
                return false;
            }

            try
            {
                DownloadTemp(ClsConfig.ClsNetworkConfigFile.C_FILE_NAME, file2byteData);
            }
            catch (Exception ex)
            {
                clsProcessDialog.ShowErrorBox(Resource.Application.ID021306, ex);
                return false;
            }

            // Control
            clsHouseCom.SettingFileDownload(2, ref file3byteData, password, ref err);
            
            if (!string.IsNullOrEmpty(err))
            {
                ClsHouseCom.GetErrorMessage(err, clsProcessDialog, true);

                return false;
            }

            try
            {
                DownloadTemp(ClsConfig.ClsContactOutputConfigFile.C_FILE_NAME, file3byteData);
            }
            catch (Exception ex)
            {
                clsProcessDialog.ShowErrorBox(Resource.Application.ID021307, ex);
                return false;
            }

            return returnValue;
        }

        #region 入力値チェック
        /// <summary>
        /// Check password
        /// </summary>
        private bool CheckPassWord()
        {
            bool returnValue = true;
            //Check empty
            if (string.IsNullOrEmpty(this.txtPassword.Text))
            {
                returnValue = false;

                // The warning goes through ClsAppMessage because this check runs before the
                // progress dialog exists.
                ClsAppMessage.ShowWarning(Resource.Application.ID021308);
                this.txtPassword.Focus();
            }

            return returnValue;
        }

        #endregion
        #endregion

    }
}

using System;
using System.Windows.Forms;

namespace SoltaRio.Util
{
    /// <summary>
    /// 動作モード切替クラス
    /// Takes the unit out of run mode for a job and puts it back afterwards. A job calls
    /// SwitchMode on its open connection, does its work, calls ReleaseSettingMode, closes the
    /// connection, and last calls SwitchRunMode with the mode SwitchMode reported. Device
    /// errors are shown through ClsHouseCom.GetErrorMessage and communication errors as
    /// ID029901 (SwitchRunMode: see there); each method then returns false.
    /// </summary>
    internal class ClsSwitchMode
    {
        /// <summary>The form the job runs from; it shows the wait cursor in SwitchRunMode.</summary>
        private Form mOwner;

        /// <summary>通信クラス</summary>
        private ClsHouseCom mHouseCom;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner">呼び出し元画面</param>
        /// <param name="houseCom">通信クラス</param>
        public ClsSwitchMode(Form owner, ClsHouseCom houseCom)
        {
            mOwner = owner;
            mHouseCom = houseCom;
        }

        /// <summary>
        /// Reads the unit's mode into previousMode (the raw mode byte, e.g.
        /// ClsHouseCom.C_RUN_MODE), stops the unit and, unless stopOnly, enters setting mode. The
        /// connection must be open. previousMode keeps its value when the mode cannot be read.
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <param name="stopOnly">true：停止のみ、false：停止後に設定モードへ</param>
        /// <param name="previousMode">切替前の動作モード(Out)</param>
        /// <param name="dialog">処理中ダイアログ</param>
        /// <returns>正常：true， 異常：false</returns>
        public bool SwitchMode(string password, bool stopOnly, ref int previousMode, ClsProcessDialog dialog)
        {
            string errorCode = string.Empty;
            try
            {
                byte[] modeData = null;
                mHouseCom.ReadMode(password, ref errorCode, ref modeData);
                if (!string.IsNullOrEmpty(errorCode))
                {
                    ClsHouseCom.GetErrorMessage(errorCode, dialog, true);
                    return false;
                }
                // The reply's data is the one mode byte.
                if (modeData == null || modeData.Length == 0)
                {
                    showError(dialog, Resource.Application.ID029916, null);
                    return false;
                }
                previousMode = modeData[0];

                mHouseCom.ChangeMode(ClsHouseCom.C_STOP_MODE, password, ref errorCode);
                if (!string.IsNullOrEmpty(errorCode))
                {
                    ClsHouseCom.GetErrorMessage(errorCode, dialog, true);
                    return false;
                }

                if (!stopOnly)
                {
                    mHouseCom.ChangeToSettingMode(password, ref errorCode);
                    if (!string.IsNullOrEmpty(errorCode))
                    {
                        ClsHouseCom.GetErrorMessage(errorCode, dialog, true);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                showError(dialog, Resource.Application.ID029901, ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Leaves setting mode on the open connection. The unit stays stopped.
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <param name="dialog">処理中ダイアログ</param>
        /// <returns>正常：true， 異常：false</returns>
        public bool ReleaseSettingMode(string password, ClsProcessDialog dialog)
        {
            string errorCode = string.Empty;
            try
            {
                mHouseCom.ReleaseSettingMode(password, ref errorCode);
                if (!string.IsNullOrEmpty(errorCode))
                {
                    ClsHouseCom.GetErrorMessage(errorCode, dialog, true);
                    return false;
                }
            }
            catch (Exception ex)
            {
                showError(dialog, Resource.Application.ID029901, ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Puts the unit back into run mode when previousMode, as SwitchMode reported it, was run
        /// mode; any other value (a stopped unit, or -1 when no mode was read) changes nothing.
        /// The callers have closed their connection and their processing dialog by now, so this
        /// opens and closes a connection of its own. A failure is shown in a message box as
        /// ID029917 (switch the unit to run mode by hand) with the device's or the
        /// connection's error below it.
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <param name="previousMode">切替前の動作モード</param>
        /// <returns>正常：true， 異常：false</returns>
        public bool SwitchRunMode(string password, int previousMode)
        {
            if (previousMode != ClsHouseCom.C_RUN_MODE)
            {
                return true;
            }

            Cursor cursor = (mOwner != null) ? mOwner.Cursor : null;
            if (mOwner != null)
            {
                mOwner.Cursor = Cursors.WaitCursor;
            }
            try
            {
                mHouseCom.EstablishConnection();
                try
                {
                    string errorCode = string.Empty;
                    mHouseCom.ChangeMode(ClsHouseCom.C_RUN_MODE, password, ref errorCode);
                    if (!string.IsNullOrEmpty(errorCode))
                    {
                        ClsAppMessage.ShowError(Resource.Application.ID029917 + "\n" +
                            ClsHouseCom.GetErrorMessage(errorCode, null, false));
                        return false;
                    }
                }
                finally
                {
                    mHouseCom.CloseConnection();
                }
            }
            catch (Exception ex)
            {
                ClsAppMessage.ShowError(Resource.Application.ID029917, ex);
                return false;
            }
            finally
            {
                if (mOwner != null)
                {
                    mOwner.Cursor = cursor;
                }
            }
            return true;
        }

        /// <summary>
        /// Shows an error in the processing dialog while it is shown, otherwise in a message box.
        /// The exception's messages, if any, are added below the message.
        /// </summary>
        private static void showError(ClsProcessDialog dialog, string message, Exception ex)
        {
            if (dialog != null && dialog.Shown)
            {
                if (ex == null)
                {
                    dialog.ShowErrorBox(message);
                }
                else
                {
                    dialog.ShowErrorBox(message, ex);
                }
            }
            else if (ex == null)
            {
                ClsAppMessage.ShowError(message);
            }
            else
            {
                ClsAppMessage.ShowError(message, ex);
            }
        }
    }
}

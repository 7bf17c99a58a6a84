/*
 * Shows message boxes titled with the application's resource string and writes each message text
 * to the console. The two full Show overloads do the work. The info, warning and error helpers
 * call the three-argument Show with only an OK button and drop its result. The ShowError overloads
 * that take an exception turn its chain into one multi-line text before passing it to
 * ShowError(string).
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SoltaRio
{
    /// <summary>
    /// アプリケーションメッセージクラス
    /// </summary>
    public class ClsAppMessage
    {
        #region メソッド(public)
        /// <summary>
        /// メッセージを表示する。
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="buttons">ボタン種別</param>
        /// <param name="icon">アイコン種別</param>
        /// <param name="defaultButton">デフォルトフォーカスを持つボタンを指定する定数</param>
        public static DialogResult Show(string message, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            try
            {
                // The text goes to the console before the box is requested, so it is written even
                // when MessageBox.Show throws.
                Console.WriteLine(message);
                return MessageBox.Show(message, Resource.Application.ID039901, buttons, icon, defaultButton);
            }
            catch (InvalidEnumArgumentException ex)
            {
                Console.WriteLine(ex.Message);
                // MessageBox.Show throws InvalidEnumArgumentException for an undefined enum value
                // before any box appears. The reason is written to the console and Abort is
                // returned in place of a user choice.
                return DialogResult.Abort;
            }
        }

        /// <summary>
        /// メッセージを表示する。
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="buttons">ボタン種別</param>
        /// <param name="icon">アイコン種別</param>
        public static DialogResult Show(string message, MessageBoxButtons buttons,MessageBoxIcon icon)
        {
            try
            {
                Console.WriteLine(message);
                return MessageBox.Show(message, Resource.Application.ID039901, buttons, icon);
            }
            catch (InvalidEnumArgumentException ex)
            {
                Console.WriteLine(ex.Message);
                return DialogResult.Abort;
            }
        }

        /// <summary>
        /// 情報メッセージを表示する。
        /// </summary>
        /// <param name="message">メッセージ</param>        
        public static void Show(string message)
        {
            // The DialogResult is discarded; with only an OK button there is no choice to report.
            Show(message, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 警告メッセージを表示する。
        /// </summary>
        /// <param name="message">メッセージ</param>
        public static void ShowWarning(string message)
        {
            Show(message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// エラーメッセージを表示する。
        /// </summary>
        /// <param name="message">メッセージ</param>
        public static void ShowError(string message)
        {
            Show(message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 例外情報を含んだエラーメッセージを表示する。
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="ex">例外</param>
        public static void ShowError(string message, Exception ex)
        {
            // Walks the chain from ex down through InnerException and adds one line per exception.
            // For example, message "Save failed" with ex "IO error", whose inner exception is
            // "Disk full", gives "Save failed\nIO error\nDisk full".
            Exception inex = ex;
            string addMsg = message;
            while (inex != null)
            {
                addMsg = addMsg + "\n" + inex.Message;
                inex = inex.InnerException;
            }
            ShowError(addMsg);
        }

        /// <summary>
        /// 例外情報を含んだエラーを表示する。
        /// </summary>
        /// <param name="ex">例外</param>
        public static void ShowError(Exception ex)
        {
            // A null exception shows nothing.
            if (ex == null)
            {
                return;
            }

            // Without an inner exception the box holds just ex.Message.
            if (ex.InnerException == null)
            {
                ShowError(ex.Message);
                return;
            }

            // ex.Message becomes the first line and the inner chain is appended by the overload
            // above, so the outer message appears once.
            ShowError(ex.Message, ex.InnerException);

        }
        #endregion
    }
}

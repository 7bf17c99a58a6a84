using System;
using System.Drawing;
using System.Windows.Forms;

namespace SoltaRio.Util
{
    /// <summary>
    /// Small "processing" window shown while a screen talks to a terminal, and the message boxes
    /// shown above it
    /// </summary>
    public class ClsProcessDialog : IDisposable
    {
        #region フィールド
        /// <summary>
        /// Screen that opened the dialog
        /// </summary>
        private Form mOwner;

        /// <summary>
        /// Processing window (null when not shown)
        /// </summary>
        private Form mForm;
        #endregion

        #region プロパティ
        /// <summary>
        /// true while the processing window is shown
        /// </summary>
        public bool Shown
        {
            get { return mForm != null; }
        }

        /// <summary>
        /// Owner of the message boxes: the processing window while shown, else the screen
        /// </summary>
        private IWin32Window MessageOwner
        {
            get { return (IWin32Window)mForm ?? mOwner; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// Shows the processing window over the screen, modeless, and paints it at once because
        /// the caller blocks on the socket right after.
        /// </summary>
        /// <param name="owner">Screen that opens the dialog</param>
        /// <param name="message">Message to show</param>
        /// <param name="topMost">true: keep the window above all other windows</param>
        public void Show(Form owner, string message, bool topMost)
        {
            Close();
            mOwner = owner;

            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = message;

            Form form = new Form();
            form.Text = Resource.Application.ID039901;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.ControlBox = false;
            form.ShowInTaskbar = false;
            form.TopMost = topMost;
            form.ClientSize = new Size(360, 90);
            form.Controls.Add(label);
            if (owner != null)
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(owner.Left + (owner.Width - form.Width) / 2,
                                          owner.Top + (owner.Height - form.Height) / 2);
            }
            else
            {
                form.StartPosition = FormStartPosition.CenterScreen;
            }

            mForm = form;
            form.Show(owner);
            form.Refresh();
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Closes the processing window; does nothing when it is not shown.
        /// </summary>
        public void Close()
        {
            if (mForm == null)
            {
                return;
            }
            mForm.Close();
            mForm.Dispose();
            mForm = null;
            if (mOwner != null && !mOwner.IsDisposed)
            {
                mOwner.Activate();
            }
        }

        /// <summary>
        /// Shows an error message.
        /// </summary>
        /// <param name="message">Message</param>
        public void ShowErrorBox(string message)
        {
            ShowMessageBox(message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows an error message followed by the messages of the exception and its inner
        /// exceptions, one per line.
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="ex">Exception</param>
        public void ShowErrorBox(string message, Exception ex)
        {
            string addMsg = message;
            for (Exception inex = ex; inex != null; inex = inex.InnerException)
            {
                addMsg = addMsg + "\n" + inex.Message;
            }
            ShowErrorBox(addMsg);
        }

        /// <summary>
        /// Shows a warning message.
        /// </summary>
        /// <param name="message">Message</param>
        public void ShowWarningBox(string message)
        {
            ShowMessageBox(message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Shows a message box above the processing window.
        /// </summary>
        /// <param name="text">Message</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="icon">Icon</param>
        /// <returns>Button chosen</returns>
        public DialogResult ShowMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowMessageBox(text, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Shows a message box above the processing window.
        /// </summary>
        /// <param name="text">Message</param>
        /// <param name="buttons">Buttons</param>
        /// <param name="icon">Icon</param>
        /// <param name="defaultButton">Button that has the focus first</param>
        /// <returns>Button chosen</returns>
        public DialogResult ShowMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // Echoed to the console as ClsAppMessage does.
            Console.WriteLine(text);
            return MessageBox.Show(MessageOwner, text, Resource.Application.ID039901, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Closes the processing window.
        /// </summary>
        public void Dispose()
        {
            Close();
        }
        #endregion
    }
}

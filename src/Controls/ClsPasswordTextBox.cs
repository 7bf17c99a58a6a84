using System.Windows.Forms;

namespace SoltaRio.Controls
{
    /// <summary>
    /// A text box for the unit's password. The input is masked.
    /// </summary>
    public partial class ClsPasswordTextBox : TextBox
    {
        public ClsPasswordTextBox()
        {
            InitializeComponent();

            UseSystemPasswordChar = true;
        }

        /// <summary>
        /// Checks that a password was entered. An empty box shows emptyMessage as a warning and
        /// takes the focus. Only an empty text is refused; the text is passed on untrimmed.
        /// </summary>
        /// <param name="emptyMessage">未入力時のメッセージ</param>
        /// <param name="password">入力されたパスワード(エラー時は空文字)</param>
        /// <returns>正常：true， 異常：false</returns>
        public bool checkPassword(string emptyMessage, out string password)
        {
            password = string.Empty;

            if (string.IsNullOrEmpty(Text))
            {
                ClsAppMessage.ShowWarning(emptyMessage);
                Focus();
                return false;
            }

            password = Text;
            return true;
        }
    }
}

using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SoltaRio.Controls
{
    /// <summary>
    /// A text box for numbers that refuses any typed character or pasted text that would make the
    /// text break InputLimit or the digit counts. Text set by code is not checked, so callers
    /// still check the value before they use it.
    /// </summary>
    public partial class ClsNumericLimitTextBox : TextBox
    {
        /// <summary>WM_PASTE</summary>
        private const int WM_PASTE = 0x0302;

        public ClsNumericLimitTextBox()
        {
            InitializeComponent();

            InputLimit = @"[-]?\d{0,10}";
            IntLength = 10;
            NumericLength = 10;
            ScaleLength = 0;
        }

        /// <summary>
        /// Regular expression the whole text must match. It is anchored here as ^(?:...)$, so the
        /// designers write their alternatives without the outer ^ and $, for example
        /// "[-]?\d{0,8}(\.\d{0,3})?$|^[-]?\d{0,11}". Every prefix of a valid number must match
        /// as well, since the text is checked after each keystroke.
        /// </summary>
        public string InputLimit { get; set; }

        /// <summary>
        /// Most digits before the decimal point (a minus sign is not counted).
        /// </summary>
        public int IntLength { get; set; }

        /// <summary>
        /// Most digits in all, before and after the decimal point.
        /// </summary>
        public int NumericLength { get; set; }

        /// <summary>
        /// Most digits after the decimal point. With 0 no decimal point is accepted.
        /// </summary>
        public int ScaleLength { get; set; }

        /// <summary>
        /// The KeyPress event is raised first, so a handler of the form can still refuse a
        /// character (for example the minus sign) that the limits would allow. Control characters
        /// such as Backspace always pass.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            if (!e.Handled && !char.IsControl(e.KeyChar) && !IsAcceptable(ReplaceSelection(e.KeyChar.ToString())))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Ctrl+V and Shift+Insert are refused here when the clipboard text would break the
        /// limits. The text box handles these keys itself on Mono, so WM_PASTE alone would miss
        /// them.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert)) && !IsPasteAcceptable())
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The paste of the Windows context menu arrives as WM_PASTE.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_PASTE && !IsPasteAcceptable())
            {
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Whether pasting the clipboard text over the selection keeps the text within the limits.
        /// A clipboard without text pastes nothing and is let through.
        /// </summary>
        private bool IsPasteAcceptable()
        {
            if (!Clipboard.ContainsText())
            {
                return true;
            }
            return IsAcceptable(ReplaceSelection(Clipboard.GetText()));
        }

        /// <summary>
        /// The text as it would be with the selection replaced by the given input.
        /// </summary>
        private string ReplaceSelection(string input)
        {
            string text = Text;
            int start = SelectionStart;
            return text.Substring(0, start) + input + text.Substring(start + SelectionLength);
        }

        /// <summary>
        /// Whether the text matches InputLimit and keeps within IntLength, ScaleLength and
        /// NumericLength. For example with IntLength 11, NumericLength 11 and ScaleLength 3,
        /// "-12345678.123" passes and "123456789.123" (12 digits) is refused.
        /// </summary>
        private bool IsAcceptable(string text)
        {
            if (!string.IsNullOrEmpty(InputLimit) && !Regex.IsMatch(text, "^(?:" + InputLimit + ")$"))
            {
                return false;
            }

            int point = text.IndexOf('.');
            if (point >= 0 && ScaleLength <= 0)
            {
                return false;
            }

            int intDigits = (point < 0 ? text : text.Substring(0, point)).Count(char.IsDigit);
            int scaleDigits = (point < 0 ? string.Empty : text.Substring(point + 1)).Count(char.IsDigit);

            return intDigits <= IntLength &&
                   scaleDigits <= ScaleLength &&
                   intDigits + scaleDigits <= NumericLength;
        }
    }
}

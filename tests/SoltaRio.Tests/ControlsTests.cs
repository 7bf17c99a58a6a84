using System.Windows.Forms;
using SoltaRio.Controls;
using Xunit;
using static SoltaRio.Tests.FormDriver;

namespace SoltaRio.Tests
{
    /// <summary>
    /// The input rules of the controls in SoltaRio.Controls.
    /// </summary>
    public class ControlsTests
    {
        /// <summary>
        /// Feeds characters to the box as typing does: the box's KeyPress handling decides, and a
        /// character it lets through replaces the selection.
        /// </summary>
        private class TypedBox : ClsNumericLimitTextBox
        {
            public string Type(string keys)
            {
                foreach (char c in keys)
                {
                    KeyPressEventArgs e = new KeyPressEventArgs(c);
                    OnKeyPress(e);
                    if (!e.Handled)
                    {
                        SelectedText = c.ToString();
                    }
                }
                return Text;
            }

            public bool PasteRefused(string clipboardText)
            {
                Clipboard.SetText(clipboardText);
                Message msg = new Message();
                return ProcessCmdKey(ref msg, Keys.Control | Keys.V);
            }
        }

        [Fact]
        public void NumericLimitTextBox_TypedKeys_KeepThePatternAndTheDigitCounts()
        {
            // As FrmILControlSetting's designer sets the analog limit boxes: letters, a fourth
            // decimal and a twelfth digit are refused.
            TypedBox analog = new TypedBox
            {
                InputLimit = "[-]?\\d{0,8}(\\.\\d{0,3})?$|^[-]?\\d{0,9}(\\.\\d{0,2})?$|^[-]?\\d{0,10}(\\.\\d{0,1})?$|^[-]?\\d{0,11}",
                IntLength = 11,
                NumericLength = 11,
                ScaleLength = 3,
            };
            Assert.Equal("-12345678.123", analog.Type("-1a2345678.1234"));
            analog.Text = string.Empty;
            Assert.Equal("12345678901", analog.Type("123456789012."));

            // As FrmExpressionSetting's designer sets the fixed value box: up to 5 decimals, but
            // 11 digits in all.
            TypedBox fixedValue = new TypedBox
            {
                InputLimit = "[-]?\\d{0,6}(\\.\\d{0,5})?$|^[-]?\\d{0,7}(\\.\\d{0,4})?$|^[-]?\\d{0,8}(\\.\\d{0,3})?$|" +
                             "^[-]?\\d{0,9}(\\.\\d{0,2})?$|^[-]?\\d{0,10}(\\.\\d{0,1})?$|^[-]?\\d{0,11}",
                IntLength = 11,
                NumericLength = 11,
                ScaleLength = 5,
            };
            Assert.Equal("1234567.1234", fixedValue.Type("1234567.12345"));

            // As FrmIPAddressConfirmation sets an address part, with its KeyPress handler that
            // refuses the minus sign the pattern would allow: no point, no fourth digit.
            TypedBox addressPart = new TypedBox
            {
                InputLimit = "[-]?\\d{0,3}",
                IntLength = 3,
                NumericLength = 4,
                ScaleLength = 0,
            };
            addressPart.KeyPress += (s, e) => { if (e.KeyChar == '-') { e.Handled = true; } };
            Assert.Equal("192", addressPart.Type("-1.924"));
        }

        [Fact]
        public void NumericLimitTextBox_PasteBreakingTheLimits_IsRefused()
        {
            TypedBox box = new TypedBox
            {
                InputLimit = "[-]?\\d{0,4}",
                IntLength = 4,
                NumericLength = 4,
                ScaleLength = 0,
            };
            box.Type("12");

            Assert.True(box.PasteRefused("345"));
            Assert.True(box.PasteRefused("3x"));
            Assert.Equal("12", box.Text);
        }

        [Fact]
        public void PasswordTextBox_Empty_WarnsAndGivesNoPassword()
        {
            ClsPasswordTextBox box = new ClsPasswordTextBox();
            string password = null;
            bool result = true;

            Assert.Equal(new[] { "Enter the password." }, WhenShown(() => result = box.checkPassword("Enter the password.", out password)));
            Assert.False(result);
            Assert.Equal(string.Empty, password);
        }

        [Fact]
        public void PasswordTextBox_Entered_GivesTheTextUntrimmed()
        {
            ClsPasswordTextBox box = new ClsPasswordTextBox { Text = " pass 1" };
            string password;

            Assert.True(box.checkPassword("Enter the password.", out password));
            Assert.Equal(" pass 1", password);
        }
    }
}

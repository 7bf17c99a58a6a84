using System;
using System.Windows.Forms;

namespace SoltaRio.Controls
{
    /// <summary>
    /// A NumericUpDown whose emptied box stays empty until Value changes. The forms check for an
    /// empty Text to ask for an entry (FrmLoggingUnitSetting, FrmTerminalSetting,
    /// FrmILControlSetting); Value keeps the last valid number meanwhile. The .NET control already
    /// works this way, while Mono's writes Value back into the box whenever it validates or loses
    /// the focus, so the rule is kept here for both.
    /// </summary>
    public partial class ClsNumericUpDown : NumericUpDown
    {
        /// <summary>
        /// Set when Value changes, so that the next text update shows the new value even in an
        /// empty box.
        /// </summary>
        private bool mValueChanged = false;

        public ClsNumericUpDown()
        {
            InitializeComponent();
        }

        protected override void OnValueChanged(EventArgs e)
        {
            mValueChanged = true;
            base.OnValueChanged(e);
        }

        protected override void UpdateEditText()
        {
            if (string.IsNullOrEmpty(Text) && !mValueChanged)
            {
                return;
            }
            base.UpdateEditText();
            mValueChanged = false;
        }
    }
}

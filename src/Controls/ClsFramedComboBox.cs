using SoltaRio.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SoltaRio.Controls
{
    /// <summary>
    /// A combo box that paints a frame of its own around its client area.
    /// </summary>
    public partial class ClsFramedComboBox : ComboBox
    {
        /// <summary>WM_PAINT</summary>
        private const int WM_PAINT = 0x000F;

        private ButtonBorderStyle mBorderStyle = ButtonBorderStyle.Solid;

        public ClsFramedComboBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Line style of the frame. ButtonBorderStyle.None paints no frame.
        /// </summary>
        public ButtonBorderStyle BorderStyle
        {
            get
            {
                return mBorderStyle;
            }
            set
            {
                mBorderStyle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The unit slot this box chooses a model for. FrmTerminalSetting sets the extension unit
        /// slots and passes this to the registered-element check; every other box keeps MainUnit.
        /// </summary>
        public UnitIdxEnum ExUnitNo { get; set; }

        /// <summary>
        /// The index to go back to when a change is refused. Only the callers set it; the box
        /// itself never changes it except in setCombUnitSelectedIndex.
        /// </summary>
        public int PrevSelectedIndex { get; set; }

        /// <summary>
        /// Selects the item equal to the unit's model, or the item "" (the blank first entry of the
        /// extension unit boxes) when the unit is null. PrevSelectedIndex is set first, so the
        /// SelectedIndexChanged handlers see no user change; a model missing from the list
        /// leaves no selection (-1).
        /// </summary>
        /// <param name="unit">ユニット情報</param>
        public void setCombUnitSelectedIndex(ClsUnitData unit)
        {
            string model = (unit == null || unit.Model == null) ? string.Empty : unit.Model;
            int index = Items.IndexOf(model);

            PrevSelectedIndex = index;
            SelectedIndex = index;
        }

        /// <summary>
        /// The native combo box paints itself without OnPaint, so the frame is drawn over it after
        /// each WM_PAINT.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == WM_PAINT && mBorderStyle != ButtonBorderStyle.None)
            {
                using (Graphics g = CreateGraphics())
                {
                    ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, mBorderStyle);
                }
            }
        }
    }
}

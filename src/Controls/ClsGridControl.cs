/*
 * Extends DataGridView so that selected cells use the system highlight colors while the grid has
 * focus, and get back their earlier selection colors when focus leaves. The swap happens only when
 * the selection colors differ from the normal cell colors, so a grid styled with an invisible
 * selection keeps it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SoltaRio.Controls
{
    public partial class ClsGridControl : DataGridView
    {
        /// <summary>
        /// Saved by OnEnter and written back by OnLeave; they hold whatever DefaultCellStyle had
        /// when focus last arrived.
        /// </summary>
        protected Color mSelectionBackColor;
        protected Color mSelectionForeColor;
        private static Color SelectionBackColor_Enter = SystemColors.Highlight;
        private static Color SelectionForeColor_Enter = SystemColors.HighlightText;

        public ClsGridControl()
        {
            InitializeComponent();
        }

        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);

            // Example: WeeklyPatternGrid gives its grdCalendar selection colors equal to Window
            // and ControlText, so this test fails there and the selection stays invisible.
            if (!(this.DefaultCellStyle.SelectionBackColor == this.DefaultCellStyle.BackColor &&
                this.DefaultCellStyle.SelectionForeColor == this.DefaultCellStyle.ForeColor))
            {
                this.mSelectionBackColor = this.DefaultCellStyle.SelectionBackColor;
                this.mSelectionForeColor = this.DefaultCellStyle.SelectionForeColor;
                this.DefaultCellStyle.SelectionBackColor = ClsGridControl.SelectionBackColor_Enter;
                this.DefaultCellStyle.SelectionForeColor = ClsGridControl.SelectionForeColor_Enter;
            }
        }

        protected override void OnLeave(System.EventArgs e)
        {
            base.OnLeave(e);

            if (!(this.DefaultCellStyle.SelectionBackColor == this.DefaultCellStyle.BackColor &&
                this.DefaultCellStyle.SelectionForeColor == this.DefaultCellStyle.ForeColor))
            {
                this.DefaultCellStyle.SelectionBackColor = this.mSelectionBackColor;
                this.DefaultCellStyle.SelectionForeColor = this.mSelectionForeColor;
            }
        }

        public void EnableDoubleBuffered()
        {
            DoubleBuffered = true;
        }
    }
}

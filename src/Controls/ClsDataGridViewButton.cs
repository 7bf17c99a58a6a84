using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace SoltaRio.Controls
{
    /// <summary>
    /// A grid button cell that can be disabled. A disabled button is painted greyed, does not
    /// press, and has no content area, so a mouse click on it raises no CellContentClick.
    /// FrmControlMonitor also ignores the Test buttons in its handler while it monitors, which
    /// covers the space key too.
    /// </summary>
    public class ClsDataGridViewButton : DataGridViewButtonCell
    {
        private bool mEnabled = true;

        /// <summary>
        /// 有効/無効。Setting it repaints the cell.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return mEnabled;
            }
            set
            {
                mEnabled = value;
                if (DataGridView != null && RowIndex >= 0 && ColumnIndex >= 0)
                {
                    DataGridView.InvalidateCell(this);
                }
            }
        }

        /// <summary>
        /// Rows are made by cloning the column's template, so Enabled is copied as well.
        /// </summary>
        public override object Clone()
        {
            ClsDataGridViewButton cell = (ClsDataGridViewButton)base.Clone();
            cell.mEnabled = mEnabled;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            if (mEnabled)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue,
                    errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }

            // Background and border as usual, then a greyed button in place of the content.
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                using (SolidBrush brush = new SolidBrush(cellStyle.BackColor))
                {
                    graphics.FillRectangle(brush, cellBounds);
                }
            }
            if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
            {
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }

            Rectangle buttonArea = BorderWidths(advancedBorderStyle);
            buttonArea = new Rectangle(cellBounds.X + buttonArea.X + 2, cellBounds.Y + buttonArea.Y + 2,
                cellBounds.Width - buttonArea.X - buttonArea.Width - 4, cellBounds.Height - buttonArea.Y - buttonArea.Height - 4);
            if (buttonArea.Width > 0 && buttonArea.Height > 0)
            {
                ButtonRenderer.DrawButton(graphics, buttonArea, PushButtonState.Disabled);
                TextRenderer.DrawText(graphics, formattedValue as string, cellStyle.Font, buttonArea, SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        protected override Rectangle GetContentBounds(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex)
        {
            if (!mEnabled)
            {
                return Rectangle.Empty;
            }
            return base.GetContentBounds(graphics, cellStyle, rowIndex);
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (mEnabled)
            {
                base.OnMouseDown(e);
            }
        }

        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
            if (mEnabled)
            {
                base.OnMouseUp(e);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
        {
            if (mEnabled)
            {
                base.OnKeyDown(e, rowIndex);
            }
        }

        protected override void OnKeyUp(KeyEventArgs e, int rowIndex)
        {
            if (mEnabled)
            {
                base.OnKeyUp(e, rowIndex);
            }
        }
    }
}

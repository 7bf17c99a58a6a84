using System.Windows.Forms;

namespace SoltaRio.Controls
{
    /// <summary>
    /// A button column whose cells are ClsDataGridViewButton, so each button can be disabled.
    /// </summary>
    public class ClsDataGridViewButtonColumn : DataGridViewButtonColumn
    {
        public ClsDataGridViewButtonColumn()
        {
            CellTemplate = new ClsDataGridViewButton();
        }
    }
}

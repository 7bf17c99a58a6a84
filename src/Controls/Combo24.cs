/*
 * Combo24 is a user control with 24 pairs of a time picker and a drop-down. The designer routes
 * their change events to two private handlers, which re-raise them as public events, and
 * initTooltip finds each pair by name to give it the same tooltip text.
 */
using System;
using System.Windows.Forms;

namespace SoltaRio.Controls
{
    public partial class Combo24 : UserControl
    {
        public Combo24()
        {
            InitializeComponent();
        }
        #region Event

        public delegate void EventHandler(object sender, EventArgs e);

        public event EventHandler cboStateSelectedIndexChanged;
        public event EventHandler dtpTimeValueChanged;

        private void dtpTime_ValueChanged(Object sender, EventArgs e)
        {
            if (this.dtpTimeValueChanged != null)
            {
                // The original control is passed as sender so subscribers can tell which of the 24
                // pickers changed.
                this.dtpTimeValueChanged(sender, new EventArgs());
            }
        }
        private void cboState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboStateSelectedIndexChanged != null)
            {
                this.cboStateSelectedIndexChanged(sender, new EventArgs());
            }
        }
        #endregion
        public void initTooltip()
        {
            // Clears earlier tooltips so repeated calls start fresh.
            this.toolTip.RemoveAll();
            for (int i = 1; i <= 24; i++)
            {

                // D2 pads the index, so i = 1 gives "dtpTime01", which matches the designer names.
                DateTimePicker dtp = (DateTimePicker)this.Controls[$"dtpTime{i:D2}"];
                ComboBox cbo = (ComboBox)this.Controls[$"cboState{i:D2}"];
                this.toolTip.SetToolTip(dtp, SoltaRio.Resource.Application.ID011462);
                this.toolTip.SetToolTip(cbo, SoltaRio.Resource.Application.ID011462);
            }
        }
    }
}

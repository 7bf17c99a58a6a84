using System;
using System.Windows.Forms;
using SoltaRio.Data;
using Application = SoltaRio.Resource.Application;

namespace SoltaRio.UI
{
    /// <summary>
    /// I/O check: opens the measured value monitor (inputs) and the control monitor (outputs)
    /// of the selected family.
    /// </summary>
    public partial class FrmVerifySetting : Form
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public FrmVerifySetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the measured value monitor. Inputs are measured by extension units only.
        /// </summary>
        private void btnMeasurePointMonitor_Click(object sender, EventArgs e)
        {
            if (!this.CheckParentTerminal())
            {
                return;
            }
            // The monitor lists the parent terminal; without its first extension unit there is
            // nothing to monitor.
            if (ClsProgram.gFmlManager.TerminalConfig.ParentTerminal.ExtensionUnit1 == null)
            {
                ClsAppMessage.ShowWarning(Application.ID021202);
                return;
            }

            using (FrmMeasurePointMonitor frm = new FrmMeasurePointMonitor())
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Opens the control monitor of the contact and analog outputs.
        /// </summary>
        private void btnControlMonitor_Click(object sender, EventArgs e)
        {
            if (!this.CheckParentTerminal())
            {
                return;
            }

            using (FrmControlMonitor frm = new FrmControlMonitor())
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Both monitors connect through the parent terminal's IP address; warns and returns false
        /// when the family has no parent terminal or it has no address.
        /// </summary>
        private bool CheckParentTerminal()
        {
            ClsConfigData parent = ClsProgram.gFmlManager.TerminalConfig.ParentTerminal;
            if (parent == null)
            {
                ClsAppMessage.ShowWarning(Application.ID021201);
                return false;
            }
            if (parent.Ethernet == null || string.IsNullOrEmpty(parent.Ethernet.IPAddress))
            {
                ClsAppMessage.ShowWarning(Application.ID021204);
                return false;
            }
            return true;
        }
    }
}

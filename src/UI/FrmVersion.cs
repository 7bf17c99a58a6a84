using System;
using System.Windows.Forms;

namespace SoltaRio.UI
{
    /// <summary>
    /// Version information screen, opened from the top screen's version button.
    /// </summary>
    public partial class FrmVersion : Form
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public FrmVersion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the program name and the version of this assembly.
        /// </summary>
        private void FrmVersion_Load(object sender, EventArgs e)
        {
            this.lblAppName.Text = Resource.Application.ID039901;
            // Major.minor.build, e.g. 1.0.0 for the project's Version property.
            this.lblVersion.Text = typeof(FrmVersion).Assembly.GetName().Version.ToString(3);
        }
    }
}

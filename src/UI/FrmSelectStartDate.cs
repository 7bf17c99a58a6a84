/*
 * Lets the user pick a start month. The caller sets Language and StartDate before showing the
 * form, Load shows StartDate in a year-and-month pattern chosen by language, and OK copies the
 * picker's value back into StartDate.
 */
using System;
using System.Windows.Forms;

namespace SoltaRio.UI
{
    public partial class FrmSelectStartDate : Form
    {
        private static string C_LANGUAGE_JA = "ja";
        private static string C_LANGUAGE_ZH_HANS = "zh-Hans";

        public DateTime StartDate { get; set; }
        public string Language { get; set; }
        public FrmSelectStartDate()
        {
            InitializeComponent();
        }
        private void FrmSelectStartDate_Load(object sender, EventArgs e)
        {
            this.initControl();
        }
        private void initControl() 
        {
            // Japanese and Simplified Chinese put the year first; every other language puts the
            // month first. The same pattern is used for the picker format and for the text written
            // into it.
            if (Language.Equals(C_LANGUAGE_JA) || Language.Equals(C_LANGUAGE_ZH_HANS))
            {
                dtpStartDate.CustomFormat = "yyyy/M";
                dtpStartDate.Text = this.StartDate.ToString("yyyy/M");

            }
            else
            {
                dtpStartDate.CustomFormat = "M/yyyy"; 
                dtpStartDate.Text = this.StartDate.ToString("M/yyyy");
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // StartDate is set before the dialog result, so a caller that sees OK reads the picked
            // value.
            this.StartDate = this.dtpStartDate.Value;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}

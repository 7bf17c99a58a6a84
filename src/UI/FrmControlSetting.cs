using System;
using System.Windows.Forms;
using SoltaRio.Util.ClsException;
using Application = SoltaRio.Resource.Application;

namespace SoltaRio.UI
{
    /// <summary>
    /// Control method selection (interlock, compressor or schedule) of the selected family.
    /// </summary>
    public partial class FrmControlSetting : Form
    {
        #region プロパティ

        /// <summary>
        /// The family's control type on entry; the chosen one after OK.
        /// </summary>
        public ControlTypeEnum ControlType { get; set; }

        #endregion

        #region 初期化

        /// <summary>
        /// Constructor.
        /// </summary>
        public FrmControlSetting()
        {
            InitializeComponent();
        }

        #endregion

        #region イベント

        /// <summary>
        /// Checks the choice that matches ControlType.
        /// </summary>
        private void FrmControlSetting_Load(object sender, EventArgs e)
        {
            this.rdoInterlock.Text = Application.ID010803;
            this.rdoCompressor.Text = Application.ID010804;
            this.rdoSchedule.Text = Application.ID010805;

            this.rdoInterlock.Checked = (this.ControlType == ControlTypeEnum.Interlock);
            this.rdoCompressor.Checked = (this.ControlType == ControlTypeEnum.Compressor);
            this.rdoSchedule.Checked = (this.ControlType == ControlTypeEnum.Schedule);
        }

        /// <summary>
        /// A changed choice, once confirmed, clears the old control data and stores the new
        /// type; then the dialog closes with OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            ControlTypeEnum controlType;
            if (this.rdoInterlock.Checked)
            {
                controlType = ControlTypeEnum.Interlock;
            }
            else if (this.rdoCompressor.Checked)
            {
                controlType = ControlTypeEnum.Compressor;
            }
            else if (this.rdoSchedule.Checked)
            {
                controlType = ControlTypeEnum.Schedule;
            }
            else
            {
                ClsAppMessage.ShowWarning(Application.ID020803);
                return;
            }

            if (controlType != this.ControlType)
            {
                if (ClsAppMessage.Show(Application.ID020801,
                                       MessageBoxButtons.YesNo,
                                       MessageBoxIcon.Exclamation,
                                       MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return;
                }

                if (!this.ChangeControlType(controlType))
                {
                    return;
                }
            }

            this.ControlType = controlType;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Clears the family's control data for the new type and writes the control config file.
        /// A write failure shows its message and returns false.
        /// </summary>
        private bool ChangeControlType(ControlTypeEnum controlType)
        {
            ClsProgram.gFmlManager.clearContactOutputConfig(controlType);
            try
            {
                ClsProgram.gFmlManager.WriteContactOutputConfig();
            }
            catch (ClsContactOutputException ex)
            {
                ClsAppMessage.ShowError(Application.ID020802, ex);
                return false;
            }
            return true;
        }

        #endregion
    }
}

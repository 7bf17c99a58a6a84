using System;
using System.Windows.Forms;
using System.Linq;

namespace SoltaRio.UI
{
    /// <summary>
    /// Main Card reader control setting form.
    /// </summary>
    public partial class FrmSCControlSetting : Form
    {
        #region プロパティ.

        /// <summary>
        /// SC Control Type.
        /// </summary>
        public ControlTypeEnum ControlType { get; set; }

        #endregion

        #region メンバー

        public enum ChildFormEnum
        {
            Daily,
            Calendar
        }

        #endregion

        /// <summary>
        /// Initialize.
        /// </summary>
        public FrmSCControlSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The event handler is called during FormLoad.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SCControlSettingForm_Load(object sender, EventArgs e)
        {
            this.Text = Resource.Application.ID011501;

            rdoMenu_Daily.Text = Resource.Application.ID011502;
            rdoMenu_Calendar.Text = Resource.Application.ID011503;

            // Daily button is selected by default.
            rdoMenu_Daily.Checked = true;

            // pnlMainSC
            this.CreateChildControl(new FrmSC_DailyPatternSetting());
            // Both editors are created once and stay in the panel. Switching hides one and shows
            // the other.
            this.CreateChildControl(new FrmSC_C_Calendar());
            // The children exist only from the lines above, so the first view is shown explicitly
            // here rather than left to CheckedChanged.
            this.ShowChildControl(ChildFormEnum.Daily);
        }

        /// <summary>
        /// CheckedChanged Event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoMenu_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == this.rdoMenu_Daily) //Daily button
            {
                if (this.rdoMenu_Daily.Checked)
                {
                    this.ShowChildControl(ChildFormEnum.Daily);
                }
            }
            else if (sender == this.rdoMenu_Calendar) //Calendar button
            {
                if (this.rdoMenu_Calendar.Checked)
                {
                    this.ShowChildControl(ChildFormEnum.Calendar);
                }
            }
        }

        /// <summary>
        /// Show child control.
        /// </summary>
        /// <param name="childForm"></param>
        private void ShowChildControl(ChildFormEnum childForm)
        {
            // Only Form children are touched. The one matching childForm is initialised again and
            // shown, and every other Form is hidden.
            this.pnlMainSC.Controls.Cast<Control>().AsQueryable().ToList().ForEach(item =>
            {
                // This return leaves the lambda for this item only, not the loop.
                if (!(item is Form))
                    return;

               
                switch (childForm)
                {
                    case ChildFormEnum.Daily:
                        if (item is FrmSC_DailyPatternSetting)
                        {
                            ((FrmSC_DailyPatternSetting)item).initDailyPattern();
                            item.Show();
                            return;
                        }
                        break;
                    case ChildFormEnum.Calendar:
                        if (item is FrmSC_C_Calendar)
                        {
                            ((FrmSC_C_Calendar)item).initCalendar();
                            item.Show();
                            return;
                        }
                        break;
                }                

                item.Visible = false;
            });
        }

        /// <summary>
        /// Create child control.
        /// </summary>
        /// <param name="child"></param>
        private void CreateChildControl(Control child)
        {          
            child.Dock = DockStyle.Fill;

            if (child is Form)
            {
                Form childForm = (Form)child;   
                childForm.ControlBox = false;
                childForm.Text = string.Empty;
                childForm.FormBorderStyle = FormBorderStyle.None;
                // A Form must be non-top-level before it can be added to another control's
                // collection. Otherwise WinForms throws.
                childForm.TopLevel = false;
                childForm.AutoScroll = true;
                childForm.SizeGripStyle = SizeGripStyle.Hide;
            }

            child.Parent = this;
            this.pnlMainSC.Controls.Add(child);
        }

        /// <summary>
        /// FormClosing event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSCControlSetting_FormClosing(object sender, FormClosingEventArgs e)
        {            
            // Keep the window open while the daily pattern setting has input errors.
            if (this.rdoMenu_Daily.Checked && !this.canCloseDailyPatternSetting())
            {
                // Only the daily view is checked. Closing from the calendar view is never blocked.
                e.Cancel = true;
            }            
        }

        /// <summary>
        /// Daily radio button has been clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoMenu_Daily_Click(object sender, EventArgs e)
        {
            // Both buttons have AutoCheck off, so a click changes nothing by itself. Setting
            // Checked here raises CheckedChanged, and that handler switches the view.
            this.rdoMenu_Daily.Checked = true;
            this.rdoMenu_Calendar.Checked = false;
        }

        /// <summary>
        /// Calendar radio button has been clicked; switches only when DailyPatternSetting can be closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoMenu_Calendar_Click(object sender, EventArgs e)
        {
            // Leaving the daily view is refused while its editor reports it cannot close, so the
            // daily view stays selected.
            if (!this.canCloseDailyPatternSetting())
            {
                return;
            }
            this.rdoMenu_Calendar.Checked = true;
            this.rdoMenu_Daily.Checked = false;
        }

        /// <summary>
        /// When subform is "ControlSettingDailyPatter", this function keep the subform opened -
        /// if there is any input error, not close subform.
        /// </summary>
        /// <returns>true:close the subform, false:keep the subform opened</returns>
        private bool canCloseDailyPatternSetting()
        {
            // Returns true when no daily pattern editor is in the panel.
            bool canClose = true;
            foreach (Control ctl in this.pnlMainSC.Controls)
            {
                if (ctl is FrmSC_DailyPatternSetting)
                {
                    canClose = ((FrmSC_DailyPatternSetting)ctl).canClose();
                    break;
                }
            }
            return canClose;
        }
    }
}

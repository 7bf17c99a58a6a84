using System;
using System.Linq;
using System.Windows.Forms;

namespace SoltaRio.UI
{
    /// <summary>
    /// Compressor control setting form: hosts the compressor settings, the daily patterns and
    /// the calendar, switched by the menu buttons at the top.
    /// </summary>
    public partial class FrmCControlSetting : Form
    {
        #region プロパティ

        /// <summary>
        /// Control type (compressor).
        /// </summary>
        public ControlTypeEnum ControlType { get; set; }

        #endregion

        #region メンバー

        public enum ChildFormEnum
        {
            Compressor,
            Daily,
            Calendar
        }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public FrmCControlSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the three child forms once; the compressor settings are shown first.
        /// </summary>
        private void FrmCControlSetting_Load(object sender, EventArgs e)
        {
            this.Text = Resource.Application.ID011401;

            rdoMenu_Compressor.Text = Resource.Application.ID011402;
            rdoMenu_Daily.Text = Resource.Application.ID011403;
            rdoMenu_Calendar.Text = Resource.Application.ID011404;

            this.CreateChildControl(new FrmC_CompressorSetting());
            this.CreateChildControl(new FrmC_DailyPatternSetting());
            this.CreateChildControl(new FrmSC_C_Calendar());

            // Checking the first button raises CheckedChanged, which shows the compressor settings.
            rdoMenu_Compressor.Checked = true;
        }

        /// <summary>
        /// Shows the child form of the menu button that became checked.
        /// </summary>
        private void rdoMenu_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == this.rdoMenu_Compressor && this.rdoMenu_Compressor.Checked)
            {
                this.ShowChildControl(ChildFormEnum.Compressor);
            }
            else if (sender == this.rdoMenu_Daily && this.rdoMenu_Daily.Checked)
            {
                this.ShowChildControl(ChildFormEnum.Daily);
            }
            else if (sender == this.rdoMenu_Calendar && this.rdoMenu_Calendar.Checked)
            {
                this.ShowChildControl(ChildFormEnum.Calendar);
            }
        }

        /// <summary>
        /// Initialises the chosen child form again from the stored data and shows it; the other
        /// child forms are hidden.
        /// </summary>
        private void ShowChildControl(ChildFormEnum childForm)
        {
            this.pnlMainC.Controls.Cast<Control>().ToList().ForEach(item =>
            {
                if (!(item is Form))
                    return;

                switch (childForm)
                {
                    case ChildFormEnum.Compressor:
                        if (item is FrmC_CompressorSetting)
                        {
                            ((FrmC_CompressorSetting)item).initC_Compressor();
                            item.Show();
                            return;
                        }
                        break;
                    case ChildFormEnum.Daily:
                        if (item is FrmC_DailyPatternSetting)
                        {
                            ((FrmC_DailyPatternSetting)item).initDailyPattern();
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
        /// Adds a child form to the main panel as a borderless, non top-level control.
        /// </summary>
        private void CreateChildControl(Control child)
        {
            child.Dock = DockStyle.Fill;

            if (child is Form)
            {
                Form childForm = (Form)child;
                childForm.ControlBox = false;
                childForm.Text = string.Empty;
                childForm.FormBorderStyle = FormBorderStyle.None;
                childForm.TopLevel = false;
                childForm.AutoScroll = true;
                childForm.SizeGripStyle = SizeGripStyle.Hide;
            }

            child.Parent = this;
            this.pnlMainC.Controls.Add(child);
        }
    }
}

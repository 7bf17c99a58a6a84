namespace SoltaRio.UI
{
    partial class FrmSCControlSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSCControlSetting));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.rdoMenu_Calendar = new System.Windows.Forms.RadioButton();
            this.rdoMenu_Daily = new System.Windows.Forms.RadioButton();
            this.pnlMainSC = new System.Windows.Forms.Panel();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(156)))), ((int)(((byte)(156)))));
            this.pnlTop.Controls.Add(this.rdoMenu_Calendar);
            this.pnlTop.Controls.Add(this.rdoMenu_Daily);
            this.pnlTop.Name = "pnlTop";
            // 
            // rdoMenu_Calendar
            // 
            resources.ApplyResources(this.rdoMenu_Calendar, "rdoMenu_Calendar");
            this.rdoMenu_Calendar.AutoCheck = false;
            this.rdoMenu_Calendar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(156)))), ((int)(((byte)(156)))));
            this.rdoMenu_Calendar.FlatAppearance.BorderSize = 0;
            this.rdoMenu_Calendar.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.rdoMenu_Calendar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.rdoMenu_Calendar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.rdoMenu_Calendar.Name = "rdoMenu_Calendar";
            this.rdoMenu_Calendar.UseVisualStyleBackColor = false;
            this.rdoMenu_Calendar.CheckedChanged += new System.EventHandler(this.rdoMenu_CheckedChanged);
            this.rdoMenu_Calendar.Click += new System.EventHandler(this.rdoMenu_Calendar_Click);
            // 
            // rdoMenu_Daily
            // 
            resources.ApplyResources(this.rdoMenu_Daily, "rdoMenu_Daily");
            this.rdoMenu_Daily.AutoCheck = false;
            this.rdoMenu_Daily.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(156)))), ((int)(((byte)(156)))));
            this.rdoMenu_Daily.Checked = true;
            this.rdoMenu_Daily.FlatAppearance.BorderSize = 0;
            this.rdoMenu_Daily.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.rdoMenu_Daily.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.rdoMenu_Daily.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.rdoMenu_Daily.Name = "rdoMenu_Daily";
            this.rdoMenu_Daily.TabStop = true;
            this.rdoMenu_Daily.UseVisualStyleBackColor = false;
            this.rdoMenu_Daily.CheckedChanged += new System.EventHandler(this.rdoMenu_CheckedChanged);
            this.rdoMenu_Daily.Click += new System.EventHandler(this.rdoMenu_Daily_Click);
            // 
            // pnlMainSC
            // 
            resources.ApplyResources(this.pnlMainSC, "pnlMainSC");
            this.pnlMainSC.Name = "pnlMainSC";
            // 
            // FrmSCControlSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMainSC);
            this.Controls.Add(this.pnlTop);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSCControlSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSCControlSetting_FormClosing);
            this.Load += new System.EventHandler(this.SCControlSettingForm_Load);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.RadioButton rdoMenu_Calendar;
        private System.Windows.Forms.RadioButton rdoMenu_Daily;
        private System.Windows.Forms.Panel pnlMainSC;
    }
}

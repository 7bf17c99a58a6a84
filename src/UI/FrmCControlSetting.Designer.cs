namespace SoltaRio.UI
{
    partial class FrmCControlSetting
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.rdoMenu_Calendar = new System.Windows.Forms.RadioButton();
            this.rdoMenu_Daily = new System.Windows.Forms.RadioButton();
            this.rdoMenu_Compressor = new System.Windows.Forms.RadioButton();
            this.pnlMainC = new System.Windows.Forms.Panel();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(156)))), ((int)(((byte)(156)))));
            this.pnlTop.Controls.Add(this.rdoMenu_Calendar);
            this.pnlTop.Controls.Add(this.rdoMenu_Daily);
            this.pnlTop.Controls.Add(this.rdoMenu_Compressor);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1000, 40);
            this.pnlTop.TabIndex = 0;
            // 
            // rdoMenu_Calendar
            // 
            this.rdoMenu_Calendar.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoMenu_Calendar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(156)))), ((int)(((byte)(156)))));
            this.rdoMenu_Calendar.FlatAppearance.BorderSize = 0;
            this.rdoMenu_Calendar.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.rdoMenu_Calendar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.rdoMenu_Calendar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.rdoMenu_Calendar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoMenu_Calendar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.rdoMenu_Calendar.Location = new System.Drawing.Point(324, 4);
            this.rdoMenu_Calendar.Name = "rdoMenu_Calendar";
            this.rdoMenu_Calendar.Size = new System.Drawing.Size(160, 36);
            this.rdoMenu_Calendar.TabIndex = 2;
            this.rdoMenu_Calendar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoMenu_Calendar.UseVisualStyleBackColor = false;
            this.rdoMenu_Calendar.CheckedChanged += new System.EventHandler(this.rdoMenu_CheckedChanged);
            // 
            // rdoMenu_Daily
            // 
            this.rdoMenu_Daily.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoMenu_Daily.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(156)))), ((int)(((byte)(156)))));
            this.rdoMenu_Daily.FlatAppearance.BorderSize = 0;
            this.rdoMenu_Daily.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.rdoMenu_Daily.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.rdoMenu_Daily.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.rdoMenu_Daily.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoMenu_Daily.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.rdoMenu_Daily.Location = new System.Drawing.Point(164, 4);
            this.rdoMenu_Daily.Name = "rdoMenu_Daily";
            this.rdoMenu_Daily.Size = new System.Drawing.Size(160, 36);
            this.rdoMenu_Daily.TabIndex = 1;
            this.rdoMenu_Daily.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoMenu_Daily.UseVisualStyleBackColor = false;
            this.rdoMenu_Daily.CheckedChanged += new System.EventHandler(this.rdoMenu_CheckedChanged);
            // 
            // rdoMenu_Compressor
            // 
            this.rdoMenu_Compressor.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoMenu_Compressor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(156)))), ((int)(((byte)(156)))));
            this.rdoMenu_Compressor.FlatAppearance.BorderSize = 0;
            this.rdoMenu_Compressor.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.rdoMenu_Compressor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.rdoMenu_Compressor.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.rdoMenu_Compressor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rdoMenu_Compressor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.rdoMenu_Compressor.Location = new System.Drawing.Point(4, 4);
            this.rdoMenu_Compressor.Name = "rdoMenu_Compressor";
            this.rdoMenu_Compressor.Size = new System.Drawing.Size(160, 36);
            this.rdoMenu_Compressor.TabIndex = 0;
            this.rdoMenu_Compressor.TabStop = true;
            this.rdoMenu_Compressor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoMenu_Compressor.UseVisualStyleBackColor = false;
            this.rdoMenu_Compressor.CheckedChanged += new System.EventHandler(this.rdoMenu_CheckedChanged);
            // 
            // pnlMainC
            // 
            this.pnlMainC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainC.Location = new System.Drawing.Point(0, 40);
            this.pnlMainC.Name = "pnlMainC";
            this.pnlMainC.Size = new System.Drawing.Size(1000, 660);
            this.pnlMainC.TabIndex = 1;
            // 
            // FrmCControlSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.pnlMainC);
            this.Controls.Add(this.pnlTop);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCControlSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmCControlSetting_Load);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.RadioButton rdoMenu_Calendar;
        private System.Windows.Forms.RadioButton rdoMenu_Daily;
        private System.Windows.Forms.RadioButton rdoMenu_Compressor;
        private System.Windows.Forms.Panel pnlMainC;
    }
}

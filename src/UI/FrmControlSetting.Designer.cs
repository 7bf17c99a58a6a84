namespace SoltaRio.UI
{
    partial class FrmControlSetting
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
            this.rdoInterlock = new System.Windows.Forms.RadioButton();
            this.rdoCompressor = new System.Windows.Forms.RadioButton();
            this.rdoSchedule = new System.Windows.Forms.RadioButton();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdoInterlock
            // 
            this.rdoInterlock.Font = new System.Drawing.Font("Arial", 9F);
            this.rdoInterlock.Location = new System.Drawing.Point(32, 24);
            this.rdoInterlock.Name = "rdoInterlock";
            this.rdoInterlock.Size = new System.Drawing.Size(296, 24);
            this.rdoInterlock.TabIndex = 0;
            this.rdoInterlock.TabStop = true;
            this.rdoInterlock.UseVisualStyleBackColor = true;
            // 
            // rdoCompressor
            // 
            this.rdoCompressor.Font = new System.Drawing.Font("Arial", 9F);
            this.rdoCompressor.Location = new System.Drawing.Point(32, 56);
            this.rdoCompressor.Name = "rdoCompressor";
            this.rdoCompressor.Size = new System.Drawing.Size(296, 24);
            this.rdoCompressor.TabIndex = 1;
            this.rdoCompressor.TabStop = true;
            this.rdoCompressor.UseVisualStyleBackColor = true;
            // 
            // rdoSchedule
            // 
            this.rdoSchedule.Font = new System.Drawing.Font("Arial", 9F);
            this.rdoSchedule.Location = new System.Drawing.Point(32, 88);
            this.rdoSchedule.Name = "rdoSchedule";
            this.rdoSchedule.Size = new System.Drawing.Size(296, 24);
            this.rdoSchedule.TabIndex = 2;
            this.rdoSchedule.TabStop = true;
            this.rdoSchedule.UseVisualStyleBackColor = true;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 136);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(360, 48);
            this.pnlBottom.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(262, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 25);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmControlSetting
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 184);
            this.Controls.Add(this.rdoSchedule);
            this.Controls.Add(this.rdoCompressor);
            this.Controls.Add(this.rdoInterlock);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmControlSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Control Method";
            this.Load += new System.EventHandler(this.FrmControlSetting_Load);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton rdoInterlock;
        private System.Windows.Forms.RadioButton rdoCompressor;
        private System.Windows.Forms.RadioButton rdoSchedule;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnOK;
    }
}

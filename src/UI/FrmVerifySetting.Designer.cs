namespace SoltaRio.UI
{
    partial class FrmVerifySetting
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
            this.btnMeasurePointMonitor = new System.Windows.Forms.Button();
            this.btnControlMonitor = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnMeasurePointMonitor
            // 
            this.btnMeasurePointMonitor.Font = new System.Drawing.Font("Arial", 9F);
            this.btnMeasurePointMonitor.Location = new System.Drawing.Point(30, 28);
            this.btnMeasurePointMonitor.Name = "btnMeasurePointMonitor";
            this.btnMeasurePointMonitor.Size = new System.Drawing.Size(300, 40);
            this.btnMeasurePointMonitor.TabIndex = 0;
            this.btnMeasurePointMonitor.Text = "Input check (measured values)";
            this.btnMeasurePointMonitor.UseVisualStyleBackColor = true;
            this.btnMeasurePointMonitor.Click += new System.EventHandler(this.btnMeasurePointMonitor_Click);
            // 
            // btnControlMonitor
            // 
            this.btnControlMonitor.Font = new System.Drawing.Font("Arial", 9F);
            this.btnControlMonitor.Location = new System.Drawing.Point(30, 84);
            this.btnControlMonitor.Name = "btnControlMonitor";
            this.btnControlMonitor.Size = new System.Drawing.Size(300, 40);
            this.btnControlMonitor.TabIndex = 1;
            this.btnControlMonitor.Text = "Output check (control outputs)";
            this.btnControlMonitor.UseVisualStyleBackColor = true;
            this.btnControlMonitor.Click += new System.EventHandler(this.btnControlMonitor_Click);
            // 
            // FrmVerifySetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 152);
            this.Controls.Add(this.btnControlMonitor);
            this.Controls.Add(this.btnMeasurePointMonitor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVerifySetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "I/O Check";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnMeasurePointMonitor;
        private System.Windows.Forms.Button btnControlMonitor;
    }
}

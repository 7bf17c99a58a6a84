namespace SoltaRio.UI
{
	partial class FrmTestAnalogOutput
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblTerminal = new System.Windows.Forms.Label();
			this.lblTerminalOut = new System.Windows.Forms.Label();
			this.lblOutputPoint = new System.Windows.Forms.Label();
			this.lblOutputPointOut = new System.Windows.Forms.Label();
			this.lblOutputName = new System.Windows.Forms.Label();
			this.lblOutputNameOut = new System.Windows.Forms.Label();
			this.lblOutputValue = new System.Windows.Forms.Label();
			this.txtOutputValue = new SoltaRio.Controls.ClsNumericLimitTextBox();
			this.lblOutputUnit = new System.Windows.Forms.Label();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.btnOutputTest = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTerminal
			// 
			this.lblTerminal.Location = new System.Drawing.Point(20, 20);
			this.lblTerminal.Name = "lblTerminal";
			this.lblTerminal.Size = new System.Drawing.Size(120, 20);
			this.lblTerminal.Text = "Terminal";
			// 
			// lblTerminalOut
			// 
			this.lblTerminalOut.Location = new System.Drawing.Point(150, 20);
			this.lblTerminalOut.Name = "lblTerminalOut";
			this.lblTerminalOut.Size = new System.Drawing.Size(230, 20);
			this.lblTerminalOut.UseMnemonic = false;
			// 
			// lblOutputPoint
			// 
			this.lblOutputPoint.Location = new System.Drawing.Point(20, 50);
			this.lblOutputPoint.Name = "lblOutputPoint";
			this.lblOutputPoint.Size = new System.Drawing.Size(120, 20);
			this.lblOutputPoint.Text = "Output point";
			// 
			// lblOutputPointOut
			// 
			this.lblOutputPointOut.Location = new System.Drawing.Point(150, 50);
			this.lblOutputPointOut.Name = "lblOutputPointOut";
			this.lblOutputPointOut.Size = new System.Drawing.Size(230, 20);
			// 
			// lblOutputName
			// 
			this.lblOutputName.Location = new System.Drawing.Point(20, 80);
			this.lblOutputName.Name = "lblOutputName";
			this.lblOutputName.Size = new System.Drawing.Size(120, 20);
			this.lblOutputName.Text = "Output name";
			// 
			// lblOutputNameOut
			// 
			this.lblOutputNameOut.Location = new System.Drawing.Point(150, 80);
			this.lblOutputNameOut.Name = "lblOutputNameOut";
			this.lblOutputNameOut.Size = new System.Drawing.Size(230, 20);
			this.lblOutputNameOut.UseMnemonic = false;
			// 
			// lblOutputValue
			// 
			this.lblOutputValue.Location = new System.Drawing.Point(20, 113);
			this.lblOutputValue.Name = "lblOutputValue";
			this.lblOutputValue.Size = new System.Drawing.Size(120, 20);
			this.lblOutputValue.Text = "Output value";
			// 
			// txtOutputValue
			// 
			this.txtOutputValue.InputLimit = "\\d{0,2}(\\.\\d{0,3})?";
			this.txtOutputValue.IntLength = 2;
			this.txtOutputValue.Location = new System.Drawing.Point(150, 110);
			this.txtOutputValue.Name = "txtOutputValue";
			this.txtOutputValue.NumericLength = 5;
			this.txtOutputValue.ScaleLength = 3;
			this.txtOutputValue.Size = new System.Drawing.Size(100, 23);
			this.txtOutputValue.TabIndex = 0;
			this.txtOutputValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblOutputUnit
			// 
			this.lblOutputUnit.Location = new System.Drawing.Point(256, 113);
			this.lblOutputUnit.Name = "lblOutputUnit";
			this.lblOutputUnit.Size = new System.Drawing.Size(40, 20);
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(20, 146);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(120, 20);
			this.lblPassword.Text = "Password";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(150, 143);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(180, 23);
			this.txtPassword.TabIndex = 1;
			this.txtPassword.UseSystemPasswordChar = true;
			// 
			// btnOutputTest
			// 
			this.btnOutputTest.Location = new System.Drawing.Point(150, 180);
			this.btnOutputTest.Name = "btnOutputTest";
			this.btnOutputTest.Size = new System.Drawing.Size(120, 30);
			this.btnOutputTest.TabIndex = 2;
			this.btnOutputTest.Text = "Test";
			this.btnOutputTest.UseVisualStyleBackColor = true;
			this.btnOutputTest.Click += new System.EventHandler(this.btnOutputTest_Click);
			// 
			// FrmTestAnalogOutput
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(400, 230);
			this.Controls.Add(this.btnOutputTest);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.lblOutputUnit);
			this.Controls.Add(this.txtOutputValue);
			this.Controls.Add(this.lblOutputValue);
			this.Controls.Add(this.lblOutputNameOut);
			this.Controls.Add(this.lblOutputName);
			this.Controls.Add(this.lblOutputPointOut);
			this.Controls.Add(this.lblOutputPoint);
			this.Controls.Add(this.lblTerminalOut);
			this.Controls.Add(this.lblTerminal);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmTestAnalogOutput";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Analog Output Test";
			this.Load += new System.EventHandler(this.FrmTestAnalogOutput_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#region <コントロール>

		private System.Windows.Forms.Label lblTerminal;
		private System.Windows.Forms.Label lblTerminalOut;
		private System.Windows.Forms.Label lblOutputPoint;
		private System.Windows.Forms.Label lblOutputPointOut;
		private System.Windows.Forms.Label lblOutputName;
		private System.Windows.Forms.Label lblOutputNameOut;
		private System.Windows.Forms.Label lblOutputValue;
		private SoltaRio.Controls.ClsNumericLimitTextBox txtOutputValue;
		private System.Windows.Forms.Label lblOutputUnit;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Button btnOutputTest;

		#endregion
	}
}

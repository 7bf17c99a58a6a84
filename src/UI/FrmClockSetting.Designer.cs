namespace SoltaRio.UI
{
    partial class FrmClockSetting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblComputer = new System.Windows.Forms.Label();
            this.lblLan = new System.Windows.Forms.Label();
            this.pctConnect = new System.Windows.Forms.PictureBox();
            this.lblParentTerminal = new System.Windows.Forms.Label();
            this.lblTerminalIP = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblStep1Text = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.lblTime = new System.Windows.Forms.Label();
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep2Text = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new SoltaRio.Controls.ClsPasswordTextBox();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep3Text = new System.Windows.Forms.Label();
            this.btnWrite = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pctConnect)).BeginInit();
            this.SuspendLayout();
            // 
            // lblComputer
            // 
            this.lblComputer.Location = new System.Drawing.Point(12, 38);
            this.lblComputer.Name = "lblComputer";
            this.lblComputer.Size = new System.Drawing.Size(90, 20);
            this.lblComputer.Text = "Computer";
            this.lblComputer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLan
            // 
            this.lblLan.Location = new System.Drawing.Point(110, 12);
            this.lblLan.Name = "lblLan";
            this.lblLan.Size = new System.Drawing.Size(180, 20);
            this.lblLan.Text = "LAN";
            this.lblLan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pctConnect
            // 
            this.pctConnect.BackgroundImage = global::SoltaRio.Properties.Resources.Connection2;
            this.pctConnect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pctConnect.Location = new System.Drawing.Point(110, 32);
            this.pctConnect.Name = "pctConnect";
            this.pctConnect.Size = new System.Drawing.Size(180, 32);
            this.pctConnect.TabStop = false;
            // 
            // lblParentTerminal
            // 
            this.lblParentTerminal.Location = new System.Drawing.Point(298, 30);
            this.lblParentTerminal.Name = "lblParentTerminal";
            this.lblParentTerminal.Size = new System.Drawing.Size(150, 20);
            this.lblParentTerminal.Text = "Parent terminal";
            // 
            // lblTerminalIP
            // 
            this.lblTerminalIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(35)))), ((int)(((byte)(80)))));
            this.lblTerminalIP.Location = new System.Drawing.Point(298, 50);
            this.lblTerminalIP.Name = "lblTerminalIP";
            this.lblTerminalIP.Size = new System.Drawing.Size(150, 20);
            // 
            // lblStep1
            // 
            this.lblStep1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStep1.ForeColor = System.Drawing.Color.White;
            this.lblStep1.Location = new System.Drawing.Point(12, 90);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(24, 24);
            this.lblStep1.Text = "1";
            this.lblStep1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep1Text
            // 
            this.lblStep1Text.Location = new System.Drawing.Point(44, 92);
            this.lblStep1Text.Name = "lblStep1Text";
            this.lblStep1Text.Size = new System.Drawing.Size(400, 20);
            this.lblStep1Text.Text = "Enter the date and time to set.";
            // 
            // lblLine1
            // 
            this.lblLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblLine1.ForeColor = System.Drawing.Color.White;
            this.lblLine1.Location = new System.Drawing.Point(23, 114);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(2, 66);
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(44, 125);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(80, 20);
            this.lblDate.Text = "Date";
            // 
            // dtpDate
            // 
            this.dtpDate.CustomFormat = "yyyy/MM/dd";
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(130, 122);
            this.dtpDate.MaxDate = new System.DateTime(2098, 12, 31, 0, 0, 0, 0);
            this.dtpDate.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(130, 23);
            this.dtpDate.TabIndex = 0;
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(44, 155);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(80, 20);
            this.lblTime.Text = "Time";
            // 
            // dtpTime
            // 
            this.dtpTime.CustomFormat = "HH:mm:ss";
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime.Location = new System.Drawing.Point(130, 152);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.ShowUpDown = true;
            this.dtpTime.Size = new System.Drawing.Size(130, 23);
            this.dtpTime.TabIndex = 1;
            // 
            // lblStep2
            // 
            this.lblStep2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStep2.ForeColor = System.Drawing.Color.White;
            this.lblStep2.Location = new System.Drawing.Point(12, 190);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(24, 24);
            this.lblStep2.Text = "2";
            this.lblStep2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep2Text
            // 
            this.lblStep2Text.Location = new System.Drawing.Point(44, 192);
            this.lblStep2Text.Name = "lblStep2Text";
            this.lblStep2Text.Size = new System.Drawing.Size(400, 20);
            this.lblStep2Text.Text = "Enter the password.";
            // 
            // lblLine2
            // 
            this.lblLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblLine2.ForeColor = System.Drawing.Color.White;
            this.lblLine2.Location = new System.Drawing.Point(23, 214);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(2, 36);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(44, 225);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(80, 20);
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(130, 222);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(180, 23);
            this.txtPassword.TabIndex = 2;
            // 
            // lblStep3
            // 
            this.lblStep3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStep3.ForeColor = System.Drawing.Color.White;
            this.lblStep3.Location = new System.Drawing.Point(12, 260);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(24, 24);
            this.lblStep3.Text = "3";
            this.lblStep3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep3Text
            // 
            this.lblStep3Text.Location = new System.Drawing.Point(44, 262);
            this.lblStep3Text.Name = "lblStep3Text";
            this.lblStep3Text.Size = new System.Drawing.Size(400, 20);
            this.lblStep3Text.Text = "Write the clock to the parent terminal.";
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(130, 290);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(120, 30);
            this.btnWrite.TabIndex = 3;
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // FrmClockSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 340);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.lblStep3Text);
            this.Controls.Add(this.lblStep3);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.lblStep2Text);
            this.Controls.Add(this.lblStep2);
            this.Controls.Add(this.dtpTime);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.lblStep1Text);
            this.Controls.Add(this.lblStep1);
            this.Controls.Add(this.lblTerminalIP);
            this.Controls.Add(this.lblParentTerminal);
            this.Controls.Add(this.pctConnect);
            this.Controls.Add(this.lblLan);
            this.Controls.Add(this.lblComputer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmClockSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Clock Setting";
            this.Load += new System.EventHandler(this.FrmClockSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pctConnect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblComputer;
        private System.Windows.Forms.Label lblLan;
        private System.Windows.Forms.PictureBox pctConnect;
        private System.Windows.Forms.Label lblParentTerminal;
        private System.Windows.Forms.Label lblTerminalIP;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.Label lblStep1Text;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.DateTimePicker dtpTime;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep2Text;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Label lblPassword;
        private Controls.ClsPasswordTextBox txtPassword;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Label lblStep3Text;
        private System.Windows.Forms.Button btnWrite;
    }
}

namespace SoltaRio.UI
{
    partial class FrmChangeRunStop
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
            this.lblCurrentMode = new System.Windows.Forms.Label();
            this.lblCurrentModeName = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblStep1Text = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.rdoRun = new System.Windows.Forms.RadioButton();
            this.rdoStop = new System.Windows.Forms.RadioButton();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep2Text = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new SoltaRio.Controls.ClsPasswordTextBox();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep3Text = new System.Windows.Forms.Label();
            this.btnChange = new System.Windows.Forms.Button();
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
            // lblCurrentMode
            // 
            this.lblCurrentMode.Location = new System.Drawing.Point(12, 84);
            this.lblCurrentMode.Name = "lblCurrentMode";
            this.lblCurrentMode.Size = new System.Drawing.Size(150, 20);
            this.lblCurrentMode.Text = "Control mode";
            // 
            // lblCurrentModeName
            // 
            this.lblCurrentModeName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(35)))), ((int)(((byte)(80)))));
            this.lblCurrentModeName.Location = new System.Drawing.Point(170, 84);
            this.lblCurrentModeName.Name = "lblCurrentModeName";
            this.lblCurrentModeName.Size = new System.Drawing.Size(150, 20);
            // 
            // lblStep1
            // 
            this.lblStep1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStep1.ForeColor = System.Drawing.Color.White;
            this.lblStep1.Location = new System.Drawing.Point(12, 118);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(24, 24);
            this.lblStep1.Text = "1";
            this.lblStep1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep1Text
            // 
            this.lblStep1Text.Location = new System.Drawing.Point(44, 120);
            this.lblStep1Text.Name = "lblStep1Text";
            this.lblStep1Text.Size = new System.Drawing.Size(400, 20);
            this.lblStep1Text.Text = "Select the mode to switch to.";
            // 
            // lblLine1
            // 
            this.lblLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblLine1.ForeColor = System.Drawing.Color.White;
            this.lblLine1.Location = new System.Drawing.Point(23, 142);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(2, 66);
            // 
            // rdoRun
            // 
            this.rdoRun.Location = new System.Drawing.Point(44, 148);
            this.rdoRun.Name = "rdoRun";
            this.rdoRun.Size = new System.Drawing.Size(400, 24);
            this.rdoRun.TabIndex = 0;
            this.rdoRun.TabStop = true;
            this.rdoRun.Text = global::SoltaRio.Resource.Application.ID012013;
            this.rdoRun.UseVisualStyleBackColor = true;
            // 
            // rdoStop
            // 
            this.rdoStop.Location = new System.Drawing.Point(44, 176);
            this.rdoStop.Name = "rdoStop";
            this.rdoStop.Size = new System.Drawing.Size(400, 24);
            this.rdoStop.TabIndex = 1;
            this.rdoStop.Text = global::SoltaRio.Resource.Application.ID012014;
            this.rdoStop.UseVisualStyleBackColor = true;
            // 
            // lblStep2
            // 
            this.lblStep2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStep2.ForeColor = System.Drawing.Color.White;
            this.lblStep2.Location = new System.Drawing.Point(12, 218);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(24, 24);
            this.lblStep2.Text = "2";
            this.lblStep2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep2Text
            // 
            this.lblStep2Text.Location = new System.Drawing.Point(44, 220);
            this.lblStep2Text.Name = "lblStep2Text";
            this.lblStep2Text.Size = new System.Drawing.Size(400, 20);
            this.lblStep2Text.Text = "Enter the password.";
            // 
            // lblLine2
            // 
            this.lblLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblLine2.ForeColor = System.Drawing.Color.White;
            this.lblLine2.Location = new System.Drawing.Point(23, 242);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(2, 36);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(44, 253);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(80, 20);
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(130, 250);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(180, 23);
            this.txtPassword.TabIndex = 2;
            // 
            // lblStep3
            // 
            this.lblStep3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStep3.ForeColor = System.Drawing.Color.White;
            this.lblStep3.Location = new System.Drawing.Point(12, 288);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(24, 24);
            this.lblStep3.Text = "3";
            this.lblStep3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStep3Text
            // 
            this.lblStep3Text.Location = new System.Drawing.Point(44, 290);
            this.lblStep3Text.Name = "lblStep3Text";
            this.lblStep3Text.Size = new System.Drawing.Size(400, 20);
            this.lblStep3Text.Text = "Switch the mode of the parent terminal.";
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(130, 318);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(120, 30);
            this.btnChange.TabIndex = 3;
            this.btnChange.Text = "Change";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // FrmChangeRunStop
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 368);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.lblStep3Text);
            this.Controls.Add(this.lblStep3);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.lblStep2Text);
            this.Controls.Add(this.lblStep2);
            this.Controls.Add(this.rdoStop);
            this.Controls.Add(this.rdoRun);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.lblStep1Text);
            this.Controls.Add(this.lblStep1);
            this.Controls.Add(this.lblCurrentModeName);
            this.Controls.Add(this.lblCurrentMode);
            this.Controls.Add(this.lblTerminalIP);
            this.Controls.Add(this.lblParentTerminal);
            this.Controls.Add(this.pctConnect);
            this.Controls.Add(this.lblLan);
            this.Controls.Add(this.lblComputer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmChangeRunStop";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Run/Stop";
            this.Load += new System.EventHandler(this.FrmChangeRunStop_Load);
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
        private System.Windows.Forms.Label lblCurrentMode;
        private System.Windows.Forms.Label lblCurrentModeName;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.Label lblStep1Text;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.RadioButton rdoRun;
        private System.Windows.Forms.RadioButton rdoStop;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep2Text;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Label lblPassword;
        private Controls.ClsPasswordTextBox txtPassword;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Label lblStep3Text;
        private System.Windows.Forms.Button btnChange;
    }
}

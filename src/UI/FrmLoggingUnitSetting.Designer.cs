namespace SoltaRio.UI
{
    partial class FrmLoggingUnitSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLoggingUnitSetting));
            this.lblTerminalIP = new System.Windows.Forms.Label();
            this.btnWrite = new System.Windows.Forms.Button();
            this.lblComputer = new System.Windows.Forms.Label();
            this.lblParentTerminal = new System.Windows.Forms.Label();
            this.lblLan = new System.Windows.Forms.Label();
            this.pctConnect = new System.Windows.Forms.PictureBox();
            this.lblLonggingID = new System.Windows.Forms.Label();
            this.txtPassword = new SoltaRio.Controls.ClsPasswordTextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep2Text = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblStep1Text = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep3Text = new System.Windows.Forms.Label();
            this.nudLoggingID = new SoltaRio.Controls.ClsNumericUpDown();
            this.lblLine4 = new System.Windows.Forms.Label();
            this.lblStep4 = new System.Windows.Forms.Label();
            this.lblStep4Text = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblLoggingIDRange = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pctConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoggingID)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTerminalIP
            // 
            resources.ApplyResources(this.lblTerminalIP, "lblTerminalIP");
            this.lblTerminalIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(35)))), ((int)(((byte)(80)))));
            this.lblTerminalIP.Name = "lblTerminalIP";
            // 
            // btnWrite
            // 
            resources.ApplyResources(this.btnWrite, "btnWrite");
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // lblComputer
            // 
            resources.ApplyResources(this.lblComputer, "lblComputer");
            this.lblComputer.Name = "lblComputer";
            // 
            // lblParentTerminal
            // 
            resources.ApplyResources(this.lblParentTerminal, "lblParentTerminal");
            this.lblParentTerminal.Name = "lblParentTerminal";
            // 
            // lblLan
            // 
            resources.ApplyResources(this.lblLan, "lblLan");
            this.lblLan.Name = "lblLan";
            // 
            // pctConnect
            // 
            resources.ApplyResources(this.pctConnect, "pctConnect");
            this.pctConnect.BackgroundImage = global::SoltaRio.Properties.Resources.Connection2;
            this.pctConnect.Name = "pctConnect";
            this.pctConnect.TabStop = false;
            // 
            // lblLonggingID
            // 
            resources.ApplyResources(this.lblLonggingID, "lblLonggingID");
            this.lblLonggingID.Name = "lblLonggingID";
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // lblLine2
            // 
            resources.ApplyResources(this.lblLine2, "lblLine2");
            this.lblLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblLine2.ForeColor = System.Drawing.Color.White;
            this.lblLine2.Name = "lblLine2";
            // 
            // lblStep2
            // 
            resources.ApplyResources(this.lblStep2, "lblStep2");
            this.lblStep2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStep2.ForeColor = System.Drawing.Color.White;
            this.lblStep2.Name = "lblStep2";
            // 
            // lblStep2Text
            // 
            resources.ApplyResources(this.lblStep2Text, "lblStep2Text");
            this.lblStep2Text.Name = "lblStep2Text";
            // 
            // lblLine1
            // 
            resources.ApplyResources(this.lblLine1, "lblLine1");
            this.lblLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblLine1.ForeColor = System.Drawing.Color.White;
            this.lblLine1.Name = "lblLine1";
            // 
            // lblStep1Text
            // 
            resources.ApplyResources(this.lblStep1Text, "lblStep1Text");
            this.lblStep1Text.Name = "lblStep1Text";
            // 
            // lblStep1
            // 
            resources.ApplyResources(this.lblStep1, "lblStep1");
            this.lblStep1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStep1.ForeColor = System.Drawing.Color.White;
            this.lblStep1.Name = "lblStep1";
            // 
            // lblLine3
            // 
            resources.ApplyResources(this.lblLine3, "lblLine3");
            this.lblLine3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblLine3.ForeColor = System.Drawing.Color.White;
            this.lblLine3.Name = "lblLine3";
            // 
            // lblStep3
            // 
            resources.ApplyResources(this.lblStep3, "lblStep3");
            this.lblStep3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStep3.ForeColor = System.Drawing.Color.White;
            this.lblStep3.Name = "lblStep3";
            // 
            // lblStep3Text
            // 
            resources.ApplyResources(this.lblStep3Text, "lblStep3Text");
            this.lblStep3Text.Name = "lblStep3Text";
            // 
            // nudLoggingID
            // 
            resources.ApplyResources(this.nudLoggingID, "nudLoggingID");
            this.nudLoggingID.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudLoggingID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLoggingID.Name = "nudLoggingID";
            this.nudLoggingID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblLine4
            // 
            resources.ApplyResources(this.lblLine4, "lblLine4");
            this.lblLine4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblLine4.ForeColor = System.Drawing.Color.White;
            this.lblLine4.Name = "lblLine4";
            // 
            // lblStep4
            // 
            resources.ApplyResources(this.lblStep4, "lblStep4");
            this.lblStep4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStep4.ForeColor = System.Drawing.Color.White;
            this.lblStep4.Name = "lblStep4";
            // 
            // lblStep4Text
            // 
            resources.ApplyResources(this.lblStep4Text, "lblStep4Text");
            this.lblStep4Text.Name = "lblStep4Text";
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblLoggingIDRange
            // 
            resources.ApplyResources(this.lblLoggingIDRange, "lblLoggingIDRange");
            this.lblLoggingIDRange.Name = "lblLoggingIDRange";
            // 
            // FrmLoggingUnitSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblLoggingIDRange);
            this.Controls.Add(this.lblLine4);
            this.Controls.Add(this.lblStep4);
            this.Controls.Add(this.lblStep4Text);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.nudLoggingID);
            this.Controls.Add(this.lblLine3);
            this.Controls.Add(this.lblStep3);
            this.Controls.Add(this.lblStep3Text);
            this.Controls.Add(this.lblTerminalIP);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.lblComputer);
            this.Controls.Add(this.lblParentTerminal);
            this.Controls.Add(this.lblLan);
            this.Controls.Add(this.pctConnect);
            this.Controls.Add(this.lblLonggingID);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.lblStep2);
            this.Controls.Add(this.lblStep2Text);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.lblStep1Text);
            this.Controls.Add(this.lblStep1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLoggingUnitSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.FrmLoggingUnitSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pctConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoggingID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTerminalIP;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Label lblComputer;
        private System.Windows.Forms.Label lblParentTerminal;
        private System.Windows.Forms.Label lblLan;
        private System.Windows.Forms.PictureBox pctConnect;
        private System.Windows.Forms.Label lblLonggingID;
        private Controls.ClsPasswordTextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep2Text;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label lblStep1Text;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.Label lblLine3;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Label lblStep3Text;
        private Controls.ClsNumericUpDown nudLoggingID;
        private System.Windows.Forms.Label lblLine4;
        private System.Windows.Forms.Label lblStep4;
        private System.Windows.Forms.Label lblStep4Text;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblLoggingIDRange;
    }
}

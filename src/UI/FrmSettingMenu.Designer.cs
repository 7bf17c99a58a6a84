namespace SoltaRio.UI
{
    partial class FrmSettingMenu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSettingMenu));
            this.lblFamily = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnChangeRunStop = new System.Windows.Forms.Button();
            this.lblStep6 = new System.Windows.Forms.Label();
            this.lblLine6 = new System.Windows.Forms.Label();
            this.lblStep6Text = new System.Windows.Forms.Label();
            this.btnWriteSettings = new System.Windows.Forms.Button();
            this.lblStep5 = new System.Windows.Forms.Label();
            this.lblLine5 = new System.Windows.Forms.Label();
            this.lblStep5Text = new System.Windows.Forms.Label();
            this.btnVerifyNetwork = new System.Windows.Forms.Button();
            this.lblStep4 = new System.Windows.Forms.Label();
            this.lblLine4 = new System.Windows.Forms.Label();
            this.lblStep4Text = new System.Windows.Forms.Label();
            this.btnWriteNetwork = new System.Windows.Forms.Button();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.lblStep3Text = new System.Windows.Forms.Label();
            this.lblControlType = new System.Windows.Forms.Label();
            this.lblTerminalCount = new System.Windows.Forms.Label();
            this.lblControlTypeLabel = new System.Windows.Forms.Label();
            this.lblRegistered = new System.Windows.Forms.Label();
            this.btnSetControlMethod = new System.Windows.Forms.Button();
            this.btnSetTerminal = new System.Windows.Forms.Button();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblStep2Text = new System.Windows.Forms.Label();
            this.lblStep1Text2 = new System.Windows.Forms.Label();
            this.btnReadSettings = new System.Windows.Forms.Button();
            this.btnVerifySettings = new System.Windows.Forms.Button();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblStep1Text = new System.Windows.Forms.Label();
            this.pnlTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFamily
            // 
            resources.ApplyResources(this.lblFamily, "lblFamily");
            this.lblFamily.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(35)))), ((int)(((byte)(80)))));
            this.lblFamily.Name = "lblFamily";
            this.lblFamily.UseMnemonic = false;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.pnlTop.Controls.Add(this.lblFamily);
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Name = "pnlTop";
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.btnChangeRunStop);
            this.pnlMain.Controls.Add(this.lblStep6);
            this.pnlMain.Controls.Add(this.lblLine6);
            this.pnlMain.Controls.Add(this.lblStep6Text);
            this.pnlMain.Controls.Add(this.btnWriteSettings);
            this.pnlMain.Controls.Add(this.lblStep5);
            this.pnlMain.Controls.Add(this.lblLine5);
            this.pnlMain.Controls.Add(this.lblStep5Text);
            this.pnlMain.Controls.Add(this.btnVerifyNetwork);
            this.pnlMain.Controls.Add(this.lblStep4);
            this.pnlMain.Controls.Add(this.lblLine4);
            this.pnlMain.Controls.Add(this.lblStep4Text);
            this.pnlMain.Controls.Add(this.btnWriteNetwork);
            this.pnlMain.Controls.Add(this.lblStep3);
            this.pnlMain.Controls.Add(this.lblLine3);
            this.pnlMain.Controls.Add(this.lblStep3Text);
            this.pnlMain.Controls.Add(this.lblControlType);
            this.pnlMain.Controls.Add(this.lblTerminalCount);
            this.pnlMain.Controls.Add(this.lblControlTypeLabel);
            this.pnlMain.Controls.Add(this.lblRegistered);
            this.pnlMain.Controls.Add(this.btnSetControlMethod);
            this.pnlMain.Controls.Add(this.btnSetTerminal);
            this.pnlMain.Controls.Add(this.lblStep2);
            this.pnlMain.Controls.Add(this.lblLine2);
            this.pnlMain.Controls.Add(this.lblStep2Text);
            this.pnlMain.Controls.Add(this.lblStep1Text2);
            this.pnlMain.Controls.Add(this.btnReadSettings);
            this.pnlMain.Controls.Add(this.btnVerifySettings);
            this.pnlMain.Controls.Add(this.lblStep1);
            this.pnlMain.Controls.Add(this.lblLine1);
            this.pnlMain.Controls.Add(this.lblStep1Text);
            this.pnlMain.Name = "pnlMain";
            // 
            // btnChangeRunStop
            // 
            resources.ApplyResources(this.btnChangeRunStop, "btnChangeRunStop");
            this.btnChangeRunStop.Name = "btnChangeRunStop";
            this.btnChangeRunStop.UseVisualStyleBackColor = true;
            this.btnChangeRunStop.Click += new System.EventHandler(this.btnChangeRunStop_Click);
            // 
            // lblStep6
            // 
            this.lblStep6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStep6.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStep6, "lblStep6");
            this.lblStep6.Name = "lblStep6";
            // 
            // lblLine6
            // 
            this.lblLine6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblLine6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblLine6, "lblLine6");
            this.lblLine6.Name = "lblLine6";
            // 
            // lblStep6Text
            // 
            resources.ApplyResources(this.lblStep6Text, "lblStep6Text");
            this.lblStep6Text.Name = "lblStep6Text";
            // 
            // btnWriteSettings
            // 
            resources.ApplyResources(this.btnWriteSettings, "btnWriteSettings");
            this.btnWriteSettings.Name = "btnWriteSettings";
            this.btnWriteSettings.UseVisualStyleBackColor = true;
            this.btnWriteSettings.Click += new System.EventHandler(this.btnWriteSettings_Click);
            // 
            // lblStep5
            // 
            this.lblStep5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStep5.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStep5, "lblStep5");
            this.lblStep5.Name = "lblStep5";
            // 
            // lblLine5
            // 
            this.lblLine5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblLine5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblLine5, "lblLine5");
            this.lblLine5.Name = "lblLine5";
            // 
            // lblStep5Text
            // 
            resources.ApplyResources(this.lblStep5Text, "lblStep5Text");
            this.lblStep5Text.Name = "lblStep5Text";
            // 
            // btnVerifyNetwork
            // 
            resources.ApplyResources(this.btnVerifyNetwork, "btnVerifyNetwork");
            this.btnVerifyNetwork.Name = "btnVerifyNetwork";
            this.btnVerifyNetwork.UseVisualStyleBackColor = true;
            this.btnVerifyNetwork.Click += new System.EventHandler(this.btnVerifyNetwork_Click);
            // 
            // lblStep4
            // 
            this.lblStep4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStep4.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStep4, "lblStep4");
            this.lblStep4.Name = "lblStep4";
            // 
            // lblLine4
            // 
            this.lblLine4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblLine4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblLine4, "lblLine4");
            this.lblLine4.Name = "lblLine4";
            // 
            // lblStep4Text
            // 
            resources.ApplyResources(this.lblStep4Text, "lblStep4Text");
            this.lblStep4Text.Name = "lblStep4Text";
            // 
            // btnWriteNetwork
            // 
            resources.ApplyResources(this.btnWriteNetwork, "btnWriteNetwork");
            this.btnWriteNetwork.Name = "btnWriteNetwork";
            this.btnWriteNetwork.UseVisualStyleBackColor = true;
            this.btnWriteNetwork.Click += new System.EventHandler(this.btnWriteNetwork_Click);
            // 
            // lblStep3
            // 
            this.lblStep3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStep3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStep3, "lblStep3");
            this.lblStep3.Name = "lblStep3";
            // 
            // lblLine3
            // 
            this.lblLine3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblLine3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblLine3, "lblLine3");
            this.lblLine3.Name = "lblLine3";
            // 
            // lblStep3Text
            // 
            resources.ApplyResources(this.lblStep3Text, "lblStep3Text");
            this.lblStep3Text.Name = "lblStep3Text";
            // 
            // lblControlType
            // 
            resources.ApplyResources(this.lblControlType, "lblControlType");
            this.lblControlType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(35)))), ((int)(((byte)(80)))));
            this.lblControlType.Name = "lblControlType";
            // 
            // lblTerminalCount
            // 
            resources.ApplyResources(this.lblTerminalCount, "lblTerminalCount");
            this.lblTerminalCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(35)))), ((int)(((byte)(80)))));
            this.lblTerminalCount.Name = "lblTerminalCount";
            // 
            // lblControlTypeLabel
            // 
            resources.ApplyResources(this.lblControlTypeLabel, "lblControlTypeLabel");
            this.lblControlTypeLabel.Name = "lblControlTypeLabel";
            // 
            // lblRegistered
            // 
            resources.ApplyResources(this.lblRegistered, "lblRegistered");
            this.lblRegistered.Name = "lblRegistered";
            // 
            // btnSetControlMethod
            // 
            resources.ApplyResources(this.btnSetControlMethod, "btnSetControlMethod");
            this.btnSetControlMethod.Name = "btnSetControlMethod";
            this.btnSetControlMethod.UseVisualStyleBackColor = true;
            this.btnSetControlMethod.Click += new System.EventHandler(this.btnSetControlMethod_Click);
            // 
            // btnSetTerminal
            // 
            resources.ApplyResources(this.btnSetTerminal, "btnSetTerminal");
            this.btnSetTerminal.Name = "btnSetTerminal";
            this.btnSetTerminal.UseVisualStyleBackColor = true;
            this.btnSetTerminal.Click += new System.EventHandler(this.btnSetTerminal_Click);
            // 
            // lblStep2
            // 
            this.lblStep2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStep2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStep2, "lblStep2");
            this.lblStep2.Name = "lblStep2";
            // 
            // lblLine2
            // 
            this.lblLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblLine2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblLine2, "lblLine2");
            this.lblLine2.Name = "lblLine2";
            // 
            // lblStep2Text
            // 
            resources.ApplyResources(this.lblStep2Text, "lblStep2Text");
            this.lblStep2Text.Name = "lblStep2Text";
            // 
            // lblStep1Text2
            // 
            resources.ApplyResources(this.lblStep1Text2, "lblStep1Text2");
            this.lblStep1Text2.Name = "lblStep1Text2";
            // 
            // btnReadSettings
            // 
            resources.ApplyResources(this.btnReadSettings, "btnReadSettings");
            this.btnReadSettings.Name = "btnReadSettings";
            this.btnReadSettings.UseVisualStyleBackColor = true;
            this.btnReadSettings.Click += new System.EventHandler(this.btnReadSettings_Click);
            // 
            // btnVerifySettings
            // 
            resources.ApplyResources(this.btnVerifySettings, "btnVerifySettings");
            this.btnVerifySettings.Name = "btnVerifySettings";
            this.btnVerifySettings.UseVisualStyleBackColor = true;
            this.btnVerifySettings.Click += new System.EventHandler(this.btnVerifySettings_Click);
            // 
            // lblStep1
            // 
            this.lblStep1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStep1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStep1, "lblStep1");
            this.lblStep1.Name = "lblStep1";
            // 
            // lblLine1
            // 
            this.lblLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblLine1, "lblLine1");
            this.lblLine1.Name = "lblLine1";
            // 
            // lblStep1Text
            // 
            resources.ApplyResources(this.lblStep1Text, "lblStep1Text");
            this.lblStep1Text.Name = "lblStep1Text";
            // 
            // FrmSettingMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmSettingMenu";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.FrmSettingMenu_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblFamily;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnChangeRunStop;
        private System.Windows.Forms.Label lblStep6;
        private System.Windows.Forms.Label lblLine6;
        private System.Windows.Forms.Label lblStep6Text;
        private System.Windows.Forms.Button btnWriteSettings;
        private System.Windows.Forms.Label lblStep5;
        private System.Windows.Forms.Label lblLine5;
        private System.Windows.Forms.Label lblStep5Text;
        private System.Windows.Forms.Button btnVerifyNetwork;
        private System.Windows.Forms.Label lblStep4;
        private System.Windows.Forms.Label lblLine4;
        private System.Windows.Forms.Label lblStep4Text;
        private System.Windows.Forms.Button btnWriteNetwork;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Label lblLine3;
        private System.Windows.Forms.Label lblStep3Text;
        private System.Windows.Forms.Label lblControlType;
        private System.Windows.Forms.Label lblTerminalCount;
        private System.Windows.Forms.Label lblControlTypeLabel;
        private System.Windows.Forms.Label lblRegistered;
        private System.Windows.Forms.Button btnSetControlMethod;
        private System.Windows.Forms.Button btnSetTerminal;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Label lblStep2Text;
        private System.Windows.Forms.Label lblStep1Text2;
        private System.Windows.Forms.Button btnReadSettings;
        private System.Windows.Forms.Button btnVerifySettings;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label lblStep1Text;
    }
}

namespace SoltaRio.UI
{
    public partial class FrmIPAddressConfirmation
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmIPAddressConfirmation));
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblStep1Text = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep2Text = new System.Windows.Forms.Label();
            this.lblScopeOfExamination = new System.Windows.Forms.Label();
            this.btnExamine = new System.Windows.Forms.Button();
            this.lblComputer = new System.Windows.Forms.Label();
            this.lblTargetTerminal = new System.Windows.Forms.Label();
            this.lblLan = new System.Windows.Forms.Label();
            this.pctConnect = new System.Windows.Forms.PictureBox();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.lblOneToOne = new System.Windows.Forms.Label();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep3Text = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblspot1 = new System.Windows.Forms.Label();
            this.lblspot2 = new System.Windows.Forms.Label();
            this.lblspot3 = new System.Windows.Forms.Label();
            this.lblScope = new System.Windows.Forms.Label();
            this.ltResultsList = new System.Windows.Forms.ListBox();
            this.txtIPAddressR = new SoltaRio.Controls.ClsNumericLimitTextBox();
            this.txtIPAddressM = new SoltaRio.Controls.ClsNumericLimitTextBox();
            this.txtIPAddressL = new SoltaRio.Controls.ClsNumericLimitTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctConnect)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLine1
            // 
            this.lblLine1.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.lblLine1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblLine1, "lblLine1");
            this.lblLine1.Name = "lblLine1";
            // 
            // lblStep1Text
            // 
            resources.ApplyResources(this.lblStep1Text, "lblStep1Text");
            this.lblStep1Text.Name = "lblStep1Text";
            // 
            // lblStep1
            // 
            this.lblStep1.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.lblStep1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStep1, "lblStep1");
            this.lblStep1.Name = "lblStep1";
            // 
            // lblLine2
            // 
            this.lblLine2.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.lblLine2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblLine2, "lblLine2");
            this.lblLine2.Name = "lblLine2";
            // 
            // lblStep2
            // 
            this.lblStep2.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.lblStep2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStep2, "lblStep2");
            this.lblStep2.Name = "lblStep2";
            // 
            // lblStep2Text
            // 
            resources.ApplyResources(this.lblStep2Text, "lblStep2Text");
            this.lblStep2Text.Name = "lblStep2Text";
            // 
            // lblScopeOfExamination
            // 
            resources.ApplyResources(this.lblScopeOfExamination, "lblScopeOfExamination");
            this.lblScopeOfExamination.Name = "lblScopeOfExamination";
            // 
            // btnExamine
            // 
            resources.ApplyResources(this.btnExamine, "btnExamine");
            this.btnExamine.Name = "btnExamine";
            this.btnExamine.UseVisualStyleBackColor = true;
            this.btnExamine.Click += new System.EventHandler(this.btnExamine_Click);
            // 
            // lblComputer
            // 
            resources.ApplyResources(this.lblComputer, "lblComputer");
            this.lblComputer.Name = "lblComputer";
            // 
            // lblTargetTerminal
            // 
            resources.ApplyResources(this.lblTargetTerminal, "lblTargetTerminal");
            this.lblTargetTerminal.Name = "lblTargetTerminal";
            // 
            // lblLan
            // 
            resources.ApplyResources(this.lblLan, "lblLan");
            this.lblLan.Name = "lblLan";
            // 
            // pctConnect
            // 
            this.pctConnect.BackgroundImage = global::SoltaRio.Properties.Resources.Connection2;
            resources.ApplyResources(this.pctConnect, "pctConnect");
            this.pctConnect.Name = "pctConnect";
            this.pctConnect.TabStop = false;
            // 
            // lblIPAddress
            // 
            resources.ApplyResources(this.lblIPAddress, "lblIPAddress");
            this.lblIPAddress.Name = "lblIPAddress";
            // 
            // lblOneToOne
            // 
            resources.ApplyResources(this.lblOneToOne, "lblOneToOne");
            this.lblOneToOne.Name = "lblOneToOne";
            // 
            // lblLine3
            // 
            this.lblLine3.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.lblLine3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblLine3, "lblLine3");
            this.lblLine3.Name = "lblLine3";
            // 
            // lblStep3
            // 
            this.lblStep3.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.lblStep3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStep3, "lblStep3");
            this.lblStep3.Name = "lblStep3";
            // 
            // lblStep3Text
            // 
            resources.ApplyResources(this.lblStep3Text, "lblStep3Text");
            this.lblStep3Text.Name = "lblStep3Text";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblspot1
            // 
            resources.ApplyResources(this.lblspot1, "lblspot1");
            this.lblspot1.Name = "lblspot1";
            // 
            // lblspot2
            // 
            resources.ApplyResources(this.lblspot2, "lblspot2");
            this.lblspot2.Name = "lblspot2";
            // 
            // lblspot3
            // 
            resources.ApplyResources(this.lblspot3, "lblspot3");
            this.lblspot3.Name = "lblspot3";
            // 
            // lblScope
            // 
            resources.ApplyResources(this.lblScope, "lblScope");
            this.lblScope.Name = "lblScope";
            // 
            // ltResultsList
            // 
            resources.ApplyResources(this.ltResultsList, "ltResultsList");
            this.ltResultsList.Name = "ltResultsList";
            // 
            // txtIPAddressR
            // 
            resources.ApplyResources(this.txtIPAddressR, "txtIPAddressR");
            this.txtIPAddressR.InputLimit = "[-]?\\d{0,3}";
            this.txtIPAddressR.IntLength = 3;
            this.txtIPAddressR.Name = "txtIPAddressR";
            this.txtIPAddressR.NumericLength = 4;
            this.txtIPAddressR.ScaleLength = 0;
            this.txtIPAddressR.TextChanged += new System.EventHandler(this.txtIPAddressLMR_TextChanged);
            this.txtIPAddressR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAddressLMR_KeyPress);
            // 
            // txtIPAddressM
            // 
            resources.ApplyResources(this.txtIPAddressM, "txtIPAddressM");
            this.txtIPAddressM.InputLimit = "[-]?\\d{0,3}";
            this.txtIPAddressM.IntLength = 3;
            this.txtIPAddressM.Name = "txtIPAddressM";
            this.txtIPAddressM.NumericLength = 4;
            this.txtIPAddressM.ScaleLength = 0;
            this.txtIPAddressM.TextChanged += new System.EventHandler(this.txtIPAddressLMR_TextChanged);
            this.txtIPAddressM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAddressLMR_KeyPress);
            // 
            // txtIPAddressL
            // 
            resources.ApplyResources(this.txtIPAddressL, "txtIPAddressL");
            this.txtIPAddressL.InputLimit = "[-]?\\d{0,3}";
            this.txtIPAddressL.IntLength = 3;
            this.txtIPAddressL.Name = "txtIPAddressL";
            this.txtIPAddressL.NumericLength = 4;
            this.txtIPAddressL.ScaleLength = 0;
            this.txtIPAddressL.TextChanged += new System.EventHandler(this.txtIPAddressLMR_TextChanged);
            this.txtIPAddressL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAddressLMR_KeyPress);
            // 
            // FrmIPAddressConfirmation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblScope);
            this.Controls.Add(this.lblspot3);
            this.Controls.Add(this.txtIPAddressR);
            this.Controls.Add(this.lblspot2);
            this.Controls.Add(this.txtIPAddressM);
            this.Controls.Add(this.lblspot1);
            this.Controls.Add(this.txtIPAddressL);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ltResultsList);
            this.Controls.Add(this.lblLine3);
            this.Controls.Add(this.lblStep3);
            this.Controls.Add(this.lblStep3Text);
            this.Controls.Add(this.lblOneToOne);
            this.Controls.Add(this.lblIPAddress);
            this.Controls.Add(this.lblComputer);
            this.Controls.Add(this.lblTargetTerminal);
            this.Controls.Add(this.lblLan);
            this.Controls.Add(this.pctConnect);
            this.Controls.Add(this.btnExamine);
            this.Controls.Add(this.lblScopeOfExamination);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.lblStep2);
            this.Controls.Add(this.lblStep2Text);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.lblStep1Text);
            this.Controls.Add(this.lblStep1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmIPAddressConfirmation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.FrmIPAddressConfirmation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pctConnect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label lblStep1Text;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep2Text;
        private System.Windows.Forms.Label lblScopeOfExamination;
        private System.Windows.Forms.Button btnExamine;
        private System.Windows.Forms.Label lblComputer;
        private System.Windows.Forms.Label lblTargetTerminal;
        private System.Windows.Forms.Label lblLan;
        private System.Windows.Forms.PictureBox pctConnect;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.Label lblOneToOne;
        private System.Windows.Forms.Label lblLine3;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Label lblStep3Text;
        private System.Windows.Forms.Button btnCancel;
        private SoltaRio.Controls.ClsNumericLimitTextBox txtIPAddressL;
        private System.Windows.Forms.Label lblspot1;
        private System.Windows.Forms.Label lblspot2;
        private SoltaRio.Controls.ClsNumericLimitTextBox txtIPAddressM;
        private System.Windows.Forms.Label lblspot3;
        private SoltaRio.Controls.ClsNumericLimitTextBox txtIPAddressR;
        private System.Windows.Forms.Label lblScope;
        private System.Windows.Forms.ListBox ltResultsList;
    }
}

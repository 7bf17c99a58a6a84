namespace SoltaRio.UI
{
    partial class FrmEventLogOutput
    {
        /// <summary>
        /// 必要なデザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Windows フォーム デザイナーで生成されたコード"

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEventLogOutput));
            this.lblTerminalIP = new System.Windows.Forms.Label();
            this.btnOutput = new System.Windows.Forms.Button();
            this.lblComputer = new System.Windows.Forms.Label();
            this.lblParentTerminal = new System.Windows.Forms.Label();
            this.lblLan = new System.Windows.Forms.Label();
            this.pctConnect = new System.Windows.Forms.PictureBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep2Text = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblStep1Text = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblOutputFolder = new System.Windows.Forms.Label();
            this.pnlNumber = new System.Windows.Forms.Panel();
            this.lblStopControl = new System.Windows.Forms.Label();
            this.rdbAll = new System.Windows.Forms.RadioButton();
            this.rdb10Latest = new System.Windows.Forms.RadioButton();
            this.txtSaveFolder = new System.Windows.Forms.TextBox();
            this.btnSaveDialog = new System.Windows.Forms.Button();
            this.txtPassword = new SoltaRio.Controls.ClsPasswordTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctConnect)).BeginInit();
            this.pnlNumber.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTerminalIP
            // 
            resources.ApplyResources(this.lblTerminalIP, "lblTerminalIP");
            this.lblTerminalIP.ForeColor = System.Drawing.Color.FromArgb(15, 35, 80);
            this.lblTerminalIP.Name = "lblTerminalIP";
            // 
            // btnOutput
            // 
            resources.ApplyResources(this.btnOutput, "btnOutput");
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.UseVisualStyleBackColor = true;
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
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
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // lblLine2
            // 
            resources.ApplyResources(this.lblLine2, "lblLine2");
            this.lblLine2.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.lblLine2.ForeColor = System.Drawing.Color.White;
            this.lblLine2.Name = "lblLine2";
            // 
            // lblStep2
            // 
            resources.ApplyResources(this.lblStep2, "lblStep2");
            this.lblStep2.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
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
            this.lblLine1.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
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
            this.lblStep1.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.lblStep1.ForeColor = System.Drawing.Color.White;
            this.lblStep1.Name = "lblStep1";
            // 
            // lblNumber
            // 
            resources.ApplyResources(this.lblNumber, "lblNumber");
            this.lblNumber.Name = "lblNumber";
            // 
            // lblOutputFolder
            // 
            resources.ApplyResources(this.lblOutputFolder, "lblOutputFolder");
            this.lblOutputFolder.Name = "lblOutputFolder";
            // 
            // pnlNumber
            // 
            resources.ApplyResources(this.pnlNumber, "pnlNumber");
            this.pnlNumber.Controls.Add(this.lblStopControl);
            this.pnlNumber.Controls.Add(this.rdbAll);
            this.pnlNumber.Controls.Add(this.rdb10Latest);
            this.pnlNumber.Name = "pnlNumber";
            // 
            // lblStopControl
            // 
            resources.ApplyResources(this.lblStopControl, "lblStopControl");
            this.lblStopControl.Name = "lblStopControl";
            // 
            // rdbAll
            // 
            resources.ApplyResources(this.rdbAll, "rdbAll");
            this.rdbAll.Name = "rdbAll";
            this.rdbAll.UseVisualStyleBackColor = true;
            // 
            // rdb10Latest
            // 
            resources.ApplyResources(this.rdb10Latest, "rdb10Latest");
            this.rdb10Latest.Name = "rdb10Latest";
            this.rdb10Latest.UseVisualStyleBackColor = true;
            // 
            // txtSaveFolder
            // 
            resources.ApplyResources(this.txtSaveFolder, "txtSaveFolder");
            this.txtSaveFolder.Name = "txtSaveFolder";
            this.txtSaveFolder.ReadOnly = true;
            this.txtSaveFolder.TabStop = false;
            // 
            // btnSaveDialog
            // 
            resources.ApplyResources(this.btnSaveDialog, "btnSaveDialog");
            this.btnSaveDialog.Name = "btnSaveDialog";
            this.btnSaveDialog.UseVisualStyleBackColor = true;
            this.btnSaveDialog.Click += new System.EventHandler(this.btnSaveDialog_Click);
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            // 
            // FrmEventLogOutput
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnSaveDialog);
            this.Controls.Add(this.txtSaveFolder);
            this.Controls.Add(this.pnlNumber);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.lblOutputFolder);
            this.Controls.Add(this.lblTerminalIP);
            this.Controls.Add(this.btnOutput);
            this.Controls.Add(this.lblComputer);
            this.Controls.Add(this.lblParentTerminal);
            this.Controls.Add(this.lblLan);
            this.Controls.Add(this.pctConnect);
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
            this.Name = "FrmEventLogOutput";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.FrmEventLogOutput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pctConnect)).EndInit();
            this.pnlNumber.ResumeLayout(false);
            this.pnlNumber.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTerminalIP;
        private System.Windows.Forms.Button btnOutput;
        private System.Windows.Forms.Label lblComputer;
        private System.Windows.Forms.Label lblParentTerminal;
        private System.Windows.Forms.Label lblLan;
        private System.Windows.Forms.PictureBox pctConnect;
        private SoltaRio.Controls.ClsPasswordTextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep2Text;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label lblStep1Text;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblOutputFolder;
        private System.Windows.Forms.Panel pnlNumber;
        private System.Windows.Forms.Label lblStopControl;
        private System.Windows.Forms.RadioButton rdbAll;
        private System.Windows.Forms.RadioButton rdb10Latest;
        private System.Windows.Forms.TextBox txtSaveFolder;
        private System.Windows.Forms.Button btnSaveDialog;
    }
}

namespace SoltaRio.UI
{
    partial class FrmFirmwareUpdate
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true。それ以外の場合は false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFirmwareUpdate));
            this.tvTerminal = new SoltaRio.Controls.ClsTerminalTreeView();
            this.lblStep1Text = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblStep2Text = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblComputer = new System.Windows.Forms.Label();
            this.lblTargetTerminal = new System.Windows.Forms.Label();
            this.lblLan = new System.Windows.Forms.Label();
            this.pctConnect = new System.Windows.Forms.PictureBox();
            this.lblTerminalIP = new System.Windows.Forms.Label();
            this.lblCurrentFWVer = new System.Windows.Forms.Label();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.lblFWver = new System.Windows.Forms.Label();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.lblStep3Text = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblLine4 = new System.Windows.Forms.Label();
            this.lblStep4Text = new System.Windows.Forms.Label();
            this.lblStep4 = new System.Windows.Forms.Label();
            this.txtPassword = new SoltaRio.Controls.ClsPasswordTextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.txtCurrentVer = new System.Windows.Forms.TextBox();
            this.txtUpdatedVer = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctConnect)).BeginInit();
            this.SuspendLayout();
            // 
            // tvTerminal
            // 
            this.tvTerminal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvTerminal.FullRowSelect = true;
            this.tvTerminal.HideSelection = false;
            resources.ApplyResources(this.tvTerminal, "tvTerminal");
            this.tvTerminal.ItemHeight = 20;
            this.tvTerminal.Name = "tvTerminal";
            this.tvTerminal.SelectedTerminalOID = -1;
            this.tvTerminal.ShowLines = false;
            this.tvTerminal.ShowPlusMinus = false;
            this.tvTerminal.SelectionChanged += new SoltaRio.Controls.ClsTerminalTreeView.SelectionChangedEventHandler(this.tvTerminal_SelectionChanged);
            this.tvTerminal.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvTerminal_BeforeCollapse);
            // 
            // lblStep1Text
            // 
            resources.ApplyResources(this.lblStep1Text, "lblStep1Text");
            this.lblStep1Text.Name = "lblStep1Text";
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
            this.lblLine1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblLine1, "lblLine1");
            this.lblLine1.Name = "lblLine1";
            // 
            // lblLine2
            // 
            this.lblLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblLine2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblLine2, "lblLine2");
            this.lblLine2.Name = "lblLine2";
            // 
            // lblStep2Text
            // 
            resources.ApplyResources(this.lblStep2Text, "lblStep2Text");
            this.lblStep2Text.Name = "lblStep2Text";
            // 
            // lblStep2
            // 
            this.lblStep2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStep2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStep2, "lblStep2");
            this.lblStep2.Name = "lblStep2";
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
            this.pctConnect.BackColor = System.Drawing.Color.White;
            this.pctConnect.BackgroundImage = global::SoltaRio.Properties.Resources.Connection2;
            resources.ApplyResources(this.pctConnect, "pctConnect");
            this.pctConnect.Name = "pctConnect";
            this.pctConnect.TabStop = false;
            // 
            // lblTerminalIP
            // 
            resources.ApplyResources(this.lblTerminalIP, "lblTerminalIP");
            this.lblTerminalIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(35)))), ((int)(((byte)(80)))));
            this.lblTerminalIP.Name = "lblTerminalIP";
            // 
            // lblCurrentFWVer
            // 
            resources.ApplyResources(this.lblCurrentFWVer, "lblCurrentFWVer");
            this.lblCurrentFWVer.Name = "lblCurrentFWVer";
            // 
            // btnConfirm
            // 
            resources.ApplyResources(this.btnConfirm, "btnConfirm");
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // lblFWver
            // 
            resources.ApplyResources(this.lblFWver, "lblFWver");
            this.lblFWver.Name = "lblFWver";
            // 
            // lblLine3
            // 
            this.lblLine3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblLine3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblLine3, "lblLine3");
            this.lblLine3.Name = "lblLine3";
            // 
            // lblStep3Text
            // 
            resources.ApplyResources(this.lblStep3Text, "lblStep3Text");
            this.lblStep3Text.Name = "lblStep3Text";
            // 
            // lblStep3
            // 
            this.lblStep3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStep3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStep3, "lblStep3");
            this.lblStep3.Name = "lblStep3";
            // 
            // lblLine4
            // 
            this.lblLine4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblLine4.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblLine4, "lblLine4");
            this.lblLine4.Name = "lblLine4";
            // 
            // lblStep4Text
            // 
            resources.ApplyResources(this.lblStep4Text, "lblStep4Text");
            this.lblStep4Text.Name = "lblStep4Text";
            // 
            // lblStep4
            // 
            this.lblStep4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStep4.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStep4, "lblStep4");
            this.lblStep4.Name = "lblStep4";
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
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // txtCurrentVer
            // 
            resources.ApplyResources(this.txtCurrentVer, "txtCurrentVer");
            this.txtCurrentVer.Name = "txtCurrentVer";
            this.txtCurrentVer.ReadOnly = true;
            this.txtCurrentVer.TabStop = false;
            // 
            // txtUpdatedVer
            // 
            resources.ApplyResources(this.txtUpdatedVer, "txtUpdatedVer");
            this.txtUpdatedVer.Name = "txtUpdatedVer";
            this.txtUpdatedVer.ReadOnly = true;
            this.txtUpdatedVer.TabStop = false;
            // 
            // FrmFirmwareUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.txtUpdatedVer);
            this.Controls.Add(this.txtCurrentVer);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblLine4);
            this.Controls.Add(this.lblStep4Text);
            this.Controls.Add(this.lblStep4);
            this.Controls.Add(this.lblLine3);
            this.Controls.Add(this.lblStep3Text);
            this.Controls.Add(this.lblStep3);
            this.Controls.Add(this.lblFWver);
            this.Controls.Add(this.lblCurrentFWVer);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.lblTerminalIP);
            this.Controls.Add(this.lblComputer);
            this.Controls.Add(this.lblTargetTerminal);
            this.Controls.Add(this.lblLan);
            this.Controls.Add(this.pctConnect);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.lblStep2Text);
            this.Controls.Add(this.lblStep2);
            this.Controls.Add(this.lblStep1Text);
            this.Controls.Add(this.lblStep1);
            this.Controls.Add(this.tvTerminal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFirmwareUpdate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmFirmwareUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pctConnect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private SoltaRio.Controls.ClsTerminalTreeView tvTerminal;
        private System.Windows.Forms.Label lblStep1Text;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Label lblStep2Text;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblComputer;
        private System.Windows.Forms.Label lblTargetTerminal;
        private System.Windows.Forms.Label lblLan;
        private System.Windows.Forms.PictureBox pctConnect;
        private System.Windows.Forms.Label lblTerminalIP;
        private System.Windows.Forms.Label lblCurrentFWVer;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Label lblFWver;
        private System.Windows.Forms.Label lblLine3;
        private System.Windows.Forms.Label lblStep3Text;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Label lblLine4;
        private System.Windows.Forms.Label lblStep4Text;
        private System.Windows.Forms.Label lblStep4;
        private SoltaRio.Controls.ClsPasswordTextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.TextBox txtCurrentVer;
        private System.Windows.Forms.TextBox txtUpdatedVer;
    }
}

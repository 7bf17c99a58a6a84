namespace SoltaRio.UI
{
    partial class FrmMaintenanceMenu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMaintenanceMenu));
            this.btnEventLogView = new System.Windows.Forms.Button();
            this.btnClockSetting = new System.Windows.Forms.Button();
            this.btnPassword = new System.Windows.Forms.Button();
            this.btnLoggingUnit = new System.Windows.Forms.Button();
            this.btnIPAddress = new System.Windows.Forms.Button();
            this.btnFWVersion = new System.Windows.Forms.Button();
            this.btnFWUpdate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnEventLogView
            // 
            resources.ApplyResources(this.btnEventLogView, "btnEventLogView");
            this.btnEventLogView.Name = "btnEventLogView";
            this.btnEventLogView.UseVisualStyleBackColor = true;
            this.btnEventLogView.Click += new System.EventHandler(this.btnEventLogView_Click);
            // 
            // btnClockSetting
            // 
            resources.ApplyResources(this.btnClockSetting, "btnClockSetting");
            this.btnClockSetting.Name = "btnClockSetting";
            this.btnClockSetting.UseVisualStyleBackColor = true;
            this.btnClockSetting.Click += new System.EventHandler(this.btnClockSetting_Click);
            // 
            // btnPassword
            // 
            resources.ApplyResources(this.btnPassword, "btnPassword");
            this.btnPassword.Name = "btnPassword";
            this.btnPassword.UseVisualStyleBackColor = true;
            this.btnPassword.Click += new System.EventHandler(this.btnPassword_Click);
            // 
            // btnLoggingUnit
            // 
            resources.ApplyResources(this.btnLoggingUnit, "btnLoggingUnit");
            this.btnLoggingUnit.Name = "btnLoggingUnit";
            this.btnLoggingUnit.UseVisualStyleBackColor = true;
            this.btnLoggingUnit.Click += new System.EventHandler(this.btnLoggingUnit_Click);
            // 
            // btnIPAddress
            // 
            resources.ApplyResources(this.btnIPAddress, "btnIPAddress");
            this.btnIPAddress.Name = "btnIPAddress";
            this.btnIPAddress.UseVisualStyleBackColor = true;
            this.btnIPAddress.Click += new System.EventHandler(this.btnIPAddress_Click);
            // 
            // btnFWVersion
            // 
            resources.ApplyResources(this.btnFWVersion, "btnFWVersion");
            this.btnFWVersion.Name = "btnFWVersion";
            this.btnFWVersion.UseVisualStyleBackColor = true;
            this.btnFWVersion.Click += new System.EventHandler(this.btnFWVersion_Click);
            // 
            // btnFWUpdate
            // 
            resources.ApplyResources(this.btnFWUpdate, "btnFWUpdate");
            this.btnFWUpdate.Name = "btnFWUpdate";
            this.btnFWUpdate.UseVisualStyleBackColor = true;
            this.btnFWUpdate.Click += new System.EventHandler(this.btnFWUpdate_Click);
            // 
            // FrmMaintenanceMenu
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnFWUpdate);
            this.Controls.Add(this.btnFWVersion);
            this.Controls.Add(this.btnIPAddress);
            this.Controls.Add(this.btnLoggingUnit);
            this.Controls.Add(this.btnPassword);
            this.Controls.Add(this.btnClockSetting);
            this.Controls.Add(this.btnEventLogView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmMaintenanceMenu";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.FrmMaintenanceMenu_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnEventLogView;
        private System.Windows.Forms.Button btnClockSetting;
        private System.Windows.Forms.Button btnPassword;
        private System.Windows.Forms.Button btnLoggingUnit;
        private System.Windows.Forms.Button btnIPAddress;
        private System.Windows.Forms.Button btnFWVersion;
        private System.Windows.Forms.Button btnFWUpdate;
    }
}

namespace SoltaRio.UI
{
    partial class FrmC_DailyPatternSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmC_DailyPatternSetting));
            this.txtDailyPatternName = new System.Windows.Forms.TextBox();
            this.lblDailyPattern = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblStep1Text = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep2Text = new System.Windows.Forms.Label();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.cboDayPattern = new SoltaRio.Controls.ClsFramedComboBox();
            this.cbo24_DY = new SoltaRio.Controls.Combo24();
            this.SuspendLayout();
            // 
            // txtDailyPatternName
            // 
            resources.ApplyResources(this.txtDailyPatternName, "txtDailyPatternName");
            this.txtDailyPatternName.Name = "txtDailyPatternName";
            // 
            // lblDailyPattern
            // 
            resources.ApplyResources(this.lblDailyPattern, "lblDailyPattern");
            this.lblDailyPattern.Name = "lblDailyPattern";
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
            // btnRegister
            // 
            resources.ApplyResources(this.btnRegister, "btnRegister");
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // cboDayPattern
            // 
            this.cboDayPattern.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.cboDayPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDayPattern.ExUnitNo = UnitIdxEnum.MainUnit;
            resources.ApplyResources(this.cboDayPattern, "cboDayPattern");
            this.cboDayPattern.FormattingEnabled = true;
            this.cboDayPattern.Items.AddRange(new object[] {
            resources.GetString("cboDayPattern.Items"),
            resources.GetString("cboDayPattern.Items1"),
            resources.GetString("cboDayPattern.Items2"),
            resources.GetString("cboDayPattern.Items3")});
            this.cboDayPattern.Name = "cboDayPattern";
            this.cboDayPattern.PrevSelectedIndex = -1;
            this.cboDayPattern.SelectedIndexChanged += new System.EventHandler(this.cboDayPattern_SelectedIndexChanged);
            // 
            // cbo24_DY
            // 
            this.cbo24_DY.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cbo24_DY, "cbo24_DY");
            this.cbo24_DY.Name = "cbo24_DY";
            // 
            // FrmC_DailyPatternSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.cboDayPattern);
            this.Controls.Add(this.cbo24_DY);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.lblStep2);
            this.Controls.Add(this.lblStep2Text);
            this.Controls.Add(this.txtDailyPatternName);
            this.Controls.Add(this.lblDailyPattern);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.lblStep1Text);
            this.Controls.Add(this.lblStep1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmC_DailyPatternSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.SC_DailyPatternSettingForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtDailyPatternName;
        private System.Windows.Forms.Label lblDailyPattern;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label lblStep1Text;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep2Text;
        private System.Windows.Forms.Button btnRegister;
        private SoltaRio.Controls.Combo24 cbo24_DY;
        private SoltaRio.Controls.ClsFramedComboBox cboDayPattern;
        private System.Windows.Forms.Button btnDelete;
    }
}

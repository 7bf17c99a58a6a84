namespace SoltaRio.UI
{
    partial class FrmSC_DailyPatternSetting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSC_DailyPatternSetting));
            this.txtDailyPatternName = new System.Windows.Forms.TextBox();
            this.lblDailyPattern = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblStep1Text = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep2Text = new System.Windows.Forms.Label();
            this.lblLegend = new System.Windows.Forms.Label();
            this.lblTerminals = new System.Windows.Forms.Label();
            this.grpCopy = new System.Windows.Forms.GroupBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.cmbDYTo = new SoltaRio.Controls.ClsFramedComboBox();
            this.cmbDYFrom = new SoltaRio.Controls.ClsFramedComboBox();
            this.cmbID = new SoltaRio.Controls.ClsFramedComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTerminalID = new System.Windows.Forms.Label();
            this.lblCopyTo = new System.Windows.Forms.Label();
            this.lblCopyFrom = new System.Windows.Forms.Label();
            this.btnRegister = new System.Windows.Forms.Button();
            this.lblDY1 = new System.Windows.Forms.Label();
            this.lblDY2 = new System.Windows.Forms.Label();
            this.lblDY3 = new System.Windows.Forms.Label();
            this.txtOutputName1 = new System.Windows.Forms.TextBox();
            this.txtOutputName2 = new System.Windows.Forms.TextBox();
            this.txtOutputName3 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboDayPattern = new SoltaRio.Controls.ClsFramedComboBox();
            this.cbo24_DY3 = new SoltaRio.Controls.Combo24();
            this.cbo24_DY2 = new SoltaRio.Controls.Combo24();
            this.cbo24_DY1 = new SoltaRio.Controls.Combo24();
            this.tvTerminal = new SoltaRio.Controls.ClsTerminalTreeView();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnDeleteDailyPattern = new System.Windows.Forms.Button();
            this.grpCopy.SuspendLayout();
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
            this.lblLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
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
            this.lblStep1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStep1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStep1, "lblStep1");
            this.lblStep1.Name = "lblStep1";
            // 
            // lblLine2
            // 
            this.lblLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblLine2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblLine2, "lblLine2");
            this.lblLine2.Name = "lblLine2";
            // 
            // lblStep2
            // 
            this.lblStep2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblStep2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStep2, "lblStep2");
            this.lblStep2.Name = "lblStep2";
            // 
            // lblStep2Text
            // 
            resources.ApplyResources(this.lblStep2Text, "lblStep2Text");
            this.lblStep2Text.Name = "lblStep2Text";
            // 
            // lblLegend
            // 
            resources.ApplyResources(this.lblLegend, "lblLegend");
            this.lblLegend.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.lblLegend.Name = "lblLegend";
            // 
            // lblTerminals
            // 
            this.lblTerminals.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.lblTerminals.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblTerminals, "lblTerminals");
            this.lblTerminals.Name = "lblTerminals";
            // 
            // grpCopy
            // 
            this.grpCopy.Controls.Add(this.btnCopy);
            this.grpCopy.Controls.Add(this.cmbDYTo);
            this.grpCopy.Controls.Add(this.cmbDYFrom);
            this.grpCopy.Controls.Add(this.cmbID);
            this.grpCopy.Controls.Add(this.label2);
            this.grpCopy.Controls.Add(this.label1);
            this.grpCopy.Controls.Add(this.lblTerminalID);
            this.grpCopy.Controls.Add(this.lblCopyTo);
            this.grpCopy.Controls.Add(this.lblCopyFrom);
            resources.ApplyResources(this.grpCopy, "grpCopy");
            this.grpCopy.Name = "grpCopy";
            this.grpCopy.TabStop = false;
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // cmbDYTo
            // 
            this.cmbDYTo.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.cmbDYTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDYTo.ExUnitNo = UnitIdxEnum.MainUnit;
            resources.ApplyResources(this.cmbDYTo, "cmbDYTo");
            this.cmbDYTo.FormattingEnabled = true;
            this.cmbDYTo.Items.AddRange(new object[] {
            resources.GetString("cmbDYTo.Items"),
            resources.GetString("cmbDYTo.Items1"),
            resources.GetString("cmbDYTo.Items2")});
            this.cmbDYTo.Name = "cmbDYTo";
            this.cmbDYTo.PrevSelectedIndex = -1;
            // 
            // cmbDYFrom
            // 
            this.cmbDYFrom.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.cmbDYFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDYFrom.ExUnitNo = UnitIdxEnum.MainUnit;
            resources.ApplyResources(this.cmbDYFrom, "cmbDYFrom");
            this.cmbDYFrom.FormattingEnabled = true;
            this.cmbDYFrom.Items.AddRange(new object[] {
            resources.GetString("cmbDYFrom.Items"),
            resources.GetString("cmbDYFrom.Items1"),
            resources.GetString("cmbDYFrom.Items2")});
            this.cmbDYFrom.Name = "cmbDYFrom";
            this.cmbDYFrom.PrevSelectedIndex = -1;
            // 
            // cmbID
            // 
            this.cmbID.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.cmbID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbID.ExUnitNo = UnitIdxEnum.MainUnit;
            resources.ApplyResources(this.cmbID, "cmbID");
            this.cmbID.FormattingEnabled = true;
            this.cmbID.Name = "cmbID";
            this.cmbID.PrevSelectedIndex = -1;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblTerminalID
            // 
            resources.ApplyResources(this.lblTerminalID, "lblTerminalID");
            this.lblTerminalID.Name = "lblTerminalID";
            // 
            // lblCopyTo
            // 
            resources.ApplyResources(this.lblCopyTo, "lblCopyTo");
            this.lblCopyTo.Name = "lblCopyTo";
            // 
            // lblCopyFrom
            // 
            resources.ApplyResources(this.lblCopyFrom, "lblCopyFrom");
            this.lblCopyFrom.Name = "lblCopyFrom";
            // 
            // btnRegister
            // 
            resources.ApplyResources(this.btnRegister, "btnRegister");
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // lblDY1
            // 
            resources.ApplyResources(this.lblDY1, "lblDY1");
            this.lblDY1.Name = "lblDY1";
            // 
            // lblDY2
            // 
            resources.ApplyResources(this.lblDY2, "lblDY2");
            this.lblDY2.Name = "lblDY2";
            // 
            // lblDY3
            // 
            resources.ApplyResources(this.lblDY3, "lblDY3");
            this.lblDY3.Name = "lblDY3";
            // 
            // txtOutputName1
            // 
            resources.ApplyResources(this.txtOutputName1, "txtOutputName1");
            this.txtOutputName1.Name = "txtOutputName1";
            this.txtOutputName1.TextChanged += new System.EventHandler(this.txtOutputName1_TextChanged);
            // 
            // txtOutputName2
            // 
            resources.ApplyResources(this.txtOutputName2, "txtOutputName2");
            this.txtOutputName2.Name = "txtOutputName2";
            this.txtOutputName2.TextChanged += new System.EventHandler(this.txtOutputName1_TextChanged);
            // 
            // txtOutputName3
            // 
            resources.ApplyResources(this.txtOutputName3, "txtOutputName3");
            this.txtOutputName3.Name = "txtOutputName3";
            this.txtOutputName3.TextChanged += new System.EventHandler(this.txtOutputName1_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cboDayPattern
            // 
            this.cboDayPattern.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.cboDayPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDayPattern.ExUnitNo = UnitIdxEnum.MainUnit;
            resources.ApplyResources(this.cboDayPattern, "cboDayPattern");
            this.cboDayPattern.FormattingEnabled = true;
            this.cboDayPattern.Name = "cboDayPattern";
            this.cboDayPattern.PrevSelectedIndex = -1;
            this.cboDayPattern.SelectedIndexChanged += new System.EventHandler(this.cboDayPattern_SelectedIndexChanged);
            // 
            // cbo24_DY3
            // 
            this.cbo24_DY3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cbo24_DY3, "cbo24_DY3");
            this.cbo24_DY3.Name = "cbo24_DY3";
            this.cbo24_DY3.cboStateSelectedIndexChanged += new SoltaRio.Controls.Combo24.EventHandler(this.cbo24_DY1_cboStateSelectedIndexChanged);
            this.cbo24_DY3.dtpTimeValueChanged += new SoltaRio.Controls.Combo24.EventHandler(this.cbo24_DY1_dtpTimeValueChanged);
            // 
            // cbo24_DY2
            // 
            this.cbo24_DY2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cbo24_DY2, "cbo24_DY2");
            this.cbo24_DY2.Name = "cbo24_DY2";
            this.cbo24_DY2.cboStateSelectedIndexChanged += new SoltaRio.Controls.Combo24.EventHandler(this.cbo24_DY1_cboStateSelectedIndexChanged);
            this.cbo24_DY2.dtpTimeValueChanged += new SoltaRio.Controls.Combo24.EventHandler(this.cbo24_DY1_dtpTimeValueChanged);
            // 
            // cbo24_DY1
            // 
            this.cbo24_DY1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cbo24_DY1, "cbo24_DY1");
            this.cbo24_DY1.Name = "cbo24_DY1";
            this.cbo24_DY1.cboStateSelectedIndexChanged += new SoltaRio.Controls.Combo24.EventHandler(this.cbo24_DY1_cboStateSelectedIndexChanged);
            this.cbo24_DY1.dtpTimeValueChanged += new SoltaRio.Controls.Combo24.EventHandler(this.cbo24_DY1_dtpTimeValueChanged);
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
            this.tvTerminal.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvTerminal_BeforeSelect);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDeleteDailyPattern
            // 
            resources.ApplyResources(this.btnDeleteDailyPattern, "btnDeleteDailyPattern");
            this.btnDeleteDailyPattern.Name = "btnDeleteDailyPattern";
            this.btnDeleteDailyPattern.UseVisualStyleBackColor = true;
            this.btnDeleteDailyPattern.Click += new System.EventHandler(this.btnDeleteDailyPattern_Click);
            // 
            // FrmSC_DailyPatternSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnDeleteDailyPattern);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.txtOutputName3);
            this.Controls.Add(this.txtOutputName2);
            this.Controls.Add(this.txtOutputName1);
            this.Controls.Add(this.cboDayPattern);
            this.Controls.Add(this.cbo24_DY3);
            this.Controls.Add(this.cbo24_DY2);
            this.Controls.Add(this.cbo24_DY1);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.grpCopy);
            this.Controls.Add(this.lblLegend);
            this.Controls.Add(this.lblTerminals);
            this.Controls.Add(this.tvTerminal);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.lblDY3);
            this.Controls.Add(this.lblDY2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblDY1);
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
            this.Name = "FrmSC_DailyPatternSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.FrmSC_DailyPatternSetting_Load);
            this.grpCopy.ResumeLayout(false);
            this.grpCopy.PerformLayout();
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
        private System.Windows.Forms.Label lblLegend;
        private System.Windows.Forms.Label lblTerminals;
        private SoltaRio.Controls.ClsTerminalTreeView tvTerminal;
        private System.Windows.Forms.GroupBox grpCopy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTerminalID;
        private System.Windows.Forms.Label lblCopyTo;
        private System.Windows.Forms.Label lblCopyFrom;
        private System.Windows.Forms.Button btnCopy;
        private SoltaRio.Controls.ClsFramedComboBox cmbDYTo;
        private SoltaRio.Controls.ClsFramedComboBox cmbDYFrom;
        private SoltaRio.Controls.ClsFramedComboBox cmbID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Label lblDY1;
        private SoltaRio.Controls.Combo24 cbo24_DY1;
        private SoltaRio.Controls.Combo24 cbo24_DY2;
        private System.Windows.Forms.Label lblDY2;
        private SoltaRio.Controls.Combo24 cbo24_DY3;
        private System.Windows.Forms.Label lblDY3;
        private System.Windows.Forms.TextBox txtOutputName1;
        private System.Windows.Forms.TextBox txtOutputName2;
        private System.Windows.Forms.TextBox txtOutputName3;
        private System.Windows.Forms.Label label3;
        private SoltaRio.Controls.ClsFramedComboBox cboDayPattern;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnDeleteDailyPattern;
    }
}

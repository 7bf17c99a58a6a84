namespace SoltaRio.UI
{
    partial class FrmExpressionSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExpressionSetting));
            this.pnlComp = new System.Windows.Forms.Panel();
            this.rdoComp_Contact = new System.Windows.Forms.RadioButton();
            this.rdoComp_Measure = new System.Windows.Forms.RadioButton();
            this.lblMeasureItem = new System.Windows.Forms.Label();
            this.txtMeasurePoint1 = new System.Windows.Forms.TextBox();
            this.btnMeasurePoint1 = new System.Windows.Forms.Button();
            this.btnMeasurePoint2 = new System.Windows.Forms.Button();
            this.txtMeasurePoint2 = new System.Windows.Forms.TextBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlElement2 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtFixedValue = new SoltaRio.Controls.ClsNumericLimitTextBox();
            this.cmbContactState2 = new SoltaRio.Controls.ClsFramedComboBox();
            this.cmbElementType2 = new SoltaRio.Controls.ClsFramedComboBox();
            this.cmbOperator = new SoltaRio.Controls.ClsFramedComboBox();
            this.pnlComp.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlElement2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlComp
            // 
            this.pnlComp.Controls.Add(this.rdoComp_Contact);
            this.pnlComp.Controls.Add(this.rdoComp_Measure);
            resources.ApplyResources(this.pnlComp, "pnlComp");
            this.pnlComp.Name = "pnlComp";
            // 
            // rdoComp_Contact
            // 
            resources.ApplyResources(this.rdoComp_Contact, "rdoComp_Contact");
            this.rdoComp_Contact.Name = "rdoComp_Contact";
            this.rdoComp_Contact.TabStop = true;
            this.rdoComp_Contact.UseVisualStyleBackColor = true;
            this.rdoComp_Contact.CheckedChanged += new System.EventHandler(this.rdoComp_CheckedChanged);
            // 
            // rdoComp_Measure
            // 
            resources.ApplyResources(this.rdoComp_Measure, "rdoComp_Measure");
            this.rdoComp_Measure.Name = "rdoComp_Measure";
            this.rdoComp_Measure.TabStop = true;
            this.rdoComp_Measure.UseVisualStyleBackColor = true;
            this.rdoComp_Measure.CheckedChanged += new System.EventHandler(this.rdoComp_CheckedChanged);
            // 
            // lblMeasureItem
            // 
            resources.ApplyResources(this.lblMeasureItem, "lblMeasureItem");
            this.lblMeasureItem.Name = "lblMeasureItem";
            // 
            // txtMeasurePoint1
            // 
            resources.ApplyResources(this.txtMeasurePoint1, "txtMeasurePoint1");
            this.txtMeasurePoint1.Name = "txtMeasurePoint1";
            this.txtMeasurePoint1.ReadOnly = true;
            this.txtMeasurePoint1.TabStop = false;
            // 
            // btnMeasurePoint1
            // 
            resources.ApplyResources(this.btnMeasurePoint1, "btnMeasurePoint1");
            this.btnMeasurePoint1.Name = "btnMeasurePoint1";
            this.btnMeasurePoint1.UseVisualStyleBackColor = true;
            this.btnMeasurePoint1.Click += new System.EventHandler(this.btnMeasurePoint1_Click);
            // 
            // btnMeasurePoint2
            // 
            resources.ApplyResources(this.btnMeasurePoint2, "btnMeasurePoint2");
            this.btnMeasurePoint2.Name = "btnMeasurePoint2";
            this.btnMeasurePoint2.UseVisualStyleBackColor = true;
            this.btnMeasurePoint2.Click += new System.EventHandler(this.btnMeasurePoint2_Click);
            // 
            // txtMeasurePoint2
            // 
            resources.ApplyResources(this.txtMeasurePoint2, "txtMeasurePoint2");
            this.txtMeasurePoint2.Name = "txtMeasurePoint2";
            this.txtMeasurePoint2.ReadOnly = true;
            this.txtMeasurePoint2.TabStop = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnOK);
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Name = "pnlBottom";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlElement2
            // 
            this.pnlElement2.Controls.Add(this.txtFixedValue);
            this.pnlElement2.Controls.Add(this.txtMeasurePoint2);
            this.pnlElement2.Controls.Add(this.btnMeasurePoint2);
            this.pnlElement2.Controls.Add(this.cmbContactState2);
            resources.ApplyResources(this.pnlElement2, "pnlElement2");
            this.pnlElement2.Name = "pnlElement2";
            // 
            // txtFixedValue
            // 
            this.txtFixedValue.InputLimit = "[-]?\\d{0,6}(\\.\\d{0,5})?$|^[-]?\\d{0,7}(\\.\\d{0,4})?$|^[-]?\\d{0,8}(\\.\\d{0,3})?$|" +
    "^[-]?\\d{0,9}(\\.\\d{0,2})?$|^[-]?\\d{0,10}(\\.\\d{0,1})?$|^[-]?\\d{0,11}";
            this.txtFixedValue.IntLength = 11;
            resources.ApplyResources(this.txtFixedValue, "txtFixedValue");
            this.txtFixedValue.Name = "txtFixedValue";
            this.txtFixedValue.NumericLength = 11;
            this.txtFixedValue.ScaleLength = 5;
            // 
            // cmbContactState2
            // 
            this.cmbContactState2.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.cmbContactState2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContactState2.ExUnitNo = SoltaRio.UnitIdxEnum.MainUnit;
            resources.ApplyResources(this.cmbContactState2, "cmbContactState2");
            this.cmbContactState2.FormattingEnabled = true;
            this.cmbContactState2.Name = "cmbContactState2";
            this.cmbContactState2.PrevSelectedIndex = -1;
            // 
            // cmbElementType2
            // 
            this.cmbElementType2.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.cmbElementType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbElementType2.ExUnitNo = SoltaRio.UnitIdxEnum.MainUnit;
            resources.ApplyResources(this.cmbElementType2, "cmbElementType2");
            this.cmbElementType2.FormattingEnabled = true;
            this.cmbElementType2.Name = "cmbElementType2";
            this.cmbElementType2.PrevSelectedIndex = -1;
            this.cmbElementType2.SelectedIndexChanged += new System.EventHandler(this.cmbElementType2_SelectedIndexChanged);
            // 
            // cmbOperator
            // 
            this.cmbOperator.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.cmbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperator.ExUnitNo = SoltaRio.UnitIdxEnum.MainUnit;
            resources.ApplyResources(this.cmbOperator, "cmbOperator");
            this.cmbOperator.FormattingEnabled = true;
            this.cmbOperator.Name = "cmbOperator";
            this.cmbOperator.PrevSelectedIndex = -1;
            // 
            // FrmExpressionSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlElement2);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.cmbElementType2);
            this.Controls.Add(this.cmbOperator);
            this.Controls.Add(this.btnMeasurePoint1);
            this.Controls.Add(this.txtMeasurePoint1);
            this.Controls.Add(this.lblMeasureItem);
            this.Controls.Add(this.pnlComp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExpressionSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.FrmExpressionSetting_Load);
            this.pnlComp.ResumeLayout(false);
            this.pnlComp.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlElement2.ResumeLayout(false);
            this.pnlElement2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlComp;
        private System.Windows.Forms.RadioButton rdoComp_Contact;
        private System.Windows.Forms.RadioButton rdoComp_Measure;
        private System.Windows.Forms.Label lblMeasureItem;
        private System.Windows.Forms.TextBox txtMeasurePoint1;
        private System.Windows.Forms.Button btnMeasurePoint1;
        private Controls.ClsFramedComboBox cmbOperator;
        private Controls.ClsFramedComboBox cmbElementType2;
        private System.Windows.Forms.Button btnMeasurePoint2;
        private System.Windows.Forms.TextBox txtMeasurePoint2;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.FlowLayoutPanel pnlElement2;
        private Controls.ClsNumericLimitTextBox txtFixedValue;
        private Controls.ClsFramedComboBox cmbContactState2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}

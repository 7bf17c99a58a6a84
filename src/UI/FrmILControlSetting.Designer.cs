namespace SoltaRio.UI {
	partial class FrmILControlSetting {
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。それ以外の場合は false を設定します。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmILControlSetting));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
			this.lblLine1 = new System.Windows.Forms.Label();
			this.lblStep1Text = new System.Windows.Forms.Label();
			this.lblStep1 = new System.Windows.Forms.Label();
			this.lblLine2 = new System.Windows.Forms.Label();
			this.lblStep2 = new System.Windows.Forms.Label();
			this.lblStep2Text = new System.Windows.Forms.Label();
			this.txtOutputName = new System.Windows.Forms.TextBox();
			this.lblPointName = new System.Windows.Forms.Label();
			this.pnlLogical = new System.Windows.Forms.Panel();
			this.rdoLogical_And = new System.Windows.Forms.RadioButton();
			this.rdoLogical_Or = new System.Windows.Forms.RadioButton();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnRegister = new System.Windows.Forms.Button();
			this.lblLine3 = new System.Windows.Forms.Label();
			this.lblStep3 = new System.Windows.Forms.Label();
			this.lblStep3Text = new System.Windows.Forms.Label();
			this.lblDelay = new System.Windows.Forms.Label();
			this.lblDelayRange = new System.Windows.Forms.Label();
			this.pnlContact = new System.Windows.Forms.Panel();
			this.nudDelayOFF = new SoltaRio.Controls.ClsNumericUpDown();
			this.nudDelay = new SoltaRio.Controls.ClsNumericUpDown();
			this.lblDelayOFFRange = new System.Windows.Forms.Label();
			this.lblDelayOFF = new System.Windows.Forms.Label();
			this.grdExpression = new SoltaRio.Controls.ClsGridControl();
			this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colExpression = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSet = new System.Windows.Forms.DataGridViewButtonColumn();
			this.colDel = new System.Windows.Forms.DataGridViewButtonColumn();
			this.pnlAnalog = new System.Windows.Forms.Panel();
			this.lblUnit = new System.Windows.Forms.Label();
			this.txtOutputMin = new SoltaRio.Controls.ClsNumericLimitTextBox();
			this.txtInputMax = new SoltaRio.Controls.ClsNumericLimitTextBox();
			this.txtInputMin = new SoltaRio.Controls.ClsNumericLimitTextBox();
			this.txtScaleMin = new SoltaRio.Controls.ClsNumericLimitTextBox();
			this.txtOutputMax = new SoltaRio.Controls.ClsNumericLimitTextBox();
			this.txtScaleMax = new SoltaRio.Controls.ClsNumericLimitTextBox();
			this.cmbScaleUnit = new SoltaRio.Controls.ClsFramedComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblInclination = new System.Windows.Forms.Label();
			this.rdoAnalogOutput_Inv = new System.Windows.Forms.RadioButton();
			this.rdoAnalogOutput = new System.Windows.Forms.RadioButton();
			this.lblOutputRangeMin = new System.Windows.Forms.Label();
			this.lblOutputRangeMax = new System.Windows.Forms.Label();
			this.lblStep4_2 = new System.Windows.Forms.Label();
			this.lblStep4Text_2 = new System.Windows.Forms.Label();
			this.lblLine4_2 = new System.Windows.Forms.Label();
			this.lblMeasureValue = new System.Windows.Forms.Label();
			this.pctAnalogOutput = new System.Windows.Forms.PictureBox();
			this.txtInputUnit = new System.Windows.Forms.TextBox();
			this.lblAnalogOutputValue = new System.Windows.Forms.Label();
			this.btnMeasureItem = new System.Windows.Forms.Button();
			this.txtMeasureItem = new System.Windows.Forms.TextBox();
			this.lblMeasureItem = new System.Windows.Forms.Label();
			this.lblStep3_2 = new System.Windows.Forms.Label();
			this.lblStep3Text_2 = new System.Windows.Forms.Label();
			this.lblLine3_2 = new System.Windows.Forms.Label();
			this.cmbOutputRange = new SoltaRio.Controls.ClsFramedComboBox();
			this.lblOutputRange = new System.Windows.Forms.Label();
			this.lblStep2_2 = new System.Windows.Forms.Label();
			this.lblStep2Text_2 = new System.Windows.Forms.Label();
			this.lblLine2_2 = new System.Windows.Forms.Label();
			this.pctAnalogOutput_Inv = new System.Windows.Forms.PictureBox();
			this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
			this.grdOutput = new SoltaRio.Controls.ClsOutputGrid();
			this.pnlLogical.SuspendLayout();
			this.pnlContact.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudDelayOFF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdExpression)).BeginInit();
			this.pnlAnalog.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctAnalogOutput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctAnalogOutput_Inv)).BeginInit();
			this.SuspendLayout();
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
			// txtOutputName
			// 
			resources.ApplyResources(this.txtOutputName, "txtOutputName");
			this.txtOutputName.Name = "txtOutputName";
			// 
			// lblPointName
			// 
			resources.ApplyResources(this.lblPointName, "lblPointName");
			this.lblPointName.Name = "lblPointName";
			// 
			// pnlLogical
			// 
			this.pnlLogical.Controls.Add(this.rdoLogical_And);
			this.pnlLogical.Controls.Add(this.rdoLogical_Or);
			resources.ApplyResources(this.pnlLogical, "pnlLogical");
			this.pnlLogical.Name = "pnlLogical";
			// 
			// rdoLogical_And
			// 
			resources.ApplyResources(this.rdoLogical_And, "rdoLogical_And");
			this.rdoLogical_And.Name = "rdoLogical_And";
			this.rdoLogical_And.TabStop = true;
			this.rdoLogical_And.UseVisualStyleBackColor = true;
			// 
			// rdoLogical_Or
			// 
			resources.ApplyResources(this.rdoLogical_Or, "rdoLogical_Or");
			this.rdoLogical_Or.Checked = true;
			this.rdoLogical_Or.Name = "rdoLogical_Or";
			this.rdoLogical_Or.TabStop = true;
			this.rdoLogical_Or.UseVisualStyleBackColor = true;
			// 
			// btnDelete
			// 
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnRegister
			// 
			resources.ApplyResources(this.btnRegister, "btnRegister");
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.UseVisualStyleBackColor = true;
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// lblLine3
			// 
			this.lblLine3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
			this.lblLine3.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.lblLine3, "lblLine3");
			this.lblLine3.Name = "lblLine3";
			// 
			// lblStep3
			// 
			this.lblStep3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
			this.lblStep3.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.lblStep3, "lblStep3");
			this.lblStep3.Name = "lblStep3";
			// 
			// lblStep3Text
			// 
			resources.ApplyResources(this.lblStep3Text, "lblStep3Text");
			this.lblStep3Text.Name = "lblStep3Text";
			// 
			// lblDelay
			// 
			resources.ApplyResources(this.lblDelay, "lblDelay");
			this.lblDelay.Name = "lblDelay";
			// 
			// lblDelayRange
			// 
			resources.ApplyResources(this.lblDelayRange, "lblDelayRange");
			this.lblDelayRange.Name = "lblDelayRange";
			// 
			// pnlContact
			// 
			this.pnlContact.Controls.Add(this.lblLine2);
			this.pnlContact.Controls.Add(this.nudDelayOFF);
			this.pnlContact.Controls.Add(this.nudDelay);
			this.pnlContact.Controls.Add(this.lblStep2);
			this.pnlContact.Controls.Add(this.lblDelayOFFRange);
			this.pnlContact.Controls.Add(this.lblDelayRange);
			this.pnlContact.Controls.Add(this.lblStep2Text);
			this.pnlContact.Controls.Add(this.lblDelayOFF);
			this.pnlContact.Controls.Add(this.lblDelay);
			this.pnlContact.Controls.Add(this.pnlLogical);
			this.pnlContact.Controls.Add(this.lblLine3);
			this.pnlContact.Controls.Add(this.grdExpression);
			this.pnlContact.Controls.Add(this.lblStep3);
			this.pnlContact.Controls.Add(this.lblStep3Text);
			resources.ApplyResources(this.pnlContact, "pnlContact");
			this.pnlContact.Name = "pnlContact";
			// 
			// nudDelayOFF
			// 
			resources.ApplyResources(this.nudDelayOFF, "nudDelayOFF");
			this.nudDelayOFF.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
			this.nudDelayOFF.Name = "nudDelayOFF";
			// 
			// nudDelay
			// 
			resources.ApplyResources(this.nudDelay, "nudDelay");
			this.nudDelay.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
			this.nudDelay.Name = "nudDelay";
			// 
			// lblDelayOFFRange
			// 
			resources.ApplyResources(this.lblDelayOFFRange, "lblDelayOFFRange");
			this.lblDelayOFFRange.Name = "lblDelayOFFRange";
			// 
			// lblDelayOFF
			// 
			resources.ApplyResources(this.lblDelayOFF, "lblDelayOFF");
			this.lblDelayOFF.Name = "lblDelayOFF";
			// 
			// grdExpression
			// 
			this.grdExpression.AllowUserToAddRows = false;
			this.grdExpression.AllowUserToDeleteRows = false;
			this.grdExpression.AllowUserToResizeRows = false;
			this.grdExpression.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.grdExpression.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.grdExpression.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
			dataGridViewCellStyle31.Font = new System.Drawing.Font("Arial", 9F);
			dataGridViewCellStyle31.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle31.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
			dataGridViewCellStyle31.SelectionForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle31.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grdExpression.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle31;
			resources.ApplyResources(this.grdExpression, "grdExpression");
			this.grdExpression.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.grdExpression.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colExpression,
            this.colSet,
            this.colDel});
			dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle35.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle35.Font = new System.Drawing.Font("Arial", 9F);
			dataGridViewCellStyle35.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle35.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle35.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle35.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.grdExpression.DefaultCellStyle = dataGridViewCellStyle35;
			this.grdExpression.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.grdExpression.EnableHeadersVisualStyles = false;
			this.grdExpression.MultiSelect = false;
			this.grdExpression.Name = "grdExpression";
			this.grdExpression.ReadOnly = true;
			this.grdExpression.RowHeadersVisible = false;
			this.grdExpression.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.grdExpression.RowTemplate.Height = 21;
			this.grdExpression.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdExpression.StandardTab = true;
			this.grdExpression.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdExpression_CellContentClick);
			// 
			// colID
			// 
			resources.ApplyResources(this.colID, "colID");
			this.colID.Name = "colID";
			this.colID.ReadOnly = true;
			this.colID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colExpression
			// 
			resources.ApplyResources(this.colExpression, "colExpression");
			this.colExpression.Name = "colExpression";
			this.colExpression.ReadOnly = true;
			this.colExpression.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colExpression.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colSet
			// 
			resources.ApplyResources(this.colSet, "colSet");
			this.colSet.Name = "colSet";
			this.colSet.ReadOnly = true;
			this.colSet.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colSet.Text = "...";
			this.colSet.UseColumnTextForButtonValue = true;
			// 
			// colDel
			// 
			resources.ApplyResources(this.colDel, "colDel");
			this.colDel.Name = "colDel";
			this.colDel.ReadOnly = true;
			this.colDel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colDel.Text = "Del";
			this.colDel.UseColumnTextForButtonValue = true;
			// 
			// pnlAnalog
			// 
			this.pnlAnalog.Controls.Add(this.lblLine4_2);
			this.pnlAnalog.Controls.Add(this.lblLine3_2);
			this.pnlAnalog.Controls.Add(this.lblLine2_2);
			this.pnlAnalog.Controls.Add(this.lblUnit);
			this.pnlAnalog.Controls.Add(this.txtOutputMin);
			this.pnlAnalog.Controls.Add(this.txtInputMax);
			this.pnlAnalog.Controls.Add(this.txtInputMin);
			this.pnlAnalog.Controls.Add(this.txtScaleMin);
			this.pnlAnalog.Controls.Add(this.txtOutputMax);
			this.pnlAnalog.Controls.Add(this.txtScaleMax);
			this.pnlAnalog.Controls.Add(this.cmbScaleUnit);
			this.pnlAnalog.Controls.Add(this.panel1);
			this.pnlAnalog.Controls.Add(this.lblOutputRangeMin);
			this.pnlAnalog.Controls.Add(this.lblOutputRangeMax);
			this.pnlAnalog.Controls.Add(this.lblStep4_2);
			this.pnlAnalog.Controls.Add(this.lblStep4Text_2);
			this.pnlAnalog.Controls.Add(this.lblMeasureValue);
			this.pnlAnalog.Controls.Add(this.pctAnalogOutput);
			this.pnlAnalog.Controls.Add(this.txtInputUnit);
			this.pnlAnalog.Controls.Add(this.lblAnalogOutputValue);
			this.pnlAnalog.Controls.Add(this.btnMeasureItem);
			this.pnlAnalog.Controls.Add(this.txtMeasureItem);
			this.pnlAnalog.Controls.Add(this.lblMeasureItem);
			this.pnlAnalog.Controls.Add(this.lblStep3_2);
			this.pnlAnalog.Controls.Add(this.lblStep3Text_2);
			this.pnlAnalog.Controls.Add(this.cmbOutputRange);
			this.pnlAnalog.Controls.Add(this.lblOutputRange);
			this.pnlAnalog.Controls.Add(this.lblStep2_2);
			this.pnlAnalog.Controls.Add(this.lblStep2Text_2);
			this.pnlAnalog.Controls.Add(this.pctAnalogOutput_Inv);
			resources.ApplyResources(this.pnlAnalog, "pnlAnalog");
			this.pnlAnalog.Name = "pnlAnalog";
			// 
			// lblUnit
			// 
			resources.ApplyResources(this.lblUnit, "lblUnit");
			this.lblUnit.Name = "lblUnit";
			// 
			// txtOutputMin
			// 
			resources.ApplyResources(this.txtOutputMin, "txtOutputMin");
			this.txtOutputMin.InputLimit = "[-]?\\d{0,8}(\\.\\d{0,3})?$|^[-]?\\d{0,9}(\\.\\d{0,2})?$|^[-]?\\d{0,10}(\\.\\d{0,1})?$|^[-]?\\d{0," +
    "11}";
			this.txtOutputMin.IntLength = 11;
			this.txtOutputMin.Name = "txtOutputMin";
			this.txtOutputMin.NumericLength = 11;
			this.txtOutputMin.ScaleLength = 3;
			// 
			// txtInputMax
			// 
			resources.ApplyResources(this.txtInputMax, "txtInputMax");
			this.txtInputMax.InputLimit = "[-]?\\d{0,8}(\\.\\d{0,3})?$|^[-]?\\d{0,9}(\\.\\d{0,2})?$|^[-]?\\d{0,10}(\\.\\d{0,1})?$|^[-]?\\d{0," +
    "11}";
			this.txtInputMax.IntLength = 11;
			this.txtInputMax.Name = "txtInputMax";
			this.txtInputMax.NumericLength = 11;
			this.txtInputMax.ScaleLength = 3;
			// 
			// txtInputMin
			// 
			resources.ApplyResources(this.txtInputMin, "txtInputMin");
			this.txtInputMin.InputLimit = "[-]?\\d{0,8}(\\.\\d{0,3})?$|^[-]?\\d{0,9}(\\.\\d{0,2})?$|^[-]?\\d{0,10}(\\.\\d{0,1})?$|^[-]?\\d{0," +
    "11}";
			this.txtInputMin.IntLength = 11;
			this.txtInputMin.Name = "txtInputMin";
			this.txtInputMin.NumericLength = 11;
			this.txtInputMin.ScaleLength = 3;
			// 
			// txtScaleMin
			// 
			resources.ApplyResources(this.txtScaleMin, "txtScaleMin");
			this.txtScaleMin.InputLimit = "[-]?\\d{0,8}(\\.\\d{0,3})?$|^[-]?\\d{0,9}(\\.\\d{0,2})?$|^[-]?\\d{0,10}(\\.\\d{0,1})?$|^[-]?\\d{0," +
    "11}";
			this.txtScaleMin.IntLength = 11;
			this.txtScaleMin.Name = "txtScaleMin";
			this.txtScaleMin.NumericLength = 11;
			this.txtScaleMin.ScaleLength = 3;
			// 
			// txtOutputMax
			// 
			resources.ApplyResources(this.txtOutputMax, "txtOutputMax");
			this.txtOutputMax.InputLimit = "[-]?\\d{0,8}(\\.\\d{0,3})?$|^[-]?\\d{0,9}(\\.\\d{0,2})?$|^[-]?\\d{0,10}(\\.\\d{0,1})?$|^[-]?\\d{0," +
    "11}";
			this.txtOutputMax.IntLength = 11;
			this.txtOutputMax.Name = "txtOutputMax";
			this.txtOutputMax.NumericLength = 11;
			this.txtOutputMax.ScaleLength = 3;
			// 
			// txtScaleMax
			// 
			resources.ApplyResources(this.txtScaleMax, "txtScaleMax");
			this.txtScaleMax.InputLimit = "[-]?\\d{0,8}(\\.\\d{0,3})?$|^[-]?\\d{0,9}(\\.\\d{0,2})?$|^[-]?\\d{0,10}(\\.\\d{0,1})?$|^[-]?\\d{0," +
    "11}";
			this.txtScaleMax.IntLength = 11;
			this.txtScaleMax.Name = "txtScaleMax";
			this.txtScaleMax.NumericLength = 11;
			this.txtScaleMax.ScaleLength = 3;
			// 
			// cmbScaleUnit
			// 
			this.cmbScaleUnit.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
			this.cmbScaleUnit.ExUnitNo = SoltaRio.UnitIdxEnum.MainUnit;
			resources.ApplyResources(this.cmbScaleUnit, "cmbScaleUnit");
			this.cmbScaleUnit.FormattingEnabled = true;
			this.cmbScaleUnit.Name = "cmbScaleUnit";
			this.cmbScaleUnit.PrevSelectedIndex = -1;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblInclination);
			this.panel1.Controls.Add(this.rdoAnalogOutput_Inv);
			this.panel1.Controls.Add(this.rdoAnalogOutput);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// lblInclination
			// 
			resources.ApplyResources(this.lblInclination, "lblInclination");
			this.lblInclination.Name = "lblInclination";
			// 
			// rdoAnalogOutput_Inv
			// 
			resources.ApplyResources(this.rdoAnalogOutput_Inv, "rdoAnalogOutput_Inv");
			this.rdoAnalogOutput_Inv.Name = "rdoAnalogOutput_Inv";
			this.rdoAnalogOutput_Inv.UseVisualStyleBackColor = true;
			this.rdoAnalogOutput_Inv.CheckedChanged += new System.EventHandler(this.rdoAnalogOutput_CheckedChanged);
			// 
			// rdoAnalogOutput
			// 
			resources.ApplyResources(this.rdoAnalogOutput, "rdoAnalogOutput");
			this.rdoAnalogOutput.Name = "rdoAnalogOutput";
			this.rdoAnalogOutput.UseVisualStyleBackColor = true;
			this.rdoAnalogOutput.CheckedChanged += new System.EventHandler(this.rdoAnalogOutput_CheckedChanged);
			// 
			// lblOutputRangeMin
			// 
			this.lblOutputRangeMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(35)))), ((int)(((byte)(80)))));
			resources.ApplyResources(this.lblOutputRangeMin, "lblOutputRangeMin");
			this.lblOutputRangeMin.Name = "lblOutputRangeMin";
			// 
			// lblOutputRangeMax
			// 
			this.lblOutputRangeMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(35)))), ((int)(((byte)(80)))));
			resources.ApplyResources(this.lblOutputRangeMax, "lblOutputRangeMax");
			this.lblOutputRangeMax.Name = "lblOutputRangeMax";
			// 
			// lblStep4_2
			// 
			this.lblStep4_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
			this.lblStep4_2.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.lblStep4_2, "lblStep4_2");
			this.lblStep4_2.Name = "lblStep4_2";
			// 
			// lblStep4Text_2
			// 
			resources.ApplyResources(this.lblStep4Text_2, "lblStep4Text_2");
			this.lblStep4Text_2.Name = "lblStep4Text_2";
			// 
			// lblLine4_2
			// 
			this.lblLine4_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
			this.lblLine4_2.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.lblLine4_2, "lblLine4_2");
			this.lblLine4_2.Name = "lblLine4_2";
			// 
			// lblMeasureValue
			// 
			resources.ApplyResources(this.lblMeasureValue, "lblMeasureValue");
			this.lblMeasureValue.Name = "lblMeasureValue";
			// 
			// pctAnalogOutput
			// 
			this.pctAnalogOutput.BackgroundImage = global::SoltaRio.Properties.Resources.AnalogOutput;
			resources.ApplyResources(this.pctAnalogOutput, "pctAnalogOutput");
			this.pctAnalogOutput.Name = "pctAnalogOutput";
			this.pctAnalogOutput.TabStop = false;
			// 
			// txtInputUnit
			// 
			resources.ApplyResources(this.txtInputUnit, "txtInputUnit");
			this.txtInputUnit.Name = "txtInputUnit";
			this.txtInputUnit.ReadOnly = true;
			this.txtInputUnit.TabStop = false;
			// 
			// lblAnalogOutputValue
			// 
			resources.ApplyResources(this.lblAnalogOutputValue, "lblAnalogOutputValue");
			this.lblAnalogOutputValue.Name = "lblAnalogOutputValue";
			// 
			// btnMeasureItem
			// 
			resources.ApplyResources(this.btnMeasureItem, "btnMeasureItem");
			this.btnMeasureItem.Name = "btnMeasureItem";
			this.btnMeasureItem.UseVisualStyleBackColor = true;
			this.btnMeasureItem.Click += new System.EventHandler(this.btnMeasureItem_Click);
			// 
			// txtMeasureItem
			// 
			resources.ApplyResources(this.txtMeasureItem, "txtMeasureItem");
			this.txtMeasureItem.Name = "txtMeasureItem";
			this.txtMeasureItem.ReadOnly = true;
			this.txtMeasureItem.TabStop = false;
			// 
			// lblMeasureItem
			// 
			resources.ApplyResources(this.lblMeasureItem, "lblMeasureItem");
			this.lblMeasureItem.Name = "lblMeasureItem";
			// 
			// lblStep3_2
			// 
			this.lblStep3_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
			this.lblStep3_2.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.lblStep3_2, "lblStep3_2");
			this.lblStep3_2.Name = "lblStep3_2";
			// 
			// lblStep3Text_2
			// 
			resources.ApplyResources(this.lblStep3Text_2, "lblStep3Text_2");
			this.lblStep3Text_2.Name = "lblStep3Text_2";
			// 
			// lblLine3_2
			// 
			this.lblLine3_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
			this.lblLine3_2.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.lblLine3_2, "lblLine3_2");
			this.lblLine3_2.Name = "lblLine3_2";
			// 
			// cmbOutputRange
			// 
			this.cmbOutputRange.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
			this.cmbOutputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOutputRange.ExUnitNo = SoltaRio.UnitIdxEnum.MainUnit;
			resources.ApplyResources(this.cmbOutputRange, "cmbOutputRange");
			this.cmbOutputRange.FormattingEnabled = true;
			this.cmbOutputRange.Items.AddRange(new object[] {
            resources.GetString("cmbOutputRange.Items"),
            resources.GetString("cmbOutputRange.Items1")});
			this.cmbOutputRange.Name = "cmbOutputRange";
			this.cmbOutputRange.PrevSelectedIndex = -1;
			this.cmbOutputRange.SelectedIndexChanged += new System.EventHandler(this.cmbOutputRange_SelectedIndexChanged);
			// 
			// lblOutputRange
			// 
			resources.ApplyResources(this.lblOutputRange, "lblOutputRange");
			this.lblOutputRange.Name = "lblOutputRange";
			// 
			// lblStep2_2
			// 
			this.lblStep2_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
			this.lblStep2_2.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.lblStep2_2, "lblStep2_2");
			this.lblStep2_2.Name = "lblStep2_2";
			// 
			// lblStep2Text_2
			// 
			resources.ApplyResources(this.lblStep2Text_2, "lblStep2Text_2");
			this.lblStep2Text_2.Name = "lblStep2Text_2";
			// 
			// lblLine2_2
			// 
			this.lblLine2_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
			this.lblLine2_2.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.lblLine2_2, "lblLine2_2");
			this.lblLine2_2.Name = "lblLine2_2";
			// 
			// pctAnalogOutput_Inv
			// 
			this.pctAnalogOutput_Inv.BackgroundImage = global::SoltaRio.Properties.Resources.AnalogOutput_Inv;
			resources.ApplyResources(this.pctAnalogOutput_Inv, "pctAnalogOutput_Inv");
			this.pctAnalogOutput_Inv.Name = "pctAnalogOutput_Inv";
			this.pctAnalogOutput_Inv.TabStop = false;
			// 
			// dataGridViewImageColumn1
			// 
			resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
			this.dataGridViewImageColumn1.Image = global::SoltaRio.Properties.Resources.Delete;
			this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
			this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// grdOutput
			// 
			resources.ApplyResources(this.grdOutput, "grdOutput");
			this.grdOutput.Name = "grdOutput";
			this.grdOutput.SelectionChanged += new SoltaRio.Controls.ClsOutputGrid.SelectionChangedEventHandler(this.grdOutput_SelectionChanged);
			// 
			// FrmILControlSetting
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.pnlAnalog);
			this.Controls.Add(this.pnlContact);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnRegister);
			this.Controls.Add(this.txtOutputName);
			this.Controls.Add(this.lblPointName);
			this.Controls.Add(this.lblLine1);
			this.Controls.Add(this.lblStep1Text);
			this.Controls.Add(this.lblStep1);
			this.Controls.Add(this.grdOutput);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmILControlSetting";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.FrmILControlSetting_Load);
			this.pnlLogical.ResumeLayout(false);
			this.pnlLogical.PerformLayout();
			this.pnlContact.ResumeLayout(false);
			this.pnlContact.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudDelayOFF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdExpression)).EndInit();
			this.pnlAnalog.ResumeLayout(false);
			this.pnlAnalog.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctAnalogOutput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctAnalogOutput_Inv)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private Controls.ClsOutputGrid grdOutput;
		private System.Windows.Forms.Label lblLine1;
		private System.Windows.Forms.Label lblStep1Text;
		private System.Windows.Forms.Label lblStep1;
		private System.Windows.Forms.Label lblLine2;
		private System.Windows.Forms.Label lblStep2;
		private System.Windows.Forms.Label lblStep2Text;
		private System.Windows.Forms.TextBox txtOutputName;
		private System.Windows.Forms.Label lblPointName;
		private System.Windows.Forms.Panel pnlLogical;
		private System.Windows.Forms.RadioButton rdoLogical_And;
		private System.Windows.Forms.RadioButton rdoLogical_Or;
		private Controls.ClsGridControl grdExpression;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnRegister;
		private System.Windows.Forms.Label lblLine3;
		private System.Windows.Forms.Label lblStep3;
		private System.Windows.Forms.Label lblStep3Text;
		private System.Windows.Forms.Label lblDelay;
		private Controls.ClsNumericUpDown nudDelay;
		private System.Windows.Forms.Label lblDelayRange;
		private System.Windows.Forms.Panel pnlContact;
		private System.Windows.Forms.Panel pnlAnalog;
		private System.Windows.Forms.Label lblMeasureItem;
		private System.Windows.Forms.Label lblStep3_2;
		private System.Windows.Forms.Label lblStep3Text_2;
		private System.Windows.Forms.Label lblLine3_2;
		private Controls.ClsFramedComboBox cmbScaleUnit;
		private Controls.ClsNumericLimitTextBox txtScaleMax;
		private Controls.ClsNumericLimitTextBox txtScaleMin;
		private Controls.ClsFramedComboBox cmbOutputRange;
		private System.Windows.Forms.Label lblOutputRange;
		private System.Windows.Forms.Label lblStep2_2;
		private System.Windows.Forms.Label lblStep2Text_2;
		private System.Windows.Forms.Label lblLine2_2;
		private System.Windows.Forms.TextBox txtInputUnit;
		private Controls.ClsNumericLimitTextBox txtOutputMax;
		private Controls.ClsNumericLimitTextBox txtOutputMin;
		private Controls.ClsNumericLimitTextBox txtInputMax;
		private Controls.ClsNumericLimitTextBox txtInputMin;
		private System.Windows.Forms.Label lblAnalogOutputValue;
		private System.Windows.Forms.Label lblMeasureValue;
		private System.Windows.Forms.Button btnMeasureItem;
		private System.Windows.Forms.TextBox txtMeasureItem;
		private System.Windows.Forms.PictureBox pctAnalogOutput;
		private System.Windows.Forms.Label lblOutputRangeMax;
		private System.Windows.Forms.Label lblStep4_2;
		private System.Windows.Forms.Label lblStep4Text_2;
		private System.Windows.Forms.Label lblLine4_2;
		private System.Windows.Forms.Label lblOutputRangeMin;
		private System.Windows.Forms.PictureBox pctAnalogOutput_Inv;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton rdoAnalogOutput_Inv;
		private System.Windows.Forms.RadioButton rdoAnalogOutput;
		private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
		private System.Windows.Forms.Label lblInclination;
		private System.Windows.Forms.Label lblUnit;
		private System.Windows.Forms.DataGridViewTextBoxColumn colID;
		private System.Windows.Forms.DataGridViewTextBoxColumn colExpression;
		private System.Windows.Forms.DataGridViewButtonColumn colSet;
		private System.Windows.Forms.DataGridViewButtonColumn colDel;
		private Controls.ClsNumericUpDown nudDelayOFF;
		private System.Windows.Forms.Label lblDelayOFFRange;
		private System.Windows.Forms.Label lblDelayOFF;
	}
}

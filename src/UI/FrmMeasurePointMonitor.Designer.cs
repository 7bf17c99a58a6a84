namespace SoltaRio.UI
{
    partial class FrmMeasurePointMonitor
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMeasurePointMonitor));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnMonitoring = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblExUnit3Name = new System.Windows.Forms.Label();
            this.lblExUnit2Name = new System.Windows.Forms.Label();
            this.lblExUnit1Name = new System.Windows.Forms.Label();
            this.lblMainUnitName = new System.Windows.Forms.Label();
            this.lblExUnit3Model = new System.Windows.Forms.Label();
            this.lblExUnit2Model = new System.Windows.Forms.Label();
            this.lblExUnit1Model = new System.Windows.Forms.Label();
            this.lblMainUnitModel = new System.Windows.Forms.Label();
            this.pnlExUnit = new System.Windows.Forms.Panel();
            this.rdoUnit_Ex3 = new System.Windows.Forms.RadioButton();
            this.rdoUnit_Ex2 = new System.Windows.Forms.RadioButton();
            this.rdoUnit_Ex1 = new System.Windows.Forms.RadioButton();
            this.lblMainUnit = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.grdItem = new SoltaRio.Controls.ClsGridControl();
            this.tvTerminal = new SoltaRio.Controls.ClsTerminalTreeView();
            this.cmbEx3Circuit = new SoltaRio.Controls.ClsFramedComboBox();
            this.cmbEx2Circuit = new SoltaRio.Controls.ClsFramedComboBox();
            this.cmbEx1Circuit = new SoltaRio.Controls.ClsFramedComboBox();
            this.lblCircuit = new System.Windows.Forms.Label();
            this.colItem_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItem_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItem_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItem_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlExUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdItem)).BeginInit();
            this.SuspendLayout();
            // 
            // btnMonitoring
            // 
            resources.ApplyResources(this.btnMonitoring, "btnMonitoring");
            this.btnMonitoring.Name = "btnMonitoring";
            this.btnMonitoring.UseVisualStyleBackColor = true;
            this.btnMonitoring.Click += new System.EventHandler(this.btnMonitoring_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // lblExUnit3Name
            // 
            this.lblExUnit3Name.AutoEllipsis = true;
            this.lblExUnit3Name.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lblExUnit3Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblExUnit3Name, "lblExUnit3Name");
            this.lblExUnit3Name.Name = "lblExUnit3Name";
            this.lblExUnit3Name.UseMnemonic = false;
            // 
            // lblExUnit2Name
            // 
            this.lblExUnit2Name.AutoEllipsis = true;
            this.lblExUnit2Name.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lblExUnit2Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblExUnit2Name, "lblExUnit2Name");
            this.lblExUnit2Name.Name = "lblExUnit2Name";
            this.lblExUnit2Name.UseMnemonic = false;
            // 
            // lblExUnit1Name
            // 
            this.lblExUnit1Name.AutoEllipsis = true;
            this.lblExUnit1Name.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lblExUnit1Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblExUnit1Name, "lblExUnit1Name");
            this.lblExUnit1Name.Name = "lblExUnit1Name";
            this.lblExUnit1Name.UseMnemonic = false;
            // 
            // lblMainUnitName
            // 
            this.lblMainUnitName.AutoEllipsis = true;
            this.lblMainUnitName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lblMainUnitName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblMainUnitName, "lblMainUnitName");
            this.lblMainUnitName.Name = "lblMainUnitName";
            this.lblMainUnitName.UseMnemonic = false;
            // 
            // lblExUnit3Model
            // 
            this.lblExUnit3Model.AutoEllipsis = true;
            this.lblExUnit3Model.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lblExUnit3Model.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblExUnit3Model, "lblExUnit3Model");
            this.lblExUnit3Model.Name = "lblExUnit3Model";
            // 
            // lblExUnit2Model
            // 
            this.lblExUnit2Model.AutoEllipsis = true;
            this.lblExUnit2Model.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lblExUnit2Model.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblExUnit2Model, "lblExUnit2Model");
            this.lblExUnit2Model.Name = "lblExUnit2Model";
            // 
            // lblExUnit1Model
            // 
            this.lblExUnit1Model.AutoEllipsis = true;
            this.lblExUnit1Model.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lblExUnit1Model.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblExUnit1Model, "lblExUnit1Model");
            this.lblExUnit1Model.Name = "lblExUnit1Model";
            // 
            // lblMainUnitModel
            // 
            this.lblMainUnitModel.AutoEllipsis = true;
            this.lblMainUnitModel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.lblMainUnitModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblMainUnitModel, "lblMainUnitModel");
            this.lblMainUnitModel.Name = "lblMainUnitModel";
            // 
            // pnlExUnit
            // 
            this.pnlExUnit.Controls.Add(this.rdoUnit_Ex3);
            this.pnlExUnit.Controls.Add(this.rdoUnit_Ex2);
            this.pnlExUnit.Controls.Add(this.rdoUnit_Ex1);
            resources.ApplyResources(this.pnlExUnit, "pnlExUnit");
            this.pnlExUnit.Name = "pnlExUnit";
            // 
            // rdoUnit_Ex3
            // 
            resources.ApplyResources(this.rdoUnit_Ex3, "rdoUnit_Ex3");
            this.rdoUnit_Ex3.Name = "rdoUnit_Ex3";
            this.rdoUnit_Ex3.UseVisualStyleBackColor = true;
            this.rdoUnit_Ex3.CheckedChanged += new System.EventHandler(this.rdoUnit_CheckedChanged);
            // 
            // rdoUnit_Ex2
            // 
            resources.ApplyResources(this.rdoUnit_Ex2, "rdoUnit_Ex2");
            this.rdoUnit_Ex2.Name = "rdoUnit_Ex2";
            this.rdoUnit_Ex2.UseVisualStyleBackColor = true;
            this.rdoUnit_Ex2.CheckedChanged += new System.EventHandler(this.rdoUnit_CheckedChanged);
            // 
            // rdoUnit_Ex1
            // 
            resources.ApplyResources(this.rdoUnit_Ex1, "rdoUnit_Ex1");
            this.rdoUnit_Ex1.Checked = true;
            this.rdoUnit_Ex1.Name = "rdoUnit_Ex1";
            this.rdoUnit_Ex1.TabStop = true;
            this.rdoUnit_Ex1.UseVisualStyleBackColor = true;
            this.rdoUnit_Ex1.CheckedChanged += new System.EventHandler(this.rdoUnit_CheckedChanged);
            // 
            // lblMainUnit
            // 
            resources.ApplyResources(this.lblMainUnit, "lblMainUnit");
            this.lblMainUnit.Name = "lblMainUnit";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblModel
            // 
            resources.ApplyResources(this.lblModel, "lblModel");
            this.lblModel.Name = "lblModel";
            // 
            // grdItem
            // 
            this.grdItem.AllowUserToAddRows = false;
            this.grdItem.AllowUserToDeleteRows = false;
            this.grdItem.AllowUserToResizeColumns = false;
            this.grdItem.AllowUserToResizeRows = false;
            this.grdItem.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.grdItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.grdItem, "grdItem");
            this.grdItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItem_ID,
            this.colItem_Name,
            this.colItem_Value,
            this.colItem_Unit});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(216)))), ((int)(((byte)(239)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdItem.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdItem.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grdItem.EnableHeadersVisualStyles = false;
            this.grdItem.MultiSelect = false;
            this.grdItem.Name = "grdItem";
            this.grdItem.RowHeadersVisible = false;
            this.grdItem.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdItem.RowTemplate.Height = 21;
            this.grdItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdItem.StandardTab = true;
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
            // 
            // cmbEx3Circuit
            // 
            this.cmbEx3Circuit.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.cmbEx3Circuit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEx3Circuit.ExUnitNo = UnitIdxEnum.MainUnit;
            resources.ApplyResources(this.cmbEx3Circuit, "cmbEx3Circuit");
            this.cmbEx3Circuit.FormattingEnabled = true;
            this.cmbEx3Circuit.Name = "cmbEx3Circuit";
            this.cmbEx3Circuit.PrevSelectedIndex = -1;
            // 
            // cmbEx2Circuit
            // 
            this.cmbEx2Circuit.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.cmbEx2Circuit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEx2Circuit.ExUnitNo = UnitIdxEnum.MainUnit;
            resources.ApplyResources(this.cmbEx2Circuit, "cmbEx2Circuit");
            this.cmbEx2Circuit.FormattingEnabled = true;
            this.cmbEx2Circuit.Name = "cmbEx2Circuit";
            this.cmbEx2Circuit.PrevSelectedIndex = -1;
            // 
            // cmbEx1Circuit
            // 
            this.cmbEx1Circuit.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.cmbEx1Circuit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEx1Circuit.ExUnitNo = UnitIdxEnum.MainUnit;
            resources.ApplyResources(this.cmbEx1Circuit, "cmbEx1Circuit");
            this.cmbEx1Circuit.FormattingEnabled = true;
            this.cmbEx1Circuit.Name = "cmbEx1Circuit";
            this.cmbEx1Circuit.PrevSelectedIndex = -1;
            // 
            // lblCircuit
            // 
            resources.ApplyResources(this.lblCircuit, "lblCircuit");
            this.lblCircuit.Name = "lblCircuit";
            // 
            // colItem_ID
            // 
            resources.ApplyResources(this.colItem_ID, "colItem_ID");
            this.colItem_ID.Name = "colItem_ID";
            this.colItem_ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colItem_Name
            // 
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.colItem_Name.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.colItem_Name, "colItem_Name");
            this.colItem_Name.Name = "colItem_Name";
            this.colItem_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colItem_Value
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.colItem_Value.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.colItem_Value, "colItem_Value");
            this.colItem_Value.Name = "colItem_Value";
            this.colItem_Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colItem_Unit
            // 
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.colItem_Unit.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.colItem_Unit, "colItem_Unit");
            this.colItem_Unit.Name = "colItem_Unit";
            this.colItem_Unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FrmMeasurePointMonitor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cmbEx3Circuit);
            this.Controls.Add(this.cmbEx2Circuit);
            this.Controls.Add(this.cmbEx1Circuit);
            this.Controls.Add(this.lblCircuit);
            this.Controls.Add(this.grdItem);
            this.Controls.Add(this.lblExUnit3Name);
            this.Controls.Add(this.lblExUnit2Name);
            this.Controls.Add(this.lblExUnit1Name);
            this.Controls.Add(this.lblMainUnitName);
            this.Controls.Add(this.lblExUnit3Model);
            this.Controls.Add(this.lblExUnit2Model);
            this.Controls.Add(this.lblExUnit1Model);
            this.Controls.Add(this.lblMainUnitModel);
            this.Controls.Add(this.pnlExUnit);
            this.Controls.Add(this.lblMainUnit);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.btnMonitoring);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.tvTerminal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMeasurePointMonitor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMeasurePointMonitor_FormClosing);
            this.Load += new System.EventHandler(this.FrmMeasurePointMonitor_Load);
            this.pnlExUnit.ResumeLayout(false);
            this.pnlExUnit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SoltaRio.Controls.ClsTerminalTreeView tvTerminal;
        private System.Windows.Forms.Button btnMonitoring;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblExUnit3Name;
        private System.Windows.Forms.Label lblExUnit2Name;
        private System.Windows.Forms.Label lblExUnit1Name;
        private System.Windows.Forms.Label lblMainUnitName;
        private System.Windows.Forms.Label lblExUnit3Model;
        private System.Windows.Forms.Label lblExUnit2Model;
        private System.Windows.Forms.Label lblExUnit1Model;
        private System.Windows.Forms.Label lblMainUnitModel;
        private System.Windows.Forms.Panel pnlExUnit;
        private System.Windows.Forms.RadioButton rdoUnit_Ex3;
        private System.Windows.Forms.RadioButton rdoUnit_Ex2;
        private System.Windows.Forms.RadioButton rdoUnit_Ex1;
        private System.Windows.Forms.Label lblMainUnit;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblModel;
        private SoltaRio.Controls.ClsGridControl grdItem;
        private SoltaRio.Controls.ClsFramedComboBox cmbEx3Circuit;
        private SoltaRio.Controls.ClsFramedComboBox cmbEx2Circuit;
        private SoltaRio.Controls.ClsFramedComboBox cmbEx1Circuit;
        private System.Windows.Forms.Label lblCircuit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem_Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem_Unit;
    }
}

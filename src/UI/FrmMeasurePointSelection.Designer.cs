namespace SoltaRio.UI
{
    partial class FrmMeasurePointSelection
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMeasurePointSelection));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lblExUnit3Name = new System.Windows.Forms.Label();
            this.lblExUnit2Name = new System.Windows.Forms.Label();
            this.lblExUnit1Name = new System.Windows.Forms.Label();
            this.lblMainUnitName = new System.Windows.Forms.Label();
            this.lblExUnit3Model = new System.Windows.Forms.Label();
            this.lblExUnit2Model = new System.Windows.Forms.Label();
            this.lblExUnit1Model = new System.Windows.Forms.Label();
            this.lblMainUnitModel = new System.Windows.Forms.Label();
            this.cmbEx3Circuit = new SoltaRio.Controls.ClsFramedComboBox();
            this.cmbEx2Circuit = new SoltaRio.Controls.ClsFramedComboBox();
            this.cmbEx1Circuit = new SoltaRio.Controls.ClsFramedComboBox();
            this.grdItem = new SoltaRio.Controls.ClsGridControl();
            this.colItem_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItem_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItem_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep3Text = new System.Windows.Forms.Label();
            this.pnlExUnit = new System.Windows.Forms.Panel();
            this.rdoUnit_Ex3 = new System.Windows.Forms.RadioButton();
            this.rdoUnit_Ex2 = new System.Windows.Forms.RadioButton();
            this.rdoUnit_Ex1 = new System.Windows.Forms.RadioButton();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep2Text = new System.Windows.Forms.Label();
            this.tvTerminal = new SoltaRio.Controls.ClsTerminalTreeView();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblStep1Text = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblMainUnit = new System.Windows.Forms.Label();
            this.lblCircuit = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblNotes = new System.Windows.Forms.Label();
            this.pnlBottom.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdItem)).BeginInit();
            this.pnlExUnit.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.pnlBottom.Controls.Add(this.btnOK);
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Name = "pnlBottom";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lblNotes);
            this.pnlMain.Controls.Add(this.lblExUnit3Name);
            this.pnlMain.Controls.Add(this.lblExUnit2Name);
            this.pnlMain.Controls.Add(this.lblExUnit1Name);
            this.pnlMain.Controls.Add(this.lblMainUnitName);
            this.pnlMain.Controls.Add(this.lblExUnit3Model);
            this.pnlMain.Controls.Add(this.lblExUnit2Model);
            this.pnlMain.Controls.Add(this.lblExUnit1Model);
            this.pnlMain.Controls.Add(this.lblMainUnitModel);
            this.pnlMain.Controls.Add(this.cmbEx3Circuit);
            this.pnlMain.Controls.Add(this.cmbEx2Circuit);
            this.pnlMain.Controls.Add(this.cmbEx1Circuit);
            this.pnlMain.Controls.Add(this.grdItem);
            this.pnlMain.Controls.Add(this.lblLine3);
            this.pnlMain.Controls.Add(this.lblStep3);
            this.pnlMain.Controls.Add(this.lblStep3Text);
            this.pnlMain.Controls.Add(this.pnlExUnit);
            this.pnlMain.Controls.Add(this.lblLine2);
            this.pnlMain.Controls.Add(this.lblStep2);
            this.pnlMain.Controls.Add(this.lblStep2Text);
            this.pnlMain.Controls.Add(this.tvTerminal);
            this.pnlMain.Controls.Add(this.lblLine1);
            this.pnlMain.Controls.Add(this.lblStep1Text);
            this.pnlMain.Controls.Add(this.lblStep1);
            this.pnlMain.Controls.Add(this.lblMainUnit);
            this.pnlMain.Controls.Add(this.lblCircuit);
            this.pnlMain.Controls.Add(this.lblName);
            this.pnlMain.Controls.Add(this.lblModel);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // lblExUnit3Name
            // 
            this.lblExUnit3Name.AutoEllipsis = true;
            this.lblExUnit3Name.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.lblExUnit3Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblExUnit3Name, "lblExUnit3Name");
            this.lblExUnit3Name.Name = "lblExUnit3Name";
            this.lblExUnit3Name.UseMnemonic = false;
            // 
            // lblExUnit2Name
            // 
            this.lblExUnit2Name.AutoEllipsis = true;
            this.lblExUnit2Name.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.lblExUnit2Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblExUnit2Name, "lblExUnit2Name");
            this.lblExUnit2Name.Name = "lblExUnit2Name";
            this.lblExUnit2Name.UseMnemonic = false;
            // 
            // lblExUnit1Name
            // 
            this.lblExUnit1Name.AutoEllipsis = true;
            this.lblExUnit1Name.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.lblExUnit1Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblExUnit1Name, "lblExUnit1Name");
            this.lblExUnit1Name.Name = "lblExUnit1Name";
            this.lblExUnit1Name.UseMnemonic = false;
            // 
            // lblMainUnitName
            // 
            this.lblMainUnitName.AutoEllipsis = true;
            this.lblMainUnitName.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.lblMainUnitName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblMainUnitName, "lblMainUnitName");
            this.lblMainUnitName.Name = "lblMainUnitName";
            this.lblMainUnitName.UseMnemonic = false;
            // 
            // lblExUnit3Model
            // 
            this.lblExUnit3Model.AutoEllipsis = true;
            this.lblExUnit3Model.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.lblExUnit3Model.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblExUnit3Model, "lblExUnit3Model");
            this.lblExUnit3Model.Name = "lblExUnit3Model";
            // 
            // lblExUnit2Model
            // 
            this.lblExUnit2Model.AutoEllipsis = true;
            this.lblExUnit2Model.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.lblExUnit2Model.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblExUnit2Model, "lblExUnit2Model");
            this.lblExUnit2Model.Name = "lblExUnit2Model";
            // 
            // lblExUnit1Model
            // 
            this.lblExUnit1Model.AutoEllipsis = true;
            this.lblExUnit1Model.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.lblExUnit1Model.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblExUnit1Model, "lblExUnit1Model");
            this.lblExUnit1Model.Name = "lblExUnit1Model";
            // 
            // lblMainUnitModel
            // 
            this.lblMainUnitModel.AutoEllipsis = true;
            this.lblMainUnitModel.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.lblMainUnitModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblMainUnitModel, "lblMainUnitModel");
            this.lblMainUnitModel.Name = "lblMainUnitModel";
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
            // grdItem
            // 
            this.grdItem.AllowUserToAddRows = false;
            this.grdItem.AllowUserToDeleteRows = false;
            this.grdItem.AllowUserToResizeRows = false;
            this.grdItem.BackgroundColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.grdItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.grdItem, "grdItem");
            this.grdItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItem_ID,
            this.colItem_Name,
            this.colItem_Unit});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(160, 216, 239);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdItem.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdItem.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grdItem.EnableHeadersVisualStyles = false;
            this.grdItem.MultiSelect = false;
            this.grdItem.Name = "grdItem";
            this.grdItem.ReadOnly = true;
            this.grdItem.RowHeadersVisible = false;
            this.grdItem.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdItem.RowTemplate.Height = 21;
            this.grdItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdItem.StandardTab = true;
            this.grdItem.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdItem_CellDoubleClick);
            this.grdItem.SelectionChanged += new System.EventHandler(this.grdItem_SelectionChanged);
            // 
            // colItem_ID
            // 
            resources.ApplyResources(this.colItem_ID, "colItem_ID");
            this.colItem_ID.Name = "colItem_ID";
            this.colItem_ID.ReadOnly = true;
            this.colItem_ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colItem_Name
            // 
            resources.ApplyResources(this.colItem_Name, "colItem_Name");
            this.colItem_Name.Name = "colItem_Name";
            this.colItem_Name.ReadOnly = true;
            this.colItem_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colItem_Unit
            // 
            resources.ApplyResources(this.colItem_Unit, "colItem_Unit");
            this.colItem_Unit.Name = "colItem_Unit";
            this.colItem_Unit.ReadOnly = true;
            this.colItem_Unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            this.rdoUnit_Ex3.TabStop = true;
            this.rdoUnit_Ex3.UseVisualStyleBackColor = true;
            this.rdoUnit_Ex3.CheckedChanged += new System.EventHandler(this.rdoUnit_CheckedChanged);
            // 
            // rdoUnit_Ex2
            // 
            resources.ApplyResources(this.rdoUnit_Ex2, "rdoUnit_Ex2");
            this.rdoUnit_Ex2.Name = "rdoUnit_Ex2";
            this.rdoUnit_Ex2.TabStop = true;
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
            // lblMainUnit
            // 
            resources.ApplyResources(this.lblMainUnit, "lblMainUnit");
            this.lblMainUnit.Name = "lblMainUnit";
            // 
            // lblCircuit
            // 
            resources.ApplyResources(this.lblCircuit, "lblCircuit");
            this.lblCircuit.Name = "lblCircuit";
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
            // lblNotes
            // 
            resources.ApplyResources(this.lblNotes, "lblNotes");
            this.lblNotes.Name = "lblNotes";
            // 
            // FrmMeasurePointSelection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMeasurePointSelection";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.FrmMeasurePointSelection_Load);
            this.pnlBottom.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdItem)).EndInit();
            this.pnlExUnit.ResumeLayout(false);
            this.pnlExUnit.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblExUnit3Name;
        private System.Windows.Forms.Label lblExUnit2Name;
        private System.Windows.Forms.Label lblExUnit1Name;
        private System.Windows.Forms.Label lblMainUnitName;
        private System.Windows.Forms.Label lblExUnit3Model;
        private System.Windows.Forms.Label lblExUnit2Model;
        private System.Windows.Forms.Label lblExUnit1Model;
        private System.Windows.Forms.Label lblMainUnitModel;
        private SoltaRio.Controls.ClsFramedComboBox cmbEx3Circuit;
        private SoltaRio.Controls.ClsFramedComboBox cmbEx2Circuit;
        private SoltaRio.Controls.ClsFramedComboBox cmbEx1Circuit;
        private SoltaRio.Controls.ClsGridControl grdItem;
        private System.Windows.Forms.Label lblLine3;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Label lblStep3Text;
        private System.Windows.Forms.Panel pnlExUnit;
        private System.Windows.Forms.RadioButton rdoUnit_Ex3;
        private System.Windows.Forms.RadioButton rdoUnit_Ex2;
        private System.Windows.Forms.RadioButton rdoUnit_Ex1;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep2Text;
        private SoltaRio.Controls.ClsTerminalTreeView tvTerminal;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label lblStep1Text;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.Label lblMainUnit;
        private System.Windows.Forms.Label lblCircuit;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem_Unit;
        private System.Windows.Forms.Label lblNotes;
    }
}

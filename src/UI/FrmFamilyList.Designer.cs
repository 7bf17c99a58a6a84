namespace SoltaRio.UI
{
    partial class FrmFamilyList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblProject = new System.Windows.Forms.Label();
            this.grdFamily = new SoltaRio.Controls.ClsGridControl();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSettings = new System.Windows.Forms.DataGridViewImageColumn();
            this.colMaintenance = new System.Windows.Forms.DataGridViewImageColumn();
            this.lblFamilyName = new System.Windows.Forms.Label();
            this.txtFamilyName = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRename = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFamily)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.pnlTop.Controls.Add(this.lblProject);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(600, 44);
            this.pnlTop.TabIndex = 0;
            // 
            // lblProject
            // 
            this.lblProject.AutoEllipsis = true;
            this.lblProject.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblProject.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(35)))), ((int)(((byte)(80)))));
            this.lblProject.Location = new System.Drawing.Point(12, 10);
            this.lblProject.Name = "lblProject";
            this.lblProject.Size = new System.Drawing.Size(576, 24);
            this.lblProject.TabIndex = 0;
            this.lblProject.UseMnemonic = false;
            // 
            // grdFamily
            // 
            this.grdFamily.AllowUserToAddRows = false;
            this.grdFamily.AllowUserToDeleteRows = false;
            this.grdFamily.AllowUserToResizeColumns = false;
            this.grdFamily.AllowUserToResizeRows = false;
            this.grdFamily.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.grdFamily.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdFamily.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdFamily.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdFamily.ColumnHeadersHeight = 28;
            this.grdFamily.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdFamily.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colSettings,
            this.colMaintenance});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdFamily.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdFamily.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grdFamily.EnableHeadersVisualStyles = false;
            this.grdFamily.Location = new System.Drawing.Point(12, 56);
            this.grdFamily.MultiSelect = false;
            this.grdFamily.Name = "grdFamily";
            this.grdFamily.ReadOnly = true;
            this.grdFamily.RowHeadersVisible = false;
            this.grdFamily.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdFamily.RowTemplate.Height = 40;
            this.grdFamily.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdFamily.Size = new System.Drawing.Size(576, 280);
            this.grdFamily.StandardTab = true;
            this.grdFamily.TabIndex = 1;
            this.grdFamily.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdFamily_CellClick);
            this.grdFamily.SelectionChanged += new System.EventHandler(this.grdFamily_SelectionChanged);
            // 
            // colName
            // 
            this.colName.HeaderText = "Family";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 339;
            // 
            // colSettings
            // 
            this.colSettings.HeaderText = "Settings";
            this.colSettings.Image = SoltaRio.Properties.Resources.Settings;
            this.colSettings.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.colSettings.Name = "colSettings";
            this.colSettings.ReadOnly = true;
            this.colSettings.ToolTipText = "Settings";
            this.colSettings.Width = 110;
            // 
            // colMaintenance
            // 
            this.colMaintenance.HeaderText = "Maintenance";
            this.colMaintenance.Image = SoltaRio.Properties.Resources.Maintenance;
            this.colMaintenance.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.colMaintenance.Name = "colMaintenance";
            this.colMaintenance.ReadOnly = true;
            this.colMaintenance.ToolTipText = "Maintenance";
            this.colMaintenance.Width = 110;
            // 
            // lblFamilyName
            // 
            this.lblFamilyName.AutoSize = true;
            this.lblFamilyName.Location = new System.Drawing.Point(12, 350);
            this.lblFamilyName.Name = "lblFamilyName";
            this.lblFamilyName.Size = new System.Drawing.Size(70, 13);
            this.lblFamilyName.TabIndex = 2;
            this.lblFamilyName.Text = "Family name";
            // 
            // txtFamilyName
            // 
            this.txtFamilyName.Location = new System.Drawing.Point(12, 368);
            this.txtFamilyName.Name = "txtFamilyName";
            this.txtFamilyName.Size = new System.Drawing.Size(256, 20);
            this.txtFamilyName.TabIndex = 3;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(280, 366);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(72, 25);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRename
            // 
            this.btnRename.Location = new System.Drawing.Point(358, 366);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(72, 25);
            this.btnRename.TabIndex = 5;
            this.btnRename.Text = "Rename";
            this.btnRename.UseVisualStyleBackColor = true;
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(436, 366);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(72, 25);
            this.btnCopy.TabIndex = 6;
            this.btnCopy.Text = "Copy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(514, 366);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(72, 25);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // FrmFamilyList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 406);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtFamilyName);
            this.Controls.Add(this.lblFamilyName);
            this.Controls.Add(this.grdFamily);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmFamilyList";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Family List";
            this.Load += new System.EventHandler(this.FrmFamilyList_Load);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFamily)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblProject;
        private SoltaRio.Controls.ClsGridControl grdFamily;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewImageColumn colSettings;
        private System.Windows.Forms.DataGridViewImageColumn colMaintenance;
        private System.Windows.Forms.Label lblFamilyName;
        private System.Windows.Forms.TextBox txtFamilyName;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnDelete;
    }
}

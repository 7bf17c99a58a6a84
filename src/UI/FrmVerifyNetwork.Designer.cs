namespace SoltaRio.UI
{
    partial class FrmVerifyNetwork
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVerifyNetwork));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblComputer = new System.Windows.Forms.Label();
            this.lblChildTerminal = new System.Windows.Forms.Label();
            this.lblParentTerminal = new System.Windows.Forms.Label();
            this.lblModbus = new System.Windows.Forms.Label();
            this.lblLan = new System.Windows.Forms.Label();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep3Text = new System.Windows.Forms.Label();
            this.pctConnect = new System.Windows.Forms.PictureBox();
            this.txtPassword = new SoltaRio.Controls.ClsPasswordTextBox();
            this.btnVerifySettings = new System.Windows.Forms.Button();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep2Text = new System.Windows.Forms.Label();
            this.lblStep1Text = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.lblIconOK = new System.Windows.Forms.Label();
            this.lblIconNG = new System.Windows.Forms.Label();
            this.lblIconMismatch = new System.Windows.Forms.Label();
            this.lblIconTextOK = new System.Windows.Forms.Label();
            this.lblIconTextNG = new System.Windows.Forms.Label();
            this.lblIconTextMismatch = new System.Windows.Forms.Label();
            this.grdItem = new SoltaRio.Controls.ClsGridControl();
            this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSetting = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWriteValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tvTerminal = new SoltaRio.Controls.ClsTerminalTreeView();
            this.lblTerminalIP = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pctConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdItem)).BeginInit();
            this.SuspendLayout();
            // 
            // lblComputer
            // 
            resources.ApplyResources(this.lblComputer, "lblComputer");
            this.lblComputer.Name = "lblComputer";
            // 
            // lblChildTerminal
            // 
            resources.ApplyResources(this.lblChildTerminal, "lblChildTerminal");
            this.lblChildTerminal.Name = "lblChildTerminal";
            // 
            // lblParentTerminal
            // 
            resources.ApplyResources(this.lblParentTerminal, "lblParentTerminal");
            this.lblParentTerminal.Name = "lblParentTerminal";
            // 
            // lblModbus
            // 
            resources.ApplyResources(this.lblModbus, "lblModbus");
            this.lblModbus.Name = "lblModbus";
            // 
            // lblLan
            // 
            resources.ApplyResources(this.lblLan, "lblLan");
            this.lblLan.Name = "lblLan";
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
            // pctConnect
            // 
            this.pctConnect.BackgroundImage = global::SoltaRio.Properties.Resources.Connection3;
            resources.ApplyResources(this.pctConnect, "pctConnect");
            this.pctConnect.Name = "pctConnect";
            this.pctConnect.TabStop = false;
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            // 
            // btnVerifySettings
            // 
            resources.ApplyResources(this.btnVerifySettings, "btnVerifySettings");
            this.btnVerifySettings.Name = "btnVerifySettings";
            this.btnVerifySettings.UseVisualStyleBackColor = true;
            this.btnVerifySettings.Click += new System.EventHandler(this.btnVerifySettings_Click);
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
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
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Result_OK.png");
            this.imageList.Images.SetKeyName(1, "Result_Disconnected.png");
            this.imageList.Images.SetKeyName(2, "Result_Mismatch.png");
            // 
            // lblIconOK
            // 
            resources.ApplyResources(this.lblIconOK, "lblIconOK");
            this.lblIconOK.ImageList = this.imageList;
            this.lblIconOK.Name = "lblIconOK";
            // 
            // lblIconNG
            // 
            resources.ApplyResources(this.lblIconNG, "lblIconNG");
            this.lblIconNG.ImageList = this.imageList;
            this.lblIconNG.Name = "lblIconNG";
            // 
            // lblIconMismatch
            // 
            resources.ApplyResources(this.lblIconMismatch, "lblIconMismatch");
            this.lblIconMismatch.ImageList = this.imageList;
            this.lblIconMismatch.Name = "lblIconMismatch";
            // 
            // lblIconTextOK
            // 
            resources.ApplyResources(this.lblIconTextOK, "lblIconTextOK");
            this.lblIconTextOK.Name = "lblIconTextOK";
            // 
            // lblIconTextNG
            // 
            resources.ApplyResources(this.lblIconTextNG, "lblIconTextNG");
            this.lblIconTextNG.Name = "lblIconTextNG";
            // 
            // lblIconTextMismatch
            // 
            resources.ApplyResources(this.lblIconTextMismatch, "lblIconTextMismatch");
            this.lblIconTextMismatch.Name = "lblIconTextMismatch";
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
            this.colItem,
            this.colSetting,
            this.colWriteValue});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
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
            this.grdItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdItem.StandardTab = true;
            // 
            // colItem
            // 
            resources.ApplyResources(this.colItem, "colItem");
            this.colItem.Name = "colItem";
            this.colItem.ReadOnly = true;
            this.colItem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSetting
            // 
            resources.ApplyResources(this.colSetting, "colSetting");
            this.colSetting.Name = "colSetting";
            this.colSetting.ReadOnly = true;
            this.colSetting.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colWriteValue
            // 
            resources.ApplyResources(this.colWriteValue, "colWriteValue");
            this.colWriteValue.Name = "colWriteValue";
            this.colWriteValue.ReadOnly = true;
            this.colWriteValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // lblTerminalIP
            // 
            resources.ApplyResources(this.lblTerminalIP, "lblTerminalIP");
            this.lblTerminalIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(35)))), ((int)(((byte)(80)))));
            this.lblTerminalIP.Name = "lblTerminalIP";
            // 
            // FrmVerifyNetwork
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.lblTerminalIP);
            this.Controls.Add(this.lblIconMismatch);
            this.Controls.Add(this.lblIconTextMismatch);
            this.Controls.Add(this.lblIconTextNG);
            this.Controls.Add(this.lblIconTextOK);
            this.Controls.Add(this.lblIconNG);
            this.Controls.Add(this.lblIconOK);
            this.Controls.Add(this.grdItem);
            this.Controls.Add(this.tvTerminal);
            this.Controls.Add(this.lblComputer);
            this.Controls.Add(this.lblChildTerminal);
            this.Controls.Add(this.lblParentTerminal);
            this.Controls.Add(this.lblModbus);
            this.Controls.Add(this.lblLan);
            this.Controls.Add(this.lblLine3);
            this.Controls.Add(this.lblStep3);
            this.Controls.Add(this.lblStep3Text);
            this.Controls.Add(this.pctConnect);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnVerifySettings);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.lblStep2);
            this.Controls.Add(this.lblStep2Text);
            this.Controls.Add(this.lblStep1Text);
            this.Controls.Add(this.lblStep1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVerifyNetwork";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.FrmVerifyNetwork_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pctConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SoltaRio.Controls.ClsTerminalTreeView tvTerminal;
        private System.Windows.Forms.Label lblComputer;
        private System.Windows.Forms.Label lblChildTerminal;
        private System.Windows.Forms.Label lblParentTerminal;
        private System.Windows.Forms.Label lblModbus;
        private System.Windows.Forms.Label lblLan;
        private System.Windows.Forms.Label lblLine3;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Label lblStep3Text;
        private System.Windows.Forms.PictureBox pctConnect;
        private SoltaRio.Controls.ClsPasswordTextBox txtPassword;
        private System.Windows.Forms.Button btnVerifySettings;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep2Text;
        private System.Windows.Forms.Label lblStep1Text;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.Label lblLine1;
        private SoltaRio.Controls.ClsGridControl grdItem;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Label lblIconOK;
        private System.Windows.Forms.Label lblIconNG;
        private System.Windows.Forms.Label lblIconMismatch;
        private System.Windows.Forms.Label lblIconTextOK;
        private System.Windows.Forms.Label lblIconTextNG;
        private System.Windows.Forms.Label lblIconTextMismatch;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSetting;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWriteValue;
        private System.Windows.Forms.Label lblTerminalIP;
    }
}

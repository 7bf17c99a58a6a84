namespace SoltaRio.UI
{
    partial class FrmWriteNetwork
    {
        /// <summary>必要なデザイナー変数</summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナーで生成されたコード
        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWriteNetwork));
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblOneToOne = new System.Windows.Forms.Label();
            this.lblComputer = new System.Windows.Forms.Label();
            this.lblTargetTerminal = new System.Windows.Forms.Label();
            this.lblLan = new System.Windows.Forms.Label();
            this.pctConnect = new System.Windows.Forms.PictureBox();
            this.btnWriteNetwork = new System.Windows.Forms.Button();
            this.lblLine4 = new System.Windows.Forms.Label();
            this.lblStep4 = new System.Windows.Forms.Label();
            this.lblStep4Text = new System.Windows.Forms.Label();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep3Text = new System.Windows.Forms.Label();
            this.txtPassword = new SoltaRio.Controls.ClsPasswordTextBox();
            this.btnReadNetwork = new System.Windows.Forms.Button();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep2Text = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblStep1Text = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblTerminalIPText = new System.Windows.Forms.Label();
            this.txtIPAddress = new SoltaRio.Controls.ClsIPTextBox();
            this.grdItem = new SoltaRio.Controls.ClsGridControl();
            this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWriteValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReadValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tvTerminal = new SoltaRio.Controls.ClsTerminalTreeView();
            ((System.ComponentModel.ISupportInitialize)(this.pctConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdItem)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOneToOne
            // 
            resources.ApplyResources(this.lblOneToOne, "lblOneToOne");
            this.lblOneToOne.Name = "lblOneToOne";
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
            // btnWriteNetwork
            // 
            resources.ApplyResources(this.btnWriteNetwork, "btnWriteNetwork");
            this.btnWriteNetwork.Name = "btnWriteNetwork";
            this.btnWriteNetwork.UseVisualStyleBackColor = true;
            this.btnWriteNetwork.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // lblLine4
            // 
            this.lblLine4.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.lblLine4.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblLine4, "lblLine4");
            this.lblLine4.Name = "lblLine4";
            // 
            // lblStep4
            // 
            this.lblStep4.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.lblStep4.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStep4, "lblStep4");
            this.lblStep4.Name = "lblStep4";
            // 
            // lblStep4Text
            // 
            resources.ApplyResources(this.lblStep4Text, "lblStep4Text");
            this.lblStep4Text.Name = "lblStep4Text";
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
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            // 
            // btnReadNetwork
            // 
            resources.ApplyResources(this.btnReadNetwork, "btnReadNetwork");
            this.btnReadNetwork.Name = "btnReadNetwork";
            this.btnReadNetwork.UseVisualStyleBackColor = true;
            this.btnReadNetwork.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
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
            // lblTerminalIPText
            // 
            resources.ApplyResources(this.lblTerminalIPText, "lblTerminalIPText");
            this.lblTerminalIPText.Name = "lblTerminalIPText";
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.BackColor = System.Drawing.Color.White;
            this.txtIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtIPAddress, "txtIPAddress");
            this.txtIPAddress.Name = "txtIPAddress";
            // 
            // grdItem
            // 
            this.grdItem.AllowUserToAddRows = false;
            this.grdItem.AllowUserToDeleteRows = false;
            this.grdItem.AllowUserToResizeColumns = false;
            this.grdItem.AllowUserToResizeRows = false;
            this.grdItem.BackgroundColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.grdItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            headerCellStyle.Font = new System.Drawing.Font("Arial", 9F);
            headerCellStyle.ForeColor = System.Drawing.Color.White;
            headerCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            headerCellStyle.SelectionForeColor = System.Drawing.Color.White;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdItem.ColumnHeadersDefaultCellStyle = headerCellStyle;
            resources.ApplyResources(this.grdItem, "grdItem");
            this.grdItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItem,
            this.colWriteValue,
            this.colReadValue});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Arial", 9F);
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdItem.DefaultCellStyle = defaultCellStyle;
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
            // 
            // colItem
            // 
            resources.ApplyResources(this.colItem, "colItem");
            this.colItem.Name = "colItem";
            this.colItem.ReadOnly = true;
            this.colItem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colWriteValue
            // 
            resources.ApplyResources(this.colWriteValue, "colWriteValue");
            this.colWriteValue.Name = "colWriteValue";
            this.colWriteValue.ReadOnly = true;
            this.colWriteValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colReadValue
            // 
            resources.ApplyResources(this.colReadValue, "colReadValue");
            this.colReadValue.Name = "colReadValue";
            this.colReadValue.ReadOnly = true;
            this.colReadValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // FrmWriteNetwork
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.txtIPAddress);
            this.Controls.Add(this.lblTerminalIPText);
            this.Controls.Add(this.grdItem);
            this.Controls.Add(this.tvTerminal);
            this.Controls.Add(this.lblOneToOne);
            this.Controls.Add(this.lblComputer);
            this.Controls.Add(this.lblTargetTerminal);
            this.Controls.Add(this.lblLan);
            this.Controls.Add(this.pctConnect);
            this.Controls.Add(this.btnWriteNetwork);
            this.Controls.Add(this.lblLine4);
            this.Controls.Add(this.lblStep4);
            this.Controls.Add(this.lblStep4Text);
            this.Controls.Add(this.lblLine3);
            this.Controls.Add(this.lblStep3);
            this.Controls.Add(this.lblStep3Text);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnReadNetwork);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.lblStep2);
            this.Controls.Add(this.lblStep2Text);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.lblStep1Text);
            this.Controls.Add(this.lblStep1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWriteNetwork";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.FrmNetworkInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pctConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label lblOneToOne;
        private System.Windows.Forms.Label lblComputer;
        private System.Windows.Forms.Label lblTargetTerminal;
        private System.Windows.Forms.Label lblLan;
        private System.Windows.Forms.PictureBox pctConnect;
        private System.Windows.Forms.Button btnWriteNetwork;
        private System.Windows.Forms.Label lblLine4;
        private System.Windows.Forms.Label lblStep4;
        private System.Windows.Forms.Label lblStep4Text;
        private System.Windows.Forms.Label lblLine3;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Label lblStep3Text;
        private SoltaRio.Controls.ClsPasswordTextBox txtPassword;
        private System.Windows.Forms.Button btnReadNetwork;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep2Text;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label lblStep1Text;
        private System.Windows.Forms.Label lblStep1;
        private SoltaRio.Controls.ClsTerminalTreeView tvTerminal;
        private SoltaRio.Controls.ClsGridControl grdItem;
        private System.Windows.Forms.Label lblTerminalIPText;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWriteValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReadValue;
        private SoltaRio.Controls.ClsIPTextBox txtIPAddress;
    }
}

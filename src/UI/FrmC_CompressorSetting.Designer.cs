using System.Drawing;

namespace SoltaRio.UI
{
    partial class FrmC_CompressorSetting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label lblStep1Text;
        private System.Windows.Forms.Label lblStep1;
        private SoltaRio.Controls.ClsGridControl dgvCompressor;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtCompressorName;
        private System.Windows.Forms.Label lblContact;
        private System.Windows.Forms.Label lblLoadUNLoad;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.Label lblStop;
        private System.Windows.Forms.Label lblPriority;
        private SoltaRio.Controls.ClsNumericUpDown nudPriority;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep2Text;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblDelay1;
        private System.Windows.Forms.Label lblDelay1Range;
        private System.Windows.Forms.Label lblDelay2;
        private System.Windows.Forms.Label lblDelay2Range;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Label lblStep3Text;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPressureItem;
        private System.Windows.Forms.Button btnSetPressureItem;
        private System.Windows.Forms.Label lblPressureItem;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblTerminal;
        private System.Windows.Forms.Label lblDY1;
        private System.Windows.Forms.ComboBox cboTerminalLoad;
        private System.Windows.Forms.ComboBox cboDYLoad;
        private System.Windows.Forms.ComboBox cboUnten;
        private System.Windows.Forms.ComboBox cboStop;
        private System.Windows.Forms.Label lblDY2;
        private System.Windows.Forms.Label lblDY3;
        private System.Windows.Forms.ComboBox cboDelayTime;
        private System.Windows.Forms.ComboBox cboOperationTime;
        private Controls.ClsNumericLimitTextBox txtUpperLimit1;
        private Controls.ClsNumericLimitTextBox txtUpperLimit2;
        private Controls.ClsNumericLimitTextBox txtLowerLimit2;
        private Controls.ClsNumericLimitTextBox txtLowerLimit1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Priority;
        private System.Windows.Forms.DataGridViewTextBoxColumn TerminalOid;
        private System.Windows.Forms.DataGridViewTextBoxColumn DYLoad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Start;
        private System.Windows.Forms.DataGridViewTextBoxColumn stop;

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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmC_CompressorSetting));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblStep1Text = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtCompressorName = new System.Windows.Forms.TextBox();
            this.lblContact = new System.Windows.Forms.Label();
            this.lblLoadUNLoad = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.lblStop = new System.Windows.Forms.Label();
            this.lblPriority = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep2Text = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblDelay1 = new System.Windows.Forms.Label();
            this.lblDelay1Range = new System.Windows.Forms.Label();
            this.lblDelay2 = new System.Windows.Forms.Label();
            this.lblDelay2Range = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep3Text = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPressureItem = new System.Windows.Forms.TextBox();
            this.btnSetPressureItem = new System.Windows.Forms.Button();
            this.lblPressureItem = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblTerminal = new System.Windows.Forms.Label();
            this.lblDY1 = new System.Windows.Forms.Label();
            this.cboTerminalLoad = new System.Windows.Forms.ComboBox();
            this.cboDYLoad = new System.Windows.Forms.ComboBox();
            this.cboUnten = new System.Windows.Forms.ComboBox();
            this.cboStop = new System.Windows.Forms.ComboBox();
            this.lblDY2 = new System.Windows.Forms.Label();
            this.lblDY3 = new System.Windows.Forms.Label();
            this.cboDelayTime = new System.Windows.Forms.ComboBox();
            this.cboOperationTime = new System.Windows.Forms.ComboBox();
            this.txtLowerLimit1 = new SoltaRio.Controls.ClsNumericLimitTextBox();
            this.txtLowerLimit2 = new SoltaRio.Controls.ClsNumericLimitTextBox();
            this.txtUpperLimit2 = new SoltaRio.Controls.ClsNumericLimitTextBox();
            this.txtUpperLimit1 = new SoltaRio.Controls.ClsNumericLimitTextBox();
            this.nudPriority = new SoltaRio.Controls.ClsNumericUpDown();
            this.dgvCompressor = new SoltaRio.Controls.ClsGridControl();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Priority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TerminalOid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DYLoad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Start = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.nudPriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompressor)).BeginInit();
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
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // txtCompressorName
            // 
            resources.ApplyResources(this.txtCompressorName, "txtCompressorName");
            this.txtCompressorName.Name = "txtCompressorName";
            // 
            // lblContact
            // 
            resources.ApplyResources(this.lblContact, "lblContact");
            this.lblContact.Name = "lblContact";
            // 
            // lblLoadUNLoad
            // 
            resources.ApplyResources(this.lblLoadUNLoad, "lblLoadUNLoad");
            this.lblLoadUNLoad.Name = "lblLoadUNLoad";
            // 
            // lblStart
            // 
            resources.ApplyResources(this.lblStart, "lblStart");
            this.lblStart.Name = "lblStart";
            // 
            // lblStop
            // 
            resources.ApplyResources(this.lblStop, "lblStop");
            this.lblStop.Name = "lblStop";
            // 
            // lblPriority
            // 
            resources.ApplyResources(this.lblPriority, "lblPriority");
            this.lblPriority.Name = "lblPriority";
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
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
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.label3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblDelay1
            // 
            resources.ApplyResources(this.lblDelay1, "lblDelay1");
            this.lblDelay1.Name = "lblDelay1";
            // 
            // lblDelay1Range
            // 
            resources.ApplyResources(this.lblDelay1Range, "lblDelay1Range");
            this.lblDelay1Range.Name = "lblDelay1Range";
            // 
            // lblDelay2
            // 
            resources.ApplyResources(this.lblDelay2, "lblDelay2");
            this.lblDelay2.Name = "lblDelay2";
            // 
            // lblDelay2Range
            // 
            resources.ApplyResources(this.lblDelay2Range, "lblDelay2Range");
            this.lblDelay2Range.Name = "lblDelay2Range";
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
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.label4.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtPressureItem
            // 
            resources.ApplyResources(this.txtPressureItem, "txtPressureItem");
            this.txtPressureItem.Name = "txtPressureItem";
            this.txtPressureItem.ReadOnly = true;
            this.txtPressureItem.TabStop = false;
            // 
            // btnSetPressureItem
            // 
            resources.ApplyResources(this.btnSetPressureItem, "btnSetPressureItem");
            this.btnSetPressureItem.Name = "btnSetPressureItem";
            this.btnSetPressureItem.UseVisualStyleBackColor = true;
            this.btnSetPressureItem.Click += new System.EventHandler(this.btnSetPressureItem_Click);
            // 
            // lblPressureItem
            // 
            resources.ApplyResources(this.lblPressureItem, "lblPressureItem");
            this.lblPressureItem.Name = "lblPressureItem";
            // 
            // lblUnit
            // 
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Name = "lblUnit";
            // 
            // cmbUnit
            // 
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Items.AddRange(new object[] {
            resources.GetString("cmbUnit.Items"),
            resources.GetString("cmbUnit.Items1"),
            resources.GetString("cmbUnit.Items2")});
            resources.ApplyResources(this.cmbUnit, "cmbUnit");
            this.cmbUnit.Name = "cmbUnit";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // btnRegister
            // 
            resources.ApplyResources(this.btnRegister, "btnRegister");
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblTerminal
            // 
            resources.ApplyResources(this.lblTerminal, "lblTerminal");
            this.lblTerminal.Name = "lblTerminal";
            // 
            // lblDY1
            // 
            resources.ApplyResources(this.lblDY1, "lblDY1");
            this.lblDY1.Name = "lblDY1";
            // 
            // cboTerminalLoad
            // 
            this.cboTerminalLoad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTerminalLoad.FormattingEnabled = true;
            resources.ApplyResources(this.cboTerminalLoad, "cboTerminalLoad");
            this.cboTerminalLoad.Name = "cboTerminalLoad";
            // 
            // cboDYLoad
            // 
            this.cboDYLoad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDYLoad.FormattingEnabled = true;
            this.cboDYLoad.Items.AddRange(new object[] {
            resources.GetString("cboDYLoad.Items"),
            resources.GetString("cboDYLoad.Items1"),
            resources.GetString("cboDYLoad.Items2")});
            resources.ApplyResources(this.cboDYLoad, "cboDYLoad");
            this.cboDYLoad.Name = "cboDYLoad";
            // 
            // cboUnten
            // 
            this.cboUnten.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnten.FormattingEnabled = true;
            this.cboUnten.Items.AddRange(new object[] {
            resources.GetString("cboUnten.Items"),
            resources.GetString("cboUnten.Items1"),
            resources.GetString("cboUnten.Items2")});
            resources.ApplyResources(this.cboUnten, "cboUnten");
            this.cboUnten.Name = "cboUnten";
            // 
            // cboStop
            // 
            this.cboStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStop.FormattingEnabled = true;
            this.cboStop.Items.AddRange(new object[] {
            resources.GetString("cboStop.Items"),
            resources.GetString("cboStop.Items1"),
            resources.GetString("cboStop.Items2")});
            resources.ApplyResources(this.cboStop, "cboStop");
            this.cboStop.Name = "cboStop";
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
            // cboDelayTime
            // 
            this.cboDelayTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDelayTime.FormattingEnabled = true;
            this.cboDelayTime.Items.AddRange(new object[] {
            resources.GetString("cboDelayTime.Items"),
            resources.GetString("cboDelayTime.Items1"),
            resources.GetString("cboDelayTime.Items2"),
            resources.GetString("cboDelayTime.Items3"),
            resources.GetString("cboDelayTime.Items4"),
            resources.GetString("cboDelayTime.Items5"),
            resources.GetString("cboDelayTime.Items6"),
            resources.GetString("cboDelayTime.Items7"),
            resources.GetString("cboDelayTime.Items8"),
            resources.GetString("cboDelayTime.Items9"),
            resources.GetString("cboDelayTime.Items10"),
            resources.GetString("cboDelayTime.Items11"),
            resources.GetString("cboDelayTime.Items12"),
            resources.GetString("cboDelayTime.Items13"),
            resources.GetString("cboDelayTime.Items14"),
            resources.GetString("cboDelayTime.Items15"),
            resources.GetString("cboDelayTime.Items16"),
            resources.GetString("cboDelayTime.Items17"),
            resources.GetString("cboDelayTime.Items18"),
            resources.GetString("cboDelayTime.Items19"),
            resources.GetString("cboDelayTime.Items20"),
            resources.GetString("cboDelayTime.Items21"),
            resources.GetString("cboDelayTime.Items22"),
            resources.GetString("cboDelayTime.Items23"),
            resources.GetString("cboDelayTime.Items24"),
            resources.GetString("cboDelayTime.Items25"),
            resources.GetString("cboDelayTime.Items26"),
            resources.GetString("cboDelayTime.Items27"),
            resources.GetString("cboDelayTime.Items28"),
            resources.GetString("cboDelayTime.Items29"),
            resources.GetString("cboDelayTime.Items30")});
            resources.ApplyResources(this.cboDelayTime, "cboDelayTime");
            this.cboDelayTime.Name = "cboDelayTime";
            // 
            // cboOperationTime
            // 
            this.cboOperationTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOperationTime.FormattingEnabled = true;
            this.cboOperationTime.Items.AddRange(new object[] {
            resources.GetString("cboOperationTime.Items"),
            resources.GetString("cboOperationTime.Items1"),
            resources.GetString("cboOperationTime.Items2"),
            resources.GetString("cboOperationTime.Items3"),
            resources.GetString("cboOperationTime.Items4"),
            resources.GetString("cboOperationTime.Items5"),
            resources.GetString("cboOperationTime.Items6"),
            resources.GetString("cboOperationTime.Items7"),
            resources.GetString("cboOperationTime.Items8"),
            resources.GetString("cboOperationTime.Items9"),
            resources.GetString("cboOperationTime.Items10"),
            resources.GetString("cboOperationTime.Items11"),
            resources.GetString("cboOperationTime.Items12"),
            resources.GetString("cboOperationTime.Items13"),
            resources.GetString("cboOperationTime.Items14"),
            resources.GetString("cboOperationTime.Items15"),
            resources.GetString("cboOperationTime.Items16"),
            resources.GetString("cboOperationTime.Items17"),
            resources.GetString("cboOperationTime.Items18"),
            resources.GetString("cboOperationTime.Items19"),
            resources.GetString("cboOperationTime.Items20"),
            resources.GetString("cboOperationTime.Items21"),
            resources.GetString("cboOperationTime.Items22"),
            resources.GetString("cboOperationTime.Items23"),
            resources.GetString("cboOperationTime.Items24"),
            resources.GetString("cboOperationTime.Items25"),
            resources.GetString("cboOperationTime.Items26"),
            resources.GetString("cboOperationTime.Items27"),
            resources.GetString("cboOperationTime.Items28"),
            resources.GetString("cboOperationTime.Items29"),
            resources.GetString("cboOperationTime.Items30")});
            resources.ApplyResources(this.cboOperationTime, "cboOperationTime");
            this.cboOperationTime.Name = "cboOperationTime";
            // 
            // txtLowerLimit1
            // 
            resources.ApplyResources(this.txtLowerLimit1, "txtLowerLimit1");
            this.txtLowerLimit1.InputLimit = "[-]?\\d{0,4}";
            this.txtLowerLimit1.IntLength = 4;
            this.txtLowerLimit1.Name = "txtLowerLimit1";
            this.txtLowerLimit1.NumericLength = 4;
            this.txtLowerLimit1.ScaleLength = 0;
            this.txtLowerLimit1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUpperLimit_KeyPress);
            // 
            // txtLowerLimit2
            // 
            resources.ApplyResources(this.txtLowerLimit2, "txtLowerLimit2");
            this.txtLowerLimit2.InputLimit = "[-]?\\d{0,4}";
            this.txtLowerLimit2.IntLength = 4;
            this.txtLowerLimit2.Name = "txtLowerLimit2";
            this.txtLowerLimit2.NumericLength = 4;
            this.txtLowerLimit2.ScaleLength = 0;
            this.txtLowerLimit2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUpperLimit_KeyPress);
            // 
            // txtUpperLimit2
            // 
            resources.ApplyResources(this.txtUpperLimit2, "txtUpperLimit2");
            this.txtUpperLimit2.InputLimit = "[-]?\\d{0,4}";
            this.txtUpperLimit2.IntLength = 4;
            this.txtUpperLimit2.Name = "txtUpperLimit2";
            this.txtUpperLimit2.NumericLength = 4;
            this.txtUpperLimit2.ScaleLength = 0;
            this.txtUpperLimit2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUpperLimit_KeyPress);
            // 
            // txtUpperLimit1
            // 
            resources.ApplyResources(this.txtUpperLimit1, "txtUpperLimit1");
            this.txtUpperLimit1.InputLimit = "[-]?\\d{0,4}";
            this.txtUpperLimit1.IntLength = 4;
            this.txtUpperLimit1.Name = "txtUpperLimit1";
            this.txtUpperLimit1.NumericLength = 4;
            this.txtUpperLimit1.ScaleLength = 0;
            this.txtUpperLimit1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUpperLimit_KeyPress);
            // 
            // nudPriority
            // 
            resources.ApplyResources(this.nudPriority, "nudPriority");
            this.nudPriority.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nudPriority.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPriority.Name = "nudPriority";
            this.nudPriority.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // dgvCompressor
            // 
            this.dgvCompressor.AllowUserToAddRows = false;
            this.dgvCompressor.AllowUserToDeleteRows = false;
            this.dgvCompressor.AllowUserToResizeColumns = false;
            this.dgvCompressor.AllowUserToResizeRows = false;
            this.dgvCompressor.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvCompressor.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCompressor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCompressor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCompressor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.name,
            this.Priority,
            this.TerminalOid,
            this.DYLoad,
            this.Start,
            this.stop});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(216)))), ((int)(((byte)(239)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCompressor.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCompressor.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvCompressor.EnableHeadersVisualStyles = false;
            resources.ApplyResources(this.dgvCompressor, "dgvCompressor");
            this.dgvCompressor.MultiSelect = false;
            this.dgvCompressor.Name = "dgvCompressor";
            this.dgvCompressor.ReadOnly = true;
            this.dgvCompressor.RowHeadersVisible = false;
            this.dgvCompressor.RowTemplate.Height = 21;
            this.dgvCompressor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCompressor.StandardTab = true;
            this.dgvCompressor.SelectionChanged += new System.EventHandler(this.dgvCompressor_SelectionChanged);
            // 
            // ID
            // 
            resources.ApplyResources(this.ID, "ID");
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // name
            // 
            resources.ApplyResources(this.name, "name");
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Priority
            // 
            this.Priority.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Priority, "Priority");
            this.Priority.Name = "Priority";
            this.Priority.ReadOnly = true;
            this.Priority.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Priority.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TerminalOid
            // 
            resources.ApplyResources(this.TerminalOid, "TerminalOid");
            this.TerminalOid.Name = "TerminalOid";
            this.TerminalOid.ReadOnly = true;
            // 
            // DYLoad
            // 
            resources.ApplyResources(this.DYLoad, "DYLoad");
            this.DYLoad.Name = "DYLoad";
            this.DYLoad.ReadOnly = true;
            // 
            // Start
            // 
            resources.ApplyResources(this.Start, "Start");
            this.Start.Name = "Start";
            this.Start.ReadOnly = true;
            // 
            // stop
            // 
            resources.ApplyResources(this.stop, "stop");
            this.stop.Name = "stop";
            this.stop.ReadOnly = true;
            // 
            // FrmC_CompressorSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cboStop);
            this.Controls.Add(this.cboOperationTime);
            this.Controls.Add(this.cboDelayTime);
            this.Controls.Add(this.cboUnten);
            this.Controls.Add(this.cboDYLoad);
            this.Controls.Add(this.cboTerminalLoad);
            this.Controls.Add(this.txtLowerLimit1);
            this.Controls.Add(this.txtLowerLimit2);
            this.Controls.Add(this.txtUpperLimit2);
            this.Controls.Add(this.txtUpperLimit1);
            this.Controls.Add(this.cmbUnit);
            this.Controls.Add(this.lblDelay2Range);
            this.Controls.Add(this.lblDelay1Range);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.nudPriority);
            this.Controls.Add(this.btnSetPressureItem);
            this.Controls.Add(this.txtPressureItem);
            this.Controls.Add(this.txtCompressorName);
            this.Controls.Add(this.lblStop);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.lblLoadUNLoad);
            this.Controls.Add(this.lblDelay2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblPressureItem);
            this.Controls.Add(this.lblDelay1);
            this.Controls.Add(this.lblPriority);
            this.Controls.Add(this.lblDY3);
            this.Controls.Add(this.lblDY2);
            this.Controls.Add(this.lblDY1);
            this.Controls.Add(this.lblTerminal);
            this.Controls.Add(this.lblContact);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.dgvCompressor);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblStep3Text);
            this.Controls.Add(this.lblStep2Text);
            this.Controls.Add(this.lblStep3);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.lblStep2);
            this.Controls.Add(this.lblStep1Text);
            this.Controls.Add(this.lblStep1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmC_CompressorSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.C_CompressorSettingForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudPriority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompressor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

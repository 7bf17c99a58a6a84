namespace SoltaRio.UI
{
    partial class FrmTerminalSetting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTerminalSetting));
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.lblLegend = new System.Windows.Forms.Label();
            this.lblTerminals = new System.Windows.Forms.Label();
            this.tvTerminal = new SoltaRio.Controls.ClsTerminalTreeView();
            this.btnDeleteTermimal = new System.Windows.Forms.Button();
            this.btnAddTerminal = new System.Windows.Forms.Button();
            this.pnlInput = new System.Windows.Forms.Panel();
            this.cmbMainUnit = new SoltaRio.Controls.ClsFramedComboBox();
            this.pnlModbus = new System.Windows.Forms.Panel();
            this.nudSlaveAddress = new SoltaRio.Controls.ClsNumericUpDown();
            this.lblSlaveAddressRange = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.pnlModbusBPS = new System.Windows.Forms.Panel();
            this.cmbStopBit = new SoltaRio.Controls.ClsFramedComboBox();
            this.cmbParity = new SoltaRio.Controls.ClsFramedComboBox();
            this.cmbBaudrate = new SoltaRio.Controls.ClsFramedComboBox();
            this.lblBaudrate = new System.Windows.Forms.Label();
            this.lblParity = new System.Windows.Forms.Label();
            this.lblStopBit = new System.Windows.Forms.Label();
            this.lblStep3Text = new System.Windows.Forms.Label();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.lblSlaveAddress = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblStep1Text = new System.Windows.Forms.Label();
            this.pnlEthernet = new System.Windows.Forms.Panel();
            this.lblNote_Ethernet = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep2Text = new System.Windows.Forms.Label();
            this.txtIPAddress = new SoltaRio.Controls.ClsIPTextBox();
            this.txtSubnetMask = new SoltaRio.Controls.ClsIPTextBox();
            this.txtDefaultGateway = new SoltaRio.Controls.ClsIPTextBox();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.lblSubnetMask = new System.Windows.Forms.Label();
            this.lblDefaultGateway = new System.Windows.Forms.Label();
            this.btnRegister = new System.Windows.Forms.Button();
            this.pnlExUnit = new System.Windows.Forms.Panel();
            this.cmbExUnit3 = new SoltaRio.Controls.ClsFramedComboBox();
            this.cmbExUnit2 = new SoltaRio.Controls.ClsFramedComboBox();
            this.cmbExUnit1 = new SoltaRio.Controls.ClsFramedComboBox();
            this.txtExUnit1Name = new System.Windows.Forms.TextBox();
            this.txtExUnit2Name = new System.Windows.Forms.TextBox();
            this.txtExUnit3Name = new System.Windows.Forms.TextBox();
            this.lblExUnit1 = new System.Windows.Forms.Label();
            this.lblExUnit2 = new System.Windows.Forms.Label();
            this.lblExUnit3 = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.txtMainUnitName = new System.Windows.Forms.TextBox();
            this.lblMainUnit = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.pnlLeft.SuspendLayout();
            this.pnlInput.SuspendLayout();
            this.pnlModbus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSlaveAddress)).BeginInit();
            this.pnlModbusBPS.SuspendLayout();
            this.pnlEthernet.SuspendLayout();
            this.pnlExUnit.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.pnlLeft.Controls.Add(this.lblLegend);
            this.pnlLeft.Controls.Add(this.lblTerminals);
            this.pnlLeft.Controls.Add(this.tvTerminal);
            this.pnlLeft.Controls.Add(this.btnDeleteTermimal);
            this.pnlLeft.Controls.Add(this.btnAddTerminal);
            resources.ApplyResources(this.pnlLeft, "pnlLeft");
            this.pnlLeft.Name = "pnlLeft";
            // 
            // lblLegend
            // 
            resources.ApplyResources(this.lblLegend, "lblLegend");
            this.lblLegend.ForeColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.lblLegend.Name = "lblLegend";
            // 
            // lblTerminals
            // 
            this.lblTerminals.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.lblTerminals.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblTerminals, "lblTerminals");
            this.lblTerminals.Name = "lblTerminals";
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
            // btnDeleteTermimal
            // 
            resources.ApplyResources(this.btnDeleteTermimal, "btnDeleteTermimal");
            this.btnDeleteTermimal.Name = "btnDeleteTermimal";
            this.btnDeleteTermimal.UseVisualStyleBackColor = true;
            this.btnDeleteTermimal.Click += new System.EventHandler(this.btnDeleteTermimal_Click);
            // 
            // btnAddTerminal
            // 
            resources.ApplyResources(this.btnAddTerminal, "btnAddTerminal");
            this.btnAddTerminal.Name = "btnAddTerminal";
            this.btnAddTerminal.UseVisualStyleBackColor = true;
            this.btnAddTerminal.Click += new System.EventHandler(this.btnAddTerminal_Click);
            // 
            // pnlInput
            // 
            resources.ApplyResources(this.pnlInput, "pnlInput");
            this.pnlInput.Controls.Add(this.cmbMainUnit);
            this.pnlInput.Controls.Add(this.pnlModbus);
            this.pnlInput.Controls.Add(this.lblLine1);
            this.pnlInput.Controls.Add(this.lblStep1Text);
            this.pnlInput.Controls.Add(this.pnlEthernet);
            this.pnlInput.Controls.Add(this.btnRegister);
            this.pnlInput.Controls.Add(this.pnlExUnit);
            this.pnlInput.Controls.Add(this.lblStep1);
            this.pnlInput.Controls.Add(this.txtMainUnitName);
            this.pnlInput.Controls.Add(this.lblMainUnit);
            this.pnlInput.Controls.Add(this.lblName);
            this.pnlInput.Controls.Add(this.lblModel);
            this.pnlInput.Name = "pnlInput";
            // 
            // cmbMainUnit
            // 
            this.cmbMainUnit.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.cmbMainUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMainUnit.DropDownWidth = 120;
            this.cmbMainUnit.ExUnitNo = UnitIdxEnum.MainUnit;
            resources.ApplyResources(this.cmbMainUnit, "cmbMainUnit");
            this.cmbMainUnit.FormattingEnabled = true;
            this.cmbMainUnit.Items.AddRange(new object[] {
            resources.GetString("cmbMainUnit.Items")});
            this.cmbMainUnit.Name = "cmbMainUnit";
            this.cmbMainUnit.PrevSelectedIndex = -1;
            // 
            // pnlModbus
            // 
            this.pnlModbus.Controls.Add(this.lblLine3);
            this.pnlModbus.Controls.Add(this.nudSlaveAddress);
            this.pnlModbus.Controls.Add(this.lblSlaveAddressRange);
            this.pnlModbus.Controls.Add(this.lblStep3);
            this.pnlModbus.Controls.Add(this.pnlModbusBPS);
            this.pnlModbus.Controls.Add(this.lblStep3Text);
            this.pnlModbus.Controls.Add(this.lblSlaveAddress);
            resources.ApplyResources(this.pnlModbus, "pnlModbus");
            this.pnlModbus.Name = "pnlModbus";
            // 
            // nudSlaveAddress
            // 
            resources.ApplyResources(this.nudSlaveAddress, "nudSlaveAddress");
            this.nudSlaveAddress.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.nudSlaveAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSlaveAddress.Name = "nudSlaveAddress";
            this.nudSlaveAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblSlaveAddressRange
            // 
            resources.ApplyResources(this.lblSlaveAddressRange, "lblSlaveAddressRange");
            this.lblSlaveAddressRange.Name = "lblSlaveAddressRange";
            // 
            // lblStep3
            // 
            this.lblStep3.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.lblStep3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStep3, "lblStep3");
            this.lblStep3.Name = "lblStep3";
            // 
            // pnlModbusBPS
            // 
            this.pnlModbusBPS.Controls.Add(this.cmbStopBit);
            this.pnlModbusBPS.Controls.Add(this.cmbParity);
            this.pnlModbusBPS.Controls.Add(this.cmbBaudrate);
            this.pnlModbusBPS.Controls.Add(this.lblBaudrate);
            this.pnlModbusBPS.Controls.Add(this.lblParity);
            this.pnlModbusBPS.Controls.Add(this.lblStopBit);
            resources.ApplyResources(this.pnlModbusBPS, "pnlModbusBPS");
            this.pnlModbusBPS.Name = "pnlModbusBPS";
            // 
            // cmbStopBit
            // 
            this.cmbStopBit.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.cmbStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopBit.DropDownWidth = 120;
            this.cmbStopBit.ExUnitNo = UnitIdxEnum.MainUnit;
            resources.ApplyResources(this.cmbStopBit, "cmbStopBit");
            this.cmbStopBit.FormattingEnabled = true;
            this.cmbStopBit.Items.AddRange(new object[] {
            resources.GetString("cmbStopBit.Items"),
            resources.GetString("cmbStopBit.Items1")});
            this.cmbStopBit.Name = "cmbStopBit";
            this.cmbStopBit.PrevSelectedIndex = -1;
            // 
            // cmbParity
            // 
            this.cmbParity.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity.DropDownWidth = 120;
            this.cmbParity.ExUnitNo = UnitIdxEnum.MainUnit;
            resources.ApplyResources(this.cmbParity, "cmbParity");
            this.cmbParity.FormattingEnabled = true;
            this.cmbParity.Items.AddRange(new object[] {
            resources.GetString("cmbParity.Items"),
            resources.GetString("cmbParity.Items1"),
            resources.GetString("cmbParity.Items2")});
            this.cmbParity.Name = "cmbParity";
            this.cmbParity.PrevSelectedIndex = -1;
            // 
            // cmbBaudrate
            // 
            this.cmbBaudrate.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.cmbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudrate.DropDownWidth = 120;
            this.cmbBaudrate.ExUnitNo = UnitIdxEnum.MainUnit;
            resources.ApplyResources(this.cmbBaudrate, "cmbBaudrate");
            this.cmbBaudrate.FormattingEnabled = true;
            this.cmbBaudrate.Items.AddRange(new object[] {
            resources.GetString("cmbBaudrate.Items"),
            resources.GetString("cmbBaudrate.Items1"),
            resources.GetString("cmbBaudrate.Items2"),
            resources.GetString("cmbBaudrate.Items3"),
            resources.GetString("cmbBaudrate.Items4")});
            this.cmbBaudrate.Name = "cmbBaudrate";
            this.cmbBaudrate.PrevSelectedIndex = -1;
            // 
            // lblBaudrate
            // 
            resources.ApplyResources(this.lblBaudrate, "lblBaudrate");
            this.lblBaudrate.Name = "lblBaudrate";
            // 
            // lblParity
            // 
            resources.ApplyResources(this.lblParity, "lblParity");
            this.lblParity.Name = "lblParity";
            // 
            // lblStopBit
            // 
            resources.ApplyResources(this.lblStopBit, "lblStopBit");
            this.lblStopBit.Name = "lblStopBit";
            // 
            // lblStep3Text
            // 
            resources.ApplyResources(this.lblStep3Text, "lblStep3Text");
            this.lblStep3Text.Name = "lblStep3Text";
            // 
            // lblLine3
            // 
            this.lblLine3.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.lblLine3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblLine3, "lblLine3");
            this.lblLine3.Name = "lblLine3";
            // 
            // lblSlaveAddress
            // 
            resources.ApplyResources(this.lblSlaveAddress, "lblSlaveAddress");
            this.lblSlaveAddress.Name = "lblSlaveAddress";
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
            // pnlEthernet
            // 
            this.pnlEthernet.Controls.Add(this.lblNote_Ethernet);
            this.pnlEthernet.Controls.Add(this.lblLine2);
            this.pnlEthernet.Controls.Add(this.lblStep2);
            this.pnlEthernet.Controls.Add(this.lblStep2Text);
            this.pnlEthernet.Controls.Add(this.txtIPAddress);
            this.pnlEthernet.Controls.Add(this.txtSubnetMask);
            this.pnlEthernet.Controls.Add(this.txtDefaultGateway);
            this.pnlEthernet.Controls.Add(this.lblIPAddress);
            this.pnlEthernet.Controls.Add(this.lblSubnetMask);
            this.pnlEthernet.Controls.Add(this.lblDefaultGateway);
            resources.ApplyResources(this.pnlEthernet, "pnlEthernet");
            this.pnlEthernet.Name = "pnlEthernet";
            // 
            // lblNote_Ethernet
            // 
            this.lblNote_Ethernet.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            resources.ApplyResources(this.lblNote_Ethernet, "lblNote_Ethernet");
            this.lblNote_Ethernet.Name = "lblNote_Ethernet";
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
            // txtIPAddress
            // 
            this.txtIPAddress.BackColor = System.Drawing.Color.White;
            this.txtIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtIPAddress, "txtIPAddress");
            this.txtIPAddress.Name = "txtIPAddress";
            // 
            // txtSubnetMask
            // 
            this.txtSubnetMask.BackColor = System.Drawing.Color.White;
            this.txtSubnetMask.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtSubnetMask, "txtSubnetMask");
            this.txtSubnetMask.Name = "txtSubnetMask";
            // 
            // txtDefaultGateway
            // 
            this.txtDefaultGateway.BackColor = System.Drawing.Color.White;
            this.txtDefaultGateway.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtDefaultGateway, "txtDefaultGateway");
            this.txtDefaultGateway.Name = "txtDefaultGateway";
            // 
            // lblIPAddress
            // 
            resources.ApplyResources(this.lblIPAddress, "lblIPAddress");
            this.lblIPAddress.Name = "lblIPAddress";
            // 
            // lblSubnetMask
            // 
            resources.ApplyResources(this.lblSubnetMask, "lblSubnetMask");
            this.lblSubnetMask.Name = "lblSubnetMask";
            // 
            // lblDefaultGateway
            // 
            resources.ApplyResources(this.lblDefaultGateway, "lblDefaultGateway");
            this.lblDefaultGateway.Name = "lblDefaultGateway";
            // 
            // btnRegister
            // 
            resources.ApplyResources(this.btnRegister, "btnRegister");
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // pnlExUnit
            // 
            this.pnlExUnit.Controls.Add(this.cmbExUnit3);
            this.pnlExUnit.Controls.Add(this.cmbExUnit2);
            this.pnlExUnit.Controls.Add(this.cmbExUnit1);
            this.pnlExUnit.Controls.Add(this.txtExUnit1Name);
            this.pnlExUnit.Controls.Add(this.txtExUnit2Name);
            this.pnlExUnit.Controls.Add(this.txtExUnit3Name);
            this.pnlExUnit.Controls.Add(this.lblExUnit1);
            this.pnlExUnit.Controls.Add(this.lblExUnit2);
            this.pnlExUnit.Controls.Add(this.lblExUnit3);
            resources.ApplyResources(this.pnlExUnit, "pnlExUnit");
            this.pnlExUnit.Name = "pnlExUnit";
            // 
            // cmbExUnit3
            // 
            this.cmbExUnit3.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.cmbExUnit3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExUnit3.DropDownWidth = 120;
            this.cmbExUnit3.ExUnitNo = UnitIdxEnum.MainUnit;
            resources.ApplyResources(this.cmbExUnit3, "cmbExUnit3");
            this.cmbExUnit3.FormattingEnabled = true;
            this.cmbExUnit3.Items.AddRange(new object[] {
            resources.GetString("cmbExUnit3.Items"),
            resources.GetString("cmbExUnit3.Items1"),
            resources.GetString("cmbExUnit3.Items2"),
            resources.GetString("cmbExUnit3.Items3"),
            resources.GetString("cmbExUnit3.Items4")});
            this.cmbExUnit3.Name = "cmbExUnit3";
            this.cmbExUnit3.PrevSelectedIndex = -1;
            this.cmbExUnit3.SelectedIndexChanged += new System.EventHandler(this.cmbExUnit_SelectedIndexChanged);
            // 
            // cmbExUnit2
            // 
            this.cmbExUnit2.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.cmbExUnit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExUnit2.DropDownWidth = 120;
            this.cmbExUnit2.ExUnitNo = UnitIdxEnum.MainUnit;
            resources.ApplyResources(this.cmbExUnit2, "cmbExUnit2");
            this.cmbExUnit2.FormattingEnabled = true;
            this.cmbExUnit2.Items.AddRange(new object[] {
            resources.GetString("cmbExUnit2.Items"),
            resources.GetString("cmbExUnit2.Items1"),
            resources.GetString("cmbExUnit2.Items2"),
            resources.GetString("cmbExUnit2.Items3"),
            resources.GetString("cmbExUnit2.Items4")});
            this.cmbExUnit2.Name = "cmbExUnit2";
            this.cmbExUnit2.PrevSelectedIndex = -1;
            this.cmbExUnit2.SelectedIndexChanged += new System.EventHandler(this.cmbExUnit_SelectedIndexChanged);
            // 
            // cmbExUnit1
            // 
            this.cmbExUnit1.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.cmbExUnit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExUnit1.DropDownWidth = 120;
            this.cmbExUnit1.ExUnitNo = UnitIdxEnum.MainUnit;
            resources.ApplyResources(this.cmbExUnit1, "cmbExUnit1");
            this.cmbExUnit1.FormattingEnabled = true;
            this.cmbExUnit1.Items.AddRange(new object[] {
            resources.GetString("cmbExUnit1.Items"),
            resources.GetString("cmbExUnit1.Items1"),
            resources.GetString("cmbExUnit1.Items2"),
            resources.GetString("cmbExUnit1.Items3")});
            this.cmbExUnit1.Name = "cmbExUnit1";
            this.cmbExUnit1.PrevSelectedIndex = -1;
            this.cmbExUnit1.SelectedIndexChanged += new System.EventHandler(this.cmbExUnit_SelectedIndexChanged);
            // 
            // txtExUnit1Name
            // 
            resources.ApplyResources(this.txtExUnit1Name, "txtExUnit1Name");
            this.txtExUnit1Name.Name = "txtExUnit1Name";
            // 
            // txtExUnit2Name
            // 
            resources.ApplyResources(this.txtExUnit2Name, "txtExUnit2Name");
            this.txtExUnit2Name.Name = "txtExUnit2Name";
            // 
            // txtExUnit3Name
            // 
            resources.ApplyResources(this.txtExUnit3Name, "txtExUnit3Name");
            this.txtExUnit3Name.Name = "txtExUnit3Name";
            // 
            // lblExUnit1
            // 
            resources.ApplyResources(this.lblExUnit1, "lblExUnit1");
            this.lblExUnit1.Name = "lblExUnit1";
            // 
            // lblExUnit2
            // 
            resources.ApplyResources(this.lblExUnit2, "lblExUnit2");
            this.lblExUnit2.Name = "lblExUnit2";
            // 
            // lblExUnit3
            // 
            resources.ApplyResources(this.lblExUnit3, "lblExUnit3");
            this.lblExUnit3.Name = "lblExUnit3";
            // 
            // lblStep1
            // 
            this.lblStep1.BackColor = System.Drawing.Color.FromArgb(117, 117, 117);
            this.lblStep1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStep1, "lblStep1");
            this.lblStep1.Name = "lblStep1";
            // 
            // txtMainUnitName
            // 
            resources.ApplyResources(this.txtMainUnitName, "txtMainUnitName");
            this.txtMainUnitName.Name = "txtMainUnitName";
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
            // FrmTerminalSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlInput);
            this.Controls.Add(this.pnlLeft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTerminalSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.FrmTerminalSetting_Load);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.pnlInput.ResumeLayout(false);
            this.pnlInput.PerformLayout();
            this.pnlModbus.ResumeLayout(false);
            this.pnlModbus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSlaveAddress)).EndInit();
            this.pnlModbusBPS.ResumeLayout(false);
            this.pnlModbusBPS.PerformLayout();
            this.pnlEthernet.ResumeLayout(false);
            this.pnlEthernet.PerformLayout();
            this.pnlExUnit.ResumeLayout(false);
            this.pnlExUnit.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Label lblLegend;
        private System.Windows.Forms.Label lblTerminals;
        private SoltaRio.Controls.ClsTerminalTreeView tvTerminal;
        private System.Windows.Forms.Button btnDeleteTermimal;
        private System.Windows.Forms.Button btnAddTerminal;
        private System.Windows.Forms.Panel pnlInput;
        private SoltaRio.Controls.ClsFramedComboBox cmbMainUnit;
        private System.Windows.Forms.Panel pnlModbus;
        private SoltaRio.Controls.ClsNumericUpDown nudSlaveAddress;
        private System.Windows.Forms.Label lblSlaveAddressRange;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Panel pnlModbusBPS;
        private System.Windows.Forms.Label lblBaudrate;
        private System.Windows.Forms.Label lblParity;
        private System.Windows.Forms.Label lblStopBit;
        private System.Windows.Forms.Label lblStep3Text;
        private System.Windows.Forms.Label lblLine3;
        private System.Windows.Forms.Label lblSlaveAddress;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label lblStep1Text;
        private System.Windows.Forms.Panel pnlEthernet;
        private System.Windows.Forms.Label lblNote_Ethernet;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep2Text;
        private SoltaRio.Controls.ClsIPTextBox txtIPAddress;
        private SoltaRio.Controls.ClsIPTextBox txtSubnetMask;
        private SoltaRio.Controls.ClsIPTextBox txtDefaultGateway;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.Label lblSubnetMask;
        private System.Windows.Forms.Label lblDefaultGateway;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Panel pnlExUnit;
        private System.Windows.Forms.TextBox txtExUnit1Name;
        private System.Windows.Forms.TextBox txtExUnit2Name;
        private System.Windows.Forms.TextBox txtExUnit3Name;
        private System.Windows.Forms.Label lblExUnit1;
        private System.Windows.Forms.Label lblExUnit2;
        private System.Windows.Forms.Label lblExUnit3;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.TextBox txtMainUnitName;
        private System.Windows.Forms.Label lblMainUnit;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblModel;
        private SoltaRio.Controls.ClsFramedComboBox cmbStopBit;
        private SoltaRio.Controls.ClsFramedComboBox cmbParity;
        private SoltaRio.Controls.ClsFramedComboBox cmbBaudrate;
        private SoltaRio.Controls.ClsFramedComboBox cmbExUnit3;
        private SoltaRio.Controls.ClsFramedComboBox cmbExUnit2;
        private SoltaRio.Controls.ClsFramedComboBox cmbExUnit1;
    }
}

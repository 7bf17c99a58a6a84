namespace SoltaRio.Controls
{
    partial class Combo24
    {
        /// <summary> 
        /// 設計工具必要的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip(); 

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Combo24));
            this.cboState01 = new System.Windows.Forms.ComboBox();
            this.dtpTime24 = new System.Windows.Forms.DateTimePicker();
            this.dtpTime12 = new System.Windows.Forms.DateTimePicker();
            this.dtpTime06 = new System.Windows.Forms.DateTimePicker();
            this.dtpTime18 = new System.Windows.Forms.DateTimePicker();
            this.cboState24 = new System.Windows.Forms.ComboBox();
            this.dtpTime01 = new System.Windows.Forms.DateTimePicker();
            this.dtpTime13 = new System.Windows.Forms.DateTimePicker();
            this.dtpTime07 = new System.Windows.Forms.DateTimePicker();
            this.cboState12 = new System.Windows.Forms.ComboBox();
            this.dtpTime19 = new System.Windows.Forms.DateTimePicker();
            this.dtpTime03 = new System.Windows.Forms.DateTimePicker();
            this.dtpTime15 = new System.Windows.Forms.DateTimePicker();
            this.cboState18 = new System.Windows.Forms.ComboBox();
            this.dtpTime09 = new System.Windows.Forms.DateTimePicker();
            this.dtpTime21 = new System.Windows.Forms.DateTimePicker();
            this.dtpTime02 = new System.Windows.Forms.DateTimePicker();
            this.cboState06 = new System.Windows.Forms.ComboBox();
            this.dtpTime14 = new System.Windows.Forms.DateTimePicker();
            this.dtpTime08 = new System.Windows.Forms.DateTimePicker();
            this.dtpTime20 = new System.Windows.Forms.DateTimePicker();
            this.cboState21 = new System.Windows.Forms.ComboBox();
            this.dtpTime04 = new System.Windows.Forms.DateTimePicker();
            this.dtpTime16 = new System.Windows.Forms.DateTimePicker();
            this.dtpTime10 = new System.Windows.Forms.DateTimePicker();
            this.cboState09 = new System.Windows.Forms.ComboBox();
            this.dtpTime22 = new System.Windows.Forms.DateTimePicker();
            this.dtpTime05 = new System.Windows.Forms.DateTimePicker();
            this.dtpTime17 = new System.Windows.Forms.DateTimePicker();
            this.cboState15 = new System.Windows.Forms.ComboBox();
            this.dtpTime11 = new System.Windows.Forms.DateTimePicker();
            this.dtpTime23 = new System.Windows.Forms.DateTimePicker();
            this.cboState03 = new System.Windows.Forms.ComboBox();
            this.cboState13 = new System.Windows.Forms.ComboBox();
            this.cboState07 = new System.Windows.Forms.ComboBox();
            this.cboState19 = new System.Windows.Forms.ComboBox();
            this.cboState23 = new System.Windows.Forms.ComboBox();
            this.cboState04 = new System.Windows.Forms.ComboBox();
            this.cboState16 = new System.Windows.Forms.ComboBox();
            this.cboState10 = new System.Windows.Forms.ComboBox();
            this.cboState11 = new System.Windows.Forms.ComboBox();
            this.cboState22 = new System.Windows.Forms.ComboBox();
            this.cboState02 = new System.Windows.Forms.ComboBox();
            this.cboState14 = new System.Windows.Forms.ComboBox();
            this.cboState17 = new System.Windows.Forms.ComboBox();
            this.cboState08 = new System.Windows.Forms.ComboBox();
            this.cboState20 = new System.Windows.Forms.ComboBox();
            this.cboState05 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cboState01
            // 
            resources.ApplyResources(this.cboState01, "cboState01");
            this.cboState01.DisplayMember = "0";
            this.cboState01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState01.FormattingEnabled = true;
            this.cboState01.Items.AddRange(new object[] {
            resources.GetString("cboState01.Items"),
            resources.GetString("cboState01.Items1")});
            this.cboState01.Name = "cboState01";
            this.cboState01.ValueMember = "0";
            this.cboState01.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // dtpTime24
            // 
            resources.ApplyResources(this.dtpTime24, "dtpTime24");
            this.dtpTime24.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime24.Name = "dtpTime24";
            this.dtpTime24.ShowUpDown = true;
            this.dtpTime24.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime24.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // dtpTime12
            // 
            resources.ApplyResources(this.dtpTime12, "dtpTime12");
            this.dtpTime12.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime12.Name = "dtpTime12";
            this.dtpTime12.ShowUpDown = true;
            this.dtpTime12.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime12.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // dtpTime06
            // 
            resources.ApplyResources(this.dtpTime06, "dtpTime06");
            this.dtpTime06.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime06.Name = "dtpTime06";
            this.dtpTime06.ShowUpDown = true;
            this.dtpTime06.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime06.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // dtpTime18
            // 
            resources.ApplyResources(this.dtpTime18, "dtpTime18");
            this.dtpTime18.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime18.Name = "dtpTime18";
            this.dtpTime18.ShowUpDown = true;
            this.dtpTime18.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime18.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // cboState24
            // 
            resources.ApplyResources(this.cboState24, "cboState24");
            this.cboState24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState24.FormattingEnabled = true;
            this.cboState24.Name = "cboState24";
            this.cboState24.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // dtpTime01
            // 
            resources.ApplyResources(this.dtpTime01, "dtpTime01");
            this.dtpTime01.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime01.Name = "dtpTime01";
            this.dtpTime01.ShowUpDown = true;
            this.dtpTime01.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime01.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // dtpTime13
            // 
            resources.ApplyResources(this.dtpTime13, "dtpTime13");
            this.dtpTime13.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime13.Name = "dtpTime13";
            this.dtpTime13.ShowUpDown = true;
            this.dtpTime13.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime13.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // dtpTime07
            // 
            resources.ApplyResources(this.dtpTime07, "dtpTime07");
            this.dtpTime07.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime07.Name = "dtpTime07";
            this.dtpTime07.ShowUpDown = true;
            this.dtpTime07.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime07.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // cboState12
            // 
            resources.ApplyResources(this.cboState12, "cboState12");
            this.cboState12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState12.FormattingEnabled = true;
            this.cboState12.Name = "cboState12";
            this.cboState12.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // dtpTime19
            // 
            resources.ApplyResources(this.dtpTime19, "dtpTime19");
            this.dtpTime19.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime19.Name = "dtpTime19";
            this.dtpTime19.ShowUpDown = true;
            this.dtpTime19.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime19.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // dtpTime03
            // 
            resources.ApplyResources(this.dtpTime03, "dtpTime03");
            this.dtpTime03.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime03.Name = "dtpTime03";
            this.dtpTime03.ShowUpDown = true;
            this.dtpTime03.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime03.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // dtpTime15
            // 
            resources.ApplyResources(this.dtpTime15, "dtpTime15");
            this.dtpTime15.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime15.Name = "dtpTime15";
            this.dtpTime15.ShowUpDown = true;
            this.dtpTime15.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime15.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // cboState18
            // 
            resources.ApplyResources(this.cboState18, "cboState18");
            this.cboState18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState18.FormattingEnabled = true;
            this.cboState18.Name = "cboState18";
            this.cboState18.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // dtpTime09
            // 
            resources.ApplyResources(this.dtpTime09, "dtpTime09");
            this.dtpTime09.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime09.Name = "dtpTime09";
            this.dtpTime09.ShowUpDown = true;
            this.dtpTime09.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime09.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // dtpTime21
            // 
            resources.ApplyResources(this.dtpTime21, "dtpTime21");
            this.dtpTime21.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime21.Name = "dtpTime21";
            this.dtpTime21.ShowUpDown = true;
            this.dtpTime21.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime21.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // dtpTime02
            // 
            resources.ApplyResources(this.dtpTime02, "dtpTime02");
            this.dtpTime02.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime02.Name = "dtpTime02";
            this.dtpTime02.ShowUpDown = true;
            this.dtpTime02.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime02.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // cboState06
            // 
            resources.ApplyResources(this.cboState06, "cboState06");
            this.cboState06.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState06.FormattingEnabled = true;
            this.cboState06.Name = "cboState06";
            this.cboState06.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // dtpTime14
            // 
            resources.ApplyResources(this.dtpTime14, "dtpTime14");
            this.dtpTime14.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime14.Name = "dtpTime14";
            this.dtpTime14.ShowUpDown = true;
            this.dtpTime14.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime14.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // dtpTime08
            // 
            resources.ApplyResources(this.dtpTime08, "dtpTime08");
            this.dtpTime08.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime08.Name = "dtpTime08";
            this.dtpTime08.ShowUpDown = true;
            this.dtpTime08.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime08.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // dtpTime20
            // 
            resources.ApplyResources(this.dtpTime20, "dtpTime20");
            this.dtpTime20.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime20.Name = "dtpTime20";
            this.dtpTime20.ShowUpDown = true;
            this.dtpTime20.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime20.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // cboState21
            // 
            resources.ApplyResources(this.cboState21, "cboState21");
            this.cboState21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState21.FormattingEnabled = true;
            this.cboState21.Name = "cboState21";
            this.cboState21.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // dtpTime04
            // 
            resources.ApplyResources(this.dtpTime04, "dtpTime04");
            this.dtpTime04.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime04.Name = "dtpTime04";
            this.dtpTime04.ShowUpDown = true;
            this.dtpTime04.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime04.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // dtpTime16
            // 
            resources.ApplyResources(this.dtpTime16, "dtpTime16");
            this.dtpTime16.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime16.Name = "dtpTime16";
            this.dtpTime16.ShowUpDown = true;
            this.dtpTime16.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime16.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // dtpTime10
            // 
            resources.ApplyResources(this.dtpTime10, "dtpTime10");
            this.dtpTime10.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime10.Name = "dtpTime10";
            this.dtpTime10.ShowUpDown = true;
            this.dtpTime10.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime10.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // cboState09
            // 
            resources.ApplyResources(this.cboState09, "cboState09");
            this.cboState09.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState09.FormattingEnabled = true;
            this.cboState09.Name = "cboState09";
            this.cboState09.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // dtpTime22
            // 
            resources.ApplyResources(this.dtpTime22, "dtpTime22");
            this.dtpTime22.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime22.Name = "dtpTime22";
            this.dtpTime22.ShowUpDown = true;
            this.dtpTime22.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime22.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // dtpTime05
            // 
            resources.ApplyResources(this.dtpTime05, "dtpTime05");
            this.dtpTime05.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime05.Name = "dtpTime05";
            this.dtpTime05.ShowUpDown = true;
            this.dtpTime05.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime05.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // dtpTime17
            // 
            resources.ApplyResources(this.dtpTime17, "dtpTime17");
            this.dtpTime17.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime17.Name = "dtpTime17";
            this.dtpTime17.ShowUpDown = true;
            this.dtpTime17.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime17.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // cboState15
            // 
            resources.ApplyResources(this.cboState15, "cboState15");
            this.cboState15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState15.FormattingEnabled = true;
            this.cboState15.Name = "cboState15";
            this.cboState15.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // dtpTime11
            // 
            resources.ApplyResources(this.dtpTime11, "dtpTime11");
            this.dtpTime11.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime11.Name = "dtpTime11";
            this.dtpTime11.ShowUpDown = true;
            this.dtpTime11.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime11.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // dtpTime23
            // 
            resources.ApplyResources(this.dtpTime23, "dtpTime23");
            this.dtpTime23.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime23.Name = "dtpTime23";
            this.dtpTime23.ShowUpDown = true;
            this.dtpTime23.Value = new System.DateTime(2019, 4, 1, 0, 0, 0, 0);
            this.dtpTime23.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // cboState03
            // 
            resources.ApplyResources(this.cboState03, "cboState03");
            this.cboState03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState03.FormattingEnabled = true;
            this.cboState03.Name = "cboState03";
            this.cboState03.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // cboState13
            // 
            resources.ApplyResources(this.cboState13, "cboState13");
            this.cboState13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState13.FormattingEnabled = true;
            this.cboState13.Name = "cboState13";
            this.cboState13.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // cboState07
            // 
            resources.ApplyResources(this.cboState07, "cboState07");
            this.cboState07.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState07.FormattingEnabled = true;
            this.cboState07.Name = "cboState07";
            this.cboState07.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // cboState19
            // 
            resources.ApplyResources(this.cboState19, "cboState19");
            this.cboState19.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState19.FormattingEnabled = true;
            this.cboState19.Name = "cboState19";
            this.cboState19.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // cboState23
            // 
            resources.ApplyResources(this.cboState23, "cboState23");
            this.cboState23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState23.FormattingEnabled = true;
            this.cboState23.Name = "cboState23";
            this.cboState23.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // cboState04
            // 
            resources.ApplyResources(this.cboState04, "cboState04");
            this.cboState04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState04.FormattingEnabled = true;
            this.cboState04.Name = "cboState04";
            this.cboState04.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // cboState16
            // 
            resources.ApplyResources(this.cboState16, "cboState16");
            this.cboState16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState16.FormattingEnabled = true;
            this.cboState16.Name = "cboState16";
            this.cboState16.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // cboState10
            // 
            resources.ApplyResources(this.cboState10, "cboState10");
            this.cboState10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState10.FormattingEnabled = true;
            this.cboState10.Name = "cboState10";
            this.cboState10.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // cboState11
            // 
            resources.ApplyResources(this.cboState11, "cboState11");
            this.cboState11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState11.FormattingEnabled = true;
            this.cboState11.Name = "cboState11";
            this.cboState11.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // cboState22
            // 
            resources.ApplyResources(this.cboState22, "cboState22");
            this.cboState22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState22.FormattingEnabled = true;
            this.cboState22.Name = "cboState22";
            this.cboState22.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // cboState02
            // 
            resources.ApplyResources(this.cboState02, "cboState02");
            this.cboState02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState02.FormattingEnabled = true;
            this.cboState02.Name = "cboState02";
            this.cboState02.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // cboState14
            // 
            resources.ApplyResources(this.cboState14, "cboState14");
            this.cboState14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState14.FormattingEnabled = true;
            this.cboState14.Name = "cboState14";
            this.cboState14.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // cboState17
            // 
            resources.ApplyResources(this.cboState17, "cboState17");
            this.cboState17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState17.FormattingEnabled = true;
            this.cboState17.Name = "cboState17";
            this.cboState17.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // cboState08
            // 
            resources.ApplyResources(this.cboState08, "cboState08");
            this.cboState08.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState08.FormattingEnabled = true;
            this.cboState08.Name = "cboState08";
            this.cboState08.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // cboState20
            // 
            resources.ApplyResources(this.cboState20, "cboState20");
            this.cboState20.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState20.FormattingEnabled = true;
            this.cboState20.Name = "cboState20";
            this.cboState20.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // cboState05
            // 
            resources.ApplyResources(this.cboState05, "cboState05");
            this.cboState05.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState05.FormattingEnabled = true;
            this.cboState05.Name = "cboState05";
            this.cboState05.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // Combo24
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cboState01);
            this.Controls.Add(this.dtpTime24);
            this.Controls.Add(this.dtpTime12);
            this.Controls.Add(this.dtpTime06);
            this.Controls.Add(this.dtpTime18);
            this.Controls.Add(this.cboState24);
            this.Controls.Add(this.dtpTime01);
            this.Controls.Add(this.dtpTime13);
            this.Controls.Add(this.dtpTime07);
            this.Controls.Add(this.cboState12);
            this.Controls.Add(this.dtpTime19);
            this.Controls.Add(this.dtpTime03);
            this.Controls.Add(this.dtpTime15);
            this.Controls.Add(this.cboState18);
            this.Controls.Add(this.dtpTime09);
            this.Controls.Add(this.dtpTime21);
            this.Controls.Add(this.dtpTime02);
            this.Controls.Add(this.cboState06);
            this.Controls.Add(this.dtpTime14);
            this.Controls.Add(this.dtpTime08);
            this.Controls.Add(this.dtpTime20);
            this.Controls.Add(this.cboState21);
            this.Controls.Add(this.dtpTime04);
            this.Controls.Add(this.dtpTime16);
            this.Controls.Add(this.dtpTime10);
            this.Controls.Add(this.cboState09);
            this.Controls.Add(this.dtpTime22);
            this.Controls.Add(this.dtpTime05);
            this.Controls.Add(this.dtpTime17);
            this.Controls.Add(this.cboState15);
            this.Controls.Add(this.dtpTime11);
            this.Controls.Add(this.dtpTime23);
            this.Controls.Add(this.cboState03);
            this.Controls.Add(this.cboState13);
            this.Controls.Add(this.cboState07);
            this.Controls.Add(this.cboState19);
            this.Controls.Add(this.cboState23);
            this.Controls.Add(this.cboState04);
            this.Controls.Add(this.cboState16);
            this.Controls.Add(this.cboState10);
            this.Controls.Add(this.cboState11);
            this.Controls.Add(this.cboState22);
            this.Controls.Add(this.cboState02);
            this.Controls.Add(this.cboState14);
            this.Controls.Add(this.cboState17);
            this.Controls.Add(this.cboState08);
            this.Controls.Add(this.cboState20);
            this.Controls.Add(this.cboState05);
            this.Name = "Combo24";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DateTimePicker dtpTime24;
        private System.Windows.Forms.DateTimePicker dtpTime12;
        private System.Windows.Forms.DateTimePicker dtpTime06;
        private System.Windows.Forms.DateTimePicker dtpTime18;
        private System.Windows.Forms.DateTimePicker dtpTime01;
        private System.Windows.Forms.DateTimePicker dtpTime13;
        private System.Windows.Forms.DateTimePicker dtpTime07;
        private System.Windows.Forms.DateTimePicker dtpTime19;
        private System.Windows.Forms.DateTimePicker dtpTime03;
        private System.Windows.Forms.DateTimePicker dtpTime15;
        private System.Windows.Forms.DateTimePicker dtpTime09;
        private System.Windows.Forms.DateTimePicker dtpTime21;
        private System.Windows.Forms.DateTimePicker dtpTime02;
        private System.Windows.Forms.DateTimePicker dtpTime14;
        private System.Windows.Forms.DateTimePicker dtpTime08;
        private System.Windows.Forms.DateTimePicker dtpTime20;
        private System.Windows.Forms.DateTimePicker dtpTime04;
        private System.Windows.Forms.DateTimePicker dtpTime16;
        private System.Windows.Forms.DateTimePicker dtpTime10;
        private System.Windows.Forms.DateTimePicker dtpTime22;
        private System.Windows.Forms.DateTimePicker dtpTime05;
        private System.Windows.Forms.DateTimePicker dtpTime17;
        private System.Windows.Forms.DateTimePicker dtpTime11;
        private System.Windows.Forms.DateTimePicker dtpTime23;
        public System.Windows.Forms.ComboBox cboState01;
        public System.Windows.Forms.ComboBox cboState24;
        public System.Windows.Forms.ComboBox cboState12;
        public System.Windows.Forms.ComboBox cboState18;
        public System.Windows.Forms.ComboBox cboState06;
        public System.Windows.Forms.ComboBox cboState21;
        public System.Windows.Forms.ComboBox cboState09;
        public System.Windows.Forms.ComboBox cboState15;
        public System.Windows.Forms.ComboBox cboState03;
        public System.Windows.Forms.ComboBox cboState13;
        public System.Windows.Forms.ComboBox cboState07;
        public System.Windows.Forms.ComboBox cboState19;
        public System.Windows.Forms.ComboBox cboState23;
        public System.Windows.Forms.ComboBox cboState04;
        public System.Windows.Forms.ComboBox cboState16;
        public System.Windows.Forms.ComboBox cboState10;
        public System.Windows.Forms.ComboBox cboState11;
        public System.Windows.Forms.ComboBox cboState22;
        public System.Windows.Forms.ComboBox cboState02;
        public System.Windows.Forms.ComboBox cboState14;
        public System.Windows.Forms.ComboBox cboState17;
        public System.Windows.Forms.ComboBox cboState08;
        public System.Windows.Forms.ComboBox cboState20;
        public System.Windows.Forms.ComboBox cboState05;
    }
}

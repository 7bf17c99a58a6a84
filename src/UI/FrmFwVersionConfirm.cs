/*
 * Reads firmware versions of the configured terminals over Modbus and lists each one beside that
 * terminal's name. Load fills the name column from the terminal list and picks terminal ID 1 as
 * the connection target. The confirm button starts a worker thread that opens one connection to
 * that terminal's IP address and reads each terminal in list order. The worker writes results into
 * the grid through Invoke and uses rowIdx to keep grid rows aligned with the list. The cancel
 * button's Enabled state serves as the stop signal, and mThreading keeps the form from closing
 * while the worker runs.
 */
namespace SoltaRio.UI
{
    using SoltaRio.Controls;
    using SoltaRio.Data;
    using SoltaRio.Resource;
    using SoltaRio.Util;
    using System;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;

    public class FrmFwVersionConfirm : Form
    {
        private ClsConfigData mParentTerminal = null;
        private Thread mThread = null;
        /// <summary>
        /// Start register address and register count for the version read; a count of 3 yields
        /// three 16-bit values, so a complete reply carries 6 data bytes.
        /// </summary>
        private static int C_FW_VERSION = 0x2bd;
        private static int C_FW_VERSION_REGISTER = 3;
        /// <summary>
        /// Set to 1 when a read fails or the run is cancelled; the success message is shown only
        /// while it stays 0.
        /// </summary>
        private int errflg = 0;
        /// <summary>
        /// Column indexes into grdItem: 0 holds the terminal label, 1 holds the version text or
        /// error.
        /// </summary>
        private static int colIdx = 0;
        private static int colFwIdx = 1;
        /// <summary>
        /// Row cursor shared by Load and the worker thread; each completed read advances it, so
        /// results land on the row of the matching list entry.
        /// </summary>
        private int rowIdx = 0;
        /// <summary>
        /// True from the start of a read run until the worker finishes; FormClosing refuses to
        /// close while it is set.
        /// </summary>
        private bool mThreading = false;
        private IContainer components = null;
        private System.Windows.Forms.Label lblParentTerminal;
        private System.Windows.Forms.Label lblTerminalIP;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblComputer;
        private System.Windows.Forms.Label lblLan;
        private System.Windows.Forms.Button btnFwversionConfirm;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep2Text;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label lblStep1Text;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.PictureBox pctConnect;
        private ClsGridControl grdItem;
        private DataGridViewTextBoxColumn colItem_Name;
        private DataGridViewTextBoxColumn colItem_Value;

        public FrmFwVersionConfirm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Disabling the button is the stop request. The worker checks btnCancel.Enabled after each
        /// terminal, so the read already in progress still finishes and fills its row.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.btnCancel.Enabled = false;
        }

        /// <summary>
        /// Clears previous results, enables cancel and runs getFWVersion on a background thread so
        /// the dialog stays responsive during the Modbus exchange.
        /// </summary>
        private void btnFwversionConfirm_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.grdItem.RowCount; i++)
            {
                this.grdItem.Rows[i].Cells[colFwIdx].Value = string.Empty;
            }
            this.btnCancel.Enabled = true;
            this.mThread = new Thread(new ThreadStart(this.getFWVersion));
            this.mThread.Start();
            this.mThreading = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmFwVersionConfirm_Load(object sender, EventArgs e)
        {
            this.btnCancel.Enabled = false;
            int terminalCount = ClsProgram.gFmlManager.TerminalConfig.TerminalList.Count;
            // Rows are added up front so the worker can write by index without adding rows itself.
            this.grdItem.Rows.Add(terminalCount);
            foreach (ClsConfigData data in ClsProgram.gFmlManager.TerminalConfig.TerminalList)
            {
                // With several terminals, the first row is labelled without an address. With a
                // single terminal it also gets the address, e.g. ID 1, name A, address 5 gives
                // "1:A [#5]". Later rows are indented by two spaces.
                if (this.rowIdx == 0)
                {
                    if (terminalCount == 1)
                    {
                        this.grdItem.Rows[this.rowIdx].Cells[colIdx].Value = string.Concat(new object[] { data.ID, ":", data.MainUnit.Name, " [#", data.Modbus.Address, "]" });
                    }
                    else
                    {
                        this.grdItem.Rows[this.rowIdx].Cells[colIdx].Value = string.Concat(new object[] { data.ID, ":", data.MainUnit.Name });
                    }
                }
                else
                {
                    this.grdItem.Rows[this.rowIdx].Cells[colIdx].Value = string.Concat(new object[] { "  ", data.ID, ":", data.MainUnit.Name, " [#", data.Modbus.Address, "]" });
                }
                this.rowIdx++;
            }
            // Terminal ID 1 supplies the IP address that getFWVersion connects to for all reads.
            this.mParentTerminal = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(1);
            this.lblTerminalIP.Text = this.mParentTerminal.Ethernet.IPAddress;
        }

        private void getFWVersion()
        {
            // One connection to the ID-1 terminal is used for every terminal; readFWVersionComm
            // selects each target by Modbus unit ID.
            ClsModbusCom modbusCom = new ClsModbusCom(this.mParentTerminal.Ethernet.IPAddress);
            // Load leaves the cursor at the row count, so it is reset here and the first result
            // goes to row 0.
            this.rowIdx = 0;
            this.errflg = 0;
            try
            {
                // Controls are changed only through Invoke because this method runs on the worker
                // thread.
                this.btnFwversionConfirm.Invoke(new Action<string>(p => 
                {
                    this.btnFwversionConfirm.Enabled = false;
                }), new object[] { string.Empty });

                modbusCom.EstablishConnection();
                try
                {
                    foreach (ClsConfigData data in ClsProgram.gFmlManager.TerminalConfig.TerminalList)
                    {
                        // Stops when readFWVersionComm reports failure, or after the current read
                        // once cancel has been pressed; either case sets errflg so no success
                        // message appears.
                        if (!this.readFWVersionComm(modbusCom, data))
                        {
                            this.errflg = 1;
                            break;
                        }
                        if (!this.btnCancel.Enabled)
                        {
                            this.errflg = 1;
                            break;
                        }
                    }
                }
                finally
                {
                    // Runs whether the loop finished, broke or threw: it disables cancel,
                    // re-enables confirm and closes the connection.
                    this.btnCancel.Invoke(new Action<string>(p =>
                    {
                        this.btnCancel.Enabled = false;
                    }), new object[] { string.Empty });

                    this.btnFwversionConfirm.Invoke(new Action<string>(p =>
                    {
                        this.btnFwversionConfirm.Enabled = true;
                    }), new object[] { string.Empty });

                    modbusCom.CloseConnection();
                }
                // The success message appears only when the loop ran through the whole list
                // without failure or cancel.
                if (this.errflg == 0)
                {
                    this.Invoke(new Action(() =>
                    {
                        ClsAppMessage.Show(SoltaRio.Resource.Application.ID022701);
                    }));
                }
            }
            catch (Exception exception)
            {
                // Reached when connecting, the loop or the closing steps throw. An exception from
                // the inner block has already reset the buttons in its finally, so the buttons end
                // in the same state either way.
                this.Invoke(new Action(() => 
                {
                    ClsAppMessage.ShowError(SoltaRio.Resource.Application.ID029901, exception);
                }));
                this.btnCancel.Invoke(new Action<string>(p =>
                {
                    this.btnCancel.Enabled = false;
                }), new object[] { string.Empty });

                this.btnFwversionConfirm.Invoke(new Action<string>(p =>
                {
                    this.btnFwversionConfirm.Enabled = true;
                }), new object[] { string.Empty });
            }
            finally
            {
                // Cleared on every exit path so the form can be closed again.
                this.mThreading = false;
            }
        }

        private void grdItem_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Removes the bottom border of name-column cells on data rows, so adjacent name cells
            // show no dividing line.
            if (((e.ColumnIndex == colIdx) && (e.RowIndex >= 0)) && (e.RowIndex <= (this.grdItem.Rows.Count - 1)))
            {
                e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
            }
        }

        /// <summary>
        /// Text, sizes and positions come from the form's resource file. It also wires the Click,
        /// CellPainting, Load and FormClosing handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFwVersionConfirm));
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle valueColumnStyle = new DataGridViewCellStyle();
            this.lblParentTerminal = new System.Windows.Forms.Label();
            this.lblTerminalIP = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblComputer = new System.Windows.Forms.Label();
            this.lblLan = new System.Windows.Forms.Label();
            this.btnFwversionConfirm = new System.Windows.Forms.Button();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep2Text = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblStep1Text = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.pctConnect = new System.Windows.Forms.PictureBox();
            this.grdItem = new SoltaRio.Controls.ClsGridControl();
            this.colItem_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItem_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.pctConnect).BeginInit();
            ((ISupportInitialize)this.grdItem).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.lblParentTerminal, "lblParentTerminal");
            this.lblParentTerminal.Name = "lblParentTerminal";
            resources.ApplyResources(this.lblTerminalIP, "lblTerminalIP");
            this.lblTerminalIP.ForeColor = System.Drawing.Color.FromArgb(15, 0x23, 80);
            this.lblTerminalIP.Name = "lblTerminalIP";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            resources.ApplyResources(this.lblComputer, "lblComputer");
            this.lblComputer.Name = "lblComputer";
            resources.ApplyResources(this.lblLan, "lblLan");
            this.lblLan.Name = "lblLan";
            resources.ApplyResources(this.btnFwversionConfirm, "btnFwversionConfirm");
            this.btnFwversionConfirm.Name = "btnFwversionConfirm";
            this.btnFwversionConfirm.UseVisualStyleBackColor = true;
            this.btnFwversionConfirm.Click += new System.EventHandler(this.btnFwversionConfirm_Click);
            this.lblLine2.BackColor = System.Drawing.Color.FromArgb(0x75, 0x75, 0x75);
            this.lblLine2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblLine2, "lblLine2");
            this.lblLine2.Name = "lblLine2";
            this.lblStep2.BackColor = System.Drawing.Color.FromArgb(0x75, 0x75, 0x75);
            this.lblStep2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStep2, "lblStep2");
            this.lblStep2.Name = "lblStep2";
            resources.ApplyResources(this.lblStep2Text, "lblStep2Text");
            this.lblStep2Text.Name = "lblStep2Text";
            this.lblLine1.BackColor = System.Drawing.Color.FromArgb(0x75, 0x75, 0x75);
            this.lblLine1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblLine1, "lblLine1");
            this.lblLine1.Name = "lblLine1";
            resources.ApplyResources(this.lblStep1Text, "lblStep1Text");
            this.lblStep1Text.Name = "lblStep1Text";
            this.lblStep1.BackColor = System.Drawing.Color.FromArgb(0x75, 0x75, 0x75);
            this.lblStep1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblStep1, "lblStep1");
            this.lblStep1.Name = "lblStep1";
            this.pctConnect.BackgroundImage = SoltaRio.Properties.Resources.Connection1;
            resources.ApplyResources(this.pctConnect, "pctConnect");
            this.pctConnect.Image = SoltaRio.Properties.Resources.Connection3;
            this.pctConnect.Name = "pctConnect";
            this.pctConnect.TabStop = false;
            this.grdItem.AllowUserToAddRows = false;
            this.grdItem.AllowUserToDeleteRows = false;
            this.grdItem.AllowUserToResizeColumns = false;
            this.grdItem.AllowUserToResizeRows = false;
            this.grdItem.BackgroundColor = System.Drawing.Color.White;
            this.grdItem.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(0x75, 0x75, 0x75);
            headerStyle.Font = new System.Drawing.Font("Arial", 9f);
            headerStyle.ForeColor = System.Drawing.Color.White;
            headerStyle.SelectionBackColor = System.Drawing.Color.FromArgb(0x75, 0x75, 0x75);
            headerStyle.SelectionForeColor = System.Drawing.Color.White;
            headerStyle.WrapMode = DataGridViewTriState.False;
            this.grdItem.ColumnHeadersDefaultCellStyle = headerStyle;
            resources.ApplyResources(this.grdItem, "grdItem");
            this.grdItem.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdItem.Columns.AddRange(new DataGridViewColumn[] { this.colItem_Name, this.colItem_Value });
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("Arial", 9f);
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.grdItem.DefaultCellStyle = cellStyle;
            this.grdItem.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.grdItem.EnableHeadersVisualStyles = false;
            this.grdItem.MultiSelect = false;
            this.grdItem.Name = "grdItem";
            this.grdItem.ReadOnly = true;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Window;
            rowHeaderStyle.Font = new System.Drawing.Font("Arial", 9f);
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.grdItem.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.grdItem.RowHeadersVisible = false;
            this.grdItem.RowTemplate.Height = 0x15;
            this.grdItem.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdItem.StandardTab = true;
            this.grdItem.CellPainting += new DataGridViewCellPaintingEventHandler(this.grdItem_CellPainting);
            resources.ApplyResources(this.colItem_Name, "colItem_Name");
            this.colItem_Name.Name = "colItem_Name";
            this.colItem_Name.ReadOnly = true;
            this.colItem_Name.Resizable = DataGridViewTriState.False;
            this.colItem_Name.SortMode = DataGridViewColumnSortMode.NotSortable;
            valueColumnStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.colItem_Value.DefaultCellStyle = valueColumnStyle;
            resources.ApplyResources(this.colItem_Value, "colItem_Value");
            this.colItem_Value.Name = "colItem_Value";
            this.colItem_Value.ReadOnly = true;
            this.colItem_Value.Resizable = DataGridViewTriState.False;
            this.colItem_Value.SortMode = DataGridViewColumnSortMode.NotSortable;
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            base.Controls.Add(this.grdItem);
            base.Controls.Add(this.lblParentTerminal);
            base.Controls.Add(this.lblTerminalIP);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.lblComputer);
            base.Controls.Add(this.lblLan);
            base.Controls.Add(this.btnFwversionConfirm);
            base.Controls.Add(this.lblLine2);
            base.Controls.Add(this.lblStep2);
            base.Controls.Add(this.lblStep2Text);
            base.Controls.Add(this.lblLine1);
            base.Controls.Add(this.lblStep1Text);
            base.Controls.Add(this.lblStep1);
            base.Controls.Add(this.pctConnect);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmFwVersionConfirm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            base.Load += new EventHandler(this.FrmFwVersionConfirm_Load);
            ((ISupportInitialize)this.pctConnect).EndInit();
            ((ISupportInitialize)this.grdItem).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Cancels a close request while a read run is active and shows a warning instead.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.mThreading)
            {
                ClsAppMessage.ShowWarning(SoltaRio.Resource.Application.ID022702);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Reads the version registers of one terminal and writes the result into the row at
        /// rowIdx. Returns true after a completed attempt, including one that reported a Modbus
        /// error code. If an exception is thrown, it returns whatever RegisterRead had returned, or
        /// false if that call never finished.
        /// </summary>
        private bool readFWVersionComm(ClsModbusCom modbusCom, ClsConfigData config)
        {
            bool flag = false;
            int address = C_FW_VERSION;
            int length = C_FW_VERSION_REGISTER;
            string errcode = string.Empty;
            try
            {
                byte[] response = null;
                string fwname = string.Empty;
                // Terminal ID 1 is addressed with the fixed parent unit ID; any other terminal
                // uses the Modbus address of the terminal whose ID equals its OID.
                int unitId = ClsModbusData.ParentID_Modbus;
                if (config.ID != 1)
                {
                    unitId = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(config.OID).Modbus.Address;
                }
                flag = modbusCom.RegisterRead(unitId, address, length, ref errcode, ref response);
                this.Invoke(new Action(() =>
                {
                    if (!string.IsNullOrWhiteSpace(errcode))
                    {
                        // A non-blank error code takes priority and is shown in red as "Err:"
                        // followed by the code.
                        this.grdItem.Rows[this.rowIdx].Cells[colFwIdx].Value = "Err:" + errcode;
                        this.grdItem.Rows[this.rowIdx].Cells[colFwIdx].Style.ForeColor = System.Drawing.Color.Red;
                        this.grdItem.Rows[this.rowIdx].Cells[colFwIdx].Style.SelectionForeColor = System.Drawing.Color.Red;
                    }
                    else if (response[0] >= (length * 2))
                    {
                        // response[0] must report at least 6 bytes (3 registers × 2), and the
                        // three big-endian 16-bit values follow from offset 1. For example, bytes
                        // 00 01 00 02 00 0A give "01.02.10"; D2 pads to two digits but does not
                        // cut values above 99. A shorter reply leaves the cell blank.
                        int p = 1;
                        int major = ClsConvertUtil.toUint16(response, p, ClsConvertUtil.Endian.Big);
                        p += 2;
                        int minor = ClsConvertUtil.toUint16(response, p, ClsConvertUtil.Endian.Big);
                        p += 2;
                        int revision = ClsConvertUtil.toUint16(response, p, ClsConvertUtil.Endian.Big);
                        p += 2;
                        fwname = string.Format("{0:D2}.{1:D2}.{2:D2}", major, minor, revision);
                        this.grdItem.Rows[this.rowIdx].Cells[colFwIdx].Value = fwname;
                        this.grdItem.Rows[this.rowIdx].Cells[colFwIdx].Style.ForeColor = System.Drawing.Color.Black;
                        this.grdItem.Rows[this.rowIdx].Cells[colFwIdx].Style.SelectionForeColor = System.Drawing.Color.Black;
                    }
                }));
                // Advances only after the row was written, keeping rowIdx in step with the
                // caller's position in TerminalList.
                this.rowIdx++;
            }
            catch (Exception exception)
            {
                // Shows the error on the UI thread; rowIdx is not advanced on this path.
                this.Invoke(new Action(() => ClsAppMessage.ShowError(SoltaRio.Resource.Application.ID029901, exception)));
                return flag;
            }
            return true;
        }
    }
}

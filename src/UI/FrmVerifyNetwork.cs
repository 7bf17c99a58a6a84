using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SoltaRio.Data;
using SoltaRio.Util;
using SoltaRio.Resource;
using Application = SoltaRio.Resource.Application;

namespace SoltaRio.UI
{
    /// <summary>
    /// Displays the process of verifying network settings and the result.
    /// </summary>
    public partial class FrmVerifyNetwork : Form
    {
        /// <summary>
        /// Register address of the model code of the main unit
        /// </summary>
        static private int C_MODELCODE_PARENT = 763;

        /// <summary>
        /// Register address of the model code of the extended unit 1
        /// </summary>
        static private int C_MODELCODE_EXTENSIONUNIT1 = 32768;

        /// <summary>
        /// Model code
        /// </summary>
        public Dictionary<int, string> ModelCode { get; set; }

        /// <summary>
        /// The model name of the main unit registered in the express setting screen.
        /// </summary>
        private Dictionary<int, string> mMainUnitResult = new Dictionary<int, string>();

        /// <summary>
        /// The model name of the extended unit 1 registered in the express setting screen.
        /// </summary>
        private string mExtensionUnitResult1;

        /// <summary>
        /// The model name of the extended unit 2 registered in the express setting screen.
        /// </summary>
        private string mExtensionUnitResult2;

        /// <summary>
        /// The model name of the extended unit 3 registered in the express setting screen.
        /// </summary>
        private string mExtensionUnitResult3;

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmVerifyNetwork()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called when form loaded.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameters</param>
        private void FrmVerifyNetwork_Load(object sender, EventArgs e)
        {
            initForm();
        }

        /// <summary>
        /// Initialize screen.
        /// </summary>
        private void initForm()
        {
            var parentTerminal = ClsProgram.gFmlManager.TerminalConfig.ParentTerminal;

            // IP address
            lblTerminalIP.Text = parentTerminal.Ethernet.IPAddress;

            // Password
            txtPassword.Text = string.Empty;

            // Info list
            grdItem.Rows.Clear();
            // Exactly four rows are created here. The rest of the form always addresses rows 0 to
            // 3 directly.
            grdItem.Rows.Add(Application.ID011815, "", "");
            grdItem.Rows.Add(Application.ID011816, "", "");
            grdItem.Rows.Add(Application.ID011817, "", "");
            grdItem.Rows.Add(Application.ID011818, "", "");

            // Device structure
            tvTerminal.Nodes.Clear();
            tvTerminal.ExpandAll();
            tvTerminal.Focus();

            // Create a list and initialize the verification result of all terminals to None
            var terminalList = new List<ClsConfigData>();
            foreach (var terminal in ClsProgram.gFmlManager.TerminalConfig.TerminalList)
            {
                // Results are reset before the tree is built, so no stale icons appear on first
                // display.
                terminal.VerificationResult = ClsConfigData.E_VERIFICATION_RESULT.None;
                terminalList.Add(terminal);
            }

            tvTerminal.SetTerminalList(terminalList, 1, false);

            // Set BaseUnitType
            if (tvTerminal.Nodes[0].Nodes.Count == 0)
            {
                parentTerminal.BaseUnitType = ClsConfigData.E_BASE_UNIT_TYPE.Parent_unit;//Parent unit
            }
            else
            {
                parentTerminal.BaseUnitType = ClsConfigData.E_BASE_UNIT_TYPE.Parent_unit_with_child;//Parent unit + child unit
            }
        }

        /// <summary>
        /// Called when clicked [Verify].
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameters</param>
        private void btnVerifySettings_Click(object sender, EventArgs e)
        {
            string password;
            // An invalid password stops the click before any earlier results are cleared.
            if (!txtPassword.checkPassword(Application.ID021803, out password))
            {
                return;
            }

            var ipAddress = lblTerminalIP.Text;

            // Clear results
            clearConfirmationResult();

            // Verify setting
            if(!confirmResult(ipAddress,password))
            {
                return;
            }

            // Shown only after the dialog has closed and the icons were updated.
            ClsAppMessage.Show(Application.ID021802);
        }

        /// <summary>
        /// Clear result
        /// </summary>
        private void clearConfirmationResult()
        {
            // Clear result of the main unit
            mMainUnitResult.Clear();

            // Clear results of the extension unit
            mExtensionUnitResult1 = null;
            mExtensionUnitResult2 = null;
            mExtensionUnitResult3 = null;

            // Initialize result icon of all terminals
            foreach (var terminal in ClsProgram.gFmlManager.TerminalConfig.TerminalList)
            {
                terminal.VerificationResult = ClsConfigData.E_VERIFICATION_RESULT.None;
            }

            // Clear result icon of the unit information list
            tvTerminal.showImage(false);

            // Clear the unit information list
            clearUnitInfoGrid();
        }

        /// <summary>
        /// Clear unit information grid
        /// </summary>
        private void clearUnitInfoGrid()
        {
            // Main Unit
            grdItem.Rows[0].Cells[2].Value = "";

            // Child unit 1
            grdItem.Rows[1].Cells[2].Value = "";

            // Child unit 2
            grdItem.Rows[2].Cells[2].Value = "";

            // Child unit 3
            grdItem.Rows[3].Cells[2].Value = "";

            // Background color
            grdItem.Rows[0].Cells[1].Style.BackColor = grdItem.DefaultCellStyle.BackColor;
            grdItem.Rows[1].Cells[1].Style.BackColor = grdItem.DefaultCellStyle.BackColor;
            grdItem.Rows[2].Cells[1].Style.BackColor = grdItem.DefaultCellStyle.BackColor;
            grdItem.Rows[3].Cells[1].Style.BackColor = grdItem.DefaultCellStyle.BackColor;
            grdItem.Rows[0].Cells[2].Style.BackColor = grdItem.DefaultCellStyle.BackColor;
            grdItem.Rows[1].Cells[2].Style.BackColor = grdItem.DefaultCellStyle.BackColor;
            grdItem.Rows[2].Cells[2].Style.BackColor = grdItem.DefaultCellStyle.BackColor;
            grdItem.Rows[3].Cells[2].Style.BackColor = grdItem.DefaultCellStyle.BackColor;

            // Selection background color
            grdItem.Rows[0].Cells[1].Style.SelectionBackColor = grdItem.DefaultCellStyle.SelectionBackColor;
            grdItem.Rows[1].Cells[1].Style.SelectionBackColor = grdItem.DefaultCellStyle.SelectionBackColor;
            grdItem.Rows[2].Cells[1].Style.SelectionBackColor = grdItem.DefaultCellStyle.SelectionBackColor;
            grdItem.Rows[3].Cells[1].Style.SelectionBackColor = grdItem.DefaultCellStyle.SelectionBackColor;
            grdItem.Rows[0].Cells[2].Style.SelectionBackColor = grdItem.DefaultCellStyle.SelectionBackColor;
            grdItem.Rows[1].Cells[2].Style.SelectionBackColor = grdItem.DefaultCellStyle.SelectionBackColor;
            grdItem.Rows[2].Cells[2].Style.SelectionBackColor = grdItem.DefaultCellStyle.SelectionBackColor;
            grdItem.Rows[3].Cells[2].Style.SelectionBackColor = grdItem.DefaultCellStyle.SelectionBackColor;
        }

        /// <summary>
        /// Confirm result
        /// </summary>
        /// <param name="ipAddress">IP address</param>
        /// <param name="password">Password</param>
        /// <returns>true if success to confirm result; false otherwise.</returns>
        private bool confirmResult(string ipAddress, string password)
        {
            var houseCom = new ClsHouseCom(ipAddress);
            var modbusCom = new ClsModbusCom(ipAddress);

            using (var processDlg = new ClsProcessDialog())
            {
                processDlg.Show(this, Application.ID021801, false);  //Reading setting values

                try
                {
                    //Establish the Hocs connection
                    houseCom.EstablishConnection();
                     // Establish the Modbus connection
                      modbusCom.EstablishConnection();
                }
                catch (Exception ex)
                {
                    // Failed to establish communication
                    processDlg.ShowErrorBox(Application.ID029901, ex);  // Failed to establish communication
                    // Both connections are closed even if only the first one opened.
                    houseCom.CloseConnection();
                    modbusCom.CloseConnection();
                    processDlg.Close();
                    return false;
                }
                try
                {
                    // Read network configuration (HC_OBJ_NETOPT)
                    if(!readNetworkComm(houseCom, processDlg, password))
                    {
                        // Returning here still runs the finally block. The icons and button state
                        // are left as cleared.
                        return false;
                    }

                    // Read model code
                    if (!readUnitType(modbusCom,processDlg))
                    {
                        return false;
                    }
                }
                finally
                {
                    houseCom.CloseConnection();
                    modbusCom.CloseConnection();
                    processDlg.Close();
                }
            }

            // Update icon of unit list
            var result = updateTreeViewIcon();

            // Update button state
            SetControlDispState();

            return result;
        }

        /// <summary>
        /// Read network communication information
        /// </summary>
        /// <param name="houseCom">Hocs communication</param>
        /// <param name="processDialog">Process dialog</param>
        /// <param name="password">Password</param>
        /// <returns>true if reading is successful; false otherwise.</returns>
        private bool readNetworkComm(ClsHouseCom houseCom, ClsProcessDialog processDialog, string password)
        {
            bool result = false;

            string errorCode = string.Empty;
            byte[] responseQuery = null;

            try
            {
                // gateway's Network Settings, standard network setting to verify
                result = houseCom.ReadNetWorkInfo( password, ref errorCode, ref responseQuery);

                if (!string.IsNullOrEmpty(errorCode))
                {
                    ClsHouseCom.GetErrorMessage(errorCode, processDialog, true);
                    return false;
                }
            }
            catch (Exception ex)
            {
                processDialog.ShowErrorBox(Application.ID029901, ex);  // Failed to establish communication
                return false;
            }
            int indexValues = 0;
            int byteSize = 0;

            // The base unit type is the byte at index 6 of the response, so the six bytes before
            // it are skipped.
            byteSize = 6;
            indexValues += byteSize;

            //Base unit type(1byte)
            byteSize = 1;
            // responseQuery is used only after errorCode came back empty; the value of result is not
            // checked before this index.
            var unitType = (ClsConfigData.E_BASE_UNIT_TYPE)responseQuery[indexValues];
            indexValues += byteSize;


            //Base unit type
            if (ClsProgram.gFmlManager.TerminalConfig.ParentTerminal.BaseUnitType != unitType)
            {
                processDialog.ShowWarningBox(Application.ID021804);
                return false;
            }
            return result;
        }


        /// <summary>
        /// Read model code
        /// </summary>
        /// <param name="modbusCom">Modbus communication</param>
        /// <param name="processDialog">Process dialog</param>
        /// <returns>true if reading is successful; false otherwise.</returns>
        private bool readUnitType(ClsModbusCom modbusCom, ClsProcessDialog processDialog)
        {
            bool result = false;

            var terminalList = ClsProgram.gFmlManager.TerminalConfig.TerminalList;
            var parentTerminal = ClsProgram.gFmlManager.TerminalConfig.ParentTerminal;

            try
            {
                // Get parent device's model
                int addr = C_MODELCODE_PARENT;
                int regCnt = 1;
                string model;

                if (!readModbusCodeToModel(modbusCom, processDialog, ClsModbusData.ParentID_Modbus, addr, regCnt, out model)
                        || String.IsNullOrEmpty(model))
                {
                    model = null;
                }

                // The key relies on TerminalList always holding the parent terminal first; every
                // later entry is read as a child below.
                int key = terminalList[0].OID;  // The first in the list is the parent terminal
                mMainUnitResult.Add(key, model);

                // Extension unit 1
                addr = C_MODELCODE_EXTENSIONUNIT1;
                if (parentTerminal.ExtensionUnit1 != null)
                {
                    // Read model code while only unit exists
                    if (!readModbusCodeToModel(modbusCom, processDialog, ClsModbusData.ParentID_Modbus, addr, regCnt, out model)
                            || String.IsNullOrEmpty(model))
                    {
                        model = null;
                    }
                    else
                    {
                        // Calculate next address 
                        int offset = calcOffset(model);
                        // A zero offset means the model manager does not know the model. The
                        // result is then treated as not read, and the address stays where it was
                        // for the next unit.
                        if (offset == 0)
                        {
                            model = null;
                        }
                        else
                        {
                            addr += offset;
                        }
                    }

                    mExtensionUnitResult1 = model;
                }

                // Extension unit 2
                if (parentTerminal.ExtensionUnit2 != null)
                {
                    // Read model code while only unit exists
                    if (!readModbusCodeToModel(modbusCom, processDialog, ClsModbusData.ParentID_Modbus, addr, regCnt, out model)
                            || String.IsNullOrEmpty(model))
                    {
                        model = null;
                    }
                    else
                    {
                        // Calculate next address 
                        int offset = calcOffset(model);
                        if (offset == 0)
                        {
                            model = null;
                        }
                        else
                        {
                            addr += offset;
                        }
                    }

                    mExtensionUnitResult2 = model;
                }

                // Extension unit 3
                if (parentTerminal.ExtensionUnit3 != null)
                {
                    // Read model code while only unit exists
                    if (!readModbusCodeToModel(modbusCom, processDialog, ClsModbusData.ParentID_Modbus, addr, regCnt, out model)
                            || String.IsNullOrEmpty(model))
                    {
                        model = null;
                    }
                    mExtensionUnitResult3 = model;
                }

                // Get child device's model
                for (int i = 1; i < terminalList.Count; i++)
                {
                    addr = C_MODELCODE_PARENT; // Address of model code of main unit
                    regCnt = 1;
                    if (!readModbusCodeToModel(modbusCom, processDialog, terminalList[i].Modbus.Address, addr, regCnt, out model)
                            || String.IsNullOrEmpty(model))
                    {
                        model = null;
                    }

                    key = terminalList[i].OID;
                    // Every terminal gets an entry, with null when its read failed.
                    // updateTreeViewIcon indexes this dictionary by every terminal's OID and
                    // relies on that.
                    mMainUnitResult.Add(key, model);
                }
                // This is reached even when individual units could not be read. Only an exception
                // marks the whole read as failed.
                result = true;
            }
            catch (Exception ex)
            {
                processDialog.ShowErrorBox(Application.ID029901, ex);  // Failed to establish communication
            }

            return result;
        }

        /// <summary>
        /// Calculate offset
        /// </summary>
        /// <param name="model">Model name</param>
        /// <returns>Offset</returns>
        private int calcOffset(string model)
        {
            int circuitCount = 0;
            int offsetValue = 0;

            var modelInfo = ClsProgram.gModelMgr.FindModel(model);
            if (modelInfo == null)
            {
                circuitCount = 0;
                offsetValue = 0;
            }
            else
            {
                circuitCount = modelInfo.CircuitCount;
                offsetValue = modelInfo.CircuitInfo.OffsetValue;
            }
            // An unknown model gives 0 through circuitCount. A known model with either value 0
            // also gives 0, which callers treat the same way.
            return circuitCount * offsetValue;

        }

        /// <summary>
        /// Read the Model code to the modbus.
        /// </summary>
        /// <param name="modbusCom">Modbus communication</param>
        /// <param name="processDialog">Process dialog</param>
        /// <param name="unitId">Unit ID</param>
        /// <param name="addr">Target address</param>
        /// <param name="regCnt">Target register value</param>
        /// <param name="model">Get model name</param>
        /// <returns>true if reading is successful; false otherwise.</returns>
        private bool readModbusCodeToModel (ClsModbusCom modbusCom, ClsProcessDialog processDialog, int unitId, int addr, int regCnt, out string model)
        {
            bool result = false;

            string errorCode = string.Empty;
            byte[] responseData = null;
            model = string.Empty;

            // Get device's model code (Modbus)
            result = modbusCom.RegisterRead(unitId, addr, regCnt, ref errorCode, ref responseData);
            // Any message code counts as a disconnected unit. The caller then stores null for that
            // unit.
            if (!String.IsNullOrEmpty(errorCode))
            {
                //Disconnected
                return false;
            }

            try
            {
                // The first response byte is the byte count, which must cover two bytes per
                // requested register. A shorter reply leaves model empty.
                if (responseData[0] >= regCnt * 2)
                {
                    int offset = 1;

                    // The model code is the big-endian 16-bit value right after the byte-count
                    // byte.
                    int modelCode = ClsConvertUtil.toUint16(responseData, offset, ClsConvertUtil.Endian.Big);

                    // ModelCode must be assigned before verification. An unknown code throws here,
                    // is caught below and leaves model as an empty string, which the callers turn
                    // into null.
                    model = ModelCode[modelCode];
                }
            }
            catch
            {
                // If Unknown return an empty string.
            }
            finally
            {
                // Once no message code was returned, this always reports success, even when the
                // reply could not be turned into a model.
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Update unit icon
        /// </summary>
        /// <returns>true if the result icon update succeeded; false otherwise.</returns>
        private bool updateTreeViewIcon()
        {
            bool result = true;

            // An empty dictionary means no read completed, so the icons are left hidden.
            if (mMainUnitResult.Count != 0)
            {
                string model = string.Empty;

                // Set result mark on node
                foreach (var terminal in ClsProgram.gFmlManager.TerminalConfig.TerminalList)
                {
                    // The indexer throws if a terminal has no entry. Every terminal is added when
                    // readUnitType finishes without an exception.
                    model = mMainUnitResult[terminal.OID]; // Get model name

                    // Disconnection checks come before any model comparison, so an unread unit is
                    // never reported as a mismatch.
                    if (model == null)
                    {
                        terminal.VerificationResult = ClsConfigData.E_VERIFICATION_RESULT.Disconnected;
                    }
                    else if (terminal.ExtensionUnit1 != null && mExtensionUnitResult1 == null)
                    {
                        terminal.VerificationResult = ClsConfigData.E_VERIFICATION_RESULT.Disconnected;
                    }
                    else if (terminal.ExtensionUnit2 != null && mExtensionUnitResult2 == null)
                    {
                        terminal.VerificationResult = ClsConfigData.E_VERIFICATION_RESULT.Disconnected;
                    }
                    else if (terminal.ExtensionUnit3 != null && mExtensionUnitResult3 == null)
                    {
                        terminal.VerificationResult = ClsConfigData.E_VERIFICATION_RESULT.Disconnected;
                    }
                    else if (terminal.IsParent)
                    {
                        // Parent
                        if (terminal.MainUnit.Model == model)
                        {
                            // These checks run only after the main unit matched. An extension unit
                            // that is not configured counts as matching.
                            bool isExtensionUnit1 = isSameUnitModel(terminal.ExtensionUnit1, mExtensionUnitResult1);
                            bool isExtensionUnit2 = isSameUnitModel(terminal.ExtensionUnit2, mExtensionUnitResult2);
                            bool isExtensionUnit3 = isSameUnitModel(terminal.ExtensionUnit3, mExtensionUnitResult3);
                            if (isExtensionUnit1 && isExtensionUnit2 && isExtensionUnit3)
                            {
                                terminal.VerificationResult = ClsConfigData.E_VERIFICATION_RESULT.OK;
                            }
                            else
                            {
                                terminal.VerificationResult = ClsConfigData.E_VERIFICATION_RESULT.Mismatch;
                            }
                        }
                        else
                        {
                            terminal.VerificationResult = ClsConfigData.E_VERIFICATION_RESULT.Mismatch;
                        }
                    }
                    else if (terminal.MainUnit.Model == model)
                    {
                        terminal.VerificationResult = ClsConfigData.E_VERIFICATION_RESULT.OK;
                    }
                    else
                    {
                        terminal.VerificationResult = ClsConfigData.E_VERIFICATION_RESULT.Mismatch;
                    }
                }
                tvTerminal.showImage(true);
            }
            return result;
        }

        /// <summary>
        /// Determine whether the unit and model are the same.
        /// </summary>
        /// <param name="unit">Unit to check</param>
        /// <param name="model">Model name</param>
        /// <returns>true if unit matches model; false otherwise.</returns>
        private bool isSameUnitModel(ClsUnitData unit, string model)
        {
            if (unit == null)
            {
                // An absent unit needs no reading, so it never causes a mismatch.
                return true;
            }

            // An empty model never matches, even when the configured model is also empty.
            if (!String.IsNullOrEmpty(model) && unit.Model == model)
            {
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Called before collapsing the node.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameters</param>
        private void tvTerminal_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // Unable to collapse the parent node
            if (e.Node.Parent == null)
            {
                // The root node always stays expanded, so the child units stay visible.
                e.Cancel = true;
                return;
            }
            e.Cancel = false;
        }

        /// <summary>
        /// Called when the unit information device selection is changed.
        /// </summary>
        /// <param name="selectedTerminal">Sensor information</param>
        private void tvTerminal_SelectionChanged(ClsConfigData selectedTerminal)
        {
            // Set state of controls
            SetControlDispState();
        }

        /// <summary>
        /// Set state of controls
        /// </summary>
        private void SetControlDispState()
        {
            int oid = tvTerminal.SelectedTerminalOID;

            // Get the selected terminal
            var terminal = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(oid);

            // Display terminal unit display settings
            if (tvTerminal.Nodes[0].IsSelected)
            {
                grdItem.Rows[0].Cells[0].Value = Application.ID011815; //Main Unit
                grdItem.Rows[1].Cells[0].Value = Application.ID011816; //Child Unit1
                grdItem.Rows[2].Cells[0].Value = Application.ID011817; //Child Unit2
                grdItem.Rows[3].Cells[0].Value = Application.ID011818; //Child Unit3

                // terminal comes from FindTerminal on the selected OID, and MainUnit is read
                // without a null check.
                grdItem.Rows[0].Cells[1].Value = terminal.MainUnit.Model; //Main Unit

                if (terminal.ExtensionUnit1 == null)
                {
                    grdItem.Rows[1].Cells[1].Value = "";
                }
                else
                {
                    grdItem.Rows[1].Cells[1].Value = terminal.ExtensionUnit1.Model;
                }

                if (terminal.ExtensionUnit2 == null)
                {
                    grdItem.Rows[2].Cells[1].Value = "";
                }
                else
                {
                    grdItem.Rows[2].Cells[1].Value = terminal.ExtensionUnit2.Model;
                }

                if (terminal.ExtensionUnit3 == null)
                {
                    grdItem.Rows[3].Cells[1].Value = "";
                }
                else
                {
                    grdItem.Rows[3].Cells[1].Value = terminal.ExtensionUnit3.Model;
                }
            }
            else
            {
                grdItem.Rows[0].Cells[0].Value = Application.ID011815; //Main Unit
                grdItem.Rows[1].Cells[0].Value = "";
                grdItem.Rows[2].Cells[0].Value = "";
                grdItem.Rows[3].Cells[0].Value = "";

                grdItem.Rows[0].Cells[1].Value = terminal.MainUnit.Model; //Main Unit
                grdItem.Rows[1].Cells[1].Value = "";
                grdItem.Rows[2].Cells[1].Value = "";
                grdItem.Rows[3].Cells[1].Value = "";
            }

            // Display the final result
            grdItem.Rows[0].Cells[2].Value = confirmMainUnitResult(terminal);

            if (tvTerminal.Nodes[0].IsSelected) //Parent
            {
                grdItem.Rows[1].Cells[2].Value = confirmExtensionUnitResult(terminal.ExtensionUnit1, mExtensionUnitResult1);
                grdItem.Rows[2].Cells[2].Value = confirmExtensionUnitResult(terminal.ExtensionUnit2, mExtensionUnitResult2);
                grdItem.Rows[3].Cells[2].Value = confirmExtensionUnitResult(terminal.ExtensionUnit3, mExtensionUnitResult3);
            }
            else
            {
                grdItem.Rows[1].Cells[2].Value = string.Empty;
                grdItem.Rows[2].Cells[2].Value = string.Empty;
                grdItem.Rows[3].Cells[2].Value = string.Empty;
            }

            // Coloring
            setColorConfirmResult(0);
            setColorConfirmResult(1);
            setColorConfirmResult(2);
            setColorConfirmResult(3);
        }

        /// <summary>
        /// Confirm result of main unit
        /// </summary>
        /// <param name="term">Sensor information</param>
        /// <returns>Confirmation result of the main unit</returns>
        private string confirmMainUnitResult(ClsConfigData term)
        {
            // Verification result of child device
            string result = string.Empty;
            try
            {
                // The lookup throws before any verification has run. The cell then shows blank
                // rather than failing.
                result = mMainUnitResult[term.OID];
            }
            catch
            {
                result = null;
            }
            finally
            {
                // Execution of Modbus failed or Null was set
                if (result == null)
                {
                    // Unknown
                    result = string.Empty;
                }
            }
            return result;
        }

        /// <summary>
        /// Confirm result of extension unit
        /// </summary>
        /// <param name="unit">Unit information</param>
        /// <param name="model">Model name</param>
        /// <returns>Confirmation result of the extension unit</returns>
        private string confirmExtensionUnitResult(ClsUnitData unit, string model)
        {
            // Verification result of child device
            string result = string.Empty;

            // A configured unit that could not be read shows blank, the same as an unconfigured
            // unit.
            if (unit != null && model != null)
            {
                result = model;
            }

            return result;
        }

        /// <summary>
        /// Set the background color of confirmation result according to whether the set value and confirmation result are different
        /// Background color is yellow when different; default when equal
        /// </summary>
        /// <param name="row">Row</param>
        private void setColorConfirmResult(int row)
        {
            var settingValue = (string)grdItem.Rows[row].Cells[1].Value;
            var resultValue = (string)grdItem.Rows[row].Cells[2].Value;
            // Before any verification, nothing is highlighted, even when the setting differs from
            // the blank result.
            if (mMainUnitResult.Count == 0 || settingValue == resultValue)
            {
                grdItem.Rows[row].Cells[1].Style.BackColor = grdItem.DefaultCellStyle.BackColor;
                grdItem.Rows[row].Cells[2].Style.BackColor = grdItem.DefaultCellStyle.BackColor;
                grdItem.Rows[row].Cells[1].Style.SelectionBackColor = grdItem.DefaultCellStyle.SelectionBackColor;
                grdItem.Rows[row].Cells[2].Style.SelectionBackColor = grdItem.DefaultCellStyle.SelectionBackColor;
            }
            else
            {
                // Both cells get the same pale yellow for normal and selected states, so the
                // highlight stays visible while selected.
                var color = System.Drawing.Color.FromArgb(255, 255, 128);
                grdItem.Rows[row].Cells[1].Style.BackColor = color;
                grdItem.Rows[row].Cells[2].Style.BackColor = color;
                grdItem.Rows[row].Cells[1].Style.SelectionBackColor = color;
                grdItem.Rows[row].Cells[2].Style.SelectionBackColor = color;
            }
        }
    }
}

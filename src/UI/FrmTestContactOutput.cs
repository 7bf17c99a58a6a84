/*
 * Runs a one-shot contact output test for a single output point of a terminal. The caller fills
 * the terminal, point and name properties before showing the form, and Load copies them into
 * labels. Clicking the test button first checks that a password was typed. Then contactOutput
 * opens Modbus and house connections to the parent terminal's IP address, switches mode with the
 * password, and writes one register whose value dataSet picks from the shown point and the ON/OFF
 * choice. Each exit path inside the progress dialog closes the connections that were opened, and
 * the success message appears only when the whole sequence returns true.
 */
using System;
using System.Windows.Forms;
using SoltaRio.Data;
using SoltaRio.Util;
using SoltaRio.Controls;
using System.Collections.Generic;
using SoltaRio.Resource;

namespace SoltaRio.UI
{
	/// <summary>
	/// Contact出力テスト
	/// </summary>
	public class FrmTestContactOutput : Form
	{
		#region <定数>
		/// <summary>
		/// dataSet compares these with the combo box text: the ON text selects a point's *ON value
		/// and the OFF text its *OFF value.
		/// </summary>
		private static string C_CONTACT_1 = "ON";
		private static string C_CONTACT_0 = "OFF";
		/// <summary>
		/// This is the register address that contactOutput writes to; the six DY values below are
		/// the only non-zero data dataSet can produce.
		/// </summary>
		private static int C_CONTACTOUTPUT = 523;
		private static int C_DY1ON = 257;
		private static int C_DY1OFF = 256;
		private static int C_DY2ON = 514;
		private static int C_DY2OFF = 512;
		private static int C_DY3ON = 1028;
		private static int C_DY3OFF = 1024;

		#endregion

		#region <コントロール>

		private System.ComponentModel.IContainer components = null;
		private ClsFramedComboBox cmbOutputValue;
		private Label lblOutputName;
		private Label lblOutputNameOut;
		private Label lblOutputPointOut;
		private Label lblOutputPoint;
		private Label lblTerminalOut;
		private Label lblTerminal;
		private Button btnOutputTest;
		private TextBox txtPassword;
		private Label lblPassword;
		private Label lblOutputValue;

		#endregion

		#region <プロパティ>

		public string TerminalName { get; set; }

		public string OutputPoint { get; set; }

		public string OutputName { get; set; }

		/// <summary>
		/// Only contactOutput reads these. When terminalID is 1, the parent Modbus ID is the unit
		/// number; otherwise terminalOID looks up the terminal whose Modbus address is used.
		/// </summary>
		public int terminalOID { get; set; }

		public int terminalID { get; set; }

		#endregion

		public FrmTestContactOutput()
		{
			InitializeComponent();
		}

		private void FrmTestContactOutput_Load(object sender, EventArgs e)
		{
			initForm();
		}

		private void initForm()
		{
			lblTerminalOut.Text = TerminalName;
			lblOutputPointOut.Text = OutputPoint;
			lblOutputNameOut.Text = OutputName;

			// Index 0 is the first of the two items loaded from resources, so an output value is
			// selected when the dialog opens.
			cmbOutputValue.SelectedIndex = 0;

		}
		private void btnOutputTest_Click(object sender, EventArgs e)
		{
			//入力チェック

			if (!CheckPassWord())
			{
				return;
			}

			//Contact出力

			string ipAddress = ClsProgram.gFmlManager.TerminalConfig.ParentTerminal.Ethernet.IPAddress;

			// contactOutput reports connection and write errors itself, so a false result just
			// ends the click without another message.
			if (!contactOutput(ipAddress))
			{
				return;
			}

			ClsAppMessage.Show(SoltaRio.Resource.Application.ID023103);


		}

		/// <summary>
		/// This only checks that the box is not empty; the text itself is handed to the mode switch
		/// in contactOutput.
		/// </summary>
		private bool CheckPassWord()
		{
			bool isValid;
			isValid = true;

			if (string.IsNullOrEmpty(txtPassword.Text))
			{
				isValid = false;
				ClsAppMessage.ShowWarning(SoltaRio.Resource.Application.ID023101);

				txtPassword.Focus();
				return isValid;
			}

			return isValid;
		}

		private bool contactOutput(string ipAddress)
		{
			bool ret;
			ret = false;

			string strPassword;
			strPassword = txtPassword.Text;

			int previousMode;
			previousMode = -1;

			//ポート設定

			string ethernetIPAddress = ipAddress;
			// Both connections target the parent terminal's address even when a child terminal is
			// tested; the child is chosen only by the Modbus unit number further down.
			ClsHouseCom housecom = new ClsHouseCom(ethernetIPAddress);
			ClsModbusCom modbuscom = new ClsModbusCom(ethernetIPAddress);

			ClsSwitchMode switchMode = new ClsSwitchMode(this, housecom);

			using (ClsProcessDialog proc = new ClsProcessDialog())
			{
				proc.Show(this, SoltaRio.Resource.Application.ID023102, false);

				try
				{
					modbuscom.EstablishConnection();

					// If the house connection fails after Modbus succeeded, Modbus is closed
					// before rethrowing, so the outer catch only has to report the error and
					// return false.
					try
					{
						housecom.EstablishConnection();
					}
					catch (Exception ex)
					{
						modbuscom.CloseConnection();
						throw ex;
					}
				}
				catch (Exception ex)
				{
					proc.ShowErrorBox(SoltaRio.Resource.Application.ID029901, ex);
					proc.Close();
					return false;
				}

				try
				{
					// previousMode starts at -1 and is passed by reference. On a false return both
					// connections are closed and nothing is written.
					ret = switchMode.SwitchMode(strPassword, true, ref previousMode, proc);
					if (ret == false)
					{
						housecom.CloseConnection();
						modbuscom.CloseConnection();

						proc.Close();
						return false;
					}

					int unitNo;
					int registerAddress;
					int registerCount;
					string ecode;
					ecode = "";
					byte byteCount;
					byte[] tmpData = null;
					int[] tmpWriteData = null;

					if (terminalID == 1)
					{
						unitNo = ClsModbusData.ParentID_Modbus;
					}
					else //子機の場合					
					{
						unitNo = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(terminalOID).Modbus.Address;
					}
					registerAddress = C_CONTACTOUTPUT;
					registerCount = 1;
					byteCount = 2;

					int shiftData;
					shiftData = 0;

					// Example: a point label equal to ID012922 with ON selected gives 257, which
					// is sent as a single Int16 register (count 1, 2 bytes).
					dataSet(ref shiftData);

					tmpWriteData = new int[] { shiftData };

					modbuscom.RegisterWrite(unitNo, registerAddress, registerCount, byteCount, tmpWriteData, typeof(Int16), ref ecode, ref tmpData);


					// A non-empty ecode means RegisterWrite reported an error; GetErrorMessage
					// shows it through the progress dialog before the cleanup below.
					if (!string.IsNullOrEmpty(ecode))
					{
						ClsModbusCom.GetErrorMessage(ecode, proc, true);
						housecom.CloseConnection();
						modbuscom.CloseConnection();

						proc.Close();
						return false;
					}

					housecom.CloseConnection();
					modbuscom.CloseConnection();

					proc.Close();

					ret = true;
				}
				catch (Exception ex)
				{
					proc.ShowErrorBox(SoltaRio.Resource.Application.ID029901, ex);
					housecom.CloseConnection();
					modbuscom.CloseConnection();

					proc.Close();
					return false;
				}

			}

			return ret;
		}

		/// <summary>
		/// 出力する値を算出
		/// </summary>
		/// <param name="dydata"></param>
		private void dataSet (ref int dydata)
		{
			// The value is reset first, so a point or value that matches none of the six pairs
			// leaves 0 to be written. Each test returns on its match, and the pairs are distinct.
			dydata = 0;

			if (lblOutputPointOut.Text == SoltaRio.Resource.Application.ID012922 && cmbOutputValue.Text == C_CONTACT_1)
			{
				dydata = C_DY1ON;
				return;
			}

			if (lblOutputPointOut.Text == SoltaRio.Resource.Application.ID012922 && cmbOutputValue.Text == C_CONTACT_0)
			{
				dydata = C_DY1OFF;
				return;
			}

			if (lblOutputPointOut.Text == SoltaRio.Resource.Application.ID012923 && cmbOutputValue.Text == C_CONTACT_1)
			{
				dydata = C_DY2ON;
				return;
			}

			if (lblOutputPointOut.Text == SoltaRio.Resource.Application.ID012923 && cmbOutputValue.Text == C_CONTACT_0)
			{
				dydata = C_DY2OFF;
				return;
			}

			if (lblOutputPointOut.Text == SoltaRio.Resource.Application.ID012924 && cmbOutputValue.Text == C_CONTACT_1)
			{
				dydata = C_DY3ON;
				return;
			}

			if (lblOutputPointOut.Text == SoltaRio.Resource.Application.ID012924 && cmbOutputValue.Text == C_CONTACT_0)
			{
				dydata = C_DY3OFF;
				return;
			}


		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This is the designer-built layout: texts and positions come from resources, and the two
		/// combo items are read there rather than written in code.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTestContactOutput));
			this.lblOutputName = new System.Windows.Forms.Label();
			this.lblOutputNameOut = new System.Windows.Forms.Label();
			this.lblOutputPointOut = new System.Windows.Forms.Label();
			this.lblOutputPoint = new System.Windows.Forms.Label();
			this.lblTerminalOut = new System.Windows.Forms.Label();
			this.lblTerminal = new System.Windows.Forms.Label();
			this.btnOutputTest = new System.Windows.Forms.Button();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblOutputValue = new System.Windows.Forms.Label();
			this.cmbOutputValue = new SoltaRio.Controls.ClsFramedComboBox();
			this.SuspendLayout();
			// 
			// lblOutputName
			// 
			resources.ApplyResources(this.lblOutputName, "lblOutputName");
			this.lblOutputName.Name = "lblOutputName";
			// 
			// lblOutputNameOut
			// 
			resources.ApplyResources(this.lblOutputNameOut, "lblOutputNameOut");
			this.lblOutputNameOut.Name = "lblOutputNameOut";
			this.lblOutputNameOut.UseMnemonic = false;
			// 
			// lblOutputPointOut
			// 
			resources.ApplyResources(this.lblOutputPointOut, "lblOutputPointOut");
			this.lblOutputPointOut.Name = "lblOutputPointOut";
			// 
			// lblOutputPoint
			// 
			resources.ApplyResources(this.lblOutputPoint, "lblOutputPoint");
			this.lblOutputPoint.Name = "lblOutputPoint";
			// 
			// lblTerminalOut
			// 
			resources.ApplyResources(this.lblTerminalOut, "lblTerminalOut");
			this.lblTerminalOut.Name = "lblTerminalOut";
			this.lblTerminalOut.UseMnemonic = false;
			// 
			// lblTerminal
			// 
			resources.ApplyResources(this.lblTerminal, "lblTerminal");
			this.lblTerminal.Name = "lblTerminal";
			// 
			// btnOutputTest
			// 
			resources.ApplyResources(this.btnOutputTest, "btnOutputTest");
			this.btnOutputTest.Name = "btnOutputTest";
			this.btnOutputTest.UseVisualStyleBackColor = true;
			this.btnOutputTest.Click += new System.EventHandler(this.btnOutputTest_Click);
			// 
			// txtPassword
			// 
			resources.ApplyResources(this.txtPassword, "txtPassword");
			this.txtPassword.Name = "txtPassword";
			// 
			// lblPassword
			// 
			resources.ApplyResources(this.lblPassword, "lblPassword");
			this.lblPassword.Name = "lblPassword";
			// 
			// lblOutputValue
			// 
			resources.ApplyResources(this.lblOutputValue, "lblOutputValue");
			this.lblOutputValue.Name = "lblOutputValue";
			// 
			// cmbOutputValue
			// 
			this.cmbOutputValue.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
			this.cmbOutputValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOutputValue.ExUnitNo = UnitIdxEnum.MainUnit;
			resources.ApplyResources(this.cmbOutputValue, "cmbOutputValue");
			this.cmbOutputValue.FormattingEnabled = true;
			this.cmbOutputValue.Items.AddRange(new object[] {
			resources.GetString("cmbOutputValue.Items"),
			resources.GetString("cmbOutputValue.Items1")});
			this.cmbOutputValue.Name = "cmbOutputValue";
			this.cmbOutputValue.PrevSelectedIndex = -1;
			// 
			// FrmTestContactOutput
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.cmbOutputValue);
			this.Controls.Add(this.lblOutputName);
			this.Controls.Add(this.lblOutputNameOut);
			this.Controls.Add(this.lblOutputPointOut);
			this.Controls.Add(this.lblOutputPoint);
			this.Controls.Add(this.lblTerminalOut);
			this.Controls.Add(this.lblTerminal);
			this.Controls.Add(this.btnOutputTest);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.lblOutputValue);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmTestContactOutput";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.FrmTestContactOutput_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

	}
}

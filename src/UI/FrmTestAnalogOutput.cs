using System;
using System.Globalization;
using System.Windows.Forms;
using SoltaRio.Data;
using SoltaRio.Util;

namespace SoltaRio.UI
{
	/// <summary>
	/// Analog出力テスト
	/// </summary>
	public partial class FrmTestAnalogOutput : Form
	{
		#region <定数>
		/// <summary>
		/// Register address of the analog output value, the same pair (1079-1080) that
		/// FrmControlMonitor reads as one 32-bit value.
		/// </summary>
		private static int C_ANALOGOUTPUT = 1079;
		/// <summary>
		/// Register count and byte count of the one 32-bit value written.
		/// </summary>
		private static int C_REGISTER_DWORD = 2;
		private static byte C_BYTE_DWORD = 4;
		/// <summary>
		/// The register holds the value in thousandths of the unit (FrmControlMonitor shows raw x
		/// 0.001), so 12.345 mA is written as 12345.
		/// </summary>
		private static decimal C_A_MULTIPLIER = 1000M;
		/// <summary>
		/// OutputRang as read from register 1078: 1 is voltage (0-5 V), anything else current
		/// (0, 4-20 mA); the ranges the interlock screen offers.
		/// </summary>
		private static int C_RANGE_VOLTAGE = 1;
		private static decimal C_CURRENT_MIN = 4M;
		private static decimal C_CURRENT_MAX = 20M;
		private static decimal C_VOLTAGE_MIN = 0M;
		private static decimal C_VOLTAGE_MAX = 5M;

		#endregion

		#region <プロパティ>

		public string TerminalName { get; set; }

		public string OutputPoint { get; set; }

		public string OutputName { get; set; }

		/// <summary>出力仕様（0：電流 mA，1：電圧 V）</summary>
		public int OutputRang { get; set; }

		public int terminalOID { get; set; }

		public int terminalID { get; set; }

		#endregion

		public FrmTestAnalogOutput()
		{
			InitializeComponent();
		}

		private void FrmTestAnalogOutput_Load(object sender, EventArgs e)
		{
			initForm();
		}

		private void initForm()
		{
			lblTerminalOut.Text = TerminalName;
			lblOutputPointOut.Text = OutputPoint;
			lblOutputNameOut.Text = OutputName;

			// The unit follows the output specification: V for voltage, otherwise mA.
			if (OutputRang == C_RANGE_VOLTAGE)
			{
				lblOutputUnit.Text = SoltaRio.Resource.Application.ID013207;
			}
			else
			{
				lblOutputUnit.Text = SoltaRio.Resource.Application.ID013206;
			}

			txtOutputValue.Text = string.Empty;
		}

		private void btnOutputTest_Click(object sender, EventArgs e)
		{
			//入力チェック

			decimal outputValue;
			if (!CheckOutputValue(out outputValue))
			{
				return;
			}

			if (!CheckPassWord())
			{
				return;
			}

			//Analog出力

			string ipAddress = ClsProgram.gFmlManager.TerminalConfig.ParentTerminal.Ethernet.IPAddress;

			// analogOutput reports its own failures, so this path returns without a further
			// message.
			if (!analogOutput(ipAddress, outputValue))
			{
				return;
			}

			ClsAppMessage.Show(SoltaRio.Resource.Application.ID023206);

		}

		private bool CheckPassWord()
		{
			bool isValid;
			isValid = true;

			if (string.IsNullOrEmpty(txtPassword.Text))
			{
				isValid = false;
				ClsAppMessage.ShowWarning(SoltaRio.Resource.Application.ID023201);

				txtPassword.Focus();
				return isValid;
			}

			return isValid;
		}

		/// <summary>
		/// 出力値のチェック（空欄・数値・出力仕様の範囲）
		/// </summary>
		private bool CheckOutputValue(out decimal outputValue)
		{
			outputValue = 0;

			if (string.IsNullOrEmpty(txtOutputValue.Text.Trim()))
			{
				ClsAppMessage.ShowWarning(SoltaRio.Resource.Application.ID023202);
				txtOutputValue.Focus();
				return false;
			}

			if (!decimal.TryParse(txtOutputValue.Text.Trim(), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out outputValue))
			{
				ClsAppMessage.ShowWarning(SoltaRio.Resource.Application.ID023204);
				txtOutputValue.Focus();
				txtOutputValue.SelectAll();
				return false;
			}

			decimal min = (OutputRang == C_RANGE_VOLTAGE) ? C_VOLTAGE_MIN : C_CURRENT_MIN;
			decimal max = (OutputRang == C_RANGE_VOLTAGE) ? C_VOLTAGE_MAX : C_CURRENT_MAX;

			if (outputValue < min || outputValue > max)
			{
				// E.g. "Enter an output value from 4mA to 20mA."
				ClsAppMessage.ShowWarning(string.Format(SoltaRio.Resource.Application.ID023203,
					string.Format("{0:0.###}{1}", min, lblOutputUnit.Text),
					string.Format("{0:0.###}{1}", max, lblOutputUnit.Text)));
				txtOutputValue.Focus();
				txtOutputValue.SelectAll();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Always talks to the parent terminal's IP. A child terminal is reached through it by its
		/// Modbus unit number. Both connections are closed on every exit path.
		/// </summary>
		private bool analogOutput(string ipAddress, decimal outputValue)
		{
			bool ret;
			ret = false;

			string strPassword;
			strPassword = txtPassword.Text;

			int previousMode;
			previousMode = -1;

			//ポート設定

			string ethernetIPAddress = ipAddress;
			ClsHouseCom housecom = new ClsHouseCom(ethernetIPAddress);
			ClsModbusCom modbuscom = new ClsModbusCom(ethernetIPAddress);

			ClsSwitchMode switchMode = new ClsSwitchMode(this, housecom);

			using (ClsProcessDialog proc = new ClsProcessDialog())
			{
				proc.Show(this, SoltaRio.Resource.Application.ID023205, false);

				try
				{
					// Modbus opens first. If the second connection fails, Modbus is closed before
					// rethrowing so neither stays open.
					modbuscom.EstablishConnection();

					try
					{
						housecom.EstablishConnection();
					}
					catch (Exception)
					{
						modbuscom.CloseConnection();
						throw;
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
					// On false nothing is written, and both connections are closed.
					ret = switchMode.SwitchMode(strPassword, true, ref previousMode, proc);
					if (ret == false)
					{
						housecom.CloseConnection();
						modbuscom.CloseConnection();

						proc.Close();
						return false;
					}

					int unitNo;
					string ecode;
					ecode = "";
					byte[] tmpData = null;
					int[] tmpWriteData = null;

					// ID 1 is the parent and uses the fixed parent Modbus ID. Others are looked up
					// by terminalOID.
					if (terminalID == 1)
					{
						unitNo = ClsModbusData.ParentID_Modbus;
					}
					else //子機の場合
					{
						unitNo = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(terminalOID).Modbus.Address;
					}

					// One value is written as Int32 over both registers, e.g. 12.345 as 12345.
					tmpWriteData = new int[] { (int)decimal.Round(outputValue * C_A_MULTIPLIER) };

					modbuscom.RegisterWrite(unitNo, C_ANALOGOUTPUT, C_REGISTER_DWORD, C_BYTE_DWORD, tmpWriteData, typeof(int), ref ecode, ref tmpData);

					// Device errors come back as a non-empty ecode rather than an exception.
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

	}
}

/*
 * Edits the output settings of the terminal output chosen in grdOutput, as either an analog output
 * or a contact output. Selecting a grid cell loads the stored entry, or a new default one, into
 * exactly one of mAnalogOutput or mContactOutput and shows the matching panel. The condition grid
 * edits that entry's expressions through FrmExpressionSetting. btnRegister_Click validates the
 * screen, writes the values back into ClsProgram.gFmlManager.TerminalConfig and saves the file. If
 * the save throws ClsContactOutputException, a newly added entry is removed again; on success the
 * grid and the panel are reloaded.
 */
using SoltaRio.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SoltaRio.Data;
using SoltaRio.Resource;
using SoltaRio.Util.ClsException;
using SoltaRio.Controls;
using Application = SoltaRio.Resource.Application;

namespace SoltaRio.UI
{
	/// <summary>
	/// 出力接点条件設定入力フォーム
	/// </summary>
	public partial class FrmILControlSetting : Form
	{
		#region "Inner Enum"
		/// <summary>項目グリッドの列位置</summary>
		private enum E_EXPRESSION_GRID_COLUMN
		{
			/// <summary>判定式No</summary>
			ID = 0,

			/// <summary>判定式</summary>
			Expression = 1,

			/// <summary>判定式設定ボタン</summary>
			SetButton = 2,

			/// <summary>判定式削除ボタン</summary>
			DelImage = 3,
		}
		#endregion

		#region "Fields"
		/// <summary>編集中の接点出力情報</summary>
		private ClsContactOutputData mContactOutput;

		/// <summary>編集中のアナログ出力情報</summary>
		private ClsAnalogOutputData mAnalogOutput;
		#endregion

		#region "Properties"
		/// <summary>SA制御種別</summary>
		public ControlTypeEnum ControlType { get; set; }
		#endregion
		#region "Events"
		/// <summary>
		///  コンストラクタ
		/// </summary>
		public FrmILControlSetting()
		{
			//処理概要:初期化
			InitializeComponent();
		}
		#endregion
		#region"Events"
		/// <summary>
		/// FrmILControlSetting_Loadイベントハンドラ
		/// </summary>
		/// <param name="sender">予約語</param>
		/// <param name="e">予約語</param>
		private void FrmILControlSetting_Load(object sender, EventArgs e)
		{
			//リモート接点グリッド表示
			grdOutput.SetSettingData(ClsProgram.gFmlManager.TerminalConfig);
			// The unit list is filled after the output grid has been set up, and it leaves
			// cmbScaleUnit on its blank first entry.
			readAnalogUnitList();
		}

		/// <summary>
		/// grdOutput_SelectionChangedイベントハンドラ
		/// </summary>
		/// <param name="terminalOID">端末OID</param>
		/// <param name="outputID">出力ID</param>
		private void grdOutput_SelectionChanged(int terminalOID, int outputID)
		{
			// An outputID equal to ClsOutputGrid.C_ANALOG_COLUMN selects the analog branch; any
			// other value is treated as a contact output number.
			if (outputID == ClsOutputGrid.C_ANALOG_COLUMN)
			{
				// Clearing the other field keeps only one of mContactOutput and mAnalogOutput
				// non-null; checkInputData and btnRegister_Click decide which path to take by
				// testing which one is set.
				mContactOutput = null;

				ClsAnalogOutputData targetOutput
					= ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.FindAnalogOutput(terminalOID);
				// When no entry is stored for this terminal, the form edits a new default object.
				if (targetOutput == null)
				{
					mAnalogOutput = new ClsAnalogOutputData();
				}
				else
				{
					// Edits go to the object returned by ClsDataUtil.Copy, and nothing is written
					// back into TerminalConfig until btnRegister_Click calls UpdateAnalogOutput.
					mAnalogOutput
						= ClsDataUtil.Copy(targetOutput);
				}
				setAnalogOutput();
			}
			else
			{
				mAnalogOutput = null;

				ClsContactOutputData targetOutput
					= ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.FindContactOutput(terminalOID, outputID);
				if (targetOutput == null)
				{
					// A new entry carries the selected output number, because the stored config
					// has no entry to take it from.
					mContactOutput = new ClsContactOutputData();
					mContactOutput.OutputID = outputID;
				}
				else
				{
					mContactOutput
						= ClsDataUtil.Copy(targetOutput);
				}
				setContactOutput();
			}

			// Delete is available only when the grid reports that the selected cell is not blank.
			if (grdOutput.IsBlank)
			{
				btnDelete.Enabled = false;
			}
			else
			{
				btnDelete.Enabled = true;
			}
		}

		/// <summary>
		/// 出力接点種別がアナログ出力の場合の初期設定
		/// </summary>
		private void setAnalogOutput()
		{
			pnlContact.Visible = false;

			// Both pictures are placed at the same point, so rdoAnalogOutput_CheckedChanged can
			// show one of them in a fixed spot. The analog panel takes the place of the hidden
			// contact panel.
			pctAnalogOutput_Inv.Location = pctAnalogOutput.Location;
			pnlAnalog.Location = pnlContact.Location;
			pnlAnalog.Visible = true;

			ClsAnalogOutputData targetOutput = mAnalogOutput;
			txtOutputName.Text = targetOutput.Name;
			// OutputRange is used directly as the combo index. A stored value past the item list,
			// for example 5 with two items, falls back to index 0.
			if(cmbOutputRange.Items.Count > targetOutput.OutputRange)
			{
				cmbOutputRange.SelectedIndex = targetOutput.OutputRange;
			}
			else
			{
				cmbOutputRange.SelectedIndex = 0;
			}

			string unit;
			// GetMeasureElementName returns the unit through its out argument, and that unit is
			// shown in txtInputUnit further down.
			txtMeasureItem.Text = ClsProgram.gFmlManager.TerminalConfig.GetMeasureElementName(targetOutput.MeasureElement, false, out unit);
			// Condition 0 selects the normal slope and any other value selects the inverted one.
			// Checking a radio button fires rdoAnalogOutput_CheckedChanged, which switches the
			// pictures.
			if(targetOutput.Condition == 0)
			{
				rdoAnalogOutput.Checked = true;
			}
			else
			{
				rdoAnalogOutput_Inv.Checked = true;
			}

			// The unit is set as text, so a unit that is not in the list loaded from the unit file
			// is still shown.
			cmbScaleUnit.Text = targetOutput.Outputscale_Unit;

			txtScaleMax.Text = targetOutput.Outputscale_Upper;

			txtOutputMax.Text = targetOutput.Output_Max;
			txtOutputMin.Text = targetOutput.Output_Min;

			txtScaleMin.Text = targetOutput.Outputscale_Lower;

			txtInputMin.Text = targetOutput.Input_Min;
			txtInputMax.Text = targetOutput.Input_Max;

			txtInputUnit.Text = unit;

		}

		/// <summary>
		/// 出力接点種別がアナログ以外(A接点or B接点)の場合の初期設定
		/// </summary>
		private void setContactOutput()
		{
			pnlAnalog.Visible = false;
			pnlContact.Visible = true;

			ClsContactOutputData targetOutput = mContactOutput;

			txtOutputName.Text = targetOutput.Name;
			// The stored delays are converted to decimal for the spin boxes, which the designer
			// limits to a maximum of 3600. Text is set after Value so the shown text matches the
			// value.
			nudDelay.Value = (decimal)targetOutput.Delay;
			nudDelay.Text = nudDelay.Value.ToString();
			nudDelayOFF.Value = (decimal)targetOutput.Delay_OFF;
			nudDelayOFF.Text = nudDelayOFF.Value.ToString();
			// The grid is rebuilt with exactly two empty rows on each load; stored conditions then
			// fill these rows in list order.
			grdExpression.Rows.Clear();
			grdExpression.Rows.Add(2);
			// OR is the default and stays selected unless a LogicalOperator entry says And.
			rdoLogical_Or.Checked = true;

			// Only Condition entries take up a grid row, so the logical operator entry does not
			// shift the rows.
			int conditionRowIdx = 0;
			if (targetOutput.ExpressionList.Count > 0)
			{
				foreach (ClsExpressionData ExpressionData in targetOutput.ExpressionList)
				{
					switch (ExpressionData.ExpressionType)
					{
						case ClsExpressionData.E_EXPRESSION_TYPE.Condition:
							setExpression(conditionRowIdx, ExpressionData);
							conditionRowIdx++;
							break;
						case ClsExpressionData.E_EXPRESSION_TYPE.LogicalOperator:
							if (ExpressionData.LogicalOperator == ClsExpressionData.E_LOGICAL_OPERATOR.And)
							{
								rdoLogical_And.Checked = true;
							}
							else
							{
								rdoLogical_Or.Checked = true;
							}
							break;
					}
				}
			}
		}

		/// <summary>
		/// 項目グリッドに項目情報を設定します
		/// </summary>
		/// <param name="rowIdx">項目グリッドの行IDX</param>
		/// <param name="data">項目情報</param>
		private void setExpression(int rowIdx, ClsExpressionData data)
		{
			// rowIdx must name an existing row of the two-row grid.
			DataGridViewRow row = grdExpression.Rows[rowIdx];
			row.Cells[(int)E_EXPRESSION_GRID_COLUMN.ID].Value = data.ID;
			row.Cells[(int)E_EXPRESSION_GRID_COLUMN.Expression].Value
				= ClsProgram.gFmlManager.TerminalConfig.GetExpressionName(data);
		}

		/// <summary>
		/// grdExpression_CellContentClick イベントハンドラ
		/// </summary>
		/// <param name="sender">予約語</param>
		/// <param name="e">予約語</param>
		private void grdExpression_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// A negative RowIndex comes from a header click and is ignored.
			if (e.RowIndex < 0)
			{
				return;
			}
			if (e.ColumnIndex == (int)E_EXPRESSION_GRID_COLUMN.SetButton)
			{
				ClsExpressionData targetData = null;
				// The ID cell stays null on a row that has never been given a condition.
				object id = grdExpression.Rows[e.RowIndex].Cells[(int)E_EXPRESSION_GRID_COLUMN.ID].Value;
				if (id != null)
				{
					targetData = mContactOutput.ExpressionList.FirstOrDefault(x => x.ID == (int)id);
				}

				if (targetData == null)
				{
					targetData = new ClsExpressionData();
					// Row index plus 2 is the ID because ID 1 belongs to the logical operator
					// entry that btnRegister_Click puts first: row 0 gets ID 2 and row 1 gets ID
					// 3. The delete branch below uses the same mapping.
					targetData.ID = e.RowIndex + 2;
					targetData.ExpressionType = ClsExpressionData.E_EXPRESSION_TYPE.Condition;
					targetData.Operator = ClsExpressionData.E_EXPRESSION_OPERATOR.Gt;
					targetData.Element2.DigitalElement = ClsExpressionElementData.E_DIGITAL_ELEMENT.OFF;
				}
				using (FrmExpressionSetting f = new FrmExpressionSetting(targetData))
				{
					// The list changes only when the dialog returns OK. The Exists check keeps a
					// new entry from being added twice when the same row is set again.
					if (f.ShowDialog(this) == DialogResult.OK)
					{
						if (!mContactOutput.ExpressionList.Exists(x => x.ID == targetData.ID))
						{
							mContactOutput.ExpressionList.Add(targetData);
						}
						setExpression(e.RowIndex, targetData);
					}
				}
			}
			else if (e.ColumnIndex == (int)E_EXPRESSION_GRID_COLUMN.DelImage)
			{
				// The ID is worked out from the row rather than read from the cell. This matches
				// because registering renumbers the list with the operator at 1 and the conditions
				// after it in row order. Only the expression text is cleared; the ID cell keeps
				// its value.
				int id = e.RowIndex + 2;
				int index = mContactOutput.ExpressionList.FindIndex(x => x.ID == id);
				if (index >= 0)
				{
					mContactOutput.ExpressionList.RemoveAt(index);
					grdExpression.Rows[e.RowIndex].Cells[(int)E_EXPRESSION_GRID_COLUMN.Expression].Value
						= string.Empty;
				}
			}
		}

		/// <summary>
		/// Loads the unit names from the file path in ClsConfig. The blank entry at index 0 lets
		/// the user choose no unit.
		/// </summary>
		private void readAnalogUnitList()
		{
			ClsAnalogUnitListFile unitListFile = new ClsAnalogUnitListFile();
			List<string> unitList = unitListFile.Read(ClsConfig.ClsAnalogUnitListFile.FilePath);
			cmbScaleUnit.Items.Clear();
			cmbScaleUnit.Items.Add(string.Empty);
			cmbScaleUnit.Items.AddRange(unitList.ToArray());

			cmbScaleUnit.SelectedIndex = 0;

		}

		/// <summary>
		/// 登録(確定)イベントハンドラ
		/// </summary>
		/// <param name="sender">予約語</param>
		/// <param name="e">予約語</param>
		private void btnRegister_Click(object sender,EventArgs e)
		{
			// The grid's copy data is cleared before validation, so it is cleared even when
			// validation then fails.
			grdOutput.clearCopyData();

			if (!checkInputData())
			{
				return;
			}

			// The target terminal and output come from the grid's current selection, not from the
			// object being edited.
			ClsSelectedOutputData selectedOutputData = grdOutput.SelectedOutputData;
			int terminalOID = selectedOutputData.SelectOID;
			int outputID = selectedOutputData.OutputID;


			//出力接点情報の設定
			ClsContactOutputData orgContactOutput = null;
			ClsAnalogOutputData orgAnalogOutput = null;

			if(mContactOutput != null)
			{
				mContactOutput.OutputID = outputID;
				mContactOutput.Name = ClsProgram.gFmlManager.TrimedText(txtOutputName.Text);
				mContactOutput.Delay = (int)nudDelay.Value;
				mContactOutput.Delay_OFF = (int)nudDelayOFF.Value;
				// Any existing logical operator entries are replaced by a single new one at
				// position 0 with ID 1, so the list always starts with exactly one operator.
				mContactOutput.ExpressionList
					.RemoveAll(x => x.ExpressionType == ClsExpressionData.E_EXPRESSION_TYPE.LogicalOperator);

				ClsExpressionData andOrData = new ClsExpressionData();
				andOrData.ID = 1;
				andOrData.ExpressionType = ClsExpressionData.E_EXPRESSION_TYPE.LogicalOperator;
				if (rdoLogical_And.Checked)
				{
					andOrData.LogicalOperator = ClsExpressionData.E_LOGICAL_OPERATOR.And;
				}
				else
				{
					andOrData.LogicalOperator = ClsExpressionData.E_LOGICAL_OPERATOR.Or;
				}
				mContactOutput.ExpressionList.Insert(0, andOrData);

				// Renumbers the whole list in order: [Or, condA, condB] gets IDs 1, 2 and 3, which
				// matches the row index plus 2 mapping used by the grid.
				int id = 1;
				foreach (ClsExpressionData expData in mContactOutput.ExpressionList)
				{
					expData.ID = id;
					id++;
				}

				// The stored entry is looked up before the update. A null result marks the entry
				// as new, and the catch block uses that to roll it back.
				orgContactOutput = ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.SearchContactOutput(terminalOID, outputID);

				ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.UpdateContactOutput(terminalOID, mContactOutput);

				
			}
			else if(mAnalogOutput != null)
			{
				mAnalogOutput.Name = ClsProgram.gFmlManager.TrimedText(txtOutputName.Text);
				mAnalogOutput.OutputRange = cmbOutputRange.SelectedIndex;
				if(rdoAnalogOutput.Checked)
				{
					mAnalogOutput.Condition = 0;
				}
				else
				{
					mAnalogOutput.Condition = 1;
				}
				mAnalogOutput.Outputscale_Unit = ClsProgram.gFmlManager.TrimedText(cmbScaleUnit.Text);
				mAnalogOutput.Outputscale_Upper = txtScaleMax.Text;
				mAnalogOutput.Output_Max = txtOutputMax.Text;
				mAnalogOutput.Output_Min = txtOutputMin.Text;
				mAnalogOutput.Outputscale_Lower = txtScaleMin.Text;
				mAnalogOutput.Input_Min = txtInputMin.Text;
				mAnalogOutput.Input_Max = txtInputMax.Text;

				// As on the contact path, this lookup must come before UpdateAnalogOutput for the
				// rollback check to work.
				orgAnalogOutput = ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.SearchAnalogOutput(terminalOID);

				ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.UpdateAnalogOutput(terminalOID, mAnalogOutput);

			}
			else
			{
				return;
			}

			// isWrited becomes true only after WriteContactOutputConfig returns. The finally block
			// therefore refreshes only on success, including when an exception other than
			// ClsContactOutputException propagates.
			bool isWrited = false;
			//出力接点条件設定FMLファイルの出力
			try
			{
				ClsProgram.gFmlManager.WriteContactOutputConfig();
				isWrited = true;
			}
			catch (ClsContactOutputException ex)
			{
				// The rollback removes the entry only when it did not exist before. An entry that
				// was already stored keeps the updated values in TerminalConfig.
				if(mContactOutput!= null && orgContactOutput == null)
				{
					ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.DeleteContactOutput(terminalOID, outputID);
				}
				else if (mAnalogOutput != null && orgAnalogOutput == null)
				{
					ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.DeleteAnalogOutput(terminalOID);
				}
				ClsAppMessage.ShowError(Application.ID020921, ex);
				return;
			}
			finally
			{
				if (isWrited)
				{
					grdOutput.updateGridData();
					// Reloading the selection rebuilds the panel from the stored entry, so the
					// renumbered expression IDs appear on screen.
					grdOutput_SelectionChanged(terminalOID, outputID);
					ClsAppMessage.Show(Application.ID020929);
				}
			}

		}

		/// <summary>
		/// 出力情報削除イベントハンドラ
		/// </summary>
		/// <param name="sender">予約語</param>
		/// <param name="e">予約語</param>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			// The deletion itself is handled by the output grid.
			grdOutput.deleteContactOutput();
		}

		/// <summary>
		/// 計測要素選択ボタンハンドラ
		/// </summary>
		/// <param name="sender">予約語</param>
		/// <param name="e">予約語</param>
		private void btnMeasureItem_Click(object sender,EventArgs e)
		{
			// Choosing a measurement element only applies to an analog output being edited.
			if(mAnalogOutput == null)
			{
				return;
			}

			using (FrmMeasurePointSelection f = new FrmMeasurePointSelection())
			{
				f.MeasureElement = mAnalogOutput.MeasureElement;
				f.MeasureType = ClsMeasureItem.MeasureTypeEnum.Instant;
				f.Notes = Application.ID011114;
				if(f.ShowDialog(this) == DialogResult.OK)
				{
					mAnalogOutput.MeasureElement = f.MeasureElement;
					mAnalogOutput.MeasureType = 1;
					string unit;
					txtMeasureItem.Text = ClsProgram.gFmlManager.TerminalConfig.GetMeasureElementName(mAnalogOutput.MeasureElement, false, out unit);
					txtInputUnit.Text = unit;
				}
			}
		}

		/// <summary>
		/// Both radio buttons share this handler, so it also runs for the button being unchecked;
		/// visibility follows whichever button is checked at that moment.
		/// </summary>
		private void rdoAnalogOutput_CheckedChanged(object sender, EventArgs e)
		{
			if (rdoAnalogOutput.Checked)
			{
				pctAnalogOutput.Visible = true;
				pctAnalogOutput_Inv.Visible = false;
			}
			else if(rdoAnalogOutput_Inv.Checked)
			{
				pctAnalogOutput.Visible = false;
				pctAnalogOutput_Inv.Visible = true;
			}
		}

		/// <summary>
		/// Index 0 labels the range 4mA to 20mA and index 1 labels it 0V to 5V; any other index,
		/// including -1 for no selection, clears the labels.
		/// </summary>
		private void cmbOutputRange_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (cmbOutputRange.SelectedIndex)
			{
				case 0:
					lblOutputRangeMax.Text = "20mA";
					lblOutputRangeMin.Text = "4mA";
					break;
				case 1:
					lblOutputRangeMax.Text = "5V";
					lblOutputRangeMin.Text = "0V";
					break;
				default:
					lblOutputRangeMax.Text = string.Empty;
					lblOutputRangeMin.Text = string.Empty;
					break;
			}
		}


		/// <summary>
		/// 入力チェック
		/// </summary>
		/// <returns>チェック結果</returns>
		private bool checkInputData()
		{
			bool isValid = false;

			// The name is trimmed only for the emptiness check here; the saved name goes through
			// gFmlManager.TrimedText instead.
			string txt = txtOutputName.Text.Trim();

			if(!checkEmpty(txt, Application.ID020902))
			{
				txtOutputName.Focus();
				txtOutputName.SelectAll();
				return false;
			}

			if(mContactOutput != null)
			{
				isValid = checkContactOutputData();
			}
			else if(mAnalogOutput != null)
			{
				isValid = checkAnalogOutputData();
			}
			else
			{
				return false;
			}

			return isValid;
		}

		/// <summary>
		/// 画面に入力された出力接点情報のチェック
		/// </summary>
		/// <returns>チェック結果</returns>
		private bool checkContactOutputData()
		{
			//判定式に少なくとも１つ以上の「条件」が入っていること
			if (mContactOutput.ExpressionList.FindAll(x => x.ExpressionType == ClsExpressionData.E_EXPRESSION_TYPE.Condition).Count == 0)
			{
				//判定式を一つ以上入力してください。
				ClsAppMessage.ShowWarning(Application.ID020905);
				// The cursor is moved to the set button of the first row so the user can add a
				// condition straight away.
				grdExpression.Focus();
				grdExpression.CurrentCell = grdExpression.Rows[0].Cells[(int)E_EXPRESSION_GRID_COLUMN.SetButton];
				return false;
			}

			//出力遅延が入っていること
			if (string.IsNullOrEmpty(nudDelay.Text))
			{
				//出力遅延を入力してください。
				ClsAppMessage.ShowWarning(Application.ID020906);
				nudDelay.Focus();
				return false;
			}

			//出力復帰遅延が入っていること
			if (string.IsNullOrEmpty(nudDelayOFF.Text))
			{
				//出力遅延を入力してください。
				ClsAppMessage.ShowWarning(Application.ID020906);
				nudDelayOFF.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// 画面に入力されたアナログ出力情報のチェック
		/// </summary>
		/// <returns>チェック結果</returns>
		private bool checkAnalogOutputData()
		{
			//計測要素が未設定の時
			if (mAnalogOutput.MeasureElement == null)
			{
				//計測要素を設定してください。
				ClsAppMessage.ShowWarning(Application.ID020907);
				btnMeasureItem.Focus();
				return false;
			}

			//アナログ出力スケール上限値の入力がない場合
			if (!checkNumeric(txtScaleMax, Application.ID020910, Application.ID020923))
			{
				txtScaleMax.Focus();
				txtScaleMax.SelectAll();
				return false;
			}

			//アナログ出力スケール下限値の入力がない場合
			if (!checkNumeric(txtScaleMin, Application.ID020911, Application.ID020924))
			{
				txtScaleMin.Focus();
				txtScaleMin.SelectAll();
				return false;
			}

			// Parse cannot fail here, because checkNumeric has just checked this text with
			// TryParse and rewritten it. The scale maximum must be strictly greater than the
			// minimum, so 100 and 100 are rejected.
			decimal dblScaleMax = decimal.Parse(txtScaleMax.Text);
			decimal dblScaleMin = decimal.Parse(txtScaleMin.Text);

			//スケールリミットの上限値＜下限値の時
			if (dblScaleMax <= dblScaleMin)
			{
				//下限値以上の数値を設定してください。
				ClsAppMessage.ShowWarning(Application.ID020912);
				txtScaleMax.Focus();
				txtScaleMax.SelectAll();
				return false;
			}

			//アナログ出力リミット値上限値の設定がない場合
			if (!checkNumeric(txtOutputMax, Application.ID020913, Application.ID020925))
			{
				txtOutputMax.Focus();
				txtOutputMax.SelectAll();
				return false;
			}

			//アナログ出力リミット値下限値の入力がない場合
			if (!checkNumeric(txtOutputMin, Application.ID020914, Application.ID020926))
			{
				txtOutputMin.Focus();
				txtOutputMin.SelectAll();
				return false;
			}

			decimal dblOutputMax = decimal.Parse(txtOutputMax.Text);
			decimal dblOutputMin = decimal.Parse(txtOutputMin.Text);

			//アナログ出力リミット値上限値＜リミット値下限値の時
			if (dblOutputMax < dblOutputMin)
			{
				//上限値以上の数値を設定してください。
				ClsAppMessage.ShowWarning(Application.ID020915);
				// Unlike the scale and input ranges, equal output limits are accepted.
				txtOutputMax.Focus();
				txtOutputMax.SelectAll();
				return false;
			}

			// The output limits must lie inside the scale range: with a scale of 0 to 100, an
			// output maximum of 120 or a minimum of -5 is rejected.
			if (dblOutputMax > dblScaleMax)
			{
				//上限値以下の数値を設定してください。
				ClsAppMessage.ShowWarning(Application.ID020916);
				txtOutputMax.Focus();
				txtOutputMax.SelectAll();
				return false;
			}

			if (dblOutputMin < dblScaleMin)
			{
				//下限値以上の数値を設定してください。
				ClsAppMessage.ShowWarning(Application.ID020917);
				txtOutputMin.Focus();
				txtOutputMin.SelectAll();
				return false;
			}

			//アナログ入力スケール上限値の設定がない場合
			if (!checkNumeric(txtInputMax, Application.ID020918, Application.ID020927))
			{
				txtInputMax.Focus();
				txtInputMax.SelectAll();
				return false;
			}

			//アナログ入力スケール下限値の入力がない場合
			if (!checkNumeric(txtInputMin, Application.ID020919, Application.ID020928))
			{
				txtInputMin.Focus();
				txtInputMin.SelectAll();
				return false;
			}
			// The input range, like the scale range, must have its maximum strictly above its
			// minimum.
			decimal dblInputMax = decimal.Parse(txtInputMax.Text);
			decimal dblInputMin = decimal.Parse(txtInputMin.Text);

			//アナログ入力スケール上限値＜スケール下限値の時
			if (dblInputMax <= dblInputMin)
			{
				//下限値以上の数値を設定してください。
				ClsAppMessage.ShowWarning(Application.ID020920);
				txtInputMax.Focus();
				txtInputMax.SelectAll();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns false and shows emptyMsg when the text is null or empty; the caller trims the
		/// text beforehand.
		/// </summary>
		private bool checkEmpty(string target,string emptyMsg)
		{
			if (string.IsNullOrEmpty(target))
			{
				ClsAppMessage.ShowWarning(emptyMsg);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks a trimmed numeric box in two stages, showing emptyMsg when it is empty and
		/// numericMsg when decimal.TryParse fails. On success it writes the value back with at most
		/// three decimals, so "12.50" becomes "12.5" and 1.2346 becomes "1.235".
		/// </summary>
		private bool checkNumeric(ClsNumericLimitTextBox tb,string emptyMsg,string numericMsg)
		{
			string value = tb.Text.Trim();
			if (string.IsNullOrEmpty(value))
			{
				ClsAppMessage.ShowWarning(emptyMsg);
				return false;
			}

			decimal numericValue = 0;
			if (!decimal.TryParse(value, out numericValue))
			{
				ClsAppMessage.ShowWarning(numericMsg);
				return false;
			}
			tb.Text = string.Format("{0:0.###}", numericValue);
			return true;
		}
		#endregion
	}
}

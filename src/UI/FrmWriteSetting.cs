/*
 * Sends the locally edited configuration to the device whose address appears on the form, then
 * returns the device to its earlier mode. The button handler checks the password, opens a
 * ClsHouseCom connection and enters setting mode through ClsSwitchMode. It then hands control to
 * WriteSettingData, which picks the interlock, compressor or schedule writer from the configured
 * control type. Each writer turns shared configuration from ClsProgram.gFmlManager into
 * fixed-layout records: floats big-endian, integers little-endian, and measured sources addressed
 * as 32768 plus a unit and circuit offset plus a register address. Every device call follows one
 * rule: a true result carrying a non-blank error code goes to ClsHouseCom.GetErrorMessage and
 * stops the chain.
 */
using System;
using System.Windows.Forms;
using SoltaRio.Util;
using System.Collections.Generic;
using System.Linq;
using SoltaRio.Data;

namespace SoltaRio.UI
{
    /// <summary>
    /// 書き込み設定画面
    /// </summary>
    public partial class FrmWriteSetting : Form
    {
        /// <summary>
        /// 接点出力1
        /// </summary>
        private const int C_CONTACT_OUTPUT_1 = 1;
        /// <summary>
        /// 接点出力2
        /// </summary>
        private const int C_CONTACT_OUTPUT_2 = 2;
        /// <summary>
        /// 接点出力3
        /// </summary>
        private const int C_CONTACT_OUTPUT_3 = 3;
        /// <summary>
        /// 端子数上限
        /// </summary>
        private const int C_TERMINAL_NUM_5 = 5;
        /// <summary>
        /// 端子数上限
        /// </summary>
        private const int C_TERMINAL_NUM_11 = 11;
        /// <summary>
        /// 端子数上限
        /// </summary>
        private const int C_TERMINAL_NUM_17= 17;
        /// <summary>
        /// 端子数上限
        /// </summary>
        private const int C_TERMINAL_NUM_32 = 32;
        /// <summary>
        /// パターン数
        /// </summary>
        private const int C_PATTERN_NUM_1 = 1;
        /// <summary>
        /// パターン数
        /// </summary>
        private const int C_PATTERN_NUM_2 = 2;
        /// <summary>
        /// パターン数
        /// </summary>
        private const int C_PATTERN_NUM_3 = 3;
        /// <summary>
        /// パターン数
        /// </summary>
        private const int C_PATTERN_NUM_4 = 4;
        /// <summary>
        /// 日本語表示用文字列
        /// </summary>
        private static string C_LANGUAGE_JA = "ja";
        /// <summary>
        /// 簡体字表示用文字列
        /// </summary>
        private static string C_LANGUAGE_ZH_HANS = "zh-Hans";
        /// <summary>
        /// 記号
        /// </summary>
        private const char C_MARK = ':';
        /// <summary>
        /// 年数
        /// </summary>
        private const int C_CALENDER_YEARS = 2;
        /// <summary>
        /// 予約情報
        /// </summary>
        private readonly byte[] C_RESERVE = new byte[4];
        /// <summary>
        /// オフセット値
        /// </summary>
        private static int C_STARTADDR = 32768;
        /// <summary>
        /// 共通データ
        /// </summary>
        private ClsConfigData data;
        /// <summary>
        /// 日付書式
        /// </summary>
        private string DateFormart = "";
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmWriteSetting()
        {
            // Creates the controls and wires the Load and button Click handlers; the form holds no
            // configuration data until Load has run.
            InitializeComponent();
        }
        //
        //イベント
        //
        /// <summary>
        /// 初期表示
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void FrmWriteSetting_Load(object sender, EventArgs e)
        {
            //端子情報を取得し、IPアドレスを表示する。
            data = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(C_CONTACT_OUTPUT_1);
            // The constant 1 is passed where the other lookups pass a terminal OID. The address
            // shown here, and so the connection target of the write button, is that terminal's
            // Ethernet IPAddress. data is dereferenced directly, so Load needs FindTerminal to
            // return a terminal for this value.
            this.lblIPAddress.Text = data.Ethernet.IPAddress;
        }
        /// <summary>
        /// 設定を保存します。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void btnWriteSettings_Click(object sender, EventArgs e)
        {
            // The connection target comes from the label that Load filled, not from a second
            // lookup in the configuration.
            string IPAddress = lblIPAddress.Text;
            string password = this.txtPassword.Text;
            // Filled by SwitchMode through ref and passed unchanged to SwitchRunMode once the
            // whole write has succeeded.
            int previousMode = 0;
            // Read once before connecting. WriteSettingData both sends this value to the device
            // and uses it to choose which writer runs, so one value governs both.
            ControlTypeEnum controlType = ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.ControlType;
            // An empty password stops here before any connection is made; CheckPassWord has
            // already warned and moved focus to the box.
            if (!this.CheckPassWord())
            {
                return;
            }
            // The object is bound to the label's address; no connection exists until
            // EstablishConnection runs inside the try.
            ClsHouseCom clsHouseCom = new ClsHouseCom(IPAddress);
            // ClsSwitchMode gets the same ClsHouseCom, so mode changes and parameter writes travel
            // over the one connection opened below.
            ClsSwitchMode clsSwitchMode = new ClsSwitchMode(this, clsHouseCom);
            using (ClsProcessDialog dialog = new ClsProcessDialog())
            {
                // Every step from showing the progress dialog to closing the connection sits
                // inside this try. The using block disposes the dialog on every path out,
                // including the early returns.
                try
                {
                    //処理中ダイアログを表示
                    dialog.Show(this, Resource.Application.ID021902, false);
                    //接続開始
                    clsHouseCom.EstablishConnection();
                    //モード切替処理
                    if (!clsSwitchMode.SwitchMode(password, false, ref previousMode, dialog))
                    {
                        // Setting mode was not entered, so only the connection is closed;
                        // ReleaseSettingMode is not called on this path.
                        clsHouseCom.CloseConnection();
                        dialog.Close();
                        return;
                    }
                    //パラメータ書込処理
                    if (!WriteSettingData(clsHouseCom, password, controlType, dialog))
                    {
                        // The writers stopped after setting mode was entered, so the device is
                        // taken out of setting mode before disconnecting. The release result is
                        // not checked here.
                        clsSwitchMode.ReleaseSettingMode(password, dialog);
                        clsHouseCom.CloseConnection();
                        dialog.Close();
                        return;
                    }
                    //モード切替処理
                    if (!clsSwitchMode.ReleaseSettingMode(password, dialog))
                    {
                        // Release failed after a complete write. The connection is still closed,
                        // and the success message and run-mode switch below are skipped.
                        clsHouseCom.CloseConnection();
                        dialog.Close();
                        return;
                    }
                    //接続終了
                    clsHouseCom.CloseConnection();
                    // The dialog is closed inside the using, so the completion message below
                    // appears without the progress dialog on screen.
                    dialog.Close();
                }
                catch (Exception ex)
                {
                    // Reached by exceptions from dialog display, connecting, mode switching or
                    // closing. Exceptions thrown inside WriteSettingData are handled by its own
                    // catch and come back here only as a false result.
                    dialog.ShowErrorBox(Resource.Application.ID029901, ex);
                    dialog.Close();
                    return;
                }
            }
            // Reached only after every step succeeded and the dialog has been disposed. The device
            // is then switched back using previousMode; the return value of SwitchRunMode is not
            // inspected.
            ClsAppMessage.Show(Resource.Application.ID021903);
            //モード切り戻し処理
            clsSwitchMode.SwitchRunMode(password, previousMode);
        }
        //
        //メソッド
        //
        /// <summary>
        /// 設定データを書き込みます。
        /// </summary>
        /// <param name="clsHouseCom">設定情報</param>
        /// <param name="password">パスワード</param>
        /// <param name="controlType">設定モード</param>
        /// <param name="dialog">ダイアログ</param>
        /// <returns>判定</returns>
        private bool WriteSettingData(ClsHouseCom clsHouseCom, string password, ControlTypeEnum controlType, ClsProcessDialog dialog)
        {
            // Holds the result of the latest device call. Each stage overwrites it, so it reflects
            // only the most recent step.
            bool rtn = false;
            string errCode = "";
            try
            {
                //制御種類切り替え
                rtn = clsHouseCom.StartControleSetting((byte)controlType, password, ref errCode);
                // Failure here needs both a true return and a non-blank errCode. A false return
                // with a blank code falls through, and for the three known control types the
                // switch then overwrites rtn with that writer's result.
                if (rtn && !string.IsNullOrWhiteSpace(errCode))
                {
                    ClsHouseCom.GetErrorMessage(errCode, dialog, true);
                    return false;
                }
                // Each writer first writes the base unit IP and then its own records, returning
                // false at the first record that fails.
                switch (controlType)
                {
                    //インターロック
                    case ControlTypeEnum.Interlock:
                        rtn = WriteSettingControlData(password, clsHouseCom, dialog);
                        break;
                    //コンプレッサー
                    case ControlTypeEnum.Compressor:
                        rtn = WriteSettingCompressorData(password, clsHouseCom, dialog);
                        break;
                    //スケジュール
                    case ControlTypeEnum.Schedule:
                        rtn = WriteSettingScheduleData(password, clsHouseCom, dialog);
                        break;
                    // For any other control type nothing type-specific is written. rtn still holds
                    // the return of StartControleSetting, and that value alone decides whether the
                    // file upload and completion steps run.
                    default:
                        break;
                }
                // A false writer result skips the file uploads and CompleteControleType. The
                // button handler then releases setting mode and closes the connection.
                if (!rtn)
                {
                    return false;
                }
                //ファイル指示
                if (ClsConfig.FlgSetFile == 0)
                {
                    clsHouseCom.SettingFileUpload(0, ClsProgram.gFmlManager.TerminalConfigPath, password, ref errCode);
                    if (!string.IsNullOrWhiteSpace(errCode))
                    {
                        ClsHouseCom.GetErrorMessage(errCode, dialog, true);
                        return false;
                    }
                    clsHouseCom.SettingFileUpload(1, ClsProgram.gFmlManager.NetworkConfigPath, password, ref errCode);
                    if (!string.IsNullOrWhiteSpace(errCode))
                    {
                        ClsHouseCom.GetErrorMessage(errCode, dialog, true);
                        return false;
                    }
                    clsHouseCom.SettingFileUpload(2, ClsProgram.gFmlManager.ContactOutputConfigPath, password, ref errCode);
                    if (!string.IsNullOrWhiteSpace(errCode))
                    {
                        ClsHouseCom.GetErrorMessage(errCode, dialog, true);
                        return false;
                    }
                }
                //制御種設定完了指示
                rtn = clsHouseCom.CompleteControleType(password, ref errCode);
                if (rtn && !string.IsNullOrWhiteSpace(errCode))
                {
                    ClsHouseCom.GetErrorMessage(errCode, dialog, true);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any writer or builder end here and become false, which leads the
                // button handler to release setting mode. Examples are a Convert parse failure, a
                // duplicate dictionary key or an out-of-range array slot.
                dialog.ShowErrorBox(Resource.Application.ID029901, ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// インターロック設定情報を書き込みます。
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <param name="clsHouseCom">API</param>
        /// <param name="dialog">ダイアログ</param>
        /// <returns>判定</returns>
        private bool WriteSettingControlData(string password, ClsHouseCom clsHouseCom, ClsProcessDialog dialog)
        {
            bool rtn = false;
            string errCode = "";
            //制度ID
            int oid = 0;
            //接点出力情報辞書
            Dictionary<int, ClsInterlockInfo> dicContactOutputInfo = new Dictionary<int, ClsInterlockInfo>();
            // The base unit IP goes out before any interlock record; a true return with a code
            // ends the whole interlock write.
            rtn = clsHouseCom.WriteBaseUnitIP(password, ref errCode);
            if (rtn && !string.IsNullOrWhiteSpace(errCode))
            {
                ClsHouseCom.GetErrorMessage(errCode, dialog, true);
                return false;
            }
            //連動情報
            List<ClsControlData> lControlList = ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.ControlList;
            int index = 0;
            foreach (ClsControlData controlData in lControlList)
            {
                ClsInterlockInfo clsContactOutputInfo = new ClsInterlockInfo();
                clsContactOutputInfo.OID = controlData.OID;
                clsContactOutputInfo.Index = index;
                clsContactOutputInfo.ContactOutputListCnt = controlData.ContactOutputList.Count;
                // Outputs go into fixed slots by OutputID 1 to 3. Any other ID is dropped, and a
                // repeated ID keeps the last one seen.
                foreach (ClsContactOutputData contactOutputData in controlData.ContactOutputList)
                {
                    switch (contactOutputData.OutputID)
                    {
                        case C_CONTACT_OUTPUT_1:
                            clsContactOutputInfo.ContactOutputData1 = contactOutputData;
                            break;
                        case C_CONTACT_OUTPUT_2:
                            clsContactOutputInfo.ContactOutputData2 = contactOutputData;
                            break;
                        case C_CONTACT_OUTPUT_3:
                            clsContactOutputInfo.ContactOutputData3 = contactOutputData;
                            break;
                        default:
                            break;
                    }
                }
                clsContactOutputInfo.AnalogOutputData = controlData.AnalogOutputData;
                dicContactOutputInfo.Add(controlData.OID, clsContactOutputInfo);
                index++;
            }
            ClsInterlockInfo clsInterlockInfo = null;
            // Records are sent for every terminal in TerminalList order, not only for terminals
            // with control entries. Each terminal costs three compare writes, three logic writes
            // and one analog write, so four terminals mean 28 device calls after the IP write.
            foreach (ClsConfigData configData in ClsProgram.gFmlManager.TerminalConfig.TerminalList)
            {
                oid = configData.OID;
                if (dicContactOutputInfo.ContainsKey(oid))
                {
                    clsInterlockInfo = dicContactOutputInfo[oid];
                    // lControlList[Index] is the entry the info was built from, so its
                    // AnalogOutputData is the same value the first loop stored in
                    // clsInterlockInfo.
                    ClsControlData controlData = lControlList[clsInterlockInfo.Index];
                    //比較条件情報
                    rtn = WriteCompareConditionData(password, clsHouseCom, clsInterlockInfo, dialog);
                    if (!rtn)
                    {
                        return false;
                    }
                    //論理条件情報
                    rtn = WriteLogicConditionData(password, clsHouseCom, clsInterlockInfo, dialog);
                    if (!rtn)
                    {
                        return false;
                    }
                    ClsWriteBaseAnaLogData writeBaseAnaLogData = null;
                    writeBaseAnaLogData = GetBaseAnaLogData(controlData.AnalogOutputData, clsInterlockInfo);
                    rtn = clsHouseCom.WriteAnaLog(password, writeBaseAnaLogData, ref errCode);
                    if (rtn && !string.IsNullOrWhiteSpace(errCode))
                    {
                        ClsHouseCom.GetErrorMessage(errCode, dialog, true);
                        return false;
                    }
                }
                else
                {
                    // A terminal without a control entry still gets its records. The fresh info
                    // carries only the OID, so its contact slots keep the new object's defaults;
                    // where those are null, the compare and logic writers send records holding
                    // just the terminal ID and contact number.
                    clsInterlockInfo = new ClsInterlockInfo();
                    clsInterlockInfo.OID = oid;
                    //比較条件情報
                    rtn = WriteCompareConditionData(password, clsHouseCom, clsInterlockInfo, dialog);
                    if (!rtn)
                    {
                        return false;
                    }
                    //論理条件情報
                    rtn = WriteLogicConditionData(password, clsHouseCom, clsInterlockInfo, dialog);
                    if (!rtn)
                    {
                        return false;
                    }
                    ClsWriteBaseAnaLogData writeBaseAnaLogData = null;
                    // GetBaseAnaLogData receives the fresh info's AnalogOutputData; when that is
                    // null, only the terminal ID is filled in.
                    writeBaseAnaLogData = GetBaseAnaLogData(clsInterlockInfo.AnalogOutputData, clsInterlockInfo);
                    rtn = clsHouseCom.WriteAnaLog(password, writeBaseAnaLogData, ref errCode);
                    if (rtn && !string.IsNullOrWhiteSpace(errCode))
                    {
                        ClsHouseCom.GetErrorMessage(errCode, dialog, true);
                        return false;
                    }
                }
            }
            // With an empty TerminalList the loop never runs, and this returns the WriteBaseUnitIP
            // result; otherwise it is the return of the last analog write.
            return rtn;
        }
        /// <summary>
        /// 比較条件情報を書き込みます。
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <param name="clsHouseCom">API</param>
        /// <param name="clsInterlockInfo">制御情報</param>
        /// <param name="dialog">ダイアログ</param>
        /// <returns>判定</returns>
        private bool WriteCompareConditionData(string password, ClsHouseCom clsHouseCom, ClsInterlockInfo clsInterlockInfo, ClsProcessDialog dialog)
        {
            //接点No1(出力)
            bool rtn = false;
            // OutPutKbn must be set before each call, because WriteCompareCondition uses it as the
            // contact number when the slot is null. Contacts go out in the order 1, 2, 3, and the
            // first failure leaves the later contacts unwritten.
            clsInterlockInfo.OutPutKbn = C_CONTACT_OUTPUT_1;
            rtn = WriteCompareCondition(password, clsHouseCom, clsInterlockInfo.ContactOutputData1, clsInterlockInfo, dialog);
            if (!rtn)
            {
                return false;
            }
            //接点No2
            clsInterlockInfo.OutPutKbn = C_CONTACT_OUTPUT_2;
            rtn = WriteCompareCondition(password, clsHouseCom, clsInterlockInfo.ContactOutputData2, clsInterlockInfo, dialog);
            if (!rtn)
            {
                return false;
            }
            //接点No3
            clsInterlockInfo.OutPutKbn = C_CONTACT_OUTPUT_3;
            rtn = WriteCompareCondition(password, clsHouseCom, clsInterlockInfo.ContactOutputData3, clsInterlockInfo, dialog);
            if (!rtn)
            {
                return false;
            }
            return rtn;
        }
        /// <summary>
        /// 比較条件情報を書き込みます。
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <param name="clsHouseCom">API</param>
        /// <param name="clsContactOutputData">接点出力情報</param>
        /// <param name="clsInterlockInfo">制御情報</param>
        /// <param name="dialog">ダイアログ</param>
        /// <returns>判定</returns>
        private bool WriteCompareCondition(string password, ClsHouseCom clsHouseCom, ClsContactOutputData clsContactOutputData, ClsInterlockInfo clsInterlockInfo, ClsProcessDialog dialog)
        {
            bool rtn = false;
            string errCode = "";
            // Counts only Condition expressions, so the n-th condition lands in ElementList slot n
            // whatever sits between them. For a list of condition, logical operator, condition,
            // the two conditions fill slots 0 and 1 and the operator takes no slot.
            int index = 0;
            if (clsContactOutputData != null)
            {
                //書込情報を作成
                ClsWriteBaseUnitConditionData conditionData = new ClsWriteBaseUnitConditionData();
                // Terminal ID and contact number are reassigned on every pass with identical
                // values. With an empty ExpressionList they are never set, and the record is sent
                // with the object's defaults for those fields.
                foreach (ClsExpressionData expressionData in clsContactOutputData.ExpressionList)
                {
                    //端子情報
                    ClsConfigData configData = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(clsInterlockInfo.OID);
                    // The ID is that of the terminal being configured, looked up by the info's OID
                    // and cast to a byte; measured sources inside the elements may name other
                    // terminals.
                    conditionData.TerminateID = (byte)configData.ID;
                    // Here the contact number is the output's own OutputID. Slot k only ever holds
                    // OutputID k, so it matches the OutPutKbn used in the null branch.
                    conditionData.ContactNo = (byte)clsContactOutputData.OutputID;
                    //条件式情報
                    if (expressionData.ExpressionType == ClsExpressionData.E_EXPRESSION_TYPE.Condition)
                    {
                        SetBaseUnitConditionData(conditionData, expressionData, clsInterlockInfo.AnalogOutputData, index);
                        index++;
                    }
                }
                // One compare record per contact carries all of that contact's conditions at once.
                rtn = clsHouseCom.WriteCompareCondition(password, conditionData, ref errCode);
                if (rtn && !string.IsNullOrWhiteSpace(errCode))
                {
                    ClsHouseCom.GetErrorMessage(errCode, dialog, true);
                    return false;
                }
            }
            else
            {
                //書込情報を作成
                ClsWriteBaseUnitConditionData conditionData = new ClsWriteBaseUnitConditionData();
                //端子情報
                ClsConfigData configData = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(clsInterlockInfo.OID);
                // A missing output still sends a record with terminal ID and contact number, so a
                // record is sent for every contact of every terminal.
                conditionData.TerminateID = (byte)configData.ID;
                conditionData.ContactNo = (byte)clsInterlockInfo.OutPutKbn;
                rtn = clsHouseCom.WriteCompareCondition(password, conditionData, ref errCode);
                if (rtn && !string.IsNullOrWhiteSpace(errCode))
                {
                    ClsHouseCom.GetErrorMessage(errCode, dialog, true);
                    return false;
                }
            }
            return rtn;
        }
        /// <summary>
        /// 書込情報を取得します。
        /// </summary>
        /// <param name="conditionData">書込情報</param>
        /// <param name="clsExpressionData">条件式情報</param>
        /// <param name="clsAnalogOutputData">アナログ出力情報</param>
        /// <param name="index">条件式No</param>
        private void SetBaseUnitConditionData(ClsWriteBaseUnitConditionData conditionData, ClsExpressionData clsExpressionData, ClsAnalogOutputData clsAnalogOutputData, int index)
        {
            //条件式
            ClsConfigData configData = null;
            // getMeasureItem fills configData through ref with the measured terminal; element 2
            // reuses the variable.
            ClsMeasureItem item = null;
            ClsExpressionElementData clsExpressionElementData1 = clsExpressionData.Element1;
            ClsExpressionElementData clsExpressionElementData2 = clsExpressionData.Element2;
            //要素1
            conditionData.ElementList[index].ConditionData1.Type = (byte)clsExpressionElementData1.ElementType;
            // The type byte is stored even for None; a None element leaves Data untouched and
            // carries only its type.
            if (clsExpressionElementData1.ElementType != ClsExpressionElementData.E_ELEMENT_TYPE.None)
            {
                if (clsExpressionElementData1.ElementType == ClsExpressionElementData.E_ELEMENT_TYPE.Float)
                {
                    // Constants are stored as big-endian floats. The value is narrowed to float
                    // first, so digits beyond single precision are lost.
                    ClsUtil.FloatToByteArray((float)clsExpressionElementData1.FloatElement, conditionData.ElementList[index].ConditionData1.Data, ClsHouseCom.Endian.Big);
                }
                else if (clsExpressionElementData1.ElementType == ClsExpressionElementData.E_ELEMENT_TYPE.Digital)
                {
                    // Digital values use little-endian integer encoding with 2 as the third
                    // argument, unlike constants, which are big-endian floats.
                    ClsUtil.IntToByteArray((int)clsExpressionElementData1.DigitalElement, conditionData.ElementList[index].ConditionData1.Data, 2, ClsHouseCom.Endian.Little);
                }
                else if (clsExpressionElementData1.ElementType == ClsExpressionElementData.E_ELEMENT_TYPE.Measure)
                {
                    // A measured source is written as the measured terminal's ID and the item's
                    // register length, followed by a register address. That address is C_STARTADDR
                    // plus the unit and circuit offset from calcOffset plus the item's
                    // RegisterAddress, so an offset of 40 and a register address of 6 give 32768 +
                    // 40 + 6 = 32814.
                    item = getMeasureItem(clsExpressionElementData1.MeasureElement, ref configData);
                    conditionData.ElementList[index].ConditionData1.Data[0] = (byte)configData.ID;
                    conditionData.ElementList[index].ConditionData1.Data[1] = (byte)item.RegisterLength;
                    int offset = calcOffset(clsExpressionElementData1.MeasureElement);
                    ClsUtil.IntToByteArray(C_STARTADDR + offset + item.RegisterAddress, conditionData.ElementList[index].ConditionData1.Data, 2, ClsHouseCom.Endian.Little);
                }
            }
            // Both reserve fields of every element are given C_RESERVE, the form's single
            // four-byte array.
            conditionData.ElementList[index].ConditionData1.Reserve = C_RESERVE;
            //演算子
            conditionData.ElementList[index].Operator = (byte)clsExpressionData.Operator;
            //要素2
            conditionData.ElementList[index].ConditionData2.Type = (byte)clsExpressionElementData2.ElementType;
            // Element 2 has no separate None guard, but a None type matches none of the branches,
            // so it too keeps only its type byte.
            if (clsExpressionElementData2.ElementType == ClsExpressionElementData.E_ELEMENT_TYPE.Float)
            {
                ClsUtil.FloatToByteArray((float)clsExpressionElementData2.FloatElement, conditionData.ElementList[index].ConditionData2.Data, ClsHouseCom.Endian.Big);
            }
            else if (clsExpressionElementData2.ElementType == ClsExpressionElementData.E_ELEMENT_TYPE.Digital)
            {
                ClsUtil.IntToByteArray((int)clsExpressionElementData2.DigitalElement, conditionData.ElementList[index].ConditionData2.Data, 2, ClsHouseCom.Endian.Little);
            }
            else if (clsExpressionElementData2.ElementType == ClsExpressionElementData.E_ELEMENT_TYPE.Measure)
            {
                // getMeasureItem overwrites configData, so the ID written next belongs to element
                // 2's own measured terminal.
                item = getMeasureItem(clsExpressionElementData2.MeasureElement, ref configData);
                conditionData.ElementList[index].ConditionData2.Data[0] = (byte)configData.ID;
                conditionData.ElementList[index].ConditionData2.Data[1] = (byte)item.RegisterLength;
                int offset = calcOffset(clsExpressionElementData2.MeasureElement);
                ClsUtil.IntToByteArray(C_STARTADDR + offset + item.RegisterAddress, conditionData.ElementList[index].ConditionData2.Data, 2, ClsHouseCom.Endian.Little);
            }
            conditionData.ElementList[index].ConditionData2.Reserve = C_RESERVE;
        }
        /// <summary>
        /// モデル名を取得します。
        /// </summary>
        /// <param name="termData">端子情報</param>
        /// <param name="unitIdx">コネクタ区分</param>
        /// <returns>モデル名</returns>
        private string GetModelName(ClsConfigData termData,UnitIdxEnum unitIdx)
        {
            // Only the three extension unit slots resolve to a model. Any other unit index yields
            // an empty name, which getMeasureItem then passes to FindMeasureItem.
            string modelName = "";
            //ユニット情報取得
            switch (unitIdx)
            {
                case UnitIdxEnum.ExtensionUnit1:
                    modelName = termData.ExtensionUnit1.Model;
                    break;
                case UnitIdxEnum.ExtensionUnit2:
                    modelName = termData.ExtensionUnit2.Model;
                    break;
                case UnitIdxEnum.ExtensionUnit3:
                    modelName = termData.ExtensionUnit3.Model;
                    break;
                default:
                    break;
            }
            return modelName;
        }
        /// <summary>
        /// 論理条件情報を書き込みます。
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <param name="clsHouseCom">API</param>
        /// <param name="clsInterlockInfo">制御情報</param>
        /// <param name="dialog">ダイアログ</param>
        /// <returns>判定</returns>
        private bool WriteLogicConditionData(string password, ClsHouseCom clsHouseCom, ClsInterlockInfo clsInterlockInfo, ClsProcessDialog dialog)
        {
            bool rtn = false;
            // Uses the same contact order and OutPutKbn rule as the compare pass. Logic records
            // for a terminal are sent only after all three of its compare records succeeded.
            clsInterlockInfo.OutPutKbn = C_CONTACT_OUTPUT_1;
            rtn = WriteLogicCondition(password, clsHouseCom, clsInterlockInfo.ContactOutputData1,clsInterlockInfo, dialog);
            if (!rtn)
            {
                return false;
            }
            clsInterlockInfo.OutPutKbn = C_CONTACT_OUTPUT_2;
            rtn = WriteLogicCondition(password, clsHouseCom, clsInterlockInfo.ContactOutputData2, clsInterlockInfo, dialog);
            if (!rtn)
            {
                return false;
            }
            clsInterlockInfo.OutPutKbn = C_CONTACT_OUTPUT_3;
            rtn = WriteLogicCondition(password, clsHouseCom, clsInterlockInfo.ContactOutputData3,clsInterlockInfo, dialog);
            if (!rtn)
            {
                return false;
            }
            return rtn;
        }
        /// <summary>
        /// 論理条件情報を書き込みます。
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <param name="clsHouseCom">API</param>
        /// <param name="clsContactOutputData">接点出力情報</param>
        /// <param name="clsInterlockInfo">制御情報</param>
        /// <param name="dialog">ダイアログ</param>
        /// <returns>判定</returns>
        private bool WriteLogicCondition(string password, ClsHouseCom clsHouseCom, ClsContactOutputData clsContactOutputData, ClsInterlockInfo clsInterlockInfo, ClsProcessDialog dialog)
        {
            bool rtn = false;
            string errCode = "";
            //制度ID
            int oid = 0;
            int cnt = 0;
            int index = 0;
            // Condition numbers start at 1 and rise in the order the loop visits conditions, which
            // follows arrOrder rather than list order.
            int set = 1;
            //書込情報を作成
            ClsWriteBaseUnitLogicData logicData = new ClsWriteBaseUnitLogicData();
            oid = clsInterlockInfo.OID;
            if (clsContactOutputData != null)
            {
                //端子情報
                ClsConfigData configData = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(oid);
                // TerminateID and ContactNo are set in both branches, so even an empty record
                // names its terminal and contact.
                logicData.TerminateID = (byte)configData.ID;
                logicData.ContactNo = (byte)clsInterlockInfo.OutPutKbn;
                // ON and OFF delays are written little-endian with 0 as the third argument.
                ClsUtil.IntToByteArray(clsContactOutputData.Delay, logicData.ControlDelayTimeOn, 0, ClsHouseCom.Endian.Little);
                ClsUtil.IntToByteArray(clsContactOutputData.Delay_OFF, logicData.ControlDelayTimeOff, 0, ClsHouseCom.Endian.Little);
                cnt = clsContactOutputData.ExpressionList.Count;
                index = 0;
                //要素
                int[] arrOrder = {1, 2, 0};
                for (int i = 0; i <= cnt - 1; i++)
                {
                    // With two entries only the first pass runs, so only list position 1 is
                    // written, into slot 0. A single entry makes the first pass read position 1
                    // and throw, and more than three entries index past arrOrder; both are
                    // reported by WriteSettingData's catch.
                    if ((i > 0 && cnt == 2))
                    { 
                        continue;
                    }
                    ClsExpressionData clsExpressionData = clsContactOutputData.ExpressionList[arrOrder[i]];
                    // The type byte is written for every visited entry, None included; Data is set
                    // only for conditions and logical operators.
                    logicData.ElementList[index].Type = (byte)clsExpressionData.ExpressionType;
                    if (clsExpressionData.ExpressionType != ClsExpressionData.E_EXPRESSION_TYPE.None)
                    {
                         if (clsExpressionData.ExpressionType == ClsExpressionData.E_EXPRESSION_TYPE.Condition)
                         {
                             logicData.ElementList[index].Data = (byte)set;
                             set++;
                         }
                         else if (clsExpressionData.ExpressionType == ClsExpressionData.E_EXPRESSION_TYPE.LogicalOperator)
                         {
                             // An operator stores its enum value, cast to a byte, as the data.
                             logicData.ElementList[index].Data = (byte)clsExpressionData.LogicalOperator;
                         }
                    }
                    // The slot index advances even for None entries, keeping slots aligned with
                    // the visit order.
                    index++;
                }
            }
            else
            {
                //端子情報
                ClsConfigData configData = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(oid);
                logicData.TerminateID = (byte)configData.ID;
                logicData.ContactNo = (byte)clsInterlockInfo.OutPutKbn;
            }
            rtn = clsHouseCom.WriteLogicCondition(password, logicData, ref errCode);
            if (rtn && !string.IsNullOrWhiteSpace(errCode))
            {
                ClsHouseCom.GetErrorMessage(errCode, dialog, true);
                return false;
            }
            return rtn;
        }
        /// <summary>
        /// 書込情報を作成します。
        /// </summary>
        /// <param name="clsAnalogOutputData">アナログ出力情報</param>
        /// <param name="clsInterlockInfo">制御情報</param>
        /// <returns>書込情報</returns>
        private ClsWriteBaseAnaLogData GetBaseAnaLogData(ClsAnalogOutputData clsAnalogOutputData, ClsInterlockInfo clsInterlockInfo)
        {
            //書込情報を作成
            ClsWriteBaseAnaLogData anaLogData = new ClsWriteBaseAnaLogData();
            ClsConfigData configData = null;
            //計測項目
            ClsMeasureItem item = null;
            int oid = clsInterlockInfo.OID;
            if (clsAnalogOutputData != null)
            {
                //端子情報
                ClsConfigData configData1 = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(oid);
                // The record is addressed to the configured terminal by its OID, while the
                // measured source below may belong to another terminal.
                anaLogData.TerminateID = (byte)configData1.ID;
                // OutputRange serves both as the record's output type and as the switch for the
                // scaling formula below.
                anaLogData.OutputType = (byte)clsAnalogOutputData.OutputRange;
                anaLogData.CompareControlMeasuredValueType = (byte)clsAnalogOutputData.MeasureType;
                //計測項目
                item = getMeasureItem(clsAnalogOutputData.MeasureElement, ref configData);
                // configData now holds the measured terminal through getMeasureItem's ref. Its ID,
                // the item's register length and the offset address fill ControlMeasuredValue in
                // the same layout as condition elements.
                anaLogData.ControlMeasuredValue[0] = (byte)configData.ID;
                anaLogData.ControlMeasuredValue[1] = (byte)item.RegisterLength;
                int offset = calcOffset(clsAnalogOutputData.MeasureElement);
                ClsUtil.IntToByteArray(C_STARTADDR + offset + item.RegisterAddress, anaLogData.ControlMeasuredValue, 2, ClsHouseCom.Endian.Little);
                // Input bounds pass through Convert.ToDecimal before narrowing to float. When they
                // are text, they are parsed with the current culture, and bad text throws
                // FormatException.
                ClsUtil.FloatToByteArray((float)Convert.ToDecimal(clsAnalogOutputData.Input_Max), anaLogData.ControlMeasuredMaxValue, ClsHouseCom.Endian.Big);
                ClsUtil.FloatToByteArray((float)Convert.ToDecimal(clsAnalogOutputData.Input_Min), anaLogData.ControlMeasuredMinValue, ClsHouseCom.Endian.Big);
                // Scale bounds and output bounds are kept as text and parsed at each use with
                // Convert.ToDecimal; a null string converts to 0.
                string outScaleLower = clsAnalogOutputData.Outputscale_Lower;
                string outScaleUpper = clsAnalogOutputData.Outputscale_Upper;
                string outMin = clsAnalogOutputData.Output_Min;
                string outMax = clsAnalogOutputData.Output_Max;
                // Range 0 maps the scale linearly onto 4 to 20 as 4 + 16 / (upper - lower) *
                // (value - lower). With a scale of 0 to 100 and outputs of 25 and 100, the minimum
                // becomes 4 + 0.16 * 25 = 8 and the maximum 20. Equal scale bounds divide a
                // decimal by zero and throw.
                if (clsAnalogOutputData.OutputRange == 0)
                {
                    ClsUtil.FloatToByteArray((float)(4 + (16 / (Convert.ToDecimal(outScaleUpper) - Convert.ToDecimal(outScaleLower)) * (Convert.ToDecimal(outMin) - Convert.ToDecimal(outScaleLower)))), anaLogData.MeasuredMinValueScailing, ClsHouseCom.Endian.Big);
                    ClsUtil.FloatToByteArray((float)(4 + (16 / (Convert.ToDecimal(outScaleUpper) - Convert.ToDecimal(outScaleLower)) * (Convert.ToDecimal(outMax) - Convert.ToDecimal(outScaleLower)))), anaLogData.MeasuredMaxValueScailing, ClsHouseCom.Endian.Big);
                }
                else if (clsAnalogOutputData.OutputRange == 1)
                {
                    ClsUtil.FloatToByteArray((float)(0 + (5 / (Convert.ToDecimal(outScaleUpper) - Convert.ToDecimal(outScaleLower)) * (Convert.ToDecimal(outMin) - Convert.ToDecimal(outScaleLower)))), anaLogData.MeasuredMinValueScailing, ClsHouseCom.Endian.Big);
                    ClsUtil.FloatToByteArray((float)(0 + (5 / (Convert.ToDecimal(outScaleUpper) - Convert.ToDecimal(outScaleLower)) * (Convert.ToDecimal(outMax) - Convert.ToDecimal(outScaleLower)))), anaLogData.MeasuredMaxValueScailing, ClsHouseCom.Endian.Big);
                }
            }
            else
            {
                //端子情報
                ClsConfigData configData2 = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(oid);
                // Without analog output data only the terminal ID is set, so every terminal still
                // gets an analog record.
                anaLogData.TerminateID = (byte)configData2.ID;
            }
            return anaLogData;
        }
        /// <summary>
        /// コンプレッサー設定情報を書き込みます。
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <param name="clsHouseCom">API</param>
        /// <param name="dialog">ダイアログ</param>
        /// <returns>判定</returns>
        private bool WriteSettingCompressorData(string password, ClsHouseCom clsHouseCom, ClsProcessDialog dialog)
        {
            bool rtn = false;
            string errCode = "";
            //基幹ユニットIP
            rtn = clsHouseCom.WriteBaseUnitIP(password, ref errCode);
            if (rtn && !string.IsNullOrWhiteSpace(errCode))
            {
                ClsHouseCom.GetErrorMessage(errCode, dialog, true);
                return false;
            }
            //書込情報
            ClsWriteCompressorSettingData settingData = null;
            // Compressor mode reads the single ControlData rather than the per-terminal
            // ControlList used by interlock mode, and it does not walk TerminalList.
            ClsControlData controlData = ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.ControlData;
            // The setting record is sent only when CompData exists; the later steps run whether or
            // not it does.
            if (controlData.CompData != null)
            {
                //コンプレッサー書込情報
                settingData = GetCompressorSettingData(controlData.CompData);
                //コンプレッサー設定情報
                rtn = clsHouseCom.WriteCompressorSetting(settingData, password, ref errCode);
                if (rtn && !string.IsNullOrWhiteSpace(errCode))
                {
                    ClsHouseCom.GetErrorMessage(errCode, dialog, true);
                    return false;
                }
            }
            // Contact points and stop order go out together, and only for a non-empty compressor
            // list; both fill their arrays from each compressor's No.
            if (controlData.CompDataList != null && controlData.CompDataList.Count != 0)
            {
                //コンプレッサー書込情報
                ClsWriteCompressorContactPointData contactPointData = null;
                contactPointData = GetCompressorContactPointData(controlData);
                //コンプレッサー接点情報
                rtn = clsHouseCom.WriteCompressorContactPoint(contactPointData, password, ref errCode);
                if (rtn && !string.IsNullOrWhiteSpace(errCode))
                {
                    ClsHouseCom.GetErrorMessage(errCode, dialog, true);
                    return false;
                }
                //コンプレッサー書込情報
                ClsWriteCompressorStopOrderData stopOrderData = null;
                stopOrderData = GetCompressorStopOrderData(controlData);
                //コンプレッサー停止設定情報
                rtn = clsHouseCom.WriteCompressorStopOrder(stopOrderData, password, ref errCode);
                if (rtn && !string.IsNullOrWhiteSpace(errCode))
                {
                    ClsHouseCom.GetErrorMessage(errCode, dialog, true);
                    return false;
                }
            }
            // Calendar and day patterns need at least one daily pattern. The calendar is also
            // skipped without CalendarData, while the day patterns are still written.
            if (controlData.DailyPatternDataList != null && controlData.DailyPatternDataList.Count != 0)
            {
                if (controlData.CalendarData != null)
                {
                    //コンプレッサー書込情報
                    ClsWriteCompressorCalendarData calendarData = null;
                    calendarData = GetCompressorCalendarrData(controlData);
                    //コンプレッサーカレンダー情報
                    rtn = clsHouseCom.WriteCompressorCalendar(calendarData, password, ref errCode);
                    if (rtn && !string.IsNullOrWhiteSpace(errCode))
                    {
                        ClsHouseCom.GetErrorMessage(errCode, dialog, true);
                        return false;
                    }
                }
                //コンプレッサーパターンデータ情報
                rtn = WriteCompressorDayPatternData(password, controlData, clsHouseCom, dialog);
                if (!rtn)
                {
                    return false;
                }
            }
            // Returns true once every applicable step has passed. A configuration with none of the
            // optional parts sends only the base unit IP.
            return true;
        }
        /// <summary>
        /// 計測項目を取得します。
        /// </summary>
        /// <param name="measureElementData">計測要素データ</param>
        /// <param name="termData">端子情報</param>
        /// <returns>計測項目</returns>
        private ClsMeasureItem getMeasureItem(ClsMeasureElementData measureElementData,ref ClsConfigData termData)
        {
            UnitIdxEnum unitIdx;
            int itemID = 0;
            string modelName = "";
            int OID = measureElementData.TerminalOID;
            // termData is the caller's variable, replaced here with the terminal the measurement
            // comes from, found by TerminalOID. Callers then write that terminal's ID into the
            // source bytes.
            termData = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(OID);
            unitIdx = measureElementData.UnitIdx;
            modelName = GetModelName(termData, unitIdx);
            itemID = measureElementData.MeasureItemID;
            // The item is found by the model fitted in the chosen extension unit slot together
            // with MeasureItemID, so RegisterLength and RegisterAddress depend on that unit's
            // model.
            return ClsProgram.gModelMgr.FindMeasureItem(modelName, itemID);
        }
        /// <summary>
        /// コンプレッサー書込情報を作成します。
        /// </summary>
        /// <param name="clsCompData">制御データ</param>
        /// <returns>コンプレッサー書込情報</returns>
        private ClsWriteCompressorSettingData GetCompressorSettingData(ClsCompData clsCompData)
        {
            //コンプレッサー書込情報
            ClsWriteCompressorSettingData writeCompressorSettingData = new ClsWriteCompressorSettingData();
            //端子情報
            ClsConfigData configData = null;
            ClsMeasureItem pressureItem = null;
            // Startup delay and adjustment operation time are little-endian integers with 0 as the
            // third argument.
            ClsUtil.IntToByteArray(clsCompData.StartupDelayTime, writeCompressorSettingData.StartDaleyTime, 0, ClsHouseCom.Endian.Little);
            ClsUtil.IntToByteArray(clsCompData.AdjustOperatingTime, writeCompressorSettingData.AdjustmentOperationTime, 0, ClsHouseCom.Endian.Little);
            ClsMeasureElementData measureElementData = clsCompData.PressMeasureElentItem.MeasureElement;
            //計測項目
            pressureItem = getMeasureItem(measureElementData,ref configData);
            // Pressure source bytes follow the condition-element layout: measured terminal ID,
            // register length, then 32768 plus calcOffset plus RegisterAddress.
            writeCompressorSettingData.MeasurementElements[0] = (byte)configData.ID;
            writeCompressorSettingData.MeasurementElements[1] = (byte)pressureItem.RegisterLength;
            int offset = calcOffset(measureElementData);
            ClsUtil.IntToByteArray(C_STARTADDR + offset + pressureItem.RegisterAddress, writeCompressorSettingData.MeasurementElements, 2, ClsHouseCom.Endian.Little);
            writeCompressorSettingData.Reserve = C_RESERVE;
            // The limits map one to one as big-endian floats: upper limit 1 to the upper limit
            // field, upper limit 2 to the uppermost, lower limit 1 to the lower limit, and lower
            // limit 2 to the lowest.
            ClsUtil.FloatToByteArray(clsCompData.PressUpperLimit1, writeCompressorSettingData.PressureUpperLimit, ClsHouseCom.Endian.Big);
            ClsUtil.FloatToByteArray(clsCompData.PressUpperLimit2, writeCompressorSettingData.PressureUppermostLimit, ClsHouseCom.Endian.Big);
            ClsUtil.FloatToByteArray(clsCompData.PressLowerLimit1, writeCompressorSettingData.PressureLowerLimit, ClsHouseCom.Endian.Big);
            ClsUtil.FloatToByteArray(clsCompData.PressLowerLimit2, writeCompressorSettingData.PressureLowestLimit, ClsHouseCom.Endian.Big);

            return writeCompressorSettingData;
        }
        /// <summary>
        /// コンプレッサー接点情報を作成します。
        /// </summary>
        /// <param name="clsControlData">制御データ</param>
        /// <returns>接点情報</returns>
        private ClsWriteCompressorContactPointData GetCompressorContactPointData(ClsControlData clsControlData)
        {
            //コンプレッサー書込情報
            ClsWriteCompressorContactPointData writeCompressorContactPointData = new ClsWriteCompressorContactPointData();
            int no = 0;
            int oid = 0;
            //端子情報
            ClsConfigData configData = null;
            foreach (ClsCompNumberData compNumberData in clsControlData.CompDataList)
            {
                // No is used 1-based, so compressor No n fills slot n-1. A No of 0 or one past the
                // array throws IndexOutOfRangeException, and a repeated No overwrites the earlier
                // slot.
                no = compNumberData.No;
                ClsContactAllocation clsContactAllocation = compNumberData.ContactAllocation;
                //稼働断 
                oid = clsContactAllocation.LoadUnload.ContactOutputData.OID;
                // Load/unload, start and stop each resolve their own output's OID to a terminal ID
                // and use that output's OutputID as the contact number, so the three roles may sit
                // on different terminals.
                configData = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(oid);
                writeCompressorContactPointData.ContactPointsData[no - 1].LULPoints.TerminalID = (byte)configData.ID;
                writeCompressorContactPointData.ContactPointsData[no - 1].LULPoints.ContactNo = (byte)clsContactAllocation.LoadUnload.ContactOutputData.OutputID;
                //運転
                oid = clsContactAllocation.Start.ContactOutputData.OID;
                configData = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(oid);
                writeCompressorContactPointData.ContactPointsData[no - 1].OperationPoints.TerminalID = (byte)configData.ID;
                writeCompressorContactPointData.ContactPointsData[no - 1].OperationPoints.ContactNo = (byte)clsContactAllocation.Start.ContactOutputData.OutputID;
                //停止
                oid = clsContactAllocation.Stop.ContactOutputData.OID;
                configData = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(oid);
                writeCompressorContactPointData.ContactPointsData[no - 1].StopPoints.TerminalID = (byte)configData.ID;
                writeCompressorContactPointData.ContactPointsData[no - 1].StopPoints.ContactNo = (byte)clsContactAllocation.Stop.ContactOutputData.OutputID;
            }
            return writeCompressorContactPointData;
        }
        /// <summary>
        /// コンプレッサー書込情報を作成します。
        /// </summary>
        /// <param name="clsControlData">制御データ</param>
        /// <returns>コンプレッサー書込情報</returns>
        private ClsWriteCompressorStopOrderData GetCompressorStopOrderData(ClsControlData clsControlData)
        {
            //コンプレッサー書込情報
            ClsWriteCompressorStopOrderData writeCompressorStopOrderData = new ClsWriteCompressorStopOrderData();
            //番号順番
            int order = 0;
            //優先度→No昇順に並び替え
            foreach (ClsCompNumberData compNumberData in clsControlData.CompDataList.OrderBy(x => x.ContactAllocation.Priority).ThenBy(x => x.No).ToList())
            {
                // OrderNumbers lists compressor Nos sorted by Priority ascending, with ties broken
                // by No. For No 1 with priority 2 and Nos 2 and 3 with priority 1, the order is 2,
                // 3, 1. Slots beyond the list count keep their initial values.
                writeCompressorStopOrderData.OrderNumbers[order] = (byte)compNumberData.No;
                order++;
            }
            return writeCompressorStopOrderData;
        }
        /// <summary>
        /// コンプレッサー書込情報を作成します。
        /// </summary>
        /// <param name="clsControlData">制御データ</param>
        /// <returns>コンプレッサー書込情報</returns>
        private ClsWriteCompressorCalendarData GetCompressorCalendarrData(ClsControlData clsControlData)
        {
            //コンプレッサー書込情報
            ClsWriteCompressorCalendarData writeCompressorCalendarData = new ClsWriteCompressorCalendarData();
            string dayKey = "";
            DateTime day;
            Dictionary<string, int> dicDate = new Dictionary<string, int>();
            // The key format follows the UI language. It only has to agree between the
            // exception-day keys built below and the per-day lookup, since both read DateFormart,
            // and this shared field is set here before either use.
            if (ClsConfig.Language.Equals(C_LANGUAGE_JA) || ClsConfig.Language.Equals(C_LANGUAGE_ZH_HANS))
            {
                DateFormart = "yyyy/M/d";
            }
            else
            {
                DateFormart = "M/d/yyyy";
            }
            ClsCalendarData clsCalendarData = clsControlData.CalendarData;
            ClsWeeklyPattern clsWeeklyPattern = clsCalendarData.WeeklyPattern;
            foreach (ClsExDayPatternData clsExDayPatternData in clsCalendarData.ExDayPatternList)
            {
                // Exception days are keyed by their formatted date and map to a daily pattern
                // number, which takes precedence over the weekly pattern for that day.
                if (!dicDate.ContainsKey(clsExDayPatternData.Day))
                {
                    dicDate.Add(clsExDayPatternData.ToDate().ToString(DateFormart), clsExDayPatternData.DailyPatternNo); 
                }
            }
            // StartDate carries year and month; appending /1 supplies the day before
            // Convert.ToDateTime parses the text with the current culture. Unparsable text throws,
            // and WriteSettingData reports it.
            DateTime startDate = Convert.ToDateTime(clsCalendarData.StartDate + "/1");
            //開始年月日
            ClsUtil.IntToByteArray(startDate.Year, writeCompressorCalendarData.StartYear, 0, ClsHouseCom.Endian.Little);
            writeCompressorCalendarData.StartMonth = (byte)startDate.Month;
            writeCompressorCalendarData.StartDay = (byte)startDate.Day;

            // Fills one slot per consecutive day from the start date. An exception day wins;
            // otherwise the weekly pattern number for that weekday is used, cast to a byte.
            for (int i = 0; i < writeCompressorCalendarData.PatternOfDays.Length; i++)
            {
                day = startDate.AddDays(i);
                dayKey = day.ToString(DateFormart);                
                switch (day.DayOfWeek)
                {
                    case DayOfWeek.Sunday:
                        if (dicDate.ContainsKey(dayKey))
                        {
                            writeCompressorCalendarData.PatternOfDays[i] = (byte)dicDate[dayKey];
                        }
                        else
                        {
                            writeCompressorCalendarData.PatternOfDays[i] = (byte)clsWeeklyPattern.Sun;
                        }
                        break;
                    case DayOfWeek.Monday:
                        if (dicDate.ContainsKey(dayKey))
                        {
                            writeCompressorCalendarData.PatternOfDays[i] = (byte)dicDate[dayKey];
                        }
                        else
                        {
                            writeCompressorCalendarData.PatternOfDays[i] = (byte)clsWeeklyPattern.Mon;
                        }
                        break;
                    case DayOfWeek.Tuesday:
                        if (dicDate.ContainsKey(dayKey))
                        {
                            writeCompressorCalendarData.PatternOfDays[i] = (byte)dicDate[dayKey];
                        }
                        else
                        {
                            writeCompressorCalendarData.PatternOfDays[i] = (byte)clsWeeklyPattern.Tue;
                        }
                        break;
                    case DayOfWeek.Wednesday:
                        if (dicDate.ContainsKey(dayKey))
                        {
                            writeCompressorCalendarData.PatternOfDays[i] = (byte)dicDate[dayKey];
                        }
                        else
                        {
                            writeCompressorCalendarData.PatternOfDays[i] = (byte)clsWeeklyPattern.Wed;
                        }
                        break;
                    case DayOfWeek.Thursday:
                        if (dicDate.ContainsKey(dayKey))
                        {
                            writeCompressorCalendarData.PatternOfDays[i] = (byte)dicDate[dayKey];
                        }
                        else
                        {
                            writeCompressorCalendarData.PatternOfDays[i] = (byte)clsWeeklyPattern.Thu;
                        }
                        break;
                    case DayOfWeek.Friday:
                        if (dicDate.ContainsKey(dayKey))
                        {
                            writeCompressorCalendarData.PatternOfDays[i] = (byte)dicDate[dayKey];
                        }
                        else
                        {
                            writeCompressorCalendarData.PatternOfDays[i] = (byte)clsWeeklyPattern.Fri;
                        }
                        break;
                    case DayOfWeek.Saturday:
                        if (dicDate.ContainsKey(dayKey))
                        {
                            writeCompressorCalendarData.PatternOfDays[i] = (byte)dicDate[dayKey];
                        }
                        else
                        {
                            writeCompressorCalendarData.PatternOfDays[i] = (byte)clsWeeklyPattern.Sat;
                        }
                        break;
                    default:
                        break;
                }
            }
            // IsLeap checks C_CALENDER_YEARS, two years from the start. When that span contains no
            // leap day, the last slot is forced to 0.
            if (!IsLeap(startDate, C_CALENDER_YEARS))
            {
                //閏日を含まない場合は最終日を0とする
                writeCompressorCalendarData.PatternOfDays[writeCompressorCalendarData.PatternOfDays.Length - 1] = 0;
            }
            return writeCompressorCalendarData;
        }
        /// <summary>
        /// コンプレッサーパターンデータ情報を書き込みます。
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <param name="clsControlData">制御データ</param>
        /// <param name="clsHouseCom">API</param>
        /// <param name="dialog">ダイアログ</param>
        /// <returns>判定</returns>
        private bool WriteCompressorDayPatternData(string password, ClsControlData clsControlData, ClsHouseCom clsHouseCom, ClsProcessDialog dialog)
        {
            int no = 0;
            // One info object is reused across patterns. DailyPatternNo must be set before each
            // call, because WriteCompressorDayPattern copies it into the record's DayPattern.
            ClsCompressorInfo clsCompressorInfo = new ClsCompressorInfo();
            foreach (ClsDailyPatternData dailyPatternData in clsControlData.DailyPatternDataList)
            {
                no = dailyPatternData.No;
                // Only pattern numbers 1 to 4 are sent, one record each, in list order; other
                // numbers are skipped without error. The first record that fails stops the
                // remaining patterns.
                switch (no)
                { 
                    case C_PATTERN_NUM_1:
                        clsCompressorInfo.ControlTimeList1 = dailyPatternData.ControlTimeList;
                        clsCompressorInfo.DailyPatternNo = C_PATTERN_NUM_1;
                        if (!WriteCompressorDayPattern(password, clsCompressorInfo.ControlTimeList1, clsCompressorInfo, clsHouseCom, dialog))
                        {
                            return false;
                        }
                        break;
                    case C_PATTERN_NUM_2:
                        clsCompressorInfo.ControlTimeList2 = dailyPatternData.ControlTimeList;
                        clsCompressorInfo.DailyPatternNo = C_PATTERN_NUM_2;
                        if (!WriteCompressorDayPattern(password, clsCompressorInfo.ControlTimeList2, clsCompressorInfo, clsHouseCom, dialog))
                        {
                            return false;
                        }
                        break;
                    case C_PATTERN_NUM_3:
                        clsCompressorInfo.ControlTimeList3 = dailyPatternData.ControlTimeList;
                        clsCompressorInfo.DailyPatternNo = C_PATTERN_NUM_3;
                        if (!WriteCompressorDayPattern(password, clsCompressorInfo.ControlTimeList3, clsCompressorInfo, clsHouseCom, dialog))
                        {
                            return false;
                        }
                        break;
                    case C_PATTERN_NUM_4:
                        clsCompressorInfo.ControlTimeList4 = dailyPatternData.ControlTimeList;
                        clsCompressorInfo.DailyPatternNo = C_PATTERN_NUM_4;
                        if (!WriteCompressorDayPattern(password, clsCompressorInfo.ControlTimeList4, clsCompressorInfo, clsHouseCom, dialog))
                        {
                            return false;
                        }
                        break;
                    default:
                        break;
                }
            }
            return true;
        }
        /// <summary>
        /// コンプレッサー日パターン情報を書き込みます。
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <param name="ControlTimeList">制御時間リスト</param>
        /// <param name="clsCompressorInfo">コンプレッサー情報</param>
        /// <param name="clsHouseCom">API</param>
        /// <param name="dialog">ダイアログ</param>
        /// <returns>判定</returns>
        private bool WriteCompressorDayPattern(string password,List<ClsControlTimeData> ControlTimeList,ClsCompressorInfo clsCompressorInfo,ClsHouseCom clsHouseCom, ClsProcessDialog dialog)
        {
            bool rtn = false;
            int index = 0;
            string errCode = "";
            string[] word = null;
            ClsWriteCompressorDayPatternData writeCompressorDayPatternData = new ClsWriteCompressorDayPatternData();
            writeCompressorDayPatternData.DayPattern = (byte)clsCompressorInfo.DailyPatternNo;
            // A null list still sends a record carrying only the pattern number.
            if (ControlTimeList != null)
            {
                index = 0;
                foreach (ClsControlTimeData controlTimeData in ControlTimeList)
                {
                    // Times are split at ':' into hour and minute, so 7:30 gives 7 and 30. Text
                    // without exactly one colon leaves hour and minute at their defaults but still
                    // stores the state; non-numeric parts throw FormatException, and values are
                    // truncated to a byte.
                    word = controlTimeData.Time.Split(C_MARK);
                    if (word.Length == 2)
                    {
                        writeCompressorDayPatternData.PatternData[index].ScheduleHour = (byte)Convert.ToInt16(word[0]);
                        writeCompressorDayPatternData.PatternData[index].ScheduleMinute = (byte)Convert.ToInt16(word[1]);
                    }
                    writeCompressorDayPatternData.PatternData[index].ScheduleStatus = (byte)controlTimeData.State;
                    // Entries fill consecutive slots from 0; more entries than PatternData holds
                    // throw IndexOutOfRangeException.
                    index++;
                }
            }
            rtn = clsHouseCom.WriteCompressorDayPattern(writeCompressorDayPatternData, password, ref errCode);
            if (rtn && !string.IsNullOrWhiteSpace(errCode))
            {
                ClsHouseCom.GetErrorMessage(errCode, dialog, true);
                return false;
            }
            return rtn;
        }
        /// <summary>
        /// スケジュール設定情報を書き込みます。
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <param name="clsHouseCom">API</param>
        /// <param name="dialog">ダイアログ</param>
        /// <returns>判定</returns>
        private bool WriteSettingScheduleData(string password,ClsHouseCom clsHouseCom, ClsProcessDialog dialog)
        {
            bool rtn = false;
            string errCode = "";
            //基幹ユニットIP
            rtn = clsHouseCom.WriteBaseUnitIP(password, ref errCode);
            if (rtn && !string.IsNullOrWhiteSpace(errCode))
            {
                ClsHouseCom.GetErrorMessage(errCode, dialog, true);
                return false;
            }
            ClsControlData controlData = ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.ControlData;
            // Nothing beyond the base unit IP is sent when there are no daily patterns; the
            // calendar additionally needs CalendarData.
            if (controlData.DailyPatternDataList != null && controlData.DailyPatternDataList.Count != 0)
            {
                if (controlData.CalendarData != null)
                {
                    //スケジュール書込情報
                    ClsWriteScheduleCalendarData calendarData = GetScheduleCalendarData(controlData);
                    //スケジュールカレンダー情報
                    rtn = clsHouseCom.WriteScheduleCalendar(calendarData, password, ref errCode);
                    if (rtn && !string.IsNullOrWhiteSpace(errCode))
                    {
                        ClsHouseCom.GetErrorMessage(errCode, dialog, true);
                        return false;
                    }
                }
                // Builds a map from pattern No to terminal OID to three contact slots. Outputs
                // other than IDs 1 to 3 are dropped. A repeated OID within one pattern, or a
                // repeated pattern No, makes Dictionary.Add throw.
                Dictionary<int, ClsTerminalInfo> dicScheduleInfo = new Dictionary<int, ClsTerminalInfo>();
                foreach (ClsDailyPatternData clsDailyPatternData in controlData.DailyPatternDataList)
                {
                    Dictionary<int, ClsContactOutputInfo> diccContactOutputInfo = new Dictionary<int, ClsContactOutputInfo>();
                    foreach (ClsDailyPatternTerminalData clsDailyPatternTerminalData in clsDailyPatternData.TerminalList)
                    {
                        ClsContactOutputInfo clsContactOutputInfo = new ClsContactOutputInfo();
                        foreach (ClsContactOutput contactOutputData in clsDailyPatternTerminalData.ContactOutputList)
                        {
                            switch (contactOutputData.OutputID)
                            {
                                case C_CONTACT_OUTPUT_1:
                                    clsContactOutputInfo.ContactOutput1 = contactOutputData;
                                    break;
                                case C_CONTACT_OUTPUT_2:
                                    clsContactOutputInfo.ContactOutput2 = contactOutputData;
                                    break;
                                case C_CONTACT_OUTPUT_3:
                                    clsContactOutputInfo.ContactOutput3 = contactOutputData;
                                    break;
                                default:
                                    break;
                            }
                        }
                        diccContactOutputInfo.Add(clsDailyPatternTerminalData.OID, clsContactOutputInfo);
                    }
                    // Patterns with no terminals are left out of the map. If their No falls within
                    // the pattern count, the writer sends empty records for them.
                    if (diccContactOutputInfo.Count > 0)
                    {
                        ClsTerminalInfo clsTerminalInfo = new ClsTerminalInfo();
                        clsTerminalInfo.TerminalData = diccContactOutputInfo;
                        dicScheduleInfo.Add(clsDailyPatternData.No, clsTerminalInfo);
                    }
                }
                // If no pattern had terminals, no day pattern records are sent at all and the
                // schedule write still returns true.
                if (dicScheduleInfo.Count > 0)
                {
                    ClsScheduleInfo clsScheduleInfo = new ClsScheduleInfo();
                    clsScheduleInfo.ScheduleData = dicScheduleInfo;
                    //スケジュールパターンデータ情報
                    rtn = WriteScheduleDayPatternData(password, clsHouseCom, controlData, clsScheduleInfo, dialog);
                    if (!rtn)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// スケジュールカレンダー情報を作成します。
        /// </summary>
        /// <param name="clsControlData">制御データ</param>
        /// <returns>スケジュールカレンダー情報</returns>
        private ClsWriteScheduleCalendarData GetScheduleCalendarData(ClsControlData clsControlData)
        {

            ClsWriteScheduleCalendarData writeCalendarData = new ClsWriteScheduleCalendarData();
            string dayKey = "";
            DateTime day;
            Dictionary<string, int> dicDate = new Dictionary<string, int>();
            // Builds the same day-by-day layout as the compressor calendar, but into the schedule
            // calendar record. It also overwrites the shared DateFormart before its keys are made.
            if (ClsConfig.Language.Equals(C_LANGUAGE_JA) || ClsConfig.Language.Equals(C_LANGUAGE_ZH_HANS))
            {
                DateFormart = "yyyy/M/d";
            }
            else
            {
                DateFormart = "M/d/yyyy";
            }
            ClsCalendarData clsCalendarData = clsControlData.CalendarData;
            ClsWeeklyPattern clsWeeklyPattern = clsCalendarData.WeeklyPattern;
            foreach (ClsExDayPatternData clsExDayPatternData in clsCalendarData.ExDayPatternList)
            {
                if (!dicDate.ContainsKey(clsExDayPatternData.Day))
                {
                    dicDate.Add(clsExDayPatternData.ToDate().ToString(DateFormart), clsExDayPatternData.DailyPatternNo);
                }
            }
            // The start text is completed with /1 and parsed with the current culture; an
            // unparsable value throws FormatException, which WriteSettingData catches.
            DateTime startDate = Convert.ToDateTime(clsCalendarData.StartDate + "/1");
            //開始年月日
            ClsUtil.IntToByteArray(startDate.Year, writeCalendarData.StartYear, 0, ClsHouseCom.Endian.Little);
            writeCalendarData.StartMonth = (byte)startDate.Month;
            writeCalendarData.StartDay = (byte)startDate.Day;
            // Each day from the start gets the exception-day pattern when its formatted key is
            // present, otherwise that weekday's entry in WeeklyPattern.
            for (int i = 0; i < writeCalendarData.PatternOfDays.Length; i++)
            {
                day = startDate.AddDays(i);
                dayKey = day.ToString(DateFormart);
                switch (day.DayOfWeek)
                {
                    case DayOfWeek.Sunday:
                        if (dicDate.ContainsKey(dayKey))
                        {
                            writeCalendarData.PatternOfDays[i] = (byte)dicDate[dayKey];
                        }
                        else
                        {
                            writeCalendarData.PatternOfDays[i] = (byte)clsWeeklyPattern.Sun;
                        }
                        break;
                    case DayOfWeek.Monday:
                        if (dicDate.ContainsKey(dayKey))
                        {
                            writeCalendarData.PatternOfDays[i] = (byte)dicDate[dayKey];
                        }
                        else
                        {
                            writeCalendarData.PatternOfDays[i] = (byte)clsWeeklyPattern.Mon;
                        }
                        break;
                    case DayOfWeek.Tuesday:
                        if (dicDate.ContainsKey(dayKey))
                        {
                            writeCalendarData.PatternOfDays[i] = (byte)dicDate[dayKey];
                        }
                        else
                        {
                            writeCalendarData.PatternOfDays[i] = (byte)clsWeeklyPattern.Tue;
                        }
                        break;
                    case DayOfWeek.Wednesday:
                        if (dicDate.ContainsKey(dayKey))
                        {
                            writeCalendarData.PatternOfDays[i] = (byte)dicDate[dayKey];
                        }
                        else
                        {
                            writeCalendarData.PatternOfDays[i] = (byte)clsWeeklyPattern.Wed;
                        }
                        break;
                    case DayOfWeek.Thursday:
                        if (dicDate.ContainsKey(dayKey))
                        {
                            writeCalendarData.PatternOfDays[i] = (byte)dicDate[dayKey];
                        }
                        else
                        {
                            writeCalendarData.PatternOfDays[i] = (byte)clsWeeklyPattern.Thu;
                        }
                        break;
                    case DayOfWeek.Friday:
                        if (dicDate.ContainsKey(dayKey))
                        {
                            writeCalendarData.PatternOfDays[i] = (byte)dicDate[dayKey];
                        }
                        else
                        {
                            writeCalendarData.PatternOfDays[i] = (byte)clsWeeklyPattern.Fri;
                        }
                        break;
                    case DayOfWeek.Saturday:
                        if (dicDate.ContainsKey(dayKey))
                        {
                            writeCalendarData.PatternOfDays[i] = (byte)dicDate[dayKey];
                        }
                        else
                        {
                            writeCalendarData.PatternOfDays[i] = (byte)clsWeeklyPattern.Sat;
                        }
                        break;
                    default:
                        break;
                }
            }
            // As in the compressor calendar, the final slot is zeroed whenever the two-year span
            // holds no leap day.
            if (!IsLeap(startDate, C_CALENDER_YEARS))
            {
                //閏日を含まない場合は最終日を0とする
                writeCalendarData.PatternOfDays[writeCalendarData.PatternOfDays.Length - 1] = 0;
            }
            return writeCalendarData;
        }
        /// <summary>
        /// スケジュールパターンデータ情報を書き込みます。
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <param name="clsHouseCom">API</param>
        /// <param name="clsControlData">制御データ</param>
        /// <param name="clsScheduleInfo">制御情報</param>
        /// <param name="dialog">ダイアログ</param>
        /// <returns>判定</returns>
        private bool WriteScheduleDayPatternData(string password, ClsHouseCom clsHouseCom, ClsControlData clsControlData, ClsScheduleInfo clsScheduleInfo, ClsProcessDialog dialog)
        {
            // An empty terminal list returns false without passing any code to GetErrorMessage.
            // WriteSettingData then treats the schedule write as failed, and the button handler
            // releases setting mode.
            if (ClsProgram.gFmlManager.TerminalConfig.TerminalList.Count == 0)
            {
                return false;
            }
            int index;
            int oid = 0;
            ClsWriteScheduleDayPatternData clsWriteScheduleDayPatternData = new ClsWriteScheduleDayPatternData();
            // How many patterns are sent depends on the terminal count; pattern Nos above that
            // count are never sent.
            int patternCount = GetPatternCount();
            // index numbers records across the whole write: it starts at 1 and rises by one per
            // contact, for every pattern and every terminal. Five terminals give 4 patterns, so 4
            // × 5 × 3 = 60 records numbered 1 to 60; 17 terminals give 2 × 17 × 3 = 102.
            index = 0;
            for (int i = 1; i <= patternCount; i++)
            {
                clsScheduleInfo.PatternNo = i;
                // A pattern missing from the map still sends empty records for all terminals,
                // which keeps the record numbers contiguous.
                if (clsScheduleInfo.ScheduleData.ContainsKey(i))
                {
                    ClsTerminalInfo clsTerminalInfo = clsScheduleInfo.ScheduleData[i];
                    foreach (ClsConfigData configData in ClsProgram.gFmlManager.TerminalConfig.TerminalList)
                    {
                        oid = configData.OID;
                        clsScheduleInfo.OID = oid;
                        //接点出力情報
                        if (clsTerminalInfo.TerminalData.ContainsKey(oid))
                        {
                            ClsContactOutputInfo clsContactOutputInfo = clsTerminalInfo.TerminalData[oid];
                            ClsContactOutput clsContactOutput1 = clsContactOutputInfo.ContactOutput1;
                            clsScheduleInfo.OutPutKbn = C_CONTACT_OUTPUT_1;
                            index++;
                            clsScheduleInfo.Index = index;
                            //パターンデータ
                            if (!WriteScheduleDayPattern(password, clsHouseCom, clsContactOutput1, clsScheduleInfo, dialog))
                            {
                                return false;
                            }
                            ClsContactOutput clsContactOutput2 = clsContactOutputInfo.ContactOutput2;
                            clsScheduleInfo.OutPutKbn = C_CONTACT_OUTPUT_2;
                            index++;
                            clsScheduleInfo.Index = index;
                            if (!WriteScheduleDayPattern(password, clsHouseCom, clsContactOutput2, clsScheduleInfo, dialog))
                            {
                                return false;
                            }
                            ClsContactOutput clsContactOutput3 = clsContactOutputInfo.ContactOutput3;
                            clsScheduleInfo.OutPutKbn = C_CONTACT_OUTPUT_3;
                            index++;
                            clsScheduleInfo.Index = index;
                            if (!WriteScheduleDayPattern(password, clsHouseCom, clsContactOutput3, clsScheduleInfo, dialog))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            ClsContactOutput clsContactOutput1 = null;
                            clsScheduleInfo.OutPutKbn = C_CONTACT_OUTPUT_1;
                            index++;
                            clsScheduleInfo.Index = index;
                            if (!WriteScheduleDayPattern(password, clsHouseCom, clsContactOutput1, clsScheduleInfo, dialog))
                            {
                                return false;
                            }
                            ClsContactOutput clsContactOutput2 = null;
                            clsScheduleInfo.OutPutKbn = C_CONTACT_OUTPUT_2;
                            index++;
                            clsScheduleInfo.Index = index;
                            if (!WriteScheduleDayPattern(password, clsHouseCom, clsContactOutput2, clsScheduleInfo, dialog))
                            {
                                return false;
                            }
                            ClsContactOutput clsContactOutput3 = null;
                            clsScheduleInfo.OutPutKbn = C_CONTACT_OUTPUT_3;
                            index++;
                            clsScheduleInfo.Index = index;
                            if (!WriteScheduleDayPattern(password, clsHouseCom, clsContactOutput3, clsScheduleInfo, dialog))
                            {
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    foreach (ClsConfigData configData in ClsProgram.gFmlManager.TerminalConfig.TerminalList)
                    {
                        clsScheduleInfo.OID = configData.OID;
                        //接点出力情報
                        ClsContactOutput clsContactOutput1 = null;
                        clsScheduleInfo.OutPutKbn = C_CONTACT_OUTPUT_1;
                        index++;
                        clsScheduleInfo.Index = index;
                        if (!WriteScheduleDayPattern(password, clsHouseCom, clsContactOutput1, clsScheduleInfo, dialog))
                        {
                            return false;
                        }
                        ClsContactOutput clsContactOutput2 = null;
                        clsScheduleInfo.OutPutKbn = C_CONTACT_OUTPUT_2;
                        index++;
                        clsScheduleInfo.Index = index;
                        if (!WriteScheduleDayPattern(password, clsHouseCom, clsContactOutput2, clsScheduleInfo, dialog))
                        {
                            return false;
                        }
                        ClsContactOutput clsContactOutput3 = null;
                        clsScheduleInfo.OutPutKbn = C_CONTACT_OUTPUT_3;
                        index++;
                        clsScheduleInfo.Index = index;
                        if (!WriteScheduleDayPattern(password, clsHouseCom, clsContactOutput3, clsScheduleInfo, dialog))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// スケジュールパターンデータ情報を書き込みます。
        /// </summary>
        /// <param name="password">パスワード</param>
        /// <param name="clsHouseCom">API</param>
        /// <param name="clsContactOutput">接点出力情報</param>
        /// <param name="clsScheduleInfo">制御情報</param>
        /// <param name="dialog">ダイアログ</param>
        /// <returns>判定</returns>
        private bool WriteScheduleDayPattern(string password, ClsHouseCom clsHouseCom, ClsContactOutput clsContactOutput, ClsScheduleInfo clsScheduleInfo, ClsProcessDialog dialog)
        {
            bool rtn = false;
            string errCode = "";
            int index = 0;
            string[] word = null;
            ClsWriteScheduleDayPatternData clsWriteScheduleDayPatternData = new ClsWriteScheduleDayPatternData();
            // The record number is cast to byte, so it wraps past 255. With one pattern, 86
            // terminals already need 258 records.
            clsWriteScheduleDayPatternData.PatternDataNo = (byte)clsScheduleInfo.Index;
            //端子情報
            ClsConfigData configData = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(clsScheduleInfo.OID);
            clsWriteScheduleDayPatternData.TerminalID = (byte)configData.ID;
            clsWriteScheduleDayPatternData.ContactNo = (byte)clsScheduleInfo.OutPutKbn;
            clsWriteScheduleDayPatternData.DayPattern = (byte)clsScheduleInfo.PatternNo;
            index = 0;
            //制御時間リスト
            if (clsContactOutput != null)
            {
                // Times use the same hour:minute parsing as the compressor pattern; a null output
                // sends the record with no time entries.
                foreach (ClsControlTimeData controlTimeData in clsContactOutput.ControlTimeList)
                {
                    word = controlTimeData.Time.Split(C_MARK);
                    if (word.Length == 2)
                    {
                        clsWriteScheduleDayPatternData.PatternData[index].ScheduleHour = (byte)Convert.ToInt16(word[0]);
                        clsWriteScheduleDayPatternData.PatternData[index].ScheduleMinute = (byte)Convert.ToInt16(word[1]);
                    }
                    clsWriteScheduleDayPatternData.PatternData[index].ScheduleStatus = (byte)controlTimeData.State;
                    index++;
                }
            }
            rtn = clsHouseCom.WriteScheduleDayPattern(clsWriteScheduleDayPatternData, password, ref errCode);
            if (rtn && !string.IsNullOrWhiteSpace(errCode))
            {
                ClsHouseCom.GetErrorMessage(errCode, dialog, true);
                return false;
            }
            return rtn;
        }
        /// <summary>
        /// 書き込みのパターン数を取得します。
        /// </summary>
        /// <returns>パターン数</returns>
        private int GetPatternCount()
        {
            int patternCount = C_PATTERN_NUM_1;
            int termCnt = ClsProgram.gFmlManager.TerminalConfig.TerminalList.Count;
            // Fewer terminals allow more patterns: up to 5 terminals give 4, up to 11 give 3, up
            // to 17 give 2, up to 32 give 1, and more than 32 keep the initial 1.
            if (termCnt <= C_TERMINAL_NUM_5)
            {
                patternCount = C_PATTERN_NUM_4;
            }
            else if (termCnt <= C_TERMINAL_NUM_11)
            {
                patternCount = C_PATTERN_NUM_3;
            }
            else if (termCnt <= C_TERMINAL_NUM_17)
            {
                patternCount = C_PATTERN_NUM_2;
            }
            else if (termCnt <= C_TERMINAL_NUM_32)
            {
                patternCount = C_PATTERN_NUM_1;
            }
            return patternCount;
        }
        /// <summary>
        /// 指定期間に閏日が含まれるか判定します。
        /// </summary>
        /// <param name="startDate">開始日</param>
        /// <param name="years">年数</param>
        /// <returns>判定</returns>
        private bool IsLeap(DateTime startDate, int years)
        {
            var _startDate = startDate.Date;
            //設定された年数後の日付
            var _endDate = _startDate.AddYears(years);
            // Counts the days in the span. Two ordinary years give 730 and a span containing one
            // leap day gives 731, so only the latter exceeds 365 × years.
            var _iDays = (int)(_endDate - _startDate).TotalDays;
            //経過日数が365日×年数を超える場合に閏日ありと判定する。
            if (_iDays > 365 * years)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// オフセット値を計算
        /// </summary>
        /// <param name="clsMeasureElementData">計測要素情報</param>
        /// <returns>オフセット値</returns>
        private int calcOffset(ClsMeasureElementData clsMeasureElementData)
        {
            int offset = 0; //戻り値
            int OID = clsMeasureElementData.TerminalOID;
            ClsConfigData termData = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(OID);
            //EX1
            if (clsMeasureElementData.UnitIdx <= UnitIdxEnum.ExtensionUnit1)
            {
                offset += getOffsetValue(clsMeasureElementData.CircuitIdx, termData.ExtensionUnit1);
            }
            else
            {
                //EX1全体
                offset += getOffsetValue(termData.ExtensionUnit1);
                //EX2
                if (clsMeasureElementData.UnitIdx <= UnitIdxEnum.ExtensionUnit2)
                {
                    offset += getOffsetValue(clsMeasureElementData.CircuitIdx, termData.ExtensionUnit2);
                }
                else
                {
                    //EX2全体
                    offset += getOffsetValue(termData.ExtensionUnit2);
                    //EX3
                    if (clsMeasureElementData.UnitIdx <= UnitIdxEnum.ExtensionUnit3)
                    {
                        offset += getOffsetValue(clsMeasureElementData.CircuitIdx, termData.ExtensionUnit3);
                    }
                }
            }
            // A unit index past ExtensionUnit3 returns only the whole sizes of units 1 and 2.
            return offset;
        }
        /// <summary>
        /// オフセット値取得
        /// </summary>
        /// <param name="unit">ユニット情報</param>
        /// <returns>オフセット値</returns>
        private int getOffsetValue(ClsUnitData unit)
        {
            ClsModelInfo clsModelInfo = ClsProgram.gModelMgr.FindModel(unit.Model);
            // A whole unit's span is its model's circuit count times the per-circuit OffsetValue,
            // so a 4-circuit model with OffsetValue 8 spans 32.
            return clsModelInfo.CircuitCount * clsModelInfo.CircuitInfo.OffsetValue;
        }
        /// <summary>
        /// オフセット値取得
        /// </summary>
        /// <param name="circuitIdx">回路区分</param>
        /// <param name="unit">ユニット情報</param>
        /// <returns>オフセット値</returns>
        private int getOffsetValue(CircuitIdxEnum circuitIdx, ClsUnitData unit)
        {
            int offset = 0; //戻り値
            // Uses the OffsetValue of the model fitted in this slot, so the same circuit index can
            // yield different offsets on different models.
            ClsModelInfo clsModelInfo = ClsProgram.gModelMgr.FindModel(unit.Model);
            // A (the first circuit) and Single add no offset. Otherwise the offset is the
            // enum's integer value times OffsetValue.
            if (circuitIdx > CircuitIdxEnum.A)
            {
                offset = (int)circuitIdx * clsModelInfo.CircuitInfo.OffsetValue;
            }

            return offset;
        }
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckPassWord()
        {
            bool rtn = true;
            // Only null or empty text is rejected; a password made of spaces passes and is sent to
            // the device as typed.
            if (string.IsNullOrEmpty(txtPassword.Text))
            {
                rtn = false;
                ClsAppMessage.ShowWarning(Resource.Application.ID021901);
                txtPassword.Focus();
            }
            return rtn;
        }
    }
}

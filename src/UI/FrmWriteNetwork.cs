/*
 * Lets the user pick a terminal from a tree, shows the network and Modbus settings stored for it,
 * and reads those settings from a device, or writes them to it, at the IP address typed into the
 * form. Selecting a terminal runs SetControlDispState, which sets mSelectConfig, fills the write
 * column and decides the unit type from the terminal's place in the tree. Both buttons first run
 * checkParameter. Reading opens a connection, fetches a reply block and parses it into the read
 * column, but only when the device's unit type matches the selection. Writing switches the device
 * to setting mode and sends the selected settings; when the PC can still reach the new address, it
 * reconnects there after a pause to release setting mode.
 */
using SoltaRio.Controls;
using SoltaRio.Data;
using SoltaRio.Util;
using SoltaRio.Resource;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using R_D = SoltaRio.Resource.Application;
using RR_D = SoltaRio.Resource.Application;

namespace SoltaRio.UI
{
    public partial class FrmWriteNetwork : Form
    {
        #region フィールド
        /// <summary>通信待機時間</summary>
        private static int C_WRITE_NETWORK_WAIT = 3000;
        /// <summary>選択されても端末</summary>
        private ClsConfigData mSelectConfig;

        /// <summary>第1オクテット</summary>
        private const int C_OCTX1 = 1;
        /// <summary>第4オクテット</summary>
        private const int C_OCTX4 = 4;
        /// <summary>このネットワーク</summary>
        private const int CLS_ADDR_ZERO_NW = 0;
        /// <summary>ループバック</summary>
        private const int CLS_ADDR_LOCAL_PFx = 127;
        /// <summary>マルチキャスト先頭</summary>
        private const int CLS_ADDR_MULTICAST_PFX = 224;
        /// <summary>上限</summary>
        private const int CLS_ADDR_OVERLIMIT_PFX = 255;
        /// <summary>ブロードキャスト</summary>
        private const int CLS_ADDR_BROADCAST_PFX = 255;

        /// <summary>行：IPアドレス</summary>
        private const int CLS_GRD_ROW_ITEM_IPADDRESS = 0;
        /// <summary>行：サブネットマスク</summary>
        private const int CLS_GRD_ROW_ITEM_SUBNETMASK = 1;
        /// <summary>行：デフォルトゲートウェイ</summary>
        private const int CLS_GRD_ROW_ITEM_DEFAULTGATEWAY = 2;
        /// <summary>行：Modbusアドレス</summary>
        private const int CLS_GRD_ROW_ITEM_MODBUS_ADDRESS = 3;
        /// <summary>行：Modbusボーレート</summary>
        private const int CLS_GRD_ROW_ITEM_MODBUS_BAUDRATE = 4;
        /// <summary>行：Modbusパリティー</summary>
        private const int CLS_GRD_ROW_ITEM_MODBUS_PARITY = 5;
        /// <summary>行：Modbusストップビット</summary>
        private const int CLS_GRD_ROW_ITEM_MODBUS_STOPBIT = 6;

        /// <summary>列：項目名</summary>
        private const int COL_ITEM_NAME = 0;
        /// <summary>列：書き込み値</summary>
        private const int COL_ITEM_WRITE_VALUE = 1;
        /// <summary>列：読み込み値</summary>
        private const int COL_Item_READ_VALUE = 2;

        /// <summary>親機ノードの位置</summary>
        private const int PARENT_NODE_INDEX = 0;
        #endregion

        #region イベント
        /// <summary>
        /// 本画面のコンストラクタ
        /// </summary>
        public FrmWriteNetwork()
        {
            // Builds the controls and hooks up the Load event, the two button clicks and the
            // tree's SelectionChanged and BeforeCollapse handlers.
            InitializeComponent();
        }


        /// <summary>
        /// [Form] : ロードイベント
        /// </summary>
        /// <param name="sender">返答を表示する画面のコンポーネント</param>
        /// <param name="e">起動元の情報</param>
        private void FrmNetworkInfo_Load(object sender, EventArgs e)
        {
            // Runs when the form is first loaded, before any terminal is selected, so
            // mSelectConfig is still unset at this point.
            initForm();
        }
        #endregion

        #region 関数
        /// <summary>
        /// 本画面の初期化
        /// </summary>
        private void initForm()
        {
            // パスワード
            txtPassword.Text = string.Empty;
            // ネットワーク情報
            grdItem.Rows.Clear();
            // The seven rows are added in the order the CLS_GRD_ROW_ITEM_* constants index (0 IP
            // address, 1 subnet mask, 2 gateway, 3 to 6 Modbus), and clearReadNetwork uses the
            // literal indexes 0 to 6, so reordering or dropping a row here misplaces every later
            // cell write.
            grdItem.Rows.Add(RR_D.ID011617, "", "");
            grdItem.Rows.Add(RR_D.ID011618, "", "");
            grdItem.Rows.Add(RR_D.ID011619, "", "");
            grdItem.Rows.Add(RR_D.ID011620, "", "");
            grdItem.Rows.Add(RR_D.ID011621, "", "");
            grdItem.Rows.Add(RR_D.ID011622, "", "");
            grdItem.Rows.Add(RR_D.ID011623, "", "");
            // 端末ツリー展開
            tvTerminal.createTerminalList();
        }


        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="password">パスワード</param>
        /// <returns>
        /// 正しい, 正しくない
        /// </returns>
        private bool checkParameter(out string ipAddress, out string password)
        {
            // Both outputs are set to empty first, so callers get empty strings on every false
            // return.
            ipAddress = string.Empty;
            password = string.Empty;
            // IPアドレス
            string ipAddressText = this.txtIPAddress.Text;

            // A null result covers both unparsable text and addresses the form refuses. The user
            // is warned and focus moves to the IP box before the password is looked at.
            IPAddress ip = ChkIPAddress(ipAddressText);
            if (ip == null)
            {
                ClsAppMessage.ShowWarning(R_D.ID021606);
                txtIPAddress.Focus();
                return false;
            }
            // The parsed address's string form is passed on rather than the raw text in the box.
            ipAddress = ip.ToString();

            // パスワード
            string pass;
            // The password box runs its own check with the given message resource; on failure this
            // returns false without showing a message of its own.
            if (!this.txtPassword.checkPassword(R_D.ID021607, out pass))
            {
                return false;
            }
            password = pass;

            return true;
        }


        /// <summary>
        /// IPアドレスの妥当性をチェック
        /// </summary>
        /// <param name="IPText">IPアドレスのテキスト</param>
        /// <returns>
        /// 正常なIPアドレス<br/>
        /// null：ローカル、マルチキャスト、ブロードキャスト、自PCのアドレス、または不正なアドレス
        /// </returns>
        private IPAddress ChkIPAddress(string IPText)
        {
            // Returns null on the first rule that rejects the address and returns the parsed
            // address only when every rule passes.
            IPAddress parseIPAddress = null;
            int octetValue = 0;
            // IPアドレスのチェック
            parseIPAddress = ClsNetUtil.ToIPAddress(IPText);
            if (parseIPAddress == null)
            {
                return null;
            }

            // 先頭IPアドレス空間のチェック:第1オクテット
            octetValue = ClsNetUtil.GetIPAddressOctetString(parseIPAddress, C_OCTX1);
            switch (octetValue)
            {
                case CLS_ADDR_ZERO_NW:    // 0.0.0.0/8 アドレスは「このネットワーク」であり、その他の値は「特定のホスト」
                    // falls through
                case CLS_ADDR_LOCAL_PFx:  // 127.0.0.0/8
                    return null;
                default:
                    // マルチキャストチェック
                    if (CLS_ADDR_MULTICAST_PFX <= octetValue && octetValue <= CLS_ADDR_OVERLIMIT_PFX)
                    {
                        return null;
                    }
                    break;
            }

            // 最終オクテット
            octetValue = ClsNetUtil.GetIPAddressOctetString(parseIPAddress, C_OCTX4);

            // ブロードキャストチェック
            if (octetValue == CLS_ADDR_BROADCAST_PFX)
            {
                return null;
            }

            // 各NICに割り当てたIPアドレスと重複したアドレスを禁止
            foreach (IPAddress address in ClsNetUtil.GetLocalIPAddress())
            {
                // Rejects the address if it equals any address on the PC's own adapters, so the PC
                // cannot be chosen as the target.
                if (parseIPAddress.Equals(address))
                {
                    return null;
                }
            }
            return parseIPAddress;
        }


        /// <summary>
        /// [Button] : ネットワーク情報を読み込む
        /// </summary>
        /// <param name="sender">返答を表示する画面のコンポーネント</param>
        /// <param name="e">起動元の情報</param>
        private void btnRead_Click(object sender, EventArgs e)
        {
            string ipAddress;
            string password;
            // The return value of readNetwork is not used here; failures are shown through the
            // process dialog inside it.
            if (!this.checkParameter(out ipAddress, out password))
            {
                return;
            }
            this.readNetwork(ipAddress, password);
        }


        /// <summary>
        /// ネットワーク情報をクリアする
        /// </summary>
        private void clearReadNetwork()
        {
            // Empties only the read column of the seven rows created by initForm; the rows must
            // already exist, or the indexes go out of range.
            this.grdItem.Rows[0].Cells[COL_Item_READ_VALUE].Value = string.Empty;
            this.grdItem.Rows[1].Cells[COL_Item_READ_VALUE].Value = string.Empty;
            this.grdItem.Rows[2].Cells[COL_Item_READ_VALUE].Value = string.Empty;
            this.grdItem.Rows[3].Cells[COL_Item_READ_VALUE].Value = string.Empty;
            this.grdItem.Rows[4].Cells[COL_Item_READ_VALUE].Value = string.Empty;
            this.grdItem.Rows[5].Cells[COL_Item_READ_VALUE].Value = string.Empty;
            this.grdItem.Rows[6].Cells[COL_Item_READ_VALUE].Value = string.Empty;
        }


        /// <summary>
        /// ネットワーク情報の読み込み
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="password">パスワード</param>
        /// <returns>
        /// 真：正常<br/>
        /// 偽：異常
        /// </returns>
        private bool readNetwork(string ipAddress, string password)
        {
            // Clears the old readings, connects, exchanges data while a process dialog is shown,
            // and parses the reply only after the connection and dialog are closed.
            bool succeed = false;
            byte[] responseData = null;

            // クリア
            clearReadNetwork();

            // 接続
            ClsHouseCom houseCom = new ClsHouseCom(ipAddress);
            using (ClsProcessDialog processDialog = new ClsProcessDialog())
            {
                // The dialog stays up through the connect and the read. It is closed on the
                // connect-failure path and in the finally block, and disposed by the using block.
                processDialog.Show(this, R_D.ID021601, false);
                try
                {
                    houseCom.EstablishConnection();
                }
                catch (Exception ex)
                {
                    // On a connect failure the error goes to the dialog and the method returns
                    // before the try/finally below, so CloseConnection is not called on this path.
                    processDialog.ShowErrorBox(R_D.ID029901, ex);
                    processDialog.Close();
                    return false;
                }

                try
                {
                    // The finally block closes the connection and the dialog even when
                    // readNetworkComm throws.
                    succeed = this.readNetworkComm(houseCom, processDialog, password, out responseData);
                }
                finally
                {
                    houseCom.CloseConnection();
                    processDialog.Close();
                }
            }
            // 共通の受信データ解析
            if (succeed == true)
            {
                // Runs only when the exchange reported success; otherwise the read column stays as
                // clearReadNetwork left it.
                updateNetworkInfo(responseData);
            }
            return succeed;
        }


        /// <summary>
        /// ネットワーク情報の読み込み処理
        /// </summary>
        /// <param name="houseCom">UDP通信制御のインスタンス</param>
        /// <param name="processDialog">処理中画面</param>
        /// <param name="password">パスワード</param>
        /// <param name="responseData">返答データ（端末から返答された内容）</param>
        /// <returns>
        /// 真：正常<br/>
        /// 偽：異常
        /// </returns>
        private bool readNetworkComm(ClsHouseCom houseCom, ClsProcessDialog processDialog
            , string password, out byte[] responseData)
        {
            // Wraps the device read so that both an error reply and an exception reach the user
            // through the process dialog.
            bool succeed = false;
            string message = string.Empty;
            responseData = null;
            try
            {
                succeed = houseCom.ReadNetWorkInfo(password, ref message, ref responseData);
                // A non-empty message from ReadNetWorkInfo signals an error reply from the device;
                // GetErrorMessage turns it into a message for the user and the method returns
                // false.
                if (!string.IsNullOrEmpty(message))
                {
                    ClsHouseCom.GetErrorMessage(message, processDialog, true);
                    return false;
                }
                succeed = true;
            }
            catch (Exception ex)
            {
                // An exception is shown in the dialog's error box, and the method returns whatever
                // succeed holds at that point.
                processDialog.ShowErrorBox(R_D.ID029901, ex);
            }
            return succeed;
        }


        /// <summary>
        /// ネットワーク情報の更新
        /// </summary>
        /// <param name="responseData">返答データ（端末から返答された内容）</param>
        private void updateNetworkInfo(byte[] responseData)
        {
            // Reply layout by byte offset: 0 to 5 header (skipped), 6 unit type, 7 to 10 IP
            // address, 11 to 14 subnet mask, 15 to 18 gateway, 19 Modbus address, 20 baud rate, 21
            // parity, 22 stop bit. responseData must therefore hold at least 23 bytes.
            int dataIndex = 0;
            int length = 0;

            // ヘッダ
            length = 6;
            dataIndex += length;

            // 取得内容
            length = 1;

            // 基本ユニット区分
            ClsConfigData.E_BASE_UNIT_TYPE baseUnitType =
                (ClsConfigData.E_BASE_UNIT_TYPE)responseData[dataIndex];
            dataIndex += length;

            // 基本ユニット区分と選択された端末の区分が一致するか
            switch (baseUnitType)
            {
                // If the device reports a parent type while the selected terminal is a child, or
                // the reverse, an error is shown and the method returns before filling any cell. A
                // unit-type byte matching none of the three cases skips this check.
                case ClsConfigData.E_BASE_UNIT_TYPE.Parent_unit:
                    // falls through
                case ClsConfigData.E_BASE_UNIT_TYPE.Parent_unit_with_child:
                    if (mSelectConfig.BaseUnitType == ClsConfigData.E_BASE_UNIT_TYPE.Child_unit)
                    {
                        ClsAppMessage.ShowError(R_D.ID021605);
                        return;
                    }
                    break;
                case ClsConfigData.E_BASE_UNIT_TYPE.Child_unit:
                    if (mSelectConfig.BaseUnitType != ClsConfigData.E_BASE_UNIT_TYPE.Child_unit)
                    {
                        ClsAppMessage.ShowError(R_D.ID021604);
                        return;
                    }
                    break;
            }


            // IPアドレス
            length = 4;
            // One 4-byte buffer is reused for all three addresses. Each copy is converted to a
            // string before the next Array.Copy overwrites it, so moving a conversion below the
            // following copy would give wrong values.
            byte[] binaryIPAddress = new byte[4];
            Array.Copy(responseData, dataIndex, binaryIPAddress, 0, length);
            dataIndex += length;
            string ipAddress = ClsNetUtil.convertBinaryToIPAddress(binaryIPAddress);

            // サブネットマスク
            Array.Copy(responseData, dataIndex, binaryIPAddress, 0, length);
            dataIndex += length;
            string subNetMask = ClsNetUtil.convertBinaryToIPAddress(binaryIPAddress);

            // デフォルトゲートウェイ
            Array.Copy(responseData, dataIndex, binaryIPAddress, 0, length);
            dataIndex += length;
            string defaultGateway = ClsNetUtil.convertBinaryToIPAddress(binaryIPAddress);
            // 有効なデフォルトゲートウェイか？
            if (ClsNetUtil.IsInvalidDefaultGateway(defaultGateway))
            {
                // A gateway that ClsNetUtil judges invalid is shown as an empty cell instead of
                // its dotted form.
                defaultGateway = string.Empty;
            }

            // Modbusアドレス
            length = 1;
            // Each Modbus field is a single byte, so every value read here falls between 0 and
            // 255.
            int ModbusAddress = responseData[dataIndex];
            dataIndex += length;

            // Modbusボーレート
            int ModbusBaudrate = responseData[dataIndex];
            dataIndex += length;

            // Modbusパリティー
            int ModbusParity = responseData[dataIndex];
            dataIndex += length;

            // Modbusストップビット
            int ModbusStopBit = responseData[dataIndex];
            dataIndex += length;

            // 共通
            this.grdItem.Rows[CLS_GRD_ROW_ITEM_IPADDRESS].Cells[COL_Item_READ_VALUE].Value = ipAddress;
            // The address rows are filled for any unit type. The Modbus rows below are filled only
            // for the three known types.
            this.grdItem.Rows[CLS_GRD_ROW_ITEM_SUBNETMASK].Cells[COL_Item_READ_VALUE].Value = subNetMask;
            this.grdItem.Rows[CLS_GRD_ROW_ITEM_DEFAULTGATEWAY].Cells[COL_Item_READ_VALUE].Value = defaultGateway;

            // Modbus対応
            switch (baseUnitType)
            {
                case ClsConfigData.E_BASE_UNIT_TYPE.Parent_unit:
                    // falls through
                case ClsConfigData.E_BASE_UNIT_TYPE.Parent_unit_with_child:
                    // For a parent unit, the raw bytes are cast to the Modbus enums, and
                    // ClsModbusData's string properties provide the text shown.
                    this.grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_ADDRESS].Cells[COL_Item_READ_VALUE].Value = ModbusAddress;
                    ClsModbusData modbusData = new ClsModbusData();
                    modbusData.Baudrate = (BaudrateEnum)ModbusBaudrate;
                    modbusData.Parity = (ParityEnum)ModbusParity;
                    modbusData.StopBit = (StopBitEnum)ModbusStopBit;

                    this.grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_BAUDRATE].Cells[COL_Item_READ_VALUE].Value = modbusData.BaudrateString;
                    this.grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_PARITY].Cells[COL_Item_READ_VALUE].Value = modbusData.ParityString;
                    this.grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_STOPBIT].Cells[COL_Item_READ_VALUE].Value = modbusData.StopBitString;
                    break;
                case ClsConfigData.E_BASE_UNIT_TYPE.Child_unit:
                    // For a child unit, only the Modbus address is shown and the other three cells
                    // are blanked, matching how SetControlDispState blanks those rows for a child.
                    this.grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_ADDRESS].Cells[COL_Item_READ_VALUE].Value = ModbusAddress;
                    this.grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_BAUDRATE].Cells[COL_Item_READ_VALUE].Value = "";
                    this.grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_PARITY].Cells[COL_Item_READ_VALUE].Value = "";
                    this.grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_STOPBIT].Cells[COL_Item_READ_VALUE].Value = "";
                    break;
            }
        }


        /// <summary>
        /// [Button] : ネットワーク情報を書き込む
        /// </summary>
        /// <param name="sender">返答を表示する画面のコンポーネント</param>
        /// <param name="e">起動元の情報</param>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            // Writing uses the same input checks as reading, so the entered address is the
            // device's current address and not the new one.
            string ipAddress;
            string password;
            if (!this.checkParameter(out ipAddress, out password))
            {
                return;
            }

            // ネットワーク情報書き込み
            // 正常メッセージ
            string message = R_D.ID021603;
            // message starts as the normal success text, and writeNetwork may replace it, for
            // example with the different-subnet notice.
            if (!this.writeNetwork(ipAddress, password, ref message))
            {
                return;
            }

            // 設定した端末のIPアドレス
            txtIPAddress.Text = this.mSelectConfig.Ethernet.IPAddress;

            ClsAppMessage.Show(message);
        }


        /// <summary>
        /// ネットワーク情報の書き込み
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="password">パスワード</param>
        /// <param name="message">画面の表示するメッセージ</param>
        /// <returns>
        /// 真：正常<br/>
        /// 偽：異常
        /// </returns>
        private bool writeNetwork(string ipAddress, string password, ref string message)
        {
            // Follows the same pattern as readNetwork. houseCom is passed by ref because
            // writeNetworkComm may replace it with a connection to the new address, so the finally
            // block below closes whichever instance is current.
            bool succeed = false;

            // 接続
            ClsHouseCom houseCom = new ClsHouseCom(ipAddress);
            using (ClsProcessDialog processDialog = new ClsProcessDialog())
            {
                processDialog.Show(this, R_D.ID021602, false);
                try
                {
                    // A connect failure returns before the try/finally, so no CloseConnection is
                    // made for this instance.
                    houseCom.EstablishConnection();
                }
                catch (Exception ex)
                {
                    processDialog.ShowErrorBox(R_D.ID029901, ex);
                    processDialog.Close();
                    return false;
                }

                try
                {
                    succeed = this.writeNetworkComm(ref houseCom, processDialog, password, ref message);
                }
                finally
                {
                    houseCom.CloseConnection();
                    processDialog.Close();
                }
            }
            return succeed;
        }


        /// <summary>
        /// ネットワーク情報の書き込み処理
        /// </summary>
        /// <param name="houseCom">UDP通信制御のインスタンス</param>
        /// <param name="processDialog">処理中画面</param>
        /// <param name="password">パスワード</param>
        /// <param name="message">画面の表示するメッセージ</param>
        /// <returns>
        /// 真：正常<br/>
        /// 偽：異常
        /// </returns> 
        private bool writeNetworkComm(ref ClsHouseCom houseCom, ClsProcessDialog processDialog
            ,string password,ref string message)
        {
            // Steps in order: enter setting mode, note the PC's local address and mask, send the
            // settings, then either stop (new address on another network) or close, wait,
            // reconnect at the new address and release setting mode.
            bool succeed = false;

            // 設定モードへの切り替え
            int previousMode = -1;
            ClsSwitchMode switchMode = new ClsSwitchMode(this, houseCom);
            // If the device cannot be put into setting mode, nothing is written and the method
            // returns false. The caller's finally block still closes the connection.
            if (!switchMode.SwitchMode(password, false, ref previousMode, processDialog))
            {
                return false;
            }

            // TCP通信のIPアドレス
            IPAddress localIPAddress = houseCom.LocalIPAddress;
            // The mask stays null when host network info has no entry for the connection's local
            // address. The subnet comparison below is then skipped, and the reconnect path is
            // taken.
            IPAddress localSubnetMask = null;
            IDictionary<IPAddress, IPAddress> dicHostNetworkInfo = ClsNetUtil.getHostNetworkInfomation();
            if (dicHostNetworkInfo != null && dicHostNetworkInfo.ContainsKey(localIPAddress))
            {
                localSubnetMask = dicHostNetworkInfo[localIPAddress];
            }

            // 書き込む
            string message_receive = string.Empty;
            try
            {

                // Every value sent comes from mSelectConfig. The unit type sent is the one
                // SetControlDispState set from the tree, and the enum fields go through int to a
                // single byte each.
                string ipAddress = mSelectConfig.Ethernet.IPAddress;
                string subNetMask = mSelectConfig.Ethernet.SubnetMask;
                string defaultGateway = ClsNetUtil.transDefaultGateway(mSelectConfig.Ethernet.DefaultGateway);
                byte modbusID = (byte)mSelectConfig.Modbus.Address;
                byte modbusBaudrate = (byte)(int)mSelectConfig.Modbus.Baudrate;
                byte modbusParity = (byte)(int)mSelectConfig.Modbus.Parity;
                byte modbusStopbit = (byte)(int)mSelectConfig.Modbus.StopBit;
                houseCom.WriteNetWorkInfo(
                    (byte)(int)mSelectConfig.BaseUnitType
                    , ipAddress, subNetMask, defaultGateway
                    , modbusID, modbusBaudrate, modbusParity, modbusStopbit
                    , password, ref message_receive);

                // エラー応答の場合
                if (!string.IsNullOrEmpty(message_receive))
                {
                    // An error reply shows its message and returns false. The finally block still
                    // runs and tries to leave setting mode.
                    ClsHouseCom.GetErrorMessage(message_receive, processDialog, true);
                    return false;
                }
                succeed = true;
            }
            catch (Exception ex)
            {
                // An exception also leaves succeed false, so the finally block attempts to leave
                // setting mode before the method returns false.
                processDialog.ShowErrorBox(R_D.ID029901, ex);
                return false;
            }
            finally
            {
                // 設定の書き込みを行ったが上手く行かなかった場合、
                // 設定モードを解除を行う
                if (!succeed)
                {
                    // Runs only when the write failed. After a successful write, setting mode is
                    // released later over the connection to the new address instead.
                    if (!switchMode.ReleaseSettingMode(password, processDialog))
                    {
                        // 正しく処理が終わっていない場合エラーを出力するが
                        // メッセージ出力タイミングはここではない
                        succeed = false;
                        // 設定モードのまま
                        // 無通信後自動での切断
                    }
                }
            }

            // 同一サブネット以外に設定する場合
            if (localIPAddress != null && localSubnetMask != null && !checkSameNetworkAddress(localIPAddress, localSubnetMask))
            {
                // 設定を書き込んだがUDP通信のIPアドレスは新しい設定になっていないため以降の処理をスキップする
                message = R_D.ID021609;
                // Reached when the PC's address and the new device address fall in different
                // networks under either mask, so the device cannot be reached at its new address.
                // The method reports success with a notice in place of the normal message and
                // leaves setting mode unreleased.
                return true;
            }

            // 切断
            houseCom.CloseConnection();
            // The old connection is closed, then the method pauses for C_WRITE_NETWORK_WAIT
            // milliseconds (3000, i.e. 3 seconds) before trying the new address.
            Thread.Sleep(C_WRITE_NETWORK_WAIT);

            // 再接続
            try
            {
                succeed = false;

                // This replaces the caller's houseCom through the ref parameter, and a new
                // ClsSwitchMode is bound to the new connection for the release below.
                houseCom = new ClsHouseCom(mSelectConfig.Ethernet.IPAddress);
                switchMode = new ClsSwitchMode(this, houseCom);
                // 接続できるまで待つ
                if (!connectHouseWait(houseCom))
                {
                    // connectHouseWait returns false only after the timeout passes without a
                    // successful connection.
                    processDialog.ShowWarningBox(R_D.ID021608);
                    return false;
                }

                // 設定モードの解除
                if (!switchMode.ReleaseSettingMode(password, processDialog))
                {
                    // The settings are already written at this point; a false here only means
                    // setting mode could not be released over the new connection.
                    return false;
                }
                succeed = true;
            }
            catch (Exception ex)
            {
                // An exception during reconnect or release is shown in the dialog, and the method
                // returns false.
                processDialog.ShowErrorBox(R_D.ID029901, ex);
                return false;
            }

            return succeed;
        }


        /// <summary>
        /// 新IPアドレスに接続できるまで待機
        /// </summary>
        /// <param name="houseCom">House-Net通信の制御クラスのインスタンス</param>
        /// <returns>
        /// 真：正常<br/>
        /// 偽：異常
        /// </returns>
        private bool connectHouseWait(ClsHouseCom houseCom)
        {
            // Repeats connection attempts with no pause between them. connectHouse returns false
            // while attempts fail within the timeout and throws once the timeout is past, and the
            // catch turns that throw into false.
            DateTime startTime = DateTime.Now;
            int timeout = ClsConfig.NetInfoUpTimeout;
            bool isConnected = false;
            while (isConnected == false)
            {
                try
                {
                    isConnected = connectHouse(houseCom, startTime, timeout);
                }
                catch
                {
                    return false;
                }
            }
            return isConnected;
        }


        /// <summary>
        /// 端末へ接続
        /// </summary>
        /// <param name="houseCom">House-Net通信の制御クラスのインスタンス</param>
        /// <param name="startTime">接続開始時間</param>
        /// <param name="timeout">待ち時間</param>
        /// <returns>
        /// 真：正常<br/>
        /// 偽：異常
        /// </returns>
        private bool connectHouse(ClsHouseCom houseCom, DateTime startTime, int timeout)
        {
            // One connection attempt: returns true on success, returns false on failure within the
            // timeout, and rethrows the failure once the timeout is exceeded.
            bool isConnected = false;
            try
            {
                // 接続
                houseCom.EstablishConnection();
                isConnected = true;
            }
            catch (Exception ex)
            {
                // Elapsed time is cut to whole seconds before the comparison. With a timeout of
                // 30, a failure at 30.9 s counts as 30 and another attempt follows; a failure at
                // 31.0 s rethrows.
                TimeSpan result = DateTime.Now - startTime;
                if ((int)result.TotalSeconds > timeout)
                {
                    throw ex;
                }
            }
            return isConnected;
        }


        /// <summary>
        /// [TreeNode] : 選択アイテム解除制御
        /// </summary>
        /// <param name="sender">イベント呼び出し元</param>
        /// <param name="e">イベント引数</param>
        private void tvTerminal_BeforeCollapse(object
            sender, TreeViewCancelEventArgs e)
        {
            // ルートルートの場合
            if (e.Node.Parent == null)
            {
                // Root nodes, including the parent node at index 0 that SetControlDispState
                // checks, cannot be collapsed. Nodes below them can.
                e.Cancel = true;
                return;
            }
            e.Cancel = false;
        }


        /// <summary>
        /// [TreeView] : 端末選択変更
        /// </summary>
        /// <param name="selectedTerminal">選択された端末</param>
        private void tvTerminal_SelectionChanged(ClsConfigData selectedTerminal)
        {
            // 画面の情報更新
            SetControlDispState();
        }


        /// <summary>
        /// 端末の設定値から画面に再表示してます
        /// </summary>
        private void SetControlDispState()
        {
            // 選択された端末を取得します。
            int targetOID = this.tvTerminal.SelectedTerminalOID;
            // The result is used without a null check below, so every selectable OID must belong
            // to a stored terminal.
            mSelectConfig = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(targetOID);

            // 初期化
            txtIPAddress.Text = ClsEthernetData.C_IPADDRESS;
            // The item names are set again on every selection because the child branch blanks the
            // Modbus names, and switching back to the parent must restore them.
            grdItem.Rows[CLS_GRD_ROW_ITEM_IPADDRESS].Cells[COL_ITEM_NAME].Value = RR_D.ID011617;
            grdItem.Rows[CLS_GRD_ROW_ITEM_SUBNETMASK].Cells[COL_ITEM_NAME].Value = RR_D.ID011618;
            grdItem.Rows[CLS_GRD_ROW_ITEM_DEFAULTGATEWAY].Cells[COL_ITEM_NAME].Value = RR_D.ID011619;

            // The write column always shows the stored configuration of the selected terminal, and
            // writeNetworkComm sends these same values.
            grdItem.Rows[CLS_GRD_ROW_ITEM_IPADDRESS].Cells[COL_ITEM_WRITE_VALUE].Value = mSelectConfig.Ethernet.IPAddress;
            grdItem.Rows[CLS_GRD_ROW_ITEM_SUBNETMASK].Cells[COL_ITEM_WRITE_VALUE].Value = mSelectConfig.Ethernet.SubnetMask;
            grdItem.Rows[CLS_GRD_ROW_ITEM_DEFAULTGATEWAY].Cells[COL_ITEM_WRITE_VALUE].Value = mSelectConfig.Ethernet.DefaultGateway;

            // Old readings are cleared so that no values read from another terminal are shown next
            // to this one.
            grdItem.Rows[CLS_GRD_ROW_ITEM_IPADDRESS].Cells[COL_Item_READ_VALUE].Value = "";
            grdItem.Rows[CLS_GRD_ROW_ITEM_SUBNETMASK].Cells[COL_Item_READ_VALUE].Value = "";
            grdItem.Rows[CLS_GRD_ROW_ITEM_DEFAULTGATEWAY].Cells[COL_Item_READ_VALUE].Value = "";

            // 親機の場合
            if (tvTerminal.Nodes[PARENT_NODE_INDEX].IsSelected)
            {
                // A terminal counts as the parent only when node 0 of the tree is the selected
                // node. Any other selection takes the child branch.
                grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_ADDRESS].Cells[COL_ITEM_NAME].Value = RR_D.ID011620;
                grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_BAUDRATE].Cells[COL_ITEM_NAME].Value = RR_D.ID011621;
                grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_PARITY].Cells[COL_ITEM_NAME].Value = RR_D.ID011622;
                grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_STOPBIT].Cells[COL_ITEM_NAME].Value = RR_D.ID011623;
                grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_ADDRESS].Cells[COL_ITEM_WRITE_VALUE].Value = mSelectConfig.Modbus.Address;
                grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_BAUDRATE].Cells[COL_ITEM_WRITE_VALUE].Value = mSelectConfig.Modbus.BaudrateString;
                grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_PARITY].Cells[COL_ITEM_WRITE_VALUE].Value = mSelectConfig.Modbus.ParityString;
                grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_STOPBIT].Cells[COL_ITEM_WRITE_VALUE].Value = mSelectConfig.Modbus.StopBitString;

                // The parent's unit type depends on whether node 0 has children (none gives
                // Parent_unit, any gives Parent_unit_with_child). It is stored on the config
                // object and used both for the reply check in updateNetworkInfo and as the type
                // byte sent on write.
                if (tvTerminal.Nodes[PARENT_NODE_INDEX].Nodes.Count == 0)
                {
                    mSelectConfig.BaseUnitType = ClsConfigData.E_BASE_UNIT_TYPE.Parent_unit;
                }
                else
                {
                    mSelectConfig.BaseUnitType = ClsConfigData.E_BASE_UNIT_TYPE.Parent_unit_with_child;
                }
            }
            else
            {
                // Any selection other than node 0 is stored as Child_unit. Only its Modbus address
                // is shown, and the other three Modbus rows are blanked.
                mSelectConfig.BaseUnitType = ClsConfigData.E_BASE_UNIT_TYPE.Child_unit;
                grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_ADDRESS].Cells[COL_ITEM_NAME].Value = RR_D.ID011620;
                grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_BAUDRATE].Cells[COL_ITEM_NAME].Value = string.Empty;
                grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_PARITY].Cells[COL_ITEM_NAME].Value = string.Empty;
                grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_STOPBIT].Cells[COL_ITEM_NAME].Value = string.Empty;
                grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_ADDRESS].Cells[COL_ITEM_WRITE_VALUE].Value = mSelectConfig.Modbus.Address;
                grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_BAUDRATE].Cells[COL_ITEM_WRITE_VALUE].Value = string.Empty;
                grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_PARITY].Cells[COL_ITEM_WRITE_VALUE].Value = string.Empty;
                grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_STOPBIT].Cells[COL_ITEM_WRITE_VALUE].Value = string.Empty;
            }
            // The Modbus read cells are cleared in both branches.
            grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_ADDRESS].Cells[COL_Item_READ_VALUE].Value = "";
            grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_BAUDRATE].Cells[COL_Item_READ_VALUE].Value = "";
            grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_PARITY].Cells[COL_Item_READ_VALUE].Value = "";
            grdItem.Rows[CLS_GRD_ROW_ITEM_MODBUS_STOPBIT].Cells[COL_Item_READ_VALUE].Value = "";

        }


        /// <summary>
        /// 設定を書き込んだ後、UDP通信のIPアドレスが同じサブネットかチェック
        /// </summary>
        /// <param name="localIPAddress">設定を書き込んだPCのIPアドレス</param>
        /// <param name="localSubnetMask">設定を書き込んだPCのサブネットマスク</param>
        /// <returns>
        /// 真：正常<br/>
        /// 偽：異常
        /// </returns>
        private bool checkSameNetworkAddress(IPAddress localIPAddress, IPAddress localSubnetMask)
        {
            // 変更された端末の情報
            IPAddress remoteAddr = IPAddress.Parse(this.mSelectConfig.Ethernet.IPAddress);
            // The new device address and mask come from the stored strings, parsed with
            // IPAddress.Parse.
            IPAddress remoteSubnetMask = IPAddress.Parse(this.mSelectConfig.Ethernet.SubnetMask);

            // UDP通信のネットワークと設定を書き込んだPCのネットワーク
            bool chkLocalNW = isSameNetworkAddress(localIPAddress, remoteAddr, localSubnetMask);
            bool chkRemoteNW = isSameNetworkAddress(localIPAddress, remoteAddr, remoteSubnetMask);

            // Returns true only when both masks place the two addresses in the same network.
            return chkLocalNW && chkRemoteNW;
        }


        /// <summary>
        /// 異なるIPアドレスが同一ネットワークか確認する
        /// </summary>
        /// <param name="localAddr">ローカルのIPアドレス</param>
        /// <param name="remoteAddr">確認する相手IPアドレス</param>
        /// <param name="subnetMask">ローカルに指定されたサブネットマスク</param>
        /// <returns>
        /// 真：同一ネットワーク<br/>
        /// 偽：異なるネットワーク
        /// </returns>
        private bool isSameNetworkAddress(IPAddress localAddr, IPAddress remoteAddr, IPAddress subnetMask)
        {
            // Both addresses are reduced with the same mask. A null result from either side is
            // treated as different networks rather than as an error.
            IPAddress localAddrNW = ClsNetUtil.getNetworkAddress(localAddr, subnetMask);
            IPAddress remoteNW = ClsNetUtil.getNetworkAddress(remoteAddr, subnetMask);
            if(localAddrNW == null || remoteNW == null)
            {
                return false;
            }

            return localAddrNW.Equals(remoteNW);
        }
        #endregion

        /// <summary>
        /// 使用中のリソースを解放する
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は真</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when called with disposing true, then
            // lets the base Form release the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

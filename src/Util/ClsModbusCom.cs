/*
 * Talks Modbus TCP to a device on port 502 through the ClsTCPClient base. EstablishConnection
 * opens the socket, RegisterRead or RegisterWrite each build a request, exchange it through
 * SendReceive and decode the reply, and CloseConnection ends the session. Every request starts
 * with a 12-byte block of MBAP header, unit id, function code, start address and register count;
 * writes append a byte count and the values. IsNotDataEnd uses the reply's length field to tell
 * the base when a frame is complete. ParseResponseData splits the frame into either an exception
 * code or the bytes after the function code, and GetErrorMessage turns that code into user text.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SoltaRio.Resource;
using static SoltaRio.Util.ClsConvertUtil;

namespace SoltaRio.Util
{
    class ClsModbusCom : ClsTCPClient
    {
        // ポート番号
        private const int C_MODBUS_PORT_NO = 502;
        /// <summary>
        /// Two zero bytes, the Modbus protocol identifier, copied into every request header.
        /// </summary>
        private static readonly byte[] C_MODBUS_PROTOCOL = new byte[C_LEN_MODBUS_PROTOCOL_ID]; // 0で固定
        // COMM-ID
        // プロトコルコマンド毎にカウントアップ(0x00≧,65535) ※0は使用しない
        private const int C_LEN_MODBUS_COMM_ID = 2;
        // プロトコル識別　0で固定
        private const int C_LEN_MODBUS_PROTOCOL_ID = 2;
        // 以降のバイト数
        private const int C_LEN_MODBUS_MESSAGE_LEN = 2;
        // アドレス
        private const int C_LEN_MODBUS_UNIT_ID = 1;
        // 拡張レジスタ
        private const int C_LEN_MODBUS_FUNCTION = 1;
        // データ最大サイズ
        private const int C_LEN_MODBUS_DATA_MAX = 255;
        // 読み出しアドレス
        private const int C_LEN_MODBUS_DATA_ADDR = 2;
        // 読み出し数
        private const int C_LEN_MODBUS_DATA_REGIST = 2;
        // エラーcode
        private const int C_LEN_MODBUS_DATA_ERRCD = 1;
        // 書き込み数
        private const int C_LEN_MODBUS_DATA_BYTES = 1;
        // 書き込み値(1ワード(byte))
        private const int C_LEN_MODBUS_DATA_WRITE = 2;
        /// <summary>
        /// Starting transaction id held in mCommID.
        /// </summary>
        private const ushort C_MODBUS_COMM = 0x0001;

        // MODBUSパケット格納場所(宣言用)
        private const int C_POS_MODBUS_MESSAGE_LEN = 4;
        /// <summary>
        /// Offsets in a frame: the length field at 4 counts every byte from offset 6 onward, so the
        /// unit id sits at 6, the function code at 7 and the data from 8.
        /// </summary>
        private const int C_POS_MODBUS_UNIT_ID = 6;
        private const int C_POS_MODBUS_FUNCTION = 7;
        private const int C_POS_MODBUS_DATA = 8;

        // 送信に使用するsocket該当部のデータサイズ
        private const int C_MODBUS_MAXSIZE = 263;

        // 固定電文
        // レジスタ読出し(PCが要求を発行)
        // MESSAGE LEN(203)
        private const int C_LEN_MODBUS_MESSAGE_LEN_READ = 6;
        // 受信パケット
        // 格納バイト数(203)【ロボ⇒PC】
        private const int C_LEN_MODBUS_READ_RECV = 13;
        // レジスタ書込み(PCが要求を発行)
        private const int C_LEN_MODBUS_MESSAGE_LEN_WRITE = 6;
        // 格納バイト数(203)【ロボ⇒PC】
        private const int C_LEN_MODBUS_WRITE_RECV = 16;

        // 拡張レジスタ
        private const byte C_REGISTOR_READ = 0x03;
        private const byte C_REGISTOR_WRITE = 0x10;

        /// <summary>
        /// Exception replies echo the function code with its high bit set, so 0x03 becomes 0x83 and
        /// 0x10 becomes 0x90.
        /// </summary>
        private const byte C_ERR_REGISTOR_READ = 0x83;
        private const byte C_ERR_REGISTOR_WRITE = 0x90;

        /// <summary>
        /// Modbus exception code 6, Server Device Busy, in the two-digit hex form that
        /// ParseResponseData produces.
        /// </summary>
        private const string C_ERR_MODBUS_SLAVE_BUSY = "06";
        /// <summary>
        /// Static, so all instances share it; RegisterRead and RegisterWrite send its current value
        /// as the transaction id.
        /// </summary>
        private static ushort mCommID = C_MODBUS_COMM;
        public ushort CommID { get { return mCommID; } }
         
        /// <summary>
        /// Only stores the address, port and receive limit in the base fields; no connection is
        /// made until EstablishConnection.
        /// </summary>
        public ClsModbusCom(string ip)
        {
            this._ip = ip;
            this._port = C_MODBUS_PORT_NO;
            this._maxSizeReceiveData = C_MODBUS_MAXSIZE;
        }
        /// <summary>
        /// 受信判定処理
        /// </summary>
        /// <param name="ms">受信したデータ</param>
        /// <returns>true：受信データ有り/false：受信データ無し</returns>
        protected override bool IsNotDataEnd(MemoryStream ms)
        {
            // Copies only the ms.Length bytes actually written, because GetBuffer can return a
            // larger backing array.
            byte[] bytes = new byte[ms.Length];
            System.Array.Copy(ms.GetBuffer(), 0, bytes, 0, bytes.Length);
            // Below 8 bytes the header is not all in yet, so reading goes on. After that the frame
            // is complete once the bytes after the first six reach the length field; a length of 7
            // needs 13 bytes in total.
            if (bytes.Length >= 8)
            {
                ushort dataLen = toUint16(bytes, C_POS_MODBUS_MESSAGE_LEN, Endian.Big);
                if (bytes.Length - (C_LEN_MODBUS_COMM_ID + C_LEN_MODBUS_PROTOCOL_ID + C_LEN_MODBUS_MESSAGE_LEN) >= dataLen)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// MODBUSTCP通信を行います
        /// </summary>
        /// <param name="sBytes">送信データ</param>
        /// <param name="rBytes">受信データ</param>
        private void ModbusTCPSendReceive(byte[] sBytes, ref byte[] rBytes)
        {
            SendReceive(sBytes, ref rBytes);
        }
        /// <summary>
        /// MODBUSTCPパケット内のデータ領域以外を作ります
        /// </summary>
        /// <param name="commId">COMM-ID:プロトコルコマンド毎にカウントアップ(0x00≧,65535) ※0は使用しない</param>
        /// <param name="dataLen">以降のバイト数(相手機器が次の受信までに許容する時間)</param>
        /// <param name="unitId">Unit-ID:アドレス0x1(1)</param>
        /// <param name="func">拡張レジスタ: 3 レジスタ読出し 16 レジスタ書込み</param>
        /// <param name="startAddr">読出しアドレス: R000̃ (0x0000̃)</param>
        /// <param name="regCnt">読出しワード数: (最大125ワード固定)</param>
        private byte[] MakeModbusTCPpacketExceptData(int commId, int dataLen, int unitId, byte func, int startAddr, int regCnt)
        {
            // Layout: commId(2), protocol 0(2), dataLen(2), unitId(1), func(1), startAddr(2),
            // regCnt(2), 12 bytes in all, with multi-byte fields big-endian. dataLen must count
            // from the unit id to the end of the whole request, including any data the caller
            // appends later.
            List<byte> packetData = new List<byte>();

            // バイト数データへ変換
            byte[] bCommId = toByteArrayInt16(commId, Endian.Big);
            // Only the low byte of unitId is kept.
            byte bUnitId = (byte)unitId;
            byte[] bDataLen = toByteArrayInt16(dataLen, Endian.Big);
            byte[] bStartAddr = toByteArrayInt16(startAddr, Endian.Big);
            byte[] bRegCnt = toByteArrayInt16(regCnt, Endian.Big);

            // 送信データ格納
            packetData.AddRange(bCommId);
            packetData.AddRange(C_MODBUS_PROTOCOL);
            packetData.AddRange(bDataLen);
            packetData.Add(bUnitId);
            packetData.Add(func);
            packetData.AddRange(bStartAddr);
            packetData.AddRange(bRegCnt);

            return packetData.ToArray();
        }
         
        /// <summary>
        /// 返信データを分解
        /// </summary>
        /// <param name="rbytes">受信したバイトデータ</param>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="responseData">データ</param>
        private void ParseResponseData(byte[] rbytes, ref string errorCode, ref byte[] responseData)
        {
            // Both outputs are reset, so the caller gets either an error code or data, not values
            // left over from before.
            errorCode = string.Empty;
            responseData = null;

            // 正常受信時以外
            byte errReadCode = C_ERR_REGISTOR_READ;
            byte errWriteCode = C_ERR_REGISTOR_WRITE;

            // rbytes must reach offset 7, and offset 8 when the reply is an exception, or the
            // indexing here throws.
            int ResponseCode = rbytes[C_POS_MODBUS_FUNCTION];
            int ResponseLen = toUint16(rbytes, C_POS_MODBUS_MESSAGE_LEN, Endian.Big);

            // 受信フレームのフォーマット
            // <例>
            // robo受信
            // hex(初回接続時) : 00 01 00 00 00 06 ff 03 00 ba 00 13
            // hex(上記以外) : 00 04 00 00 00 49 ff 03 48 00 06 00 4e 00 4f 00 1d 00 16 00 14 00 6b 00 54 00 0c 00 06 00 06 00 06 00 06 00 06 00 0c 00 05 00 07 00 13 00 10 00 10 00 10 00 12 00 0e 00 12 00 16 00 10 00 10 00 10 00 1a 00 14 00 00 06 4d└
            //              
            // 00 05 
            // +  00 00 
            // +  00 03 00 52 00 06
            // TransactionID + ProtocolID + MessageLen + UnitID + ExRegister + Address + NumberOfRegistries 


            // 正常受信時以外
            if (ResponseCode == errReadCode || ResponseCode == errWriteCode)
            {
                // The exception code becomes two uppercase hex digits, for example 0x06 gives
                // "06".
                errorCode = string.Format("{0:X2}", rbytes[C_POS_MODBUS_DATA]);
            }
            else
            {
                // errorcode, responsedataを返信
                responseData = rbytes.Skip(C_POS_MODBUS_DATA)   // 先頭から8byte分を破棄して
                                     .Take(ResponseLen - 2)     // MESSAGE_LENからUNITID + EXREGISTの2byte分を除いた長さを取り出す
                                     .ToArray();                // Byte配列に直す
            }
        }
        /// <summary>
        /// TCP通信の開始
        /// </summary>
        public void EstablishConnection()
        {
            // ConnectTimeout is in seconds and is converted to milliseconds, so 5 becomes 5000.
            int timeout = ClsConfig.ConnectTimeout * 1000;
            this.TCPConnectAsync(timeout);
        }
        /// <summary>
        /// TCP通信の終了
        /// </summary>
        public void CloseConnection()
        {
            TCPClose();
        }

        /// <summary>
        /// フレームのエラーを判定しエラーメッセージを表示
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="clsDialog">コールバック処理</param>
        /// <param name="showError">画面上にエラーを表示するかどうか</param>
        /// <returns>エラーコードを含めたメッセージ</returns>
        public static string GetErrorMessage(string errorCode, ClsProcessDialog clsDialog = null, bool showError = true)
        {
            string resultText = string.Empty;

            // Busy (06) and every other code use different message resources, each with the code
            // filled in.
            if (errorCode == C_ERR_MODBUS_SLAVE_BUSY)
            {
                resultText = string.Format(Application.ID029907, errorCode);
            }
            else
            {
                resultText = string.Format(Application.ID029908, errorCode);
            }

            if (showError && !string.IsNullOrEmpty(resultText))
            {
                // The error goes to the progress dialog only while that dialog is on screen;
                // otherwise a standalone error message is shown.
                if (clsDialog == null || !clsDialog.Shown)
                {
                    ClsAppMessage.ShowError(resultText);
                }
                else
                {
                    clsDialog?.ShowErrorBox(resultText);
                }
            }
            // The text is returned even when showError is false, so callers can log or show it
            // themselves.
            return resultText;
        }
        /// <summary>
        /// MODバス通信(MODBUS TCP通信用)
        /// </summary>
        /// <param name="unitId">interface id:コントローラ毎に設定した値</param>
        /// <param name="addr">開始アドレス</param>
        /// <param name="regCnt">読み出しの長さ</param>
        /// <returns>true:成功（データが有り）, false:失敗（データなし）</returns>
        public bool RegisterRead(int unitId, int addr, int regCnt, ref string errorCode, ref byte[] responseData)
        {
            bool retVal = false;

            errorCode = string.Empty;
            responseData = null;

            // 送信データ
            byte[] sBytes = MakeModbusTCPpacketExceptData(CommID, C_LEN_MODBUS_MESSAGE_LEN_READ, unitId, C_REGISTOR_READ, addr, regCnt);
            byte[] rBytes = new byte[C_LEN_MODBUS_READ_RECV];

            // フレームへ変換
            ModbusTCPSendReceive(sBytes, ref rBytes);

            ParseResponseData(rBytes, ref errorCode, ref responseData);

            // Success means no exception code was found; responseData then begins with the byte
            // count, followed by the register bytes.
            if (string.IsNullOrEmpty(errorCode))
            {
                retVal = true;
            }
            else
            {
                retVal = false;
            }

            return retVal;
        }
        /// <summary>
        /// MODバス通信(MODBUS TCP通信用)
        /// </summary>
        /// <param name="unitId">interface id:コントローラ毎に設定した値</param>
        /// <param name="addr">開始アドレス</param>
        /// <param name="regCnt">書き込みの長さ</param>
        /// <param name="byteCnt">書き込みのバイト数</param>
        /// <param name="data">書き込みデータ</param>
        /// <param name="dataType">書き込みデータのタイプ</param>
        /// <returns>true:成功（データが有り）, false:失敗（データなし）</returns>
        public bool RegisterWrite(int unitId, int addr, int regCnt, byte byteCnt, int[] data, System.Type dataType, ref string errorCode, ref byte[] responseData)
        {
            bool retVal = false;

            errorCode = string.Empty;
            responseData = null;

            // 送信データ
            int packetLength = 7 + byteCnt;
            byte[] sBytesHead = MakeModbusTCPpacketExceptData(CommID, packetLength, unitId, C_REGISTOR_WRITE, addr, regCnt);
            List<byte> dataList = new List<byte>();

            // send data
            dataList.Add(byteCnt);
            // int values take 4 bytes (two registers), and short or ushort values take 2 bytes
            // each; any other dataType adds no value bytes. byteCnt and regCnt are not derived
            // from data, so the caller must keep them consistent; {1, 2} as short needs byteCnt 4
            // and regCnt 2.
            foreach (int dat in data)
            {
                if (dataType == typeof(int))
                {
                    dataList.AddRange(toByteArrayInt32(dat, Endian.Big));
                }
                else if (dataType == typeof(short) || dataType == typeof(ushort))
                {
                    dataList.AddRange(toByteArrayInt16((short)dat, Endian.Big));
                }
            }
            // 送信データ作成
            byte[] sBytes = sBytesHead.Concat(dataList).ToArray();

            // フレームへ変換
            byte[] rBytes = new byte[C_LEN_MODBUS_WRITE_RECV];

            ModbusTCPSendReceive(sBytes, ref rBytes);

            ParseResponseData(rBytes, ref errorCode, ref responseData);

            // A successful write leaves the echoed start address and register count in
            // responseData.
            if (string.IsNullOrEmpty(errorCode))
            {
                retVal = true;
            }
            else
            {
                retVal = false;
            }

            return retVal;
        }
    }
}

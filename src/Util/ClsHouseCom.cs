/*
 * Exchanges fixed-layout binary requests and replies with a device over TCP, using the inherited
 * client's connect, send/receive and close operations. Every request starts with the 32-byte
 * header from MakeHouseTCPpacketExceptData: a 20-byte password hash, 4 reserved bytes, a 2-byte
 * command, a 2-byte control flag, a 2-byte counter and a 2-byte big-endian data length. The
 * command's own data bytes follow the header. Most public methods build their data, allocate a
 * reply buffer, call HouseTCPSendReceive and pass the reply to ParseResponseData.
 * ParseResponseData reports a device error through the ref error code, or throws when the reply
 * names a different command. Uploads go out as 1024-byte chunks through FileUpload; downloads and
 * event reads loop, collecting reply data in a MemoryStream until the control flag reads as the
 * end value.
 */
using SoltaRio.Data;
using SoltaRio.Resource;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SoltaRio.Util
{

    /// <summary>通信用クラス</summary> 
    internal class ClsHouseCom : ClsTCPClient
    {

        /// <summary>エンディアン</summary>
        public enum Endian
        {

            /// <summary>リトルエンディアン</summary> 
            Little,

            /// <summary>ビッグエンディアン</summary> 
            Big

        }

        /// <summary>ポート番号</summary>         
        private const int C_HOUSE_PORT_NO = 50000;

        /// <summary>コードサイズ</summary>  
        private const int C_LEN_HOUSE_PASSWORD = 20;

        /// <summary>予備データ</summary> 
        private readonly byte[] C_YOBI = { 0x28, 0x19, 0x28, 0x19 };

        /// <summary>余白サイズ</summary> 
        private const int C_LEN_HOUSE_YOBI = 4;

        /// <summary>コマンドサイズ</summary> 
        private const int C_LEN_HOUSE_COMAND = 2;

        /// <summary>制御フラグ</summary> 
        private const int C_LEN_HOUSE_CTRL_FLAG = 2;

        /// <summary>分割カウンタ</summary> 
        private const int C_LEN_HOUSE_CMD_COUNTER = 2;

        /// <summary>データ列サイズ</summary> 
        private const int C_LEN_HOUSE_DATA_LENGTH = 2;

        //----------- 送受信共通
        /// <summary>コマンド位置</summary> 
        private const int C_POS_COMMANDID = 24;

        /// <summary>制御フラグ</summary> 
        private const int C_POS_CTRL_FLAG = 26;

        /// <summary>データ列サイズ</summary> 
        private const int C_POS_DATA_LENGTH = 30;

        /// <summary>データ部</summary> 
        private const int C_POS_DATA = 32;

        //----------- 受信専用
        /// <summary>エラーコードのサイズ</summary> 
        private const int C_LEN_HOUSE_DATA_ERRCD_LENGTH = 2;

        /// <summary>データ列のサイズ</summary> 
        private const int C_LEN_DATA_LENGTH_EVENTALL = 0;

        /// <summary>データ列サイズ</summary> 
        private const int C_LEN_DATA_LENGTH_EVENT = 2;

        //----------- その他

        /// <summary>分割カウンタ　単発</summary> 
        private const int C_CMDCNT_SINGLE = 0;

        /// <summary>分割カウンタ　開始</summary> 
        private const int C_CMDCNT_START = 1;

        /// <summary>動作モード</summary>  
        public const byte C_RUN_MODE = 0x00;

        /// <summary>停止モード</summary> 
        public const byte C_STOP_MODE = 0x01;

        /// <summary>テストモード</summary> 
        public const byte C_TEST_MODE = 0x02;

        /// <summary>ハウステスト</summary> 
        public const byte C_TEST_HOUSE_MODE = 0x03;

        /// <summary>警報テスト</summary>  
        public const byte C_TEST_WARNING_MODE = 0x04;

        /// <summary>通信テスト</summary> 
        public const byte C_TEST_COMM_MODE = 0x05;

        /// <summary>設定モード</summary> 
        public const byte C_SETTING_MODE = 0x06;

        /// <summary>メーカーモード</summary> 
        public const byte C_MAKER_MODE = 0x07;

        /// <summary>メーカーPCモード</summary> 
        public const byte C_MAKER_PC_MODE = 0x08;

        /// <summary>FTモード</summary> 
        public const byte C_FT_MODE = 0x09;

        /// <summary>エラーコード - 内部異常</summary>   
        public const string C_ERR_MEMORY = "0001";

        /// <summary>エラーコード - 不正パス</summary>
        public const string C_ERR_INCORRECT_PASSWORD = "1000";

        /// <summary>エラーコード - 通常設定モード以外</summary>  
        public const string C_ERR_SETTING = "1002";

        /// <summary>エラーコード - 制御情報設定中</summary> 
        public const string C_ERR_DURING_SETTING = "1004";
        
        //-----コマンド

        /// <summary>エラーコード</summary> 
        private readonly byte[] C_CMD_ERROR = { 0x00, 0x00 };

        /// <summary>動作モード変更</summary> 
        private readonly byte[] C_CMD_CHANGE_MODE = { 0x00, 0x01 };

        /// <summary>モード状態参照</summary> 
        private readonly byte[] C_CMD_READ_MODE = { 0x00, 0x02 };

        /// <summary>設定モードへ変更</summary>  
        private readonly byte[] C_CMD_CHANGE_TO_SETTING_MODE = { 0x00, 0x03 };

        /// <summary>設定モード解除</summary> 
        private readonly byte[] C_CMD_RELEASE_SETTING_MODE = { 0x00, 0x04 };

        /// <summary>時刻設定</summary> 
        private readonly byte[] C_CMD_WRITE_CLOCK = { 0x00, 0x05 };

        /// <summary>パスワード変更</summary>
        private readonly byte[] C_CMD_CHANGE_PASSWORD = { 0x00, 0x06 };

        /// <summary>ネットワーク情報書込み</summary> 
        private readonly byte[] C_CMD_WRITE_NETWORK_INFO = { 0x00, 0x10 };

        /// <summary>ネットワーク情報参照</summary> 
        private readonly byte[] C_CMD_READ_NETWORK_INFO = { 0x00, 0x11 };

        /// <summary>ファームウェア更新</summary> 
        private readonly byte[] C_CMD_UPDATA_FARMWARE = { 0x01, 0x00 };

        /// <summary>設定ファイルアップロード</summary> 
        private readonly byte[] C_CMD_UPLOAD_SETTING_FILE = { 0x01, 0x10 };

        /// <summary>設定ファイルダウンロード</summary>
        private readonly byte[] C_CMD_DOWNLOAD_SETTING_FILE = { 0x01, 0x11 };

        /// <summary>全イベント発生履歴参照</summary>
        private readonly byte[] C_CMD_READ_ALL_EVENT_FILE = { 0x01, 0x20 };

        /// <summary>イベント発生履歴参照(部分)</summary> 
        private readonly byte[] C_CMD_READ_EVENT_FILE = { 0x01, 0x21 };

        /// <summary>制御パラメータ設定モード開始</summary> 
        private readonly byte[] C_CMD_START_CTRL_SETTING = { 0x10, 0x02 };

        /// <summary>制御パラメータ設定モード完了</summary> 
        private readonly byte[] C_CMD_END_CTRL_SETTING = { 0x10, 0x03 };

        /// <summary>BaseUnitIP一括登録</summary>
        private readonly byte[] C_CMD_WRITE_BASE_UNIT_IP = { 0x10, 0x04 };

        /// <summary>制御条件書込み(比較演算命令)</summary>
        private readonly byte[] C_CMD_WRITE_CTRL_COMPARE_CONDITION = { 0x10, 0x50 };

        /// <summary>制御条件書込み(論理制御命令)</summary>
        private readonly byte[] C_CMD_WRITE_CTRL_LOGIC_CONDITION = { 0x10, 0x52 };

        /// <summary>制御条件書込み(アナログ出力値バイパス命令)</summary> 
        private readonly byte[] C_CMD_WRITE_CTRL_ANALOG = { 0x10, 0x60 };

        /// <summary>スケジュール設定書込み(カレンダー)</summary> 
        private readonly byte[] C_CMD_WRITE_SCHEDULE_CALENDAR = { 0x10, 0x70 };

        /// <summary> スケジュール設定書込み(日パターン)</summary>
        private readonly byte[] C_CMD_WRITE_SCHEDULE_DAY_PATTERN = { 0x10, 0x72 };

        /// <summary>圧縮機装置設定 設定書込み</summary>
        private readonly byte[] C_CMD_WRITE_COMPRESSOR_SETTING = { 0x10, 0x80 };

        /// <summary>圧縮機装置設定 端子ON点・保全点・停止点設定書込み</summary> 
        private readonly byte[] C_CMD_WRITE_COMPRESSOR_CONTACT_POINT = { 0x10, 0x82 };

        /// <summary>圧縮機装置設定 停止順序書込み</summary> 
        private readonly byte[] C_CMD_WRITE_COMPRESSOR_STOP_ORDER = { 0x10, 0x84 };

        /// <summary>圧縮機装置設定 カレンダー設定書込み</summary> 
        private readonly byte[] C_CMD_WRITE_COMPRESSOR_CALENDAR = { 0x10, 0x86 };

        /// <summary>圧縮機装置設定 日パターン設定書込み</summary> 
        private readonly byte[] C_CMD_WRITE_COMPRESSOR_DAY_PATTERN = { 0x10, 0x88 };

        /// <summary>ロギングID登録</summary> 
        private readonly byte[] C_CMD_WRITE_LOGGING_ID = { 0x30, 0x00 };

        /// <summary>ロギングデータ消去</summary>
        private readonly byte[] C_CMD_CLEAR_LOGGING = { 0x30, 0x02 };

        //-----制御フラグ
        
        /// <summary>単発</summary>  
        private readonly byte[] C_CTRLFLG_SINGLE = { 0x00, 0x00 };

        /// <summary>開始</summary>  
        private readonly byte[] C_CTRLFLG_START = { 0x00, 0x01 };

        /// <summary>途中</summary> 
        private readonly byte[] C_CTRLFLG_ONROOT = { 0x00, 0x02 };

        /// <summary>終了</summary>
        private readonly byte[] C_CTRLFLG_END = { 0x00, 0x00 };

        /// <summary>通常モード</summary>  
        public const byte C_STATE_NO_SETTING = 0x00;

        /// <summary> 設定モード</summary>
        public const byte C_STATE_SETTING = 0x01;

        /// <summary>チェックサム長</summary>  
        public const int C_BYTESIZE_CRC = 2;

        /// <summary>イベント発生履歴参照種別</summary>  
        public enum E_EVENTLOG { All, Part };

        /// <summary>コンストラクタ</summary>   
        /// <param name="ip">IPアドレス</param>
        public ClsHouseCom(string ip)
        {
            // _ip, _port and _maxSizeReceiveData are inherited from ClsTCPClient. Every instance
            // talks on C_HOUSE_PORT_NO whatever address it is given.
            _ip = ip;
            _port = C_HOUSE_PORT_NO;
            // The receive limit works out to 1092 bytes (1024 + 2 + 32 + 2 + 32).
            _maxSizeReceiveData = 1024 + 2 + 32 + 2 + 32;
        }

        /// <summary>ByteArrayをHex文字列に変換</summary>   
        public string ByteArrayToHexString(byte[] data)
        {
            // Each byte is formatted in base 16, padded to two digits, joined and upper-cased, so
            // {0x00, 0x01} becomes "0001" and {0x0A} becomes "0A". An empty array gives an empty
            // string. ParseResponseData compares command IDs with these strings and builds error
            // codes from them, which is why device error codes come out in the same four-character
            // form as the C_ERR_ constants.
            return String.Join(String.Empty, data.Select(item => Convert.ToString(item, 16).PadLeft(2, '0'))
                    .ToArray()).ToUpper();
        }

        /// <summary>2バイトのByte配列をget byボリュームでエンディアンを指定してUint16に変換</summary>   
        /// <param name="bVal">配列</param>
        /// <param name="pos">開始位置</param>
        /// <param name="endian">エンディアン</param>  
        /// <returns>Unit16</returns>
        private UInt16 Convert2ByteToUint16ByEndian(byte[] bVal, int pos, Endian endian)
        {
            // The XOR is true when the host's byte order differs from the requested one. On a
            // little-endian host with Endian.Big, true ^ false is true, so the two bytes at pos
            // are reversed before conversion. For example, {0x01, 0x02} becomes {0x02, 0x01} and
            // reads as 0x0102 = 258.
            if (BitConverter.IsLittleEndian ^
                endian == Endian.Little)
            {
                return BitConverter.ToUInt16(bVal.Skip(pos).Take(2).Reverse().ToArray(), 0);
            }

            // The orders match, so the two bytes at pos are read in place.
            return BitConverter.ToUInt16(bVal, pos);
        }

        /// <summary>intを指定エンディアンでバイト配列に変換</summary> 
        /// <param name="val">値</param> 
        /// <param name="endian">エンディアン</param>  
        /// <returns>データ</returns>
        private Byte[] ConvertInt16ToByteByEndian(int val, Endian endian)
        {
            // The cast keeps only the low 16 bits. Values from 32768 to 65535 keep their bit
            // pattern, so 65535 gives {0xFF, 0xFF}, while 65536 gives {0x00, 0x00}. With
            // Endian.Big on a little-endian host, 1024 becomes {0x04, 0x00} after the reversal
            // below.
            var tmp = BitConverter.GetBytes((Int16)val);
            if (BitConverter.IsLittleEndian ^ endian == Endian.Little)
            {
                return tmp.Reverse().ToArray();
            }

            return tmp;
        }

        /// <summary> intを指定エンディアンでバイト配列に変換32</summary>  
        /// <param name="val">値</param> 
        /// <param name="endian">エンディアン</param> 
        /// <returns>データ</returns>
        private Byte[] ConvertInt32ToByteByEndian(int val, Endian endian)
        {
            // All four bytes of the int are produced. For example, 5000 (0x1388) requested as
            // big-endian gives {0x00, 0x00, 0x13, 0x88}.
            var tmp = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian ^ endian == Endian.Little)
            {
                return tmp.Reverse().ToArray();
            }

            return tmp;
        }

        /// <summary>ファイルアップロード処理</summary> 
        /// <param name="cmdNo">コマンド番号</param>  
        /// <param name="fileData">ファイル内容</param> 
        /// <param name="bSize">バイトサイズ</param> 
        /// <param name="password">パスワード</param> 
        /// <param name="errorCode">エラーコード(Out)</param>  
        /// <param name="fileType">ファイルタイプ</param>
        /// <param name="iSize">ファイルサイズ</param> 
        /// <param name="crc">Crc長</param>
        /// <returns>処理結果</returns>
        private bool FileUpload(byte[] cmdNo, byte[] fileData, int iSize, byte[] bSize, byte[] crc, string password, ref string errorCode, byte fileType = 0xFF)
        {
            // This becomes true once at least one chunk has been sent. If iSize is zero or
            // negative, the loop never runs and false is returned without any traffic.
            var bRet = false;
            byte[] ctrlFlag;
            // Multi-chunk uploads number their chunks from 1. A file that fits in one packet has
            // this reset to 0 inside the loop.
            var cmdCnt = 1;
            var subFileData = new List<byte>();
            var sizeAndCrc = new List<byte>();
            var totalLen = iSize;
            var start = 0;
            // The same size and CRC bytes are prepended to every chunk, not just the first.
            sizeAndCrc.AddRange(bSize);
            sizeAndCrc.AddRange(crc);

            // totalLen counts the bytes still unsent and falls by 1024 each pass. It may go
            // negative after the last chunk, which ends the loop.
            while (totalLen > 0)
            {
                subFileData = new List<byte>();

                // A file of at most 1024 bytes is sent as one packet with the single flag and
                // counter 0.
                if (iSize <= 1024)
                {
                    ctrlFlag = C_CTRLFLG_SINGLE;
                    cmdCnt = 0;
                }
                else if (totalLen <= 1024)
                {
                    // Last chunk of a multi-chunk upload. C_CTRLFLG_END holds the same bytes as
                    // C_CTRLFLG_SINGLE, so for a final chunk only the counter differs from a
                    // single-packet upload.
                    ctrlFlag = C_CTRLFLG_END;
                }
                else if (totalLen == iSize)
                {
                    // Only the first pass sees totalLen equal to iSize. Trace for iSize 2500: pass
                    // 1 is START with counter 1 and 1024 bytes; pass 2 (totalLen 1476) is ONROOT
                    // with counter 2; pass 3 (totalLen 452) is END with counter 3 and 452 bytes.
                    ctrlFlag = C_CTRLFLG_START;
                }
                else
                {
                    // Any chunk that is neither first nor last.
                    ctrlFlag = C_CTRLFLG_ONROOT;
                }

                // A chunk is at most 1024 bytes, and the last one holds the remainder. fileData
                // must hold at least iSize bytes, or Array.Copy throws on the final chunk.
                var tmpFileData = new byte[Math.Min(1024, totalLen)];
                Array.Copy(fileData, start, tmpFileData, 0, Math.Min(1024, totalLen));

                // Console trace of each chunk's start offset.
                System.Console.WriteLine(string.Format("分割データstart[{0}]", start));

                // 0xFF is the default and means no file-type byte. SettingFileUpload supplies one;
                // FirmwareUpdate does not.
                if (fileType != 0xFF)
                {
                    subFileData.Add(fileType);
                }

                // Chunk data layout: optional file type, size bytes, CRC bytes, the chunk length
                // as 2 big-endian bytes, then the chunk. For a 452-byte settings chunk with a
                // 2-byte CRC, that is 1 + 4 + 2 + 2 + 452 = 461 bytes.
                subFileData.AddRange(sizeAndCrc);
                subFileData.AddRange(ConvertInt16ToByteByEndian(tmpFileData.Length, Endian.Big));
                subFileData.AddRange(tmpFileData);

                // The header's length field is set to subFileData.Count, so it covers every prefix
                // byte as well as the chunk itself.
                var sBytes = MakeHouseTCPpacketExceptData(password, cmdNo, ctrlFlag, cmdCnt, subFileData.Count).Concat(subFileData).ToArray();

                // A fresh 32-byte buffer, header size only, is supplied for each chunk's reply.
                var rBytes = new byte[FixPacketSize()];
                // Each chunk waits for its reply before the next one is built, so chunks reach the
                // device strictly in order.
                HouseTCPSendReceive(sBytes, ref rBytes);
                bRet = true;
                // A reply naming another command throws out of the loop. A device error only fills
                // errorCode, which is checked next.
                ParseResponseData(rBytes, ref errorCode, cmdNo);

                // The upload stops at the first device error. bRet is already true here, so
                // callers must also check errorCode, as FirmwareUpdate does.
                if (!string.IsNullOrWhiteSpace(errorCode))
                {
                    break;
                }

                // Advance to the next 1024-byte window and bump the chunk counter.
                start = start + 1024;
                totalLen = totalLen - 1024;
                cmdCnt++;
            }

            return bRet;
        }

        /// <summary>レスポンスデータのパケット長を返す</summary> 
        /// <returns>レスポンスデータのパケット長</returns>
        private static int FixPacketSize()
        {
            // 32 is both the header length and the offset where data starts, so this value doubles
            // as the minimum reply size.
            return C_POS_DATA;
        }

        /// <summary>Houseに対して指定したByte配列でソケット接続し、送受信する</summary>   
        /// <param name="sBytes">送信Byte配列</param> 
        /// <param name="rBytes">受信Byte配列(Out)</param>
        private void HouseTCPSendReceive(byte[] sBytes, ref byte[] rBytes)
        {
            // The buffer is passed by ref, so the array the caller holds afterwards is whatever
            // SendReceive leaves there. Callers size it beforehand.
            SendReceive(sBytes, ref rBytes);
        }

        /// <summary>Houseと通信するためのByte配列を生成する</summary> 
        /// <param name="pass">パスワード</param> 
        /// <param name="cmd">コマンド</param> 
        /// <param name="ctrlflg">制御フラグ</param>
        /// <param name="cmdCnt">分割カウンタ</param> 
        /// <param name="dataLen">データ部のバイト列サイズ</param>
        /// <returns>Houseと通信するためのByte配列</returns>
        private byte[] MakeHouseTCPpacketExceptData(string pass, byte[] cmd, byte[] ctrlflg, int cmdCnt, int dataLen)
        {
            // Output is header only: 20 + 4 + 2 + 2 + 2 + 2 = 32 bytes, matching C_POS_DATA.
            // Callers append the data bytes themselves.
            var packet = new List<byte>();

            // The fixed offsets C_POS_COMMANDID (24) onward assume this hash occupies
            // C_LEN_HOUSE_PASSWORD (20) bytes.
            var password = ClsUtil.MakePasswordHash(pass, C_LEN_HOUSE_PASSWORD);

            // Both counter and length go out big-endian. A dataLen of 1 becomes {0x00, 0x01}; a
            // counter of 3 becomes {0x00, 0x03}.
            var dataLength = ConvertInt16ToByteByEndian(dataLen, Endian.Big);
            var cmdCounter = ConvertInt16ToByteByEndian(cmdCnt, Endian.Big);

            packet.AddRange(password);
            // Four fixed reserved bytes fill offsets 20–23, so the command lands at offset 24.
            packet.AddRange(C_YOBI);
            packet.AddRange(cmd);
            packet.AddRange(ctrlflg);
            // The field order must match the C_POS_ constants: command at 24, flag at 26, counter
            // at 28, length at 30.
            packet.AddRange(cmdCounter);
            packet.AddRange(dataLength);

            return packet.ToArray();
        }

        /// <summary>IPアドレスの配列を作成する</summary>  
        /// <param name="ip">IPアドレス</param>
        /// <returns>IPアドレスの配列</returns>
        private byte[] MakeIPArray(string ip)
        {
            // Each dotted part is parsed as an int and cast to byte, so four parts give four
            // bytes. In an unchecked context, a part above 255 wraps (256 becomes 0). A
            // non-numeric part makes int.Parse throw. The number of parts is not checked.
            return ip.Split('.').Select(s => int.Parse(s)).ToArray().Select(s => (byte)s).ToArray();
        }

        /// <summary>バッファサイズからエラーコード解析</summary> 
        /// <param name="rbytes">エラーデータ</param> 
        /// <param name="errorCode">エラーコード</param> 
        /// <param name="sentCommandId">チェックコマンド</param>
        private void ParseResponseData(byte[] rbytes, ref string errorCode, byte[] sentCommandId)
        {
            // Cleared first so that a normal reply leaves the caller with an empty string.
            errorCode = String.Empty;

            // Bytes 24–25 of the reply, as four hex characters.
            var command = ByteArrayToHexString(rbytes.Skip(C_POS_COMMANDID).Take(C_LEN_HOUSE_COMAND).ToArray());
            // Bytes 30–31 are read as big-endian via their hex text; {0x00, 0x02} becomes "0002",
            // which is 2.
            var nDataLen = Convert.ToInt32(ByteArrayToHexString(rbytes.Skip(C_POS_DATA_LENGTH).Take(C_LEN_HOUSE_DATA_LENGTH).ToArray()), 16);

            // A reply whose command field is 0000 signals a device error instead of echoing the
            // sent command.
            if (command == ByteArrayToHexString(C_CMD_ERROR))
            {
                // The data bytes become the error code text, so data {0x10, 0x00} yields "1000",
                // the value of C_ERR_INCORRECT_PASSWORD.
                errorCode = ByteArrayToHexString(rbytes.Skip(FixPacketSize()).Take(nDataLen).ToArray());
            }
            else if (!ByteArrayToHexString(sentCommandId).Equals(command))
            {
                // Any reply echoing a different command throws with the resource message. Callers
                // get no error code in that case.
                throw new Exception(Application.ID029918);
            }
        }

        /// <summary>バッファサイズからエラーコード解析とレスポンスデータ取得</summary> 
        /// <param name="rbytes">受信データ</param> 
        /// <param name="errorCode">エラーコード</param> 
        /// <param name="responseData">レスポンスデータ(Out)</param>
        /// <param name="sentCommandId">チェックコマンド</param>
        private void ParseResponseData(byte[] rbytes, ref string errorCode, ref byte[] responseData, byte[] sentCommandId)
        {
            // Same checks as the overload above, but a normal reply also hands its data bytes
            // back.
            errorCode = String.Empty;

            var command = ByteArrayToHexString(rbytes.Skip(C_POS_COMMANDID).Take(C_LEN_HOUSE_COMAND).ToArray());
            var nDataLen = Convert.ToInt32(ByteArrayToHexString(rbytes.Skip(C_POS_DATA_LENGTH).Take(C_LEN_HOUSE_DATA_LENGTH).ToArray()), 16);

            if (command == ByteArrayToHexString(C_CMD_ERROR))
            {
                errorCode = ByteArrayToHexString(rbytes.Skip(FixPacketSize()).Take(nDataLen).ToArray());
                // On a device error, responseData is left as the caller passed it.
                return;
            }

            if (!ByteArrayToHexString(sentCommandId).Equals(command))
            {
                throw new Exception(Application.ID029918);
            }

            // Copies nDataLen bytes starting at offset 32. Take stops at the end of the buffer if
            // fewer bytes are there.
            responseData = rbytes.Skip(FixPacketSize()).Take(nDataLen).ToArray();
        }

        /// <summary>ソケット受信パケット読み込み後の処理を判定</summary> 
        /// <param name="ms">接続しているソケット</param>  
        /// <returns>データを最後まで受信したかどうか</returns>
        protected override bool IsNotDataEnd(MemoryStream ms)
        {

            // GetBuffer can be longer than the written length, so only ms.Length bytes are copied.
            var data = new byte[ms.Length];
            Array.Copy(ms.GetBuffer(), 0, data, 0, data.Length);

            // Once more than a header has arrived, the big-endian length at offset 30 says how
            // many body bytes to wait for. With a length of 10, receiving stops at 42 bytes: 40
            // gives 8 < 10 and continues, while 42 gives 10 >= 10 and ends.
            if (data.Length > FixPacketSize())
            {
                // ボディ部長さ取得
                int nBodySize = Convert2ByteToUint16ByEndian(data, C_POS_DATA_LENGTH, Endian.Big);

                // 受信データがヘッダ + ボディ 以上受信したか
                if ((data.Length - FixPacketSize()) >= nBodySize)
                {
                    // false tells the base receiver the packet is complete.
                    return false;
                }
            }
            else if (data.Length == FixPacketSize())
            {
                // A reply of exactly 32 bytes counts as complete whatever its length field says.
                return false;
            }

            // Fewer than 32 bytes, or a body still short of its declared length, means keep
            // receiving.
            return true;
        }

        /// <summary>動作モード変更 一般操作用</summary> 
        /// <param name="mode">モード(取り込みモード 0：運転モード 1：運転停止モード)</param>
        /// <param name="password">パスワード</param> 
        /// <param name="errorCode">エラーコード(Out)</param>  
        /// <returns>処理結果</returns>
        public bool ChangeMode(byte mode, string password, ref string errorCode)
        {
            // Single-packet request pattern shared by the public command methods: build data,
            // prefix the header with flag single and counter 0, send, then parse.
            errorCode = String.Empty;

            var data = new List<byte>();
            // The mode byte is the whole data part, so the header's length field is 1.
            data.Add(mode);

            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_CHANGE_MODE, C_CTRLFLG_SINGLE, 0, data.Count).Concat(data).ToArray();
            // The reply buffer is sized as header plus C_BYTESIZE_CRC (34 bytes). Most single
            // commands use this size.
            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            // The result is always true once the call returns. Device errors appear only in
            // errorCode, and a mismatched reply surfaces as an exception.
            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, C_CMD_CHANGE_MODE);
            return iRes;
        }

        /// <summary>パスワード変更</summary> 
        /// <param name="passKind">パスワード区分(0：制御パラメータ設定モード開始用パスワード1：一般操作用パスワード)</param> 
        /// <param name="newpass">新パスワード</param> 
        /// <param name="password">パスワード</param> 
        /// <param name="errorCode">エラーコード(Out)</param>  
        /// <returns>処理結果</returns>
        public bool ChangePass(int passKind, string newpass, string password, ref string errorCode)
        {
            errorCode = String.Empty;
            // The new password is hashed to the same C_LEN_HOUSE_PASSWORD size as the header's
            // password field.
            var newPassword = ClsUtil.MakePasswordHash(newpass, C_LEN_HOUSE_PASSWORD);

            var data = new List<byte>();
            // The cast keeps only the low byte of passKind. Data is 1 + 20 = 21 bytes.
            data.Add(((byte)passKind));
            data.AddRange(newPassword);

            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_CHANGE_PASSWORD, C_CTRLFLG_SINGLE, 0, data.Count).Concat(data).ToArray();
            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, C_CMD_CHANGE_PASSWORD);

            return iRes;
        }

        /// <summary>設定モードへ変更</summary> 
        /// <param name="password">パスワード</param> 
        /// <param name="errorCode">エラーコード(Out)</param>  
        /// <returns>処理結果</returns>
        public bool ChangeToSettingMode(string password, ref string errorCode)
        {
            errorCode = String.Empty;
            // No data part: the 32-byte header is sent alone with length 0.
            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_CHANGE_TO_SETTING_MODE, C_CTRLFLG_SINGLE, 0, 0);

            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            // Reply checked against the setting-mode command. Any error code is left for the
            // caller to inspect.
            ParseResponseData(rBytes, ref errorCode, C_CMD_CHANGE_TO_SETTING_MODE);

            return iRes;
        }

        /// <summary>ロギングデータ消去</summary> 
        /// <param name="password">パスワード</param> 
        /// <param name="errorCode">エラーコード(Out)</param>  
        /// <returns>処理結果</returns>
        public bool ClearLoggin(string password, ref string errorCode)
        {
            errorCode = String.Empty;
            // Header-only request, as in ChangeToSettingMode.
            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_CLEAR_LOGGING, C_CTRLFLG_SINGLE, 0, 0);

            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, C_CMD_CLEAR_LOGGING);

            return iRes;
        }

        /// <summary>ソケットクローズ</summary>
        public void CloseConnection()
        {
            // Delegates to the inherited close.
            TCPClose();
        }

        /// <summary>制御パラメータ設定モード完了</summary>
        /// <param name="password">パスワード</param> 
        /// <param name="errorCode">エラーコード(Out)</param>  
        /// <returns>処理結果</returns>   
        public bool CompleteControleType(string password, ref string errorCode)
        {
            errorCode = String.Empty;
            // Header-only request with the end-of-control-setting command.
            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_END_CTRL_SETTING, C_CTRLFLG_SINGLE, 0, 0);

            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, C_CMD_END_CTRL_SETTING);
            return iRes;
        }

        /// <summary>ソケット接続(非同期)</summary> 
        public void EstablishConnection()
        {
            // The configured timeout is in seconds and is converted to milliseconds, so 5 becomes
            // 5000.
            int timeout = ClsConfig.ConnectTimeout * 1000;
            // Delegates to the inherited asynchronous connect.
            TCPConnectAsync(timeout);
        }

        /// <summary>ファームウェア更新</summary> 
        /// <param name="filePath">ファイルパス</param> 
        /// <param name="password">パスワード</param> 
        /// <param name="errorCode">エラーコード(Out)</param>  
        /// <returns>処理結果</returns>
        public bool FirmwareUpdate(string filePath, string password, ref string errorCode)
        {
            var bRet = false;
            errorCode = string.Empty;
            byte[] fileData;
            var bCrc = new byte[C_BYTESIZE_CRC];
            int iSize;
            var bSize = new byte[4];

            try
            {
                // Any read failure returns false with errorCode still empty.
                fileData = ClsFileOperation.GetFileToByteArray(filePath);
            }
            catch
            {
                return false;
            }

            // The file carries 9 bytes ahead of the payload: a 4-byte size, a 2-byte CRC and 3
            // further bytes that are not sent. A 1033-byte file gives iSize 1024 and goes as one
            // packet. A 9-byte file gives iSize 0, so nothing is sent and false is returned.
            iSize = fileData.Length - 6 - 2 - 1;
            // The size bytes are taken verbatim from the file, not recomputed from the payload
            // length.
            Array.Copy(fileData, 0, bSize, 0, 4);
            Array.Copy(fileData, 4, bCrc, 0, C_BYTESIZE_CRC);
            // Payload starts at offset 9 and runs for iSize bytes, to the end of the file.
            byte[] subFileData = fileData.Skip(9).Take(iSize).ToArray();

            // No file type is passed, so each chunk's data starts directly with the size and CRC.
            bRet = FileUpload(C_CMD_UPDATA_FARMWARE, subFileData, iSize, bSize, bCrc, password, ref errorCode);

            // A device error makes the update report failure even though chunks were sent.
            if (!bRet || !string.IsNullOrWhiteSpace(errorCode))
            {
                return false;
            }

            return bRet;
        }

        /// <summary>エラー内容を表示する</summary> 
        /// <param name="errorCode">エラーコード</param> 
        /// <param name="clsDialog">ダイアログクラス</param> 
        /// <param name="showError">表示切替</param>  
        /// <returns>エラー文言</returns>   
        public static string GetErrorMessage(string errorCode, ClsProcessDialog clsDialog = null, bool showError = true)
        {

            var errorMessage = string.Empty;
            // errorCode must not be null, since ToUpper is called on it. Upper-casing makes hex
            // codes compare case-insensitively with the constants.
            switch (errorCode.ToUpper())
            {
                // Each known code picks its own resource message, with the code inserted into it.
                case C_ERR_MEMORY:
                    errorMessage = string.Format(Application.ID029902, errorCode);
                    break;

                case C_ERR_INCORRECT_PASSWORD:
                    errorMessage = string.Format(Application.ID029903, errorCode);
                    break;

                case C_ERR_SETTING:
                    errorMessage = string.Format(Application.ID029904, errorCode);
                    break;

                case C_ERR_DURING_SETTING:
                    errorMessage = string.Format(Application.ID029905, errorCode);
                    break;

                default:
                    // Any other code, including an empty string, gets the generic message.
                    errorMessage = string.Format(Application.ID029906, errorCode);
                    break;
            }

            // Display is optional. The message text is returned either way.
            if (showError && !string.IsNullOrWhiteSpace(errorMessage))
            {
                // With no dialog, or one not currently shown, a standalone message box is used.
                if (clsDialog == null || (clsDialog != null && !clsDialog.Shown))
                {
                    // Call displayMessageBox method to show error message
                    ClsAppMessage.Show(errorMessage);
                }
                else
                {
                    // An open progress dialog shows the error itself, so the message stays with
                    // that dialog.
                    clsDialog.ShowErrorBox(errorMessage);
                }
            }

            return errorMessage;
        }

        /// <summary>イベント発生履歴参照(部分)</summary>
        /// <param name="password">パスワード</param>
        /// <param name="pos">イベント種別</param>
        /// <param name="errorCode">エラーコード(Out)</param>
        /// <param name="eventLogCnt">イベントログ数(Out)</param>
        /// <param name="eventLogData">イベントログ(Out)</param>
        /// <returns>処理結果</returns>
        public bool ReadEvent(string password, E_EVENTLOG pos, ref string errorCode, ref int eventLogCnt, ref byte[] eventLogData)
        {
            // Stays true only while pages keep arriving. Every exit from the loop sets it false,
            // including reaching the end flag, so a complete read also returns false. Callers
            // judge the outcome from errorCode and eventLogData.
            var bRet = false;
            byte[] sBytes;
            // The same buffer is reused for every request in the loop.
            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            // 分割カウンタ
            var cmdCnt = 1;

            // 受信用のファイルデータ開始位置
            var iFileDataStart = 33;

            // The count accumulates across all pages received.
            eventLogCnt = 0;
            errorCode = string.Empty;

            byte[] readCommand;

            // Collects the data part of every page, in arrival order.
            var ms = new MemoryStream();

            try
            {
                do
                {
                    // The All form sends a header-only request carrying the page counter, starting
                    // at 1.
                    if (pos == E_EVENTLOG.All)
                    {
                        readCommand = C_CMD_READ_ALL_EVENT_FILE;
                        sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_READ_ALL_EVENT_FILE, C_CTRLFLG_SINGLE, cmdCnt, 0);
                    }
                    else
                    {
                        // The Part form always sends counter 0 and 2 data bytes holding a fixed
                        // event ID.
                        readCommand = C_CMD_READ_EVENT_FILE;
                        // 途中からの場合は、イベントIDを送信してデータを取得する
                        var header = MakeHouseTCPpacketExceptData(password, C_CMD_READ_EVENT_FILE, C_CTRLFLG_SINGLE, 0, C_LEN_DATA_LENGTH_EVENT);

                        // 送信するイベントIDをビッグエンディアンのバイト配列に変換
                        var eventID = 1;
                        // ID 1 as big-endian gives {0x00, 0x01}.
                        var eventIdBytes = ConvertInt16ToByteByEndian(eventID, Endian.Big);

                        sBytes = header.Concat(eventIdBytes).ToArray();
                    }

                    HouseTCPSendReceive(sBytes, ref rBytes);
                    bRet = true;
                    // A reply for a different command throws out of the loop. The finally block
                    // still disposes the stream, and eventLogData is not assigned.
                    ParseResponseData(rBytes, ref errorCode, readCommand);

                    // A device error ends the loop. Pages already collected are still copied out
                    // below.
                    if (!string.IsNullOrEmpty(errorCode))
                    {
                        bRet = false;
                        break;
                    }

                    // A reply with no bytes beyond the header carries no page, so the loop ends.
                    if (rBytes.Length <= FixPacketSize())
                    {
                        bRet = false;
                        break;
                    }

                    // The first data byte (offset 32) is the page's event count. iFileDataStart
                    // (33) skips it, so only the bytes after it are stored.
                    eventLogCnt = eventLogCnt + rBytes[C_POS_DATA];

                    // ファイルデータを取得
                    ms.Write(rBytes, iFileDataStart, rBytes.Length - iFileDataStart);

                    // 制御フラグチェック
                    if (Convert2ByteToUint16ByEndian(rBytes, C_POS_CTRL_FLAG, Endian.Big) == BitConverter.ToUInt16(C_CTRLFLG_END, 0))
                    {
                        // The end flag is {0x00, 0x00}, so a reply flag reading 0 ends the loop
                        // after its page has been stored.
                        bRet = false;
                        break;
                    }

                    // Next request asks for the following page.
                    cmdCnt++;

                } while (bRet);

                // Only the written length is copied, since GetBuffer may include unused capacity.
                eventLogData = new byte[ms.Length];
                Array.Copy(ms.GetBuffer(), 0, eventLogData, 0, eventLogData.Length);
            }
            finally
            {
                // Disposed in finally so the stream is released even when parsing throws.
                ms?.Dispose();
            }
            
            return bRet;
        }

        /// <summary>全イベントの取得</summary> 
        /// <param name="password">パスワード</param> 
        /// <param name="errorCode">エラーコード(Out)</param> 
        /// <param name="responseData">レスポンスデータ(Out)</param>
        /// <returns>処理結果</returns> 
        public bool ReadAllEvent(string password, ref string errorCode, ref byte[] responseData)
        {
            errorCode = String.Empty;
            // One header-only request with counter 0; the reply's data part is returned whole.
            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_READ_ALL_EVENT_FILE, C_CTRLFLG_SINGLE, 0, 0);

            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            // Uses the overload that also returns data bytes. On a device error, responseData is
            // not touched.
            ParseResponseData(rBytes, ref errorCode, ref responseData, C_CMD_READ_ALL_EVENT_FILE);

            return iRes;
        }

        /// <summary>イベント発生履歴参照(部分)</summary> 
        /// <param name="password">パスワード</param> 
        /// <param name="pos">送信イベント</param> 
        /// <param name="errorCode">エラーコード(Out)</param> 
        /// <param name="responseData">レスポンスデータ(Out)</param>
        /// <returns>処理結果</returns>
        public bool ReadEvent(string password, int pos, ref string errorCode, ref byte[] responseData)
        {
            errorCode = String.Empty;
            var data = new List<byte>();

            // pos goes out as 2 big-endian bytes; 300 becomes {0x01, 0x2C}.
            data.AddRange(ConvertInt16ToByteByEndian(pos, Endian.Big).ToArray());

            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_READ_EVENT_FILE, C_CTRLFLG_SINGLE, 0, data.Count).Concat(data).ToArray();

            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, ref responseData, C_CMD_READ_EVENT_FILE);

            return iRes;
        }

        /// <summary>モード状態参照</summary> 
        /// <param name="password">パスワード</param> 
        /// <param name="errorCode">エラーコード(Out)</param> 
        /// <param name="responseData">レスポンスデータ(Out)</param>
        /// <returns>処理結果</returns> 
        public bool ReadMode(string password, ref string errorCode, ref byte[] responseData)
        {
            errorCode = String.Empty;
            // Header-only query; the mode bytes come back in responseData.
            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_READ_MODE, C_CTRLFLG_SINGLE, 0, 0);
            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, ref responseData, C_CMD_READ_MODE);

            return iRes;
        }

        /// <summary>ネットワーク情報参照</summary>
        /// <param name="password">パスワード</param>
        /// <param name="errorCode">エラーコード(Out)</param>
        /// <param name="responseData">レスポンスデータ(Out)</param>
        /// <returns>処理結果</returns>
        public bool ReadNetWorkInfo(string password, ref string errorCode, ref byte[] responseData)
        {
            errorCode = String.Empty;
            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_READ_NETWORK_INFO, C_CTRLFLG_SINGLE, 0, 0);
            // This reply buffer is 55 bytes (32 + 4 + 19), larger than the 34 used by most
            // commands.
            var rBytes = new byte[FixPacketSize() + 4 + 19];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, ref responseData, C_CMD_READ_NETWORK_INFO);

            return iRes;
        }

        /// <summary>設定モード解除</summary> 
        /// <param name="password">パスワード</param> 
        /// <param name="errorCode">エラーコード(Out)</param>  
        /// <returns>処理結果</returns>
        public bool ReleaseSettingMode(string password, ref string errorCode)
        {
            errorCode = String.Empty;

            // Header-only request that leaves setting mode.
            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_RELEASE_SETTING_MODE, C_CTRLFLG_SINGLE, 0, 0);
            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, C_CMD_RELEASE_SETTING_MODE);
            return iRes;
        }

        /// <summary>設定ファイルダウンロード</summary>
        /// <param name="fileType">ファイル区分</param> 
        /// <param name="downloadData">ダウンロードデータ(Out)</param> 
        /// <param name="password">パスワード</param> 
        /// <param name="errorCode">エラーコード(Out)</param>  
        /// <returns>処理結果</returns>
        public bool SettingFileDownload(byte fileType, ref byte[] downloadData, string password, ref string errorCode)
        {
            var bRet = false;
            byte[] sBytes;
            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            // Page counter starting at 1, sent in every request.
            var cmdCnt = 1;
            errorCode = string.Empty;

            var ms = new MemoryStream();
            try
            {
                do
                {
                    // Each request carries just the file-type byte, so the length field is 1.
                    var tmpValue = new List<byte>();
                    tmpValue.Add(fileType);

                    // The flag is always single; only the counter changes between requests.
                    sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_DOWNLOAD_SETTING_FILE, C_CTRLFLG_SINGLE, cmdCnt, tmpValue.Count).Concat(tmpValue).ToArray();

                    HouseTCPSendReceive(sBytes, ref rBytes);
                    bRet = true;
                    // A reply for a different command throws. The stream is still disposed by the
                    // finally block, and downloadData is left unassigned.
                    ParseResponseData(rBytes, ref errorCode, C_CMD_DOWNLOAD_SETTING_FILE);

                    // A device error stops the download. Pages already received are still returned
                    // below.
                    if (!string.IsNullOrEmpty(errorCode))
                    {
                        bRet = false;
                        break;
                    }

                    // A reply holding only a header ends the download.
                    if (rBytes.Length <= FixPacketSize())
                    {
                        bRet = false;
                        break;
                    }

                    // ファイルデータを取得
                    ms.Write(rBytes, 9 + C_POS_DATA, rBytes.Length - C_POS_DATA - 9);

                    // 制御フラグチェック
                    if (BitConverter.ToUInt16(rBytes, C_POS_CTRL_FLAG) == BitConverter.ToUInt16(C_CTRLFLG_END, 0))
                    {
                        // The flag is read in host byte order here, unlike ReadEvent. For the zero
                        // end value the result is the same either way. bRet is cleared, so a
                        // completed download also returns false.
                        bRet = false;
                        break;
                    }

                    // Ask for the next page.
                    cmdCnt++;

                } while (bRet);

                // Copies exactly the written bytes out of the stream's buffer.
                downloadData = new byte[ms.Length];
                Array.Copy(ms.GetBuffer(), 0, downloadData, 0, downloadData.Length);
            }
            finally
            {
                ms?.Dispose();
            }
            
            return bRet;
        }

        /// <summary>設定ファイルアップロード</summary>
        /// <param name="fileType">ファイル区分</param> 
        /// <param name="filePath">ファイルパス</param> 
        /// <param name="password">パスワード</param> 
        /// <param name="errorCode">エラーコード(Out)</param> 
        /// <returns>処理結果</returns> 
        public bool SettingFileUpload(byte fileType, string filePath, string password, ref string errorCode)
        {
            errorCode = string.Empty;
            byte[] fileData;
            byte[] bCrc;
            int iSize;

            try
            {
                // The whole file is read into memory. The size and CRC both describe the whole
                // file and are sent with every chunk.
                fileData = ClsFileOperation.GetFileToByteArray(filePath);
                iSize = fileData.Length;
                bCrc = ClsFileOperation.GetCRC(filePath);
            }
            catch
            {
                // Read or CRC failure returns false with errorCode empty.
                return false;
            }

            // Size as 4 big-endian bytes; a 5000-byte file gives {0x00, 0x00, 0x13, 0x88}.
            var bSize = ConvertInt32ToByteByEndian(iSize, Endian.Big);

            // The file type byte leads each chunk's data. A device error reaches the caller only
            // through errorCode.
            FileUpload(C_CMD_UPLOAD_SETTING_FILE, fileData, iSize, bSize, bCrc, password, ref errorCode, fileType);

            // true whenever the file could be read, whatever the device replied.
            return true;
        }

        /// <summary>制御パラメータ設定モード開始</summary>
        /// <param name="mode">取り込みモード  0 ：運転モード 1 ：運転停止モード</param>
        /// <param name="password">パスワード</param> 
        /// <param name="errorCode">エラーコード(Out)</param>  
        /// <returns>処理結果</returns>   
        public bool StartControleSetting(byte mode, string password, ref string errorCode)
        {
            errorCode = String.Empty;
            var data = new List<byte>();
            // The mode byte is the only data, as in ChangeMode.
            data.Add(mode);

            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_START_CTRL_SETTING, C_CTRLFLG_SINGLE, 0, data.Count).Concat(data).ToArray();

            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, C_CMD_START_CTRL_SETTING);

            return iRes;
        }

        /// <summary>制御条件書込み(アナログ出力値バイパス命令)一括書込み</summary>
        /// <param name="password">パスワード</param>
        /// <param name="conditionData">条件データ(BaseUnit)</param> 
        /// <param name="errorCode">エラーコード(Out)</param>  
        /// <returns>処理結果</returns>   
        public bool WriteAnaLog(string password, ClsWriteBaseAnaLogData conditionData, ref string errorCode)
        {
            errorCode = String.Empty;
            var data = new List<byte>();

            // Three single bytes come first, then the arrays in fixed order. The data length is 3
            // plus the sum of the array lengths.
            data.Add(conditionData.TerminateID);
            data.Add(conditionData.OutputType);
            data.Add(conditionData.CompareControlMeasuredValueType);
            data.AddRange(conditionData.ControlMeasuredValue);
            data.AddRange(conditionData.Reserve);
            data.AddRange(conditionData.ControlMeasuredMaxValue);
            data.AddRange(conditionData.ControlMeasuredMinValue);
            data.AddRange(conditionData.MeasuredMaxValueScailing);
            data.AddRange(conditionData.MeasuredMinValueScailing);

            // Data length is taken from the assembled list, so the array sizes inside
            // conditionData decide it.
            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_WRITE_CTRL_ANALOG, C_CTRLFLG_SINGLE, 0, data.Count).Concat(data).ToArray();

            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, C_CMD_WRITE_CTRL_ANALOG);

            return iRes;
        }

        /// <summary>BaseUnitIP一括登録</summary>
        /// <param name="password">パスワード</param>
        /// <param name="errorCode">エラーコード(Out)</param> 
        /// <returns>処理結果</returns>   
        public bool WriteBaseUnitIP(string password, ref string errorCode)
        {
            errorCode = String.Empty;
            var data = new List<byte>();
            // One zero-filled byte per terminal slot. Slots for unconfigured terminals are sent as
            // 0.
            data.AddRange(new byte[ClsSettingData.C_TERMINAL_MAX]);
            int iTerminalCnt = ClsProgram.gFmlManager.TerminalConfig.GetTerminalDataCount();
            // Walks the configured terminals held in ClsProgram.gFmlManager.
            for (int i = 0; i < iTerminalCnt; ++i)
            {
                ClsConfigData terminal = ClsProgram.gFmlManager.TerminalConfig.TerminalList[i];
                // Terminal ID n fills slot n-1, so IDs must run from 1 to C_TERMINAL_MAX or the
                // indexer throws. With a duplicate ID, the later terminal wins. Convert.ToByte
                // throws when the address does not fit in 0–255.
                data[terminal.ID - 1] = Convert.ToByte(terminal.Modbus.Address);
            }

            // The length field is always C_TERMINAL_MAX, whatever the number of terminals.
            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_WRITE_BASE_UNIT_IP, C_CTRLFLG_SINGLE, 0, data.Count).Concat(data).ToArray();

            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, C_CMD_WRITE_BASE_UNIT_IP);

            return iRes;
        }

        /// <summary>時刻設定</summary>
        /// <param name="date">時刻データ</param>
        /// <param name="password">パスワード</param>
        /// <param name="errorCode">エラーコード(Out)</param>    
        /// <returns>処理結果</returns>   
        public bool WriteClock(DateTime date, string password, ref string errorCode)
        {
            var year = new byte[2];
            errorCode = String.Empty;

            // Unlike the header's big-endian fields, the year is requested in little-endian order.
            ClsUtil.IntToByteArray(date.Year, year, 0, Endian.Little);

            var data = new List<byte>();
            // Data is 7 bytes: 2 for the year, then month, day, hour, minute and second, one byte
            // each.
            data.AddRange(year);
            data.Add(Convert.ToByte(date.Month));
            data.Add(Convert.ToByte(date.Day));
            data.Add(Convert.ToByte(date.Hour));
            data.Add(Convert.ToByte(date.Minute));
            data.Add(Convert.ToByte(date.Second));

            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_WRITE_CLOCK, C_CTRLFLG_SINGLE, 0, data.Count).Concat(data).ToArray();

            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, C_CMD_WRITE_CLOCK);

            return iRes;
        }

        /// <summary>制御条件書込み(比較演算命令)</summary>
        /// <param name="password">パスワード</param>
        /// <param name="conditionData">条件データ(BaseUnit)</param>
        /// <param name="errorCode">エラーコード(Out)</param>  
        /// <returns>処理結果</returns>   
        public bool WriteCompareCondition(string password, ClsWriteBaseUnitConditionData conditionData, ref string errorCode)
        {
            errorCode = String.Empty;
            var data = new List<byte>();

            // Terminal ID and contact number lead the data, followed by one block per element.
            data.Add(conditionData.TerminateID);
            data.Add(conditionData.ContactNo);

            // Each element adds operand 1 (type, data, reserve), the operator, then operand 2 in
            // the same form. Its size is 3 bytes plus the four array lengths.
            conditionData.ElementList.ToList().ForEach(item =>
            {
                data.Add(item.ConditionData1.Type);
                data.AddRange(item.ConditionData1.Data);
                data.AddRange(item.ConditionData1.Reserve);
                data.Add(item.Operator);
                data.Add(item.ConditionData2.Type);
                data.AddRange(item.ConditionData2.Data);
                data.AddRange(item.ConditionData2.Reserve);
            });

            // The header's length counts every element block.
            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_WRITE_CTRL_COMPARE_CONDITION, C_CTRLFLG_SINGLE, 0, data.Count).Concat(data).ToArray();

            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, C_CMD_WRITE_CTRL_COMPARE_CONDITION);

            return iRes;
        }

        /// <summary>圧縮機装置設定 カレンダー設定書込み</summary>
        /// <param name="calendarData">カレンダーデータ</param>
        /// <param name="password">パスワード</param>
        /// <param name="errorCode">エラーコード(Out)</param> 
        /// <returns>処理結果</returns>   
        public bool WriteCompressorCalendar(ClsWriteCompressorCalendarData calendarData, string password, ref string errorCode)
        {
            errorCode = String.Empty;
            var data = new List<byte>();

            // Start year bytes, month, day, then the day-pattern array; the length follows the
            // array sizes.
            data.AddRange(calendarData.StartYear);
            data.Add(calendarData.StartMonth);
            data.Add(calendarData.StartDay);
            data.AddRange(calendarData.PatternOfDays);

            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_WRITE_COMPRESSOR_CALENDAR, C_CTRLFLG_SINGLE, 0, data.Count).Concat(data).ToArray();

            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, C_CMD_WRITE_COMPRESSOR_CALENDAR);

            return iRes;
        }

        /// <summary>圧縮機装置設定 端子ON点・保全点・停止点設定書込み</summary>
        /// <param name="pointsData">制御点データ</param> 
        /// <param name="password">パスワード</param>
        /// <param name="errorCode">エラーコード(Out)</param> 
        /// <returns>処理結果</returns>   
        public bool WriteCompressorContactPoint(ClsWriteCompressorContactPointData pointsData, string password, ref string errorCode)
        {
            errorCode = String.Empty;
            var data = new List<byte>();

            // Six bytes per entry, three terminal/contact pairs; four entries give 24 bytes.
            pointsData.ContactPointsData.ToList().ForEach(item =>
            {
                data.Add(item.LULPoints.TerminalID);
                data.Add(item.LULPoints.ContactNo);
                data.Add(item.OperationPoints.TerminalID);
                data.Add(item.OperationPoints.ContactNo);
                data.Add(item.StopPoints.TerminalID);
                data.Add(item.StopPoints.ContactNo);
            });

            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_WRITE_COMPRESSOR_CONTACT_POINT, C_CTRLFLG_SINGLE, 0, data.Count).Concat(data).ToArray();

            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, C_CMD_WRITE_COMPRESSOR_CONTACT_POINT);

            return iRes;
        }

        /// <summary>圧縮機装置設定 日パターン設定書込み</summary>
        /// <param name="dayPatternData">日パターンデータ</param> 
        /// <param name="password">パスワード</param>
        /// <param name="errorCode">エラーコード(Out)</param> 
        /// <returns>処理結果</returns>   
        public bool WriteCompressorDayPattern(ClsWriteCompressorDayPatternData dayPatternData, string password, ref string errorCode)
        {
            errorCode = String.Empty;
            var data = new List<byte>();

            // One pattern byte plus 3 bytes per time slot (hour, minute, status), so eight slots
            // give 1 + 24 = 25 bytes.
            data.Add(dayPatternData.DayPattern);
            dayPatternData.PatternData.ToList().ForEach(item =>
            {
                data.Add(item.ScheduleHour);
                data.Add(item.ScheduleMinute);
                data.Add(item.ScheduleStatus);
            });

            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_WRITE_COMPRESSOR_DAY_PATTERN, C_CTRLFLG_SINGLE, 0, data.Count).Concat(data).ToArray();

            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, C_CMD_WRITE_COMPRESSOR_DAY_PATTERN);

            return iRes;
        }

        /// <summary>圧縮機装置設定 設定書込み</summary>
        /// <param name="settingData">設定データ</param> 
        /// <param name="password">パスワード</param>
        /// <param name="errorCode">エラーコード(Out)</param> 
        /// <returns>処理結果</returns>   
        public bool WriteCompressorSetting(ClsWriteCompressorSettingData settingData, string password, ref string errorCode)
        {
            errorCode = String.Empty;
            var data = new List<byte>();

            // Eight arrays concatenated in fixed order; the data length is their total size.
            data.AddRange(settingData.StartDaleyTime);
            data.AddRange(settingData.AdjustmentOperationTime);
            data.AddRange(settingData.MeasurementElements);
            data.AddRange(settingData.Reserve);
            data.AddRange(settingData.PressureUpperLimit);
            data.AddRange(settingData.PressureUppermostLimit);
            data.AddRange(settingData.PressureLowerLimit);
            data.AddRange(settingData.PressureLowestLimit);

            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_WRITE_COMPRESSOR_SETTING, C_CTRLFLG_SINGLE, 0, data.Count).Concat(data).ToArray();

            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, C_CMD_WRITE_COMPRESSOR_SETTING);

            return iRes;
        }

        /// <summary>圧縮機装置設定 停止順序書込み</summary>
        /// <param name="orderData">停止順序データ</param> 
        /// <param name="password">パスワード</param>
        /// <param name="errorCode">エラーコード(Out)</param> 
        /// <returns>処理結果</returns>   
        public bool WriteCompressorStopOrder(ClsWriteCompressorStopOrderData orderData, string password, ref string errorCode)
        {
            errorCode = String.Empty;
            var data = new List<byte>();

            // Control method byte followed by the order numbers as given.
            data.Add(orderData.ControlMethod);
            data.AddRange(orderData.OrderNumbers);

            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_WRITE_COMPRESSOR_STOP_ORDER, C_CTRLFLG_SINGLE, 0, data.Count).Concat(data).ToArray();

            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, C_CMD_WRITE_COMPRESSOR_STOP_ORDER);

            return iRes;
        }

        /// <summary>ロギングID登録</summary>
        /// <param name="id">ロギングID</param> 
        /// <param name="password">パスワード</param>
        /// <param name="errorCode">エラーコード(Out)</param> 
        /// <returns>処理結果</returns>   
        public bool WriteLogginID(byte id, string password, ref string errorCode)
        {
            errorCode = String.Empty;
            // A single ID byte makes the data length 1.
            var data = new List<byte>() { id };

            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_WRITE_LOGGING_ID, C_CTRLFLG_SINGLE, 0, data.Count).Concat(data).ToArray();

            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, C_CMD_WRITE_LOGGING_ID);

            return iRes;
        }

        /// <summary>制御条件書込み(論理制御命令)一括書込み</summary>
        /// <param name="password">パスワード</param>
        /// <param name="conditionData">条件データ(BaseUnit)</param> 
        /// <param name="errorCode">エラーコード(Out)</param>  
        /// <returns>処理結果</returns>   
        public bool WriteLogicCondition(string password, ClsWriteBaseUnitLogicData conditionData, ref string errorCode)
        {
            errorCode = String.Empty;
            var data = new List<byte>();

            // Terminal ID, contact number and both delay arrays come first, then 2 bytes (type,
            // data) per element. The length is 2 + on + off + 2n.
            data.Add(conditionData.TerminateID);
            data.Add(conditionData.ContactNo);
            data.AddRange(conditionData.ControlDelayTimeOn);
            data.AddRange(conditionData.ControlDelayTimeOff);

            conditionData.ElementList.ToList().ForEach(item =>
            {
                data.Add(item.Type);
                data.Add(item.Data);
            });

            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_WRITE_CTRL_LOGIC_CONDITION, C_CTRLFLG_SINGLE, 0, data.Count).Concat(data).ToArray();

            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, C_CMD_WRITE_CTRL_LOGIC_CONDITION);

            return iRes;
        }

        /// <summary>ネットワーク情報書込み</summary>
        /// <param name="BaseUnitKind">BaseUnit型名</param>
        /// <param name="ip">IPアドレス</param>
        /// <param name="subnet">サブネットマスク</param>
        /// <param name="defaultGateway">デフォルトゲートウェイ</param>
        /// <param name="modAddress">Modbusアドレス</param>
        /// <param name="modBaudrate">Modbus伝送速度</param>
        /// <param name="modParity">Modbusパリティビット</param>
        /// <param name="modStopBit">Modbusストップビット</param>
        /// <param name="password">パスワード</param>
        /// <param name="errorCode">エラーコード(Out)</param>
        /// <returns>処理結果</returns>   
        public bool WriteNetWorkInfo(byte BaseUnitKind, string ip, string subnet, string defaultGateway, byte modAddress, byte modBaudrate, byte modParity, byte modStopBit
            , string password, ref string errorCode)
        {
            errorCode = String.Empty;
            var data = new List<byte>();

            // Model byte, three 4-byte address arrays, then four Modbus bytes: 17 bytes when every
            // address has four parts.
            data.Add(BaseUnitKind);
            data.AddRange(MakeIPArray(ip));
            data.AddRange(MakeIPArray(subnet));
            data.AddRange(MakeIPArray(defaultGateway));
            data.Add(modAddress);
            data.Add(modBaudrate);
            data.Add(modParity);
            data.Add(modStopBit);

            // A malformed address throws in MakeIPArray before anything is sent.
            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_WRITE_NETWORK_INFO, C_CTRLFLG_SINGLE, 0, data.Count).Concat(data).ToArray();

            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, C_CMD_WRITE_NETWORK_INFO);

            return iRes;
        }

        /// <summary>スケジュール設定書込み(カレンダー)</summary>
        /// <param name="calendarData">カレンダーデータ</param>
        /// <param name="password">パスワード</param>
        /// <param name="errorCode">エラーコード(Out)</param>    
        /// <returns>処理結果</returns>   
        public bool WriteScheduleCalendar(ClsWriteScheduleCalendarData calendarData, string password, ref string errorCode)
        {
            errorCode = String.Empty;
            var data = new List<byte>();

            // Same layout as the compressor calendar, sent with the schedule calendar command.
            data.AddRange(calendarData.StartYear);
            data.Add(calendarData.StartMonth);
            data.Add(calendarData.StartDay);
            data.AddRange(calendarData.PatternOfDays);

            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_WRITE_SCHEDULE_CALENDAR, C_CTRLFLG_SINGLE, 0, data.Count).Concat(data).ToArray();

            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            ParseResponseData(rBytes, ref errorCode, C_CMD_WRITE_SCHEDULE_CALENDAR);

            return iRes;
        }

        /// <summary>スケジュール設定書込み(日パターン)</summary>
        /// <param name="dayPatternData">日パターンデータ</param>
        /// <param name="password">パスワード</param>
        /// <param name="errorCode">エラーコード(Out)</param>    
        /// <returns>処理結果</returns>   
        public bool WriteScheduleDayPattern(ClsWriteScheduleDayPatternData dayPatternData, string password, ref string errorCode)
        {
            errorCode = String.Empty;
            var data = new List<byte>();

            // Four leading bytes (pattern number, terminal, contact, pattern), then 3 bytes per
            // slot. Eight slots give 4 + 24 = 28 bytes.
            data.Add(dayPatternData.PatternDataNo);
            data.Add(dayPatternData.TerminalID);
            data.Add(dayPatternData.ContactNo);
            data.Add(dayPatternData.DayPattern);
            dayPatternData.PatternData.ToList().ForEach(item =>
            {
                data.Add(item.ScheduleHour);
                data.Add(item.ScheduleMinute);
                data.Add(item.ScheduleStatus);
            });

            // The header length counts all slots, so PatternData's size decides the packet size.
            var sBytes = MakeHouseTCPpacketExceptData(password, C_CMD_WRITE_SCHEDULE_DAY_PATTERN, C_CTRLFLG_SINGLE, 0, data.Count).Concat(data).ToArray();

            var rBytes = new byte[FixPacketSize() + C_BYTESIZE_CRC];
            HouseTCPSendReceive(sBytes, ref rBytes);

            var iRes = true;
            // Reply checked against the schedule day-pattern command. Any error code is left for
            // the caller.
            ParseResponseData(rBytes, ref errorCode, C_CMD_WRITE_SCHEDULE_DAY_PATTERN);

            return iRes;
        }

    }
}

/*
 * Turns a raw block of fixed-size 70-byte event records into CSV text files. Each record is copied
 * into a scratch buffer, and retrieveCommonItems decodes the shared header (timestamp, status,
 * type, slave address, event code) into leading columns. The type then picks analyzeEventLogType1,
 * nothing, or analyzeEventLogType3 to append the type-specific columns. outputAllEventLogFile
 * writes each line to a combined file and to one of three per-type files, while
 * outputPartEventLogFile writes every decoded line to one file. The field offsets are chained
 * static constants, so the header fills bytes 0–12 and type-specific data starts at byte 13.
 */
using System;
using System.Text;
using SoltaRio.Util;
using System.IO;

namespace SoltaRio.Data
{
    public class ClsEventLog
    {
        //イベントログ（全て）
        private static string C_EVENTLOG_ALL = "EventLog_All_";

        //イベントログ（連系）
        private static string C_EVENTLOG_TYPE1 = "EventLog_Type1_";

        //イベントログ（外部アナログ）
        private static string C_EVENTLOG_TYPE2 = "EventLog_Type2_";

        //イベントログ（エラー系）
        private static string C_EVENTLOG_TYPE3 = "EventLog_Type3_";

        //イベントログ（自動途中過程保存）
        private static string C_EVENTLOG_PART = "EventLog_Part_";

        //年月日時
        private static string C_DATETIME_FORMAT = "yyyy_MM_dd_HH_mm_ss";

        //イベントログファイル拡張子
        private static string C_EVENTLOG_EXT = ".csv";

        /// <summary>イベントログサイズ</summary>
        private static int C_LEN_EVENTLOG = 70;

        /// <summary>日付データ長さ</summary>
        private static int C_LEN_DATE = 6;

        /// <summary>終了状態データ長さ</summary>
        private static int C_LEN_STATUS = 1;

        /// <summary>イベントタイプデータ長さ</summary>
        private static int C_LEN_EVENTCODE_TYPE = 2;

        /// <summary>スレーブアドレスデータ長さ</summary>
        private static int C_LEN_SLAVEADDR = 2;

        /// <summary>イベントコードデータ長さ</summary>
        private static int C_LEN_EVENTCODE = 2;

        /// <summary>日付データ開始位置</summary>
        private static int C_POS_DATE = 0;

        /// <summary>終了状態データ開始位置</summary>
        private static int C_POS_STATUS = C_POS_DATE + C_LEN_DATE;

        /// <summary>イベントタイプデータ開始位置</summary>
        private static int C_POS_EVENTCODE_TYPE = C_POS_STATUS + C_LEN_STATUS;

        /// <summary>スレーブアドレスデータ開始位置</summary>
        private static int C_POS_SLAVEADDR = C_POS_EVENTCODE_TYPE + C_LEN_EVENTCODE_TYPE;

        /// <summary>イベントコードデータ開始位置</summary>
        private static int C_POS_EVENTCODE = C_POS_SLAVEADDR + C_LEN_SLAVEADDR;

        /// <summary>ログデータ開始位置</summary>
        private static int C_POS_LOG = C_POS_EVENTCODE + C_LEN_EVENTCODE;

        /// <summary>イベントコードタイプ</summary>
        private enum E_EVENTTYPE
        {
            /// <summary>制御</summary>
            ControlType = 0x01,

            /// <summary>外部アナログ</summary>
            AnalogType = 0x02,

            /// <summary>エラー</summary>
            ErrType = 0x03,
        }

        /// <summary>イベントコード</summary>
        private enum E_EVENTCD_CTRL
        {
            /// <summary>制御</summary>
            Control = 0x101,

            /// <summary>スケジュール</summary>
            Schedule = 0x102,

            /// <summary>圧縮機切替運転</summary>
            Compressor = 0x103,
        }

        /// <summary>
        /// イベントログの出力（エラーの場合は理由が記載されているイベントログも出力する）
        /// </summary>
        /// <param name="eventLogData">取得イベントログ</param>
        /// <param name="processDialog">プロセスダイアログ</param>
        /// <returns>結果</returns>
        public bool outputAllEventLogFile(string outfolder, DateTime dt, int eventLogCount, byte[] eventLogData, ClsProcessDialog processDialog)
        {
            // Each path is the type prefix, then dt in yyyy_MM_dd_HH_mm_ss form, then .csv. All
            // four share the same dt, so one call produces a matching set of files.
            string allLogPath = Path.Combine(outfolder, C_EVENTLOG_ALL + dt.ToString(C_DATETIME_FORMAT) + C_EVENTLOG_EXT);
            string type1LogPath = Path.Combine(outfolder, C_EVENTLOG_TYPE1 + dt.ToString(C_DATETIME_FORMAT) + C_EVENTLOG_EXT);
            string type2LogPath = Path.Combine(outfolder, C_EVENTLOG_TYPE2 + dt.ToString(C_DATETIME_FORMAT) + C_EVENTLOG_EXT);
            string type3LogPath = Path.Combine(outfolder, C_EVENTLOG_TYPE3 + dt.ToString(C_DATETIME_FORMAT) + C_EVENTLOG_EXT);
            Encoding utf8N = new UTF8Encoding(false); // BOMなし

            try
            {
                // All four files are created before the loop, so a per-type file exists, possibly
                // empty, even when no record of that type occurs. Append=false overwrites any
                // earlier file with the same name.
                using (StreamWriter outfileAll = new StreamWriter(allLogPath, false, utf8N))
                using (StreamWriter outfileType1 = new StreamWriter(type1LogPath, false, utf8N))
                using (StreamWriter outfileType2 = new StreamWriter(type2LogPath, false, utf8N))
                using (StreamWriter outfileType3 = new StreamWriter(type3LogPath, false, utf8N))
                {
                    //配列の初期位置
                    int index = 0;

                    byte[] tempData = new byte[C_LEN_EVENTLOG];
                    // index advances by 70 per record, so record i starts at byte i*70.
                    // eventLogData must hold at least eventLogCount*70 bytes; otherwise Array.Copy
                    // throws and the catch below reports it, after the writers are disposed with
                    // the lines written so far.
                    for (int i = 0; i < eventLogCount; index += C_LEN_EVENTLOG, i++)
                    {
                        // tempData is reused, but each copy overwrites all 70 bytes, so nothing
                        // from the previous record remains.
                        Array.Copy(eventLogData, index, tempData, 0, C_LEN_EVENTLOG);
                        
                        //日付時刻
                        string ymdhms;
                        int status;
                        int iSlaveAddr;
                        int iEventCode;

                        //イベントコードタイプ
                        E_EVENTTYPE eventType;
                        // The header columns come back as one string. eventType picks the branch
                        // below, and iEventCode selects the extra control fields.
                        var strcommonCol = retrieveCommonItems(tempData, out ymdhms, out status, out eventType, out iSlaveAddr, out iEventCode);
                        var strCol = string.Empty;
                        // A type value other than 1, 2 or 3 matches no case, so that record is
                        // written to no file.
                        switch (eventType)
                        {
                            //制御
                            case E_EVENTTYPE.ControlType:
                                // Control records get the header plus the request bits and the
                                // event-code-specific values, and go to both the type-1 file and
                                // the combined file.
                                strCol = strcommonCol + analyzeEventLogType1(tempData, iEventCode);
                                if (string.IsNullOrEmpty(strCol))
                                {
                                    continue;
                                }
                                outfileType1.WriteLine(strCol);
                                outfileAll.WriteLine(strCol);
                                break;

                            //外部アナログ
                            case E_EVENTTYPE.AnalogType:
                                // External-analog records carry only the header columns.
                                strCol = strcommonCol;
                                if (string.IsNullOrEmpty(strCol))
                                {
                                    continue;
                                }
                                outfileType2.WriteLine(strCol);
                                outfileAll.WriteLine(strCol);
                                break;

                            //エラー系
                            case E_EVENTTYPE.ErrType:
                                // Error records append the quoted hex error code read at byte 13.
                                strCol = strcommonCol + analyzeEventLogType3(tempData);
                                if (string.IsNullOrEmpty(strCol))
                                {
                                    continue;
                                }
                                outfileType3.WriteLine(strCol);
                                outfileAll.WriteLine(strCol);
                                break;
                        }
                    }
                }
            }

            catch(Exception exe)
            {
                // Any exception while opening, decoding or writing aborts the whole output,
                // including a DateTime built from an out-of-range date byte. The error is shown
                // with ID022204 and false is returned, and lines already written stay in the
                // files.
                processDialog.ShowErrorBox(Resource.Application.ID022204,exe);
                return false;
            }
            return true;
        }


        /// <summary>
        /// イベントログの出力（自動取得）
        /// </summary>
        /// <param name="eventLogData">取得イベントログ</param>
        /// <param name="processDialog">プロセスダイアログ</param>
        /// <returns>結果</returns>
        public bool outputPartEventLogFile(string outfolder, DateTime dt, int eventLogCount, byte[] eventLogData, ClsProcessDialog processDialog)
        {
            // In this variant, every decodable record goes into the single EventLog_Part_ file in
            // record order, whatever its type.
            string partLogPath = Path.Combine(outfolder, C_EVENTLOG_PART + dt.ToString(C_DATETIME_FORMAT) + C_EVENTLOG_EXT);
            Encoding utf8N = new UTF8Encoding(false); // BOMなし

            try
            {
                using (StreamWriter outfilePart = new StreamWriter(partLogPath, false, utf8N))
                {
                    //配列の初期位置
                    int index = 0;

                    byte[] tempData = new byte[C_LEN_EVENTLOG];
                    // Uses the same 70-byte stepping and the same bounds requirement as
                    // outputAllEventLogFile.
                    for (int i = 0; i < eventLogCount; index += C_LEN_EVENTLOG, i++)
                    {
                        Array.Copy(eventLogData, index, tempData, 0, C_LEN_EVENTLOG);

                        //日付時刻
                        string ymdhms;
                        int status;
                        int iSlaveAddr;
                        int iEventCode;

                        //イベントコードタイプ
                        E_EVENTTYPE eventType;
                        var strcommonCol = retrieveCommonItems(tempData, out ymdhms, out status, out eventType, out iSlaveAddr, out iEventCode);
                        var strCol = string.Empty;
                        // All three types share outfilePart, so the file mixes rows with differing
                        // column counts; unknown types are still dropped.
                        switch (eventType)
                        {
                            //制御
                            case E_EVENTTYPE.ControlType:
                                strCol = strcommonCol + analyzeEventLogType1(tempData, iEventCode);
                                if (string.IsNullOrEmpty(strCol))
                                {
                                    continue;
                                }
                                outfilePart.WriteLine(strCol);
                                break;

                            //外部アナログ
                            case E_EVENTTYPE.AnalogType:
                                strCol = strcommonCol;
                                if (string.IsNullOrEmpty(strCol))
                                {
                                    continue;
                                }
                                outfilePart.WriteLine(strCol);
                                break;

                            //エラー系
                            case E_EVENTTYPE.ErrType:
                                strCol = strcommonCol + analyzeEventLogType3(tempData);
                                if (string.IsNullOrEmpty(strCol))
                                {
                                    continue;
                                }
                                outfilePart.WriteLine(strCol);
                                break;
                        }
                    }
                }
            }

            catch (Exception exe)
            {
                // On failure, shows the same ID022204 error and returns false, keeping any lines
                // already written.
                processDialog.ShowErrorBox(Resource.Application.ID022204, exe);
                return false;
            }
            return true;
        }



        /// <summary>
        /// イベントログの出力用
        /// </summary>
        /// <param name="eventLogData">取得イベントログ</param>
        /// <param name="ymdhms">日付時間時間</param>
        /// <param name="status">状態</param>
        /// <param name="eventType">イベントコードタイプ</param>
        /// <param name="slaveAddr">スレーブアドレス</param>
        /// <param name="eventCode">イベントコード</param>
        /// <returns></returns>
        private string retrieveCommonItems(byte[] eventLogData, out string ymdhms, out int status, out E_EVENTTYPE eventType, out int slaveAddr, out int eventCode)
        {
            int index = C_POS_DATE;
            int byteLen = 0;

            // The six date bytes are year (added to 2000), month, day, hour, minute and second,
            // each passed through toUInt16BCD, with milliseconds fixed at 0. The DateTime
            // constructor throws if a converted value is out of range, e.g. a month of 0.
            DateTime dt = new DateTime(2000 + ClsConvertUtil.toUInt16BCD(eventLogData[index]),
                                        ClsConvertUtil.toUInt16BCD(eventLogData[index + 1]),
                                        ClsConvertUtil.toUInt16BCD(eventLogData[index + 2]),
                                        ClsConvertUtil.toUInt16BCD(eventLogData[index + 3]),
                                        ClsConvertUtil.toUInt16BCD(eventLogData[index + 4]),
                                        ClsConvertUtil.toUInt16BCD(eventLogData[index + 5]), 0);
            // The timestamp text layout is taken from resource ID012214.
            ymdhms = dt.ToString(Resource.Application.ID012214);
            index += C_LEN_DATE;

            // The status byte at offset 6 is kept as its unsigned value, 0–255.
            status = eventLogData[index];
            index += C_LEN_STATUS;

            // Bytes 7–8 are read big-endian and cast to E_EVENTTYPE without a range check, so
            // values outside 1–3 pass through and are dropped by the callers' switch.
            eventType = (E_EVENTTYPE) ClsConvertUtil.toUint16(eventLogData, index, ClsConvertUtil.Endian.Big);
            index += C_LEN_EVENTCODE_TYPE;

            // Bytes 9–10 give the slave address and bytes 11–12 the event code, both big-endian.
            slaveAddr = ClsConvertUtil.toUint16(eventLogData, index, ClsConvertUtil.Endian.Big);
            index += C_LEN_SLAVEADDR;

            eventCode = ClsConvertUtil.toUint16(eventLogData, index, ClsConvertUtil.Endian.Big);
            index += C_LEN_EVENTCODE;

            int itype = (int)eventType;
            // The columns are the quoted timestamp, status, a quoted 4-digit hex type, the decimal
            // slave address and a quoted 4-digit hex event code. For example, status 0, type 3,
            // slave 5 and code 0x101 give "…",0,"0003",5,"0101".
            return string.Format("\"{0}\",{1},\"{2:X4}\",{3},\"{4:X4}\"",
                                 ymdhms, status,
                                 itype, slaveAddr, eventCode);
        }

        /// <summary>
        /// 機器制御・連系系制御イベントログの解析
        /// </summary>
        /// <param name="eventLogData">取得イベントログ</param>
        /// <param name="eventCode">イベントコード</param>
        /// <returns>解析結果</returns>
        private string analyzeEventLogType1(byte[] eventLogData, int eventCode)
        {
            var str = string.Empty;
            int index = C_POS_LOG;
            int byteLen = 2;
            int byte4Len = 4;

            // 制御指令
            var ctrlCmd = ClsConvertUtil.toUint16(eventLogData, index, ClsConvertUtil.Endian.Big);
            index += byteLen;

            // 要求元
            int reqFrom = ctrlCmd & 0x0001;

            // 要求ルート
            int reqRoute = (ctrlCmd & 0x0002) >> 1;

            // 温度一定制御での判定
            int controlSet = (ctrlCmd & 0x0004) >> 2;

            //追加分解析結果
            var strAdd = string.Empty;
            // The event code selects the extra columns. 0x101 (Control) and 0x103 (Compressor) add
            // values, while 0x102 (Schedule) and any other code leave strAdd empty.
            E_EVENTCD_CTRL eventCodeType = (E_EVENTCD_CTRL)eventCode;
            switch (eventCodeType)
            {
                //制御
                case E_EVENTCD_CTRL.Control:
                    // 低圧
                    var strLow = toStringContactValue(eventLogData, ref index);
                    
                    // 高圧
                    var strHigh = toStringContactValue(eventLogData, ref index);

                    //吸込み
                    var strSuction = toStringContactValue(eventLogData, ref index);

                    // 同期号機
                    var syncUnit = ClsConvertUtil.toUint16(eventLogData, index, ClsConvertUtil.Endian.Big);
                    index += byteLen;

                    // 要求連系
                    float reqLink = ClsConvertUtil.toSingle(eventLogData, index, ClsConvertUtil.Endian.Big);
                    index += byte4Len;

                    // The Control layout after the command word is three 16-byte groups from
                    // toStringContactValue (bytes 15–62), the sync unit at bytes 63–64 and a
                    // big-endian float at bytes 65–68, adding 14 columns.
                    strAdd = strLow + strHigh + strSuction +
                                string.Format(",{0},{1:F5}", syncUnit, reqLink);

                    break;
                //圧縮機切替運転
                case E_EVENTCD_CTRL.Compressor:
                    // Compressor records carry one big-endian float at bytes 15–18, printed with
                    // five decimals.
                    float ctrlCompressor = ClsConvertUtil.toSingle(eventLogData, index, ClsConvertUtil.Endian.Big);
                    index += byte4Len;

                    //連系
                    strAdd = string.Format(",{0:F5}", ctrlCompressor);

                    break;
            }

            // The three flag columns from the low bits of ctrlCmd always come before strAdd. For
            // example, ctrlCmd 0x0006 gives reqFrom 0, reqRoute 1 and controlSet 1, so the flags
            // read ",0,1,1".
            var str1 = string.Format(",{0},{1},{2}", reqFrom, reqRoute, controlSet);

            return str1 + strAdd;
        }


        /// <summary>
        /// 低圧・高圧・吸込みのイベントログ出力用文字列の作成
        /// </summary>
        /// <param name="eventLogData">取得イベントログ</param>
        /// <param name="startPos">イベントログ開始位置</param>
        /// <returns></returns>
        private string toStringContactValue(byte[] eventLogData, ref int startPos)
        {
            // Reads four consecutive big-endian floats from startPos and moves startPos forward by
            // 16 through the ref parameter, so successive calls walk the record; e.g. a start of
            // 15 ends at 31.
            int byteLen = 4;

            var freezing = ClsConvertUtil.toSingle(eventLogData, startPos, ClsConvertUtil.Endian.Big);
            startPos = startPos + byteLen;

            var condSV = ClsConvertUtil.toSingle(eventLogData, startPos, ClsConvertUtil.Endian.Big);
            startPos = startPos + byteLen;

            var heatingStart = ClsConvertUtil.toSingle(eventLogData, startPos, ClsConvertUtil.Endian.Big);
            startPos = startPos + byteLen;

            var heatingSV = ClsConvertUtil.toSingle(eventLogData, startPos, ClsConvertUtil.Endian.Big);
            startPos = startPos + byteLen;

            // Each value gets a leading comma and five decimal places.
            return string.Format(",{0:F5},{1:F5},{2:F5},{3:F5}", freezing, condSV, heatingStart, heatingSV);
        }

        /// <summary>
        /// エラー系イベントログの解析
        /// </summary>
        /// <param name="eventLogData">取得イベントログ</param>
        /// <returns>解析結果</returns>
        private string analyzeEventLogType3(byte[] eventLogData)
        {
            int index = C_POS_LOG;
            int byteLen = 2;

            // エラーコード
            int errorCode = ClsConvertUtil.toUint16(eventLogData, index, ClsConvertUtil.Endian.Big);
            index += byteLen;

            // The big-endian code at bytes 13–14 becomes a quoted 4-digit uppercase hex column,
            // e.g. 0x1A becomes "001A".
            return string.Format(",\"{0:X4}\"", errorCode);
        }
    }
}

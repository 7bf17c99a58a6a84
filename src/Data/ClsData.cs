/*
 * Defines the XML-serialized settings model for compressor load-sharing control, schedules and
 * calendars, and internal fixed-size structures that hold settings as bytes for writing to
 * devices. A calendar maps each weekday and each exception day to a daily pattern number, and a
 * daily pattern holds time and state lists per terminal and contact output. Measure elements
 * identify a terminal, unit, circuit and measure item, and IsMatchTerminalOID compares the
 * terminal and unit against a given device. The internal structures allocate their arrays and
 * nested elements at fixed lengths in their constructors, so callers fill them in place.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace SoltaRio.Data
{
	/// <summary>
	/// 圧縮機データ
	/// </summary>
	[Serializable]
	[XmlType("PressMeasureElentItem")]
	public class ClsPressMeasureElentItem
	{
		#region プロパティ
		/// <summary>
		/// 計測要素
		/// </summary>
		[XmlElement()]
		public ClsMeasureElementData MeasureElement
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsPressMeasureElentItem()
		{
			// Created here so a new item always has a measure element; the setter can still assign
			// null, which is why ClsCompData.IsMatchTerminalOID checks for it.
			MeasureElement = new ClsMeasureElementData();
		}
	}

	/// <summary>
	/// 圧縮機つれ回り台数制御データ
	/// </summary>
	[Serializable]
	[XmlType("CompData")]
	public class ClsCompData
	{
		#region プロパティ
		/// <summary>
		/// 上昇運転停止遅延時間[値0～180分(n×9)のいずれか]
		/// </summary>
		[XmlElement()]
		public int StartupDelayTime
		{
			get;
			set;
		}

		/// <summary>
		/// 調整運転時間[値7～180分(n×9)のいずれか]
		/// </summary>
		[XmlElement()]
		public int AdjustOperatingTime
		{
			get;
			set;
		}

		/// <summary>
		/// 計測要素ID
		/// </summary>
		[XmlElement()]
		public ClsPressMeasureElentItem PressMeasureElentItem
		{
			get;
			set;
		}

		/// <summary>
		/// 圧力単位（0：kPa、1：MPa)
		/// </summary>
		[XmlElement()]
		public int PressUnit
		{
			get;
			set;
		}

		/// <summary>
		/// 圧縮機上限圧力値2
		/// </summary>
		[XmlElement()]
		public int PressUpperLimit2
		{
			get;
			set;
		}

		/// <summary>
		/// 圧縮機上限圧力値1
		/// </summary>
		[XmlElement()]
		public int PressUpperLimit1
		{
			get;
			set;
		}

		/// <summary>
		/// 圧縮機下限圧力値1
		/// </summary>
		[XmlElement()]
		public int PressLowerLimit1
		{
			get;
			set;
		}
	
		/// <summary>
		/// 圧縮機下限圧力値2
		/// </summary>
		[XmlElement()]
		public int PressLowerLimit2
		{
			get;
			set;
		}

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsCompData()
		{
			// Only the item is created here; its own constructor supplies the measure element, so
			// IsMatchTerminalOID has a non-null path on a fresh instance.
			PressMeasureElentItem = new ClsPressMeasureElentItem();
		}

		/// <summary>
		/// True only when the pressure measure element names both the given terminal OID and the
		/// given unit index; a null element gives false. For example, an element with TerminalOID 7
		/// matches (7, its UnitIdx) but not (7, another unit) or (8, its UnitIdx).
		/// PressMeasureElentItem is read without a null check, so it must be set.
		/// </summary>
		public bool IsMatchTerminalOID(int oid,UnitIdxEnum unitIdx)
		{
			ClsMeasureElementData measureElement = PressMeasureElentItem.MeasureElement;
			bool ret = false;
			if (measureElement != null)
			{
				if (measureElement.TerminalOID == oid && measureElement.UnitIdx == unitIdx)
				{
					ret = true;
				}
			}
			return ret;
		}
	}

	/// <summary>
	/// 時刻情報
	/// </summary>
	[Serializable]
    [XmlType("ControlTimeData")]
    public class ClsControlTimeData
    {
		#region プロパティ
		/// <summary>
		/// 時刻
		/// </summary>
		[XmlElement()]
		public String Time
		{
			get;
			set;
		}

		/// <summary>
		/// 状態値
		/// </summary>
		[XmlElement()]
		public Int32 State
		{
			get;
			set;
		}
		#endregion
	}

	/// <summary>
	/// カレンダーデータ
	/// </summary>
	[Serializable]
	[XmlType("CalendarData")]
	public class ClsCalendarData
	{
		#region プロパティ
		/// <summary>
		/// 開始年月日
		/// [次の日から、設定したパターンNo.によって接点動作が開始する年月を指定]
		/// </summary>
		[XmlElement()]
		public String StartDate
		{
			get;
			set;
		}

		/// <summary>
		/// 曜日別パターンNo.
		/// [１週間の曜日毎のパターンNo.を指定]
		/// </summary>
		[XmlElement()]
		public ClsWeeklyPattern WeeklyPattern
		{
			get;
			set;
		}

		/// <summary>
		/// 例外日パターンNo.
		/// [特定の日に、曜日別パターンNo.ではない、臨時のパターンNo.を設定する場合に指定]
		/// </summary>
		[XmlArray("ExDayPatternList")]
		public List<ClsExDayPatternData> ExDayPatternList
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsCalendarData()
		{
			// Starts with an empty exception list, which isExistDailyPatternNo reads directly;
			// WeeklyPattern stays null until assigned.
			ExDayPatternList = new List<ClsExDayPatternData>();
		}


		/// <summary>
		/// Tells whether daily pattern number no is referenced anywhere in the calendar. It checks
		/// the seven weekday slots first, skipping them when WeeklyPattern is null, and then every
		/// exception day. For example, with Mon = 3 and one exception day using 5, calls with 3 or
		/// 5 return true and 4 returns false. A new ClsWeeklyPattern holds 0 on every day, so 0 is
		/// reported as in use. ExDayPatternList is read without a null check, so it must not be
		/// null.
		/// </summary>
		public bool isExistDailyPatternNo(int no)
		{
			if (this.WeeklyPattern != null && this.WeeklyPattern.toArray().Any(x => x == no)) return true;

			if (this.ExDayPatternList.Any(x => x.DailyPatternNo == no)) return true;

			return false;
		}
	}

	/// <summary>
	/// 接点出力毎のスケジュール情報
	/// </summary>
	[Serializable]
	[XmlType("ContactOutput")]
    public class ClsContactOutput
    {
		#region プロパティ
		/// <summary>
		/// 接点出力部ID
		/// </summary>
		[XmlElement()]
		public Int32 OutputID
		{
			get;
			set;
		}

		/// <summary>
		/// 名称
		/// </summary>
		[XmlElement()]
		public String Name
		{
			get;
			set;
		}

		/// <summary>
		/// 時刻情報リスト
		/// </summary>
		[XmlArray("ControlTimeList")]
		public List<ClsControlTimeData> ControlTimeList
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsContactOutput()
		{
			// Starts with an empty time list so entries can be appended without a null check.
			ControlTimeList = new List<ClsControlTimeData>();
		}
	}

	/// <summary>
	/// 曜日別パターン情報
	/// </summary>
	[Serializable]
	[XmlType("WeeklyPattern")]
	public class ClsWeeklyPattern
	{
		#region プロパティ
		/// <summary>
		/// 日曜日パターンNo.
		/// </summary>
		[XmlElement()]
		public Int32 Sun
		{
			get;
			set;
		}

		/// <summary>
		/// 月曜日パターンNo.
		/// </summary>
		[XmlElement()]
		public Int32 Mon
		{
			get;
			set;
		}

		/// <summary>
		/// 火曜日パターンNo.
		/// </summary>
		[XmlElement()]
		public Int32 Tue
		{
			get;
			set;
		}

		/// <summary>
		/// 水曜日パターンNo.
		/// </summary>
		[XmlElement()]
		public Int32 Wed
		{
			get;
			set;
		}

		/// <summary>
		/// 木曜日パターンNo.
		/// </summary>
		[XmlElement()]
		public Int32 Thu
		{
			get;
			set;
		}

		/// <summary>
		/// 金曜日パターンNo.
		/// </summary>
		[XmlElement()]
		public Int32 Fri
		{
			get;
			set;
		}

		/// <summary>
		/// 土曜日パターンNo.
		/// </summary>
		[XmlElement()]
		public Int32 Sat
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsWeeklyPattern()
        {
            this.Sun = 0;
            this.Mon = 0;
            this.Tue = 0;
            this.Wed = 0;
            this.Thu = 0;
            this.Fri = 0;
            this.Sat = 0;
        }

		/// <summary>
		/// Returns a new array ordered Sunday to Saturday, indexes 0 to 6, the same order as
		/// System.DayOfWeek; changing the array does not change the properties.
		/// </summary>
		public int[] toArray()
        {
            return new int[] { this.Sun, this.Mon, this.Tue, this.Wed, this.Thu, this.Fri, this.Sat };
        }
	}

	/// <summary>
	/// 例外日パターン情報
	/// </summary>
	[Serializable]
	[XmlType("ExDayPatternData")]
	public class ClsExDayPatternData
	{
		#region プロパティ
		/// <summary>
		/// 日付
		/// </summary>
		[XmlElement()]
		public String Day
		{
			get;
			set;
		}

		/// <summary>
		/// 日別パターン番号
		/// </summary>
		[XmlElement()]
		public Int32 DailyPatternNo
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// Day as a date. The calendar stores it as yyyy/M/d (Japanese, Chinese) or M/d/yyyy (other
		/// languages), with the current culture's date separator.
		/// </summary>
		public DateTime ToDate()
		{
			// Both formats are tried whatever the current language, and M and d accept one or two
			// digits, so a four-digit year may come first or last. ParseExact replaces each "/" in
			// the formats with the current culture's separator, so Day must use the separator of
			// the culture active when it is parsed. Text matching neither format throws
			// FormatException, and a null Day throws ArgumentNullException.
			return DateTime.ParseExact(Day, new[] { "yyyy/M/d", "M/d/yyyy" }, CultureInfo.CurrentCulture, DateTimeStyles.None);
		}
	}

	/// <summary>
	/// 計測要素
	/// </summary>
	[Serializable]
	[XmlType("MeasureElement")]
    public class ClsMeasureElementData
    {
		/// <summary>
		/// Display letter of circuit A; circuit n is shown as this letter plus n.
		/// </summary>
		public static char C_CIRCUITNAME_A = 'A';

		#region プロパティ
		/// <summary>
		/// 端末ID
		/// </summary>
		[XmlElement()]
		public Int32 TerminalOID
		{
			get;
			set;
		}

		/// <summary>
		/// ユニット種別
		/// </summary>
		[XmlElement()]
		public UnitIdxEnum UnitIdx
		{
			get;
			set;
		}

		/// <summary>
		/// システム
		/// </summary>
		[XmlIgnore()]
		public CircuitIdxEnum CircuitIdx
		{
			get;
			set;
		}

		/// <summary>
		/// [XML入出力用]
		/// システム
		/// </summary>
		[XmlElement("CircuitIdx")]
		public Int32 XmlCircuitIdx
		{
			// Written as the plain number (Single -1, A 0 ... Z 25): CircuitIdxEnum names only
			// Single, A and Z, so B to Y cannot go through the enum's XML names.
			get { return (Int32)this.CircuitIdx; }
			// The cast accepts any integer without a range check, so a value read from XML reaches
			// CircuitIdx as it is.
			set { this.CircuitIdx = (CircuitIdxEnum)value; }
		}

		/// <summary>
		/// 回路名称 (A, B, ...; empty for a single circuit)
		/// </summary>
		[XmlIgnore()]
		public String CircuitName
		{
			get
			{
				// Single is -1, so it and any lower value give an empty name. Otherwise the index
				// is added to C_CIRCUITNAME_A, so index 0 gives "A" and index 2 gives "C".
				if (this.CircuitIdx < CircuitIdxEnum.A)
				{
					return string.Empty;
				}
				return Convert.ToString((char)(C_CIRCUITNAME_A + (int)this.CircuitIdx));
			}
		}

		/// <summary>
		/// 計測項目ID
		/// </summary>
		[XmlElement()]
		public Int32 MeasureItemID
		{
			get;
			set;
		}
		#endregion
	}

	/// <summary>
	/// 日別パターン情報
	/// </summary>
	[Serializable]
	[XmlType("DailyPatternData")]
	public class ClsDailyPatternData
    {
		#region プロパティ
		/// <summary>
		/// 日別パターン番号
		/// </summary>
		[XmlElement()]
		public Int32 No
		{
			get;
			set;
		}

		/// <summary>
		/// NO名称
		/// </summary>
		[XmlElement()]
		public String Name
		{
			get;
			set;
		}

		/// <summary>
		/// 時刻状態リスト
		/// </summary>
		[XmlArray("ControlTimeList")]
		public List<ClsControlTimeData> ControlTimeList
		{
			get;
			set;
		}

		/// <summary>
		/// 端末情報リスト
		/// </summary>
		[XmlArray("TerminalList")]
		public List<ClsDailyPatternTerminalData> TerminalList
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsDailyPatternData()
        {
            // Both lists start null, unlike the other list holders in this file, so code reading a
            // new instance must check them before iterating.
            this.ControlTimeList = null;
            this.TerminalList = null;
        }
	}

	/// <summary>
	/// 端末情報
	/// </summary>
	[Serializable]
	[XmlType("TerminalData")]
	public class ClsDailyPatternTerminalData
    {
		#region プロパティ
		/// <summary>
		/// 端末ID
		/// </summary>
		[XmlElement()]
		public Int32 OID
		{
			get;
			set;
		}

		/// <summary>
		/// 接点出力情報リスト
		/// </summary>
		[XmlArray("ContactOutputList")]
		public List<ClsContactOutput> ContactOutputList
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsDailyPatternTerminalData()
        {
            // Starts empty so contact outputs can be added at once.
            this.ContactOutputList = new List<ClsContactOutput>();
        }
	}

	/// <summary>
	/// 接点配点
	/// </summary>
	[Serializable]
	[XmlType("ContactAllocation")]
	public class ClsContactAllocation
    {
		#region プロパティ
		/// <summary>
		/// つれ回り時
		/// </summary>
		[XmlElement()]
		public ClsContactOutputDataL LoadUnload
		{
			get;
			set;
		}

		/// <summary>
		/// 起動時
		/// </summary>
		[XmlElement()]
		public ClsContactOutputDataL Start
		{
			get;
			set;
		}

		/// <summary>
		/// 停止時
		/// </summary>
		[XmlElement()]
		public ClsContactOutputDataL Stop
		{
			get;
			set;
		}

		/// <summary>
		/// 優先度
		/// </summary>
		[XmlElement()]
		public Int32 Priority
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsContactAllocation()
		{
			// All three slots are created, each with its own ClsContactOutputDataLs, so OID and
			// OutputID can be set through them without null checks.
			LoadUnload = new ClsContactOutputDataL();
			Start = new ClsContactOutputDataL();
			Stop = new ClsContactOutputDataL();
		}
	}

	/// <summary>
	/// 使用チャンネル用構造体
	/// </summary>
	internal class ClsBaseUnitConditionData
    {
		#region プロパティ

		/// <summary>
		/// Laid out as one type byte, four data bytes and four reserve bytes. Data has no setter,
		/// so it always stays the four-byte array made in the constructor and is filled in place,
		/// while Reserve can be replaced with an array of any length.
		/// </summary>
		public byte Type{ get; set; }

		public byte[] Data { get; }
        public byte[] Reserve { get; set; }
        #endregion

        public ClsBaseUnitConditionData()
        {
            this.Data = new byte[4];
            this.Reserve = new byte[4];
        }

    }

    /// <summary>
    /// 接点制御データ構造体
    /// </summary>
    internal class ClsBaseUnitConditions
    {
        /// <summary>
        /// Two conditions joined by the Operator byte; both condition objects are created by the
        /// constructor and cannot be replaced afterwards.
        /// </summary>
        public ClsBaseUnitConditionData ConditionData1 { get; }

        public byte Operator { get; set; }

        public ClsBaseUnitConditionData ConditionData2 { get; }

        public ClsBaseUnitConditions()
        {
            this.ConditionData1 = new ClsBaseUnitConditionData();
            this.ConditionData2 = new ClsBaseUnitConditionData();
        }

    }

    /// <summary>
    /// 機器からの動作状態データ構造体送信用
    /// </summary>
    internal class ClsWriteBaseUnitConditionData
    {
		#region プロパティ

		/// <summary>
		/// Terminal ID and contact number are single bytes, so values above 255 cannot be stored.
		/// </summary>
		public byte TerminateID { get; set; }

		public byte ContactNo { get; set; }

		public ClsBaseUnitConditions[] ElementList { get; }

		#endregion

		public ClsWriteBaseUnitConditionData()
        {
            this.TerminateID = 0;
            this.ContactNo = 0;
            // Twelve pre-created condition pairs, so indexes 0 to 11 can be used directly.
            this.ElementList = new ClsBaseUnitConditions[12];
            for(int i = 0; i < 12; i++)
            {
                ElementList[i] = new ClsBaseUnitConditions();
            }
        }


    }

    /// <summary>
    /// 動作状態読込データ構造体
    /// </summary>
    internal class ClsBaseUnitLogicConditionData
    {

		#region プロパティ

		public byte Type { get; set; }

		public byte Data { get; set; }

		#endregion

        /// <summary>
        /// Leaves Type and Data at 0.
        /// </summary>
        public ClsBaseUnitLogicConditionData()
        {
        }
    }

    /// <summary>
    /// 論理演算データ構造体送信用
    /// </summary>
    internal class ClsWriteBaseUnitLogicData
    {

		#region プロパティ

		public byte TerminateID { get; set; }

		public byte ContactNo { get; set; }

		public byte[] ControlDelayTimeOn { get; }

		public byte[] ControlDelayTimeOff { get; }

		public ClsBaseUnitLogicConditionData[] ElementList { get; }
		#endregion

		public ClsWriteBaseUnitLogicData()
        {
            this.TerminateID = 0;
            this.ContactNo = 0;
            // On and off delay times take two bytes each, and the element list holds 23
            // pre-created type and data pairs at indexes 0 to 22.
            this.ControlDelayTimeOn = new byte[2];
            this.ControlDelayTimeOff = new byte[2];
            this.ElementList = new ClsBaseUnitLogicConditionData[23];
            for (int i = 0; i < 23; i++)
            {
                this.ElementList[i] = new ClsBaseUnitLogicConditionData();
            }
        }
    }

    /// <summary>
    /// アナログ⇔論理データ構造体送信用
    /// </summary>
    internal class ClsWriteBaseAnaLogData
    {

		#region プロパティ

		public byte TerminateID { get; set; }

		public byte OutputType { get; set; }

		public byte CompareControlMeasuredValueType { get; set; }

        public byte[] ControlMeasuredValue { get; }

        /// <summary>
        /// Builds a fresh zeroed four-byte array on every read, so writes into the returned array
        /// are lost and it always reads as zeros.
        /// </summary>
        public byte[] Reserve { get { return new byte[4]; } }

		public byte[] ControlMeasuredMaxValue { get; }

		public byte[] ControlMeasuredMinValue { get; }

		public byte[] MeasuredMaxValueScailing { get; }

		public byte[] MeasuredMinValueScailing { get; }
		#endregion

		public ClsWriteBaseAnaLogData()
        {
            this.TerminateID = 0;
            this.OutputType = 0;
            // The measured value, range and scaling fields are four bytes each; the arrays are
            // get-only and are filled in place.
            this.ControlMeasuredValue = new byte[4];
            this.ControlMeasuredMaxValue = new byte[4];
            this.ControlMeasuredMinValue = new byte[4];
            this.MeasuredMaxValueScailing = new byte[4];
            this.MeasuredMinValueScailing = new byte[4];
            this.CompareControlMeasuredValueType = 0;
        }
    }

    /// <summary>
    /// 圧縮機つれ回り台数制御設定データ構造体
    /// </summary>
    internal class ClsWriteCompressorSettingData
    {
		#region プロパティ

		/// <summary>
		/// Delay and adjustment times are two bytes each; the measure element, reserve and four
		/// pressure limits are four bytes each, and only Reserve can be replaced.
		/// </summary>
		public byte[] StartDaleyTime { get; }
		public byte[] AdjustmentOperationTime { get; }
		public byte[] MeasurementElements { get; }
		public byte[] Reserve { get; set; }
		public byte[] PressureUpperLimit { get; }
		public byte[] PressureUppermostLimit { get; }
		public byte[] PressureLowerLimit { get; }
		public byte[] PressureLowestLimit { get; }

		#endregion

		public ClsWriteCompressorSettingData()
        {
            this.StartDaleyTime = new byte[2];
            this.AdjustmentOperationTime = new byte[2];
            this.MeasurementElements = new byte[4];
            this.Reserve = new byte[4];
            this.PressureUpperLimit = new byte[4];
            this.PressureUppermostLimit = new byte[4];
            this.PressureLowerLimit = new byte[4];
            this.PressureLowestLimit = new byte[4];
        }
    }

    /// <summary>
    /// 圧縮機つれ回り台数制御接点割付設定（個別）構造体
    /// </summary>
    internal class ClsCompressorContactPoint
    {
		#region プロパティ

		public byte TerminalID { get; set; }

		public byte ContactNo { get; set; }


		#endregion

		public ClsCompressorContactPoint()
        {
            this.TerminalID = 0;
            this.ContactNo = 0;
        }
    }

    /// <summary>
    /// 圧縮機つれ回り台数制御接点割付設定（個別）構造体
    /// </summary>
    internal class ClsCompressorContactPoints
    {
        public ClsCompressorContactPoint LULPoints { get; }

        public ClsCompressorContactPoint OperationPoints { get; }

        public ClsCompressorContactPoint StopPoints { get; }

        public ClsCompressorContactPoints()
        {
            this.LULPoints = new ClsCompressorContactPoint();
            this.OperationPoints = new ClsCompressorContactPoint();
            this.StopPoints = new ClsCompressorContactPoint();
        }
    }

    /// <summary>
    /// つれ回り台数接点割付データ構造体
    /// </summary>
    internal class ClsWriteCompressorContactPointData
    {
        public ClsCompressorContactPoints[] ContactPointsData { get; }

        public ClsWriteCompressorContactPointData()
        {
            // Exactly 32 entries, each holding pre-created load/unload, operation and stop contact
            // points with terminal ID and contact number 0.
            this.ContactPointsData = new ClsCompressorContactPoints[32];
            for (int i = 0; i < this.ContactPointsData.Length; i++)
            {
                this.ContactPointsData[i] = new ClsCompressorContactPoints();
            }
        }
    }

    /// <summary>
    /// 圧縮機つれ回り台数制御停止順データ構造体
    /// </summary>
    internal class ClsWriteCompressorStopOrderData
    {
		#region プロパティ

		public byte ControlMethod { get; set; }

		public byte[] OrderNumbers { get; }


		#endregion

		public ClsWriteCompressorStopOrderData()
        {
            this.ControlMethod = 0;
            // ControlMethod starts at 0, and the order holds 32 zero bytes, the same count as the
            // contact point entries.
            this.OrderNumbers = new byte[32];
        }
    }

    /// <summary>
    /// カレンダーデータ構造体送信用
    /// ・絶対日数
    /// ・絶対日数までの曜日データ
    /// </summary>
    internal class ClsWriteCompressorCalendarData
    {
		#region プロパティ

		public byte[] StartYear { get; }

		public byte StartMonth { get; set; }

		public byte StartDay { get; set; }

		public byte[] PatternOfDays { get; }
		#endregion

		public ClsWriteCompressorCalendarData()
        {
            this.StartYear = new byte[2];
            this.StartMonth = 0;
            this.StartDay = 1;
            // Year takes two bytes; the month starts at 0 and the day at 1, and PatternOfDays
            // holds 731 one-byte pattern entries, all 0 at first.
            this.PatternOfDays = new byte[731];
        }
    }

    /// <summary>
    /// 1日分の時刻テーブルデータ
    ///・24時間分の状態値データ
    /// </summary>
    internal class ClsWriteCompressorDayPatternData
    {

		#region プロパティ

		public byte DayPattern { get; set; }
        public ClsScheduleTime[] PatternData { get; }
		#endregion

        public ClsWriteCompressorDayPatternData()
        {
            this.DayPattern = 0;
            // 24 time slots, each pre-filled with the 0xFF values from ClsScheduleTime; DayPattern
            // starts at 0.
            this.PatternData = new ClsScheduleTime[24];
            for(int i=0; i < this.PatternData.Length; i++)
            {
                this.PatternData[i] = new ClsScheduleTime();
            }
        }


    }

    /// <summary>
    /// カレンダーデータ構造体送信用
    /// ・絶対日数
    /// ・絶対日数までの曜日データ
    /// </summary>
    internal class ClsWriteScheduleCalendarData
    {
		#region プロパティ

		public byte[] StartYear { get; }

		public byte StartMonth { get; set; }

		public byte StartDay { get; set; }

		public byte[] PatternOfDays { get; }
		#endregion

		public ClsWriteScheduleCalendarData()
        {
            this.StartYear = new byte[2];
            this.StartMonth = 0;
            this.StartDay = 1;
            // Same layout and starting values as ClsWriteCompressorCalendarData: two year bytes,
            // month 0, day 1 and 731 pattern bytes.
            this.PatternOfDays = new byte[731];
        }
    }

    /// <summary>
    /// スケジュール時刻データ構造体送信用
    /// </summary>
    internal class ClsScheduleTime
    {
		#region プロパティ

		public byte ScheduleHour { get; set; }

		public byte ScheduleMinute { get; set; }

		public byte ScheduleStatus { get; set; }
        #endregion

        public ClsScheduleTime()
        {
            // Hour, minute and status start at 0xFF (255), outside the 0 to 23 hour and 0 to 59
            // minute ranges, so an untouched slot never reads as a real midnight entry.
            this.ScheduleHour = 0xFF;
            this.ScheduleMinute = 0xFF;
            this.ScheduleStatus = 0xFF;
        }

    }

    /// <summary>
    /// 日毎の状態行列設定データ構造体送信用
    /// </summary>
    internal class ClsWriteScheduleDayPatternData
    {
		#region プロパティ

		public byte PatternDataNo { get; set; }
		public byte TerminalID { get; set; }
		public byte ContactNo { get; set; }
		public byte DayPattern { get; set; }
		public ClsScheduleTime[] PatternData { get; }
		#endregion

		public ClsWriteScheduleDayPatternData()
        {
            this.PatternDataNo = 0;
            this.TerminalID = 0;
            this.ContactNo = 0;
            this.DayPattern = 0;
            // Pattern number, terminal ID, contact number and day pattern start at 0, and the 24
            // time slots are pre-created with their 0xFF defaults.
            this.PatternData = new ClsScheduleTime[24];
            for(int i = 0; i < this.PatternData.Length; i++)
            {
                PatternData[i] = new ClsScheduleTime();
            }
        }
    }
}

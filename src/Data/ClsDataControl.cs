using System;

using System.Xml.Serialization;
using System.Collections.Generic;

using System.Xml;


namespace SoltaRio.Data
{
	/// <summary>
	/// 制御設定
	/// </summary>
	[Serializable]
	[XmlRoot("ControlConfig")]
	public class ClsControlConfig
	{
		#region プロパティ
		/// <summary>
		/// 制御種別
		/// </summary>
		[XmlElement()]
		public ControlTypeEnum ControlType
		{
			get;
			set;
		}

		/// <summary>
		/// オブジェクトとインデックスを持っている
		/// </summary>
		[XmlArray("TerminalList")]
		public List<ClsControlConfigData> ControlList
		{
			get;
			set;
		}

        /// <summary>
        /// This property has no XML attribute, so the serializer writes it under its own name
        /// beside the TerminalList array.
        /// </summary>
        public  ClsControlConfigData	ControlData
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsControlConfig()
		{
			// New configurations start as interlock control with empty lists.
			ControlType = ControlTypeEnum.Interlock;
			ControlList = new List<ClsControlConfigData>();
			ControlData = new ClsControlConfigData();
			return;
		}
	}

	/// <summary>
	/// インタロック設定データ
	/// </summary>
	[Serializable]
	[XmlType("ControlData")]
	public class ClsControlConfigData
	{
		#region プロパティ
		/// <summary>
		/// 接点出力情報リスト
		/// </summary>
		[XmlArray("ContactOutputList")]
		public List<ClsContactOutputData> ContactOutputList
		{
			get;
			set;
		}

		/// <summary>
		/// アナログ出力分設定データ
		/// </summary>
		[XmlElement()]
		public ClsAnalogOutputData AnalogOutputData
		{
			get;
			set;
		}

		/// <summary>
		/// 圧縮機つれ回り台数制御 定義
		/// </summary>
		[XmlArray("CompDataList")]
		public List<ClsCompNumberData> CompDataList
		{
			get;
			set;
		}

		/// <summary>
		/// 圧縮機つれ回り台数制御
		/// </summary>
		[XmlElement()]
		public ClsCompData CompData
		{
			get;
			set;
		}

		/// <summary>
		/// 日別パターン情報リスト
		/// </summary>
		[XmlArray("DailyPatternDataList")]
		public List<ClsDailyPatternData> DailyPatternDataList
		{
			get;
			set;
		}

		/// <summary>
		/// カレンダーデータ情報リスト
		/// </summary>
		[XmlElement()]
		public ClsCalendarData CalendarData
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsControlConfigData()
		{
			ContactOutputList = new List<ClsContactOutputData>();
			// Analog output and compressor data stay null until that control is configured, so
			// readers must check them for null; CalendarData is also left null.
			AnalogOutputData = null;
			CompDataList = new List<ClsCompNumberData>();
			CompData = null;
			DailyPatternDataList = new List<ClsDailyPatternData>();
		}
	}

	/// <summary>
	/// インタロック ファイル形式データ
	/// </summary>
	[Serializable]
	[XmlType("ControlData")]
	public class ClsControlData
	{
		#region プロパティ
		/// <summary>
		/// 変更前の OID
		/// </summary>
		[XmlElement()]
		public int OID
		{
			get;
			set;
		}

		/// <summary>
		/// 接点出力情報リスト
		/// </summary>
		[XmlArray("ContactOutputList")]
		public List<ClsContactOutputData> ContactOutputList
		{
			get;
			set;
		}

		/// <summary>
		/// アナログ出力分設定データ
		/// </summary>
		[XmlElement()]
		public ClsAnalogOutputData AnalogOutputData
		{
			get;
			set;
		}

		/// <summary>
		/// 圧縮機つれ回り台数制御 定義
		/// </summary>
		[XmlArray("CompDataList")]
		public List<ClsCompNumberData> CompDataList
		{
			get;
			set;
		}

		/// <summary>
		/// 圧縮機つれ回り台数制御
		/// </summary>
		[XmlElement()]
		public ClsCompData CompData
		{
			get;
			set;
		}

		/// <summary>
		/// 日別パターン情報リスト
		/// </summary>
		[XmlArray("DailyPatternDataList")]
		public List<ClsDailyPatternData> DailyPatternDataList
		{
			get;
			set;
		}

		/// <summary>
		/// カレンダーデータ情報リスト
		/// </summary>
		[XmlElement()]
		public ClsCalendarData CalendarData
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsControlData()
		{
			// OID holds the terminal ID before a change, so it can be matched after the ID is
			// edited.
			OID = 0;
			ContactOutputList = new List<ClsContactOutputData>();
			AnalogOutputData = null;
			CompDataList = new List<ClsCompNumberData>();
			CompData = null;
			DailyPatternDataList = new List<ClsDailyPatternData>();
		}
	}

	/// <summary>
	/// 選択した項目情報
	/// </summary>
	public class ClsSelectedOutputData
	{
		/// <summary>
		/// 接点出力部分
		/// </summary>
		public ClsContactOutputData Contact
		{
			get;
			set;
		}

		/// <summary>
		/// アナログ出力部分
		/// </summary>
		public ClsAnalogOutputData Analog
		{
			get;
			set;
		}

		/// <summary>
		/// 選択しているOID
		/// </summary>
		public int SelectOID
		{
			get;
			set;
		}

		/// <summary>
		/// 選択しているOutputのID
		/// </summary>
		public int OutputID
		{
			get;
			set;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsSelectedOutputData()
		{
			SelectOID = 0;
			OutputID = 0;
			Contact = null;
			Analog = null;
		}

		/// <summary>
		/// 選択した接点ブロックをセットする
		/// </summary>
		/// <param name="selectOID"></param>
		/// <param name="outputID"></param>
		/// <param name="data"></param>
		public void SelectContact(int selectOID,int outputID, ClsContactOutputData data)
		{
			// Selecting a contact clears the analog selection, so at most one of Contact and
			// Analog is set.
			SelectOID = selectOID;
			OutputID = outputID;
			Contact = data;
			Analog = null;
		}

		/// <summary>
		/// 選択したアナログ出力をセットする
		/// </summary>
		/// <param name="selectOID"></param>
		/// <param name="outputID"></param>
		/// <param name="data"></param>
		public void SelectAnalog(int selectOID,int outputID, ClsAnalogOutputData data)
		{
			// Selecting an analog output clears the contact selection.
			SelectOID = selectOID;
			OutputID = outputID;
			Contact = null;
			Analog = data;
		}
	}
}

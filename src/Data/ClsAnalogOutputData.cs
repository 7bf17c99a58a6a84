using System;

using System.Xml.Serialization;

namespace SoltaRio.Data
{
	/// <summary>
	/// アナログ出力用設定
	/// </summary>
	[Serializable]
	[XmlType("AnalogOutputData")]
	public class ClsAnalogOutputData
	{
		#region プロパティ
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
		/// 出力レンジ
		/// </summary>
		[XmlElement()]
		public int OutputRange
		{
			get;
			set;
		}

		/// <summary>
		/// 出力スケール上限値
		/// </summary>
		[XmlElement()]
		public String Outputscale_Upper
		{
			get;
			set;
		}

		/// <summary>
		/// 出力スケール下限値
		/// </summary>
		[XmlElement()]
		public String Outputscale_Lower
		{
			get;
			set;
		}

		/// <summary>
		/// 出力スケール単位
		/// </summary>
		[XmlElement()]
		public String Outputscale_Unit
		{
			get;
			set;
		}

		/// <summary>
		/// 計測値上限
		/// </summary>
		[XmlElement()]
		public String Input_Max
		{
			get;
			set;
		}

		/// <summary>
		/// 計測値下限
		/// </summary>
		[XmlElement()]
		public String Input_Min
		{
			get;
			set;
		}

		/// <summary>
		/// 出力上限電圧値
		/// </summary>
		[XmlElement()]
		public String Output_Max
		{
			get;
			set;
		}

		/// <summary>
		/// 出力下限電圧値
		/// </summary>
		[XmlElement()]
		public String Output_Min
		{
			get;
			set;
		}

		/// <summary>
		/// アナログ信号条件
		/// </summary>
		[XmlElement()]
		public int Condition
		{
			get;
			set;
		}

		/// <summary>
		/// 計測種別
		/// </summary>
		[XmlElement()]
		public int MeasureType
		{
			get;
			set;
		}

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
		/// 出力レンジ列挙
		/// </summary>
		[Serializable]
		public enum E_ANALOGOUTPUT_OUTPUTRANGE
		{
			/// <summary>
			/// 電流
			/// </summary>
			[System.Xml.Serialization.XmlEnum("0")]
			Current = 0,

			/// <summary>
			/// 電圧
			/// </summary>
			[System.Xml.Serialization.XmlEnum("1")]
			Voltage = 1,
		}

		/// <summary>
		/// アナログ入力信号条件
		/// </summary>
		[Serializable]
		public enum E_ANALOGOUTPUT_CONDITION
		{
			/// <summary>
			/// 正比例
			/// </summary>
			[System.Xml.Serialization.XmlEnum("0")]
			Proportion = 0,

			/// <summary>
			/// 反比例
			/// </summary>
			[System.Xml.Serialization.XmlEnum("1")]
			Inverse_Proportion = 1,
		}

		/// <summary>
		/// 計測種別
		/// </summary>
		[Serializable]
		public enum E_ANALOGOUTPUT_MEASURETYPE
		{
			/// <summary>
			/// なし
			/// </summary>
			[System.Xml.Serialization.XmlEnum("0")]
			None = 0,

			/// <summary>
			/// 計測項目
			/// </summary>
			[System.Xml.Serialization.XmlEnum("1")]
			MeasureItem = 1,
		}


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsAnalogOutputData()
		{
			// The measure element stays null until one is chosen; IsMatchTerminalOID treats null
			// as no match.
			MeasureElement = null;
		}

		/// <summary>
		/// 計測要素から同一端末かチェックする
		/// </summary>
		/// <param name="oid"></param>
		/// <param name="unitIdx"></param>
		/// <returns></returns>
		public bool IsMatchTerminalOID(int oid,UnitIdxEnum unitIdx)
		{
			if(MeasureElement			== null)			{ return false;		}
			// Both the OID and the unit index must match, because the same OID can have several
			// units.
			if(MeasureElement.TerminalOID == oid && MeasureElement.UnitIdx == unitIdx)
			{
				return true;
			}
			return false;
		}
	}
}

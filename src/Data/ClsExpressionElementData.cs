using System;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;

namespace SoltaRio.Data
{
	/// <summary>
	/// 要素データクラス
	/// </summary>
	[Serializable]
	[XmlType( "ExpressionElementData" )]
	public class ClsExpressionElementData
	{
		/// <summary>
		/// デジタル要素（ON）の表示文字
		/// </summary>
		public static string C_DIGITAL_ELEMENT_ON = "ON";
		/// <summary>
		/// デジタル要素（OFF）の表示文字
		/// </summary>
		public static string C_DIGITAL_ELEMENT_OFF = "OFF";


		/// <summary>
		/// 要素データ種別
		/// </summary>
		public E_ELEMENT_TYPE ElementType { get; set; }

		/// <summary>
		/// アナログ要素
		/// </summary>
		[XmlIgnore()]
		public decimal FloatElement { get; set; }

		/// <summary>
		/// [XML入出力用]
		/// アナログ要素
		/// </summary>
		[XmlElement( "FloatElement" )]
		public string XmlFloatElement
		{
			get
			{
				// FloatElement is written with the invariant culture. The setter also reads a comma as
				// the decimal separator, so that files written with a comma separator still load.
				if ( ElementType == E_ELEMENT_TYPE.Float )
				{
					// 文字列変換して返却
					return this.FloatElement.ToString( CultureInfo.InvariantCulture );
				}
				else
				{
					return null;
				}
			}
			set
			{
				// A value that cannot be parsed, or an element that is not Float, loads as 0.
				decimal fl = 0m;
				if ( ElementType == E_ELEMENT_TYPE.Float )
				{
					decimal val = fl;
					if ( Decimal.TryParse( value == null ? null : value.Replace( ',', '.' ), NumberStyles.Float, CultureInfo.InvariantCulture, out val ) == true )
					{
						this.FloatElement = val;
					}
					else
					{
						this.FloatElement = fl;
					}
				}
				else
				{
					this.FloatElement = fl;
				}
			}
		}

		/// <summary>
		/// デジタル要素
		/// </summary>
		[XmlIgnore()]
		public E_DIGITAL_ELEMENT DigitalElement { get; set; }

		/// <summary>
		/// [XML入出力用]
		/// デジタル要素
		/// </summary>
		[XmlElement( "DigitalElement" )]
		public string XmlDigitalElement
		{
			get
			{
				if ( ElementType == E_ELEMENT_TYPE.Digital )
				{
					// 文字列変換して返却
					return String.Format( "{0:D}", this.DigitalElement );
				}
				else
				{
					return null;
				}
			}

			set
			{
				// Text that is not a number falls back to ON. A number other than 0 or 1 becomes
				// OFF. An element that is not Digital is reset to ON.
				E_DIGITAL_ELEMENT dig = E_DIGITAL_ELEMENT.ON;
				if ( ElementType == E_ELEMENT_TYPE.Digital )
				{
					int val = (int)dig;
					if ( Int32.TryParse( value, out val ) == true )
					{
						// ON/OFF以外の数値が出力された場合はOFFで作成する
						if ( val == (int)E_DIGITAL_ELEMENT.OFF || val == (int)E_DIGITAL_ELEMENT.ON )
						{
							this.DigitalElement = (E_DIGITAL_ELEMENT)val;
						}
						else
						{
							this.DigitalElement = E_DIGITAL_ELEMENT.OFF;
						}
					}
					else
					{
						this.DigitalElement = dig;
					}
				}
				else
				{
					this.DigitalElement = dig;
				}
			}
		}

		/// <summary>
		/// 計器要素
		/// </summary>
		[XmlIgnore()]
		public ClsMeasureElementData MeasureElement { get; set; }

		/// <summary>
		/// [XML入出力用]
		/// 計器要素
		/// </summary>
		[XmlElement( "MeasureElement" )]
		public ClsMeasureElementData XmlMeasureElement
		{
			get
			{
				if ( ElementType == E_ELEMENT_TYPE.Measure )
				{
					return this.MeasureElement;
				}
				else
				{
					return null;
				}
			}
			set
			{
				// ElementType must already be set, which holds because it is declared before this
				// property and XmlSerializer follows declaration order.
				if ( ElementType == E_ELEMENT_TYPE.Measure )
				{
					this.MeasureElement = value;
				}
				else
				{
					this.MeasureElement = null;
				}
			}
		}

		/// <summary>
		/// 指定OIDが含まれているか確認する
		/// </summary>
		/// <param name="oid">
		/// ターミナルOID
		/// </param>
		/// <returns>
		/// true:含まれている
		/// false:含まれていない
		/// </returns>
		public bool IsMatchTerminalOID(int oid, UnitIdxEnum unitIdx)
		{
			bool result = false;
			// Matches only a Measure element whose measure data has both the same terminal OID and
			// the same unit index.
			if (this.ElementType == ClsExpressionElementData.E_ELEMENT_TYPE.Measure &&
				this.MeasureElement != null &&
				this.MeasureElement.TerminalOID == oid &&
				this.MeasureElement.UnitIdx == unitIdx)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsExpressionElementData()
		{

		}

		/// <summary>
		/// 要素データ種別列挙型
		/// </summary>
		[Serializable]
		public enum E_ELEMENT_TYPE : int
		{
			/// <summary>
			/// なし
			/// </summary>
			#pragma warning disable 1591
			[XmlEnum( "0" )] None,
			/// <summary>
			/// アナログ値
			/// </summary>
			[XmlEnum( "1" )] Float,
			/// <summary>
			/// デジタル値
			/// </summary>
			[XmlEnum( "2" )] Digital,
			/// <summary>
			/// 計器情報
			/// </summary>
			[XmlEnum( "3" )] Measure,
			#pragma warning restore 1591
		}

		/// <summary>
		/// デジタル要素列挙型
		/// </summary>
		[Serializable]
		public enum E_DIGITAL_ELEMENT : int
		{
			/// <summary>
			/// OFF
			/// </summary>
			#pragma warning disable 1591
			[XmlEnum( "0" )] OFF = 0,
			/// <summary>
			/// ON
			/// </summary>
			[XmlEnum( "1" )] ON = 1,
			#pragma warning restore 1591
		}
	}
}

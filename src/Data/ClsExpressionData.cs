/*
 * Represents one item of a condition list: either a comparison with two element operands and a
 * comparison operator, or an AND/OR connector. XmlSerializer ignores the typed properties and
 * serializes the paired Xml properties instead. Each of those returns a value only when
 * ExpressionType matches its kind and returns null otherwise, so the element is left out. Their
 * setters read ExpressionType, so it must be assigned before them; if it arrives later, the values
 * are dropped or defaulted.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SoltaRio.Data
{
	/// <summary>
	/// 条件式クラス
	/// </summary>
	[Serializable]
	[XmlType( "ExpressionData" )]
	public class ClsExpressionData
	{
		/// <summary>
		/// 計器値演算子の表示文字
		/// </summary>
		public static string C_EXPRESSION_OPERATOR_GT = "＞";
		/// <summary>
		/// 計器値演算子の表示文字
		/// </summary>
		public static string C_EXPRESSION_OPERATOR_EQ = "＝";
		/// <summary>
		/// 計器値演算子の表示文字
		/// </summary>
		public static string C_EXPRESSION_OPERATOR_LT = "＜";

		/// <summary>
		/// 論理演算子の表示文字
		/// </summary>
		public static string C_LOGICAL_OPERATOR_AND = "AND";
		/// <summary>
		/// 論理演算子の表示文字
		/// </summary>
		public static string C_LOGICAL_OPERATOR_OR = "OR";


		/// <summary>
		/// ID
		/// </summary>
		public int ID { get; set; }

		/// <summary>
		/// 条件式種別
		/// </summary>
		public E_EXPRESSION_TYPE ExpressionType { get; set; }

		/// <summary>
		/// 要素データ１
		/// </summary>
		[XmlIgnore()]
		public ClsExpressionElementData Element1 { get; set; }

		/// <summary>
		/// [XML入出力用]
		/// 要素データ１
		/// </summary>
		[XmlElement( "Element1" )]
		public ClsExpressionElementData  XmlElement1
		{
			// Only Condition items expose Element1; for any other type null is returned, so the
			// element is omitted.
			get
			{
				if ( this.ExpressionType == E_EXPRESSION_TYPE.Condition )
				{
					return this.Element1;
				}
				else
				{
					return null;
				}
			}
			// On reading, a value that arrives while ExpressionType is not Condition is discarded
			// and Element1 becomes null. If the element is absent, the setter is not called and
			// the empty element from the constructor remains.
			set
			{
				if ( this.ExpressionType == E_EXPRESSION_TYPE.Condition )
				{
					this.Element1 = value;
				}
				else
				{
					this.Element1 = null;
				}
			}
		}

		/// <summary>
		/// 要素データ２
		/// </summary>
		[XmlIgnore()]
		public ClsExpressionElementData Element2 { get; set; }

		/// <summary>
		/// [XML入出力用]
		/// 要素データ２
		/// </summary>
		[XmlElement( "Element2" )]
		public ClsExpressionElementData  XmlElement2
		{
			// Follows the same rule as XmlElement1, for the second operand.
			get
			{
				if ( this.ExpressionType == E_EXPRESSION_TYPE.Condition )
				{
					return this.Element2;
				}
				else
				{
					return null;
				}
			}
			set
			{
				if ( this.ExpressionType == E_EXPRESSION_TYPE.Condition )
				{
					this.Element2 = value;
				}
				else
				{
					this.Element2 = null;
				}
			}
		}

		/// <summary>
		/// 演算子
		/// </summary>
		[XmlIgnore()]
		public E_EXPRESSION_OPERATOR Operator { get; set; }

		/// <summary>
		/// [XML入出力用]
		/// 演算子
		/// </summary>
		[XmlElement( "Operator" )]
		public string XmlOperator
		{
			// The operator is written as its numeric value, for example Gt as 2.
			get
			{
				if ( ExpressionType == E_EXPRESSION_TYPE.Condition )
				{
					// 文字列変換して返却
					return String.Format( "{0:D}", this.Operator );
				}
				else
				{
					return null;
				}
			}
			// Unparsable text, or an item that is not a Condition, yields Lt. A number outside the
			// enum, for example 7, is stored as it is, and OperatorString then returns an empty
			// string.
			set
			{
				E_EXPRESSION_OPERATOR oper = E_EXPRESSION_OPERATOR.Lt;
				if ( ExpressionType == E_EXPRESSION_TYPE.Condition )
				{
					int val = (int)oper;
					if ( Int32.TryParse( value, out val ) == true )
					{
						this.Operator = (E_EXPRESSION_OPERATOR)val;
					}
					else
					{
						this.Operator = oper;
					}
				}
				else
				{
					this.Operator = oper;
				}
			}
		}

		/// <summary>
		/// 論理演算子
		/// </summary>
		[XmlIgnore()]
		public E_LOGICAL_OPERATOR LogicalOperator { get; set; }

		/// <summary>
		/// [XML入出力用]
		/// 演算子
		/// </summary>
		[XmlElement( "LogicalOperator" )]
		public string XmlLogicalOperator
		{
			// Written as a number only for LogicalOperator items, for example And as 1.
			get
			{
				if ( ExpressionType == E_EXPRESSION_TYPE.LogicalOperator )
				{
					// 文字列変換して返却
					return String.Format( "{0:D}", this.LogicalOperator );
				}
				else
				{
					return null;
				}
			}
			// Defaults to And when the text does not parse or the item is not a LogicalOperator.
			set
			{
				E_LOGICAL_OPERATOR oper = E_LOGICAL_OPERATOR.And;
				if ( ExpressionType == E_EXPRESSION_TYPE.LogicalOperator )
				{
					int val = (int)oper;
					if ( Int32.TryParse( value, out val ) == true )
					{
						this.LogicalOperator = (E_LOGICAL_OPERATOR)val;
					}
					else
					{
						this.LogicalOperator = oper;
					}
				}
				else
				{
					this.LogicalOperator = oper;
				}
			}
		}

		/// <summary>
		/// 計器値演算子を演算子表示文字列で返す
		/// </summary>
		[XmlIgnore()]
		public string OperatorString
		{
			// Maps the operator to its display character; any value other than Lt, Eq or Gt gives
			// an empty string.
			get
			{
				string operatorString = string.Empty;
				switch ( this.Operator )
				{
					case E_EXPRESSION_OPERATOR.Eq:
						operatorString = C_EXPRESSION_OPERATOR_EQ;
						break;
					case E_EXPRESSION_OPERATOR.Gt:
						operatorString = C_EXPRESSION_OPERATOR_GT;
						break;
					case E_EXPRESSION_OPERATOR.Lt:
						operatorString = C_EXPRESSION_OPERATOR_LT;
						break;
				}
				return operatorString;
			}
		}

		/// <summary>
		/// 論理演算子を演算子表示文字列で返す
		/// </summary>
		[XmlIgnore()]
		public string LogicalOperatorString
		{
			// Gives AND or OR, and an empty string for any other value.
			get
			{
				string logicalOperatorString = string.Empty;
				switch ( this.LogicalOperator )
				{
					case E_LOGICAL_OPERATOR.And:
						logicalOperatorString = C_LOGICAL_OPERATOR_AND;
						break;
					case E_LOGICAL_OPERATOR.Or:
						logicalOperatorString = C_LOGICAL_OPERATOR_OR;
						break;
				}
				return logicalOperatorString;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsExpressionData()
		{
			// A new item starts as None with two empty, non-null operands, so Element1 and
			// Element2 can be used before a type is set.
			this.ExpressionType = E_EXPRESSION_TYPE.None;
			this.Element1 = new ClsExpressionElementData();
			this.Element2 = new ClsExpressionElementData();
		}

		/// <summary>
		/// 条件式種別列挙型
		/// </summary>
		[Serializable]
		public enum E_EXPRESSION_TYPE : int
		{
			/// <summary>
			/// なし
			/// </summary>
			#pragma warning disable 1591
			[XmlEnum( "0" )] None,
			/// <summary>
			/// 条件式
			/// </summary>
			[XmlEnum( "1" )] Condition,
			/// <summary>
			/// 論理演算子
			/// </summary>
			[XmlEnum( "2" )] LogicalOperator,
			#pragma warning restore 1591
		}

		/// <summary>
		/// 演算子列挙型
		/// </summary>
		[Serializable]
		public enum E_EXPRESSION_OPERATOR : int
		{
			/// <summary>
			/// ＜
			/// </summary>
			#pragma warning disable 1591
			[XmlEnum( "0" )] Lt,
			/// <summary>
			/// ＝
			/// </summary>
			[XmlEnum( "1" )] Eq,
			/// <summary>
			/// ＞
			/// </summary>
			[XmlEnum( "2" )] Gt,
			#pragma warning restore 1591
		}

		/// <summary>
		/// 論理演算子列挙型
		/// </summary>
		[Serializable]
		public enum E_LOGICAL_OPERATOR : int
		{
			/// <summary>
			/// OR
			/// </summary>
			#pragma warning disable 1591
			[XmlEnum( "0" )] Or,
			/// <summary>
			/// AND
			/// </summary>
			[XmlEnum( "1" )] And,
			#pragma warning restore 1591
		}
	}
}

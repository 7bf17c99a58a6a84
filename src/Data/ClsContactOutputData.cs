using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SoltaRio.Data
{
	/// <summary>
	/// 接点出力情報
	/// </summary>
	[Serializable]
	[XmlType("ContactOutputData")]
	public class ClsContactOutputData
	{
		/// <summary>
		/// 出力ＩＤ
		/// </summary>
		public int OutputID { get; set; }

		/// <summary>
		/// 名前
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// 遅延時間
		/// </summary>
		public int Delay { get; set; }

		/// <summary>
		/// 解除遅延時間
		/// </summary>
		public int Delay_OFF { get; set; }

		/// <summary>
		/// 条件式リスト
		/// </summary>
		public List<ClsExpressionData> ExpressionList { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsContactOutputData()
		{
			ExpressionList = new List<ClsExpressionData>();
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
			// True as soon as either element of any condition refers to this terminal and unit. An
			// empty ExpressionList gives false.
			bool result = false;
			foreach (ClsExpressionData one in this.ExpressionList)
			{
				if (one.Element1 != null)
				{
					result = one.Element1.IsMatchTerminalOID(oid, unitIdx);
					if (result) { result = true; break; }
				}
				if (one.Element2 != null)
				{
					result = one.Element2.IsMatchTerminalOID(oid, unitIdx);
					if (result) { result = true; break; }
				}
			}
			return result;
		}
	}
}

using System;

using System.Xml.Serialization;


namespace SoltaRio.Data
{
	/// <summary>
	/// 圧縮機定義
	/// </summary>
	[Serializable]
	[XmlType("CompNumberData")]
	public class ClsCompNumberData
	{
		#region プロパティ
		/// <summary>
		/// 圧縮機No.[1～5]
		/// </summary>
		[XmlElement()]
		public int No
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
		/// 接点配点
		/// </summary>
		[XmlElement()]
		public ClsContactAllocation ContactAllocation
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsCompNumberData()
		{
			// Numbering starts at 1; valid numbers are 1 to 5.
			No = 1;
			// The allocation and its three contact outputs always exist after construction, so
			// nested property access needs no null checks.
			ContactAllocation = new ClsContactAllocation();
		}
	}

	/// <summary>
	/// 接点出力部情報Ｌ
	/// </summary>
	[Serializable]
	[XmlType("ContactOutputDataLs")]
	public class ClsContactOutputDataLs
	{
		#region プロパティ
		/// <summary>
		/// 端末ＩＤ
		/// </summary>
		[XmlElement()]
		public int OID
		{
			get;
			set;
		}

		/// <summary>
		/// 接点出力部ＩＤ
		/// </summary>
		[XmlElement()]
		public int OutputID
		{
			get;
			set;
		}
		#endregion
	}

	/// <summary>
	/// 接点出力情報Ｌ
	/// </summary>
	[Serializable]
	[XmlType("ContactOutputDataL")]
	public class ClsContactOutputDataL
	{
		#region プロパティ
		/// <summary>
		/// 接点出力部分
		/// </summary>
		[XmlElement()]
		public ClsContactOutputDataLs ContactOutputData
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsContactOutputDataL()
		{
			// Created eagerly so OID and OutputID can be set without a null check.
			ContactOutputData = new ClsContactOutputDataLs();
		}
	}
}

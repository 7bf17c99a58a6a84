/*
 * Holds one terminal's configuration: a main unit, up to three extension units, Modbus and
 * Ethernet settings, contact outputs and an optional analog output. Unit maps indexes 0 to 3 onto
 * those unit slots. The XML-ignored properties carry runtime state: the verification result and
 * the base unit type, which decides whether ModbusCommAddr uses the fixed parent address or the
 * Modbus settings.
 */
using System.Xml.Serialization;
using System.Collections.Generic;



namespace SoltaRio.Data
{
	/// <summary>
	/// デバイス　ファイル形式データ
	/// </summary>
	public class ClsConfigData
	{
		#region プロパティ
		/// <summary>
		/// 端末ＩＤ
		/// </summary>
		public int OID
		{
			get;
			set;
		}

		/// <summary>
		/// インデックス
		/// </summary>
		public int ID
		{
			get;
			set;
		}

		/// <summary>
		/// メインユニット
		/// </summary>
		public ClsUnitData MainUnit
        {
			get;
			set;
		}

		/// <summary>
		/// 拡張ユニットNo.1
		/// </summary>
		public ClsUnitData ExtensionUnit1
        {
			get;
			set;
		}

		/// <summary>
		/// 拡張ユニットNo.2
		/// </summary>
		public ClsUnitData ExtensionUnit2
		{
			get;
			set;
		}

		/// <summary>
		/// 拡張ユニットNo.3
		/// </summary>
		public ClsUnitData ExtensionUnit3
		{
			get;
			set;
		}

		/// <summary>
		/// Modbusデータ
		/// </summary>
		public ClsModbusData Modbus
		{
			get;
			set;
		}


		/// <summary>
		/// 各種Ethernetデータ
		/// </summary>
		public ClsEthernetData Ethernet
		{
			get;
			set;
		}

		/// <summary>
		/// 接点出力情報リスト
		/// </summary>
		public List<ClsContactOutputData> ContactOutputList
		{
			get;
			set;
		}

		/// <summary>
		/// アナログ出力分設定データ
		/// </summary>
		public ClsAnalogOutputData AnalogOutputData
		{
			get;
			set;
		}

		[XmlIgnore]
		public bool IsParent
        {
			get
            {
				// Only the entry whose ID is 1 counts as the parent; the constructor leaves ID at
				// 0.
				return (this.ID == 1);
			}
        }
		[XmlIgnore]
		public E_VERIFICATION_RESULT VerificationResult
        {
			get;
			set;
        }
		[XmlIgnore]
		public E_BASE_UNIT_TYPE BaseUnitType
        {
			get;
			set;
        }
		[XmlIgnore]
		//ModbusのIDを取得
		public int ModbusCommAddr
		{
			get
			{
				// Only Parent_unit uses the fixed parent address; Parent_unit_with_child and
				// Child_unit both take the address from the Modbus settings.
				if (BaseUnitType == E_BASE_UNIT_TYPE.Parent_unit)
				{
					return ClsModbusData.ParentID_Modbus;
				}
				else
				{
					return Modbus.Address;
				}
			}
		}
		#endregion

		/// <summary>
		/// インデックスから該当するユニット種類を取得
		/// </summary>
		/// <param name="unitIdx">インデックス</param>
		/// <returns></returns>
		public ClsUnitData Unit(int unitIdx)
        {
			// An index outside 0 to 3 returns null, and so does an extension slot that was never
			// assigned, so callers must check the result.
			ClsUnitData ret = null;
			switch(unitIdx)
            {
				case 0:
					ret = MainUnit;
					break;
				case 1:
					ret = ExtensionUnit1;
					break;
				case 2:
					ret = ExtensionUnit2;
					break;
				case 3:
					ret = ExtensionUnit3;
					break;
			}
			return ret;
        }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsConfigData()
		{
			OID = 0;
			ID = 0;
			MainUnit = new ClsUnitData();
			// Extension units and the analog output start as null, meaning absent, while the main
			// unit, Modbus, Ethernet and the contact list are created here.
			ExtensionUnit1 = null;
			ExtensionUnit2 = null;
			ExtensionUnit3 = null;
			Modbus = new ClsModbusData();
			Ethernet = new ClsEthernetData();
			ContactOutputList = new List<ClsContactOutputData>();
			AnalogOutputData = null;
		}

		public enum E_BASE_UNIT_TYPE
		{
			Parent_unit = 0,
			Parent_unit_with_child = 1,
			Child_unit = 2,
		}
		public enum E_VERIFICATION_RESULT
        {
			None = -1,
			OK = 0,
			Disconnected = 1,
			Mismatch = 2,
		}
	}
}

/*
 * Loads and saves the output-control configuration as XML and writes UTF-8 without a byte-order
 * mark. Read deserializes the whole file as ClsContactOutputConfig. Write chooses the shape by
 * control type: an Interlock configuration is written as it is, while any other type is copied
 * into a ClsControlConfig that carries only the shared control data.
 */
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace SoltaRio.Data
{
	/// <summary>
	/// 接点出力設定ファイルクラス
	/// </summary>
	public class ClsContactOutputConfigFile
	{
		/// <summary>
		/// 接点出力設定情報を読み込む
		/// </summary>
		/// <param name="filePath">
		/// 接点出力設定情報のファイルパス
		/// </param>
		public SoltaRio.Data.ClsContactOutputConfig Read(string filePath)
		{
			SoltaRio.Data.ClsContactOutputConfig contactOutputConfig = null;

			XmlSerializer serializer = new XmlSerializer( typeof( SoltaRio.Data.ClsContactOutputConfig ) );

			// FileShare.ReadWrite lets the file be opened while other handles have it open for
			// writing. A missing file or invalid XML throws to the caller.
			using ( FileStream fs = new FileStream( filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite ) )
			using ( StreamReader sr = new StreamReader( fs, new UTF8Encoding( false ) ) )
			{
				contactOutputConfig = (SoltaRio.Data.ClsContactOutputConfig)serializer.Deserialize( fs );
			}

			return contactOutputConfig;
		}

		/// <summary>
		/// 接点出力設定情報を書き込む
		/// </summary>
		/// <param name="filePath">
		/// 接点出力設定情報のファイルパス
		/// </param>
		/// <param name="config">
		/// 接点出力情報
		/// </param>
		public void Write(string filePath, SoltaRio.Data.ClsContactOutputConfig config)
		{
			XmlSerializerNamespaces xmlNs = new XmlSerializerNamespaces();
			// Mapping an empty prefix to an empty namespace stops XmlSerializer from adding the
			// xsi and xsd declarations to the root element.
			xmlNs.Add( "", "" );
			XmlSerializer serializer;
			SoltaRio.Data.ClsControlConfig writeObject = null;

			if (config.ControlType == ControlTypeEnum.Interlock)
			{
				serializer = new XmlSerializer( typeof( SoltaRio.Data.ClsContactOutputConfig ) );
			}
			else
			{
				// Per-terminal data is set to null so that it is not written. Each shared field is
				// taken from config.ControlData, or left null when ControlData has been discarded.
				writeObject = new SoltaRio.Data.ClsControlConfig
				{
					ControlType = config.ControlType,
					ControlList = null,
					ControlData = new SoltaRio.Data.ClsControlConfigData
					{
						AnalogOutputData = config.ControlData == null ? null : config.ControlData.AnalogOutputData,
						CalendarData = config.ControlData == null ? null : config.ControlData.CalendarData,
						CompData = config.ControlData == null ? null : config.ControlData.CompData,
						CompDataList = config.ControlData == null ? null : config.ControlData.CompDataList,
						ContactOutputList = null,
						DailyPatternDataList = config.ControlData == null ? null : config.ControlData.DailyPatternDataList
					}
				};

				serializer = new XmlSerializer( typeof( SoltaRio.Data.ClsControlConfig ) );
			}

			using ( FileStream fs = new FileStream( filePath, FileMode.Create, FileAccess.Write, FileShare.None ) )
			using ( StreamWriter sw = new StreamWriter( fs, new UTF8Encoding( false ) ) )
			{
				if (config.ControlType == ControlTypeEnum.Interlock)
				{
					serializer.Serialize( sw, config, xmlNs );
				}
				else
				{
					serializer.Serialize( sw, writeObject, xmlNs );
				}
			}
		}
	}
}

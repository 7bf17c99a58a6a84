/*
 * Keeps the output-control configuration that is serialized under the ControlConfig root. It holds
 * a control type, per-terminal entries in ControlList keyed by terminal OID, and one shared
 * ControlData entry for compressor, daily-pattern and calendar settings. The per-terminal methods
 * add, replace and remove contact and analog outputs in ControlList and copy each change into the
 * matching terminal of ClsProgram.gFmlManager.TerminalConfig, so both views hold the same output
 * objects. Each per-terminal change sets ControlData to null, and most shared-data methods
 * dereference it, so ControlData must be set again (for example by clearContactOutputConfig)
 * before they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SoltaRio.Data
{
	/// <summary>
	/// 接点出力設定情報クラス
	/// </summary>
	[Serializable]
	[XmlRoot( "ControlConfig" )]
	public class ClsContactOutputConfig
	{
		/// <summary>
		/// 制御種類
		/// </summary>
		public ControlTypeEnum ControlType { get; set; }

		/// <summary>
		/// ターミナル情報リストの宣言と生成
		/// </summary>
		[XmlArray( "TerminalList" )]
		public List<SoltaRio.Data.ClsControlData> ControlList { get; set; }

		/// <summary>
		/// 制御詳細
		/// </summary>
		public SoltaRio.Data.ClsControlData ControlData { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ClsContactOutputConfig()
		{
			// Interlock is the default type. The file writer saves Interlock configurations in
			// this full form and reduces any other type to shared data only. The lists and
			// ControlData start non-null, so lookups and shared-data updates work on a new
			// instance.
			ControlType = ControlTypeEnum.Interlock;
			ControlList = new List<SoltaRio.Data.ClsControlData>();
			ControlData = new SoltaRio.Data.ClsControlData();
		}

		/// <summary>
		/// 接点出力情報リストの検索
		/// </summary>
		/// <param name="terminalOID">
		/// ターミナルOID
		/// </param>
		/// <returns>
		/// 接点出力情報リスト
		/// </returns>
		public SoltaRio.Data.ClsControlData FindContactOutputList( int terminalOID )
		{
			// Returns the first entry whose OID equals terminalOID, or null when none does; the
			// result is a single ClsControlData, not a list.
			return ControlList.FirstOrDefault( x => x.OID == terminalOID );
		}

		/// <summary>
		/// 接点出力情報の検索
		/// </summary>
		/// <param name="terminalOID">
		/// ターミナルOID
		/// </param>
		/// <param name="outputID">
		/// 出力ＩＤ
		/// </param>
		/// <returns>
		/// 接点出力情報
		/// </returns>
		public SoltaRio.Data.ClsContactOutputData FindContactOutput( int terminalOID, int outputID )
		{
			// The result is null either when the terminal has no entry or when its entry holds no
			// contact output with the given OutputID.
			SoltaRio.Data.ClsControlData controlData = FindContactOutputList( terminalOID );
			if ( controlData == null )
			{
				return null;
			}

			return
				controlData.ContactOutputList.FirstOrDefault( x => x.OutputID == outputID );
		}

		/// <summary>
		/// アナログ出力情報検索
		/// </summary>
		/// <param name="terminalOID">
		/// ターミナルオブジェクトＩＤ
		/// </param>
		/// <returns>
		/// アナログ出力情報
		/// </returns>
		public SoltaRio.Data.ClsAnalogOutputData FindAnalogOutput( int terminalOID )
		{
			// Repeats the FindContactOutputList lookup; a null result means either no entry or an
			// entry without analog data.
			SoltaRio.Data.ClsControlData controlData = ControlList.FirstOrDefault( x => x.OID == terminalOID );
			if ( controlData == null )
			{
				return null;
			}

			return controlData.AnalogOutputData;
		}

		/// <summary>
		/// 接点出力情報の変更
		/// </summary>
		/// <param name="terminalOID">
		/// ターミナルオブジェクトＩＤ
		/// </param>
		/// <param name="contactOutputData">
		/// 接点出力情報
		/// </param>
		public void UpdateContactOutput( int terminalOID, SoltaRio.Data.ClsContactOutputData contactOutputData )
		{
			// Update works as delete then add. DeleteContactOutput returns null when the terminal
			// had no entry, or when the removal left the entry empty and dropped it; in both cases
			// a new entry is built below. Example: terminal 5 holds only output 3 and no analog
			// data, so updating output 3 removes the entry and then recreates it with the new
			// output 3.
			SoltaRio.Data.ClsControlData controlData = DeleteContactOutput( terminalOID, contactOutputData.OutputID );

			// 指定した出力詳細の削除失敗時は、指定した出力詳細を新規追加する
			if ( controlData == null )
			{
				controlData = new SoltaRio.Data.ClsControlData();
				controlData.OID = terminalOID;
				controlData.ContactOutputList.Add( contactOutputData );
				ControlList.Add( controlData );
			}
			else
			{
				controlData.ContactOutputList.Add( contactOutputData );
			}

			// Changing any output discards this entry's compressor-count and daily-pattern lists
			// and the shared ControlData, so those settings must be entered again afterwards.
			controlData.CompDataList = null;
			controlData.DailyPatternDataList = null;

			ControlData = null;
			
			// プログラムで保持している可変データにも反映させる
			SoltaRio.Data.ClsConfigData tarminalData = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(terminalOID);
			// When the terminal exists in the terminal configuration, its output with this
			// OutputID is replaced by the same object that was added to ControlList; a terminal
			// not found there is skipped.
			if (tarminalData != null)
			{
				tarminalData.ContactOutputList.RemoveAll(x => x.OutputID == contactOutputData.OutputID);
				tarminalData.ContactOutputList.Add(contactOutputData);
			}
		}

		/// <summary>
		/// 接点出力情報の削除
		/// </summary>
		/// <param name="terminalOID">
		/// ターミナルオブジェクトＩＤ
		/// </param>
		/// <param name="outputID">
		/// 出力ＩＤ
		/// </param>
		/// <returns>
		/// 制御詳細
		/// </returns>
		public SoltaRio.Data.ClsControlData DeleteContactOutput( int terminalOID, int outputID )
		{
			// Returns the remaining entry, or null when the terminal had no entry or the entry
			// became empty and was removed. The compressor-count and daily-pattern lists and
			// ControlData are cleared even when no output with this OutputID exists.
			SoltaRio.Data.ClsControlData controlData = ControlList.FirstOrDefault( x => x.OID == terminalOID );
			if ( controlData != null )
			{
				controlData.CompDataList = null;
				controlData.DailyPatternDataList = null;

				ControlData = null;

				// 削除したい接点出力がリスト上で見つかった場合のみ削除する
				controlData.ContactOutputList.RemoveAll( x => x.OutputID == outputID );

				// プログラムで保持している可変データにも反映させる
				SoltaRio.Data.ClsConfigData tarminalData = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(terminalOID);
				if (tarminalData != null) 
				{
					tarminalData.ContactOutputList.RemoveAll(x => x.OutputID == outputID);
				}

				// アナログ出力情報、接点出力情報が共にデータがないならリスト上から詳細情報を削除する
				if ( controlData.AnalogOutputData == null && controlData.ContactOutputList.Count() == 0 )
				{
					// RemoveAll drops every entry with this OID, not only the one found. The
					// terminal configuration also loses its analog data and contact outputs, so
					// both views end up empty.
					ControlList.RemoveAll( x => x.OID == controlData.OID );
					if (tarminalData != null)
					{
						tarminalData.AnalogOutputData = null;
						tarminalData.ContactOutputList.Clear();
					}
					controlData = null;
				}
			}

			return controlData;
		}

		/// <summary>
		/// 接点出力情報の検索
		/// </summary>
		/// <param name="terminalOID">
		/// ターミナルオブジェクトＩＤ
		/// </param>
		/// <param name="outputID">
		/// 出力ＩＤ
		/// </param>
		/// <returns>
		/// 接点出力情報
		/// </returns>
		public SoltaRio.Data.ClsContactOutputData SearchContactOutput( int terminalOID, int outputID )
		{
			SoltaRio.Data.ClsControlData controlData = ControlList.FirstOrDefault( x => x.OID == terminalOID );
			if ( controlData == null )
			{
				return null;
			}

			return controlData.ContactOutputList.Find( x => x.OutputID == outputID );
		}

		/// <summary>
		/// アナログ出力情報の変更
		/// </summary>
		/// <param name="terminalOID">
		/// ターミナルオブジェクトＩＤ
		/// </param>
		/// <param name="analogData">
		/// アナログ出力情報
		/// </param>
		public void UpdateAnalogOutput( int terminalOID, SoltaRio.Data.ClsAnalogOutputData analogData )
		{
			// Creates the entry when the terminal has none and otherwise overwrites its analog
			// data; the same object is then set on the terminal configuration.
			SoltaRio.Data.ClsControlData controlData = ControlList.FirstOrDefault( x => x.OID == terminalOID );
			if ( controlData == null )
			{
				controlData = new SoltaRio.Data.ClsControlData();
				controlData.OID = terminalOID;
				controlData.AnalogOutputData = analogData;
				ControlList.Add( controlData );
			}
			else
			{
				controlData.AnalogOutputData = analogData;
			}

			controlData.CompDataList = null;
			controlData.DailyPatternDataList = null;

			ControlData = null;

			SoltaRio.Data.ClsConfigData terminalData = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(terminalOID);
			if (terminalData != null)
			{
				terminalData.AnalogOutputData = analogData;
			}
		}

		/// <summary>
		/// アナログ出力情報の削除
		/// </summary>
		/// <param name="terminalOID">
		/// ターミナルオブジェクトＩＤ
		/// </param>
		/// <returns>
		/// 制御詳細
		/// </returns>
		public SoltaRio.Data.ClsControlData DeleteAnalogOutput( int terminalOID )
		{
			// Clears the analog data. If the entry then has no contact outputs, it is removed from
			// ControlList and the terminal configuration's outputs are cleared. Returns the
			// remaining entry, or null when there was none or it was removed.
			SoltaRio.Data.ClsControlData controlData = ControlList.FirstOrDefault( x => x.OID == terminalOID );
			if ( controlData != null )
			{
				controlData.AnalogOutputData = null;

				controlData.CompDataList = null;
				controlData.DailyPatternDataList = null;

				ControlData = null;

				SoltaRio.Data.ClsConfigData terminalData = ClsProgram.gFmlManager.TerminalConfig.FindTerminal(terminalOID);
				if (terminalData != null)
				{
					terminalData.AnalogOutputData = null;
				}

				// アナログ出力情報、接点出力情報が共にデータがないならリスト上から詳細情報を削除する
				if ( controlData.ContactOutputList.Count() == 0 )
				{
					ControlList.RemoveAll( x => x.OID == controlData.OID );
					if (terminalData != null)
					{
						terminalData.ContactOutputList.Clear();
					}
					controlData = null;
				}
			}

			return controlData;
		}

		/// <summary>
		/// アナログ出力情報の検索
		/// </summary>
		/// <param name="terminalOID">
		/// ターミナルオブジェクトＩＤ
		/// </param>
		/// <returns>
		/// アナログ出力情報
		/// </returns>
		public SoltaRio.Data.ClsAnalogOutputData SearchAnalogOutput( int terminalOID )
		{
			SoltaRio.Data.ClsControlData controlData = ControlList.FirstOrDefault( x => x.OID == terminalOID );
			if ( controlData == null )
			{
				return null;
			}

			return controlData.AnalogOutputData;
		}

		/// <summary>
		/// 接点出力設定情報をクリア.
		/// </summary>
		/// <param name="ct">
		/// 制御タイプ
		/// </param>
		public void clearContactOutputConfig(ControlTypeEnum ct)
		{
			// 制御種類クリア
			ControlType = ct;

			// 出力情報リストクリア
			ControlList.Clear();

			// 制御情報クリア
			ControlData = new SoltaRio.Data.ClsControlData();
		}

		/// <summary>
		/// 圧縮機台数区分設定情報リスト検索
		/// </summary>
		/// <returns>
		/// 圧縮機台数区分設定情報リスト
		/// </returns>
		public List<SoltaRio.Data.ClsCompNumberData> SearchCompNumberData()
		{
			// Null when ControlData was discarded by a per-terminal change or holds no
			// compressor-count list.
			if ( ControlData == null )
			{
				return null;
			}

			return ControlData.CompDataList;
		}

		/// <summary>
		/// 圧縮機台数区分設定情報リスト更新
		/// </summary>
		/// <param name="compNumberData">
		/// 圧縮機台数区分設定情報リスト
		/// </param>
		public void UpdateCompNumberData( List<SoltaRio.Data.ClsCompNumberData> compNumberData )
		{
			// DeleteCompNumberData empties the current list in place before the new list replaces
			// it, so passing the current CompDataList itself leaves an empty list. ControlData
			// must be non-null here.
			ControlData = DeleteCompNumberData();
			ControlData.CompDataList = compNumberData;
		}

		/// <summary>
		/// 圧縮機台数区分設定情報リスト削除
		/// </summary>
		/// <returns>
		/// 圧縮機制御詳細情報
		/// </returns>
		public SoltaRio.Data.ClsControlData DeleteCompNumberData()
		{
			// A null list stays null, and only a non-empty list is cleared; the same ControlData
			// object is returned.
			if ( ControlData.CompDataList != null && ControlData.CompDataList.Count() > 0 )
			{
				ControlData.CompDataList.Clear();
			}

			return ControlData;
		}

		/// <summary>
		/// 圧縮機設定情報検索
		/// </summary>
		/// <returns>
		/// 圧縮機設定情報
		/// </returns>
		public SoltaRio.Data.ClsCompData SearchCompData()
		{
			if ( ControlData == null )
			{
				return null;
			}

			return ControlData.CompData;
		}

		/// <summary>
		/// 圧縮機設定情報更新
		/// </summary>
		/// <param name="compData">
		/// 圧縮機設定情報
		/// </param>
		public void UpdateCompData( SoltaRio.Data.ClsCompData compData )
		{
			// Needs a non-null ControlData; the given object is stored by reference.
			ControlData.CompData = compData;
		}

		/// <summary>
		/// 圧縮機設定情報削除
		/// </summary>
		/// <returns>
		/// 制御詳細
		/// </returns>
		public SoltaRio.Data.ClsControlData DeleteCompData()
		{
			if ( ControlData.CompData != null )
			{
				ControlData.CompData = null;
			}

			return ControlData;
		}

		/// <summary>
		/// 日別パターン情報検索
		/// </summary>
		/// <param name="iNo">
		/// 日別パターン情報リストを操作する対象のインデックス
		/// </param>
		/// <returns>
		/// 日別パターン情報
		/// </returns>
		public SoltaRio.Data.ClsDailyPatternData SearchDailyPatternData( int iNo )
		{
			// Matches on the pattern's No value, not on its position; DailyPatternDataList must be
			// non-null whenever ControlData is.
			if ( ControlData == null )
			{
				return null;
			}

			return ControlData.DailyPatternDataList.FirstOrDefault( x => x.No == iNo );
		}

		/// <summary>
		/// 接点出力リスト更新
		/// </summary>
		/// <param name="contact">
		/// 接点出力リスト.
		/// </param>
		/// <param name="oid">
		/// ターミナルＯＩＤ.
		/// </param>
		public void updateContactOutputName( SoltaRio.Data.ClsContactOutput contact, int oid)
		{
			// For Schedule configurations, walks every daily pattern, finds the terminal with this
			// OID and renames its first contact output whose OutputID matches. For other control
			// types the walk changes nothing.
			ControlData.DailyPatternDataList.ForEach( x => {
				if ((ControlType == ControlTypeEnum.Schedule) && (x.TerminalList != null))
				{
					SoltaRio.Data.ClsDailyPatternTerminalData val = x.TerminalList.FirstOrDefault(c => c.OID == oid);
					if ((val != null) && (val.ContactOutputList != null))
					{
						SoltaRio.Data.ClsContactOutput item = val.ContactOutputList.FirstOrDefault(col => col.OutputID == contact.OutputID);
						if (item != null)
						{
							item.Name = contact.Name;
						}
					}
				}
			} );
		}

		/// <summary>
		/// 接点出力リスト収集
		/// </summary>
		/// <param name="oid">
		/// ターミナルＯＩＤ.
		/// </param>
		/// <returns>
		/// 接点出力リスト.
		/// </returns>
		public List<SoltaRio.Data.ClsContactOutput> collectContactOutputName(int oid)
		{
			List<SoltaRio.Data.ClsContactOutput> result = new List<SoltaRio.Data.ClsContactOutput>();

			// For Schedule configurations, collects each non-null contact output with a non-blank
			// name under this terminal, across all patterns. An output found in several patterns
			// is added once per pattern, and the stored objects themselves are returned.
			ControlData.DailyPatternDataList.ForEach(x => {
				if ((ControlType == ControlTypeEnum.Schedule) && (x.TerminalList != null))
				{
					SoltaRio.Data.ClsDailyPatternTerminalData val = x.TerminalList.FirstOrDefault(c => c.OID == oid);
					if ((val != null) && (val.ContactOutputList != null))
					{
						val.ContactOutputList.ForEach(t =>
						{
							if ((t != null) && (!string.IsNullOrWhiteSpace(t.Name)))
							{
								result.Add(t);
							}
						});
					}
				}
			});

			return result;
		}

		/// <summary>
		/// 日別パターン情報更新
		/// </summary>
		/// <param name="dailyPatternData">
		/// 日別パターン情報
		/// </param>
		public void UpdateDailyPatternData( SoltaRio.Data.ClsDailyPatternData dailyPatternData )
		{
			// Replaces the pattern with the same No, then keeps the list sorted by No. Example:
			// with Nos 1 and 3 present, updating No 2 gives 1, 2, 3, while updating No 3 replaces
			// the old No 3.
			ControlData = DeleteDailyPatternData( dailyPatternData.No );

			if ( ControlData != null )
			{
				// In Schedule mode the compressor-count list is dropped and the incoming pattern
				// keeps no control times.
				if ( ControlType == ControlTypeEnum.Schedule )
				{
					ControlData.CompDataList = null;
					dailyPatternData.ControlTimeList = null;
				}

				ControlData.DailyPatternDataList.Add( dailyPatternData );
				// dailyPatternDataListを日別パターン情報のNo順に並び替える
				ControlData.DailyPatternDataList.Sort( delegate ( SoltaRio.Data.ClsDailyPatternData x, SoltaRio.Data.ClsDailyPatternData y ) { return x.No.CompareTo( y.No ); } );
			}
		}

		/// <summary>
		/// 日別パターン情報削除
		/// </summary>
		/// <param name="iNo">
		/// 日別パターン情報リストを操作する対象のインデックス
		/// </param>
		/// <returns>
		/// 制御詳細
		/// </returns>
		public SoltaRio.Data.ClsControlData DeleteDailyPatternData( int iNo )
		{
			if ( ControlData.DailyPatternDataList != null && ControlData.DailyPatternDataList.Count() > 0 )
			{
				// Removes every pattern with this No, then strips from each remaining pattern the
				// part the current type does not use: TerminalList for Compressor and
				// ControlTimeList for Schedule. An empty or null list skips both steps.
				ControlData.DailyPatternDataList.RemoveAll( x => x.No == iNo );
				ControlData.DailyPatternDataList.ForEach( x => {
					if ( ControlType == ControlTypeEnum.Compressor )
					{
						x.TerminalList = null;
					}
					else if ( ControlType == ControlTypeEnum.Schedule )
					{
						x.ControlTimeList = null;
					}
				} );
			}

			return ControlData;
		}

		/// <summary>
		/// カレンダ制御情報検索
		/// </summary>
		/// <returns>
		/// カレンダ制御情報
		/// </returns>
		public SoltaRio.Data.ClsCalendarData SearchCalendarData()
		{
			// The calendar methods require ControlData to be non-null.
			return ControlData.CalendarData;
		}

		/// <summary>
		/// カレンダ制御情報更新
		/// </summary>
		/// <param name="calendarData">
		/// カレンダ制御情報
		/// </param>
		public void UpdateCalendarData( SoltaRio.Data.ClsCalendarData calendarData )
		{
			ControlData.CalendarData = calendarData;
		}

		/// <summary>
		/// カレンダ制御情報削除
		/// </summary>
		/// <returns>
		/// 制御詳細
		/// </returns>
		public SoltaRio.Data.ClsControlData DeleteCalendarData()
		{
			if ( ControlData.CalendarData != null )
			{
				ControlData.CalendarData = null;
			}

			return ControlData;
		}
	}
}

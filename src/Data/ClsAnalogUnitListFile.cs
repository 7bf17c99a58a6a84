/*
 * Loads a UTF-8 text file as a list of trimmed, non-blank lines, dropping each line whose first
 * character equals the configured comment marker.
 */
using System;

using System.IO;
using System.Text;
using System.Collections.Generic;

namespace SoltaRio.Data
{
	/// <summary>
	/// アナログ使用可能ユニット一覧ファイル
	/// </summary>
	public class ClsAnalogUnitListFile
	{
		#region Publicメソッド

		/// <summary>
		/// アナログ使用可能ユニット一覧ファイルを読み込む
		/// </summary>
		/// <param name="filePath">ファイルパス</param>
		/// <returns>アナログ使用可能ユニット一覧ファイルの内容</returns>
		public List<string> Read( string filePath)
		{
			List<string> list = new List<string>();
			// A null or empty path yields an empty list without touching the file system.
			if (string.IsNullOrEmpty(filePath))
			{
				return list;
			}
			try
			{
				Encoding utf8Enc = new UTF8Encoding(false);
				using (StreamReader sr = new StreamReader(filePath, utf8Enc))
				{
					string line;
					while (sr.Peek() >= 0)
					{
						// Peek returning a non-negative value means data remains, so ReadLine
						// yields a string here rather than null.
						line = sr.ReadLine().Trim();
						if ((line.Length) == 0 || (line.Substring(0, 1).Equals(ClsConfig.ClsAnalogUnitListFile.C_COMMENT)))
						{
							continue;
						}
						list.Add(line);
					}
				}
			}
			catch
			{
				// An error is only logged, and the lines gathered before it are still returned, so
				// the list may be partial.
				Console.WriteLine("ファイル読込エラー[ClsAnalogUnitListFile.Read()]");
			}
			return list;
		}

		#endregion
	}
}

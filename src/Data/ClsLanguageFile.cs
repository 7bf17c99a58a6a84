/*
 * Reads and writes a one-line UTF-8 text file without a byte order mark; Write replaces the whole
 * file.
 */
using System;

using System.IO;
using System.Text;

namespace SoltaRio.Data
{
	/// <summary>
	/// 言語ファイル
	/// </summary>
	public class ClsLanguageFile
	{
		#region Publicメソッド

		/// <summary>
		/// 言語ファイルを読み込む
		/// </summary>
		/// <param name="filePath">ファイルパス</param>
		/// <returns>言語ファイルの内容</returns>
		public String Read(string filePath)
		{
			String ret = String.Empty;
			// FileShare.ReadWrite lets the read succeed while another handle holds the file open
			// for writing; a missing file throws.
			using (System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
			{
				//BOM無しのUTF-8
				Encoding enc = new UTF8Encoding(false);
				using (System.IO.StreamReader sr = new System.IO.StreamReader(fs, enc))
				{
					// Only the first line is returned, and an empty file gives null rather than
					// the initial empty string.
					ret = sr.ReadLine();
				}
			}
			return ret;
		}

		/// <summary>
		/// 言語ファイルに書き込む
		/// </summary>
		/// <param name="filePath">ファイルパス</param>
		/// <param name="language">書き込む言語ファイルの内容</param>
		public void Write(string filePath, string language)
		{
			//BOM無しのUTF-8
			Encoding enc = new UTF8Encoding(false);
			using (StreamWriter sw = new StreamWriter(filePath, false, enc))
			{
				// 1行追加
				sw.WriteLine(language);
			}
		}

		#endregion
	}
}

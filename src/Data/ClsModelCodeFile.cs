/*
 * Loads a tab-separated code table into a dictionary keyed by hexadecimal code, with the second
 * field as the text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace SoltaRio.Data
{
    public class ClsModelCodeFile
    {
        private static char C_DELIMITER = '\t';
        private static int C_COLUMNS = 2;

        public Dictionary<int, string> Read(string filePath)
        {
            var codeDict = new Dictionary<int, string>();

            try
            {
                Encoding utf8N = new UTF8Encoding(false); // BOMなし
                foreach (string line in File.ReadAllLines(filePath, utf8N))
                {
                    string[] columnData = line.Split(C_DELIMITER);
                    string[] splitData = null;
                    // Empty fields are removed, so leading or repeated tabs don't shift the
                    // columns. For example, a line of tab, 1A, two tabs, Name yields key 26 and
                    // value Name.
                    splitData = Array.FindAll(columnData, (string column) => !string.IsNullOrEmpty(column));
                    // Lines with fewer than two non-empty fields are skipped, and fields after the
                    // second are ignored.
                    if (splitData.Length < C_COLUMNS)
                    {
                        continue;
                    }

                    int key = 0;
                    try
                    {
                        key = Convert.ToInt32(splitData[0], 16);
                    }
                    catch
                    {
                        // A first field that is not valid hex skips the line.
                        continue;
                    }

                    if (codeDict.ContainsKey(key))
                    {
                        // On duplicate keys, the first line wins.
                        continue;
                    }

                    codeDict.Add(key, splitData[1]);
                }
            }
            catch(Exception exe)
            {
                // Any file error shows ID021805 and returns null instead of a partial dictionary,
                // so callers must check for null.
                ClsAppMessage.ShowError(Resource.Application.ID021805,exe);
                codeDict = null;
            }

            return codeDict;
        }
    }
}

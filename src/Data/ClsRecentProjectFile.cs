/*
 * Stores the recent-project list as a text file with one project directory path per line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace SoltaRio.Data
{
    public class ClsRecentProjectFile
    {
        public List<ClsRecentProjectData> Read(string filePath)
        {
            var dataList = new List<ClsRecentProjectData>();

            Encoding utf8N = new UTF8Encoding(false); // BOMなし
            foreach (string line in File.ReadAllLines(filePath, utf8N))
            {
                // Lines are trimmed and blank ones skipped, so each remaining line becomes one
                // entry in file order.
                var data = line.Trim();
                if (string.IsNullOrEmpty(data))
                {
                    continue;
                }

                var itemData = new ClsRecentProjectData();
                itemData.ProjectDirPath = data;
                dataList.Add(itemData);
            }
            
            return dataList;
        }

        /// <summary>
        /// Append=false rewrites the whole file on every call.
        /// </summary>
        public void Write(string filePath, List<ClsRecentProjectData> dataList)
        {
            Encoding utf8N = new UTF8Encoding(false); // BOMなし
            using (StreamWriter outfile = new StreamWriter(filePath, false, utf8N))
            {
                foreach (var data in dataList)
                {
                    // Null entries and entries with an empty path are written as blank lines,
                    // which Read later drops.
                    outfile.WriteLine(ToRecentProjectLine(data));
                }
            }
        }

        private string ToRecentProjectLine(ClsRecentProjectData data)
        {
            if (data == null || string.IsNullOrEmpty(data.ProjectDirPath))
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}", data.ProjectDirPath);
            return sb.ToString();
        }
    }

}

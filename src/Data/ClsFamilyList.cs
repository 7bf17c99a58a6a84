/*
 * Reads and writes the family list file, one family per line as id, tab, name, in UTF-8 without a
 * byte order mark. Read skips lines it cannot use and returns whatever it collected. Write sorts
 * the given list by Id in place and then overwrites the file.
 */
namespace SoltaRio.Data
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using SoltaRio.Util;

    public class ClsFamilyList
    {
        private static char C_DELIMITER = '\t';
        private static int C_COLUMNS = 2;

        public List<ClsFamilyData> Read(string filePath)
        {
            List<ClsFamilyData> dataList = new List<ClsFamilyData>();
            try
            {
                Encoding encoding = new UTF8Encoding(false);
                foreach(string line in File.ReadAllLines(filePath, encoding))
                {
                    string[] columns = line.Split(C_DELIMITER);
                    string[] fields = null;
                    // Empty columns are dropped, so a leading tab or doubled tabs still leave the
                    // id and name as the first two fields. Any later fields are ignored.
                    fields = Array.FindAll(columns, (column) => !string.IsNullOrEmpty(column));
                    if(fields.Length < C_COLUMNS)
                    {
                        continue;
                    }

                    int id = 0;
                    // A line is skipped when its id is not an integer, when
                    // ClsConfig.IsAvailableFamilyCount rejects it, or when an earlier line already
                    // used it, so the first line with a given id wins.
                    if(!int.TryParse(fields[0], out id) ||
                       !ClsConfig.IsAvailableFamilyCount(id) ||
                       dataList.FindIndex((d) => d.Id == id) >= 0)
                    {
                        continue;
                    }

                    ClsFamilyData data = new ClsFamilyData();
                    data.Id = id;
                    data.Name = fields[1];
                    dataList.Add(data);
                }
            }
            catch(Exception)
            {
            }
            // Any exception, such as a missing or unreadable file, is swallowed here, so callers
            // get an empty or partial list instead of an error.
            return dataList;
        }

        public void Write(string filePath, List<ClsFamilyData> dataList)
        {
            if(string.IsNullOrEmpty(filePath) ||
               dataList == null)
            {
                throw new ArgumentNullException();
            }

            // This sorts the caller's list itself, so after a write the in-memory list has the
            // same ascending Id order as the file.
            dataList.Sort((a, b) => a.Id - b.Id);
            Encoding encoding = new UTF8Encoding(false);
            // Passing false for append makes the writer replace any existing file.
            using(StreamWriter sw = new StreamWriter(filePath, false, encoding))
            {
                foreach(var data in dataList)
                {
                    sw.WriteLine(this.ToFamilyLine(data));
                }
            }
        }

        private string ToFamilyLine(ClsFamilyData data)
        {
            if(data == null)
            {
                return string.Empty;
            }

            return data.Id + C_DELIMITER.ToString() + data.Name;
        }
    }
}

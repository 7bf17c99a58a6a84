/*
 * Reads the tab-separated model list into ClsModelData rows, treating a malformed row or an empty
 * file as an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic.FileIO;
using System.IO;

namespace SoltaRio.Data
{
    public class ClsModelFile
    {
        private static string C_DELIMITER = "\t";
        private static int C_COLUMNS = 2;

        public List<ClsModelData> Read(string filePath)
        {
            List<ClsModelData> modelList = new List<ClsModelData>();

            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                Encoding utf8N = new UTF8Encoding(false); // BOMなし
                using (TextFieldParser tfp = new TextFieldParser(filePath, utf8N))
                {
                    tfp.SetDelimiters(C_DELIMITER);
                    // Spaces around fields are kept and become part of Model and Code.
                    tfp.TrimWhiteSpace = false;

                    while (!tfp.EndOfData)
                    {
                        string[] columnData = tfp.ReadFields();
                        // Each row needs at least two fields, and the first two must be non-empty.
                        // Otherwise a message-less Exception ends the whole read; extra fields are
                        // ignored.
                        if (columnData.Length < C_COLUMNS)
                        {
                            throw new Exception();
                        }

                        var mData = new ClsModelData();
                        int index = 0;
                        if (string.IsNullOrEmpty(columnData[index]))
                        {
                            throw new Exception();
                        }
                        mData.Model = columnData[index++];

                        if (string.IsNullOrEmpty(columnData[index]))
                        {
                            throw new Exception();
                        }
                        mData.Code = columnData[index++];

                        modelList.Add(mData);
                    }
                }
            }

            if(modelList.Count() ==0)
            {
                // A file with no data rows also throws, so a successful result always holds at
                // least one entry.
                throw new Exception();
            }

            return modelList;
        }
    }
}

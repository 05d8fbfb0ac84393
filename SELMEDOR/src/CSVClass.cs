using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SELMEDOR
{
    public class CSVClass
    {
        /// <summary>
        /// 写CSV文件，每个数组一行，逗号分隔，已有文件被覆盖
        /// </summary>
        /// <param name="filePathName">文件路径和名称</param>
        /// <param name="ls">行数据，空项写为空</param>
        public static void WriteCSV(string filePathName, List<string[]> ls)
        {
            // Same encoding as OptTxtFileClass; errors reach the caller.
            using (StreamWriter fileWriter = new StreamWriter(filePathName, false, Encoding.Default))
            {
                foreach (string[] strArr in ls)
                {
                    fileWriter.WriteLine(String.Join(",", strArr));
                }
                fileWriter.Flush();
            }
        }
    }
}

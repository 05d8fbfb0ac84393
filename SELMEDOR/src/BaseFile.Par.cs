/*
 * Reads and writes a text file line by line in the platform's default encoding. The path given to
 * the constructor is shared by ReadParFromFile and the one-argument WriteParToFile. The other
 * write overload takes its own path instead. Reading reports errors only to the console and
 * returns what it collected, while writing returns false on any exception.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace SELMEDOR
{
    public class OptTxtFileClass
    {
        /// <summary>
        /// Relative default path, resolved against the process's current working directory.
        /// </summary>
        private string strFile = "E2rom.h";
        public OptTxtFileClass()
        {     
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strFile">文件路径和名称,格式如:c:\\test.txt</param>
        public OptTxtFileClass(string strFile)
        {
            this.strFile = strFile;
        }

        /// <summary>
        /// 读文本文件
        /// </summary>
        /// <returns>string列表类型数据</returns>
        public List<string> ReadParFromFile()
        {
            // Created before the try, so a failed read still returns the lines read so far, or an
            // empty list.
            List<string> strLst = new List<string>();
            try
            {
                StreamReader sr = new StreamReader(strFile, Encoding.Default);
                String line;
                // ReadLine strips line terminators and returns null at end of file, so an empty
                // file gives an empty list.
                while ((line = sr.ReadLine()) != null)
                {
                    strLst.Add(line.ToString());
                }
                sr.Close();
            }
            catch (System.Exception e)
            {
                // A caller cannot tell a failed read from an empty file.
                System.Console.WriteLine("GetFileInfor 异常:" + e.Message); 
            }
            return strLst;
        }

        
        /// <summary>
        /// 写信息来文件
        /// </summary>
        /// <param name="strLst">string列表类型数据</param>
        public bool WriteParToFile(List<string> strLst)
        {
            bool bFlag = false;
            try
            {
                // Passing false truncates an existing file instead of appending, and a missing
                // file is created.
                StreamWriter sw = new StreamWriter(strFile, false,Encoding.Default);
                //写信息到文件中
                foreach (string strTemp in strLst)
                {
                    sw.WriteLine(strTemp);
                }
                sw.Flush();
                sw.Close();
                // Set only after every line is written and the writer is closed, so any exception
                // leaves the result false.
                bFlag = true;
            }
            catch (System.Exception e)
            {

            }
            return bFlag;
        } 
        
        
        /// <summary>
        /// 写信息来文件
        /// </summary>
        /// <param name="strLst">string列表类型数据</param>
        public bool WriteParToFile(List<string> strLst,string filepath)
        {
            bool bFlag = false;
            try
            {
                // Creates an empty file first if none exists, and the writer below then overwrites
                // it.
                if(!File.Exists(filepath))
                {
                    FileStream fs = new FileStream(filepath, FileMode.Create, FileAccess.Write);
                    fs.Close();
                }

                // Uses filepath rather than strFile, so the constructor's path plays no part in
                // this overload.
                StreamWriter sw = new StreamWriter(filepath, false, Encoding.Default);
                //写信息到文件中
                foreach (string strTemp in strLst)
                {
                    sw.WriteLine(strTemp);
                }
                sw.Flush();
                sw.Close();
                bFlag = true;
            }
            catch (System.Exception e)
            {

            }
            return bFlag;
        }

    }
}

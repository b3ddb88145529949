/*
 * Wraps a StreamReader over a text file read in the system default encoding. The constructor reads
 * the file once to count its lines into linesCount, then reopens it, so ReadLine and ReadAll share
 * one reader and each call continues where the last stopped. On any exception, sFileName becomes
 * empty and linesCount 0; if no reader was opened, both read methods return an empty string.
 */
using System;
using System.Text;
using System.IO;

namespace service_Manage
{
    public class MyFile_Read
    {
        private StreamReader sr = null;
        public readonly string sFileName;
        public readonly int linesCount;

        /// <summary>
        /// 打开文件外并读出文件有多少行：LinesCount
        /// </summary>
        /// <param name="strFileName">文件路径及名称//是没有后缀的）</param>
        public MyFile_Read(string strFileName)
        {
            try
            {
                sr = new StreamReader(strFileName, System.Text.Encoding.Default);//以系统默认文本编码方式读取文本文件
                while (sr.ReadLine() != null)//读取到第x行，内容为空时，退出循环
                {
                    linesCount++;
                }
                sr.Close();
                // Closing and reopening resets the position to the first line, since counting
                // consumed the whole first reader.
                sr = new StreamReader(strFileName, System.Text.Encoding.Default);//以系统默认文本编码方式读取文本文件
                sFileName = strFileName;
            }
            catch (Exception e)
            {
                sFileName = "";
                linesCount = 0;

            }
        }

        /// <summary>
        /// 读取一行内容
        /// </summary>
        /// <returns>返回读取到的一行内容</returns>
        public string ReadLine()
        {
            if (sr != null)
            {
                // At end of file this is null, unlike the empty string returned when no reader
                // exists.
                string strLine = sr.ReadLine();

                return strLine;
            }
            else
            {
                return "";
            }


        }
        /// <summary>
        /// 读取全部内容
        /// </summary>
        /// <returns>返回读取到的全部内容</returns>
        public string ReadAll()
        {
            if (sr != null)
            {
                // Reads from the current position, so lines already taken by ReadLine are not
                // included.
                string strAll = sr.ReadToEnd();

                return strAll;
            }
            else
            {
                return "";
            }


        }

        /// <summary>
        /// 文件关闭
        /// </summary>
        public void Close()
        {
            if (sr != null)
            {
                sr.Close();
            }
        }

    }
}

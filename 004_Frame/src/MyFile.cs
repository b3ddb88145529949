/*
 * Wraps file streams for three jobs: writing text to a file, appending length-prefixed strings in
 * binary, and reading those strings back. MyFile_Write sends text through a StreamWriter that uses
 * the default encoding. It flushes after every call. The binary writer and reader are a pair:
 * BinaryWriter.Write(string) stores each string with its length in front, and
 * BinaryReader.ReadString reads one such record. Each object keeps its file open until Close is
 * called.
 */
using System;
using System.IO;

namespace Frame
{
    public class MyFile_Write
    {
        StreamWriter sw;

        public readonly string sFileName = "";

        /// <summary>
        /// 付给文件名，追加，不回覆盖以前文件内同
        /// </summary>
        /// <param name="strFileName">文件名</param>
        /// <param name="isAppend">true追加</param>
        public MyFile_Write(string strFileName, bool isAppend)
        {
            // Encoding.Default depends on the platform and runtime, so the same text may be stored
            // as different bytes on another machine.
            sw = new StreamWriter(strFileName, isAppend, System.Text.Encoding.Default);
            // AutoFlush is off, but Write and WriteLine each call Flush themselves, so every call
            // reaches the file before it returns.
            sw.AutoFlush = false;

            sFileName = strFileName;
        }
        /// <summary>
        /// 写入文件一行
        /// </summary>
        public void WriteLine(object obj)
        {
            if (sw != null)
            {
                sw.WriteLine(obj);
                sw.Flush();
            }
        }
        /// <summary>
        /// 写入文件
        /// </summary>
        public void Write(object obj)
        {
            if (sw != null)
            {
                sw.Write(obj);
                sw.Flush();
            }
        }
        public void Close()
        {
            if (sw != null)
            {
                sw.Close();
            }
        }
    }

    public class MyFile_Write_Binary
    {
        BinaryWriter bw;
        public MyFile_Write_Binary(string strFileName)
        {
            // FileMode.Append creates the file if it is missing and starts at its end, so records
            // from earlier runs are kept.
            bw = new BinaryWriter(File.Open(strFileName, FileMode.Append));
        }

        public void Close()
        {
            bw.Close();
        }

        public void WriteLine(string strLine)
        {
            if (bw != null)
            {
                // Writes a length-prefixed string with no newline added, so it is meant to be read
                // back with ReadString.
                bw.Write(strLine);
                bw.Flush();
            }
        }
    }
    public class MyFile_read_Binary
    {
        BinaryReader br;
        string tempStr = "";
        public MyFile_read_Binary(string strFileName)
        {
            br = new BinaryReader(File.Open(strFileName, FileMode.Open));
        }

        /// <summary>
        /// 关闭文件
        /// </summary>
        public void Close()
        {
            br.Close();
        }

        /// <summary>
        /// 读取一行字符
        /// </summary>
        public string ReadLine()
        {
            try
            {
                // Any failure, including reaching the end of the stream, returns an empty string,
                // so callers cannot tell the end of the file from an empty record.
                tempStr = br.ReadString();
            }
            catch (Exception)
            {
                tempStr = "";
            }
            return tempStr;
        }
        /// <summary>
        /// 读取全部内容
        /// </summary>
        public string ReadAll()
        {
            tempStr = "";
            try
            {
                // Keeps reading until ReadString throws, usually at the end of the file. It starts
                // from wherever earlier ReadLine calls stopped. Records are joined with no
                // separator, so "ab" then "c" comes back as "abc".
                while (true)
                {
                    tempStr += br.ReadString();
                }
            }
            catch (Exception)
            {
            }
            return tempStr;
        }
    }
}

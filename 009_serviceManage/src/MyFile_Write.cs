/*
 * Wraps a StreamWriter that writes text in the system default encoding, appending to the file or
 * overwriting it as isAppend chooses. AutoFlush is off, but WriteLine and Write flush after every
 * call, so each write reaches the file at once. If the writer can't be created, sFileName is empty
 * and the write methods do nothing.
 */
using System;
using System.Text;
using System.IO;

namespace service_Manage
{
    public class MyFile_Write
    {
        private StreamWriter sw = null;
        public readonly string sFileName;
        /// <summary>
        /// 打开文件，初始化写入文件对象
        /// </summary>
        /// <param name="strFileName">文件路径，名，（后缀名没有的）</param>
        /// <param name="isAppend">是否使用追加方式</param>
        public MyFile_Write(string strFileName, bool isAppend)
        {
            try
            {
                sw = new StreamWriter(strFileName, isAppend, Encoding.Default);
                sw.AutoFlush = false;
                sFileName = strFileName;
            }
            catch (Exception)
            {
                sFileName = "";
            }

        }
        /// <summary>
        /// 把内容写到文件里，并换行
        /// </summary>
        /// <param name="obj">要写入的任何类型的对象</param>
        public void WriteLine(Object obj)
        {
            if (sw != null)
            {
                sw.WriteLine(obj);
                sw.Flush();
            }

        }
        public void Write(object obj)
        {
            if (sw != null)
            {
                // No line break is added, so consecutive Write calls run together on one line.
                sw.Write(obj);
                sw.Flush();
            }
        }
        /// <summary>
        /// 关闭文件
        /// </summary>
        public void Close()
        {
            if (sw != null)
            {
                sw.Close();
            }
        }
    }
}

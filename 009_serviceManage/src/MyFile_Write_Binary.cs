/*
 * Appends strings to a binary file through BinaryWriter, creating the file if it is absent. Each
 * WriteLine stores a length-prefixed string rather than a text line and flushes at once; after a
 * failed open, every method does nothing.
 */
using System;
using System.IO;
using System.Linq;

namespace service_Manage
{
    public class MyFile_Write_Binary
    {
        private BinaryWriter bw = null;
        public MyFile_Write_Binary(string strFileName)
        {
            try
            {
                bw = new BinaryWriter(File.Open(strFileName, FileMode.Append));
            }
            catch (Exception)
            {
                
            }
            
        }
        public void Close()
        {
            if (bw != null)
            {
                bw.Close();
            }
        }
        public void WriteLine(string strLine)
        {
            if (bw != null)
            {
                bw.Write(strLine);
                bw.Flush();
            }
        }
    }
}

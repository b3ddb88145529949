/*
 * Reads back length-prefixed strings, as BinaryWriter.Write(string) stores them, from an existing
 * file. ReadLine returns the next string, or an empty string at end of file or on any error;
 * ReadAll joins all remaining strings with no separator and stops when reading throws.
 */
using System;
using System.IO;

namespace service_Manage
{
    public class MyFile_read_Binary
    {
        private string tempStr;
        private BinaryReader br = null;
        public MyFile_read_Binary(string strFileName)
        {
            try
            {
                br = new BinaryReader(File.Open(strFileName, FileMode.Open));
            }
            catch (Exception)
            {
                tempStr = "";
            }
        }
        public void Close()
        {
            if (br != null)
            {
                br.Close();
            }
        }

        public string ReadLine()
        {
            try
            {
                // If the open failed, br is null, and the resulting exception is caught below,
                // giving an empty string.
                tempStr = br.ReadString() ;
            }
            catch (Exception)
            {
                tempStr = "";
            }
            return tempStr;
        }

        public string ReadAll()
        {
            tempStr = "";
            try
            {
                while (true)
                {
                    tempStr+= br.ReadString() ;
                }
            }
            catch (Exception)
            {

            }
            return tempStr;
        }

       
    }
}

/*
 * Reads a text file in the system default encoding and counts its lines up front. The constructor
 * reads the whole file once to count lines, then opens a fresh reader so ReadLine and ReadAll
 * start from the beginning.
 */
using System.Runtime.CompilerServices;

using System.IO;
using System.Windows.Forms;


namespace Frame
{
	public class MyFile_Read
	{
		public  readonly string sFileName;
		public  readonly int    linesCount;

		private StreamReader    sr;

		[MethodImpl(MethodImplOptions.NoInlining)]
        public MyFile_Read(string strFileName)
		{
			sFileName = "";
			sr = new StreamReader(strFileName, System.Text.Encoding.Default);
            linesCount   = 0;
			// The counting pass uses up the first reader, which is why it is closed and replaced
			// below.
			while(sr.ReadLine() != null)
				linesCount++;
			sr.Close();
			sr = new StreamReader(strFileName, System.Text.Encoding.Default);
            sFileName    = strFileName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public string ReadLine()
		{
            if (sr != null)
                return sr.ReadLine();

            return "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public string ReadAll()
		{
			if (sr != null)
				return sr.ReadToEnd();
			else
				return "";
		}

		/// <summary>
		/// Close must be called to release the file held by the second reader.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public void Close()
		{			
			if (sr != null)
				sr.Close();
		}
	}
}

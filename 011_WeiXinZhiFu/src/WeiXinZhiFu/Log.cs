/*
 * Formats log messages and hands them to a delegate that the host supplies. Debug, Info and Error
 * each look up a level label in the string table and pass it with their arguments through
 * WriteMessage to WriteLog. WriteLog joins six parts into one string and invokes write. No output
 * happens until write is assigned.
 */
using System.Linq;
using System.Diagnostics;

namespace WeiXinZhiFu
{
    public class Log
    {
        #region Handlers

        public delegate void Write_Log(string msg);

        /// <summary>
        /// Output sink supplied by the host. While it is null, every log call returns early and
        /// produces no output. Once assigned, it receives the messages from all three levels.
        /// </summary>
        public static Write_Log write;

        #endregion


        public static void Debug(string className, string content)
        {
            WriteMessage(ResolveString(7156), className, content);
        }

        public static void Info(string className, string content)
        {
            WriteMessage(ResolveString(7164), className, content);
        }

        public static void Error(string className, string content)
        {
            WriteMessage(ResolveString(7172), className, content);
        }

        protected static void WriteLog(string type, string className, string content)
        {
            if (write == null)
            {
                return;
            }
            // Fixed table strings fill the even slots and type, className and content fill the odd
            // slots. The six parts are joined in that order, with nothing added between them.
            string[] arr = new string[6];
            arr[0] = (string)ResolveString(7180);
            arr[1] = type;
            arr[2] = (string)ResolveString(7202);
            arr[3] = className;
            arr[4] = (string)ResolveString(7220);
            arr[5] = content;
            string result = (string)ConcatStrings(arr);
            InvokeWriter(write, result);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveString(int e)
        {
            return LocalizedStrings.Table.GetString(e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteMessage(object e, object o, object t)
        {
            WriteLog((string)e, (string)o, (string)t);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object e)
        {
            // string.Concat treats null elements as empty, so a null className or content adds
            // nothing to the result.
            return string.Concat((string[])e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeWriter(object e, object o)
        {
            ((Log.Write_Log)e).Invoke((string)o);
        }
    }
}

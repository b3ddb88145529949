/*
 * Keeps two kinds of log: Write_App appends a timestamped line to a daily System file under
 * global_Set.save_log_Path, and Write_Sql records each SQL text in memory and, unless it is a
 * read, appends it to a daily SQL file. Write_Sql fills three lists in step (text, caller
 * description, time), and each keeps at most the 50 newest entries. StackTraceInf builds the
 * caller description by walking the current call stack. Write_App and Write_Sql catch and discard
 * every exception, so a logging failure does not reach their caller.
 */
using System;
using System.Collections;
using System.Diagnostics;

namespace service_Manage
{
    /// <summary>
    /// 记录操作的类。记录System的Log和数据库的Log
    /// </summary>
    public class SaveLog
    {
        /// <summary>
        /// Holds the last SQL texts passed to Write_Sql, oldest first. A capacity of 51 covers the
        /// moment the 51st item is added, before the oldest one is removed.
        /// </summary>
        public static ArrayList listSql = new ArrayList(51);
        public static ArrayList listStack = new ArrayList(51);
        public static ArrayList listTime = new ArrayList(51);
        /// <summary>
        /// 写入应用Log文件
        /// </summary>
        /// <param name="sMsg">错误本文</param>
        /// <param name="isSystem">Sql聚合格式 true false </param>
        public static void Write_App(string sMsg,bool isSystem)
        {
            try 
            {

                // A blank or whitespace-only message writes nothing. A null message throws here,
                // and the catch swallows it.
                if(sMsg.Trim()=="")
                    return;

                DateTime time = DateTime.Now;
                string year = time.ToString("yyyyMMdd");
                string sTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff");
                MyFile_Write fw;
                // The file name includes the day as yyyyMMdd, so each calendar day gets its own
                // System file.
                fw = new MyFile_Write(global_Set.save_log_Path + "\\System" + year + ".txt", true);
                // The timestamp is put directly before the message, with no separator between
                // them.
                sMsg = sTime + sMsg + "";
                fw.WriteLine(sMsg);
                fw.Close();                

            }
            catch 
            {
            }
        }
        /// <summary>
        /// 把Sql文写入Log文件中
        /// </summary>
        /// <param name="sMsg">本文。如果有后面的参数。这个是WEB_SQL_Service的实际执行SQL命令。</param>
        /// <param name="SqlType">sql语句类型，是查询还是增加还是作废还是修改</param>
        public static void Write_Sql(string sMsg,SqlLogType SqlType)
        {
            try 
            {
                listSql.Add(sMsg);

                //当累积量大于50时，删除最早的一条
                if(listSql.Count>50){
                    // Removing index 0 after the add keeps the count at 50. The 51st add triggers
                    // exactly one removal of the oldest entry.
                    listSql.RemoveAt(0);
                }

                string title = "";
                if(SqlType==SqlLogType.Error){
                    title = "";
                }
                if(SqlType==SqlLogType.OK_Edit){
                    title = "Sql Write-end from App     ";
                }
                if(SqlType==SqlLogType.OK_Edit_0_Line){
                    title = "Sql Write-end from App     ";
                }
                if(SqlType==SqlLogType.OK_Query){
                    title = "Sql Read-end from App     ";
                }
                // The title depends on SqlType, and Error gives an empty title.
                listStack.Add(title + StackTraceInf());

                //当累积量大于50时，删除最早的一条
                if(listStack.Count>50){
                    listStack.RemoveAt(0);
                }

                listTime.Add(DateTime.Now);

                //当累积量大于50时，删除最早的一条
                if(listTime.Count>50){
                    listTime.RemoveAt(0);
                }

                //查询语句不写文件
                if(SqlType==SqlLogType.OK_Query)
                    return;

                //固定的时间读取
                DateTime time = DateTime.Now;
                // Only Error, OK_Edit and OK_Edit_0_Line get this far. Reads are kept only in the
                // memory lists above.
                string year = time.ToString("yyyyMMdd");
                MyFile_Write fw;
                fw = new MyFile_Write(global_Set.save_log_Path + "\\SQL" + year + ".txt", true);
                string sTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff");

                // The header is the timestamp followed by 80 marker characters: '*' for Error, '-'
                // for OK_Edit and '?' for OK_Edit_0_Line.
                string head = "" + sTime;
                if(SqlType==SqlLogType.Error){
                    head = head + new string('*', 80) + "";
                }
                if(SqlType==SqlLogType.OK_Edit){
                    head = head + new string('-', 80) + "";
                }
                if(SqlType==SqlLogType.OK_Edit_0_Line){
                    head = head + new string('?', 80) + "";
                }

                string[] allLine=new string[5];
                allLine[0]=head;
                allLine[1]="";
                allLine[2]=StackTraceInf();

                //写入实际SQl命令
                allLine[3]=sMsg;
                allLine[4]="";

                // The five parts are joined with no separator and written in one WriteLine call.
                // Parts 1 and 4 are empty.
                fw.WriteLine((string.Concat(allLine)));
                
                fw.Close();   
                            
                
            }
            catch
            {
            }
        }
        /// <summary>
        /// 返回 调用 Write_Sql方法 的方法
        /// </summary>
        /// <returns></returns>
        public static String StackTraceInf()
        {
            string _retString="";
            //取得调用堆栈
            System.Diagnostics.StackTrace _stackTrace = new System.Diagnostics.StackTrace(true);
            // Frame 0 is this method itself, so the walk starts here and moves outward through
            // Write_Sql and its callers.
            System.Diagnostics.StackFrame[] _stackFame = _stackTrace.GetFrames();
            //[0]：当前方法
            for (int _J = 0; _J < _stackFame.Length; _J++)
            {
                System.Diagnostics.StackFrame _frame = _stackFame[_J];
                Type typ = _frame.GetMethod().DeclaringType;
                int n = _frame.GetFileLineNumber();
                string name = _frame.GetMethod().Name;
                // A frame matches when its declaring type's full name contains Log_Controller or
                // WEB_SQL_Service anywhere after the first character. GetFileLineNumber gives 0
                // when no debug symbols are available.
                if (typ.FullName.IndexOf("Log_Controller") > 0 || typ.FullName.IndexOf("WEB_SQL_Service") > 0
                    || typ.FullName.IndexOf("") > 0 || typ.FullName.IndexOf("") > 0 || typ.FullName.IndexOf("") > 0)
                {
                    // Each match is put in front of the text collected so far. As the loop moves
                    // outward, the outermost matching caller ends up first.
                    _retString = string.Concat(new object[]
					{
						typ.FullName,
						"FileLineNumber ",
						n,
						" in Method ",
						name,
						"()",
						_retString
					});
                }
            }
            // Returns an empty string when no frame matches.
            return _retString;

        }
    }

    /// <summary>
    /// Kind of statement Write_Sql logs: a failed one, a write, a write that changed no rows, a read.
    /// </summary>
    public enum SqlLogType
    {
        Error,
        OK_Edit,
        OK_Edit_0_Line,
        OK_Query
    }
}

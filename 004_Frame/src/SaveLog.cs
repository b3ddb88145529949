/*
 * Records application and SQL activity in daily log files under global_Set.save_log_Path,
 * RC2-encrypting each entry through SymmetryCrypt, and reports some SQL errors to a server through
 * DataErrorService. Write_Sql with a log type is the main path: it first records the statement, a
 * caller trace and the time in three parallel in-memory buffers, then writes an encrypted file
 * entry for everything except queries, and finally uploads only Error entries that pass
 * is_需要上传的异常. StackTraceInf builds the caller trace used by both the buffers and the uploads.
 * return_最近执行过sql reads the buffers back, and the debug-message methods keep a separate in-memory
 * text.
 */
using System;
using System.Collections;
using System.Diagnostics;
using  Frame.com.norvovan.www;

namespace Frame
{
public class SaveLog
	{
			

		 			/// <summary>
		 			/// listSql, listStack and listTime are parallel: Write_Sql(string, SqlLogType)
		 			/// adds one item to each and trims each back to 50, so the same index refers to
		 			/// the same call in all three.
		 			/// </summary>
		 			public static ArrayList listSql = new ArrayList(51);
					            	
	 			public static ArrayList listStack = new ArrayList(51);
					            	
	 			public static ArrayList listTime = new ArrayList(51);
					            	
	 			/// <summary>
	 			/// Copied into every uploaded o_Error_Log as the user number; it stays empty until
	 			/// set elsewhere.
	 			/// </summary>
	 			public static string _UserCardNumber = "";
					            	
	 			/// <summary>
	 			/// Grows through Add_DebugMsg and is only emptied by Clear_DebugMsg.
	 			/// </summary>
	 			public static string _debugMsg = "";
					            	

					/// <summary>
				/// 保存App的日志信息
				/// </summary>
				/// <param name="sMsg"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Write_App(string sMsg)
			{
							Write_App(sMsg, false);
			}

         							/// <summary>
				/// 保存App的日志信息
				/// </summary>
				/// <param name="sMsg"></param>
				/// <param name="isSystem"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Write_App(string sMsg, bool isSystem)
			{
			string sDate = DateTime.Now.ToString("yyyyMMdd");
					
			// One App log file per day, named App plus yyyyMMdd, for example App20240105.log.
			MyFile_Write file_s = new MyFile_Write(global_Set.save_log_Path  + @"\App" + sDate + ".log", true);
					
			DateTime dt = DateTime.Now;
                
			string sDateTime = dt.ToString("yyyy-MM-dd");
			if (!isSystem)
			{
			    // The prefix holds only the date, not the time; ten '-' mark an ordinary message
			    // and ten '*' a system one, so "x" becomes the date, then "x----------" and a
			    // newline.
			    sMsg = sDateTime + sMsg + new string('-', 10) + "\n";
               }
			else
			{
			    sMsg = sDateTime + sMsg + new string('*', 10) + "\n";
             }
			       
               
			// The whole line, trailer included, is encrypted before it is written, so the file can
			// only be read after decrypting each entry.
			SymmetryCrypt symm = new SymmetryCrypt(SymmetryCrypt.SymmetryProvEnum.RC2);
			sMsg = symm.EncryptString(sMsg);

			file_s.WriteLine(sMsg);
			file_s.Close();
		}

         				/// <summary>
        /// 保存不上传的日志信息
        /// </summary>
        /// <param name="sMsg"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Write_不发送日志(string sMsg)
			{
			// NoSQL matches no case in Write_Sql's switch, so its buffered trace has no prefix; it
			// is still written to the file but is never uploaded, because only Error is.
			Write_Sql(sMsg, SqlLogType.NoSQL);
        }

        											/// <summary>
				/// 保存SQL执行的日志信息
				/// </summary>
				/// <param name="sMsg"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Write_Sql(string sMsg, SqlLogType SqlType)
			{
			string sDate, sTemp = "", sTempLine;

			// Adding first means even OK_Query calls, which return early, show up in the buffers.
			listSql.Add(sMsg);
			if (listSql.Count > 50) listSql.RemoveAt(0);

				switch (SqlType)
				{
					case SqlLogType.Error:
						sTemp = "异常的SQL：";
						break;
					case SqlLogType.OK_Edit:
						sTemp = "正常的Edit：";
						break;
					case SqlLogType.OK_Edit_0_Line:
						sTemp = "正常的无改变的Edit：";
						break;
					case SqlLogType.OK_Query:
						sTemp = "正常的Query：";
						break;
                }

			listStack.Add(sTemp + StackTraceInf());
			if (listStack.Count > 50) listStack.RemoveAt(0);

			listTime.Add(DateTime.Now);
			if (listTime.Count > 50) listTime.RemoveAt(0);

			// Queries are kept only in memory; every other type goes on to the file.
			if (SqlType == SqlLogType.OK_Query)
				return;

			DateTime dt = DateTime.Now;

			    sDate = dt.ToString("yyyyMMdd");
			MyFile_Write file_s = new MyFile_Write(global_Set.save_log_Path + @"\Sql" + sDate + ".log", true);

			// The header line gets an 80-character separator chosen by type: '*' for Error, '-'
			// for OK_Edit, '?' for OK_Edit_0_Line, and none for other types.
			sTempLine = "模块：" + global_Set.sCurrentWindowName + "  时间：" + DateTime.Now.ToString("yyyy-MM-dd");
			if (SqlType == SqlLogType.Error)
				sTempLine = sTempLine + new string('*', 80) + "\n";
			if (SqlType == SqlLogType.OK_Edit)
				sTempLine = sTempLine + new string('-', 80) + "\n";
			if (SqlType == SqlLogType.OK_Edit_0_Line)
				sTempLine = sTempLine + new string('?', 80) + "\n";

			// Entry layout: header, blank line, caller trace, the message itself, newline; the
			// five parts are joined and encrypted together.
			string[] sArray = new string[5];
			sArray[0] = sTempLine;
			sArray[1] = "\n";
			sArray[2] = StackTraceInf();
			sArray[3] = sMsg;
			sArray[4] = "\n";

			SymmetryCrypt symm = new SymmetryCrypt(SymmetryCrypt.SymmetryProvEnum.RC2);
			string sLog = symm.EncryptString(string.Concat(sArray));

			file_s.WriteLine(sLog);
			file_s.Close();

			// Uploading needs both an Error type and a message that is not on the exclusion list.
			if (SqlType != SqlLogType.Error)
				return;
			if (!is_需要上传的异常(sMsg))
				return;

			o_Error_Log item = new o_Error_Log();
			if (global_Set.isApp)
				item.软件名称 = "App";
			else
				item.软件名称 = "PC" + global_Set.en_版本名称.ToString().Replace("en_", "").Replace("_", "");
			item.软件版本 = global_Set.sSoftVersion;
			item.保存时间 = DateTime.Now;
			item.用户编号 = _UserCardNumber;
			item.日志时间 = DataType.ToDateTime(global_Set.date已处理日期);
			item.模块名称 = global_Set.sCurrentWindowName;
			item.跟踪信息 = StackTraceInf();

			string sErrMsg = sMsg;
			item.sql语句 = "";
			item.异常信息 = "";
			// The message is expected to carry sections such as Error<<...终, Edit<<...终 and
			// Sql<<...终; if both Error and Edit sections appear, the Edit text replaces the Error
			// text.
			if (MyString.isMatch("Error<<(.*)终", sErrMsg))
				item.异常信息 = MyString.Match("Error<<(.*)终", sErrMsg).Replace("<<", "").Replace("终", "");
			if (MyString.isMatch("Edit<<(.*)终", sErrMsg))
				item.异常信息 = MyString.Match("Edit<<(.*)终", sErrMsg).Replace("<<", "").Replace("终", "");
			if (MyString.isMatch("Sql<<(.*)终", sErrMsg))
				item.sql语句 = MyString.Match("Sql<<(.*)终", sErrMsg).Replace("终", "");

			// Marks errors whose trace passes through a type whose name contains Form or frm.
			if (item.跟踪信息.Contains("Form") || item.跟踪信息.Contains("frm"))
				item.异常信息 = "[窗体]" + item.异常信息;

			// Truncation happens after the [窗体] prefix, so the stored text, prefix included, is at
			// most 1999 characters.
			if (item.异常信息.Length > 1999)
				item.异常信息 = item.异常信息.Substring(0, 1999);

			// The App build calls add_ErrorLog, and the PC build calls add_ErrorLogAsync.
			if (global_Set.isApp)
				new DataErrorService().add_ErrorLog(item);
			else
				new DataErrorService().add_ErrorLogAsync(item);
		}        

					/// <summary>
				/// 数据库的错误和常规格式错误拷贝过来的
				/// </summary>
				/// <param name="sMsg"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		 			public static bool is_需要上传的异常(string sMsg)
					            	{
					                // The checks use case-sensitive Contains, so each phrase must
					                // appear exactly as written; the first match returns false,
					                // and a message with none of them returns true.
					                if   (sMsg.Contains("sql syntax") )
					                	return false;// MySQL语法错误
					            	
					                if   (sMsg.Contains("in 'field list'") )
					                	return false;// 找不到字段
					            	
					                if   (sMsg.Contains("Data truncated for column") )
					                	return false;// mysql - ERROR 1265 (01000): Data truncated for column
					            	
					                if   (sMsg.Contains("Column count does not") )
					                	return false;// MySQL - Column count does not match value count
					            	
					                if   (sMsg.Contains("try again") )
					                	return false;// 死锁导致的错误
					            	
					                if   (sMsg.Contains("foreign key constraint fails") )
					                	return false;// 外键约束问题
					            	
					                if   (sMsg.Contains("Column in field list is ambiguous") )
					                	return false;// 列名混淆了，已经为子表和父表模式加上了表名
					            	
					 			return true ;
					            	
					            	}
					            
		                				/// <summary>
				/// 返回最近执行过的sql，sqlCount是多少个sql语句而非行
				/// </summary>
				/// <param name="sqlCount"></param>
				/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string return_最近执行过sql(int sqlCount)
			{
			// Reads the buffers from the newest entry backwards, adding its time, statement and
			// trace to the text; it relies on the three lists staying the same length.
			string str = "";
			int count = 0;
			for (int a = listTime.Count - 1; a > 0; a--)
			{
				DateTime time = (DateTime)listTime[a];
				str += "\n";
				str += time.ToString("yyyy-MM-dd HH:mm:ss");
				str += "\n";
				str += listSql[a].ToString();
				str += "\n";
				str += listStack[a].ToString();
				count++;
				if (count > sqlCount)
					break;
			}

			return str;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Write_Sql(string sMsg)
			{
			// This overload only appends the raw message plus a newline, encrypted, to the same
			// daily Sql file; it does not touch the buffers and never uploads.
			DateTime dt = DateTime.Now;

			string sDate = dt.ToString("yyyyMMdd");
			MyFile_Write file_s = new MyFile_Write(global_Set.save_log_Path+ @"\Sql" + sDate + ".log",
				true);
			SymmetryCrypt symm = new SymmetryCrypt(SymmetryCrypt.SymmetryProvEnum.RC2);

			sMsg = symm.EncryptString(sMsg + "\n");

			file_s.WriteLine(sMsg);
			file_s.Close();
		}  
        		/// <summary>
		/// 找到指定类的调用栈信息
		/// </summary>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string StackTraceInf()
			{
			string srtMsg ="";
			// With true, file line numbers are filled in when symbol files are available;
			// otherwise GetFileLineNumber gives 0.
			StackTrace st = new StackTrace(true);//创建一个StackTrace的实例
			StackFrame[] sfs =st.GetFrames();//得到有关当前堆栈跟踪的信息
			StackFrame sf ;
			int i = 0;
			while (i < sfs.Length)
			{
				sf = sfs[i];

				Type methodClassType = sf.GetMethod().DeclaringType;
				int methodLineNumber = sf.GetFileLineNumber();
				string methodName = sf.GetMethod().Name;

				// Keeps only frames whose declaring type's full name contains one of these
				// fragments past its first character; other frames are dropped.
				if (methodClassType.FullName.IndexOf("System.Runtime") > 0
					|| methodClassType.FullName.IndexOf("SaveLog") > 0
					|| methodClassType.FullName.IndexOf("SqlHelper") > 0
					|| methodClassType.FullName.IndexOf("Query_Base_Operate") > 0
					|| methodClassType.FullName.IndexOf("Form") > 0)
				{
					object[] sArray=new object[7];
					sArray[0] = methodClassType.FullName;
					sArray[1] = "  ";
					sArray[2] = methodLineNumber;
					sArray[3] = "  @";
					sArray[4] = methodName;
					sArray[5] = "|";
					sArray[6] = srtMsg;

					// Each kept frame is placed before the text built so far, and the frames run
					// from the innermost outwards, so the result lists the outermost caller first,
					// in the form "Type  line  @method|".
					srtMsg = string.Concat(sArray);
				}

				i++;
			}
			return srtMsg;
		}

					// 用于找出代码出错时，可以判断错在哪个方法,目前能用线程挂起还不能判断瞬间创建的窗体。
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Add_DebugMsg(string msg)
			{
			string[] sArray = new string[7];
			sArray[0] = _debugMsg;
			// The seconds are padded to two digits after a colon, followed by the first character
			// of the millisecond count; second 5 and millisecond 437 give ":05.4".
			sArray[1] = DateTime.Now.Second.ToString(":0#");
			sArray[2] = ".";
			sArray[3] = DateTime.Now.Millisecond.ToString().Substring(0, 1);
			sArray[4] = "：";
			sArray[5] = msg;
			sArray[6] = "\n";

			_debugMsg = string.Concat(sArray);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Clear_DebugMsg()
			{
			_debugMsg = "";
		}

					/// <summary>
				/// 本地日志的对象上传到服务器
				/// </summary>
				/// <param name="sMsg"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void do_上传需要上传的异常(string sMsg)
			{
			o_Error_Log item = new o_Error_Log();
					// Unlike the upload in Write_Sql, this always reports as the PC build, skips
					// the exclusion filter and writes nothing to a local file.
					item.软件名称 = "PC" + global_Set.en_版本名称.ToString().Replace("en_", "").Replace("_", "");
					item.软件版本 = global_Set.sSoftVersion;
					item.保存时间 = DateTime.Now;
					item.用户编号 = _UserCardNumber;
					item.日志时间 = DataType.ToDateTime(global_Set.date已处理日期);
					item.模块名称 = global_Set.sCurrentWindowName;
					item.跟踪信息 = StackTraceInf();
					item.异常信息 = sMsg;

                var service = new DataErrorService();

            // The same 1999-character limit as in Write_Sql, applied to the raw message.
            if (item.异常信息.Length > 1999)
                item.异常信息 = item.异常信息.Substring(0, 1999);

            service.add_ErrorLogAsync(item);
		}
	}
}

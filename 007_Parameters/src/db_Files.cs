/*
 * Reads and writes rows of the Files table, each holding a file's binary content with its type,
 * name, format, length and remark, keyed by an integer FileID. InsertDb and UpdateDb both go
 * through SaveDb, which picks SQL text from the connection mode, binds typed parameters, opens the
 * shared dbFunction connection, runs the command and closes the connection again. The other
 * methods build SQL strings by hand or through SqlBuilder and pass them to dbFunction.ExecuteSQL
 * or GetDataSet. The GetSQL_ methods return that text without running it.
 */
using System;
using System.Data;
using Frame;
using Frame.Database;

namespace Parameters
{
    /// <summary>
    ///  File Table of Main Database 数据库类
    /// </summary>
    public class db_Files : base_db
    {
        private enum enum_连接方式{SqlClient = 1, Sqlite = 2, OleDb = 3}
        /// <summary>
        /// Shared by every instance; set to OleDb by the static constructor and overwritten at the
        /// start of each SaveDb call.
        /// </summary>
        static enum_连接方式 enum_数据连接;
        static db_Files(){ enum_数据连接=enum_连接方式.OleDb;} //静态构造函数 只会被Ｃ＃ＣｌｒＢｅｔａ３'.ＮＥＴ　Ｆｒａｍｅｗｏｒｋ调用一次
        //保存数据,如果存在,则修改;否则新建记录;
        public bool InsertDb(o_Files obj1){ return SaveDb(obj1, true);}
        public bool UpdateDb(o_Files obj1) { return SaveDb(obj1, false); }
        /// <summary>
        /// Every path returns OleDb, even if the try block throws, so SaveDb always takes its OleDb
        /// branches.
        /// </summary>
        private enum_连接方式 get_连接方式()
        {
            enum_连接方式 o_returnValue = enum_连接方式.OleDb;
            try
            {
                o_returnValue = enum_连接方式.OleDb;
            }
            catch { }
            return o_returnValue;
        }
        /// <summary>
        /// Returns true only when the command affects exactly one row. Any exception during
        /// execution becomes false, and the connection is closed in finally either way.
        /// </summary>
        private bool SaveDb(o_Files obj1, bool isInsert)
        {
            enum_数据连接 = get_连接方式();
            // If 数据 is not a byte array, the as-cast yields null and the next line throws before
            // any connection is opened.
            byte[] content = obj1.数据 as byte[];//图片的二进制内容
            // The length is written back onto the caller's object, so a 2048-byte image leaves
            // obj1.长度 = 2048.
            obj1.长度 = content.Length;
            string str_无F = "INSERT INTO Files (FileID,关联类型,文件名称,文件格式,长度,备注,数据) VALUES(@FileID,@关联类型,@文件名称,@文件格式,@长度,@备注,@数据)";
            switch (enum_数据连接)
            {
                case enum_连接方式.OleDb:
                    str_无F = "Insert into Files(FileID,关联类型,文件名称,文件格式,长度,备注,数据) Values(@FileID,@关联类型,@文件名称,@文件格式,@长度,@备注,@数据)";
                    if (!isInsert)//修改
                    {
                        // The row to change is selected by FileID concatenated into the text as a
                        // number, not through a parameter.
                        str_无F = "Update Files Set Files.FileID=@FileID,Files.关联类型=@关联类型,Files.文件名称=@文件名称,Files.文件格式=@文件格式,Files.长度=@长度,Files.备注=@备注,Files.数据=@数据" +
                                  " Where Files.FileID="  +  obj1.FileID.ToString() +"";
                    }
                    break;
                default:
                    if (!isInsert)//修改
                    {
                        str_无F = "Update Files Set 关联类型=@关联类型,文件名称=@文件名称,文件格式=@文件格式,长度=@长度,备注=@备注,数据=@数据" +
                                  " Where Files.FileID=" + obj1.FileID.ToString() + "";
                    }
                    break;
            }
            // The connection has to be initialised before it is assigned to the command below;
            // CloseConnect in the finally block releases it.
            dbFunction.IniConnect(dbFunction.conMsg);
            IDbCommand cmd1 = new System.Data.OleDb.OleDbCommand();
            cmd1.CommandText = str_无F;//生成命令文本SQL
            cmd1.Connection = dbFunction.DbConnect1;  //给SQL对象赋连接对象
            IDbDataAdapter d_data1 = new System.Data.OleDb.OleDbDataAdapter();
            // Only the OleDb and SqlClient modes bind parameters here; Sqlite adds none.
            switch (enum_数据连接)
            {
                case enum_连接方式.OleDb:
                    SetParameterOleDb(cmd1, obj1, content);//为数据库的参数赋值
                    break;
                case enum_连接方式.SqlClient:
                    SetParameterSqlClient(cmd1, obj1, content);//为数据库的参数赋值
                    break;
            }
            try
            {
                if (isInsert)
                {
                    d_data1.InsertCommand = cmd1;
                    return d_data1.InsertCommand.ExecuteNonQuery() == 1;
                }
                else
                {
                    d_data1.UpdateCommand = cmd1;
                    return d_data1.UpdateCommand.ExecuteNonQuery() == 1;
                }
            }
            catch { return false; }
            finally{ dbFunction.CloseConnect(); }
        }
        //为数据库参数赋值
        private bool SetParameterSqlClient(IDbCommand cmd1, o_Files obj1,  byte[] content)
        {
            System.Data.SqlClient.SqlCommand cmd2 = (System.Data.SqlClient.SqlCommand)cmd1;
            // SqlClient sizes: 关联类型 10, 文件名称 10, 文件格式 8 and 备注 40 characters, with the content
            // bound as Image.
            cmd2.Parameters.Add("@关联类型", System.Data.SqlDbType.VarChar, 10).Value = obj1.关联类型;
            cmd2.Parameters.Add("@文件名称", System.Data.SqlDbType.VarChar, 10).Value = obj1.文件名称;
            cmd2.Parameters.Add("@文件格式", System.Data.SqlDbType.VarChar, 8).Value = obj1.文件格式;
            cmd2.Parameters.Add("@数据", System.Data.SqlDbType.Image).Value = content;
            cmd2.Parameters.Add("@长度", System.Data.SqlDbType.Int).Value = obj1.长度;
            cmd2.Parameters.Add("@备注", System.Data.SqlDbType.VarChar, 40).Value = obj1.备注;
            return true;
        }
        //为数据库参数赋值
        private bool SetParameterOleDb(IDbCommand cmd1, o_Files obj1,  byte[] content)
        {
            System.Data.OleDb.OleDbCommand cmd2 = (System.Data.OleDb.OleDbCommand)cmd1;
            // These sizes differ from the SqlClient binding: name and remark take 50 characters,
            // format 10, and the content is bound as VarBinary.
            cmd2.Parameters.Add("@关联类型", System.Data.OleDb.OleDbType.VarChar, 10).Value = obj1.关联类型;
            cmd2.Parameters.Add("@文件名称", System.Data.OleDb.OleDbType.VarChar, 50).Value = obj1.文件名称;
            cmd2.Parameters.Add("@文件格式", System.Data.OleDb.OleDbType.VarChar, 10).Value = obj1.文件格式;
            cmd2.Parameters.Add("@数据", System.Data.OleDb.OleDbType.VarBinary).Value = content;
            cmd2.Parameters.Add("@长度", System.Data.OleDb.OleDbType.Integer).Value = obj1.长度;
            cmd2.Parameters.Add("@备注", System.Data.OleDb.OleDbType.VarChar, 50).Value = obj1.备注;
            return true;
        }
        /// <summary>
        /// 按条件查找
        /// </summary>
        /// <param name="str_关联类型"></param>
        /// <param name="str_文件名称"></param>
        /// <returns></returns>
        public DataSet SelectByName(string str_关联类型, string str_文件名称)
        {
            string str_SQL = "Select * From Files"; 
            // Quotes are doubled before the values are embedded. An empty name becomes 1=1, so the
            // type filter can still follow with And. For example, name "a'b" with an empty type
            // gives Where 文件名称='a''b' Order By 文件名称. A null name is not equal to "", so it becomes
            // 文件名称=''.
            str_SQL = str_SQL + " Where " +
                ((str_文件名称 != "") ? " 文件名称='" + (str_文件名称 ?? "").Replace("'", "''") + "'" : " 1=1") +
                ((str_关联类型 != "") ? " And 关联类型='" + (str_关联类型 ?? "").Replace("'", "''") + "'" : " ");
            str_SQL = str_SQL + " Order By 文件名称  ";              
            return (DataSet)dbFunction.GetDataSet(str_SQL);
        }
        /// <summary>
        /// Files 按条件删除
        /// </summary>
        public bool DeleteByCond(string str_关联类型, string str_文件名称)
        {
            string str_SQL;
            str_SQL = "Delete From Files";
            str_SQL = str_SQL + " Where ";
            // Both conditions are always applied, and a null argument becomes an empty string, so
            // a row matches only on exact type and name.
            str_SQL = str_SQL + " 关联类型='" + (str_关联类型 ?? "").Replace("'", "''") + "' And 文件名称='" + (str_文件名称 ?? "").Replace("'", "''") + "'";
            return (bool)dbFunction.ExecuteSQL(str_SQL);
        }
        #region 增加、修改、删除、取列表、按关键字取单条不同的方法//增加、修改、删除、取列表、按关键字取单条不同的方法。
        //数据插入到数据表
        public bool Insert(o_Files obj1)
        {
            // Same path as InsertDb: parameterised SQL run through SaveDb.
            return InsertDb(obj1);
        }
        public string GetSQL_Insert(o_Files obj1)
        {
            // The generated text has no FileID field; only the six content and metadata fields are
            // added, in this order.
            SqlBuilder q = new SqlBuilder();  //空构造函数                
            q.SetTableName("Files"); //设置表名
            q.AddField("关联类型", obj1.关联类型);
            q.AddField("文件名称", obj1.文件名称);
            q.AddField("文件格式", obj1.文件格式);
            q.AddField("数据", obj1.数据);
            q.AddField("长度", obj1.长度);
            q.AddField("备注", obj1.备注);
            return q.GetSql_Insert();
        }
        public bool Insert(o_Files obj1, ref int autoID)
        {
            // Delegates to InsertDb exactly like the single-argument overload; autoID is left as
            // the caller passed it.
            return InsertDb(obj1);
        }
        /// <summary>
        /// 更新一条数据到到数据表，字段与值的对应关系由数据对象决定
        /// </summary>
        /// <param name="obj1"></param>
        /// <returns></returns>
        public bool Update(o_Files obj1)
        {
            // Unlike UpdateDb, this builds the statement with SqlBuilder and runs it through
            // ExecuteSQL rather than SaveDb, matching the row by FileID.
            SqlBuilder q = new SqlBuilder();
            q.SetTableName("Files");
         
            q.AddField("关联类型", obj1.关联类型);
            q.AddField("文件名称", obj1.文件名称);
            q.AddField("文件格式", obj1.文件格式);
            q.AddField("数据", obj1.数据);
            q.AddField("长度", obj1.长度);
            q.AddField("备注", obj1.备注);
            q.SetUpdateWhere("FileID",obj1.FileID ); //Where条件
            string SQL = q.GetSql_Update(); //得到更新SQL
            return (bool)dbFunction.ExecuteSQL(SQL); //执行SQL,返回结果
        }
        public string GetSQL_Update(o_Files obj1)
        {
            // Produces the same statement Update(obj1) would execute, without running it.
            SqlBuilder q = new SqlBuilder();
            q.SetTableName("Files");
            q.AddField("关联类型", obj1.关联类型);
            q.AddField("文件名称", obj1.文件名称);
            q.AddField("文件格式", obj1.文件格式);
            q.AddField("数据", obj1.数据);
            q.AddField("长度", obj1.长度);
            q.AddField("备注", obj1.备注);
            q.SetUpdateWhere("FileID", obj1.FileID); 
            return q.GetSql_Update(); //得到更新SQL
        }
        /// <summary>
        /// 按指定的字段更新
        /// </summary>
        /// <param name="obj1"></param>
        /// <param name="fieldList"></param>
        /// <returns></returns>
        public bool Update(o_Files obj1, string fieldList)
        {
            SqlBuilder q = new SqlBuilder();
            string SQL = "";
            q.SetTableName("Files");
            // Names are comma-separated and trimmed. For example, "文件名称, 备注" adds two fields whose
            // values are read from obj1 by property name.
            string[] m_fieldlist = fieldList.Split(',');
            for (int i = 0; i < m_fieldlist.Length; i++)
            {
                // A failed AddField returns false at once, before any SQL is built or run.
                if (!q.AddField(m_fieldlist[i].Trim(), CommonX.ReturnPropertyResult(obj1, m_fieldlist[i].Trim()))) return false;
            }
            q.SetUpdateWhere("FileID",obj1.FileID);
            SQL= q.GetSql_Update();
            return (bool)dbFunction.ExecuteSQL(SQL); //执行SQL,返回结果
        }
        /// <summary>
        /// 按关键字删除记录
        /// </summary>
        /// <param name="str_FileID"></param>
        /// <returns></returns>
        public bool Delete(string str_FileID)
        {
            int n_FileID;
            // A string that does not parse leaves n_FileID at 0. For example, "abc" gives Delete
            // From Files Where FileID=0.
            int.TryParse(str_FileID, out n_FileID);
            string str_无F = "Delete From Files";
            str_无F = str_无F + " Where FileID="+ n_FileID.ToString() + "" ;            
            return (bool)dbFunction.ExecuteSQL(str_无F);
        }
        public string GetSQL_Delete(string str_FileID)
        {
            int n_FileID;
            // Same text that Delete runs, including the fallback to FileID=0 for unparsable input.
            int.TryParse(str_FileID, out n_FileID);
            string str_无F = "Delete From Files";
            str_无F = str_无F + " Where FileID=" + n_FileID.ToString() + "";
            return str_无F;
        }
        
        /// <summary>
        /// 读取 Files 全部数据
        /// </summary>
        /// <returns></returns>
        public DataSet SelectAll()
        {
            // Each row gets an extra leading column No fixed at 0, ahead of all table columns,
            // sorted by FileID.
            string str_SQL = "Select 0 As No,*  From Files";
            str_SQL = str_SQL + " Order By FileID"; 
            return (DataSet)dbFunction.GetDataSet(str_SQL); 
        }
        /// <summary>
        /// 按本功能选定的关键字 读取一条Files数据
        /// </summary>
        /// <param name="str_FileID"></param>
        /// <returns></returns>
        public DataSet SelectByID(string str_FileID)
        {
            int n_FileID;
            // Parsing follows Delete: unparsable input queries FileID=0.
            int.TryParse(str_FileID, out n_FileID);
            string str_无F = "Select * From Files";
            str_无F = str_无F + " Where FileID=" + n_FileID.ToString() + "";
            return (DataSet)dbFunction.GetDataSet(str_无F);
        }
        /// <summary>
        /// 查询 Files 满足条件的数据
        /// </summary>
        public DataSet SelectByCond(string cond)
        {
            string str_无F = "Select * From Files";
            // cond is appended verbatim after Where, so the caller must supply a complete SQL
            // condition with any quoting already done.
            str_无F = str_无F + " Where " + cond;         
            return (DataSet)dbFunction.GetDataSet(str_无F);
        }
        #endregion
    }
}

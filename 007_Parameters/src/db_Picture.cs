/*
 * Stores and queries picture records in the 图片 table through the dbFunction helper inherited from
 * base_db. Insert and Update both go through SaveDb. SaveDb encodes the bitmap in the requested
 * image format, records the byte count, and chooses an INSERT or UPDATE statement. It then finds
 * the provider from the command's type name, attaches provider-specific parameters, and runs the
 * command through a data adapter, closing the connection afterwards. Delete and the Select methods
 * build SQL text directly and pass it to dbFunction's ExecuteSQL or GetDataSet.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Frame;
using Frame.Database;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

namespace Parameters
{
	public class db_Picture : base_db 
    {
        /// <summary>
        /// Provider kinds that SaveDb uses to choose how parameters are attached to the command.
        /// </summary>
        private enum enum_连接方式
        {
            SqlClient = 1,
            Sqlite = 2,
            OleDb = 3,
        }

        public db_Picture()
        {

        }

        public bool Insert(o_Picture obj1)
        {
            return InsertDb(obj1);
        }

        public bool Update(o_Picture obj1)
        {
            return UpdateDb(obj1);
        }

        public bool Delete(string str_PIC_ID)
        {
            // The id is parsed to an int, so only a number reaches the SQL text. For example "12"
            // gives "DELETE FROM 图片 WHERE PIC_ID= 12", while "abc" returns false without touching
            // the database.
            int picId;
            if (!int.TryParse(str_PIC_ID, out picId))
            {
                return false;
            }
            string sql = "DELETE FROM ";
            sql = sql + "图片";
            sql = sql + " WHERE PIC_ID= " + picId.ToString();
            return dbFunction.ExecuteSQL(sql);

        }
        public DataSet SelectAll()
        {
            string sql = "SELECT * FROM ";
            sql = sql + "" + "";
            return (DataSet)dbFunction.GetDataSet(sql);
        }

        public DataSet SelectByID(string str_PIC_ID)
        {
            int picId;
            // The parse result is not checked; on failure picId stays 0, so the query filters on
            // PIC_ID= 0.
            int.TryParse(str_PIC_ID, out picId);
            string sql = "SELECT * FROM " + "";
            sql = sql + " WHERE PIC_ID= " + picId.ToString();
            return (DataSet)dbFunction.GetDataSet(sql);

        }

        public DataSet SelectByCond(string cond)
        {
            // cond is appended unchanged after "SELECT * FROM ", so the caller supplies everything
            // that follows, including any WHERE clause.
            string sql = "SELECT * FROM " + "" + cond;
            return (DataSet)dbFunction.GetDataSet(sql);
        }

        public bool InsertDb(o_Picture obj1)
        {
            return this.SaveDb(obj1, true);
        }
        public bool UpdateDb(o_Picture obj1)
        {
            return this.SaveDb(obj1, false);
        }
        private enum_连接方式 get_连接方式()
        {
            // Creates a command through the helper and inspects its full type name. "OleDb" is
            // tested before "SqlClient", and any exception falls back to OleDb.
            try
            {
                IDbCommand command = (IDbCommand)dbFunction.iMakeCommand();
                string cmdstr = command.GetType().ToString();
                if (cmdstr.Contains("OleDb"))
                {
                    return enum_连接方式.OleDb;
                }
                else if(cmdstr.Contains("SqlClient"))
                {
                    return enum_连接方式.SqlClient;
                }
                else if (cmdstr.Contains(""))
                {
                    return enum_连接方式.Sqlite;
                }
            }
            catch
            {

            }
            return enum_连接方式.OleDb;
        }
        /// <summary>
        /// Static, so it is shared by all instances; SaveDb overwrites it before each use.
        /// </summary>
        static enum_连接方式 enum_数据连接 = enum_连接方式.OleDb;
        private bool SaveDb(o_Picture obj1, bool isInsert)
        {
            //图像转换成字节
            ImageFormat t图片格式 = ImageFormat.Jpeg;
            MemoryStream MyStream = new MemoryStream();
            // Matching is case-sensitive; any other value, including null, keeps the Jpeg default.
            switch (obj1.图片格式)
            {
                case "Bmp":
                    t图片格式 = ImageFormat.Bmp;
                    break;
                case "Gif":
                    t图片格式 = ImageFormat.Gif;
                    break;
                case "Jpeg":
                    t图片格式 = ImageFormat.Jpeg;
                    break;
                case "Png":
                    t图片格式 = ImageFormat.Png;
                    break;

            }
            enum_数据连接 = get_连接方式();
            // Replaces the caller's bitmap reference with a clone before encoding, so obj1 ends up
            // holding the new Bitmap object.
            obj1.数据 = obj1.数据.Clone() as Bitmap;
            obj1.数据.Save(MyStream, t图片格式);
            byte[] content = ((MemoryStream)MyStream).ToArray();
            // 长度 becomes the encoded byte count, for example 2048 for a 2048-byte JPEG. It is set
            // here so the parameter methods can read it.
            obj1.长度 = content.Length;
            string sql = "";
            if (isInsert)
            {
                if (enum_数据连接 == enum_连接方式.OleDb)
                {
                    sql = "INSERT INTO 图片 (基地,分组,名称,状态,图片格式,备注,长度,PIC_ID)values(?,?,?,?,?,?,?,?)";
                }
                else
                {
                    sql = "INSERT INTO 图片 (基地,分组,名称,状态,图片格式,备注,长度,PIC_ID)values(?,?,?,?,?,?,?,?)";
                }
            }
            else
            {
                if (enum_数据连接 == enum_连接方式.OleDb)
                {
                    sql = "UPDATE 图片 SET 基地=?,分组=?,名称=?,状态=?,图片格式=?,备注=?,长度=?";
                }
                else
                {
                    sql = "UPDATE 图片 SET 基地=?,分组=?,名称=?,状态=?,图片格式=?,备注=?,长度=?";
                }
                // The record id goes into the statement text, while the other columns are supplied
                // as parameters.
                sql = sql + " WHERE PIC_ID = " + obj1.PIC_ID.ToString();
            }
            // The connection must be initialised before DbConnect1 is read for the command below.
            dbFunction.IniConnect(dbFunction.conMsg);
            IDbCommand cmd1 = (IDbCommand)dbFunction.iMakeCommand();    //创建一个数据库对象
            cmd1.CommandText = sql;
            cmd1.Connection = (IDbConnection)dbFunction.DbConnect1;
            IDbDataAdapter da1 = (IDbDataAdapter)dbFunction.iMakeAdapter();
            // The Sqlite branch calls a method that adds no parameters.
            if (enum_数据连接 == enum_连接方式.OleDb)
            {
                SetParameterOleDb(cmd1, obj1, content);
            }
            else if (enum_数据连接 == enum_连接方式.SqlClient)
            {
                SetParameterSqlClient(cmd1, obj1, content);
            }
            else if (enum_数据连接 == enum_连接方式.Sqlite)
            {
                SetParameterSqlite(cmd1, obj1, content);
            }

            //保存图片
            try
            {

                // Success means exactly one affected row, so an update whose PIC_ID matches no row
                // returns false. Exceptions thrown while executing also return false, and the
                // finally block closes the connection in both cases.
                if (isInsert)
                {
                    da1.InsertCommand = cmd1;
                    return (da1.InsertCommand).ExecuteNonQuery() == 1;
                }
                else
                {
                    da1.UpdateCommand = cmd1;
                    return (da1.UpdateCommand).ExecuteNonQuery() == 1;
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                dbFunction.CloseConnect();
            }
        }

        /// <summary>
        /// Adds SqlClient parameters by name with fixed types and sizes; the encoded image bytes go
        /// in as SqlDbType.Image.
        /// </summary>
        private bool SetParameterSqlClient(IDbCommand cmd1, o_Picture obj1, byte[] content)
        {
            SqlCommand cmd2 = (SqlCommand)cmd1;
            {
                cmd2.Parameters.Add("分组", SqlDbType.VarChar, 40).Value = obj1.分组;
                cmd2.Parameters.Add("名称", SqlDbType.VarChar, 40).Value = obj1.名称;
                cmd2.Parameters.Add("状态", SqlDbType.VarChar, 16).Value = obj1.状态;
                cmd2.Parameters.Add("长度", SqlDbType.Int).Value = obj1.长度;
                cmd2.Parameters.Add("图片", SqlDbType.Image).Value = content;
                cmd2.Parameters.Add("图片格式", SqlDbType.VarChar, 8).Value = obj1.图片格式;
                cmd2.Parameters.Add("备注", SqlDbType.VarChar, 40).Value = obj1.备注;
            }
            return true;
        }

        private bool SetParameterSqlite(IDbCommand cmd1, o_Picture obj1, byte[] content)
        {
            return true;
        }

        /// <summary>
        /// Same parameter set as the SqlClient version using OleDb types, with the image bytes as
        /// VarBinary.
        /// </summary>
        private bool SetParameterOleDb(IDbCommand cmd1, o_Picture obj1, byte[] content)
        {
            OleDbCommand cmd2 = (OleDbCommand)cmd1;
            {
                cmd2.Parameters.Add("分组", OleDbType.VarChar, 40).Value = obj1.分组;
                cmd2.Parameters.Add("名称", OleDbType.VarChar, 40).Value = obj1.名称;
                cmd2.Parameters.Add("状态", OleDbType.VarChar, 16).Value = obj1.状态;
                cmd2.Parameters.Add("长度", OleDbType.Integer).Value = obj1.长度;
                cmd2.Parameters.Add("图片", OleDbType.VarBinary).Value = content;
                cmd2.Parameters.Add("图片格式", OleDbType.VarChar, 8).Value = obj1.图片格式;
                cmd2.Parameters.Add("备注", OleDbType.VarChar, 40).Value = obj1.备注;
            }
            return true;
        }


        #region 按条件查询
        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="cond">条件</param>
        /// <returns>返回DataSet</returns>
        public DataSet Select_No数量ByCond(string cond)
        {
            // An empty cond selects rows whose 状态 is '不使用'. A null cond is not equal to "" and
            // concatenates as nothing, so it returns every row of 图片. Any other cond is appended
            // unchanged after the table name.
            string sql = "SELECT * FROM 图片 " + (cond != "" ? cond : " where 状态 = '不使用'");
            return (DataSet)dbFunction.GetDataSet(sql);
        }
        #endregion
        #region 按条件查询
        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="group">分组</param>
        /// <param name="name">名称</param>
        /// <returns>ds</returns>
        public DataSet SelectByGroupAndName(string group,string name)
        {
            // Both values are wrapped in quotes after their single quotes are doubled by
            // EscapeSql.
            string sql = "SELECT * FROM " + "图片"  + " WHERE 分组='" + EscapeSql(group) + "' and 名称='" + EscapeSql(name) +"'";
            return (DataSet)dbFunction.GetDataSet(sql);
        }
        #endregion

        private static string EscapeSql(string value)
        {
            // Doubles each single quote, so a'b becomes a''b. A null input returns null, which the
            // caller's string concatenation treats as empty.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 按条件删除方法
        /// <summary>
        /// 按条件删除方法
        /// </summary>
        /// <param name="Cond">条件</param>
        /// <returns>返回布尔型操作结果</returns>
        public bool DeleteByCond(string Cond)
        {
            string sql = "DELETE FROM " + "图片";
            // Cond is appended unchanged after WHERE, so it must be a complete condition
            // expression.
            sql = sql + " WHERE " + Cond;
            return dbFunction.ExecuteSQL(sql);
        }
        #endregion
    }
}

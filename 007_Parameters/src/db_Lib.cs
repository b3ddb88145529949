/*
 * Maps o_Lib objects to rows of table tb_Lib and back. Insert and update build their SQL with a
 * SqlBuilder loaded with the four data columns, while delete and the selects assemble the text
 * directly. Every executing method then runs through the shared base_db.dbFunction and returns its
 * bool or DataSet. Each GetSQL_ method builds the same text as its executing counterpart but only
 * returns it. Key values for delete and select by ID pass through KeyValue, which turns them into
 * integer text.
 */
using System;
using System.Data;
using Frame;
using Frame.Database;
namespace Parameters
{
    /// <summary>
    /// Holds no state of its own; every call builds a fresh SqlBuilder or string, so one instance
    /// can serve any number of calls.
    /// </summary>
    public class db_Lib : base_db
    {
        public db_Lib()
        {
        }
        /// <summary>
       ///  插入记录  
        /// </summary>
        /// <param name="obj1"> 数据对象实例，类型 Parameters.o_Lib</param>
        /// <returns>true,false</returns>
		public bool Insert(o_Lib obj1)
		{
            SqlBuilder sqlB = null;
            // Only the four data columns are set and 仓库ID is left out, so an insert never writes
            // the key column.
            sqlB = new SqlBuilder();
            sqlB.SetTableName("tb_Lib");
            sqlB.AddField("仓库名称", ((o_Lib)obj1).仓库名称);
            sqlB.AddField("图片编号", ((o_Lib)obj1).图片编号);
            sqlB.AddField("备注", ((o_Lib)obj1).备注);
            sqlB.AddField("已停用", ((o_Lib)obj1).已停用);
            string sql = sqlB.GetSql_Insert();
            return base_db.dbFunction .ExecuteSQL( sql);
		}
        /// <summary>
       ///  得到 insert sql 语句  
        /// </summary>
        /// <param name="obj1"> 数据对象实例，类型 Parameters.o_Lib</param>
        /// <returns>sql 语句</returns>
		public string  GetSQL_Insert(o_Lib obj1)
		{
            SqlBuilder sqlB = null;
            sqlB = new SqlBuilder();
            sqlB.SetTableName("tb_Lib");
            sqlB.AddField("仓库名称", ((o_Lib)obj1).仓库名称);
            sqlB.AddField("图片编号", ((o_Lib)obj1).图片编号);
            sqlB.AddField("备注", ((o_Lib)obj1).备注);
            sqlB.AddField("已停用", ((o_Lib)obj1).已停用);
            string sql = sqlB.GetSql_Insert();
            return sql;        
		}
        /// <summary>
        /// 插入记录,用TransactSQL语句返回记录自增id
        /// </summary>
        /// <param name="obj1">数据对象实例，类型 Parameters.o_Lib</param>
        /// <param name="autoID">返回自增编码</param>
        /// <returns></returns>
		public bool Insert(o_Lib obj1,ref int autoID)
		{
            SqlBuilder sqlB = null;
            sqlB = new SqlBuilder();
            sqlB.SetTableName("tb_Lib");
            sqlB.AddField("仓库名称", ((o_Lib)obj1).仓库名称);
            sqlB.AddField("图片编号", ((o_Lib)obj1).图片编号);
            sqlB.AddField("备注", ((o_Lib)obj1).备注);
            sqlB.AddField("已停用", ((o_Lib)obj1).已停用);
            string sql = sqlB.GetSql_Insert();
            // The cast to DBConnect reaches the ExecuteSQL overload that fills autoID; if
            // dbFunction holds an object of another type, the cast throws InvalidCastException
            // before any SQL runs.
            return ((DBConnect)base_db.dbFunction).ExecuteSQL(sql, ref autoID);
		}
        /// <summary>
       ///  根据 仓库ID 修改记录  
        /// </summary>
        /// <param name="obj1"> 数据对象实例，类型 Parameters.o_Lib</param>
        /// <returns>true,false</returns>
		public bool Update(o_Lib obj1)
		{
            // Sets the same four columns as Insert, so an update overwrites all of them with the
            // object's current values, including nulls or defaults it carries.
            SqlBuilder sqlB = new SqlBuilder();
            sqlB.SetTableName("tb_Lib");
            sqlB.AddField("仓库名称", ((o_Lib)obj1).仓库名称);
            sqlB.AddField("图片编号", ((o_Lib)obj1).图片编号);
            sqlB.AddField("备注", ((o_Lib)obj1).备注);
            sqlB.AddField("已停用", ((o_Lib)obj1).已停用);
            // The where clause matches the 仓库ID read from the object, so obj1 must carry the key
            // of the row to change.
            sqlB.SetUpdateWhere ( "仓库ID", ((o_Lib)obj1).仓库ID );
            string sql = sqlB.GetSql_Update();
            return base_db.dbFunction .ExecuteSQL( sql);
		}
        /// <summary>
       ///  得到 update sql 语句  
        /// </summary>
        /// <param name="obj1"> 数据对象实例，类型 Parameters.o_Lib</param>
        /// <returns>sql 语句</returns>
		public string  GetSQL_Update(o_Lib obj1)
		{
            SqlBuilder sqlB = new SqlBuilder();
            sqlB.SetTableName("tb_Lib");
            sqlB.AddField("仓库名称", ((o_Lib)obj1).仓库名称);
            sqlB.AddField("图片编号", ((o_Lib)obj1).图片编号);
            sqlB.AddField("备注", ((o_Lib)obj1).备注);
            sqlB.AddField("已停用", ((o_Lib)obj1).已停用);
            sqlB.SetUpdateWhere ( "仓库ID", ((o_Lib)obj1).仓库ID );
            string sql = sqlB.GetSql_Update();
            return sql;        
		}
        /// <summary>
       ///  根据部分字段修改记录  
        /// </summary>
        /// <param name="obj1">数据对象实例，类型 Parameters.o_Lib</param>
        /// <param name="fieldList"> 构建修改记录字段列表</param>
        /// <returns>true,false</returns>
		public bool Update( o_Lib obj1,string fieldList)
		{
            SqlBuilder sqlB = new SqlBuilder();
            sqlB.SetTableName("tb_Lib");
            // Each comma-separated entry names both a column and an o_Lib property whose value is
            // read by that name, e.g. "备注, 已停用" updates just those two columns and leaves the
            // others as they are.
            string[] sArray = fieldList.Split(',');
            for (int i = 0; i < sArray.Length; i++)
            {
                // A false from AddField ends the method with false before any SQL is built or run,
                // so the row stays unchanged.
                if (!sqlB.AddField(sArray[i].Trim(), Frame.CommonX.ReturnPropertyResult(obj1, sArray[i].Trim())))
                {
                    return false;
                } 
            }
            // The filter always uses 仓库ID from the object, whatever the field list holds.
            sqlB.SetUpdateWhere("仓库ID", ((o_Lib)obj1).仓库ID);
            string sql = sqlB.GetSql_Update();
            return base_db.dbFunction .ExecuteSQL( sql);
		}
        /// <summary>
        ///  根据  仓库ID  删除记录
        /// </summary>
        /// <param name="str_仓库ID"></param>
        /// <returns></returns> 
        public bool Delete(string str_仓库ID)
        {
            string sql = "";
            sql = "delete from " + "tb_Lib";
            // The key is appended as the integer text from KeyValue, so "abc" yields where 仓库ID
            // =0.
            sql = sql + " where 仓库ID" + " =" + KeyValue(str_仓库ID);
            return base_db.dbFunction.ExecuteSQL(sql);
        }

        /// <summary>
        ///  得到 sql 语句  
        /// </summary>
        /// <param name="str_仓库ID"></param>
        /// <returns></returns>
        public string GetSQL_Delete(string str_仓库ID)
        {
            string sql = "";
            sql = "delete from " + "tb_Lib";
            sql = sql + " where 仓库ID" + " =" + KeyValue(str_仓库ID);
            return sql;
        }
        /// <summary>
        ///  检索表全部记录返回数据集 
        /// </summary>
        /// <returns></returns>
		public DataSet SelectAll()
		{
			string sql =" select  *  from " + "tb_Lib";
			return  base_db.dbFunction .GetDataSet( sql);
		}
        /// <summary>
       ///  根据 仓库ID 检索记录返回数据集 
        /// </summary>
        /// <returns></returns>
        public DataSet SelectByID(string str_仓库ID)
		{
            string sql = " select  *  from " + "tb_Lib";
            // Same KeyValue conversion as Delete; an unparsable ID selects the rows where 仓库ID is
            // 0.
            sql = sql + " where 仓库ID" + " =" + KeyValue(str_仓库ID);
			return base_db.dbFunction.GetDataSet( sql);
		}
        /// <summary>
       ///  根据  自定义条件 cond   检索表返回数据集 
        /// </summary>
        /// <returns></returns>
		public DataSet SelectByCond(string cond)
		{
		    // cond is placed after where unchanged, so it must be a complete SQL condition on
		    // tb_Lib columns.
		    string sql = " select  *  from " + "tb_Lib" + " where " + cond ;
			return base_db.dbFunction .GetDataSet( sql);
		}
        /// <summary>
        ///  仓库ID 只允许数值
        /// </summary>
        private static string KeyValue(string str_仓库ID)
        {
            int id;
            // TryParse leaves id at 0 when the text is null, empty, non-numeric or outside the int
            // range; surrounding spaces are accepted, so " 7 " gives "7" and "12a" gives "0".
            int.TryParse(str_仓库ID, out id);
            return id.ToString();
        }
    }
}

/*
 * Stores and reads the GoodsBili rows, each linking a 上级ID to a 下级ID with a 拆分比例, with the pair of
 * IDs as the key. Insert and Update build their SQL through Frame.Database.SqlBuilder from an
 * o_GoodsBili object. Delete and the select methods build their SQL by joining strings, and each
 * ID value passes through SqlText first. Every statement runs through the inherited dbFunction,
 * which returns a bool for writes and a DataSet for reads.
 */
using System;
using System.Data;

namespace Parameters
{
    public class db_GoodsBili : Frame.Database.base_db
    {
        public db_GoodsBili()
        {
        }
       #region   //INSERT 数据库操作

        public bool Insert(o_GoodsBili obj1)
        {
            Frame.Database.SqlBuilder sb = new Frame.Database.SqlBuilder();
            sb.SetTableName("GoodsBili");

            sb.AddField("上级ID", obj1.上级ID );
            sb.AddField("下级ID", obj1.下级ID );
            sb.AddField("拆分比例", obj1.拆分比例 );
            string sql = (string)sb.GetSql_Insert();
            return dbFunction.ExecuteSQL(sql);
        }
        /// <summary>
        /// Same three columns as the plain Insert. autoID is passed by reference to the dbFunction
        /// overload, so any value that overload writes reaches the caller.
        /// </summary>
        public bool Insert(o_GoodsBili obj1, ref int autoID)
        {
            Frame.Database.SqlBuilder sb = new Frame.Database.SqlBuilder();
            sb.SetTableName("GoodsBili");

            sb.AddField("上级ID", obj1.上级ID );
            sb.AddField("下级ID", obj1.下级ID );
            sb.AddField("拆分比例", obj1.拆分比例 );
            string sql = (string)sb.GetSql_Insert();
           return dbFunction.ExecuteSQL(sql, ref autoID);
        }
        #endregion

        #region  //UPDATE 数据库操作

        public bool Update(o_GoodsBili obj1)
        {
            Frame.Database.SqlBuilder sb = new Frame.Database.SqlBuilder();
            sb.SetTableName("GoodsBili");
            sb.AddField("上级ID", obj1.上级ID );
            sb.AddField("下级ID", obj1.下级ID );
            sb.AddField("拆分比例", obj1.拆分比例 );
            // Both WHERE keys come from the same object as the SET values, so the row is found by
            // its current IDs and they are written back unchanged. This method cannot move a row
            // to new IDs.
            sb.SetUpdateWhere("上级ID", obj1.上级ID );
            sb.SetUpdateWhere("下级ID", obj1.下级ID );

            string sql = (string)sb.GetSql_Update();
            return dbFunction.ExecuteSQL(sql);
        }
         public bool Update(o_GoodsBili obj1,string fieldList)
        {
            Frame.Database.SqlBuilder sb = new Frame.Database.SqlBuilder();
            sb.SetTableName("GoodsBili");
            // Each comma-separated name is trimmed and used both as the column and as the property
            // read from obj1. For example, "拆分比例, 上级ID" sets those two columns.
            string[] arrayList = fieldList.Split(',');
            for (int i = 0; i < arrayList.Length; i++)
            {
                if (sb.AddField(arrayList[i].Trim() , Frame.CommonX.ReturnPropertyResult(obj1, arrayList[i].Trim())) == false)
                {
                    // Stops at the first field SqlBuilder rejects, before any SQL has run.
                    return false;
                }
            }
            sb.SetUpdateWhere("上级ID", obj1.上级ID );
            sb.SetUpdateWhere("下级ID", obj1.下级ID );
            string  sql = (string)sb.GetSql_Update();
            return dbFunction.ExecuteSQL(sql);
        }
        #endregion

        #region  //DELETE 数据库操作
        public bool Delete(string str_上级ID, string str_下级ID )
        {
            string sql;
            sql = "DELETE  FROM " + "GoodsBili";
            sql = sql + " WHERE " ;
            // Both IDs must match, so at most the one keyed row is removed.
            sql = sql + "上级ID='" + SqlText(str_上级ID) +"'";
            sql = sql + " AND ";
            sql = sql + "下级ID='" + SqlText(str_下级ID) +"'";
            return dbFunction.ExecuteSQL(sql);
        }

        #endregion
        #region //SELECT 数据库操作

       
        public System.Data.DataSet SelectAll()
        {
            string strSQL;
            strSQL = "SELECT * FROM " + "GoodsBili";
            
            return dbFunction.GetDataSet(strSQL);
        }

        public System.Data.DataSet SelectByID(string str_上级ID, string str_下级ID)
        {
            string strSQL;
            strSQL = "SELECT * FROM " + "GoodsBili";
            strSQL = strSQL + " WHERE 上级ID='" + SqlText(str_上级ID) + "'";
            strSQL = strSQL + " AND ";
            strSQL = strSQL + "下级ID='" + SqlText(str_下级ID) + "'";
            return dbFunction.GetDataSet(strSQL);
        }


        public System.Data.DataSet SelectByCond(string cond)
        {
            string strSQL;
            strSQL = "SELECT * FROM " + "GoodsBili" + " " + cond;
            return dbFunction.GetDataSet(strSQL);
        }
        #endregion



        #region 关联ID

        public bool Delete_关联ID(string str_ID)
        { 
            string sql = "DELETE  FROM " + "GoodsBili";
            sql = sql + " WHERE " ;
            // Uses OR, so every row with str_ID on either side is removed. An ID of 5 deletes both
            // (5, x) and (x, 5).
            sql = sql + "上级ID='" + SqlText(str_ID) + "'";
            sql = sql + " OR ";
            sql = sql + "下级ID='" + SqlText(str_ID) + "'";
            return dbFunction.ExecuteSQL(sql);       
        }

        #endregion

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays inside its quoted literal, for example
            // a'b becomes a''b. Null comes back as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

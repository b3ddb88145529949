/*
 * Maps an o_Zhang_To record onto one table for inserts and updates through SqlBuilder, and reads
 * or deletes rows by concatenating fixed SQL fragments. The insert and update paths add the same
 * eleven properties as columns. The Update methods locate the row by 调库帐ID. Every caller-supplied
 * id that the delete and select methods splice into SQL text passes through ToSqlId first.
 * SelectByCond is the exception and appends its condition unchanged. All statements run through
 * dbFunction, and each method returns its bool or DataSet result directly.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Frame.Database;
using Frame;

namespace Parameters
{
    /// <summary>
    /// 调库账 data access class
    /// </summary>
    public class db_Zhang_To : base_db
    {
        #region Constructor
        /// <summary>
        /// Adds no setup of its own; any connection state comes from base_db's constructor.
        /// </summary>
        public db_Zhang_To() : base()
        {
        }
        #endregion

        #region Insert

        /// <summary>
        /// Adds eleven fields but not 调库帐ID, the key that Update, Delete and SelectByID use to find
        /// a row; returns whatever ExecuteSQL reports.
        /// </summary>
        public bool Insert(o_Zhang_To obj1)
        {
            SqlBuilder builder = new SqlBuilder();
            builder.SetTableName("[_128382]");
            builder.AddField(("[_87540]"), obj1.调库票ID);
            builder.AddField(("[_28]"), obj1.商品ID);
            builder.AddField(("[_40]"), obj1.序号);
            builder.AddField(("[_48]"), obj1.时间);
            builder.AddField(("[_56]"), obj1.数量);
            builder.AddField(("[_64]"), obj1.进价);
            builder.AddField(("[_72]"), obj1.金额);
            builder.AddField(("[_80]"), obj1.批号);
            builder.AddField(("[_88]"), obj1.副数量);
            builder.AddField(("[_98]"), obj1.序列号);
            builder.AddField(("[_128]"), obj1.帐供应商ID);
            string sql = (string)builder.GetSql_Insert();
            return dbFunction.ExecuteSQL(sql);
        }

        /// <summary>
        /// Builds the same statement as the single-argument Insert, but passes the caller's autoID
        /// by reference to the ExecuteSQL overload, which can write a value back into it.
        /// </summary>
        public bool Insert(o_Zhang_To obj1, ref int autoID)
        {
            SqlBuilder builder = new SqlBuilder();
            builder.SetTableName("[_128382]");
            builder.AddField(("[_87540]"), obj1.调库票ID);
            builder.AddField(("[_28]"), obj1.商品ID);
            builder.AddField(("[_40]"), obj1.序号);
            builder.AddField(("[_48]"), obj1.时间);
            builder.AddField(("[_56]"), obj1.数量);
            builder.AddField(("[_64]"), obj1.进价);
            builder.AddField(("[_72]"), obj1.金额);
            builder.AddField(("[_80]"), obj1.批号);
            builder.AddField(("[_88]"), obj1.副数量);
            builder.AddField(("[_98]"), obj1.序列号);
            builder.AddField(("[_128]"), obj1.帐供应商ID);
            string sql = (string)builder.GetSql_Insert();
            return dbFunction.ExecuteSQL(sql, ref autoID);
        }
        #endregion

        #region Update

        /// <summary>
        /// Overwrites all eleven fields of the row whose 调库帐ID matches, so properties left unset on
        /// obj1 are written too.
        /// </summary>
        public bool Update(o_Zhang_To obj1)
        {
            SqlBuilder builder = new SqlBuilder();
            builder.SetTableName("[_128382]");
            builder.AddField(("[_87540]"), obj1.调库票ID);
            builder.AddField(("[_28]"), obj1.商品ID);
            builder.AddField(("[_40]"), obj1.序号);
            builder.AddField(("[_48]"), obj1.时间);
            builder.AddField(("[_56]"), obj1.数量);
            builder.AddField(("[_64]"), obj1.进价);
            builder.AddField(("[_72]"), obj1.金额);
            builder.AddField(("[_80]"), obj1.批号);
            builder.AddField(("[_88]"), obj1.副数量);
            builder.AddField(("[_98]"), obj1.序列号);
            builder.AddField(("[_128]"), obj1.帐供应商ID);
            builder.SetUpdateWhere("[_128410]", obj1.调库帐ID);
            string sql = (string)builder.GetSql_Update();
            return dbFunction.ExecuteSQL((string)sql);
        }

        /// <summary>
        /// Each comma-separated, trimmed entry in fieldList is used both as the column name and as
        /// the property read from obj1; for example "数量, 金额" adds the fields 数量 and 金额.
        /// </summary>
        public bool Update(o_Zhang_To obj1, string fieldList)
        {
            SqlBuilder builder = new SqlBuilder();
            builder.SetTableName("[_128382]");
            string[] strSplit = fieldList.Split(',');
            for (int i = 0; i < strSplit.Length; i++)
            {
                // The first name AddField rejects makes the method return false before any SQL
                // runs.
                if (!builder.AddField(((String)strSplit[i].Trim()), Frame.CommonX.ReturnPropertyResult(obj1, (String)strSplit[i].Trim())))
                {
                    return false;
                }
            }
            builder.SetUpdateWhere("[_128410]", obj1.调库帐ID);
            string sql = (string)builder.GetSql_Update();
            return dbFunction.ExecuteSQL(sql);
        }
        #endregion

        #region Delete
        /// <summary>
        /// ToSqlId turns "12" into "12" and any non-integer text into "0".
        /// </summary>
        public bool Delete(string str_调库帐ID)
        {
            string sql = (string)"[_11838]";
            sql += (string)"[_128424]";
            sql += "[_128466]" + ToSqlId(str_调库帐ID);
            return dbFunction.ExecuteSQL(sql);
        }
        #endregion

        #region Select

        public DataSet SelectAll()
        {
            string sql = (string)"[_11936]";
            // The statement is the three fixed fragments joined in order, with no caller input.
            sql += (string)"[_128498]";
            sql += (string)"[_128538]";
            return (DataSet)dbFunction.GetDataSet((string)sql);
        }

        public DataSet SelectByID(string str_调库帐ID)
        {
            string sql = (string)"[_128572]";
            // The normalized id is appended after the condition fragment.
            sql += "[_128466]" + ToSqlId(str_调库帐ID);
            return (DataSet)dbFunction.GetDataSet((string)sql);
        }

        public DataSet SelectByCond(string cond)
        {
            string sql = (string)"[_128630]";
            // cond is appended verbatim, so the caller must supply the rest of the statement text.
            sql += (string)cond;
            return (DataSet)dbFunction.GetDataSet((string)sql);
        }

        public DataSet SelectZhangInfoByPiaoID(string InPiaoID)
        {
            string sql = (string)"[_128700]";
            sql += (string)"[_128846]";
            sql += (string)"[_129008]";
            // The normalized ticket id is placed between fixed fragments, and one more fragment is
            // appended after it.
            sql += ToSqlId(InPiaoID);
            sql += (string)"[_129038]";
            return (DataSet)dbFunction.GetDataSet((string)sql);
        }

        public DataSet SelectBy_ToPiaoID(string ToPiaoID)
        {
            string sql = (string)"[_129096]";
            sql += (string)ToSqlId(ToPiaoID);
            sql += (string)"[_129770]";
            // Uses the three-argument GetDataSet overload, passing an extra fixed string and
            // false.
            return dbFunction.GetDataSet((string)sql, (string)"[_32694]",(Boolean) false);
        }

        #endregion

        /// <summary>
        /// Same leading fragments as Delete, but matched on 调库票ID rather than 调库帐ID.
        /// </summary>
        public bool DeleteByPiao(string str_调库票ID)
        {
            string sql = (string)"[_11838]";
            sql += (string)"[_128424]";
            sql += "[_87594]" + ToSqlId(str_调库票ID);
            return dbFunction.ExecuteSQL(sql);
        }

        private static string ToSqlId(string value)
        {
            int id;
            // TryParse allows surrounding whitespace and a sign, so " +42 " yields "42"; null, "",
            // "12a" and "3000000000" (beyond Int32) all yield "0".
            return int.TryParse(value, out id) ? id.ToString() : "0";
        }
    }
}

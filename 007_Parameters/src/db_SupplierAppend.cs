/*
 * Reads and writes rows of the SupplierAppend table by building SQL text and passing it to
 * dbFunction, which returns a bool for writes and a DataSet for reads. Insert and Update build
 * their statements through SqlBuilder using the table name set in the constructor. The delete and
 * select methods concatenate SQL directly, with the table name written out. String keys are placed
 * inside single quotes with embedded quotes doubled, while SelectByCond appends its argument
 * unchanged.
 */
using System;
using System.Data;
using Frame.Database;

namespace Parameters
{
    public class db_SupplierAppend : base_db
    {
        /// <summary>
        /// Set once by the constructor and read only by Insert and Update.
        /// </summary>
        private string TableName;
        public db_SupplierAppend()
        {
            this.TableName = "SupplierAppend";
        }
        /// <summary>
        /// 添加操作
        /// </summary>
        /// <param name="obj1"></param>
        /// <returns></returns>
        public bool Insert(o_SupplierAppend obj1)
        {
            SqlBuilder sb = new SqlBuilder();
            sb.SetTableName(this.TableName);
            // 信息ID is left out of the insert, while Update uses it to pick the row.
            sb.AddField("供应商ID", obj1.供应商ID);
            sb.AddField("名称", obj1.名称);
            sb.AddField("信息", obj1.信息);
            string str_sql = sb.GetSql_Insert();
           return dbFunction.ExecuteSQL(str_sql);

        }
        /// <summary>
        /// SupplierAppend修改操作
        /// </summary>
        /// <param name="obj1"></param>
        /// <returns></returns>

        public bool Update(o_SupplierAppend obj1)
        {
            SqlBuilder sb = new SqlBuilder();
            sb.SetTableName(this.TableName);
            sb.AddField("供应商ID", obj1.供应商ID);
            sb.AddField("名称", obj1.名称);
            sb.AddField("信息", obj1.信息);
            // The three fields above take the object's values in the row matched by 信息ID.
            sb.SetUpdateWhere("信息ID", obj1.信息ID);
            string str_sql = sb.GetSql_Update();
            return dbFunction.ExecuteSQL(str_sql);


        }
        /// <summary>
        /// SupplierAppend删除操作
        /// </summary>
        /// <param name="str_信息ID"></param>
        /// <returns></returns>
        public bool Delete(string str_信息ID)
        {

            string str_sql = "";
            str_sql += @" DELETE FROM SupplierAppend ";
            // A null ID becomes an empty string and each quote is doubled, so O'Neil is written as
            // 'O''Neil' inside the literal.
            str_sql += @" WHERE 信息ID = '" + (str_信息ID ?? "").Replace("'", "''") + "'";
            return dbFunction.ExecuteSQL(str_sql);

        }
        /// <summary>
        /// SupplierAppend查询全部
        /// </summary>
        /// <returns></returns>
        public DataSet SelectAll()
        {
            string str_sql = @" SELECT 信息ID,供应商ID,名称,信息";
            str_sql += @" FROM SupplierAppend ";           
            str_sql += @" order by 信息ID DESC";          
            return dbFunction.GetDataSet(str_sql);//返回查询结果
        }
        /// <summary>
        /// SupplierAppend通过信息ID查询
        /// </summary>
        /// <param name="str_信息ID"></param>
        /// <returns></returns>
        public DataSet SelectByID(string str_信息ID)
        {
            string str_sql = " SELECT * FROM SupplierAppend ";
            str_sql += @" WHERE 信息ID = '" + (str_信息ID ?? "").Replace("'", "''") + "'";
            return dbFunction.GetDataSet(str_sql);//返回查询结果


        }
        /// <summary>
        /// SupplierAppend按条件查询
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public DataSet SelectByCond(String cond)
        {
            // cond follows the trailing space as-is, so it must supply its own WHERE or ORDER BY
            // keyword.
            string str_sql = " SELECT * FROM SupplierAppend " + cond;
            return dbFunction.GetDataSet(str_sql);//返回查询结果
        }

        /// <summary>
        /// SupplierAppend根据基本信息ID删除操作
        /// </summary>
        /// <param name="str_供应商ID"></param>
        /// <returns></returns>
        public bool Delete_SupplierAppend_ByID(string str_供应商ID)
        {
            string str_sql = "";
            str_sql += @" DELETE FROM SupplierAppend ";
            // Removes every row with this 供应商ID, using the same null and quote handling as Delete.
            str_sql += @" WHERE 供应商ID = '" + (str_供应商ID ?? "").Replace("'", "''") + "'";
            return dbFunction.ExecuteSQL(str_sql);
        }
    }
}

/*
 * Reads and writes rows of the 顾客类型 table. Insert and Update both go through Build, which copies
 * each named property of an o_CustomerType into a SqlBuilder and stops at the first field AddField
 * rejects. Update then adds a WHERE on 顾客类型ID. Delete and SelectByID pass the id through SafeID
 * before it is joined into the SQL text, while SelectByCond appends its argument exactly as given.
 */
using System;
using System.Data;
using Frame;
using Frame.Database;

namespace Parameters
{
    /// <summary>
    /// 顾客类型表: 顾客类型ID is the identity column.
    /// Values go through SqlBuilder, which quotes text; ids are read as whole numbers.
    /// </summary>
    public class db_CustomerType : base_db
    {
        /// <summary>
        /// Columns written by Insert and by the one-argument Update. The identity column is left
        /// out, so the database assigns it.
        /// </summary>
        private static readonly string[] Fields = { "类型名称", "折扣", "备注" };

        /// <summary>
        /// If int.TryParse rejects the text, value stays 0, so the result is always an integer
        /// literal: "42" stays "42", while "abc" or "12a" becomes "0".
        /// </summary>
        private static string SafeID(string id)
        {
            int value;
            int.TryParse(id, out value);
            return value.ToString();
        }

        private static SqlBuilder Build(o_CustomerType obj1, string[] fields)
        {
            SqlBuilder sb = new SqlBuilder();
            sb.SetTableName("顾客类型");
            foreach (string field in fields)
            {
                // Returning null at the first rejected field means no partial statement is built;
                // the Update overload turns that null into false.
                if (!sb.AddField(field.Trim(), CommonX.ReturnPropertyResult(obj1, field.Trim())))
                    return null;
            }
            return sb;
        }

        public bool Insert(o_CustomerType obj1)
        {
            return dbFunction.ExecuteSQL(Build(obj1, Fields).GetSql_Insert());
        }

        public bool Update(o_CustomerType obj1)
        {
            return Update(obj1, string.Join(",", Fields));
        }

        /// <summary>只修改指定的字段(逗号分隔)</summary>
        public bool Update(o_CustomerType obj1, string fieldList)
        {
            SqlBuilder sb = Build(obj1, fieldList.Split(','));
            if (sb == null) return false;
            sb.SetUpdateWhere("顾客类型ID", obj1.顾客类型ID);
            return dbFunction.ExecuteSQL(sb.GetSql_Update());
        }

        public bool Delete(string str_顾客类型ID)
        {
            return dbFunction.ExecuteSQL("delete from 顾客类型 where 顾客类型ID=" + SafeID(str_顾客类型ID));
        }

        public DataSet SelectAll()
        {
            return dbFunction.GetDataSet("select * from 顾客类型");
        }

        public DataSet SelectByID(string str_顾客类型ID)
        {
            return dbFunction.GetDataSet("select * from 顾客类型 where 顾客类型ID=" + SafeID(str_顾客类型ID));
        }

        public DataSet SelectByCond(string cond)
        {
            return dbFunction.GetDataSet("select * from 顾客类型 where " + cond);
        }
    }
}

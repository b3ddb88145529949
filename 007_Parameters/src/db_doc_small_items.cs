/*
 * Reads and writes the entries of doc_small_items. Build copies the named properties of an
 * o_doc_small_items into a SqlBuilder and returns null at the first field AddField rejects. Insert
 * uses the full field list, while Update can limit the columns and keys the statement on MainID.
 * Delete and SelectByID pass the id through SafeID. SelectByClass quotes the class name itself and
 * returns that 类别 sorted by 序号.
 */
using System;
using System.Data;
using Frame;
using Frame.Database;

namespace Parameters
{
    /// <summary>
    /// 小资料表(doc_small_items): short named entries grouped by 类别; MainID is the identity column.
    /// Values go through SqlBuilder, which quotes text; ids are read as whole numbers.
    /// </summary>
    public class db_doc_small_items : base_db
    {
        /// <summary>
        /// MainID is left out because the database assigns it on insert.
        /// </summary>
        private static readonly string[] Fields = { "类别", "名称", "序号", "备注" };

        private static string SafeID(string id)
        {
            // Text that is not a valid int gives "0", so a bad id only matches a row whose MainID
            // is 0.
            int value;
            int.TryParse(id, out value);
            return value.ToString();
        }

        private static SqlBuilder Build(o_doc_small_items obj1, string[] fields)
        {
            SqlBuilder sb = new SqlBuilder();
            sb.SetTableName("doc_small_items");
            foreach (string field in fields)
            {
                if (!sb.AddField(field.Trim(), CommonX.ReturnPropertyResult(obj1, field.Trim())))
                    return null;
            }
            return sb;
        }

        public bool Insert(o_doc_small_items obj1)
        {
            return dbFunction.ExecuteSQL(Build(obj1, Fields).GetSql_Insert());
        }

        public bool Update(o_doc_small_items obj1)
        {
            return Update(obj1, string.Join(",", Fields));
        }

        /// <summary>只修改指定的字段(逗号分隔)</summary>
        public bool Update(o_doc_small_items obj1, string fieldList)
        {
            SqlBuilder sb = Build(obj1, fieldList.Split(','));
            if (sb == null) return false;
            // The row is found by obj1.MainID, so the object must carry the id of an existing
            // entry.
            sb.SetUpdateWhere("MainID", obj1.MainID);
            return dbFunction.ExecuteSQL(sb.GetSql_Update());
        }

        public bool Delete(string str_MainID)
        {
            return dbFunction.ExecuteSQL("delete from doc_small_items where MainID=" + SafeID(str_MainID));
        }

        public DataSet SelectAll()
        {
            return dbFunction.GetDataSet("select * from doc_small_items");
        }

        public DataSet SelectByID(string str_MainID)
        {
            return dbFunction.GetDataSet("select * from doc_small_items where MainID=" + SafeID(str_MainID));
        }

        public DataSet SelectByCond(string cond)
        {
            return dbFunction.GetDataSet("select * from doc_small_items where " + cond);
        }

        public DataSet SelectByClass(string className)
        {
            // A null className is treated as "". Each ' is doubled, so a value like a'b stays
            // inside the quoted literal. Rows with equal 序号 come back in no fixed order.
            return dbFunction.GetDataSet("select * from doc_small_items where 类别='" + (className ?? "").Replace("'", "''") + "' order by 序号");
        }
    }
}

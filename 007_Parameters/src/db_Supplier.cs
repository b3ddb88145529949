/*
 * Reads and writes rows of the 供应商 table, plus a few supplier-wide queries. Build copies each
 * listed property of an o_Supplier into a SqlBuilder and returns null at the first field AddField
 * rejects. The Insert overloads always use the full Fields list, while Update can limit the
 * columns and then keys the statement on 供应商ID. Delete, SelectByID and Update_供应商 pass the id
 * through SafeID. SelectByCond and the SET text of Update_供应商 are inserted verbatim.
 */
using System;
using System.Data;
using Frame;
using Frame.Database;

namespace Parameters
{
    /// <summary>
    /// 供应商表的数据操作: one row per supplier, keyed by the identity column 供应商ID.
    /// Values go through SqlBuilder, which quotes text; ids are read as whole numbers.
    /// </summary>
    public class db_Supplier : base_db
    {
        /// <summary>
        /// Only Build uses this constant; the delete, select and update statements below spell the
        /// table name out.
        /// </summary>
        private const string TableName = "供应商";

        /// <summary>
        /// Every column the Insert overloads write and the one-argument Update sets, in the order
        /// they are added. 供应商ID is absent because it is the key.
        /// </summary>
        private static readonly string[] Fields = { "供应商分类", "拼音码", "名称", "地址", "联系人", "联系电话", "联系电话2",
            "期初应付额", "期初已付额", "期初欠款额", "期初优惠额", "期初预付额", "应付额", "预付款", "已停用", "默认供应商",
            "供应商备注", "账号", "税号", "默认资产分类ID", "采购折扣" };

        private static string SafeID(string id)
        {
            // A rejected id leaves value at 0, so "x" is sent as 供应商ID=0.
            int value;
            int.TryParse(id, out value);
            return value.ToString();
        }

        private static SqlBuilder Build(o_Supplier obj1, string[] fields)
        {
            SqlBuilder sb = new SqlBuilder();
            sb.SetTableName(TableName);
            foreach (string field in fields)
            {
                if (!sb.AddField(field.Trim(), CommonX.ReturnPropertyResult(obj1, field.Trim())))
                    return null;
            }
            return sb;
        }

        public bool Insert(o_Supplier obj1)
        {
            return dbFunction.ExecuteSQL(Build(obj1, Fields).GetSql_Insert());
        }

        public bool Insert(o_Supplier obj1, ref int autoID)
        {
            // Builds the same statement as the other Insert, but passes autoID by reference to
            // dbFunction.ExecuteSQL so that call can write a value back to the caller.
            return dbFunction.ExecuteSQL(Build(obj1, Fields).GetSql_Insert(), ref autoID);
        }

        public bool Update(o_Supplier obj1)
        {
            return Update(obj1, string.Join(",", Fields));
        }

        /// <summary>只修改指定的字段(逗号分隔); a name that is no property of o_Supplier fails the update</summary>
        public bool Update(o_Supplier obj1, string fieldList)
        {
            SqlBuilder sb = Build(obj1, fieldList.Split(','));
            if (sb == null) return false;
            // The WHERE clause uses obj1.供应商ID, so the object must carry the id of the row to
            // change, whichever columns fieldList names.
            sb.SetUpdateWhere("供应商ID", obj1.供应商ID);
            return dbFunction.ExecuteSQL(sb.GetSql_Update());
        }

        public bool Delete(string str_供应商ID)
        {
            return dbFunction.ExecuteSQL("delete from 供应商 where 供应商ID=" + SafeID(str_供应商ID));
        }

        public DataSet SelectAll()
        {
            return dbFunction.GetDataSet("select * from 供应商");
        }

        public DataSet SelectByID(string str_供应商ID)
        {
            return dbFunction.GetDataSet("select * from 供应商 where 供应商ID=" + SafeID(str_供应商ID));
        }

        public DataSet SelectByCond(string cond)
        {
            return dbFunction.GetDataSet("select * from 供应商 where " + cond);
        }

        /// <summary>清除默认供应商标记, so that only the supplier saved next is the default</summary>
        public bool UpdateDefaultValueForTable()
        {
            // Touches only rows whose flag is 1, so rows already at 0 are not rewritten.
            return dbFunction.ExecuteSQL("update 供应商 set 默认供应商=0 where 默认供应商=1");
        }

        public bool Update_供应商(string Cond_修改值, string str_供应商ID)
        {
            // Cond_修改值 is placed straight after SET. For example, "应付额=0" with id "5" gives
            // "update 供应商 set 应付额=0 where 供应商ID=5".
            return dbFunction.ExecuteSQL("update 供应商 set " + Cond_修改值 + " where 供应商ID=" + SafeID(str_供应商ID));
        }

        public DataSet Select_供应商分类()
        {
            // distinct collapses repeated categories and <>'' drops blank ones. Rows whose 供应商分类
            // is NULL also drop out, since a comparison with NULL is never true.
            return dbFunction.GetDataSet("select distinct 供应商分类 from 供应商 where 供应商分类<>''");
        }
    }
}

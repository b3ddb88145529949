using System;
using System.Data;
using Frame;
using Frame.Database;

namespace Parameters
{
    /// <summary>
    /// 商品提成设置表(TiCheng_Setting): one row per goods (商品ID). Values go through SqlBuilder.
    /// </summary>
    public class db_TiCheng_Setting : base_db
    {
        private static readonly string[] Fields = { "单品提成", "百分比提成", "备注" };

        private static string SafeID(string id)
        {
            int value;
            int.TryParse(id, out value);
            return value.ToString();
        }

        public bool Insert(o_TiCheng_Setting obj1)
        {
            SqlBuilder sb = new SqlBuilder();
            sb.SetTableName("TiCheng_Setting");
            sb.AddField("商品ID", obj1.商品ID);
            foreach (string field in Fields)
                sb.AddField(field, CommonX.ReturnPropertyResult(obj1, field));
            return dbFunction.ExecuteSQL(sb.GetSql_Insert());
        }

        public bool Update(o_TiCheng_Setting obj1)
        {
            return Update(obj1, string.Join(",", Fields));
        }

        /// <summary>只修改指定的字段(逗号分隔)</summary>
        public bool Update(o_TiCheng_Setting obj1, string fieldList)
        {
            SqlBuilder sb = new SqlBuilder();
            sb.SetTableName("TiCheng_Setting");
            foreach (string field in fieldList.Split(','))
            {
                if (!sb.AddField(field.Trim(), CommonX.ReturnPropertyResult(obj1, field.Trim())))
                    return false;
            }
            sb.SetUpdateWhere("商品ID", obj1.商品ID);
            return dbFunction.ExecuteSQL(sb.GetSql_Update());
        }

        public DataSet SelectByID(string str_商品ID)
        {
            return dbFunction.GetDataSet("select * from TiCheng_Setting where 商品ID=" + SafeID(str_商品ID));
        }

        public DataSet SelectByCond(string cond)
        {
            return dbFunction.GetDataSet("select * from TiCheng_Setting where " + cond);
        }

        /// <summary>商品和它的提成设置; cond is appended after the join (e.g. " where a.已停用=0")</summary>
        public DataSet Select_商品提成信息(string cond)
        {
            return dbFunction.GetDataSet("select a.商品ID, a.品名, a.规格, a.单位, a.零售价, b.单品提成, b.百分比提成, b.备注"
                + " from 商品档案 a left join TiCheng_Setting b on a.商品ID = b.商品ID " + cond);
        }
    }
}

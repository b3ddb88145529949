/*
 * Builds SQL for the SetJiFen table and runs it through dbFunction. Insert and Update assemble
 * statements with SqlBuilder from an o_SetJiFen. Delete and the select methods build the SQL text
 * by string concatenation and return a bool or a DataSet.
 */
using Frame.Database;
namespace Parameters
{
    public class db_SetJiFen : base_db
    {
        public db_SetJiFen()
            : base()
        { }

        public bool Insert(o_SetJiFen obj1)
        {
            SqlBuilder oSql = new SqlBuilder();
            oSql.SetTableName("SetJiFen");
            oSql.AddField("消耗积分", obj1.消耗积分);
            oSql.AddField("兑现商品", obj1.兑现商品);
            oSql.AddField("兑现商品ID", obj1.兑现商品ID);
            oSql.AddField("备注", obj1.备注);
            string sql = oSql.GetSql_Insert();
            return dbFunction.ExecuteSQL(sql);
        }

        public bool Update(o_SetJiFen obj1)
        {
            SqlBuilder oSql = new SqlBuilder();
            oSql.SetTableName("SetJiFen");
            oSql.AddField("消耗积分", obj1.消耗积分);
            oSql.AddField("兑现商品", obj1.兑现商品);
            oSql.AddField("兑现商品ID", obj1.兑现商品ID);
            oSql.AddField("备注", obj1.备注);
            // 设置ID only selects the row to change, and the four fields above are the ones written.
            oSql.SetUpdateWhere("设置ID", obj1.设置ID);
            string sql = oSql.GetSql_Update();
            return dbFunction.ExecuteSQL(sql);
        }

        public bool Delete(string str_设置ID)
        {
            int i_设置ID;
            // A non-integer ID returns false without running any SQL.
            if (!int.TryParse(str_设置ID, out i_设置ID))
                return false;
            string sql;
            sql = ("delete from SetJiFen where 1=1 ");
            sql = sql + " and 设置ID = " + i_设置ID.ToString();
            return dbFunction.ExecuteSQL(sql);
        }

        public System.Data.DataSet SelectAll()
        {
            string sql;
            sql = ("select * from SetJiFen");
            sql = sql + " order by 设置ID ";
            return dbFunction.GetDataSet(sql);
        }

        public System.Data.DataSet SelectByID(string str_设置ID)
        {
            int i_设置ID;
            // The TryParse result is ignored, so a non-numeric ID leaves 0 and the query looks for
            // 设置ID = 0.
            int.TryParse(str_设置ID, out i_设置ID);
            string sql = ("select 设置ID,消耗积分,兑现商品,兑现商品ID,备注 from SetJiFen where 1=1");
            sql = sql + " and 设置ID = " + i_设置ID.ToString();
            return dbFunction.GetDataSet(sql);
        }

        public System.Data.DataSet SelectByCond(string cond)
        {
            // cond is appended after "where 1=1" as it is, so it must start with a connective, for
            // example " and 消耗积分 > 100"; an empty cond returns every row.
            string sql = ("select 设置ID,消耗积分,兑现商品,兑现商品ID,备注 from SetJiFen where 1=1   ") + cond;
            return dbFunction.GetDataSet(sql);
        }
    }
}

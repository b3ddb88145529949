// db_GongYi_Detail: the lines of a process template (o_GongYi_Detail, table 工艺明细: the materials, 原料或产品 =
// "原料Tag", and the products, "产品Tag", with quantity per unit processed and warehouse). Parameters has the
// object (o_/os_GongYi_Detail) but no data class; Stock's process windows call this one.
using System.Data;
using Frame.Database;
using Parameters;

namespace Stock
{
    public class db_GongYi_Detail : base_db
    {
        private static string Id(string s)
        {
            int i;
            return int.TryParse(s, out i) ? i.ToString() : "0";
        }

        /// <summary>The template's materials or products with their goods and warehouse names.</summary>
        public DataSet Get_明细(string 工艺ID, string 原料或产品)
        {
            string kind = 原料或产品 == "产品Tag" ? "产品Tag" : "原料Tag";
            string sql = "select d.工艺明细ID, d.工艺ID, d.商品ID, d.数量, d.原料或产品, d.仓库ID, g.品名, g.规格, g.单位, g.品牌,"
                + " g.商家编码, l.仓库名称 as 仓库 from 工艺明细 d left join 商品档案 g on g.商品ID = d.商品ID"
                + " left join tb_Lib l on l.仓库ID = d.仓库ID where d.工艺ID = @id and d.原料或产品 = @kind order by d.工艺明细ID";
            // the template and the kind go in as parameters; empty comes back null, as DBConnect.GetDataSet gives it
            if (!dbFunction.IniConnect(dbFunction.conMsg)) return null;
            IDbCommand cmd = dbFunction.iMakeCommand();
            cmd.Connection = dbFunction.DbConnect1;
            cmd.CommandText = sql;
            foreach (var nv in new[] { new object[] { "@id", int.Parse(Id(工艺ID)) }, new object[] { "@kind", kind } })
            {
                IDbDataParameter p = cmd.CreateParameter();
                p.ParameterName = (string)nv[0];
                p.Value = nv[1];
                cmd.Parameters.Add(p);
            }
            IDbDataAdapter da = dbFunction.iMakeAdapter();
            da.SelectCommand = cmd;
            DataSet ds = new DataSet();
            da.Fill(ds);
            return ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 ? ds : null;
        }

        public bool Insert(o_GongYi_Detail o)
        {
            SqlBuilder builder = new SqlBuilder();
            builder.SetTableName("工艺明细");
            builder.AddField("工艺ID", o.工艺ID);
            builder.AddField("商品ID", o.商品ID);
            builder.AddField("数量", o.数量);
            builder.AddField("原料或产品", o.原料或产品);
            builder.AddField("仓库ID", o.仓库ID);
            return dbFunction.ExecuteSQL(builder.GetSql_Insert());
        }

        public bool Update(o_GongYi_Detail o)
        {
            SqlBuilder builder = new SqlBuilder();
            builder.SetTableName("工艺明细");
            builder.AddField("商品ID", o.商品ID);
            builder.AddField("数量", o.数量);
            builder.AddField("仓库ID", o.仓库ID);
            builder.SetUpdateWhere("工艺明细ID", o.工艺明细ID);
            return dbFunction.ExecuteSQL(builder.GetSql_Update());
        }

        public bool Delete(string 工艺明细ID)
        {
            return dbFunction.ExecuteSQL("delete from 工艺明细 where 工艺明细ID = " + Id(工艺明细ID));
        }

        public bool DeleteBy工艺(string 工艺ID)
        {
            return dbFunction.ExecuteSQL("delete from 工艺明细 where 工艺ID = " + Id(工艺ID));
        }
    }
}

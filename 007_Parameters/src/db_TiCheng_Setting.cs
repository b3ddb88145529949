/*
 * Stores per-goods commission settings in TiCheng_Setting and builds the salesperson commission
 * reports from them. Insert writes 商品ID along with Fields, while Update writes only the chosen
 * fields and finds the row by 商品ID. The two report queries share two fragments. 销售帐 joins each
 * sales line in nd_Zhang_Out to its slip, its goods and its commission setting. 提成金额 turns a
 * setting into amounts for whichever row alias it is formatted with.
 */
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
        /// <summary>
        /// 商品ID is not listed because it is the key, so Insert adds it separately and Update uses
        /// it only in the WHERE clause.
        /// </summary>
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
            return dbFunction.GetDataSet("select a.商品ID, a.品名, a.规格, a.单位, a.零售价, a.条码, a.拼音码, b.单品提成, b.百分比提成, b.备注"
                + " from 商品档案 a left join TiCheng_Setting b on a.商品ID = b.商品ID " + cond);
        }

        /// <summary>
        /// {0} is the alias whose 数量 and 销售金额 are used, and {1} names the percentage column. ISNULL
        /// makes goods with no setting earn 0. Example: 单品提成 2, 百分比提成 5, 数量 10 and 销售金额 300 give
        /// 2*10 = 20 and 5*300/100 = 15.
        /// </summary>
        const string 提成金额 = "ISNULL(t.单品提成, 0) * {0}.数量 AS 单品提成金额, ISNULL(t.百分比提成, 0) * {0}.销售金额 / 100 AS {1}";
        /// <summary>
        /// The LEFT JOIN keeps sales lines whose goods have no TiCheng_Setting row; their t columns
        /// come back NULL.
        /// </summary>
        const string 销售帐 = " FROM nd_Zhang_Out z INNER JOIN Piao_Out p ON p.ID = z.销售票ID INNER JOIN 商品档案 g ON g.商品ID = z.商品ID"
            + " LEFT JOIN TiCheng_Setting t ON t.商品ID = z.商品ID";

        /// <summary>每个业务员卖出的每种商品及其提成 (FrmQ_业务员报表 单品提成); cond = " and ..." on p (Piao_Out), z (nd_Zhang_Out), g (商品档案)</summary>
        public DataSet Select_单品提成金额(string cond)
        {
            // The inner query sums 数量 and 销售金额 per salesperson and goods, and commission is worked
            // out on those sums. 提成合计 repeats both formulas and adds them, e.g. 20 + 15 = 35. The
            // t joined inside the subquery is not visible outside it, so the outer query joins
            // TiCheng_Setting again.
            return dbFunction.GetDataSet("SELECT s.业务员, s.商品ID, s.品名, s.规格, s.单位, s.数量, s.销售金额, " + string.Format(提成金额, "s", "提成百分比金额")
                + ", ISNULL(t.单品提成, 0) * s.数量 + ISNULL(t.百分比提成, 0) * s.销售金额 / 100 AS 提成合计 FROM (SELECT p.业务员, z.商品ID, g.品名, g.规格, g.单位,"
                + " SUM(z.数量) AS 数量, SUM(z.销售金额) AS 销售金额" + 销售帐 + " WHERE 1 = 1 " + cond
                + " GROUP BY p.业务员, z.商品ID, g.品名, g.规格, g.单位) s LEFT JOIN TiCheng_Setting t ON t.商品ID = s.商品ID");
        }

        /// <summary>单品提成的销售明细 (each slip line with its commission); cond as Select_单品提成金额</summary>
        public DataSet Select_单品明细提成金额(string cond)
        {
            // Works per sales line rather than per sum. The join to tb_Customer is a LEFT JOIN, so
            // a line whose 顾客ID has no customer row still appears, with a NULL 顾客名称.
            return dbFunction.GetDataSet("SELECT z.商品ID, p.日期, c.顾客名称, p.票号, g.品名, g.规格, g.单位, z.数量, z.进价, z.卖价, z.成本金额, z.销售金额, z.利润, "
                + string.Format(提成金额, "z", "百分比提成金额") + ", z.有效期, g.品牌, z.批号" + 销售帐
                + " LEFT JOIN tb_Customer c ON c.顾客ID = p.顾客ID WHERE 1 = 1 " + cond);
        }
    }
}

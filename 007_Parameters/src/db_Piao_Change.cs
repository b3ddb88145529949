/*
 * Reads and writes conversion-ticket records in Piao_Change through dbFunction, and queries the
 * related ticket and ledger views. Query methods build SELECT text in one of two ways: they append
 * a caller's condition after WHERE, or they fill {name} tokens with string Replace. They return
 * the DataSet from dbFunction.GetDataSet. Insert and Update copy the fields of an o_Piao_Change
 * into a SqlBuilder; updates are keyed on 转换票ID, and the bool from dbFunction.ExecuteSQL is passed
 * back. The class keeps no state between calls, and each method runs at most one statement.
 */
using System;
using Frame;
using Frame.Database;
using System.Data;

namespace Parameters
{
    /// <summary>
    ///转换票表(工艺料票)数据库表操作类
    /// </summary>
    public class db_Piao_Change :base_db
    {
        #region Method 方法

        /// <summary>
        /// 按条件查询出对应的转换票拆分记录
        /// </summary>
        /// <param name="cond">查询条件,不带where关键字</param>
        /// <returns>返回一个datatable</returns>
        public DataSet SelectPiao_ChaiFenByCond(string cond)
        {
            // cond goes in verbatim after WHERE, so it must be a complete condition; an empty
            // string leaves a bare WHERE. The same holds for SelectPiao_HeBingByCond below.
            String str = "SELECT * FROM  v_Piao_Change_Chai  WHERE " + cond;
            return dbFunction.GetDataSet(str);
        }
        /// <summary>
        /// 按条件查询出对应的转换票合并记录
        /// </summary>
        /// <param name="cond">查询条件,不带where关键字</param>
        /// <returns>返回一个datatable</returns>
        public DataSet SelectPiao_HeBingByCond(string cond)
        {
            String str = "SELECT * FROM  v_Piao_Change_He  WHERE " + cond;
            return dbFunction.GetDataSet(str);
        }

        /// <summary>
        /// 票信息界面
        /// 得到对于条件的票，包括转换票
        /// </summary>
        /// <param name="cond">查询条件,不带where关键字</param>
        /// <returns>返回一个datatable</returns>
        public DataSet SelectPiao_票信息(string cond)
        {
            // Replace swaps the single {cond} token for the caller's text. The result is the same
            // as appending cond after WHERE, as the methods above do.
            String str = "SELECT * FROM  v_Piao_Change_Change  WHERE {cond}";
            str = str.Replace("{cond}", cond);
            return dbFunction.GetDataSet(str);
        }

        /// <summary>
        /// 按条件查询出对应的转换票账明细信息
        /// </summary>
        /// <param name="cond">查询条件,不带where关键字</param>
        /// <returns>返回一个datatable</returns>
        public DataSet SelectZhang_明细信息(string cond)
        {
            String str = "SELECT * FROM  v_Zhang_Change_Mingxi   WHERE {cond}";
            str = str.Replace("{cond}", cond);
            return dbFunction.GetDataSet(str);
        }

        /// <summary>
        /// 票相关账的加工相关的明细信息
        /// 查询料票相关账的转换票的明细
        /// </summary>
        /// <param name="cond">查询条件,不带where关键字</param>
        /// <returns>返回一个datatable</returns>
        public DataSet SelectPiaoZhang_加工明细查询(string cond)
        {
            String str = "SELECT * FROM  v_PiaoZhang_Change_Mingxi   WHERE {cond}";
            str = str.Replace("{cond}", cond);
            return dbFunction.GetDataSet(str);
        }



        /// <summary>
        /// 票卡流通表
        /// </summary>
        /// <param name="ID_商品">商品id</param>
        /// <param name="str_批号">商品的批号</param>
        /// <param name="仓库ID">商品的仓库，0代表全部仓库</param>
        /// <returns></returns>
        public DataSet Select_单品流通报表(int ID_商品, string str_批号, int 仓库ID)
        {
            // The leading 1=1 lets every token expand to a fragment that starts with " and", or to
            // nothing. The query then stays valid whichever filters are present.
            string str = "SELECT * FROM vStock_Piao_Change WHERE 1=1{cond}{仓库条件1}{仓库条件2}{商品条件1}{商品条件2}{商品条件3}{批号条件1}{批号条件2}{批号条件3}";
            // A 仓库ID of 0 clears all three warehouse tokens, so the query spans every warehouse.
            // Any other value adds the warehouse filter, and the first two tokens also carry the
            // product filter.
            if (仓库ID != 0)
            {
                // Example: ID_商品=5 and 仓库ID=3 fill {仓库条件1} and {仓库条件2} with " and 商品ID=5 and
                // 仓库ID=3", and {cond} with " and 仓库ID=3". All parts are joined by AND, so
                // repeating a filter does not change which rows match.
                string str_商品 = " and 商品ID=" + ID_商品.ToString();
                str = str.Replace("{仓库条件1}", str_商品 + " and 仓库ID=" + 仓库ID.ToString());
                str = str.Replace("{仓库条件2}", str_商品 + " and 仓库ID=" + 仓库ID.ToString());
                str = str.Replace("{cond}", " and 仓库ID=" + 仓库ID.ToString());
            }
            else
            {
                str = str.Replace("{仓库条件1}", "");
                str = str.Replace("{仓库条件2}", "");
                str = str.Replace("{cond}", "");
            }
            // The product filter is always applied, whatever the warehouse and batch arguments
            // are.
            str = str.Replace("{商品条件1}", " and 商品ID=" + ID_商品.ToString());
            str = str.Replace("{商品条件2}", " and 商品ID=" + ID_商品.ToString());
            str = str.Replace("{商品条件3}", " and 商品ID=" + ID_商品.ToString());
            // An empty string drops the batch filter. A null batch still enters this branch, and
            // the ?? below turns it into " and 批号=''", which matches only empty batch numbers.
            if (str_批号 != "")
            {
                // Each single quote is doubled so the value stays inside the quoted SQL literal.
                // For example, A'1 becomes 'A''1'.
                string 批号 = (str_批号 ?? "").Replace("'", "''");
                str = str.Replace("{批号条件1}", " and 批号='" + 批号 + "'");
                str = str.Replace("{批号条件2}", " and 批号='" + 批号 + "'");
                str = str.Replace("{批号条件3}", " and 批号='" + 批号 + "'");
            }
            else
            {
                str = str.Replace("{批号条件1}", "");
                str = str.Replace("{批号条件2}", "");
                str = str.Replace("{批号条件3}", "");
            }

            return dbFunction.GetDataSet(str);
        }

        /// <summary>
        /// 判断是否存在空票。
        /// </summary>
        /// <returns>返回空票数量；0，不存在。</returns>
        public int Select_空票()
        {
            // count(*) returns a number even when no rows match, so a result of 0 means no
            // Piao_Info row has 状态ID=0.
            string str = "SELECT isnull(count(*),0) FROM Piao_Info WHERE 状态ID=0";

            return dbFunction.GetIntValue(str);
        }

        #endregion 

        #region Constructors 构造函数

        /// <summary><para>功能：构造函数。</para></summary>
        public db_Piao_Change()
        {
        }
        #endregion

        #region Methods 方法

        /// <summary>
        /// 插入信息。
        /// </summary>
        /// <param name="obj1">对象</param>
        /// <returns></returns>
        public bool Insert(o_Piao_Change obj1)
        {
            // 转换票ID is not among the fields added here, so the insert never sets the key column
            // itself.
            SqlBuilder sqlBulder = new SqlBuilder();
            sqlBulder.SetTableName(Piao_Change.Piao_Change_tableName);

            sqlBulder.AddField(Piao_Change.商品ID_field, obj1.商品ID);
            sqlBulder.AddField(Piao_Change.仓库ID_field, obj1.仓库ID);
            sqlBulder.AddField(Piao_Change.拆分或合并_field, obj1.拆分或合并);
            sqlBulder.AddField(Piao_Change.日期_field, obj1.日期);
            sqlBulder.AddField(Piao_Change.时间_field, obj1.时间);
            sqlBulder.AddField(Piao_Change.票号_field, obj1.票号);
            sqlBulder.AddField(Piao_Change.操作员_field, obj1.操作员);
            sqlBulder.AddField(Piao_Change.经办人_field, obj1.经办人);
            sqlBulder.AddField(Piao_Change.数量_field, obj1.数量);
            sqlBulder.AddField(Piao_Change.单价_field, obj1.单价);
            sqlBulder.AddField(Piao_Change.金额_field, obj1.金额);
            sqlBulder.AddField(Piao_Change.批号_field, obj1.批号);
            sqlBulder.AddField(Piao_Change.备注_field, obj1.备注);
            sqlBulder.AddField(Piao_Change.票供应商ID_field, obj1.票供应商ID);

            string sql = sqlBulder.GetSql_Insert();

            return dbFunction.ExecuteSQL(sql);
        }
        /// <summary>
        /// 插入信息。
        /// </summary>
        /// <param name="obj1">对象</param>
        /// <param name="autoID">返回转换票表自动id</param>
        /// <returns></returns>
        public bool Insert(o_Piao_Change obj1, ref int autoID)
        {
            // Builds the same 14 columns as the insert above. The only difference is that autoID
            // is passed by reference to ExecuteSQL to receive the new row's id.
            SqlBuilder sqlBulder = new SqlBuilder();
            sqlBulder.SetTableName(Piao_Change.Piao_Change_tableName);

            sqlBulder.AddField(Piao_Change.商品ID_field, obj1.商品ID);
            sqlBulder.AddField(Piao_Change.仓库ID_field, obj1.仓库ID);
            sqlBulder.AddField(Piao_Change.拆分或合并_field, obj1.拆分或合并);
            sqlBulder.AddField(Piao_Change.日期_field, obj1.日期);
            sqlBulder.AddField(Piao_Change.时间_field, obj1.时间);
            sqlBulder.AddField(Piao_Change.票号_field, obj1.票号);
            sqlBulder.AddField(Piao_Change.操作员_field, obj1.操作员);
            sqlBulder.AddField(Piao_Change.经办人_field, obj1.经办人);
            sqlBulder.AddField(Piao_Change.数量_field, obj1.数量);
            sqlBulder.AddField(Piao_Change.单价_field, obj1.单价);
            sqlBulder.AddField(Piao_Change.金额_field, obj1.金额);
            sqlBulder.AddField(Piao_Change.批号_field, obj1.批号);
            sqlBulder.AddField(Piao_Change.备注_field, obj1.备注);
            sqlBulder.AddField(Piao_Change.票供应商ID_field, obj1.票供应商ID);

            string sql = sqlBulder.GetSql_Insert();

            return dbFunction.ExecuteSQL(sql, ref autoID);
        }
        /// <summary>
        /// 更新信息
        /// </summary>
        /// <param name="obj1">对象</param>
        /// <returns></returns>
        public bool Update(o_Piao_Change obj1)
        {
            SqlBuilder sqlBulder = new SqlBuilder();
            sqlBulder.SetTableName(Piao_Change.Piao_Change_tableName);
            sqlBulder.AddField(Piao_Change.商品ID_field, obj1.商品ID);
            sqlBulder.AddField(Piao_Change.仓库ID_field, obj1.仓库ID);
            sqlBulder.AddField(Piao_Change.拆分或合并_field, obj1.拆分或合并);
            sqlBulder.AddField(Piao_Change.日期_field, obj1.日期);
            sqlBulder.AddField(Piao_Change.时间_field, obj1.时间);
            sqlBulder.AddField(Piao_Change.票号_field, obj1.票号);
            sqlBulder.AddField(Piao_Change.操作员_field, obj1.操作员);
            sqlBulder.AddField(Piao_Change.经办人_field, obj1.经办人);
            sqlBulder.AddField(Piao_Change.数量_field, obj1.数量);
            sqlBulder.AddField(Piao_Change.单价_field, obj1.单价);
            sqlBulder.AddField(Piao_Change.金额_field, obj1.金额);
            sqlBulder.AddField(Piao_Change.批号_field, obj1.批号);
            sqlBulder.AddField(Piao_Change.备注_field, obj1.备注);
            sqlBulder.AddField(Piao_Change.票供应商ID_field, obj1.票供应商ID);
            // The WHERE clause matches on obj1.转换票ID. Every other column is overwritten with
            // obj1's current values, including ones the caller did not mean to change.
            sqlBulder.SetUpdateWhere(Piao_Change.转换票ID_field, obj1.转换票ID);

            string sql = sqlBulder.GetSql_Update();

            return dbFunction.ExecuteSQL(sql);
        }

        /// <summary>
        /// 修改数据表字段
        /// </summary>
        /// <param name="obj1">对象</param>
        /// <param name="fieldList">字段列表(逗号隔开)</param>
        /// <returns></returns>
        public bool Update(o_Piao_Change obj1, string fieldList)
        {
            SqlBuilder sqlBulder = new SqlBuilder();
            sqlBulder.SetTableName(Piao_Change.Piao_Change_tableName);

            string[] fList;
            // Example: "数量, 金额" splits into "数量" and " 金额", and both are trimmed in the loop. Each
            // name must be a column name and also an o_Piao_Change property name, because the same
            // string is used for both.
            fList = fieldList.Split(',');

            for (int k = 0; k < fList.Length; k++)
            {
                // The value is read by reflection through CommonX.ReturnPropertyResult. The first
                // field that AddField rejects ends the method with false, and no SQL runs.
                if (!sqlBulder.AddField(fList[k].Trim(), CommonX.ReturnPropertyResult(obj1, fList[k].Trim())))
                    return false;
            }

            // The key is set after the loop, so a field list that includes 转换票ID still updates the
            // row matching obj1's id.
            sqlBulder.SetUpdateWhere(Piao_Change.转换票ID_field, obj1.转换票ID);

            string sql = sqlBulder.GetSql_Update();

            return dbFunction.ExecuteSQL(sql);
        }

        /// <summary>
        /// 按id删除
        /// </summary>
        /// <param name="str_转换票ID">根据转换票ID来删除的</param>
        /// <returns></returns>
        public bool Delete(string str_转换票ID)
        {
            int 转换票ID;
            // A non-numeric id returns false without touching the database. The parsed int is then
            // written back out, so only digits reach the SQL text.
            if (!int.TryParse(str_转换票ID, out 转换票ID))
                return false;
            string sql = "DELETE FROM Piao_Change";
            sql += " WHERE " + Piao_Change.转换票ID_field + "=" + 转换票ID.ToString() + "";
            return dbFunction.ExecuteSQL(sql);
        }

        /// <summary>
        /// 按默认方法查询
        /// </summary>
        /// <returns>返回</returns>
        public DataSet SelectAll()
        {
            string sql = "SELECT * FROM v_Piao_Change";
            return dbFunction.GetDataSet(sql);
        }

        /// <summary>
        /// 按ID查询
        /// </summary>
        /// <param name="str_转换票ID">根据转换票ID找对应的数据</param>
        /// <returns></returns>
        public DataSet SelectByID(string str_转换票ID)
        {
            int 转换票ID;
            // The TryParse result is ignored, and a failed parse leaves 转换票ID at 0. For example,
            // "abc" queries the rows where 转换票ID=0.
            int.TryParse(str_转换票ID, out 转换票ID);
            string sql = "SELECT * FROM v_Piao_Change";
            sql += " WHERE " + Piao_Change.转换票ID_field + "=" + 转换票ID.ToString() + "";
            return dbFunction.GetDataSet(sql);
        }


        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="cond">查询条件,不带where关键字</param>
        /// <returns>返回一个datatable</returns>
        public DataSet SelectByCond(string cond)
        {
            // cond is appended after WHERE unchanged, as in the view queries at the top of the
            // class.
            String str = "SELECT * FROM  v_Piao_Change  WHERE " + cond;
            return dbFunction.GetDataSet(str);
        }

        #endregion
    }
}

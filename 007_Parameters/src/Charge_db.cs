/*
 * Reads and writes rows of the HistoryPrice table and copies DataRow values into o_GongYi_Detail
 * objects. db_HistoryPrice builds SQL text and passes it to dbFunction: selects and deletes are
 * put together by string concatenation, while inserts and updates go through SqlBuilder. A row is
 * picked out by the pair 商品ID and 顾客ID. o_GongYi_Detail starts with zero or empty defaults, and
 * Mapping then overwrites each value whose column is not DBNull.
 */
using System;
using System.Data;

using Frame.Database;
namespace Parameters
{
    /// <summary>
    /// Charge_db 的摘要说明
    /// </summary>
    public class db_HistoryPrice : base_db
    {
        /// <summary>
        /// cond replaces the [cond] marker after "where 1=1", so it should begin with " and ...".
        /// An empty cond returns every row.
        /// </summary>
        public DataSet SelectPriceByCond(string cond)
        {
            string selectSQL = "SELECT * FROM HistoryPrice where 1=1 [cond]";
            selectSQL = selectSQL.Replace("[cond]", cond);
            DataSet ds = dbFunction.GetDataSet(selectSQL);
            return ds;
        }

        public db_HistoryPrice()
        {
        }
        // Insert
        public bool Insert(o_HistoryPrice obj1)
        {
            //填写一个新的纪录

            SqlBuilder sql = new SqlBuilder();
            sql.SetTableName("HistoryPrice");

            sql.AddField("商品ID", obj1.商品ID);
            sql.AddField("顾客ID", obj1.顾客ID);
            sql.AddField("购买价格", obj1.购买价格);
            sql.AddField("购买时间", obj1.购买时间);
            string sqlString = sql.GetSql_Insert();
            return dbFunction.ExecuteSQL(sqlString);
        }

        //Update
        public bool Update(o_HistoryPrice obj1)
        {

            // Both WHERE keys come from the same object as the SET fields, so this rewrites the
            // row that matches obj1's 商品ID and 顾客ID, and the key columns keep their values.
            SqlBuilder sql = new SqlBuilder();
            sql.SetTableName("HistoryPrice");

            sql.AddField("商品ID", obj1.商品ID);
            sql.AddField("顾客ID", obj1.顾客ID);
            sql.AddField("购买价格", obj1.购买价格);
            sql.AddField("购买时间", obj1.购买时间);
            sql.SetUpdateWhere("商品ID", obj1.商品ID);
            sql.SetUpdateWhere("顾客ID", obj1.顾客ID);

            string sqlString
            = sql.GetSql_Update();

            return dbFunction.ExecuteSQL(sqlString);
        }

        // Delete
        public bool Delete(string str_商品ID, string str_顾客ID)
        {
            string strSQL = "DELETE FROM HistoryPrice";
            strSQL = strSQL + " where 1=1";
            int 商品ID;
            // A string that does not parse leaves 0 in the id. For example, "12" and "x" produce
            // "... where 1=1 and 商品ID=12 and 顾客ID=0".
            int.TryParse(str_商品ID, out 商品ID);
            int 顾客ID;
            int.TryParse(str_顾客ID, out 顾客ID);
            string[] strArr = new string[5];
            strArr[0] = strSQL;
            strArr[1] = " and 商品ID=";
            strArr[2] = 商品ID.ToString();
            strArr[3] = " and 顾客ID=";
            strArr[4] = 顾客ID.ToString();
            strSQL = string.Concat(strArr);
            return dbFunction.ExecuteSQL(strSQL);
        }

        public DataSet SelectAll()
        {
            string strSQL = "SELECT * FROM HistoryPrice";
            // The "where 1=1" clause matches the pattern of the other queries and does not filter
            // anything.
            strSQL = strSQL + " where 1=1";
            strSQL = strSQL + " order by 商品ID";
            return dbFunction.GetDataSet(strSQL);
        }

        public DataSet SelectByID(string str_商品ID, string str_顾客ID)
        {
            string strSQL = "SELECT * FROM HistoryPrice where 1=1";
            int 商品ID;
            // As in Delete, an id that fails to parse becomes 0, and the query then looks for that
            // value.
            int.TryParse(str_商品ID, out 商品ID);
            int 顾客ID;
            int.TryParse(str_顾客ID, out 顾客ID);
            string[] strArr = new string[5];
            strArr[0] = strSQL;
            strArr[1] = " and 商品ID=";
            strArr[2] = 商品ID.ToString();
            strArr[3] = " and 顾客ID=";
            strArr[4] = 顾客ID.ToString();
            strSQL = string.Concat(strArr);
            return dbFunction.GetDataSet(strSQL);
        }

        public DataSet SelectByCond(string cond)
        {
            // Unlike SelectPriceByCond, cond is appended after a trailing space rather than
            // substituted. For example, " and 顾客ID=3" gives "...where 1=1  and 顾客ID=3".
            string strSQL = "SELECT * FROM HistoryPrice where 1=1 " + cond;
            return dbFunction.GetDataSet(strSQL);
        }
    }

    public class o_GongYi_Detail
    {
        /// <summary>
        /// These defaults remain for any column that Mapping finds as DBNull.
        /// </summary>
        public o_GongYi_Detail()
        {
            _工艺明细ID = 0;
            _工艺ID = 0;
            _商品ID = 0;
            _数量 = 0;
            _原料或产品 = "";
            _仓库ID = 0;
        }

        /// <summary>
        /// The row's table must have all six columns, because the DataRow indexer throws on a
        /// missing name. Numeric values are converted through ToString and int.Parse or
        /// decimal.Parse, so a value that is not numeric throws FormatException.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            if (dr["工艺明细ID"] != DBNull.Value)
            {
                _工艺明细ID = int.Parse(dr["工艺明细ID"].ToString());
            }
            if (dr["工艺ID"] != DBNull.Value)
            {
                _工艺ID = int.Parse(dr["工艺ID"].ToString());
            }
            if (dr["商品ID"] != DBNull.Value)
            {
                this._商品ID = int.Parse((dr["商品ID"]).ToString());
            }
            if (dr["数量"] != DBNull.Value)
            {
                _数量 = decimal.Parse(dr["数量"].ToString());
            }
            if (dr["原料或产品"] != DBNull.Value)
            {
                _原料或产品 = dr["原料或产品"].ToString();
            }
            if (dr["仓库ID"] != DBNull.Value)
            {
                _仓库ID = int.Parse(dr["仓库ID"].ToString());
            }
        }
                #region 定义参数表头变量
        private int _工艺明细ID;
        public int 工艺明细ID
        {
            get { return _工艺明细ID; }
            set { _工艺明细ID = value; }
        }
        private int _工艺ID;
        public int 工艺ID
        {
            get { return _工艺ID; }
            set { _工艺ID = value; }
        }
        private int _商品ID;
        public int 商品ID
        {
            get { return _商品ID; }
            set { _商品ID = value; }
        }
        private decimal _数量;
        public decimal 数量
        {
            get { return _数量; }
            set { _数量 = value; }
        }
        private string _原料或产品;
        public string 原料或产品
        {
            get { return _原料或产品; }
            set { _原料或产品 = value; }
        }
        private int _仓库ID;
        public int 仓库ID
        {
            get { return _仓库ID; }
            set { _仓库ID = value; }
        }
        #endregion
    }
}

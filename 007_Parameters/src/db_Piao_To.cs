/*
 * Reads and writes rows of the tb_Piao_To table, and runs read-only queries on tb_PiaoInfo and
 * tb_piaozhang, all through the dbFunction object inherited from base_db. Insert and Update
 * register column/value pairs on a new SqlBuilder and send the SQL it generates. Delete and the
 * select methods build SQL text by concatenation instead. Methods taking an ID string parse it to
 * int first and stop early with false or null. Select负库存商品 picks one of two query templates from
 * global settings and then fills in their placeholder tokens.
 */
#region Using directives
using System;
using System.Data;

using Frame;
using Frame.Database;
#endregion

namespace Parameters
{
    public class db_Piao_To : base_db
    {
        #region 构造函数 : Constructor
        /// <summary>
        /// 构造函数
        /// </summary>
        public db_Piao_To()
        {
        }
        #endregion
        
        #region 表的增删改操作 : SQL Action
        /// <summary>
		/// 插入操作(自动计算并赋值自动增长ID)
		/// </summary>
		/// <param name="obj1">要保存的信息</param>
		/// <returns>true:成功 false:失败</returns>
        public bool Insert(o_Piao_To obj1)
        {
            // A fresh SqlBuilder is used per call; the table name is set before the fields, and
            // 调库票ID is never added, so the insert leaves that column's value to the database.
            SqlBuilder sql = new SqlBuilder();
            
            sql.SetTableName("tb_Piao_To");
            sql.AddField("从仓库ID", obj1.从仓库ID);
            sql.AddField("到仓库ID", obj1.到仓库ID);
            sql.AddField("日期", obj1.日期);
            sql.AddField("票号", obj1.票号);
            sql.AddField("时间", obj1.时间);
            sql.AddField("操作员", obj1.操作员);
            sql.AddField("品种数", obj1.品种数);
            sql.AddField("调库金额", obj1.调库金额);
            sql.AddField("票状态", obj1.票状态);
            sql.AddField("备注", obj1.备注);
            
            string strSql = (string)sql.GetSql_Insert();
            
            return (bool)dbFunction.ExecuteSQL(strSql);
        }
        
        /// <summary>
		/// 插入操作(返回设置自动增长值)
		/// </summary>
		/// <param name="obj1">要保存的信息</param>
		/// <param name="autoID">设置的自动增长ID</param>
		/// <returns>true:成功 false:失败</returns>
        public bool Insert(o_Piao_To obj1, ref int autoID)
        {
            SqlBuilder sql = new SqlBuilder();
            
            sql.SetTableName("tb_Piao_To");
            sql.AddField("从仓库ID", obj1.从仓库ID);
            sql.AddField("到仓库ID", obj1.到仓库ID);
            sql.AddField("日期", obj1.日期);
            sql.AddField("票号", obj1.票号);
            sql.AddField("时间", obj1.时间);
            sql.AddField("操作员", obj1.操作员);
            sql.AddField("品种数", obj1.品种数);
            sql.AddField("调库金额", obj1.调库金额);
            sql.AddField("票状态", obj1.票状态);
            sql.AddField("备注", obj1.备注);
            
            string strSql = (string)sql.GetSql_Insert();
            
            // dbFunction is cast to DBConnect to reach the ExecuteSQL overload that fills autoID;
            // the cast throws InvalidCastException if dbFunction is any other type.
            return ((DBConnect)dbFunction).ExecuteSQL(strSql, ref autoID);
        }
        
		/// <summary>
		/// 更新操作
		/// </summary>
		/// <param name="obj1">要更新的信息</param>
		/// <returns>true:成功 false:失败</returns>
        public bool Update(o_Piao_To obj1)
        {
            SqlBuilder sql = new SqlBuilder();
            
            sql.SetTableName("tb_Piao_To");
            sql.AddField("从仓库ID", obj1.从仓库ID);
            sql.AddField("到仓库ID", obj1.到仓库ID);
            sql.AddField("日期", obj1.日期);
            sql.AddField("票号", obj1.票号);
            sql.AddField("时间", obj1.时间);
            sql.AddField("操作员", obj1.操作员);
            sql.AddField("品种数", obj1.品种数);
            sql.AddField("调库金额", obj1.调库金额);
            sql.AddField("票状态", obj1.票状态);
            sql.AddField("备注", obj1.备注);
            // The row is matched on 调库票ID, which is not itself in the SET list, while all ten
            // other columns are overwritten with obj1's values.
            sql.SetUpdateWhere("调库票ID", obj1.调库票ID);
            
            string strSql = (string)sql.GetSql_Update();
            
            return (bool)dbFunction.ExecuteSQL(strSql);
        }
        
        /// <summary>
        /// Partial update: fieldList is a comma-separated list of names used both as column names
        /// and as obj1 property names, so the two must match; e.g. "票号, 备注" splits into "票号" and "
        /// 备注", and trimming gives two fields.
        /// </summary>
        public bool Update(o_Piao_To obj1, string fieldList)
        {
            SqlBuilder sql = new SqlBuilder();
            
            sql.SetTableName("tb_Piao_To");
            
            string[] list = fieldList.Split(',');
            for (int i = 0; i < list.Length; i++)
            {
                string tmp = list[i].Trim();
                // If AddField rejects any name, the method returns false at once and no SQL is
                // built or executed.
                if (sql.AddField(tmp, Frame.CommonX.ReturnPropertyResult(obj1, tmp)) == false) return false;
            }
            sql.SetUpdateWhere("调库票ID", obj1.调库票ID);
            
            string strSql = (string)sql.GetSql_Update();
            
            return (bool)dbFunction.ExecuteSQL(strSql);
        }
        
		/// <summary>
		/// 删除操作
		/// </summary>
		/// <param name="str_调库票ID">ID</param>
		/// <returns>true:成功 false:失败</returns>
        public bool Delete(string str_调库票ID)
        {
            int id;
            // An unparsable ID returns false before any SQL is built, and since id is an int only
            // digits are concatenated into the statement.
            if (!int.TryParse(str_调库票ID, out id)) return false;

            string strSql = "";
            
            strSql = strSql + "delete * from tb_Piao_To ";
            strSql = strSql + "where 调库票ID = " + id;
            
            return (bool)dbFunction.ExecuteSQL(strSql);
        }
        
        #endregion

        #region 取集合操作 : Get DataSet

		/// <summary>
		/// 取所有数据
		/// </summary>
		/// <returns>DataSet</returns>
        public DataSet SelectAll()
        {
            string strSql = @"
select
     调库票ID
    ,从仓库ID        
    ,到仓库ID       
    ,日期           
    ,票号           
    ,时间           
    ,操作员          
    ,品种数          
    ,调库金额         
    ,票状态          
    ,备注           
from tb_Piao_To";
            
            strSql = strSql + " ";
            strSql = strSql + "";

            return (DataSet)dbFunction.GetDataSet(strSql);
        }

		/// <summary>
		/// 取指定ID的数据
		/// </summary>
		/// <param name="str_调库票ID">ID</param>
		/// <returns>DataSet</returns>
        public DataSet SelectByID(string str_调库票ID)
        {
            int id;
            // Returns null rather than an empty DataSet for an unparsable ID, so callers must
            // check for null before reading tables.
            if (!int.TryParse(str_调库票ID, out id)) return null;

            string strSql = "";
            
            strSql = @"
select
     调库票ID
    ,从仓库ID        
    ,到仓库ID       
    ,日期           
    ,票号           
    ,时间           
    ,操作员          
    ,品种数          
    ,调库金额         
    ,票状态          
    ,备注           
from tb_Piao_To ";
            strSql = strSql + "where 调库票ID = " + id;

            return (DataSet)dbFunction.GetDataSet(strSql);
        }
        
		/// <summary>
		/// 根据条件取指定的数据
		/// </summary>
		/// <param name="cond">条件</param>
		/// <returns>DataSet</returns>
        public DataSet SelectByCond(string cond)
        {
            // cond is appended directly after the table name and a space, so it must carry its own
            // keyword, e.g. "where 票状态 = 1 order by 日期"; an empty cond returns every row.
            string strSql = @"
select
     调库票ID
    ,从仓库ID        
    ,到仓库ID       
    ,日期           
    ,票号           
    ,时间           
    ,操作员          
    ,品种数          
    ,调库金额         
    ,票状态          
    ,备注           
from tb_Piao_To " + cond;

            return (DataSet)dbFunction.GetDataSet(strSql);
        }
        #endregion

        //----------------------------------------------------------
        // 表 tb_PiaoInfo 取集合操作
        //----------------------------------------------------------
        #region 表 tb_PiaoInfo 取集合操作 : Get DataSet
        
		/// <summary>
		/// 根据条件取指定的数据
		/// </summary>
		/// <param name="cond">条件</param>
		/// <returns>DataSet</returns>
        public DataSet SelectPiaoInfoByCond(string cond)
        {
            // Same pattern as SelectByCond but for tb_PiaoInfo, whose column list differs from
            // tb_Piao_To's; cond again supplies its own where/order clause.
            string strSql = @"
select
     票ID
    ,票号
    ,从仓库ID
    ,到仓库ID
    ,日期
    ,操作类型ID
    ,操作员
    ,时间
    ,品种数
    ,总金额
    ,供应商ID
    ,进货金额
    ,采购单
    ,退货金额
    ,调库金额
    ,盘点方式ID
    ,盘前金额
    ,盘差金额
    ,验收处理
    ,备注
from tb_PiaoInfo " + cond;
            
            return (DataSet)dbFunction.GetDataSet(strSql);
        }
        #endregion

        //-----------------------------------------------------
        // 关联票种表的取集合操作
        //-----------------------------------------------------
        #region 关联票种表的取集合操作 : Get DataSet
        
		/// <summary>
		/// 根据条件取指定的数据
		/// </summary>
		/// <param name="cond">条件</param>
		/// <returns>DataSet</returns>
        public DataSet selectPiaoZhangByCond(string cond)
        {
            // Returns detail rows from tb_piaozhang; they link back to tb_Piao_To through 调库票ID,
            // so a cond such as "where 调库票ID = 5" lists one ticket's lines.
            string strSql = @"
select
     调库票ID
    ,商品ID
    ,单位ID
    ,单价
    ,数量
    ,金额
    ,备注
    ,规格
from tb_piaozhang " + cond;
            
            return (DataSet)dbFunction.GetDataSet(strSql);
        }
        #endregion
		#region func

		/// <summary>
		/// 验证此列表对应票帐是否一致
		/// </summary>
		public string Check_票帐数据一致性(int ID_调库票)
		{
			string reStr = "";

			string sql = "select * from tb_Piao_To where 调库票ID=" + ID_调库票.ToString();
			DataSet ds = dbFunction.GetDataSet(sql);
			// A null DataSet yields the empty string without reading any row.
			if (ds == null) return reStr;

			// Values come from row 0 of table 0, read as strings and converted with Frame.DataType
			// helpers.
			int 票种数=Frame.DataType.strToInt(ds.Tables[0].Rows[0]["品种数"].ToString());
			decimal 票金额=Frame.DataType.strToDecimal(ds.Tables[0].Rows[0]["调库金额"].ToString());

			int 帐种数=Frame.DataType.strToInt(ds.Tables[0].Rows[0]["品种数"].ToString());
			decimal 帐金额=Frame.DataType.strToDecimal(ds.Tables[0].Rows[0]["调库金额"].ToString());

			if ( 票种数!=帐种数)
			{
				return reStr;
			}

			// Amounts are compared after formatting to two decimals, so e.g. 10.001 and 10.004
			// both become "10.00" and count as equal.
			if (票金额.ToString("#0.00")!=帐金额.ToString("#0.00"))
			{
				return reStr;
			}

			return "";
		}
		
		#region select
		public int select_count(string strCond)
		{
			// strCond is placed after "where", so the caller passes only the condition, e.g. "票状态
			// = 1"; GetIntValue supplies the count as an int.
			string strSql="select count(*) from tb_Piao_To where " + strCond;

			return dbFunction.GetIntValue(strSql);
		}

		/// <summary>
		/// 选择空票
		/// </summary>
		public int Select_空票()
		{
			// Counts tb_Piao_To rows whose 调库票ID has no detail row in tb_piaoZhang.
			string strSql = "select count(*) from tb_Piao_To where 调库票ID not in (select 调库票ID from tb_piaoZhang)";
			
			return dbFunction.GetIntValue(strSql);
		}

		
		/// <summary>
		/// 筛选重复打印的票
		/// </summary>
		/// <returns></returns>
		public DataSet Select_重复打印(string cond)
		{
			// Unlike select_count, the count comes back as a DataSet holding a single value rather
			// than an int, and cond again follows "where".
			string strSql = "select count(*) from tb_Piao_To where " + cond;

			return (DataSet)dbFunction.GetDataSet(strSql);
		}

		/// <summary>
		/// 查询负库存的货物，返回dataset
		/// </summary>
		public DataSet Select负库存商品(string piaoID)
		{
			// An unparsable ticket ID returns null before any SQL is built.
			int id;
			if (!int.TryParse(piaoID, out id)) return null;

			// Default template: for each detail line of the ticket, 库存量 is the v_kucun stock plus
			// the vv_piaoZhang quantity summed per 商品ID. Tokens {piaoID}, {vendorColumns},
			// {vendorJoin} and {vendorFilter} are replaced below.
			string strSql = 
				" select  v_kucun.库存数量 + vv_piaoZhang.数量 as 库存量,"
				+ "   tb_piaozhang.调库票ID,"
				+ "   tb_piaozhang.商品ID,"
				+ "   tb_piaozhang.单位ID,"
				+ "   tb_piaozhang.单价,"
				+ "   tb_piaozhang.数量,"
				+ "   tb_piaozhang.批号,"
				+ "   tb_piaozhang.供应商ID,"
				+ "   tb_piaozhang.生产日期,"
				+ "   tb_piaozhang.有效日期"
				+ " from tb_piaozhang"
				+ "   inner join v_kucun"
				+ "     on tb_piaozhang.商品ID = v_kucun.商品ID"
				+ "   inner join (select sum(tb_piaozhang.数量) as 数量, tb_piaozhang.商品ID as 商品ID{vendorColumns}"
				+ "                 from tb_piaozhang as tb_piaozhang2"
				+ "                        inner join tb_piaozhang"
				+ "                                on tb_piaozhang.调库票ID = {piaoID}"
				+ "                               and tb_piaozhang2.调库票ID = tb_piaozhang.调库票ID"
				+ "                 group by tb_piaozhang.商品ID{vendorColumns}) as vv_piaoZhang"
				+ "     on vv_piaoZhang.商品ID = tb_piaozhang.商品ID{vendorJoin}"
				+ " where v_kucun.仓库ID = 14" //从五仓调虫 减库存
				+ "   and tb_piaozhang.调库票ID = {piaoID}{vendorFilter}";

			// When str_成本核算 equals the name of Type_成本核算.个别计价法, the template is swapped for one
			// that also groups and matches on 批号, uses isnull so a missing sum counts as 0, and
			// has no 仓库ID filter.
			if (global_Set.str_成本核算 == Type_成本核算.个别计价法.ToString()) //按批号核算
			{
				strSql = @"select
	v_kucun.库存数量 + isnull(vv_piaoZhang.数量,0) as 库存量,
	tb_piaozhang.调库票ID,
	tb_piaozhang.商品ID,
	tb_piaozhang.单位ID,
	tb_piaozhang.单价,
	tb_piaozhang.数量,
	tb_piaozhang.批号,
	tb_piaozhang.供应商ID,
	tb_piaozhang.生产日期,
	tb_piaozhang.有效日期
from
	tb_piaozhang,v_kucun,(select Sum(tb_piaozhang.数量) as 数量,tb_piaozhang.商品ID as 商品ID,tb_piaozhang.批号{vendorColumns} from tb_piaozhang,tb_piaozhang as tb_piaozhang2 where tb_piaozhang.调库票ID = {piaoID} and tb_piaozhang2.调库票ID = tb_piaozhang.调库票ID group by tb_piaozhang.商品ID,tb_piaozhang.批号{vendorColumns}) as vv_piaoZhang where 1=1
	and v_kucun.商品ID = tb_piaozhang.商品ID
	and vv_piaoZhang.商品ID = tb_piaozhang.商品ID
	and vv_piaoZhang.批号 = tb_piaozhang.批号{vendorJoin}
	and tb_piaozhang.调库票ID = {piaoID}{vendorFilter}";
			}

			// Replace substitutes every occurrence, so both {piaoID} tokens in either template
			// receive the parsed id.
			strSql = strSql.Replace("{piaoID}", id.ToString());

			// When Is_启用库存区分供应商 is true, 供应商ID is added to the subquery's select and group list
			// and to the join, and rows with 供应商ID 35 are excluded. Otherwise the tokens are
			// removed; either branch must clear all three, or literal braces would reach the
			// database.
			if (Frame.global_Set.Is_启用库存区分供应商==true) //按供应商区分
			{
				strSql = strSql.Replace("{vendorColumns}", ",tb_piaozhang.供应商ID");
				strSql = strSql.Replace("{vendorJoin}", " and vv_piaoZhang.供应商ID = tb_piaozhang.供应商ID");
				strSql = strSql.Replace("{vendorFilter}", " and (tb_piaozhang.供应商ID <> 35 ) ");
			}
			else
			{
				strSql = strSql.Replace("{vendorColumns}", "");
				strSql = strSql.Replace("{vendorJoin}", "");
				strSql = strSql.Replace("{vendorFilter}", "");
			}

			return (DataSet)dbFunction.GetDataSet(strSql);
		}
		#endregion

		#endregion
	}
}

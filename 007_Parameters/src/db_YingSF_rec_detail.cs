/*
 * Wraps the YingSF_rec_detail table in methods that build SQL text and pass it to
 * base_db.dbFunction, which returns a success flag or a DataSet. Insert and Update fill a
 * SqlBuilder with the same four columns. The methods that take 明细ID parse it before any database
 * call.
 */
using System;
using System.Data;
using Frame.Database;

namespace Parameters
{
	public class db_YingSF_rec_detail:base_db
	{
		public db_YingSF_rec_detail():base(){}

		public bool Insert(o_YingSF_rec_detail obj1)
		{
			SqlBuilder sb = new SqlBuilder();
			sb.SetTableName("YingSF_rec_detail");
			sb.AddField("[付款记录ID]",obj1.付款记录ID);
			sb.AddField("[关联票ID]",obj1.关联票ID);
			sb.AddField("[修改金额]",obj1.修改金额);
			sb.AddField("[修改优惠额]",obj1.修改优惠额);
			string sql=sb.GetSql_Insert();
			return base_db.dbFunction.ExecuteSQL(sql);
		}

		/// <summary>
		/// Writes the same four columns as Insert to the row whose 明细ID matches obj1, so a field
		/// left at its default replaces the stored value.
		/// </summary>
		public bool Update(o_YingSF_rec_detail obj1)
		{
			SqlBuilder sb = new SqlBuilder();
			sb.SetTableName("YingSF_rec_detail");
			sb.AddField("[付款记录ID]",obj1.付款记录ID);
			sb.AddField("[关联票ID]",obj1.关联票ID);
			sb.AddField("[修改金额]",obj1.修改金额);
			sb.AddField("[修改优惠额]",obj1.修改优惠额);
			sb.SetUpdateWhere("[明细ID]",obj1.明细ID);
			string sql=sb.GetSql_Update();
			return base_db.dbFunction.ExecuteSQL(sql);
		}

		public bool Delete(string str_明细ID)
		{
			string sql="";
			sql="delete YingSF_rec_detail";
			long lng_明细ID;
			// For example, "12a" fails to parse and returns false, while "42" yields "delete
			// YingSF_rec_detail where [明细ID]=42".
			if(!long.TryParse(str_明细ID,out lng_明细ID))
			{
				return false;
			}
			sql=sql+" where [明细ID]="+lng_明细ID;
			return base_db.dbFunction.ExecuteSQL(sql);
		}

		public DataSet SelectAll()
		{
			string sql="";
			sql="SELECT * FROM YingSF_rec_detail";
			sql=sql+" order by rqsj";
			return base_db.dbFunction.GetDataSet(sql);
		}

		public DataSet SelectByID(string str_明细ID)
		{
			string sql="SELECT * FROM YingSF_rec_detail";
			long lng_明细ID;
			// A bad key here returns null rather than false, so callers must check for null before
			// using the result.
			if(!long.TryParse(str_明细ID,out lng_明细ID))
			{
				return null;
			}
			sql=sql+" Where [明细ID]="+lng_明细ID;
			return base_db.dbFunction.GetDataSet(sql);
		}

		public DataSet SelectByCond(string cond)
		{
			// cond is appended exactly as given after Where, so the caller supplies the whole
			// condition text.
			string sql="SELECT * FROM YingSF_rec_detail Where "+cond;
			return base_db.dbFunction.GetDataSet(sql);
		}

		// 付款记录对应应收表明细查询 begin
		/// <summary>
		/// 通过应收序号查询 应收明细数据
		/// </summary>
		/// <param name="YingSF_ID">应收序号</param>
		public DataSet SelectYingSF_detailByCond(Int32 YingSF_ID, string SF)
		{
			string sql;
			sql = "";

			// "SF" picks subtypes starting with 实付 and "SP" those starting with 实预. Any other
			// value returns null without a query.
			if (SF == "SF")
			{
				sql = " BaseErpSeasonsSubType like '实付%' ";
			}
			else if (SF == "SP")
			{
				sql = " BaseErpSeasonsSubType like '实预%' ";
			}
			else
			{
				return null;
			}

			sql = sql.Replace("@YingSF_ID", YingSF_ID.ToString());

			return base_db.dbFunction.GetDataSet(sql);
		}
		// 付款记录对应应收表明细查询 end
	
	}//end of class
}

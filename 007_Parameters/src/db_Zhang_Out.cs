/*
 * Reads and writes the nd_Zhang_Out sale line rows. Each method builds a SQL string, either by
 * concatenation or by placeholder Replace, and passes it to the shared base_db.dbFunction
 * connection, which returns a DataSet or a bool. A ticket's lines are grouped by the 票ID column,
 * and a single line is keyed by 销售帐ID. The insert and update methods fill a
 * Frame.Database.SqlBuilder with the same 22 column/value pairs taken from an o_Zhang_Out object.
 * The GetSQL_ variants return that text instead of running it. None of the methods keeps state of
 * its own.
 */
using System;
using Frame;
using Frame.Database;

namespace Parameters
{
    /// <summary>
    /// Inherits base_db, whose static dbFunction is the connection that every method here goes
    /// through.
    /// </summary>
    public class db_Zhang_Out:Frame.Database.base_db
    {
        public System.Data.DataSet SelectBy_OutPiaoID(string OutPiaoID)
        {
            // Left joins keep a line even when no matching ware, provider or storage row exists,
            // leaving those columns null. OutPiaoID is appended unquoted, so it has to be numeric
            // text.
            string strSql = "SELECT nd_Zhang_Out.*,nd_Ware.CangKu,lk_Storage.CangKu as 仓库,nd_Ware.NameX,nd_Ware.Price as 现售价 ,lk_Provider.Name as 供应商 ,nd_Ware.UnitName,nd_Ware.DanJia,nd_Ware.JinJia,nd_Ware.guige as 规格,nd_Ware.xinghao as 型号,nd_Ware.chandi as 产地 FROM nd_Zhang_Out left join nd_Ware on   nd_Zhang_Out.商品ID      =  nd_Ware.ID  left join lk_Provider on   nd_Zhang_Out.帐供应商ID    =  lk_Provider.ID left join lk_Storage on   nd_Zhang_Out.仓库ID      =  lk_Storage.ID  WHERE   nd_Zhang_Out.票ID = " + OutPiaoID;
            strSql += " ORDER BY 销售票ID desc";
            // The cast to DBConnect reaches the three-argument GetDataSet overload, which names
            // the result table "Table".
            return ((Frame.Database.DBConnect)Frame.Database.base_db.dbFunction).GetDataSet(strSql, "Table", false);
        }

        public bool DeleteByPiao(string str_销售票ID)
        {
            string strSql="";
            // Deletes every line of the ticket, not only one row.
            strSql += "DELETE FROM nd_Zhang_Out WHERE 票ID = "+str_销售票ID;
            return Frame.Database.base_db.dbFunction.ExecuteSQL( strSql );
        }

        public System.Data.DataSet SelectZhangInfoByPiaoID(string InPiaoID)
        {
            string strSql = "";
            // Returns the same rows as SelectBy_OutPiaoID, without the joined ware, provider and
            // storage columns.
            strSql += "SELECT * FROM nd_Zhang_Out WHERE 票ID= " + InPiaoID;
            strSql += " ORDER BY 销售票ID desc";
            return Frame.Database.base_db.dbFunction.GetDataSet(strSql);
        }

        public System.Data.DataSet GetPiaoIDs(string GoodNameOrShuRuMa, string Type)
        {
            string strSql;
            // The {0} marker appears once per LIKE clause, and the Replace below fills every
            // occurrence. Name is always searched. Type adds one OR clause on spec, model or
            // origin, and any other Type value searches Name alone.
            strSql = "SELECT nd_Zhang_Out.销售票ID from nd_Zhang_out Left join  nd_Ware on  nd_Ware.ID = nd_Zhang_Out.商品ID WHERE Name like '%{0}%'";
            if ("规格" == Type)
            {
                strSql += " or guige like '%{0}%'";
            }
            if ("型号" == Type)
            {
                strSql += " or xinghao like '%{0}%'";
            }
            if ("产地" == Type)
            {
                strSql += " or chandi like '%{0}%'";
            }
            // Doubling single quotes keeps the text inside its literal. For example, input A'B
            // with Type 型号 gives "Name like '%A''B%' or xinghao like '%A''B%'". A null input
            // becomes empty, so the pattern is '%%'.
            strSql = strSql.Replace("{0}", (GoodNameOrShuRuMa ?? "").Replace("'", "''"));
            return Frame.Database.base_db.dbFunction.GetDataSet(strSql);
        }
        public System.Data.DataSet Select_经营利润(string str_数据,string str_项目,string str_起始日期,string str_结束日期)
        {
            string strSql = "";
            // Three display labels are mapped to columns: 毛利额 goes to 成本金额, 卖价合计金额 to 销售金额, and
            // 销售数量 to 数量. Any other value is used unchanged as the expression inside sum().
            if ("毛利额" == str_数据)
            {
                str_数据 = "nd_Zhang_Out.成本金额";
            }
            if ("卖价合计金额" == str_数据)
            {
                str_数据 = "nd_Zhang_Out.销售金额";
            }
            if ("销售数量" == str_数据)
            {
                str_数据 = "nd_Zhang_Out.数量";
            }
            // @项目 appears in both the select list and GROUP BY, and Replace fills both places. So
            // str_项目 must be a column expression that is valid in each place. Only rows whose 单据类型
            // is 零售 and whose 制票时间 falls inside the inclusive range are summed.
            strSql = "SELECT sum(@数据) as 合计,@项目 FROM nd_Zhang_Out inner join nd_Zhang_In_Out on nd_Zhang_Out.票ID = nd_Zhang_In_Out.票ID left join nd_Ware on nd_Zhang_Out.商品ID = nd_Ware.ID where 制票时间 >= '@起始日期' and 制票时间 <= '@结束日期' and 单据类型 = '零售'  group by @项目";
            // @数据 is replaced before @项目. Both are inserted as given, with no quoting.
            strSql = strSql.Replace("@数据", str_数据);
            strSql = strSql.Replace("@项目", str_项目);
            // The dates go inside existing quotes, so only their single quotes are doubled. A null
            // date becomes an empty literal.
            strSql = strSql.Replace("@起始日期", (str_起始日期 ?? "").Replace("'", "''"));
            strSql = strSql.Replace("@结束日期", (str_结束日期 ?? "").Replace("'", "''"));
           return Frame.Database.base_db.dbFunction.GetDataSet( strSql);
        }

        public bool Copy_Add_帐明细(string str_new票ID,string str_Old票ID,string str_时间,int int_正负值)
        {
            // INSERT…SELECT copies every line of the old ticket under the new ticket ID and stamps
            // each copy with the given time. Only 数量 and 销售金额 are multiplied by the sign. For
            // example, with -1, a line with 数量 3 and 销售金额 30 becomes -3 and -30, while 成本金额, 利润
            // and the other amounts keep their original sign.
            string strSql="insert into nd_Zhang_Out"
                + "(票ID,仓库ID,商品ID,数量,时间,卖价,进价,成本金额,销售金额,批号,有效期,序列号,帐备注,序号,是否积分,帐供应商ID,赠品标志,副数量,利润,单据明细value1,单据明细value2,单据明细value3,单据明细value4,单据明细value5,元币值,折扣,副单位成本价,折扣金额,折前售价,退入仓库ID,最终价格,纯利润)select "
                + "@new票ID,仓库ID,商品ID,数量*@正负值,'@时间',卖价,进价,成本金额,销售金额*@正负值,批号,有效期,序列号,帐备注,序号,是否积分,帐供应商ID,赠品标志,副数量,利润,单据明细value1,单据明细value2,单据明细value3,单据明细value4,单据明细value5,元币值,折扣,副单位成本价,折扣金额,折前售价,退入仓库ID ,最终价格,纯利润 from nd_Zhang_Out where 票ID=@Old票ID";
            strSql = strSql.Replace("@new票ID", str_new票ID);
            strSql = strSql.Replace("@Old票ID", str_Old票ID);
            strSql = strSql.Replace("@时间", (str_时间 ?? "").Replace("'", "''"));
            // int.ToString gives text such as "-1", so the SQL reads 数量*-1.
            strSql = strSql.Replace("@正负值", int_正负值.ToString());

            return Frame.Database.base_db.dbFunction.ExecuteSQL( strSql);
        }
        public System.Data.DataSet Query_销售商品数量(string str_销售票ID)
        {
            string strSql;
            // Filters on the 销售票ID column, not on 票ID, which the other ticket queries use.
            strSql = "select 数量 from nd_Zhang_Out where 销售票ID = @销售票ID";
            strSql = strSql.Replace("@销售票ID", str_销售票ID);
            return Frame.Database.base_db.dbFunction.GetDataSet( strSql);

        }
        #region 自动生成内容
        /// <summary>
        /// The constructor does no setup, since the connection lives in the static base.
        /// </summary>
        public db_Zhang_Out() // 构造函数
        {																		 
		}	


		/// <summary>
		/// 执行插入方法
		/// </summary>
        public bool Insert(o_Zhang_Out obj1)
        {
			Frame.Database.SqlBuilder sqlbd = new Frame.Database.SqlBuilder();
			sqlbd.SetTableName("nd_Zhang_Out");
			// The 销售票ID property is stored in column 票ID. 销售帐ID is never written by inserts; the
			// update methods use it only as the key.
			sqlbd.AddField("票ID",obj1.销售票ID);
			sqlbd.AddField("商品ID",obj1.商品ID);
			sqlbd.AddField("数量",obj1.数量);
			sqlbd.AddField("时间",obj1.时间);
			sqlbd.AddField("卖价",obj1.卖价);
			sqlbd.AddField("进价",obj1.进价);
			sqlbd.AddField("成本金额",obj1.成本金额);
			sqlbd.AddField("批号",obj1.批号);
			sqlbd.AddField("有效期",obj1.有效期);
			sqlbd.AddField("序列号",obj1.序列号);
			sqlbd.AddField("帐备注",obj1.帐备注);
			sqlbd.AddField("序号",obj1.序号);
			sqlbd.AddField("是否积分",obj1.是否积分);
			sqlbd.AddField("帐供应商ID",obj1.帐供应商ID);
			sqlbd.AddField("赠品标志",obj1.赠品标志);
			sqlbd.AddField("副数量",obj1.副数量);
			sqlbd.AddField("利润",obj1.利润);
			sqlbd.AddField("折扣",obj1.折扣);
			sqlbd.AddField("仓库ID",obj1.仓库ID);
			sqlbd.AddField("折前售价",obj1.折前售价);
			sqlbd.AddField("退入仓库ID",obj1.退入仓库ID);
			sqlbd.AddField("销售金额",obj1.销售金额);
			// GetSql_Insert turns the table name and the collected pairs into one INSERT
			// statement.
			string sqlcmd=sqlbd.GetSql_Insert();
			return Frame.Database.base_db.dbFunction.ExecuteSQL(sqlcmd);
		}
		/// <summary>
		/// 获取插入SQL语句.
		/// </summary>
        public string GetSQL_Insert(o_Zhang_Out obj1)
        {
			// Uses the same 22 pairs as both Insert methods, so a column added to one list needs
			// adding to the other two.
			Frame.Database.SqlBuilder sqlbd = new Frame.Database.SqlBuilder();
			sqlbd.SetTableName("nd_Zhang_Out");
			sqlbd.AddField("票ID",obj1.销售票ID);
			sqlbd.AddField("商品ID",obj1.商品ID);
			sqlbd.AddField("数量",obj1.数量);
			sqlbd.AddField("时间",obj1.时间);
			sqlbd.AddField("卖价",obj1.卖价);
			sqlbd.AddField("进价",obj1.进价);
			sqlbd.AddField("成本金额",obj1.成本金额);
			sqlbd.AddField("批号",obj1.批号);
			sqlbd.AddField("有效期",obj1.有效期);
			sqlbd.AddField("序列号",obj1.序列号);
			sqlbd.AddField("帐备注",obj1.帐备注);
			sqlbd.AddField("序号",obj1.序号);
			sqlbd.AddField("是否积分",obj1.是否积分);
			sqlbd.AddField("帐供应商ID",obj1.帐供应商ID);
			sqlbd.AddField("赠品标志",obj1.赠品标志);
			sqlbd.AddField("副数量",obj1.副数量);
			sqlbd.AddField("利润",obj1.利润);
			sqlbd.AddField("折扣",obj1.折扣);
			sqlbd.AddField("仓库ID",obj1.仓库ID);
			sqlbd.AddField("折前售价",obj1.折前售价);
			sqlbd.AddField("退入仓库ID",obj1.退入仓库ID);
			sqlbd.AddField("销售金额",obj1.销售金额);
			string sqlcmd=sqlbd.GetSql_Insert();
			return sqlcmd;
		}
		/// <summary>
		/// 执行插入方法并返回自增量
		/// </summary>
        public bool Insert(o_Zhang_Out obj1,ref int autoID)
        {
			Frame.Database.SqlBuilder sqlbd = new Frame.Database.SqlBuilder();
			sqlbd.SetTableName("nd_Zhang_Out");
			sqlbd.AddField("票ID",obj1.销售票ID);
			sqlbd.AddField("商品ID",obj1.商品ID);
			sqlbd.AddField("数量",obj1.数量);
			sqlbd.AddField("时间",obj1.时间);
			sqlbd.AddField("卖价",obj1.卖价);
			sqlbd.AddField("进价",obj1.进价);
			sqlbd.AddField("成本金额",obj1.成本金额);
			sqlbd.AddField("批号",obj1.批号);
			sqlbd.AddField("有效期",obj1.有效期);
			sqlbd.AddField("序列号",obj1.序列号);
			sqlbd.AddField("帐备注",obj1.帐备注);
			sqlbd.AddField("序号",obj1.序号);
			sqlbd.AddField("是否积分",obj1.是否积分);
			sqlbd.AddField("帐供应商ID",obj1.帐供应商ID);
			sqlbd.AddField("赠品标志",obj1.赠品标志);
			sqlbd.AddField("副数量",obj1.副数量);
			sqlbd.AddField("利润",obj1.利润);
			sqlbd.AddField("折扣",obj1.折扣);
			sqlbd.AddField("仓库ID",obj1.仓库ID);
			sqlbd.AddField("折前售价",obj1.折前售价);
			sqlbd.AddField("退入仓库ID",obj1.退入仓库ID);
			sqlbd.AddField("销售金额",obj1.销售金额);
			string sqlcmd=sqlbd.GetSql_Insert();
			// The cast to DBConnect reaches the ExecuteSQL overload that hands back the new row's
			// identity through autoID.
			return ((Frame.Database.DBConnect)Frame.Database.base_db.dbFunction).ExecuteSQL(sqlcmd, ref autoID);
		}
		/// <summary>
		/// 执行更新方法
		/// </summary>
		public bool Update(o_Zhang_Out obj1)
        {
			Frame.Database.SqlBuilder sqlbd = new Frame.Database.SqlBuilder();
			sqlbd.SetTableName("nd_Zhang_Out");
			sqlbd.AddField("票ID",obj1.销售票ID);
			sqlbd.AddField("商品ID",obj1.商品ID);
			sqlbd.AddField("数量",obj1.数量);
			sqlbd.AddField("时间",obj1.时间);
			sqlbd.AddField("卖价",obj1.卖价);
			sqlbd.AddField("进价",obj1.进价);
			sqlbd.AddField("成本金额",obj1.成本金额);
			sqlbd.AddField("批号",obj1.批号);
			sqlbd.AddField("有效期",obj1.有效期);
			sqlbd.AddField("序列号",obj1.序列号);
			sqlbd.AddField("帐备注",obj1.帐备注);
			sqlbd.AddField("序号",obj1.序号);
			sqlbd.AddField("是否积分",obj1.是否积分);
			sqlbd.AddField("帐供应商ID",obj1.帐供应商ID);
			sqlbd.AddField("赠品标志",obj1.赠品标志);
			sqlbd.AddField("副数量",obj1.副数量);
			sqlbd.AddField("利润",obj1.利润);
			sqlbd.AddField("折扣",obj1.折扣);
			sqlbd.AddField("仓库ID",obj1.仓库ID);
			sqlbd.AddField("折前售价",obj1.折前售价);
			sqlbd.AddField("退入仓库ID",obj1.退入仓库ID);
			sqlbd.AddField("销售金额",obj1.销售金额);
			// Every one of the 22 columns is overwritten on the row whose 销售帐ID matches the
			// object's key.
			sqlbd.SetUpdateWhere("销售帐ID",obj1.销售帐ID);
			string sqlcmd=sqlbd.GetSql_Update();
			return Frame.Database.base_db.dbFunction.ExecuteSQL(sqlcmd);
		}
		/// <summary>
		/// 获取更新SQL语句.
		/// </summary>
        public string GetSQL_Update(o_Zhang_Out obj1)
        {
			Frame.Database.SqlBuilder sqlbd = new Frame.Database.SqlBuilder();
			sqlbd.SetTableName("nd_Zhang_Out");
			sqlbd.AddField("票ID",obj1.销售票ID);
			sqlbd.AddField("商品ID",obj1.商品ID);
			sqlbd.AddField("数量",obj1.数量);
			sqlbd.AddField("时间",obj1.时间);
			sqlbd.AddField("卖价",obj1.卖价);

			sqlbd.AddField("进价",obj1.进价);
			sqlbd.AddField("成本金额",obj1.成本金额);
			sqlbd.AddField("批号",obj1.批号);
			sqlbd.AddField("有效期",obj1.有效期);
			sqlbd.AddField("序列号",obj1.序列号);
			sqlbd.AddField("帐备注",obj1.帐备注);
			sqlbd.AddField("序号",obj1.序号);
			sqlbd.AddField("是否积分",obj1.是否积分);
			sqlbd.AddField("帐供应商ID",obj1.帐供应商ID);
			sqlbd.AddField("赠品标志",obj1.赠品标志);
			sqlbd.AddField("副数量",obj1.副数量);
			sqlbd.AddField("利润",obj1.利润);
			sqlbd.AddField("折扣",obj1.折扣);
			sqlbd.AddField("仓库ID",obj1.仓库ID);
			sqlbd.AddField("折前售价",obj1.折前售价);
			sqlbd.AddField("退入仓库ID",obj1.退入仓库ID);
			sqlbd.AddField("销售金额",obj1.销售金额);
			// Builds the same statement as Update(obj1) but returns it unexecuted.
			sqlbd.SetUpdateWhere("销售帐ID",obj1.销售帐ID);
			string sqlcmd=sqlbd.GetSql_Update();
			return sqlcmd;
		}
		/// <summary>
		/// 执行更新特定列方法
		/// </summary>
        public bool Update(o_Zhang_Out obj1,string fieldList)
        {			
			Frame.Database.SqlBuilder sqlbd = new Frame.Database.SqlBuilder();
			sqlbd.SetTableName("nd_Zhang_Out");
			// fieldList is split on commas, and each trimmed name serves as both the column name
			// and the property name read from obj1. For example, "数量, 卖价" updates just those two
			// columns. If AddField returns false for any name, the method returns false before any
			// SQL is run.
			string [] str=fieldList.Split(new char[]{','});
			for (int i=0;i<str.Length;i++)
			{
				if (!sqlbd.AddField(str[i].Trim(), Frame.CommonX.ReturnPropertyResult(obj1,str[i].Trim())))
					return false;
			}
			sqlbd.SetUpdateWhere("销售帐ID",obj1.销售帐ID);
			string sqlcmd=sqlbd.GetSql_Update();
			return Frame.Database.base_db.dbFunction.ExecuteSQL(sqlcmd);
		}
		/// <summary>
		/// 执行删除方法
		/// </summary>
        public bool Delete(string str_销售帐ID)
        {
			string strSql;
			strSql = "";
			// Removes the single line identified by its 销售帐ID.
			strSql += "delete from nd_Zhang_Out where 销售帐ID = " + str_销售帐ID;
			return Frame.Database.base_db.dbFunction.ExecuteSQL(strSql);
		}
		/// <summary>
		/// 获取删除SQL语句.
		/// </summary>
        public string GetSQL_Delete(string str_销售帐ID)
        {
			string strSql;
			strSql = "";
			// Returns the same DELETE text as Delete without running it.
			strSql += "delete from nd_Zhang_Out where 销售帐ID = " + str_销售帐ID;
			return strSql;
		}
		/// <summary>
		/// 执行查询方法
		/// </summary>
        public System.Data.DataSet SelectAll()
        {			
			string strSql = "";
			// Groups the lines by 商品ID, and 数 holds the summed 数量 for each item.
			strSql += "select *,sum(数量) as 数  from nd_Zhang_Out";
			strSql += " GROUP BY 商品ID";
			return Frame.Database.base_db.dbFunction.GetDataSet(strSql);
		}
		/// <summary>
		/// 根据键值查询记录
		/// </summary>
        public System.Data.DataSet SelectByID(string str_销售帐ID)
        {			
			// The key is appended unquoted, so it must be numeric text.
			string strSql = "select * from nd_Zhang_Out where 销售帐ID = " +str_销售帐ID;
			return Frame.Database.base_db.dbFunction.GetDataSet(strSql);
		}
		/// <summary>
		/// 根据查询条件查询
		/// </summary>
        public System.Data.DataSet SelectByCond(string cond)
        {		
			// cond is placed after WHERE exactly as given, so the caller supplies a complete SQL
			// condition.
			string strSql = "select * from nd_Zhang_Out where "+cond;
			return Frame.Database.base_db.dbFunction.GetDataSet(strSql);
		}
		#endregion
    }
}

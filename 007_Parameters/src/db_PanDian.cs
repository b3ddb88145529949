/*
 * Reads and writes rows of the 盘点 table through the dbFunction helper inherited from base_db.
 * Query methods build SQL text and splice a caller-supplied condition into it, either by replacing
 * the ㄨ marker or by appending it after "where". Insert and update methods fill a
 * Frame.Database.SqlBuilder with the same eight columns. The Insert and Update methods run the
 * statement, while the GetSQL_ methods only return its text for the caller to run later.
 */
namespace Parameters
{
    using System;
    using System.Data;
    using Frame;
    using Frame.Database;

    public class db_PanDian : Frame.Database.base_db
    {
        /// <summary>
        /// 获得表单[盘点]里符合条件的差异数量合计
        /// </summary>
        public decimal Query_差异数量(string cond)
        {
            // Sums 差异数量 over the rows the query selects and reads that single value back as a
            // decimal.
            string sql = "select sum(差异数量) from [盘点]" ;
            sql = sql.Replace("ㄨ", cond);
            return dbFunction.GetDecimalValue(sql);
        }

        /// <summary>
        /// 使用一个条件来查询获得数据集
        /// </summary>
        public DataSet queyr_盘点管理(string cond)
        {
            string sql ;
            // global_Set.isAccessDatabase chooses between two SELECT texts. Column aliases differ
            // between them (经办人编号 versus 经办人代号 and 经办人名称, 产品编号 versus 商品代码), so code that reads
            // the result by column name depends on which branch ran.
            if (Frame.global_Set.isAccessDatabase )
            {
               // The lookups use LEFT OUTER JOIN, so a 盘点 row with no matching person, location,
               // supplier or product still appears, with nulls in the joined columns. The CASE
               // expressions turn 0/1 into '未完成'/'已完成' and 0/1/2 into '自动'/'相同'/'不同'; any other
               // value becomes NULL.
               sql = "select 盘点.盘点ID, dbo.base_人员.员工编号 as 经办人编号, 盘点.开始日期, 盘点.完成日期, 盘点.差异数量, 盘点.差异金额, 盘点.备注, case 盘点.盘点结束 when 0 then '未完成'  when 1 then '已完成' end as 盘点结束, b1.商品代码 as 产品编号, b1.商品名称 as 产品名称, b1.简称 as 产品简称, dbo.base_商品库房信息.区域 低值易耗, b1.规格 as 规格, b1.计量单位 as 单位, b1.批准文号 as 批准文号, b1.条形码 as 条形码, case 区分批号 when 0 then '自动' when 1 then '相同' when 2 then '不同' end as 区分批号, case 区分供应商 when 0 then '自动' when 1 then '相同' when 2 then '不同' end as 区分供应商,盘点.库房位置, base_供应商.供应商名称 as 存储供应商,盘点.盘点类型 as 存储类型 from 盘点 LEFT OUTER JOIN dbo.base_人员 ON 盘点.经办人ID =dbo.base_人员.人员ID LEFT OUTER JOIN dbo.base_商品库房信息 ON 盘点.库房位置 =dbo.base_商品库房信息.库房位置 LEFT OUTER JOIN dbo.base_供应商 ON 盘点.供应商ID=dbo.base_供应商.供应商ID LEFT OUTER JOIN (SELECT base_商品.商品ID, base_商品.商品代码, base_商品.商品名称, base_商品.规格,base_计量.计量单位, base_商品.简称, base_商品.批准文号, base_商品.条形码 FROM    base_计量 INNER JOIN base_商品 ON base_计量.计量ID = base_商品.库存计量ID) b1 ON 盘点.商品ID = b1.商品ID WHERE ㄨ";
            }
            else
           {
               sql = "select 盘点.盘点ID, base_员工.员工代号 as 经办人代号,base_员工.员工名称 as 经办人名称, 盘点.开始日期, 盘点.完成日期, 盘点.差异数量, 盘点.差异金额, 盘点.备注, case 盘点.盘点结束 when 0 then '未完成'  when 1 then '已完成' end as 盘点结束, b1.商品代码 as 商品代码, b1.商品名称 as 商品名称, b1.简称 as 简称,base_商品库房信息.区域 as 区域, b1.规格 as 规格, b1.计量单位 as 计量单位, b1.批准文号 as 批准文号, b1.条形码 as 条形码, case 区分批号 when 0 then '自动' when 1 then '相同' when 2 then '不同' end as 区分批号, case 区分供应商 when 0 then '自动' when 1 then '相同' when 2 then '不同' end as 区分供应商,盘点.库房位置,base_供应商.供应商名称 as 存储供应商,盘点.盘点类型 as 存储类型 from 盘点 LEFT OUTER JOIN base_员工 ON 盘点.经办人ID = base_员工.员工ID LEFT OUTER JOIN base_商品库房信息 ON 盘点.库房位置 = base_商品库房信息.库房位置 LEFT OUTER JOIN base_供应商 ON  盘点.供应商ID =base_供应商.供应商ID LEFT OUTER JOIN (SELECT base_计量.计量单位, base_商品.商品ID, base_商品.商品代码, base_商品.商品名称, base_商品.规格, base_商品.简称, base_商品.批准文号, base_商品.条形码 FROM base_计量 inner JOIN base_商品 ON base_计量.计量ID = base_商品.库存计量ID) as b1 ON 盘点.商品ID = b1.商品ID where ㄨ";

           }


            // Every ㄨ becomes cond, so cond must be a complete boolean expression such as "盘点.盘点结束
            // = 0"; an empty cond leaves nothing after WHERE.
            sql = sql.Replace("ㄨ", cond);
          

            return dbFunction.GetDataSet(sql);
        }

        public db_PanDian()
        {
        }

        /// <summary>
        /// 不带自动编号
        /// </summary>
        public bool Insert(o_PanDian obj1)
        {
            // Only these eight columns are written; 盘点ID is not set here.
            Frame.Database.SqlBuilder sqlBld = new Frame.Database.SqlBuilder();
            sqlBld.SetTableName("[盘点]");
            sqlBld.AddField("[开始日期]", obj1.开始日期);
            sqlBld.AddField("[完成日期]", obj1.完成日期);
            sqlBld.AddField("[差异数量]", obj1.差异数量);
            sqlBld.AddField("[差异金额]", obj1.差异金额);
            sqlBld.AddField("[盘点结束]", obj1.盘点结束);
            sqlBld.AddField("[备注]", obj1.备注);
            sqlBld.AddField("[区分批号]", obj1.区分批号);
            sqlBld.AddField("[区分供应商]", obj1.区分供应商);
            string strSql = sqlBld.GetSql_Insert();
            // Returns the success flag from dbFunction.ExecuteSQL for the built INSERT.
            return dbFunction.ExecuteSQL(strSql);

        }

        /// <summary>
        /// 获得插入用的SQL语句
        /// </summary>
        public string GetSQL_Insert(o_PanDian obj1)
        {
            Frame.Database.SqlBuilder sqlBld = new Frame.Database.SqlBuilder();
            sqlBld.SetTableName("[盘点]");
            sqlBld.AddField("[开始日期]", obj1.开始日期);
            sqlBld.AddField("[完成日期]", obj1.完成日期);
            sqlBld.AddField("[差异数量]", obj1.差异数量);
            sqlBld.AddField("[差异金额]", obj1.差异金额);
            sqlBld.AddField("[盘点结束]", obj1.盘点结束);
            sqlBld.AddField("[备注]", obj1.备注);
            sqlBld.AddField("[区分批号]", obj1.区分批号);
            sqlBld.AddField("[区分供应商]", obj1.区分供应商);

            // Builds the same INSERT as Insert but returns the text without executing it.
            return sqlBld.GetSql_Insert();

        }

        /// <summary>
        /// 带有自动编号
        /// </summary>
        public bool Insert(o_PanDian obj1, ref int autoID)
        {
            Frame.Database.SqlBuilder sqlBld = new Frame.Database.SqlBuilder();
            sqlBld.SetTableName("[盘点]");
            sqlBld.AddField("[开始日期]", obj1.开始日期);
            sqlBld.AddField("[完成日期]", obj1.完成日期);
            sqlBld.AddField("[差异数量]", obj1.差异数量);
            sqlBld.AddField("[差异金额]", obj1.差异金额);
            sqlBld.AddField("[盘点结束]", obj1.盘点结束);
            sqlBld.AddField("[备注]", obj1.备注);
            sqlBld.AddField("[区分批号]", obj1.区分批号);
            sqlBld.AddField("[区分供应商]", obj1.区分供应商);

            string strSql = sqlBld.GetSql_Insert();
            // autoID is passed by ref to this ExecuteSQL overload, which can assign it; the column
            // list matches the other Insert.
            return dbFunction.ExecuteSQL(strSql, ref autoID);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        public bool Update(o_PanDian obj1)
        {
            Frame.Database.SqlBuilder sqlBld = new Frame.Database.SqlBuilder();
            sqlBld.SetTableName("[盘点]");
            sqlBld.AddField("[开始日期]", obj1.开始日期);
            sqlBld.AddField("[完成日期]", obj1.完成日期);
            sqlBld.AddField("[差异数量]", obj1.差异数量);
            sqlBld.AddField("[差异金额]", obj1.差异金额);
            sqlBld.AddField("[盘点结束]", obj1.盘点结束);
            sqlBld.AddField("[备注]", obj1.备注);
            sqlBld.AddField("[区分批号]", obj1.区分批号);
            sqlBld.AddField("[区分供应商]", obj1.区分供应商);
            // The key comes from obj1.盘点ID, so only that row is targeted, and all eight columns
            // are overwritten with obj1's values.
            sqlBld.SetUpdateWhere("[盘点ID] = ", obj1.盘点ID);
            string strSql = sqlBld.GetSql_Update();
            return dbFunction.ExecuteSQL(strSql);

        }

        /// <summary>
        /// 获得更新用的SQL语句
        /// </summary>
        public string GetSQL_Update(o_PanDian obj1)
        {
            Frame.Database.SqlBuilder sqlBld = new Frame.Database.SqlBuilder();
            sqlBld.SetTableName("[盘点]");
            sqlBld.AddField("[开始日期]", obj1.开始日期);
            sqlBld.AddField("[完成日期]", obj1.完成日期);
            sqlBld.AddField("[差异数量]", obj1.差异数量);
            sqlBld.AddField("[差异金额]", obj1.差异金额);
            sqlBld.AddField("[盘点结束]", obj1.盘点结束);
            sqlBld.AddField("[备注]", obj1.备注);
            sqlBld.AddField("[区分批号]", obj1.区分批号);
            sqlBld.AddField("[区分供应商]", obj1.区分供应商);
            sqlBld.SetUpdateWhere("[盘点ID] = ", obj1.盘点ID);
            // Same UPDATE text as Update(o_PanDian), returned without being executed.
            return sqlBld.GetSql_Update();
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="obj1"></param>
        /// <param name="fieldList">带更新字段串，如 "Name,Address", 非破坏性更新</param>
        public bool Update(o_PanDian obj1, string fieldList)
        {
            Frame.Database.SqlBuilder sqlBld = new Frame.Database.SqlBuilder();
            sqlBld.SetTableName("[盘点]"); //不写的话出现undefined column

            // Splits on commas and trims each name, so "备注, 差异数量" yields two fields; each value is
            // read from obj1 by that name through ReturnPropertyResult.
            string[] fl = fieldList.Split(new char[] { ',' });
            for (int i = 0; i < fl.Length; i++)
            {
                // If AddField returns false for any name, the method returns false at once and no
                // SQL runs.
                if (!sqlBld.AddField(fl[i].Trim(), Frame.CommonX.ReturnPropertyResult(obj1, fl[i].Trim())))
                    return false;
            } //  for (int i = 0; i < fl.Length; i++)
            // Only the listed columns change; the row's other columns keep their stored values.
            sqlBld.SetUpdateWhere("[盘点ID] = ", obj1.盘点ID);
            string strSql = sqlBld.GetSql_Update();
            return dbFunction.ExecuteSQL(strSql);

        }

        /// <summary>
        /// 按id删除
        /// </summary>
        public bool Delete(string str_盘点ID)
        {
            int id_盘点;
            // TryParse leaves the id at 0 when parsing fails, so "abc" produces "and [盘点ID] = 0".
            int.TryParse(str_盘点ID, out id_盘点);
            string sql = "delete from [盘点]";
            // "1=1" is always true, so the appended ID test is the statement's only real filter.
            sql = sql + " where 1=1 ";
            sql = sql + " and [盘点ID] = " + id_盘点;
            return dbFunction.ExecuteSQL(sql);
        }

        /// <summary>
        /// 按ID获得删除的SQL语句
        /// </summary>
        public string GetSQL_Delete(string str_盘点ID)
        {
            int id_盘点;
            int.TryParse(str_盘点ID, out id_盘点);
            // Same DELETE text as Delete, returned for the caller to run.
            string sql = "delete from [盘点]";
            sql = sql + " where 1=1 ";
            sql = sql + " and [盘点ID] = " + id_盘点;
            return sql;
        }

        public DataSet SelectAll()
        {
            // Casting to char(4) returns the ID as fixed-width text, so 7 comes back as "7" padded
            // with spaces to four characters.
            string sql = "select cast(盘点ID as char(4)) 盘点ID, ";
            sql = sql + "[开始日期], [完成日期], [差异状态], [备注]";
            sql = sql + " from [盘点]";
            return dbFunction.GetDataSet(sql);
        }
        public System.Data.DataSet SelectByID(string str_盘点ID)
        {
            int id_盘点;
            int.TryParse(str_盘点ID, out id_盘点);
            // An unparsable ID string becomes 0, as in Delete, and the ID is returned as char(4)
            // text, as in SelectAll.
            string sql = "select cast(盘点ID as char(4)) 盘点ID, 开始日期, 完成日期, 差异状态, 备注 from [盘点]";
            sql = sql + " where [盘点ID] = " + id_盘点;
            return dbFunction.GetDataSet(sql);
        }

        public DataSet SelectByCond(string cond)
        {
            // cond is appended verbatim after "where " rather than replacing a marker, and unlike
            // SelectAll this returns 盘点ID uncast.
            string sql = "select 盘点ID, 开始日期, 完成日期, 差异状态, 备注 from [盘点] where ";
            sql = sql + cond;
            return dbFunction.GetDataSet(sql);
        }

    }
}

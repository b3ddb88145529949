/*
 * Builds and runs the SQL for the 商品档案 table and for reports that join it to category, brand,
 * stock and voucher tables. Insert and update statements come from a SqlBuilder filled field by
 * field from an o_Goods. Every other statement is assembled by string concatenation or by
 * replacing bracketed placeholders such as [cond], [top] and [截止日期]. All execution goes through
 * the dbFunction member of base_db, which answers with a bool for commands and a DataSet for
 * queries. Caller condition fragments are spliced in verbatim, and each method has its own rule
 * for whether a fragment carries its own WHERE, a leading AND, or neither; the batch update
 * methods run one UPDATE per item inside a single transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Frame;
using Frame.Database;

namespace Parameters
{
    /// <summary>
    /// Inherits base_db, whose dbFunction is used here both unqualified and as base_db.dbFunction.
    /// The qualified form shows it is a static member, so every instance of this class shares the
    /// same dbFunction and any transaction opened on it.
    /// </summary>
    public class db_Goods : base_db
    {
        public db_Goods()
            : base()
        {
        }

        /// <summary>
        /// 插入函数
        /// </summary>
        /// <param name="obj1">将要插入数据库的对象</param>
        /// <returns>成功：True，	不成功False</returns>
        public bool Insert(o_Goods obj1)
        {
            SqlBuilder sb = new SqlBuilder();
            // The column list below is repeated verbatim in GetSQL_Insert, the autoID Insert,
            // Update and GetSQL_Update. A new column must be added to each copy, or the variants
            // will write different sets of columns. 商品ID is not among them, so inserts leave that
            // column to the database.
            sb.SetTableName("商品档案");

            //以下是由程序生成的代码。	为修改成其他表的操作自动生成的代码。
            sb.AddField("分类1ID", obj1.分类1ID);
            sb.AddField("分类2ID", obj1.分类2ID);
            sb.AddField("拼音码", obj1.拼音码);
            sb.AddField("条码", obj1.条码);
            sb.AddField("品名", obj1.品名);
            sb.AddField("规格", obj1.规格);
            sb.AddField("单位", obj1.单位);
            sb.AddField("零售价", obj1.零售价);
            sb.AddField("参考售价", obj1.参考售价);
            sb.AddField("是否特价商品", obj1.是否特价商品);
            sb.AddField("特价", obj1.特价);
            sb.AddField("预警下限", obj1.预警下限);
            sb.AddField("品牌", obj1.品牌);
            sb.AddField("已停用", obj1.已停用);
            sb.AddField("商品备注", obj1.商品备注);
            sb.AddField("分类编号", obj1.分类编号);
            sb.AddField("副单位", obj1.副单位);
            sb.AddField("副单位比率", obj1.副单位比率);
            sb.AddField("普通限价", obj1.普通限价);
            sb.AddField("最低限价", obj1.最低限价);
            sb.AddField("默认进价", obj1.默认进价);
            sb.AddField("商品折扣", obj1.商品折扣);
            sb.AddField("参考价2", obj1.参考价2);
            sb.AddField("参考价3", obj1.参考价3);
            sb.AddField("库存总金额", obj1.库存总金额);
            sb.AddField("不计算库存", obj1.不计算库存);
            sb.AddField("积分金额", obj1.积分金额);
            sb.AddField("商家编码", obj1.商家编码);
            sb.AddField("启用序列号", obj1.启用序列号);
            //以上是由程序生成的代码。

            string querystr;
            // GetSql_Insert renders the collected field/value pairs into one INSERT statement for
            // 商品档案. The bool from ExecuteSQL is returned unchanged, so the caller learns only
            // success or failure and not the new key.
            querystr = sb.GetSql_Insert();

            return dbFunction.ExecuteSQL(querystr);
        }

        /// <summary>
        /// 插入函数
        /// </summary>
        /// <param name="obj1">将要插入数据库的对象</param>
        /// <returns>Insert的SQL语句</returns>
        public string GetSQL_Insert(o_Goods obj1)
        {
            // Builds exactly the same INSERT text as Insert but does not execute it, so a caller
            // can combine it with other statements or run it itself.
            SqlBuilder sb = new SqlBuilder();
            sb.SetTableName("商品档案");

            //以下是由程序生成的代码。	为修改成其他表的操作自动生成的代码。
            sb.AddField("分类1ID", obj1.分类1ID);
            sb.AddField("分类2ID", obj1.分类2ID);
            sb.AddField("拼音码", obj1.拼音码);
            sb.AddField("条码", obj1.条码);
            sb.AddField("品名", obj1.品名);
            sb.AddField("规格", obj1.规格);
            sb.AddField("单位", obj1.单位);
            sb.AddField("零售价", obj1.零售价);
            sb.AddField("参考售价", obj1.参考售价);
            sb.AddField("是否特价商品", obj1.是否特价商品);
            sb.AddField("特价", obj1.特价);
            sb.AddField("预警下限", obj1.预警下限);
            sb.AddField("品牌", obj1.品牌);
            sb.AddField("已停用", obj1.已停用);
            sb.AddField("商品备注", obj1.商品备注);
            sb.AddField("分类编号", obj1.分类编号);
            sb.AddField("副单位", obj1.副单位);
            sb.AddField("副单位比率", obj1.副单位比率);
            sb.AddField("普通限价", obj1.普通限价);
            sb.AddField("最低限价", obj1.最低限价);
            sb.AddField("默认进价", obj1.默认进价);
            sb.AddField("商品折扣", obj1.商品折扣);
            sb.AddField("参考价2", obj1.参考价2);
            sb.AddField("参考价3", obj1.参考价3);
            sb.AddField("库存总金额", obj1.库存总金额);
            sb.AddField("不计算库存", obj1.不计算库存);
            sb.AddField("积分金额", obj1.积分金额);
            sb.AddField("商家编码", obj1.商家编码);
            sb.AddField("启用序列号", obj1.启用序列号);
            //以上是由程序生成的代码。

            return sb.GetSql_Insert();
        }

        /// <summary>
        /// 插入函数(自动生成ID)
        /// </summary>
        /// <param name="obj1">将要插入数据库的对象</param>
        /// <returns>成功：True，	不成功False</returns>
        public bool Insert(o_Goods obj1, ref int autoID)
        {
            // Same field set as the plain Insert; the only difference is the ExecuteSQL overload
            // at the end.
            SqlBuilder sb = new SqlBuilder();
            sb.SetTableName("商品档案");

            //以下是由程序生成的代码。	为修改成其他表的操作自动生成的代码。
            sb.AddField("分类1ID", obj1.分类1ID);
            sb.AddField("分类2ID", obj1.分类2ID);
            sb.AddField("拼音码", obj1.拼音码);
            sb.AddField("条码", obj1.条码);
            sb.AddField("品名", obj1.品名);
            sb.AddField("规格", obj1.规格);
            sb.AddField("单位", obj1.单位);
            sb.AddField("零售价", obj1.零售价);
            sb.AddField("参考售价", obj1.参考售价);
            sb.AddField("是否特价商品", obj1.是否特价商品);
            sb.AddField("特价", obj1.特价);
            sb.AddField("预警下限", obj1.预警下限);
            sb.AddField("品牌", obj1.品牌);
            sb.AddField("已停用", obj1.已停用);
            sb.AddField("商品备注", obj1.商品备注);
            sb.AddField("分类编号", obj1.分类编号);
            sb.AddField("副单位", obj1.副单位);
            sb.AddField("副单位比率", obj1.副单位比率);
            sb.AddField("普通限价", obj1.普通限价);
            sb.AddField("最低限价", obj1.最低限价);
            sb.AddField("默认进价", obj1.默认进价);
            sb.AddField("商品折扣", obj1.商品折扣);
            sb.AddField("参考价2", obj1.参考价2);
            sb.AddField("参考价3", obj1.参考价3);
            sb.AddField("库存总金额", obj1.库存总金额);
            sb.AddField("不计算库存", obj1.不计算库存);
            sb.AddField("积分金额", obj1.积分金额);
            sb.AddField("商家编码", obj1.商家编码);
            sb.AddField("启用序列号", obj1.启用序列号);
            //以上是由程序生成的代码。

            string querystr;
            querystr = sb.GetSql_Insert();

            // autoID is handed on by reference to ExecuteSQL, and this method never assigns it.
            // Whatever value the caller sees afterwards comes from that overload, which the
            // summary names as the automatically generated ID.
            return dbFunction.ExecuteSQL(querystr, ref autoID);
        }

        /// <summary>
        /// 修改函数(以本表的主键为条件)
        /// </summary>
        /// <param name="obj1">将要修改数据库的对象</param>
        /// <returns>成功：True，	不成功False</returns>
        public bool Update(o_Goods obj1)
        {
            // Every column in the list is written from obj1, so a property left at its default on
            // a partly filled object overwrites the stored value. Use the fieldList overload to
            // change only chosen columns.
            SqlBuilder sb = new SqlBuilder();
            sb.SetTableName("商品档案");

            //以下是由程序生成的代码。	为修改成其他表的操作自动生成的代码。
            sb.AddField("分类1ID", obj1.分类1ID);
            sb.AddField("分类2ID", obj1.分类2ID);
            sb.AddField("拼音码", obj1.拼音码);
            sb.AddField("条码", obj1.条码);
            sb.AddField("品名", obj1.品名);
            sb.AddField("规格", obj1.规格);
            sb.AddField("单位", obj1.单位);
            sb.AddField("零售价", obj1.零售价);
            sb.AddField("参考售价", obj1.参考售价);
            sb.AddField("是否特价商品", obj1.是否特价商品);
            sb.AddField("特价", obj1.特价);
            sb.AddField("预警下限", obj1.预警下限);
            sb.AddField("品牌", obj1.品牌);
            sb.AddField("已停用", obj1.已停用);
            sb.AddField("商品备注", obj1.商品备注);
            sb.AddField("分类编号", obj1.分类编号);
            sb.AddField("副单位", obj1.副单位);
            sb.AddField("副单位比率", obj1.副单位比率);
            sb.AddField("普通限价", obj1.普通限价);
            sb.AddField("最低限价", obj1.最低限价);
            sb.AddField("默认进价", obj1.默认进价);
            sb.AddField("商品折扣", obj1.商品折扣);
            sb.AddField("参考价2", obj1.参考价2);
            sb.AddField("参考价3", obj1.参考价3);
            sb.AddField("库存总金额", obj1.库存总金额);
            sb.AddField("不计算库存", obj1.不计算库存);
            sb.AddField("积分金额", obj1.积分金额);
            sb.AddField("商家编码", obj1.商家编码);
            sb.AddField("启用序列号", obj1.启用序列号);
            //以上是由程序生成的代码。

            sb.SetUpdateWhere("商品ID", obj1.商品ID);

            // SetUpdateWhere on 商品ID, called just above, is what limits the UPDATE to one row. It
            // has to run before GetSql_Update renders the statement.
            string querystr;
            querystr = sb.GetSql_Update();

            return dbFunction.ExecuteSQL(querystr);
        }
        /// <summary>
        /// 修改函数
        /// </summary>
        /// <param name="obj1">将要修改数据库的对象</param>
        /// <returns>Update的SQL语句</returns>
        public string GetSQL_Update(o_Goods obj1)
        {
            // Produces the same UPDATE text as Update(o_Goods), including the 商品ID condition,
            // without running it.
            SqlBuilder sb = new SqlBuilder();
            sb.SetTableName("商品档案");

            //以下是由程序生成的代码。	为修改成其他表的操作自动生成的代码。
            sb.AddField("分类1ID", obj1.分类1ID);
            sb.AddField("分类2ID", obj1.分类2ID);
            sb.AddField("拼音码", obj1.拼音码);
            sb.AddField("条码", obj1.条码);
            sb.AddField("品名", obj1.品名);
            sb.AddField("规格", obj1.规格);
            sb.AddField("单位", obj1.单位);
            sb.AddField("零售价", obj1.零售价);
            sb.AddField("参考售价", obj1.参考售价);
            sb.AddField("是否特价商品", obj1.是否特价商品);
            sb.AddField("特价", obj1.特价);
            sb.AddField("预警下限", obj1.预警下限);
            sb.AddField("品牌", obj1.品牌);
            sb.AddField("已停用", obj1.已停用);
            sb.AddField("商品备注", obj1.商品备注);
            sb.AddField("分类编号", obj1.分类编号);
            sb.AddField("副单位", obj1.副单位);
            sb.AddField("副单位比率", obj1.副单位比率);
            sb.AddField("普通限价", obj1.普通限价);
            sb.AddField("最低限价", obj1.最低限价);
            sb.AddField("默认进价", obj1.默认进价);
            sb.AddField("商品折扣", obj1.商品折扣);
            sb.AddField("参考价2", obj1.参考价2);
            sb.AddField("参考价3", obj1.参考价3);
            sb.AddField("库存总金额", obj1.库存总金额);
            sb.AddField("不计算库存", obj1.不计算库存);
            sb.AddField("积分金额", obj1.积分金额);
            sb.AddField("商家编码", obj1.商家编码);
            sb.AddField("启用序列号", obj1.启用序列号);
            //以上是由程序生成的代码。

            sb.SetUpdateWhere("商品ID", obj1.商品ID);

            return sb.GetSql_Update();
        }

        /// <summary>
        /// 修改函数
        /// </summary>
        /// <param name="obj1">将要修改数据库的对象</param>
        /// <returns>成功：True，	不成功False</returns>
        public bool Update(o_Goods obj1, string fieldList)
        {
            SqlBuilder sb = new SqlBuilder();
            sb.SetTableName("商品档案");

            // fieldList is a comma-separated list of column names that must also be property names
            // on o_Goods. For example, "品名, 零售价" splits into "品名" and " 零售价", and the Trim on each
            // piece removes the space before it is used.
            string[] fieldArray = fieldList.Split(',');
            for (int i = 0; i < fieldArray.Length; i++)
            {
                // Each value is read from obj1 by name through Frame.CommonX.ReturnPropertyResult
                // using the trimmed name. If AddField reports false for any name, the method
                // returns false at once, before any SQL is built or executed, so a rejected name
                // leaves the database untouched.
                if (sb.AddField(fieldArray[i].Trim(), Frame.CommonX.ReturnPropertyResult(obj1, fieldArray[i].Trim())) == false)
                {
                    return false;
                }
            }

            // Only the listed columns appear in the SET part, while 商品ID still comes from obj1 and
            // selects the row.
            sb.SetUpdateWhere("商品ID", obj1.商品ID);

            string querystr;
            querystr = sb.GetSql_Update();

            return dbFunction.ExecuteSQL(querystr);
        }


        /// <summary>
        /// 删除函数byID
        /// </summary>
        /// <param name="str_商品ID">商品ID</param>
        /// <returns></returns>
        public bool Delete(string str_商品ID)
        {
            // The id text is spliced in unquoted, so it is expected to be a numeric literal; for
            // "15" the statement becomes DELETE FROM 商品档案 WHERE 1 = 1 AND 商品ID = 15. The WHERE 1 =
            // 1 prefix lets the AND clause be appended without a special case.
            string querystr;
            querystr = @"DELETE FROM 商品档案";
            querystr += " WHERE 1 = 1";
            querystr = querystr + " AND 商品ID = " + str_商品ID;

            return dbFunction.ExecuteSQL(querystr);
        }

        /// <summary>
        /// 删除函数byID
        /// </summary>
        public string GetSQL_Delete(string str_商品ID)
        {
            // Returns the same DELETE text as Delete without executing it.
            string querystr;
            querystr = @"DELETE FROM 商品档案";
            querystr += " WHERE 1 = 1";
            querystr = querystr + " AND 商品ID = " + str_商品ID;

            return querystr;
        }

        #region 查询类函数

        /// <summary>
        /// 查询全部
        /// </summary>
        /// <returns></returns>
        public DataSet SelectAll()
        {
            string querystr;
            querystr = @"SELECT * FROM 商品档案";

            // Rows with a 商品ID of zero or below are left out, and the descending order puts the
            // highest ids first.
            querystr += " WHERE 商品ID > 0";
            querystr += " ORDER BY 商品ID desc";

            return dbFunction.GetDataSet(querystr);
        }

        /// <summary>
        /// 按ID查询
        /// </summary>
        public DataSet SelectByID(string str_商品ID)
        {
            string querystr;
            // str_商品ID is appended unquoted after WHERE 1 = 1 AND, as in Delete.
            querystr = @"SELECT * FROM 商品档案 WHERE 1 = 1";
            querystr = querystr + " AND 商品ID = " + str_商品ID;

            return dbFunction.GetDataSet(querystr);
        }

        /// <summary>
        /// 按条件查询
        /// </summary>
        public DataSet SelectByCond(string cond)
        {
            string querystr;
            querystr = @"SELECT * FROM 商品档案";
            // cond is appended with no separator, so it has to start with a space and carry its
            // own WHERE, e.g. " WHERE 已停用 = 0". An empty cond returns the whole table.
            querystr += cond;

            return dbFunction.GetDataSet(querystr);
        }

        /// <summary>
        /// 带分类名称的查询
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public DataSet SelectInfByCond(string cond)
        {
            string querystr;
            // For goods with 是否多码 = 1, the 条码 and 拼音码 columns show the text <多条码>, and 一码多价 = 1
            // replaces 零售价 with <一码多价>. For that reason 零售价 and 特价 are cast to char, so those
            // columns hold text on every row. The INNER JOINs drop goods whose 分类1ID or 分类2ID has
            // no 商品分类 row, while the LEFT JOIN keeps goods without a brand. cond follows the last
            // join and supplies its own WHERE or ORDER BY.
            querystr = @"
SELECT 商品ID, (CASE 是否多码 WHEN 1 THEN '<多条码>' ELSE ifnull(条码, '') END) AS 条码, (CASE 是否多码 WHEN 1 THEN '<多条码>' ELSE ifnull(拼音码, '') END) AS 拼音码
	, 品名, f.名称 AS 商品分类1, e.名称 AS 商品分类2, 规格, 单位, (CASE 一码多价 WHEN 1 THEN '<一码多价>' ELSE cast(零售价 as char) END) AS 零售价
	, 库存总数, 参考售价, 是否特价商品, cast(特价 as char) AS 特价
	, a.预警下限, 最低限价, 普通限价, 进货价, 库存总金额, 商品折扣, 是否多码, 一码多价, (CASE 启用序列号 WHEN 1 THEN '是' WHEN 0 THEN '否' ELSE '' END) AS 启用序列号
	, b.名称 AS 品牌, (CASE a.已停用 WHEN 1 THEN '是' WHEN 0 THEN '否' ELSE '否' END) AS 已停用
	, 最近一次进价, 商品备注
FROM 商品档案 a
LEFT JOIN 品牌编码 b ON a.品牌 = b.ID
INNER JOIN 商品分类 e ON e.ID = a.分类2ID
INNER JOIN 商品分类 f ON f.ID = a.分类1ID
" + cond;

            return dbFunction.GetDataSet(querystr);
        }

        /// <summary>
        /// Uses the same joins and placeholder columns as SelectInfByCond, but without ifnull,
        /// casts, or the 一码多价 and 启用序列号 columns. A NULL 条码 or 拼音码 therefore stays NULL, and 零售价
        /// keeps its numeric type.
        /// </summary>
        public DataSet Select_拆分合并信息(string cond)
        {
            string querystr;
            querystr = @"
SELECT 商品ID, (CASE 是否多码 WHEN 1 THEN '<多条码>' ELSE 条码 END) AS 条码, (CASE 是否多码 WHEN 1 THEN '<多条码>' ELSE 拼音码 END) AS 拼音码
	, 品名, f.名称 AS 商品分类1, e.名称 AS 商品分类2, 规格, 单位, 零售价
	, 库存总数, 参考售价, 是否特价商品, 特价
	, a.预警下限, 最低限价, 普通限价, 进货价, 库存总金额, 商品折扣, 是否多码
	, b.名称 AS 品牌, (CASE a.已停用 WHEN 1 THEN '是' WHEN 0 THEN '否' ELSE '否' END) AS 已停用
	, 最近一次进价, 商品备注
FROM 商品档案 a
LEFT JOIN 品牌编码 b ON a.品牌 = b.ID
INNER JOIN 商品分类 e ON e.ID = a.分类2ID
INNER JOIN 商品分类 f ON f.ID = a.分类1ID
" + cond;

            return dbFunction.GetDataSet(querystr);
        }

        /// <summary>
        /// 查询商品的规格信息
        /// </summary>
        public DataSet SelectSizeByCond(string cond)
        {
            string querystr;
            // DISTINCT returns each 规格 value once; cond is appended with no separator and must
            // begin with a space.
            querystr = @"SELECT DISTINCT 规格 FROM 商品档案";
            querystr += cond;

            return dbFunction.GetDataSet(querystr);
        }

        #region 条码重构

        /// <summary>
        /// 转换商品条码的存储格式
        /// </summary>
        public bool toConvertMoreCode()
        {
            // Wraps every stored barcode in parentheses, e.g. 6901 becomes (6901). The NOT LIKE
            // '(%)' test skips values already wrapped, so a second run changes nothing. Empty
            // barcodes are skipped, and NULL ones too, because comparisons with NULL are not true.
            string querystr = @"
UPDATE 商品档案 SET 条码 = CONCAT('(', 条码, ')')
WHERE 条码 NOT LIKE '(%)' AND 条码 <> ''
";

            return dbFunction.ExecuteSQL(querystr);
        }

        #endregion

        /// <summary>
        /// 按条件查询[TOP  n]
        /// </summary>
        public DataSet SelectTopLimit_ByCond(string cond, int topCount)
        {
            string querystr;
            // topCount becomes part of the text, e.g. 5 gives SELECT TOP 5 * FROM 商品档案, and cond
            // follows with no separator.
            querystr = "SELECT TOP " + topCount.ToString() + " * FROM 商品档案";
            querystr += cond;

            return dbFunction.GetDataSet(querystr);
        }

        /// <summary>
        /// 按条件查询[TOP  n]
        /// </summary>
        public DataSet SelectLibLimit_ByGoodsType(string topCount, string cond, string sumCond)
        {
            string querystr = string.Empty;
            // topCount is inserted raw after SELECT, so it is either a full clause such as "TOP
            // 10" or empty. cond must start with WHERE because " AND a.商品ID IN" is appended right
            // after it. sumCond is the WHERE part of the subquery on 库存账单_拆分, so only goods with a
            // matching stock row are returned.
            querystr = @"SELECT " + topCount + @" a.*, b.名称 AS 品牌, c.名称 AS 分类1, d.名称 AS 分类
FROM 商品档案 a
LEFT JOIN 品牌编码 b ON a.品牌 = b.ID
INNER JOIN 商品分类 c ON c.ID = a.分类1ID
INNER JOIN 商品分类 d ON d.ID = a.分类2ID
" + cond + @" AND a.商品ID IN (SELECT 商品ID FROM 库存账单_拆分 " + sumCond + ")";

            return dbFunction.GetDataSet(querystr);
        }

        /// <summary>
        /// 查询各种商品整理中需要的信息
        /// </summary>
        public DataSet Select_带库存信息的单品明细()
        {
            string querystr;
            // 供应商列表 is a GROUP_CONCAT of the 伙伴ID values from 采购入库单_拆分 for each goods, skipping
            // lines with 商品ID 0; the LEFT JOIN gives NULL for goods never purchased. 拼音码 and
            // 最近一次进价 each appear a second time as 简码 and 附近一次进价. With no WHERE, every goods that
            // has both category rows is returned.
            querystr = @"
SELECT 商品ID, d.条码, d.拼音码, d.品名, f.名称 AS 商品分类1, e.名称 AS 商品分类2
	, d.规格, d.单位, d.零售价, d.库存总数, d.参考售价, d.是否特价商品, d.特价, d.预警下限
	, d.库存总金额, d.进货价, d.最低限价, d.普通限价, d.特价日期 
	, d.商品折扣, d.参考价2, d.参考价3, d.最近一次进价, d.商品备注
	, d.副单位, d.副单位比率, d.积分金额, d.商家编码
	, d.启用序列号, b.名称 AS 品牌, (CASE d.已停用 WHEN 1 THEN '是' WHEN 0 THEN '否' ELSE '否' END) AS 已停用
	, d.分类编号, d.分类1ID, d.分类2ID
	, d.拼音码 AS 简码
	, c.供应商列表, 最近一次进价 as 附近一次进价
FROM 商品档案 d 
LEFT JOIN 品牌编码 b ON d.品牌 = b.ID
INNER JOIN 商品分类 e ON e.ID = d.分类2ID
INNER JOIN 商品分类 f ON f.ID = d.分类1ID
LEFT JOIN(SELECT 商品ID,GROUP_CONCAT(a.伙伴ID) 供应商列表 FROM 采购入库单_拆分 a WHERE a.商品ID <> 0 GROUP BY 商品ID) c ON c.商品ID = d.商品ID";
            return dbFunction.GetDataSet(querystr);
        }

        /// <summary>
        /// 查询商品是否已在单据中使用过
        /// </summary>
        /// <param name="goodsID">商品ID</param>
        public bool QueryGoods_Used(string goodsID)
        {
            string querystr;

            // The three detail tables are checked in turn, and the first one with any line for
            // goodsID ends the method with true. Only when all three counts are zero is false
            // returned; goodsID is spliced unquoted.
            querystr = "SELECT COUNT(*) FROM 采购入库单_拆分 WHERE 商品ID = " + goodsID;
            if (base_db.dbFunction.GetRecordCount(querystr) > 0)
            {
                return true;
            }

            querystr = "SELECT COUNT(*) FROM 零售出库单_拆分 WHERE 商品ID = " + goodsID;
            if (base_db.dbFunction.GetRecordCount(querystr) > 0)
            {
                return true;
            }

            querystr = "SELECT COUNT(*) FROM 销售出库单_拆分 WHERE 商品ID = " + goodsID;
            if (base_db.dbFunction.GetRecordCount(querystr) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 删除函数byCond(条件字符串，包含"Where")
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public bool DeleteByCond(string cond)
        {
            // cond is appended directly and must start with a space and WHERE. An empty cond
            // leaves a bare DELETE FROM 商品档案, which removes every row.
            string querystr;
            querystr = "DELETE FROM 商品档案";
            querystr += cond;

            return dbFunction.ExecuteSQL(querystr);
        }

        /// <summary>
        /// 进销存统计
        /// </summary>
        /// <param name="Cond"></param>
        /// <param name="dt_开始"></param>
        /// <param name="dt_结束"></param>
        /// <param name="str_仓库ID"></param>
        /// <returns></returns>
        public DataSet Select_进销存(string Cond, DateTime dt_开始, DateTime dt_结束, string str_仓库ID)
        {
            string querystr;
            string str日期条件;
            string str截止日期;

            // Both dates are cut to yyyy-MM-dd. str日期条件 limits the movement subqueries i1 to i7 to
            // the period. str截止日期 has only the upper bound, so the opening figure i0 sums every
            // 库存初始单 line up to the end date.
            str日期条件 = "j.录入日期 >= '" + dt_开始.ToString("yyyy-MM-dd") + "' AND j.录入日期 <= '" + dt_结束.ToString("yyyy-MM-dd") + "'";
            str截止日期 = "j.录入日期 <= '" + dt_结束.ToString("yyyy-MM-dd") + "'";

            // Placeholders follow two patterns. [仓库ID1] to [仓库ID6] sit directly after [日期条件] and
            // receive text starting with AND, while [仓库ID7] and [仓库ID8] follow a literal AND and
            // need a complete predicate. [cond] follows WHERE, so Cond must not contain its own
            // WHERE. IFNULL(...,0) on each LEFT JOIN gives 0 for goods with no movement of that
            // kind.
            querystr = @"
SELECT a.商品ID, a.条码, a.品名, a.分类1ID, a.分类编号, f.名称 AS 商品分类1, e.名称 AS 商品分类2, a.规格, a.单位, a.零售价
	, IFNULL(i0.数量, 0) AS 期初库存数
	, IFNULL(i1.数量, 0) AS 进货入库数
	, IFNULL(i2.数量, 0) AS 采购入库数
	, IFNULL(i3.数量, 0) AS 调拨入库数
	, IFNULL(i4.数量, 0) AS 采购退出数
	, IFNULL(i5.数量, 0) AS 调拨出库数
	, IFNULL(i6.数量, 0) AS 零售出库数
	, IFNULL(i7.数量, 0) AS 销售出库数
FROM 商品档案 a 
LEFT JOIN 商品分类 e ON e.ID = a.分类2ID
INNER JOIN 商品分类 f ON f.ID = a.分类1ID
LEFT JOIN (SELECT i.商品ID, SUM(i.数量) AS 数量 FROM 库存初始单_拆分 i INNER JOIN 库存初始单 j ON i.初始票ID = j.初始票ID
						WHERE [截止日期] AND [仓库ID8] GROUP BY i.商品ID) i0 ON i0.商品ID = a.商品ID
LEFT JOIN (SELECT i.商品ID, SUM(i.数量) AS 数量 FROM 进货入库单_拆分 i INNER JOIN 进货入库单 j ON i.入库票ID = j.入库票ID
						WHERE [日期条件][仓库ID1] GROUP BY i.商品ID) i1 ON i1.商品ID = a.商品ID
LEFT JOIN (SELECT i.商品ID, SUM(i.数量) AS 数量 FROM 采购入库单_拆分 i INNER JOIN 采购入库单 j ON i.入库票ID = j.入库票ID
						WHERE [日期条件][仓库ID2] GROUP BY i.商品ID) i2 ON i2.商品ID = a.商品ID
LEFT JOIN (SELECT i.商品ID, SUM(i.数量) AS 数量 FROM 调拨入库单_拆分 i INNER JOIN 调拨入库单 j ON i.入库票ID = j.入库票ID
						WHERE [日期条件][仓库ID3] GROUP BY i.商品ID) i3 ON i3.商品ID = a.商品ID
LEFT JOIN (SELECT i.商品ID, SUM(i.数量) AS 数量 FROM 采购出库单_拆分 i INNER JOIN 采购出库单 j ON i.出库票ID = j.出库票ID
						WHERE [日期条件][仓库ID4] GROUP BY i.商品ID) i4 ON i4.商品ID = a.商品ID
LEFT JOIN (SELECT i.商品ID, SUM(i.数量) AS 数量 FROM 调拨出库单_拆分 i INNER JOIN 调拨出库单 j ON i.出库票ID = j.出库票ID
						WHERE [日期条件][仓库ID5] GROUP BY i.商品ID) i5 ON i5.商品ID = a.商品ID
LEFT JOIN (SELECT i.商品ID, SUM(i.数量) AS 数量 FROM 零售出库单_拆分 i INNER JOIN 零售出库单 j ON i.出库票ID = j.出库票ID
						WHERE [日期条件][仓库ID6] GROUP BY i.商品ID) i6 ON i6.商品ID = a.商品ID
LEFT JOIN (SELECT i.商品ID, SUM(i.数量) AS 数量 FROM 销售出库单_拆分 i INNER JOIN 销售出库单 j ON i.出库票ID = j.出库票ID
						WHERE [日期条件] AND [仓库ID7] GROUP BY i.商品ID) i7 ON i7.商品ID = a.商品ID
WHERE [cond]";

            // [cond] is replaced first, then the two date placeholders, each with Cond or the date
            // text inserted as is.
            querystr = querystr.Replace("[cond]", Cond);
            querystr = querystr.Replace("[日期条件]", str日期条件);
            querystr = querystr.Replace("[截止日期]", str截止日期);

            // With "3", the i1 filter reads ... AND j.仓库ID = 3 and i7 reads ... AND j.仓库ID = 3.
            // With "0", no warehouse filter is applied: the first six placeholders vanish and the
            // last two become 1 = 1, so the fixed AND still has an operand.
            if (str_仓库ID != "0")
            {
                querystr = querystr.Replace("[仓库ID1]", " AND j.仓库ID = " + str_仓库ID);
                querystr = querystr.Replace("[仓库ID2]", " AND j.仓库ID = " + str_仓库ID);
                querystr = querystr.Replace("[仓库ID3]", " AND j.仓库ID = " + str_仓库ID);
                querystr = querystr.Replace("[仓库ID4]", " AND j.仓库ID = " + str_仓库ID);
                querystr = querystr.Replace("[仓库ID5]", " AND j.仓库ID = " + str_仓库ID);
                querystr = querystr.Replace("[仓库ID6]", " AND j.仓库ID = " + str_仓库ID);
                querystr = querystr.Replace("[仓库ID7]", "j.仓库ID = " + str_仓库ID);
                querystr = querystr.Replace("[仓库ID8]", "j.仓库ID = " + str_仓库ID);
            }
            else
            {
                querystr = querystr.Replace("[仓库ID1]", "");
                querystr = querystr.Replace("[仓库ID2]", "");
                querystr = querystr.Replace("[仓库ID3]", "");
                querystr = querystr.Replace("[仓库ID4]", "");
                querystr = querystr.Replace("[仓库ID5]", "");
                querystr = querystr.Replace("[仓库ID6]", "");
                querystr = querystr.Replace("[仓库ID7]", "1 = 1");
                querystr = querystr.Replace("[仓库ID8]", "1 = 1");
            }

            return dbFunction.GetDataSet(querystr);
        }

        /// <summary>
        /// 分月进销情况报表
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public DataSet Select_分月进销(string cond)
        {
            string querystr;
            // cond replaces [cond] as is, so it must carry its own WHERE or be empty.
            querystr = @"SELECT * FROM v_分月明细明细 [cond]";

            querystr = querystr.Replace("[cond]", cond);

            return dbFunction.GetDataSet(querystr, "v_分月明细明细", false);
        }

        /// <summary>
        /// 统计库存
        /// </summary>
        /// <param name="cond"></param>
        /// <param name="DateTime_月底"></param>
        /// <returns></returns>
        public DataSet Select_库存(string cond, DateTime DateTime_月底)
        {
            string querystr;
            string str截止日期;

            // The cutoff is strict: 录入日期 must fall before DateTime_月底 plus one calendar month.
            // AddMonths keeps the day number but clamps it to the target month's length, so day 31
            // followed by a 30-day month lands on day 30 of that month.
            str截止日期 = "j.录入日期 < '" + DateTime_月底.AddMonths(1).ToString("yyyy-MM-dd") + "'";

            // 库存数量 is one signed sum of per-kind subtotals, each defaulted to 0 by IFNULL. It adds
            // i3, i, i2, i41, i8, i9, i10, i15, i13, i17, i18 and i19, and subtracts i0, i1, i4,
            // i43, i5, i6, i11, i12 and i16. 成本金额 repeats that sum inside ABS and multiplies by
            // 是否单品成本核算, so a flag of 0 yields 0, and with the flag 1 a 库存数量 of -5 gives 5. Rows
            // come from 库存账单_拆分, so a goods appears once per stock row.
            querystr = @"SELECT IFNULL(i3.数量,0) + IFNULL(i.数量,0) - IFNULL(i0.数量,0) - IFNULL(i1.数量,0) + IFNULL(i2.数量,0) 
- IFNULL(i4.数量,0) - IFNULL(i43.数量,0) - IFNULL(i5.数量,0) - IFNULL(i6.数量,0) + IFNULL(i41.数量,0) + IFNULL(i8.数量,0)
+ IFNULL(i9.数量,0) + IFNULL(i10.数量,0) - IFNULL(i11.数量,0) - IFNULL(i12.数量,0) + IFNULL(i15.数量,0) - IFNULL(i16.数量,0) + IFNULL(i13.数量,0)
+ IFNULL(i17.数量,0) + IFNULL(i18.数量,0) + IFNULL(i19.数量,0)
AS 库存数量, b.品名,c.名称,b.单位,b.零售价,ABS(IFNULL(i3.数量,0) + IFNULL(i.数量,0) - IFNULL(i0.数量,0) - IFNULL(i1.数量,0) + IFNULL(i2.数量,0) 
- IFNULL(i4.数量,0) - IFNULL(i43.数量,0) - IFNULL(i5.数量,0) - IFNULL(i6.数量,0) + IFNULL(i41.数量,0) + IFNULL(i8.数量,0)
+ IFNULL(i9.数量,0) + IFNULL(i10.数量,0) - IFNULL(i11.数量,0) - IFNULL(i12.数量,0) + IFNULL(i15.数量,0) - IFNULL(i16.数量,0) + IFNULL(i13.数量,0)
+ IFNULL(i17.数量,0) + IFNULL(i18.数量,0) + IFNULL(i19.数量,0)) * b.是否单品成本核算 AS 成本金额 
FROM 库存账单_拆分 a  
LEFT JOIN 商品档案 b ON a.商品ID = b.商品ID
INNER JOIN 商品分类 c ON c.ID=b.分类1ID 
LEFT JOIN(SELECT i.商品ID,SUM(i.数量) AS 数量 FROM 赠送入库单_拆分 i INNER JOIN 赠送入库单 j ON i.入库票ID=j.入库票ID
					INNER JOIN 入库类型编码 k ON j.入库类型ID = k.ID
					WHERE k.ID = 3 AND [截止日期] 
					GROUP BY i.商品ID) i ON i.商品ID=a.商品ID 
LEFT JOIN(SELECT i.商品ID,SUM(i.数量) AS 数量 FROM 采购入库单_拆分 i INNER JOIN 采购入库单 j ON i.入库票ID=j.入库票ID
					WHERE [截止日期] 
					GROUP BY i.商品ID) i0 ON i0.商品ID=a.商品ID 
LEFT JOIN(SELECT i.商品ID,SUM(i.数量) AS 数量 FROM 调拨出库单_拆分 i INNER JOIN 调拨出库单 j ON i.出库票ID=j.出库票ID
					WHERE [截止日期] 
					GROUP BY i.商品ID) i1 ON i1.商品ID=a.商品ID 
LEFT JOIN(SELECT i.商品ID,SUM(i.数量) AS 数量 FROM 赠送单_拆分 i INNER JOIN 赠送单 j ON i.赠送票ID=j.赠送票ID
					WHERE [截止日期] 
					GROUP BY i.商品ID) i2 ON i2.商品ID=a.商品ID 
LEFT JOIN(SELECT i.商品ID,SUM(i.数量) AS 数量 FROM 零售出库单_拆分 i INNER JOIN 零售出库单 j ON i.出库票ID=j.出库票ID
					WHERE [截止日期] 
					GROUP BY i.商品ID) i4 ON i4.商品ID=a.商品ID 
LEFT JOIN(SELECT i.商品ID,SUM(i.数量-i.数量赠送) AS 数量 FROM 销售出库单_拆分 i INNER JOIN 销售出库单 j ON i.出库票ID=j.出库票ID
					WHERE [截止日期] 
					GROUP BY i.商品ID) i43 ON i43.商品ID=a.商品ID 
LEFT JOIN(SELECT i.商品ID,SUM(i.数量) AS 数量 FROM 调拨入库单_拆分 i INNER JOIN 调拨入库单 j ON i.入库票ID=j.入库票ID
					WHERE [截止日期] 
					GROUP BY i.商品ID) i5 ON i5.商品ID=a.商品ID 
LEFT JOIN(SELECT i.商品ID,SUM(i.数量) AS 数量 FROM 采购出库单_拆分 i INNER JOIN 采购出库单 j ON i.出库票ID=j.出库票ID
					WHERE [截止日期] 
					GROUP BY i.商品ID) i6  ON i6.商品ID=a.商品ID 
LEFT JOIN(SELECT i.商品ID,SUM(i.数量)AS 数量 FROM 库存初始单_拆分 i INNER JOIN 库存初始单 j ON i.初始票ID=j.初始票ID
					WHERE [截止日期] 
					GROUP BY i.商品ID) i3 ON i3.商品ID=a.商品ID
LEFT JOIN(SELECT i.商品ID,SUM(i.数量) AS 数量 FROM 损益单_拆分 i INNER JOIN 损益单 j ON i.损益票ID=j.损益票ID
					WHERE [截止日期] AND j.损益类型ID = 1
					GROUP BY i.商品ID) i8 ON i8.商品ID=a.商品ID 
LEFT JOIN(SELECT i.商品ID,SUM(i.数量) AS 数量 FROM 损益单_拆分 i INNER JOIN 损益单 j ON i.损益票ID=j.损益票ID
					WHERE [截止日期] AND j.损益类型ID = 2
					GROUP BY i.商品ID) i41 ON i41.商品ID=a.商品ID
LEFT JOIN (SELECT i.商品ID,SUM(i.数量 * (CASE WHEN j.本位币金额 >2 THEN cast(w.参数值 as decimal) ELSE 1 END)) AS 数量 FROM 伙伴客户出售单_拆分 i INNER JOIN 伙伴客户出售单 j ON i.欠款票ID=j.欠款票ID
			LEFT JOIN 全局参数 w ON w.参数编码 = '银联卡受理返点率'
		WHERE [截止日期] 
		GROUP BY i.商品ID) i9 ON i9.商品ID=a.商品ID
LEFT JOIN (SELECT i.商品ID,SUM(i.数量) AS 数量 FROM 其他入库单_拆分 i INNER JOIN 其他入库单 j ON i.其他票ID=j.其他票ID
		WHERE [截止日期] AND j.已停用 = 0
		GROUP BY i.商品ID) i10 ON i10.商品ID=a.商品ID
LEFT JOIN(SELECT i.商品ID,SUM(i.数量) AS 数量 FROM 其他出库单_拆分 i INNER JOIN 其他出库单 j ON i.其他票ID=j.其他票ID
					WHERE [截止日期] AND j.已停用 = 0
					GROUP BY i.商品ID) i11 ON i11.商品ID=a.商品ID 
LEFT JOIN (SELECT i.商品ID,SUM(i.数量) AS 数量 FROM (SELECT * FROM 进货入库单_拆分 a WHERE NOT EXISTS (SELECT 1 FROM (SELECT * FROM 采购入库单_拆分 a WHERE NOT EXISTS (SELECT 1 FROM 伙伴往来单位明细关系 b WHERE b.进货入库拆分ID=a.子ID)) dl WHERE dl.子ID = a.子ID)) i INNER JOIN 进货入库单 j ON i.入库票ID=j.入库票ID
					INNER JOIN 入库类型编码 k ON j.入库类型ID=k.ID
					WHERE k.ID = 1 AND [截止日期]
					GROUP BY i.商品ID) i12 ON i12.商品ID=a.商品ID
LEFT JOIN (SELECT i.商品ID,SUM(i.数量) AS 数量 FROM 进货退出单_拆分 i INNER JOIN 进货退出单 j ON i.出库票ID=j.出库票ID
					WHERE [截止日期]
					GROUP BY i.商品ID) i16 ON i16.商品ID=a.商品ID
LEFT JOIN (SELECT i.商品ID,SUM(i.数量) AS 数量 FROM 报损出库单_拆分 i INNER JOIN 报损出库单 j ON i.出库票ID=j.出库票ID
					WHERE [截止日期]
					GROUP BY i.商品ID) i13 ON i13.商品ID=a.商品ID
LEFT JOIN (SELECT 商品ID, SUM(数量) AS 数量 FROM 销售出库单_拆分 i INNER JOIN 销售出库单 j ON i.出库票ID=j.出库票ID
					INNER JOIN 出库类型编码 k ON j.出库类型ID=k.ID
					WHERE k.ID = 10 AND [截止日期]
					GROUP BY i.商品ID) i15 ON i15.商品ID=a.商品ID
LEFT JOIN (SELECT 商品ID,SUM(数量) AS 数量 FROM 零售出库单_拆分 i 
INNER JOIN 零售出库单 j ON i.出库票ID = j.出库票ID 
WHERE 出库类型ID <> 4 AND [截止日期] GROUP BY 商品ID) i17 ON i17.商品ID = a.商品ID
LEFT JOIN (SELECT 商品ID,SUM(数量) AS 数量 FROM 下柜单_拆分 i 
INNER JOIN 下柜单 j ON i.下柜票ID = j.下柜票ID 
WHERE [截止日期] GROUP BY 商品ID) i18 ON i18.商品ID = a.商品ID
LEFT JOIN (SELECT 商品ID,SUM(数量) AS 数量 FROM 档口出货单_拆分 i 
INNER JOIN 档口出货单 j ON i.出货票ID = j.出货票ID 
WHERE [截止日期] GROUP BY 商品ID) i19 ON i19.商品ID = a.商品ID
[cond]";

            // [cond] follows the last join directly, so cond brings its own WHERE. [截止日期] appears
            // in every subquery, and string.Replace fills all of them.
            querystr = querystr.Replace("[cond]", cond);
            querystr = querystr.Replace("[截止日期]", str截止日期);

            return dbFunction.GetDataSet(querystr);
        }

        #region 商品进销情况统计

        /// <summary>
        /// Shorthand for the two-argument form with no row limit.
        /// </summary>
        public DataSet Select_商品进销情况报表(string cond)
        {
            return Select_商品进销情况报表(cond, "");
        }

        public DataSet Select_商品进销情况报表(string cond, string topN)
        {
            string querystr;
            // cond is added after WHERE 1 = 1, so it must start with AND or be empty. Each voucher
            // kind is a LEFT OUTER JOIN on 商品ID, summed per goods by the GROUP BY. A goods with no
            // matching rows gets NULL sums, except 采购入库, whose two terms both pass through IFNULL
            // and so give 0.
            querystr = @"SELECT [topN] 商品档案.商品ID,品名,商品档案.单位,商品档案.规格,商品档案.条码 ,分类1.名称 as 分类1,分类2.名称 as 分类2 ,品牌编码.名称 as 品牌
	,SUM(IFNULL(采购入库单_拆分.数量,0)) + SUM(IFNULL(采购出库单_拆分.未退数,0)) AS 采购入库 ,Sum(采购出库单_拆分.数量) AS 采购回退
	,SUM(进货入库单_拆分.数量) + SUM(ifnull(进货入库单_拆分明细.未退数,0)) AS 进货入库 ,Sum(进货出库单_拆分.数量) AS 进货退回,Sum(报损出库单_拆分.数量) AS 报损出库
	,Sum(报溢入库单_拆分.数量) AS 报溢入库,SUM(零售出库单_拆分.数量) AS 零售出库,SUM(销售出库单_拆分.数量-销售出库单_拆分.数量赠送) AS 销售出库
	,Sum(零售退单_拆分.数量) AS 零售退单,Sum(销售退单_拆分.数量) AS 销售退单 ,Sum(其他入库单_拆分.数量) AS 其他入库,Sum(其他出库单_拆分.数量) AS 其他出库
	,Sum(赠送入库单_拆分.数量) AS 赠送入库,SUM(赠送出库单_拆分.数量) AS 赠送出库,Sum(下柜单_拆分.数量) AS 下柜数量 ,Sum(档口出货单_拆分.数量) AS 商场出货数
	,Sum(调拨入库单_拆分.数量) AS 调拨入库,Sum(调拨出库单_拆分.数量) AS 调拨出库 ,Sum(商品区域统计分析总表.库存账面库存) AS 库存账面库存
	,Sum(商品区域统计分析总表.期初库存) AS 期初库存 ,SUM((CASE 商品档案.是否单品成本核算 WHEN 1 THEN 商品档案.最近一次进价 ELSE 0 END)) AS 最近一次进价
FROM 商品档案  
LEFT OUTER JOIN 商品分类 AS 分类1 ON 商品档案.分类1ID = 分类1.ID
LEFT OUTER JOIN 商品分类 AS 分类2 ON 商品档案.分类2ID= 分类2.ID 
LEFT OUTER JOIN 商品区域统计分析总表 ON 商品档案.商品ID = 商品区域统计分析总表.商品ID
LEFT OUTER JOIN (SELECT add.商品ID AS 商品ID ,品名 ,add.录入日期 AS 录入日期 ,add.单号 AS 单号, sum(采购入库单_拆分.数量) AS 数量 ,IFNULL(进货入库单_拆分.数量,0) AS 进货入库数量 
			FROM 采购入库单_拆分 
			LEFT OUTER JOIN(SELECT 采购入库单_拆分.子ID,采购入库单_拆分.伙伴ID,采购入库单_拆分.商品ID,采购入库单_拆分.品名,采购入库单_拆分.单位,采购入库单_拆分.规格,采购入库单_拆分.产地 
						,采购入库单_拆分.备注 ,采购入库单_拆分.数量 ,采购入库单_拆分.批号 ,采购入库单_拆分.期效 ,采购入库单_拆分.单价 ,采购入库单_拆分.金额 
						,采购入库单_拆分.零售价 ,采购入库单_拆分.生产日期 ,采购入库单.录入日期 ,采购入库单.备注 AS 单头备注 ,采购入库单.入库票ID AS 入库票id 
						, yw_往来单位.单位编号 AS 单号 
						FROM 采购入库单 
						LEFT OUTER JOIN 采购入库单_拆分 ON 采购入库单_拆分.入库票ID = 采购入库单.入库票ID 
						LEFT OUTER JOIN  yw_往来单位 ON yw_往来单位.往来单位ID=采购入库单.往来单位ID
			) add ON add.子ID = 采购入库单_拆分.子ID
			LEFT OUTER JOIN 商品档案 ON 商品档案.商品ID = add.商品ID
			LEFT OUTER JOIN 采购入库单_拆分明细 ON add.子ID=采购入库单_拆分明细.子ID
			LEFT OUTER JOIN (SELECT a.*, b.单位编号 AS 单号 FROM 进货入库单_拆分 a LEFT OUTER JOIN  进货入库单 c ON a.入库票ID = c.入库票ID
				LEFT OUTER JOIN yw_往来单位 b ON b.往来单位ID = c.往来单位ID) AS 进货入库单_拆分 ON 采购入库单_拆分明细.进货入库拆分ID=进货入库单_拆分.子ID
			GROUP BY add.子ID,add.商品ID,add.伙伴ID
		) AS 采购入库单_拆分 ON 商品档案.商品ID = 采购入库单_拆分.商品ID 
LEFT OUTER JOIN(select b.*,a.单号 from 报损出库单_拆分 as b LEFT OUTER JOIN 报损出库单 AS a ON b.出库票ID=a.出库票ID  ) AS 报损出库单_拆分 ON 报损出库单_拆分.商品ID=商品档案.商品ID 
LEFT OUTER JOIN(select c.*,a.录入日期 AS 录入日期,a.单号 AS 单号 from 报溢入库单_拆分 c  LEFT OUTER JOIN 报溢入库单 a ON c.出库票ID=a.出库票ID) AS 报溢入库单_拆分 ON 报溢入库单_拆分.商品ID=商品档案.商品ID 
LEFT OUTER JOIN (select * from 零售出库单_拆分_视图)AS 零售出库单_拆分 ON 商品档案.商品ID=零售出库单_拆分.商品ID 
LEFT OUTER JOIN (select m.*, yw_往来单位.单位编号 AS 单号 FROM 销售出库单_拆分 AS m LEFT OUTER JOIN 销售出库单 ON m.出库票ID=销售出库单.出库票ID LEFT OUTER JOIN yw_往来单位 ON 销售出库单.往来单位ID=yw_往来单位.往来单位ID ) AS 销售出库单_拆分 ON 商品档案.商品ID = 销售出库单_拆分.商品ID
LEFT OUTER JOIN (SELECT DISTINCT 进货入库单_拆分.商品ID,进货入库单.录入日期,往来单位.单位编号,进货出库单_拆分.品名,进货出库单_拆分.单位,进货出库单_拆分.规格,进货出库单_拆分.产地 
						,进货出库单_拆分.备注,进货出库单_拆分.数量,进货出库单_拆分.批号,进货出库单_拆分.期效,进货出库单_拆分.单价,进货出库单_拆分.金额,进货出库单_拆分.零售价,进货出库单_拆分.生产日期 
			FROM 进货出库单_拆分 
			LEFT JOIN 进货入库单_拆分 ON 进货出库单_拆分.出库票ID = 进货入库单_拆分.出库票ID 
			LEFT JOIN 进货出库单 ON 进货出库单_拆分.出库票ID=进货出库单.出库票ID 
			LEFT JOIN 进货入库单 ON 进货入库单_拆分.入库票ID=进货入库单.入库票ID 
			LEFT JOIN 往来单位 ON 进货出库单.往来单位ID=往来单位.往来单位ID) AS 进货出库单_拆分 ON 进货出库单_拆分.商品ID=商品档案.商品ID 
LEFT OUTER JOIN  (select b.*,a.出货日期 as 录入日期 from 下柜单_拆分 as b LEFT OUTER JOIN 下柜单 as a ON b.下柜票ID=a.下柜票ID) AS 下柜单_拆分 ON 下柜单_拆分.商品ID=商品档案.商品ID 
LEFT OUTER JOIN  (select c.*,a.录入日期 AS 录入日期 from 档口出货单_拆分 AS c LEFT OUTER JOIN 档口出货单 AS a ON c.出货票ID=a.出货票ID) AS 档口出货单_拆分 ON 档口出货单_拆分.商品ID=商品档案.商品ID 
LEFT OUTER JOIN (select l.*, yw_往来单位.单位编号 AS 单号 from 零售退单_拆分 AS l LEFT OUTER JOIN 零售退单 ON l.退单票ID=零售退单.退单票ID LEFT OUTER JOIN yw_往来单位 ON 零售退单.往来单位ID=yw_往来单位.往来单位ID) AS 零售退单_拆分 ON 零售退单_拆分.商品ID=商品档案.商品ID 
LEFT OUTER JOIN (select k.*, yw_往来单位.单位编号 AS 单号 from 销售退单_拆分 AS k LEFT OUTER JOIN 销售退单 ON k.退单票ID=销售退单.退单票ID LEFT OUTER JOIN yw_往来单位 ON 销售退单.往来单位ID=yw_往来单位.往来单位ID) AS 销售退单_拆分 ON 销售退单_拆分.商品ID=商品档案.商品ID 
LEFT OUTER JOIN (SELECT h.*,a.录入日期 AS 录入日期,a.单号 AS 单号 FROM 调拨入库单_拆分 AS h LEFT OUTER JOIN 调拨入库单 AS a ON h.入库票ID=a.入库票ID) AS 调拨入库单_拆分 ON 调拨入库单_拆分.商品ID=商品档案.商品ID 
LEFT OUTER JOIN (select j.*,a.录入日期 AS 录入日期,a.单号 AS 单号 from 调拨出库单_拆分 AS j LEFT OUTER JOIN 调拨出库单 AS a ON j.出库票ID=a.出库票ID) AS 调拨出库单_拆分 ON 调拨出库单_拆分.商品ID=商品档案.商品ID 
LEFT OUTER JOIN (select d.*,a.录入日期 AS 录入日期,a.单号 AS 单号 from 赠送入库单_拆分 AS d LEFT OUTER JOIN 赠送入库单 AS a ON d.入库票ID = a.入库票ID ) AS 赠送入库单_拆分 ON 赠送入库单_拆分.商品ID=商品档案.商品ID 
LEFT OUTER JOIN (select n.*,a.录入日期 AS 录入日期,a.单号 AS 单号 from 赠送单_拆分 AS n LEFT OUTER JOIN 赠送单 AS a ON n.出库票ID = a.出库票ID ) AS 赠送出库单_拆分 ON 赠送出库单_拆分.商品ID=商品档案.商品ID 
LEFT OUTER JOIN (select out.* ,a.单号 AS 单号 from 其他出库单_拆分 AS Out LEFT OUTER JOIN 其他出库单 AS a ON out.出库票ID || '' = a.出库票ID WHERE 是否代收款= 0 
AND a.已停用 = 0 AND 往来业务 = 0  ) AS 其他出库单_拆分 ON 其他出库单_拆分.商品ID=商品档案.商品ID 
LEFT OUTER JOIN (select b.*,a.单号 AS 单号 from 其他入库单_拆分 AS b LEFT OUTER JOIN  其他入库单 AS a ON b.其他票ID=a.其他票ID WHERE 是否代收款= 0 AND a.已停用 = 0 AND 往来业务 = 0) AS 其他入库单_拆分 ON 其他入库单_拆分.商品ID=商品档案.商品ID 
WHERE 1 = 1 [cond]
GROUP BY 商品档案.商品ID,分类1.名称, 分类2.名称,品牌编码.名称, 品名, 商品档案.单位,商品档案.规格, 商品档案.条码
";
            // An empty or whitespace topN removes the placeholder; otherwise a value such as "20"
            // becomes TOP 20. topN must not be null, because Trim is called on it.
            querystr = querystr.Replace("[topN]", string.IsNullOrEmpty(topN.Trim()) ? "" : "TOP " + topN);
            querystr = querystr.Replace("[cond]", cond);

            return dbFunction.GetDataSet(querystr);
        }

        /// <summary>
        /// 查询商品进销情况统计,使用历史数据统计
        /// </summary>
        /// <param name="cond"></param>
        public DataSet Select_商品进销情况报表_历史进销数据统计(string cond)
        {
            string querystr;
            // Reads the view v_历史进销存统计 instead of the voucher tables and splits its rows into
            // report columns by 出入库方式ID, with one CASE per column. Several outgoing columns also
            // require 往来伙伴报单单号 to be NULL. 下柜数量 counts only rows whose 货柜ID is not 0. 库存数量 takes a
            // different source column per id: 数量, 金额, 期初库存数量 or 期初库存金额.
            querystr = @"
SELECT 商品ID
	,SUM((CASE WHEN 出入库方式ID IN (1,2) THEN 数量 ELSE 0 END)) AS 采购入库
	,SUM((CASE WHEN 出入库方式ID IN (11,12) THEN 未退数 ELSE 0 END)) AS 采购回退
	,SUM((CASE WHEN 出入库方式ID IN (1001,2001) THEN 数量 ELSE 0 END)) AS 进货入库
	,SUM((CASE WHEN (出入库方式ID IN (1002,2002) AND 往来伙伴报单单号 IS NULL) THEN 数量 ELSE 0 END)) AS 进货退回
	,SUM((CASE WHEN (出入库方式ID IN (5,6) AND 往来伙伴报单单号 IS NULL) THEN 数量 ELSE 0 END)) AS 报损出库
	,SUM((CASE WHEN 出入库方式ID IN (3,4) THEN 数量 ELSE 0 END)) AS 报溢入库
	,SUM((CASE WHEN 出入库方式ID IN (19,20) THEN 数量 ELSE 0 END)) AS 零售出库
	,SUM((CASE WHEN 出入库方式ID IN (17,18) THEN 数量 - 数量赠送 ELSE 0 END)) AS 销售出库
	,SUM((CASE WHEN 出入库方式ID IN (30,32) THEN 数量 ELSE 0 END)) AS 零售退单
	,SUM((CASE WHEN 出入库方式ID IN (27,29) THEN 数量 ELSE 0 END)) AS 赠送入库
	,SUM((CASE WHEN 出入库方式ID IN (28,31) THEN 数量 ELSE 0 END)) AS 赠送出库
	,SUM((CASE WHEN 出入库方式ID IN (33,34) THEN 数量 ELSE 0 END)) AS 其他入库
	,SUM((CASE WHEN (出入库方式ID IN (35,36) AND 往来伙伴报单单号 IS NULL) THEN 数量 ELSE 0 END)) AS 其他出库
	,SUM((CASE WHEN 货柜ID <> 0 AND 出入库方式ID IN (19,20) THEN 数量 WHEN 货柜ID <> 0 AND 出入库方式ID IN (17,18) THEN 数量 - 数量赠送 ELSE 0 END)) AS 下柜数量
	,SUM((CASE WHEN 出入库方式ID IN (29001,29002) THEN 数量 ELSE 0 END)) AS 商户领货入库
	,SUM((CASE WHEN 出入库方式ID IN (29002,29003) THEN 数量 ELSE 0 END)) AS 商户领货出库
	,SUM((CASE WHEN 出入库方式ID IN (7001,7002) THEN 数量 ELSE 0 END)) AS 商户领货退出
	,SUM((CASE WHEN 出入库方式ID IN (7002,7003) THEN 数量 ELSE 0 END)) AS 商场出货 
	,SUM((CASE WHEN 出入库方式ID IN (15,16) THEN 数量 ELSE 0 END)) AS 调拨入库
	,SUM((CASE WHEN (出入库方式ID IN (7,8) AND 往来伙伴报单单号 IS NULL) THEN 数量 ELSE 0 END)) AS 调拨出库
	,SUM((CASE WHEN 出入库方式ID = 13 THEN 数量 WHEN 出入库方式ID = 14 THEN 金额 WHEN 出入库方式ID = 15 THEN 期初库存数量 WHEN 出入库方式ID = 16 THEN 期初库存金额 ELSE 0 END)) AS 库存数量
	,SUM(期初库存数量) AS 期初库存数量
	,SUM(期初库存金额) AS 期初库存金额 
	,SUM(进货价 * (CASE WHEN 是否单品成本核算 = 1 THEN 数量 ELSE 0 END)) AS 最近一次进价
FROM v_历史进销存统计
[cond] GROUP BY 商品ID";
            // cond sits before GROUP BY 商品ID, so it is either empty or a WHERE clause.
            querystr = querystr.Replace("[cond]", cond);

            return dbFunction.GetDataSet(querystr);
        }

        /// <summary>
        /// 查询商品进销情况统计的商品列表
        /// </summary>
        /// <param name="cond"></param>
        public DataSet Select_商品进销情况报表_商品列表(string cond)
        {
            string querystr;
            // Lists, ordered by 商品ID, only goods that appear on at least one 采购入库单 line passing
            // the filter from Biz_Common.get_采购入库过滤条件. That filter text goes right after WHERE 1 =
            // 1 inside the subquery. cond follows the closing parenthesis, so it has to begin with
            // AND or be empty.
            querystr = @"
SELECT 商品档案.商品ID, 品名, 商品档案.单位, 商品档案.规格, 商品档案.条码, 分类1.名称 AS 分类1, 分类2.名称 AS 分类2, 品牌编码.名称 AS 品牌
FROM 商品档案
LEFT OUTER JOIN 商品分类 AS 分类1 ON 商品档案.分类1ID = 分类1.ID
LEFT OUTER JOIN 商品分类 AS 分类2 ON 商品档案.分类2ID = 分类2.ID
LEFT OUTER JOIN 品牌编码 ON 商品档案.品牌 = 品牌编码.ID
WHERE 商品档案.商品ID IN (SELECT i.商品ID FROM 采购入库单_拆分 i INNER JOIN 采购入库单 j ON i.入库票ID = j.入库票ID WHERE 1 = 1 [采购入库过滤条件]) [cond]
ORDER BY 商品档案.商品ID";
            querystr = querystr.Replace("[cond]", cond);
            querystr = querystr.Replace("[采购入库过滤条件]", Biz_Common.get_采购入库过滤条件());

            return dbFunction.GetDataSet(querystr);
        }

        /// <summary>
        /// 查询单个商品的进销明细
        /// </summary>
        /// <param name="str_商品ID"></param>
        public DataSet Select_单品进销(string str_商品ID)
        {
            string querystr;
            // Four UNION ALL branches list one goods' purchase, purchase-return, retail and sales
            // lines in date order. Inflows keep their sign and outflows are negated, so a retail
            // line of 2 units totalling 20 appears as -2 and -20. In this default text 成本价 is
            // 商品档案.进货价.
            querystr = @"
SELECT '采购入库' AS 单据类型, j.录入日期, i.数量, i.单价, i.金额, a.进货价 AS 成本价
FROM 采购入库单_拆分 i INNER JOIN 采购入库单 j ON i.入库票ID = j.入库票ID INNER JOIN 商品档案 a ON a.商品ID = i.商品ID
WHERE i.商品ID = [str_商品ID]
UNION ALL
SELECT '采购退出' AS 单据类型, j.录入日期, -i.数量, i.单价, -i.金额, a.进货价 AS 成本价
FROM 采购出库单_拆分 i INNER JOIN 采购出库单 j ON i.出库票ID = j.出库票ID INNER JOIN 商品档案 a ON a.商品ID = i.商品ID
WHERE i.商品ID = [str_商品ID]
UNION ALL
SELECT '零售出库' AS 单据类型, j.录入日期, -i.数量, i.单价, -i.金额, a.进货价 AS 成本价
FROM 零售出库单_拆分 i INNER JOIN 零售出库单 j ON i.出库票ID = j.出库票ID INNER JOIN 商品档案 a ON a.商品ID = i.商品ID
WHERE i.商品ID = [str_商品ID]
UNION ALL
SELECT '销售出库' AS 单据类型, j.录入日期, -i.数量, i.单价, -i.金额, a.进货价 AS 成本价
FROM 销售出库单_拆分 i INNER JOIN 销售出库单 j ON i.出库票ID = j.出库票ID INNER JOIN 商品档案 a ON a.商品ID = i.商品ID
WHERE i.商品ID = [str_商品ID]
ORDER BY 录入日期";

            // When the global 成本核算 setting equals the name of Type_成本核算.平均价格或先进先出法, the whole text
            // is swapped for a copy that differs only in taking 成本价 from 最近一次进价.
            if (Frame.global_Set.str_成本核算 == Frame.Type_成本核算.平均价格或先进先出法.ToString())
            {
                querystr = @"
SELECT '采购入库' AS 单据类型, j.录入日期, i.数量, i.单价, i.金额, a.最近一次进价 AS 成本价
FROM 采购入库单_拆分 i INNER JOIN 采购入库单 j ON i.入库票ID = j.入库票ID INNER JOIN 商品档案 a ON a.商品ID = i.商品ID
WHERE i.商品ID = [str_商品ID]
UNION ALL
SELECT '采购退出' AS 单据类型, j.录入日期, -i.数量, i.单价, -i.金额, a.最近一次进价 AS 成本价
FROM 采购出库单_拆分 i INNER JOIN 采购出库单 j ON i.出库票ID = j.出库票ID INNER JOIN 商品档案 a ON a.商品ID = i.商品ID
WHERE i.商品ID = [str_商品ID]
UNION ALL
SELECT '零售出库' AS 单据类型, j.录入日期, -i.数量, i.单价, -i.金额, a.最近一次进价 AS 成本价
FROM 零售出库单_拆分 i INNER JOIN 零售出库单 j ON i.出库票ID = j.出库票ID INNER JOIN 商品档案 a ON a.商品ID = i.商品ID
WHERE i.商品ID = [str_商品ID]
UNION ALL
SELECT '销售出库' AS 单据类型, j.录入日期, -i.数量, i.单价, -i.金额, a.最近一次进价 AS 成本价
FROM 销售出库单_拆分 i INNER JOIN 销售出库单 j ON i.出库票ID = j.出库票ID INNER JOIN 商品档案 a ON a.商品ID = i.商品ID
WHERE i.商品ID = [str_商品ID]
ORDER BY 录入日期";
            }

            // The id placeholder occurs once in each branch; Replace fills all four, with the id
            // spliced unquoted.
            querystr = querystr.Replace("[str_商品ID]", str_商品ID);

            return dbFunction.GetDataSet(querystr);
        }

        #endregion

        #endregion

        /// <summary>
        /// 返回商品信息
        /// </summary>
        /// <param name="goods"></param>
        /// <returns></returns>
        public DataSet QueryById(o_Goods goods)
        {
            string strSQL;
            // Same lookup as SelectByID, but the id comes from goods.商品ID formatted with ToString.
            strSQL = @"select * from 商品档案 where 商品ID = " + goods.商品ID.ToString();
            return dbFunction.GetDataSet(strSQL);
        }

        /// <summary>
        /// 判断入库单中是否含有不计算库存的商品
        /// </summary>
        /// <param name="zhangin"></param>
        /// <returns></returns>
        public bool isHave不计库存(o_Zhang_In zhangin)
        {
            string strSql;
            DataSet dt;

            // Looks for any line of the given purchase-in voucher whose 不计算库存 is 1, ignoring lines
            // with 商品ID 0; 入库票ID is concatenated unquoted.
            strSql = @" SELECT * FROM 采购入库单_拆分 
										WHERE 不计算库存 = 1 AND 入库票ID = " + zhangin.入库票ID + " AND 商品ID <> 0";

            dt = base_db.dbFunction.GetDataSet(strSql);

            // A null DataSet and an empty first table both lead to false; true needs at least one
            // matching row.
            if (dt != null)
            {
                if (dt.Tables[0].Rows.Count != 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 查询商品售价
        /// </summary>
        /// <param name="cond"></param>
        public DataSet Select_商品售价ByCond(string cond)
        {
            string querystr;
            // Each CASE yields 1 when 库存预设月数 > 0 or either 是否限制库存警 flag is 1. Otherwise it yields
            // the subquery quantity minus its summed return column when positive, and 0 if not.
            // With no flags set, 10 and 3 give 7, while 3 and 5 give 0. base_SelectDateTime is
            // both an output column and the upper limit on 录入日期. cond follows the final join, so
            // any WHERE or GROUP BY comes from it.
            querystr = @"
		SELECT a.商品ID, a.品名, a.条码,  a.规格, a.单位,a.分类1ID, base_SelectDateTime AS 工作日期 , (CASE WHEN a.库存预设月数 > 0 OR a.是否限制库存警下限 = 1 OR a.是否限制库存警上限 = 1 THEN 1 
			WHEN b.进货入库数 - SUM(ifnull(b.进货数量退出,0)) > 0 THEN 进货入库数 - SUM(ifnull(b.进货数量退出,0)) 
			ELSE 0 END) AS 进货入库数,SUM(ifnull(b.进货数量退出,0)) AS 进货数量退出
			, c.赠送入库数,SUM(ifnull(c.赠送数量退出,0)) AS 赠送数量退出,c.赠送入库数 - SUM(ifnull(c.赠送数量退出,0)) AS 赠送入库数_退出后
			, (CASE WHEN a.库存预设月数 > 0 OR a.是否限制库存警下限 = 1 OR a.是否限制库存警上限 = 1 THEN 1
			WHEN e.调拨入库数 - SUM(ifnull(e.调拨入库数退出,0)) > 0 THEN e.调拨入库数 - SUM(ifnull(e.调拨入库数退出,0)) 
			ELSE 0 END) AS 调拨入库数
			, SUM(ifnull(e.调拨入库数退出,0))  AS 调拨入库数退出
			, (CASE WHEN a.库存预设月数 > 0 OR a.是否限制库存警下限 = 1 OR a.是否限制库存警上限 = 1 THEN 1
				WHEN f.报溢数 - SUM(ifnull(f.报溢数退出,0)) > 0 THEN f.报溢数 - SUM(ifnull(f.报溢数退出,0)) 
				ELSE 0 END) AS 报溢数
			, SUM(ifnull(f.报溢数退出,0)) AS 报溢数退出
			, (CASE WHEN a.库存预设月数 > 0 OR a.是否限制库存警下限 = 1 OR a.是否限制库存警上限 = 1 THEN 1 
				WHEN d.采购入库数 - SUM(ifnull(d.采购数量退出,0)) > 0 THEN d.采购入库数 - SUM(ifnull(d.采购数量退出,0)) 
				ELSE 0 END) AS 采购入库数
			, SUM(ifnull(d.采购数量退出,0)) AS 采购数量退出
			, (CASE WHEN a.库存预设月数 > 0 OR a.是否限制库存警下限 = 1 OR a.是否限制库存警上限 = 1 THEN 1 
				WHEN g.初始入库数 - SUM(ifnull(g.初始数量退出,0)) > 0 THEN g.初始入库数 - SUM(ifnull(g.初始数量退出,0)) 
				ELSE 0 END) AS 库存初始数
			, SUM(ifnull(g.初始数量退出,0))AS 初始数量退出
			, (CASE WHEN a.库存预设月数 > 0 OR a.是否限制库存警下限 = 1 OR a.是否限制库存警上限 = 1 THEN 1 
				WHEN h.其他入库数 - SUM(ifnull(h.其他入库退出,0)) > 0 THEN h.其他入库数 - SUM(ifnull(h.其他入库退出,0)) 
				ELSE 0 END) AS 其他入库数
			, SUM(ifnull(h.其他入库退出,0)) AS 其他入库退出
			, SUM(下柜数量) AS 下柜数
FROM 商品档案 a
LEFT OUTER JOIN (SELECT a.商品ID AS 商品ID1,SUM(a.数量*a.副单位比率-(c.数量*a.副单位比率)) AS 进货入库数	
			,SUM(c.数量*(CASE a.不计算库存 WHEN 1 THEN 0 WHEN 0 THEN a.副单位比率 END)) - SUM(c.未退数) AS 进货数量退出 
			FROM 进货入库单_拆分 AS a				
			LEFT OUTER JOIN 进货出库单_拆分_视图 AS c ON c.入库子ID = a.子ID
			LEFT OUTER JOIN 进货出库单 AS d ON c.出库票ID = d.出库票ID
			LEFT OUTER JOIN 进货入库单 AS e ON a.入库票ID = e.入库票ID WHERE e.往来单位ID IN (0) 
			AND d.录入日期 <= base_SelectDateTime AND NOT EXISTS (SELECT * FROM 伙伴往来单位明细关系 b WHERE b.进货入库拆分ID=a.子ID))
			AS b  ON a.商品ID =b.商品ID1									
LEFT OUTER JOIN (SELECT a.商品ID AS 商品ID1,SUM(a.数量*a.副单位比率) AS 赠送入库数	
			,SUM(c.数量)*(CASE a.不计算库存 WHEN 1 THEN 0 WHEN 0 THEN a.副单位比率 END) AS 赠送数量退出
			FROM 赠送入库单_拆分 a 
			LEFT OUTER JOIN 赠送入库单 AS d ON a.入库票ID = d.入库票ID
			LEFT OUTER JOIN 赠送单_拆分_视图 AS c ON c.入库子ID = a.子ID
			LEFT JOIN 赠送单 AS e ON c.出库票ID = e.出库票ID
			LEFT OUTER JOIN 入库类型编码 AS k ON k.ID = d.入库类型ID
			LEFT OUTER JOIN 往来伙伴类型编码 AS m ON  m.ID = k.可用伙伴类型ID WHERE e.往来单位ID IN (0) 
			AND e.录入日期 <= base_SelectDateTime  AND m.ID <> 2 AND m.ID <> 3)
			AS c  ON a.商品ID =c.商品ID1
LEFT OUTER JOIN (SELECT a.商品ID AS 商品ID1,(a.数量*a.副单位比率)-(c.数量*a.副单位比率) AS 调拨入库数	
			,c.数量*a.副单位比率 AS 调拨入库数退出
			FROM 调拨入库单_拆分 a 
			LEFT OUTER JOIN 调拨出库单_拆分_视图 AS c ON c.入库子ID = a.子ID
			LEFT OUTER JOIN 调拨出库单 AS d ON c.出库票ID = d.出库票ID
			LEFT OUTER JOIN 调拨入库单 AS e ON a.入库票ID = e.入库票ID WHERE d.往来单位ID IN (0) 
			AND d.录入日期 <= base_SelectDateTime AND d.已停用 = 0 AND e.已停用 = 0 )
			AS e  ON a.商品ID =e.商品ID1	
LEFT OUTER JOIN (SELECT a.商品ID AS 商品ID1,SUM(a.数量*a.副单位比率-(c.数量*a.副单位比率)) AS 报溢数
			,c.数量*a.副单位比率 AS 报溢数退出 FROM 报溢入库单_拆分 a 
			LEFT OUTER JOIN 报损出库单_拆分 AS c ON c.入库子ID = a.子ID
			LEFT OUTER JOIN 报损出库单 AS d ON c.出库票ID = d.出库票ID
			LEFT OUTER JOIN 报溢入库单 AS e ON a.入库票ID = e.入库票ID
			INNER JOIN 损益类型编码 AS k ON k.ID = e.损益类型ID WHERE d.往来单位ID IN (0) 
			AND d.录入日期 <= base_SelectDateTime AND d.已停用 = 0 AND e.已停用 = 0 and k.ID IN(1))
			AS f  ON a.商品ID =f.商品ID1 
LEFT OUTER JOIN (SELECT a.商品ID AS 商品ID1,SUM(a.数量*a.副单位比率)-(SUM(IFNULL(c.数量*a.副单位比率,0))*(CASE a.不计算库存 WHEN 1 THEN 0 WHEN 0 THEN 1 END)) AS 采购入库数
			,SUM(ifnull(c.数量*a.副单位比率,0))*(CASE a.不计算库存 WHEN 1 THEN 0 WHEN 0 THEN 1 END) AS 采购数量退出
			FROM 采购入库单_拆分 a 
			LEFT OUTER JOIN 采购出库单_拆分 AS c ON c.入库子ID = a.子ID
			LEFT OUTER JOIN 采购出库单 AS d ON c.出库票ID = d.出库票ID
			LEFT OUTER JOIN 采购入库单 AS e ON a.入库票ID = e.入库票ID WHERE d.往来单位ID NOT IN (SELECT 往来单位ID FROM yw_往来单位 WHERE 往来单位类型ID=4)
			AND d.录入日期 <= base_SelectDateTime
			AND NOT EXISTS (SELECT * FROM 伙伴往来单位明细关系 b WHERE b.采购入库拆分ID=a.子ID))
			AS d  ON a.商品ID =d.商品ID1  
LEFT OUTER JOIN (SELECT a.商品ID AS 商品ID1,
							 SUM(a.数量-IFNULL(d.库存数量,0)) AS 初始入库数
							,SUM(IFNULL(d.库存数量,0)) AS 初始数量退出 
							FROM 库存初始单_拆分 a  
			LEFT OUTER JOIN (SELECT 初始票ID FROM (SELECT MAX(库存初始单.录入日期) AS 录入日期 FROM 库存初始单 AS c 
			LEFT JOIN 库存初始单 AS i ON i.录入日期 = c.录入日期 WHERE c.录入日期<= base_SelectDateTime)t LEFT JOIN 库存初始单
			ON 库存初始单.录入日期 = t.录入日期) f ON f.初始票ID = a.初始票ID
			LEFT JOIN  v_期初单各商品的盘点调整单已调整数量_for零售单 d ON d.初始子ID = a.子ID
			LEFT OUTER JOIN 库存初始单 AS e ON a.初始票ID = e.初始票ID WHERE e.录入日期 <= base_SelectDateTime)
			AS g  ON a.商品ID =g.商品ID1
LEFT OUTER JOIN (SELECT a.商品ID AS 商品ID1,
	SUM(CASE WHEN (j.损益类型ID - a.数量 >= 0) THEN a.数量 WHEN (j.损益类型ID - a.数量 <= 0) THEN j.损益类型ID END) AS 其他入库数,
	SUM(CASE WHEN (j.损益类型ID - a.数量 <= 0) THEN -(j.损益类型ID - a.数量) WHEN (j.损益类型ID - a.数量 >= 0) THEN 0 END) AS 其他入库退出
			FROM 其他入库单_拆分 a 
			LEFT OUTER JOIN (SELECT c.数量, c.入库子ID, c.未退数, c.无退数量无更新未退数, c.出库票ID, d.往来单位ID, d.录入日期, d.已停用 FROM 其他出库单_拆分 c LEFT OUTER JOIN 其他出库单 AS d ON c.出库票ID = d.出库票ID)
			 AS c ON c.入库子ID = a.子ID
			LEFT OUTER JOIN 其他入库单 AS e ON a.其他票ID = e.其他票ID
			LEFT OUTER JOIN 损益类型编码 AS j ON e.损益类型ID = j.ID
			WHERE c.往来单位ID NOT IN (SELECT 往来单位ID FROM yw_往来单位 WHERE 往来单位类型ID=4)
			AND c.录入日期 <= base_SelectDateTime AND c.已停用 = 0 AND e.已停用 = 0 AND e.是否代收款= 0 )
			AS h  ON a.商品ID =h.商品ID1
LEFT JOIN (SELECT 商品ID, sum(数量) AS 总下柜量 from 下柜单_拆分 i inner join 下柜单 j on i.下柜票ID=j.下柜票ID WHERE j.已停用 = 0 group by 商品ID) 下柜数量 on a.商品ID =下柜数量.商品ID
INNER JOIN ( select 商品档案.商品ID from 商品档案 ) AS v ON a.商品ID = v.商品ID " + cond;

            return dbFunction.GetDataSet(querystr);
        }

        /// <summary>
        /// 负进价及无数量存金额
        /// </summary>
        /// <returns></returns>
        public DataSet Select_负进价及无数量存金额()
        {
            string querystr;
            // Lists stock rows with negative 库存总数. 是否过期 is 是 when 是否使用保质期 is 1 and the goods'
            // latest endTime, or dbnow() if there is none, is after 有效期. 类别树 swaps the [ID] token
            // in combination for the category name, or shows 未知分类. A second branch covers rows
            // with 商品ID 0 and fills the goods columns with '' or NULL, giving both branches the
            // twenty columns in the same order that UNION ALL needs.
            querystr = @"
SELECT (CASE WHEN a.是否使用保质期 = 1 AND IFNULL(j.endTime, dbnow()) > a.有效期 THEN '是' ELSE '否' END) AS 是否过期
	,(case when d.ID is null then '未知分类' when d.ID is not null then replace(combination, concat('[', d.ID, ']'), d.名称) end) AS 类别树
	,c.名称 AS 商品分类1,e.名称 AS 商品分类2,b.名称 AS 品牌,f.名称 AS 仓库, c.ID AS 分类1ID, e.ID AS 分类2ID, f.ID AS 仓库ID
	,a.品名, a.备注, IFNULL(a.单位,i.单位) AS 单位, b.单位编号 AS 供应商代码, a.库存总数, a.有效期, a.最近一次进价, a.商品条形码, a.商品备注, a.参考售价, a.规格
FROM 库存账单_拆分 AS a 
INNER JOIN 商品档案 AS i ON i.商品ID = a.商品ID 
INNER JOIN mtcCls rt on i.分类1ID = rt.slaveID and rt.masterType = 1
inner join mtcCls ehc on ehc.hierarchyID = 4
left join Classification d on d.ID = replace(ehc.combination, '[','') + 0
LEFT JOIN yw_往来单位 AS b ON i.供应商ID = b.往来单位ID 
LEFT JOIN 商品分类 AS c ON c.ID = i.分类1ID 
LEFT JOIN 商品分类 AS e ON e.ID = i.分类2ID 
LEFT JOIN 仓库设置 AS f ON IFNULL(f.ID, 1) = IFNULL(a.仓库ID, 1)
LEFT JOIN (SELECT 商品ID,条码,拼音码,品名, 最近今日时间差, MAX(endTime) AS endTime FROM 库存账单_拆分 WHERE 商品ID <> 0  GROUP BY 商品ID,条码,拼音码,品名, 最近今日时间差) AS j ON a.商品ID = j.商品ID
WHERE NOT EXISTS (SELECT 1 FROM 商品档案 where 商品ID =0 ) AND a.库存总数 < 0 AND (a.商品ID <> 0 OR a.品名 IS NOT NULL OR a.备注 IS NOT NULL) 

UNION ALL
SELECT '否' AS 是否过期,'' AS 类别树
	,'' AS 商品分类1,'' AS 商品分类2,'' AS 品牌,'' AS 仓库, '' AS 分类1ID, '' AS 分类2ID, '' AS 仓库ID
	,a.品名, a.备注, a.单位, '' AS 供应商代码, a.库存总数, NULL AS 有效期, NULL AS 最近一次进价, '' AS 商品条形码, '' AS 商品备注, '' AS 参考售价, '' AS 规格
FROM 库存账单_拆分 AS a 
WHERE NOT EXISTS (SELECT 1 FROM 商品档案 where 商品ID =0 ) AND a.商品ID = 0 AND a.库存总数 < 0 AND (a.商品ID <> 0 OR a.品名 IS NOT NULL OR a.备注 IS NOT NULL) 
";

            return dbFunction.GetDataSet(querystr);
        }

        /// <summary>
        /// 利用库存资料更新转换成成本核算方式
        /// </summary>
        /// <returns></returns>
        public bool Update_转换成本核算方式_库存金额()
        {
            string querystr;
            querystr = "";
            // The SQL depends on global_Set.isAccessDatabase. Because a switch on a bool covers
            // both values, querystr never stays empty.
            switch (Frame.global_Set.isAccessDatabase)
            {
                case true:
                    // In the Access form, goods with 是否单品成本核算 = 1 get 库存总金额 = 库存总数 × 进货价 when
                    // stock is positive, and 0 otherwise. So 10 units at 2.5 give 25, and -3 units
                    // give 0.
                    querystr = @"
UPDATE 商品档案 SET 库存总金额 = IIF(库存总数 > 0, 库存总数 * 进货价, 0) WHERE 是否单品成本核算 = 1
";
                    break;
                case false:
                    // One ExecuteSQL call sends two UPDATEs: the first sets 最近一次进价 from view rows
                    // with 是否单品成本核算 = 1, the second sets 进货价 from rows with flag 0. Each CASE
                    // gives 0 when 零售出库数 is 0 or less, or when net inbound quantity does not
                    // exceed it. Otherwise it divides inbound amounts minus 零售出库零售利润 by net
                    // inbound quantity minus 零售出库数, e.g. (100 − 20) / (50 − 10) = 2. When that
                    // result is 0, it falls back to amounts over quantity without those
                    // deductions.
                    querystr = @"
UPDATE 商品档案 Aa
	 SET 商品档案.最近一次进价 = (SELECT (CASE WHEN s2.零售出库数 <= 0 THEN 0
								WHEN ((s2.库存初始数 - s2.盘点调整单数 + s2.采购入库数 - s2.采购数量退出 + s2.调拨入库数  - s2.调拨数量退出
								+ s2.赠送入库数 - s2.赠送数量退出 + s2.进货入库数 - s2.进货数量退出 + s2.报溢数 -s2.报溢数退出 + s2.其他入库数 - s2.其他入库退出) <= s2.零售出库数) THEN 0
								WHEN IFNULL(((s2.期初单零售金额 - s2.盘点调整单盘亏金额) + s2.采购入库总金额 + s2.调拨入库金额 + s2.赠送入库金额 + s2.进货入库总金额 
								+ s2.报溢金额 + s2.其他入库总金额 - s2.零售出库零售利润)/((s2.库存初始数变化量 - s2.盘点调整盘亏数 +s2.采购入库数 - s2.采购数量退出 + s2.调拨入库数  - s2.调拨数量退出
								+ s2.赠送入库数 - s2.赠送数量退出 + s2.进货入库数 - s2.进货数量退出 + s2.报溢数 -s2.报溢数退出 + s2.其他入库数 - s2.其他入库退出) - s2.零售出库数), 0) = 0
								THEN IFNULL(((s2.期初单零售金额 - s2.盘点调整单盘亏金额) + s2.采购入库总金额 + s2.调拨入库金额 + s2.赠送入库金额 + s2.进货入库总金额 
								+ s2.报溢金额 + s2.其他入库总金额)/(s2.库存初始数变化量 - s2.盘点调整盘亏数 + s2.采购入库数 - s2.采购数量退出 + s2.调拨入库数 - s2.调拨数量退出
								+ s2.赠送入库数 - s2.赠送数量退出 + s2.进货入库数 - s2.进货数量退出 + s2.报溢数 -s2.报溢数退出 + s2.其他入库数 - s2.其他入库退出), 0)
								WHEN s2.库存初始数变化量 < 0 AND s2.零售出库数 <= s2.采购出库含采购退回数量 THEN 0
								ELSE IFNULL((((s2.期初单零售金额 - s2.盘点调整单盘亏金额) + s2.采购入库总金额 + s2.调拨入库金额 + s2.赠送入库金额 + s2.进货入库总金额 
								+ s2.报溢金额 + s2.其他入库总金额 - s2.零售出库零售利润)/((s2.库存初始数变化量 - s2.盘点调整盘亏数 + s2.采购入库数 - s2.采购数量退出 + s2.调拨入库数  - s2.调拨数量退出
								+ s2.赠送入库数 - s2.赠送数量退出 + s2.进货入库数 - s2.进货数量退出 + s2.报溢数 -s2.报溢数退出 + s2.其他入库数 - s2.其他入库退出) - s2.零售出库数)), 0) END) 进价 
			FROM v_进销存统计信息_现金转为赊账折为现金变成两笔分录计算 s2 WHERE s2.是否单品成本核算 = 1 AND  (s2.零售出库数 <= 0 
			OR IFNULL(((s2.期初单零售金额 - s2.盘点调整单盘亏金额) + s2.采购入库总金额 + s2.调拨入库金额 + s2.赠送入库金额 + s2.进货入库总金额 
			+ s2.报溢金额 + s2.其他入库总金额 - s2.零售出库零售利润)/((s2.库存初始数变化量 - s2.盘点调整盘亏数 + s2.采购入库数 - s2.采购数量退出 + s2.调拨入库数 - s2.调拨数量退出
			+ s2.赠送入库数 - s2.赠送数量退出 + s2.进货入库数 - s2.进货数量退出 + s2.报溢数 -s2.报溢数退出 + s2.其他入库数 - s2.其他入库退出) < 0), 0) = 0
			OR IFNULL(((s2.期初单零售金额 - s2.盘点调整单盘亏金额) + s2.采购入库总金额 + s2.调拨入库金额 + s2.赠送入库金额 + s2.进货入库总金额 
			+ s2.报溢金额 + s2.其他入库总金额)/(s2.库存初始数变化量 - s2.盘点调整盘亏数 + s2.采购入库数 - s2.采购数量退出 + s2.调拨入库数 - s2.调拨数量退出 + s2.赠送入库数 - s2.赠送数量退出 + s2.进货入库数 - s2.进货数量退出
			+ s2.报溢数 -s2.报溢数退出 + s2.其他入库数 - s2.其他入库退出), 0) >= 0 OR s2.库存初始数变化量 < 0 AND s2.零售出库数 <= s2.采购出库含采购退回数量) ;
UPDATE 商品档案 Aa
	 SET 商品档案.进货价 = (SELECT (CASE WHEN s2.零售出库数 <= 0 THEN 0
								WHEN ((s2.库存初始数 - s2.盘点调整单数 + s2.采购入库数 - s2.采购数量退出 + s2.调拨入库数  - s2.调拨数量退出
								+ s2.赠送入库数 - s2.赠送数量退出 + s2.进货入库数 - s2.进货数量退出 + s2.报溢数 -s2.报溢数退出+ s2.其他入库数 - s2.其他入库退出) <= s2.零售出库数) THEN 0
								WHEN IFNULL(((s2.期初单零售金额 - s2.盘点调整单盘亏金额) + s2.采购入库总金额 + s2.调拨入库金额 + s2.赠送入库金额 + s2.进货入库总金额 
								+ s2.报溢金额 + s2.其他入库总金额 - s2.零售出库零售利润)/((s2.库存初始数变化量 - s2.盘点调整盘亏数 +s2.采购入库数 - s2.采购数量退出 + s2.调拨入库数  - s2.调拨数量退出
								+ s2.赠送入库数 - s2.赠送数量退出 + s2.进货入库数 - s2.进货数量退出 + s2.报溢数 -s2.报溢数退出 + s2.其他入库数 - s2.其他入库退出) - s2.零售出库数), 0) = 0
								THEN IFNULL(((s2.期初单零售金额 - s2.盘点调整单盘亏金额) + s2.采购入库总金额 + s2.调拨入库金额 + s2.赠送入库金额 + s2.进货入库总金额 
								+ s2.报溢金额 + s2.其他入库总金额)/(s2.库存初始数变化量 - s2.盘点调整盘亏数 + s2.采购入库数 - s2.采购数量退出 + s2.调拨入库数 - s2.调拨数量退出
								+ s2.赠送入库数 - s2.赠送数量退出 + s2.进货入库数 - s2.进货数量退出 + s2.报溢数 -s2.报溢数退出 + s2.其他入库数 - s2.其他入库退出), 0)
								WHEN s2.库存初始数变化量 < 0 AND s2.零售出库数 <= s2.采购出库含采购退回数量 THEN 0
								ELSE IFNULL((((s2.期初单零售金额 - s2.盘点调整单盘亏金额) + s2.采购入库总金额 + s2.调拨入库金额 + s2.赠送入库金额 + s2.进货入库总金额 
								+ s2.报溢金额 + s2.其他入库总金额 - s2.零售出库零售利润)/((s2.库存初始数变化量 - s2.盘点调整盘亏数 + s2.采购入库数 - s2.采购数量退出 + s2.调拨入库数  - s2.调拨数量退出
								+ s2.赠送入库数 - s2.赠送数量退出 + s2.进货入库数 - s2.进货数量退出 + s2.报溢数 -s2.报溢数退出 + s2.其他入库数 - s2.其他入库退出) - s2.零售出库数)), 0) END) 进价 
			FROM v_进销存统计信息_现金转为赊账折为现金变成两笔分录计算 s2 WHERE s2.是否单品成本核算 = 0 AND  (s2.零售出库数 <= 0 
			OR IFNULL(((s2.期初单零售金额 - s2.盘点调整单盘亏金额) + s2.采购入库总金额 + s2.调拨入库金额 + s2.赠送入库金额 + s2.进货入库总金额 
			+ s2.报溢金额 + s2.其他入库总金额 - s2.零售出库零售利润)/((s2.库存初始数变化量 - s2.盘点调整盘亏数 + s2.采购入库数 - s2.采购数量退出 + s2.调拨入库数 - s2.调拨数量退出
			+ s2.赠送入库数 - s2.赠送数量退出 + s2.进货入库数 - s2.进货数量退出 + s2.报溢数 -s2.报溢数退出 + s2.其他入库数 - s2.其他入库退出) < 0), 0) = 0
			OR IFNULL(((s2.期初单零售金额 - s2.盘点调整单盘亏金额) + s2.采购入库总金额 + s2.调拨入库金额 + s2.赠送入库金额 + s2.进货入库总金额 
			+ s2.报溢金额 + s2.其他入库总金额)/(s2.库存初始数变化量 - s2.盘点调整盘亏数 + s2.采购入库数 - s2.采购数量退出 + s2.调拨入库数 - s2.调拨数量退出 + s2.赠送入库数 - s2.赠送数量退出 + s2.进货入库数 - s2.进货数量退出
			+ s2.报溢数 -s2.报溢数退出 + s2.其他入库数 - s2.其他入库退出), 0) >= 0 OR s2.库存初始数变化量 < 0 AND s2.零售出库数 <= s2.采购出库含采购退回数量) ;
";
                    break;
            }

            return dbFunction.ExecuteSQL(querystr);
        }

        /// <summary>
        /// 修改商品的已停用状态
        /// </summary>
        /// <param name="商品IDs"></param>
        /// <param name="is已停用"></param>
        /// <returns></returns>
        public bool Update_已停用(string 商品IDs, bool is已停用)
        {
            string querystr;

            // is已停用 is written as 1 or 0. 商品IDs goes inside IN ( ) as is, so it is a
            // comma-separated list of numeric ids such as 3,7,12, and every listed goods gets the
            // same value.
            querystr = @"
UPDATE 商品档案
SET 已停用 = " + (is已停用 ? 1 : 0) + @"
WHERE 商品ID IN (" + 商品IDs + @")
";
            return dbFunction.ExecuteSQL(querystr);
        }

        /// <summary>
        /// 修改商品档案的指定字段值
        /// </summary>
        /// <param name="str_修改值"></param>
        /// <param name="str_商品id"></param>
        /// <returns></returns>
        public bool Update_字段值(string str_修改值, string str_商品id)
        {
            // str_修改值 is the complete SET list, e.g. "零售价 = 5, 特价 = 4", inserted without change;
            // str_商品id is appended unquoted.
            string querystr = @"UPDATE 商品档案 SET " + str_修改值 + " WHERE 商品ID = " + str_商品id;

            return base_db.dbFunction.ExecuteSQL(querystr);
        }

        /// <summary>库存中进价为负的商品及其余库存金额 (system settings, before the cost method becomes 个别计价法); null when none</summary>
        public DataSet getDataSet_负进价()
        {
            // 库存金额 is 数量 × 进价 for each matching NowLib row, so 4 units at a 进价 of -1.5 give -6.
            return dbFunction.GetDataSet("SELECT g.商品ID, g.品名, g.规格, g.单位, n.仓库ID, n.进价, n.数量, n.数量 * n.进价 AS 库存金额"
                + " FROM NowLib n INNER JOIN 商品档案 g ON g.商品ID = n.商品ID WHERE n.进价 < 0");
        }

        /// <summary>
        /// cond replaces [cond] as is, so it carries its own WHERE or is empty.
        /// </summary>
        public DataSet Query_商品及分类(string cond)
        {
            string querystr;
            querystr = @"SELECT ID,Parent_ID, Name  FROM T_商品分类 [cond]";
            querystr = querystr.Replace("[cond]", cond);
            return dbFunction.GetDataSet(querystr);
        }

        /// <summary>
        /// 批量修改商品的分类编码
        /// </summary>
        /// <param name="listGoods"></param>
        /// <returns></returns>
        public bool modify分类编码By商品ID(List<o_Goods> listGoods)
        {
            // All UPDATEs run inside one transaction on the shared dbFunction, and Commit is
            // reached only after the loop finishes.
            base_db.dbFunction.BeginTransaction();
            try
            {
                string str_sql;
                foreach (var item in listGoods)
                {
                    // A null 分类编号 becomes an empty string and single quotes are doubled, so O'K is
                    // sent as the literal 'O''K' and stored as O'K.
                    str_sql = @"UPDATE 商品档案 SET 分类编号 = '" + (item.分类编号 ?? "").Replace("'", "''") + "' WHERE 商品ID = " + item.商品ID.ToString();

                    // The bool from ExecuteSQL is not inspected; only an exception leaves the
                    // loop. RollBack then undoes every update of this call, and false is returned.
                    base_db.dbFunction.ExecuteSQL(str_sql);
                }
                base_db.dbFunction.Commit();
                return true;
            }
            catch (Exception ex)
            {
                base_db.dbFunction.RollBack(ex);
                return false;
            }
        }

        /// <summary>
        /// 批量修改商品的预警下限
        /// </summary>
        /// <param name="listGoods"></param>
        /// <returns></returns>
        public bool modify预警下限By商品ID(List<o_Goods> listGoods)
        {
            // Uses the same transaction pattern as modify分类编码By商品ID: one UPDATE per item, a commit
            // after the loop, and rollback with false on any exception.
            base_db.dbFunction.BeginTransaction();
            try
            {
                string str_sql;
                foreach (var item in listGoods)
                {
                    // 预警下限 is concatenated in its default string form with no quotes, so it is
                    // written as a number.
                    str_sql = @"UPDATE 商品档案 SET 预警下限 = " + item.预警下限 + " WHERE 商品ID = " + item.商品ID.ToString();

                    base_db.dbFunction.ExecuteSQL(str_sql);
                }
                base_db.dbFunction.Commit();
                return true;
            }
            catch (Exception ex)
            {
                base_db.dbFunction.RollBack(ex);
                return false;
            }
        }

        /// <summary>
        /// 根据条码查询商品
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public DataSet QueryBy条码(string cond)
        {
            string querystr;
            querystr = "SELECT * FROM 商品多条码";
            // Unlike most methods here, cond is given without the WHERE keyword, which is added
            // only when cond is not the empty string.
            if (cond != "")
            {
                querystr = querystr + " WHERE " + cond;
            }

            return dbFunction.GetDataSet(querystr);
        }

        /// <summary>
        /// 批量修改商品的条码
        /// </summary>
        /// <param name="goodArray"></param>
        public bool modify条码ById(o_Goods[] goodArray)
        {
            // Uses the same transaction pattern as the other batch methods: the whole array is
            // written, or rolled back on an exception.
            base_db.dbFunction.BeginTransaction();
            try
            {
                foreach (o_Goods item in goodArray)
                {
                    // Null barcodes become '' and quotes are doubled before the value is enclosed
                    // in single quotes.
                    string str_sql = @"UPDATE 商品档案 SET 条码 = '" + (item.条码 ?? "").Replace("'", "''") + "' WHERE 商品ID = " + item.商品ID.ToString();
                    base_db.dbFunction.ExecuteSQL(str_sql);
                }
                base_db.dbFunction.Commit();
                return true;
            }
            catch (Exception ex)
            {
                base_db.dbFunction.RollBack(ex);
                return false;
            }
        }

        /// <summary>
        /// [top] receives the top argument verbatim, so it is a full clause such as "TOP 50" or
        /// empty. cond follows the brand join with no separator added. Missing 拼音码 and 条码 come back
        /// as '' under KEYWORDS and SYMBOL, and 积分金额 defaults to 0.
        /// </summary>
        public DataSet SelectGoodsInfByCond(string cond, string top)
        {
            string query;
            query = @"SELECT [top] 商品档案.商品ID AS ID, 分类1.名称 as 分类1, 分类2.名称 as 分类2,商品档案.条码 多单位条码,商品档案.一码多价,商品档案.是否多码,商品档案.进货单位 进货单位,商品档案.进货价 进货价 ,商品档案.商品备注,COALESCE(商品档案.拼音码,'') AS KEYWORDS,商品档案.单位,商品档案. 品名, 商品档案.采购进价系数, 品牌编码.名称 as 品牌,商品档案.规格, 商品档案.一零售价, 商品档案.副单位, 商品档案.副单位比率, 商品档案.商品折扣, COALESCE(商品档案.积分金额,0) AS 积分金额, 商品档案.参考价2,商品档案.参考价3, COALESCE(商品档案.条码,'') AS SYMBOL, 商品档案.商家编码, 商品档案.分类编号 FROM 商品档案
LEFT OUTER JOIN 商品分类 AS 分类1 ON 商品档案.分类1ID = 分类1.ID 
LEFT OUTER JOIN 商品分类 AS 分类2 ON 商品档案.分类2ID = 分类2.ID 
LEFT OUTER JOIN 品牌编码 ON 商品档案.品牌 = 品牌编码.ID " + cond;
            query = query.Replace("[top]", top);

            return dbFunction.GetDataSet(query);
        }

        /// <summary>
        /// Keeps stock rows with 数量 of at least 1 for goods with 启用序列号 = 1. A goods appears once
        /// per qualifying stock row, and 商品ID is repeated under the alias ID.
        /// </summary>
        public DataSet Select_全部启用了序列号管理且有库存的商品()
        {
            string str_sql = @"SELECT *,商品档案.商品ID as ID FROM 商品档案 INNER JOIN 库存账单_拆分 ON 商品档案.商品ID = 库存账单_拆分.商品ID WHERE  库存账单_拆分.数量 >= 1 AND 商品档案.启用序列号 = 1";
            return dbFunction.GetDataSet(str_sql);
        }

        /// <summary>
        /// INNER JOINs on both category columns drop goods lacking either category row. The brand
        /// join is LEFT, so goods without a brand get NULL 品牌ID and 品牌名称. cond follows with no
        /// separator.
        /// </summary>
        public DataSet Query_支持分类名称(string cond)
        {
            string querystr = @"
SELECT a.*, b.名称 AS 分类1名称, c.名称 AS 分类2名称, d.ID AS 品牌ID, d.名称 AS 品牌名称
FROM 商品档案 a 
INNER JOIN 商品分类 b ON b.ID = a.分类1ID
INNER JOIN 商品分类 c ON c.ID = a.分类2ID
LEFT JOIN 品牌编码 d ON d.ID = a.品牌 " + cond;

            return dbFunction.GetDataSet(querystr);
        }

        /// <summary>
        /// 检查切换商品重复规则的下拉框,判断是否已有单据,再判断对应字段是否存在重复
        /// </summary>
        /// <param name="str_修改后_重复规则"></param>
        public string check_切换商品重复规则的下拉框(string str_修改后_重复规则)
        {
            string str_sql;
            DataSet m_Query;

            try
            {
                // The WHERE applies only to the second SELECT of the UNION ALL. Every 库存初始单 row
                // counts, while 进货入库单 rows count only when 入库类型ID is 1 or 11; the concatenation
                // just produces the text (1, 11).
                str_sql = @"SELECT 初始票ID FROM 库存初始单 UNION ALL SELECT 入库票ID FROM 进货入库单 WHERE 入库类型ID IN (" + 1 + ", " + 11 + ")";
                m_Query = (DataSet)base_db.dbFunction.GetDataSet_throw(str_sql);
                // A non-null result is taken as proof that such vouchers exist, and the change is
                // refused with a message. An exception is reported with its own message.
                if (m_Query != null)
                {
                    return "已存在库存初始化单或新商品入库单,无法修改!";
                }
            }
            catch
            {
                return "检查商品重复规则时发生错误!";
            }

            // Only the rule values 条码 and 商家编码 trigger a duplicate check; any other value goes
            // straight to the empty result.
            if (str_修改后_重复规则 == "条码")
            {
                try
                {
                    // Groups non-empty barcodes and returns those used by more than one goods.
                    str_sql = @"SELECT 条码 FROM 商品档案 WHERE 条码 <> '' GROUP BY 条码 HAVING COUNT(*) > 1";
                    m_Query = (DataSet)base_db.dbFunction.GetDataSet_throw(str_sql);
                    if (m_Query != null)
                    {
                        return "已存在条码重复的商品,无法修改!";
                    }
                }
                catch
                {
                    return "查询条码时出错!";
                }
            }
            else if (str_修改后_重复规则 == "商家编码")
            {
                try
                {
                    // IFNULL makes NULL count as empty like '', so only real codes shared by two
                    // or more goods block the change.
                    str_sql = @"SELECT 商家编码 FROM 商品档案 WHERE IFNULL(商家编码, '') <> '' GROUP BY 商家编码 HAVING COUNT(*) > 1";
                    m_Query = (DataSet)base_db.dbFunction.GetDataSet_throw(str_sql);
                    if (m_Query != null)
                    {
                        return "已存在商家编码重复的商品,无法修改!";
                    }
                }
                catch
                {
                    return "查询商家编码时出错!";
                }
            }
            // An empty string means the switch is allowed; every refusal or error returns a
            // message instead.
            return string.Empty;
        }

        /// <summary>
        /// 判断是否已存在库存初始化单或新商品入库单
        /// </summary>
        /// <returns></returns>
        public bool is_已存在_库存初始化单或新商品入库单()
        {
            string str_sql;
            DataSet m_Query;
            try
            {
                // Same test as the first step of check_切换商品重复规则的下拉框: the WHERE filters only 进货入库单,
                // so any 库存初始单 row makes the result true.
                str_sql = @"SELECT 初始票ID AS ID FROM 库存初始单 UNION ALL SELECT 入库票ID FROM 进货入库单 WHERE 入库类型ID IN (" + 1 + ", " + 11 + ")";
                m_Query = (DataSet)base_db.dbFunction.GetDataSet_throw(str_sql);
                if (m_Query != null)
                {
                    return true;
                }
            }
            catch
            {
                // A failing query also yields true, so an error is treated as if the vouchers
                // exist.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Goods is FULL JOINed with 计量单位转换系数表, and 多单位状态 is 1 when a conversion row matches. 库存总数
        /// and 进货价 are multiplied by 副单位比率. 副单位比率 and 包装数 appear as text, with 无 when NULL.
        /// </summary>
        public DataSet query_Goods(string cond, int topCount = 0)
        {
            string querystr;
            querystr = @"SELECT [top] Goods.商品ID,(CASE WHEN 计量单位转换系数表.商品ID IS NULL THEN 0 ELSE 1 END) AS 多单位状态,1 AS 查询方式,是否多码,m为0 AS m为0,是否多条码状态,分类1ID AS 商品分类,分类编号 AS 分类名称, 分类1ID,品牌ID,分类2ID,商家编码,条码, 拼音码, Goods.品名, 品牌名称,商品备注,Goods.单位, Goods.规格,普通限价,最低限价, Goods.库存总数*副单位比率 AS 库存总数, AVG(Goods.进货价*副单位比率) AS 进货价,最近一次进价,库存总金额, CAST(Goods.一零售价 as DECIMAL(18,6)) AS 一零售价,能否改价,ISNULL(CONVERT(varchar(50),副单位比率),'无') AS 副单位比率,ISNULL(CONVERT(varchar(50),包装数),'无') AS 包装数,参考售价,整数包装数 ,副单位,参考价2,参考价3, ISNULL(积分金额,0) AS 积分金额,商品折扣 FROM Goods full JOIN 计量单位转换系数表 on 计量单位转换系数表.商品ID = Goods.商品ID [cond]";
            // topCount 0, the default, removes the limit, while 20 gives TOP 20; cond is then
            // placed after the join as given.
            querystr = querystr.Replace("[top]", topCount == 0 ? "" : "TOP " + topCount.ToString());
            querystr = querystr.Replace("[cond]", cond);
            return dbFunction.GetDataSet(querystr);
        }

        /// <summary>
        /// cond follows the trailing space after ProdCls, so it starts with WHERE or is empty.
        /// </summary>
        public DataSet query_GoodsType(string cond)
        {
            string query;
            query = @"SELECT * FROM ProdCls " + cond;
            return dbFunction.GetDataSet(query);
        }
    }
}

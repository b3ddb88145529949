/*
 * Builds SQL text for customer records and runs it through dbFunction, returning a success flag, a
 * DataSet or a count. The statements target tb_Customer and a table named 顾客. Full-record writes
 * feed every customer column from an o_Customer into a SqlBuilder. Other methods splice caller
 * text into the SQL, by concatenation or by Replace on @-placeholders, so that text must already
 * be valid SQL in place. Each GetSQL_ method builds the same statement as its executing twin and
 * returns the text without running it. No state is kept between calls, so methods can be called in
 * any order.
 */
using System;
using System.Linq;
using System.Data;
using Frame.Database;
using Frame;

namespace Parameters
{
    /// <summary>
    /// 顾客表库
    /// </summary>
    public class db_Customer : base_db
    {

        public db_Customer()
        {
        }

        /// <summary>
        /// 增加顾客
        /// </summary>
        /// <param name="obj">顾客对象</param>
        public bool Insert(o_Customer obj1)
        {
            // A fresh SqlBuilder per call keeps column/value pairs from leaking between
            // statements; the table name is set before any field is added.
            SqlBuilder s = new SqlBuilder();
            s.SetTableName("tb_Customer");

            //顾客名称
            s.AddField("顾客名称", obj1.顾客名称);

            //拼音码
            s.AddField("拼音码", obj1.拼音码);

            //条码
            s.AddField("条码", obj1.条码);

            //证件号码
            s.AddField("证件号码", obj1.证件号码);

            //顾客类型ID
            s.AddField("顾客类型ID", obj1.顾客类型ID);

            //所属区域
            s.AddField("所属区域", obj1.所属区域);

            //开户日期
            s.AddField("开户日期", obj1.开户日期);

            //联系电话
            s.AddField("联系电话", obj1.联系电话);

            //顾客地址
            s.AddField("顾客地址", obj1.顾客地址);

            //积分
            s.AddField("积分", obj1.积分);

            //期初应收额
            s.AddField("期初应收额", obj1.期初应收额);

            //期初已收额
            s.AddField("期初已收额", obj1.期初已收额);

            //期初欠款额
            s.AddField("期初欠款额", obj1.期初欠款额);

            //期初优惠额
            s.AddField("期初优惠额", obj1.期初优惠额);

            //应收额
            s.AddField("应收额", obj1.应收额);

            //储值金额
            s.AddField("储值金额", obj1.储值金额);

            //上次积分兑现
            s.AddField("上次积分兑现", obj1.上次积分兑现);

            //上次兑现内容
            s.AddField("上次兑现内容", obj1.上次兑现内容);

            //是否允许欠款
            s.AddField("是否允许欠款", obj1.是否允许欠款);

            //是否正式会员
            s.AddField("是否正式会员", obj1.是否正式会员);

            //是否默认顾客
            s.AddField("是否默认顾客", obj1.是否默认顾客);

            //已停用
            s.AddField("已停用", obj1.已停用);

            //顾客备注
            s.AddField("顾客备注", obj1.顾客备注);

            //预收款
            s.AddField("预收款", obj1.预收款);

            //期初预收额
            s.AddField("期初预收额", obj1.期初预收额);

            //分类编号
            s.AddField("分类编号", obj1.分类编号);

            //生日
            s.AddField("生日", obj1.生日);

            //选定价格
            s.AddField("选定价格", obj1.选定价格);

            //默认资产分类ID
            s.AddField("默认资产分类ID", obj1.默认资产分类ID);

            //默认业务员ID
            s.AddField("默认业务员ID", obj1.默认业务员ID);

            //传真号
            s.AddField("传真号", obj1.传真号);

            //Email
            s.AddField("Email", obj1.Email);

            //QQ
            s.AddField("QQ", obj1.QQ);

            //联系方式2
            s.AddField("联系方式2", obj1.联系方式2);

            //联系人
            s.AddField("联系人", obj1.联系人);

            //欠款限额
            s.AddField("欠款限额", obj1.欠款限额);

            //累计积分
            s.AddField("累计积分", obj1.累计积分);

            //累计消费金额
            s.AddField("累计消费金额", obj1.累计消费金额);

            // 顾客ID is not among the added fields, so the insert never supplies the key; it has to
            // come from the table.
            string sql = s.GetSql_Insert();

            // Returns only the flag from ExecuteSQL; no generated key comes back from this
            // overload.
            return dbFunction.ExecuteSQL(sql);
        }//end


        /// <summary>
        /// 添加顾客
        /// </summary>
        /// <param name="obj">顾客对象</param>
        public string GetSQL_Insert(o_Customer obj1)
        {
            // Builds the same column list as Insert(o_Customer) but stops at the SQL text, so any
            // change to the field list has to be made in both places.
            SqlBuilder s = new SqlBuilder();
            s.SetTableName("tb_Customer");

            //顾客名称
            s.AddField("顾客名称", obj1.顾客名称);

            //拼音码
            s.AddField("拼音码", obj1.拼音码);

            //条码
            s.AddField("条码", obj1.条码);

            //证件号码
            s.AddField("证件号码", obj1.证件号码);

            //顾客类型ID
            s.AddField("顾客类型ID", obj1.顾客类型ID);

            //所属区域
            s.AddField("所属区域", obj1.所属区域);

            //开户日期
            s.AddField("开户日期", obj1.开户日期);

            //联系电话
            s.AddField("联系电话", obj1.联系电话);

            //顾客地址
            s.AddField("顾客地址", obj1.顾客地址);

            //积分
            s.AddField("积分", obj1.积分);

            //期初应收额
            s.AddField("期初应收额", obj1.期初应收额);

            //期初已收额
            s.AddField("期初已收额", obj1.期初已收额);

            //期初欠款额
            s.AddField("期初欠款额", obj1.期初欠款额);

            //期初优惠额
            s.AddField("期初优惠额", obj1.期初优惠额);

            //应收额
            s.AddField("应收额", obj1.应收额);

            //储值金额
            s.AddField("储值金额", obj1.储值金额);

            //上次积分兑现
            s.AddField("上次积分兑现", obj1.上次积分兑现);

            //上次兑现内容
            s.AddField("上次兑现内容", obj1.上次兑现内容);

            //是否允许欠款
            s.AddField("是否允许欠款", obj1.是否允许欠款);

            //是否正式会员
            s.AddField("是否正式会员", obj1.是否正式会员);

            //是否默认顾客
            s.AddField("是否默认顾客", obj1.是否默认顾客);

            //已停用
            s.AddField("已停用", obj1.已停用);

            //顾客备注
            s.AddField("顾客备注", obj1.顾客备注);

            //预收款
            s.AddField("预收款", obj1.预收款);

            //期初预收额
            s.AddField("期初预收额", obj1.期初预收额);

            //分类编号
            s.AddField("分类编号", obj1.分类编号);

            //生日
            s.AddField("生日", obj1.生日);

            //选定价格
            s.AddField("选定价格", obj1.选定价格);

            //默认资产分类ID
            s.AddField("默认资产分类ID", obj1.默认资产分类ID);

            //默认业务员ID
            s.AddField("默认业务员ID", obj1.默认业务员ID);

            //传真号
            s.AddField("传真号", obj1.传真号);

            //Email
            s.AddField("Email", obj1.Email);

            //QQ
            s.AddField("QQ", obj1.QQ);

            //联系方式2
            s.AddField("联系方式2", obj1.联系方式2);

            //联系人
            s.AddField("联系人", obj1.联系人);

            //欠款限额
            s.AddField("欠款限额", obj1.欠款限额);

            //累计积分
            s.AddField("累计积分", obj1.累计积分);

            //累计消费金额
            s.AddField("累计消费金额", obj1.累计消费金额);

            string sql = s.GetSql_Insert();

            return sql;
        }//end


        /// <summary>
        /// 添加顾客
        /// </summary>
        /// <param name="obj">顾客对象</param>
        public bool Insert(o_Customer obj1, ref int autoID)
        {
            // Same field list as the other inserts, but the statement goes through the ExecuteSQL
            // overload that takes autoID by ref.
            SqlBuilder s = new SqlBuilder();
            s.SetTableName("tb_Customer");

            //顾客名称
            s.AddField("顾客名称", obj1.顾客名称);

            //拼音码
            s.AddField("拼音码", obj1.拼音码);

            //条码
            s.AddField("条码", obj1.条码);

            //证件号码
            s.AddField("证件号码", obj1.证件号码);

            //顾客类型ID
            s.AddField("顾客类型ID", obj1.顾客类型ID);

            //所属区域
            s.AddField("所属区域", obj1.所属区域);

            //开户日期
            s.AddField("开户日期", obj1.开户日期);

            //联系电话
            s.AddField("联系电话", obj1.联系电话);

            //顾客地址
            s.AddField("顾客地址", obj1.顾客地址);

            //积分
            s.AddField("积分", obj1.积分);

            //期初应收额
            s.AddField("期初应收额", obj1.期初应收额);

            //期初已收额
            s.AddField("期初已收额", obj1.期初已收额);

            //期初欠款额
            s.AddField("期初欠款额", obj1.期初欠款额);

            //期初优惠额
            s.AddField("期初优惠额", obj1.期初优惠额);

            //应收额
            s.AddField("应收额", obj1.应收额);

            //储值金额
            s.AddField("储值金额", obj1.储值金额);

            //上次积分兑现
            s.AddField("上次积分兑现", obj1.上次积分兑现);

            //上次兑现内容
            s.AddField("上次兑现内容", obj1.上次兑现内容);

            //是否允许欠款
            s.AddField("是否允许欠款", obj1.是否允许欠款);

            //是否正式会员
            s.AddField("是否正式会员", obj1.是否正式会员);

            //是否默认顾客
            s.AddField("是否默认顾客", obj1.是否默认顾客);

            //已停用
            s.AddField("已停用", obj1.已停用);

            //顾客备注
            s.AddField("顾客备注", obj1.顾客备注);

            //预收款
            s.AddField("预收款", obj1.预收款);

            //期初预收额
            s.AddField("期初预收额", obj1.期初预收额);

            //分类编号
            s.AddField("分类编号", obj1.分类编号);

            //生日
            s.AddField("生日", obj1.生日);

            //选定价格
            s.AddField("选定价格", obj1.选定价格);

            //默认资产分类ID
            s.AddField("默认资产分类ID", obj1.默认资产分类ID);

            //默认业务员ID
            s.AddField("默认业务员ID", obj1.默认业务员ID);

            //传真号
            s.AddField("传真号", obj1.传真号);

            //Email
            s.AddField("Email", obj1.Email);

            //QQ
            s.AddField("QQ", obj1.QQ);

            //联系方式2
            s.AddField("联系方式2", obj1.联系方式2);

            //联系人
            s.AddField("联系人", obj1.联系人);

            //欠款限额
            s.AddField("欠款限额", obj1.欠款限额);

            //累计积分
            s.AddField("累计积分", obj1.累计积分);

            //累计消费金额
            s.AddField("累计消费金额", obj1.累计消费金额);

            string sql = s.GetSql_Insert();

            // autoID is passed by ref, so ExecuteSQL can write a value back into the caller's
            // variable; the method itself never reads or sets it.
            return dbFunction.ExecuteSQL(sql, ref autoID);
        }//end


        /// <summary>
        /// 修改顾客
        /// </summary>
        /// <param name="obj">顾客对象</param>		
        public bool Update(o_Customer obj1)
        {
            // Writes every mapped column from obj1, so a property left at its default on the
            // object overwrites the stored value.
            SqlBuilder s = new SqlBuilder();
            s.SetTableName("tb_Customer");

            //顾客名称
            s.AddField("顾客名称", obj1.顾客名称);

            //拼音码
            s.AddField("拼音码", obj1.拼音码);

            //条码
            s.AddField("条码", obj1.条码);

            //证件号码
            s.AddField("证件号码", obj1.证件号码);

            //顾客类型ID
            s.AddField("顾客类型ID", obj1.顾客类型ID);

            //所属区域
            s.AddField("所属区域", obj1.所属区域);

            //开户日期
            s.AddField("开户日期", obj1.开户日期);

            //联系电话
            s.AddField("联系电话", obj1.联系电话);

            //顾客地址
            s.AddField("顾客地址", obj1.顾客地址);

            //积分
            s.AddField("积分", obj1.积分);

            //期初应收额
            s.AddField("期初应收额", obj1.期初应收额);

            //期初已收额
            s.AddField("期初已收额", obj1.期初已收额);

            //期初欠款额
            s.AddField("期初欠款额", obj1.期初欠款额);

            //期初优惠额
            s.AddField("期初优惠额", obj1.期初优惠额);

            //应收额
            s.AddField("应收额", obj1.应收额);

            //储值金额
            s.AddField("储值金额", obj1.储值金额);

            //上次积分兑现
            s.AddField("上次积分兑现", obj1.上次积分兑现);

            //上次兑现内容
            s.AddField("上次兑现内容", obj1.上次兑现内容);

            //是否允许欠款
            s.AddField("是否允许欠款", obj1.是否允许欠款);

            //是否正式会员
            s.AddField("是否正式会员", obj1.是否正式会员);

            //是否默认顾客
            s.AddField("是否默认顾客", obj1.是否默认顾客);

            //已停用
            s.AddField("已停用", obj1.已停用);

            //顾客备注
            s.AddField("顾客备注", obj1.顾客备注);

            //预收款
            s.AddField("预收款", obj1.预收款);

            //期初预收额
            s.AddField("期初预收额", obj1.期初预收额);

            //分类编号
            s.AddField("分类编号", obj1.分类编号);

            //生日
            s.AddField("生日", obj1.生日);

            //选定价格
            s.AddField("选定价格", obj1.选定价格);

            //默认资产分类ID
            s.AddField("默认资产分类ID", obj1.默认资产分类ID);

            //默认业务员ID
            s.AddField("默认业务员ID", obj1.默认业务员ID);

            //传真号
            s.AddField("传真号", obj1.传真号);

            //Email
            s.AddField("Email", obj1.Email);

            //QQ
            s.AddField("QQ", obj1.QQ);

            //联系方式2
            s.AddField("联系方式2", obj1.联系方式2);

            //联系人
            s.AddField("联系人", obj1.联系人);

            //欠款限额
            s.AddField("欠款限额", obj1.欠款限额);

            //累计积分
            s.AddField("累计积分", obj1.累计积分);

            //累计消费金额
            s.AddField("累计消费金额", obj1.累计消费金额);

            // The row is chosen only by obj1.顾客ID, so that ID must be set on the object; every
            // other column is in the SET list.
            s.SetUpdateWhere("顾客ID", obj1.顾客ID);

            string sql = s.GetSql_Update();

            return dbFunction.ExecuteSQL(sql);
        }//end


        /// <summary>
        /// 返回修改顾客记录的SQL语句
        /// </summary>
        /// <param name="obj">顾客对象</param>
        public string GetSQL_Update(o_Customer obj1)
        {
            // Mirror of Update(o_Customer) that returns the UPDATE text instead of executing it;
            // both column lists must stay identical.
            SqlBuilder s = new SqlBuilder();
            s.SetTableName("tb_Customer");

            //顾客名称
            s.AddField("顾客名称", obj1.顾客名称);

            //拼音码
            s.AddField("拼音码", obj1.拼音码);

            //条码
            s.AddField("条码", obj1.条码);

            //证件号码
            s.AddField("证件号码", obj1.证件号码);

            //顾客类型ID
            s.AddField("顾客类型ID", obj1.顾客类型ID);

            //所属区域
            s.AddField("所属区域", obj1.所属区域);

            //开户日期
            s.AddField("开户日期", obj1.开户日期);

            //联系电话
            s.AddField("联系电话", obj1.联系电话);

            //顾客地址
            s.AddField("顾客地址", obj1.顾客地址);

            //积分
            s.AddField("积分", obj1.积分);

            //期初应收额
            s.AddField("期初应收额", obj1.期初应收额);

            //期初已收额
            s.AddField("期初已收额", obj1.期初已收额);

            //期初欠款额
            s.AddField("期初欠款额", obj1.期初欠款额);

            //期初优惠额
            s.AddField("期初优惠额", obj1.期初优惠额);

            //应收额
            s.AddField("应收额", obj1.应收额);

            //储值金额
            s.AddField("储值金额", obj1.储值金额);

            //上次积分兑现
            s.AddField("上次积分兑现", obj1.上次积分兑现);

            //上次兑现内容
            s.AddField("上次兑现内容", obj1.上次兑现内容);

            //是否允许欠款
            s.AddField("是否允许欠款", obj1.是否允许欠款);

            //是否正式会员
            s.AddField("是否正式会员", obj1.是否正式会员);

            //是否默认顾客
            s.AddField("是否默认顾客", obj1.是否默认顾客);

            //已停用
            s.AddField("已停用", obj1.已停用);

            //顾客备注
            s.AddField("顾客备注", obj1.顾客备注);

            //预收款
            s.AddField("预收款", obj1.预收款);

            //期初预收额
            s.AddField("期初预收额", obj1.期初预收额);

            //分类编号
            s.AddField("分类编号", obj1.分类编号);

            //生日
            s.AddField("生日", obj1.生日);

            //选定价格
            s.AddField("选定价格", obj1.选定价格);

            //默认资产分类ID
            s.AddField("默认资产分类ID", obj1.默认资产分类ID);

            //默认业务员ID
            s.AddField("默认业务员ID", obj1.默认业务员ID);

            //传真号
            s.AddField("传真号", obj1.传真号);

            //Email
            s.AddField("Email", obj1.Email);

            //QQ
            s.AddField("QQ", obj1.QQ);

            //联系方式2
            s.AddField("联系方式2", obj1.联系方式2);

            //联系人
            s.AddField("联系人", obj1.联系人);

            //欠款限额
            s.AddField("欠款限额", obj1.欠款限额);

            //累计积分
            s.AddField("累计积分", obj1.累计积分);

            //累计消费金额
            s.AddField("累计消费金额", obj1.累计消费金额);

            // Same WHERE key as Update: the statement affects the row whose 顾客ID matches
            // obj1.顾客ID.
            s.SetUpdateWhere("顾客ID", obj1.顾客ID);

            string sql = s.GetSql_Update();

            return sql;
        }//end


        /// <summary>
        /// 只修改指定的字段
        /// </summary>
        /// <param name="obj">顾客对象</param>	
        /// <param name="fieldList">字段列表</param>
        public bool Update(o_Customer obj1, string fieldList)
        {
            // Only the columns named in fieldList go into the SET list, so the other stored
            // columns keep their values.
            SqlBuilder s = new SqlBuilder();
            s.SetTableName("tb_Customer");

            // Example: "顾客名称, 积分" splits into "顾客名称" and " 积分"; the Trim below turns the second
            // into "积分", so spaces after commas are allowed.
            string[] fields = fieldList.Split(',');

            for (int i = 0; i < fields.Length; i++)
            {
                // Each trimmed name is both the column name and the property name handed to
                // CommonX.ReturnPropertyResult, so names must match o_Customer properties. The
                // first AddField that returns false ends the method with false before any SQL
                // runs.
                if (s.AddField(fields[i].Trim(), CommonX.ReturnPropertyResult(obj1, fields[i].Trim())) == false)
                    return false;
            }

            // The key column is set as the WHERE condition, not through fieldList.
            s.SetUpdateWhere("顾客ID", obj1.顾客ID);

            string sql = s.GetSql_Update();

            return dbFunction.ExecuteSQL(sql);
        }//end


        /// <summary>
        /// 删除顾客
        /// </summary>
        /// <param name="顾客ID">顾客ID</param>
        public bool Delete(string str_顾客ID)
        {
            string sql = "";

            // The ID text is appended without quotes, so it must be a numeric literal that SQL
            // accepts as-is.
            sql = "delete from tb_Customer where 顾客ID=" + str_顾客ID;

            return dbFunction.ExecuteSQL(sql);
        }//end


        /// <summary>
        /// 返回删除顾客记录的SQL语句
        /// </summary>
        /// <param name="顾客ID">顾客ID</param>
        public string GetSQL_Delete(string str_顾客ID)
        {
            string sql = "";

            // Same statement as Delete, returned as text without being run.
            sql = "delete from tb_Customer where 顾客ID=" + str_顾客ID;

            return sql;
        }//end


        /// <summary>
        /// 查询所有顾客
        /// </summary>
        public DataSet SelectAll()
        {
            string sql = "";
            // Each row gets an extra constant column 辅助列 set to 1, alongside all table columns.
            sql = "select *,1 as '辅助列' from tb_Customer";

            DataSet ds = dbFunction.GetDataSet(sql);
            return ds;
        }//end


        /// <summary>
        /// 查询指定顾客
        /// </summary>
        /// <param name="顾客ID">顾客ID</param>
        public DataSet SelectByID(string str_顾客ID)
        {
            // As in Delete, str_顾客ID is spliced in raw after the equals sign.
            string sql = "select * from tb_Customer where 顾客ID=" + str_顾客ID;
            DataSet ds = dbFunction.GetDataSet(sql);
            return ds;
        }//end


        /// <summary>
        /// 按条件查询顾客
        /// </summary>
        /// <param name="cond">查询条件</param>
        public DataSet SelectByCond(string cond)
        {
            // cond is placed directly after WHERE, so it must be a complete predicate; "1=1"
            // selects every row.
            string sql = "select * from tb_Customer where " + cond;

            DataSet ds = dbFunction.GetDataSet(sql);

            return ds;
        }//end


        /// <summary>
        /// 按条件删除顾客
        /// </summary>
        /// <param name="cond">删除条件</param>
        public bool DeleteByCond(string cond)
        {
            // cond becomes the whole WHERE clause, so it decides how many rows are removed.
            string sql = "delete from tb_Customer where " + cond;
            return dbFunction.ExecuteSQL(sql);
        }//end


        /// <summary>
        /// 按条件查询顾客信息，支持连接查询
        /// </summary>
        /// <param name="cond">查询的条件</param>
        public DataSet SelectCustomerByCond(string cond)
        {
            // Passes false, so no row limit is applied (see the overload below).
            return SelectCustomerByCond(cond, false);
        }//end


        /// <summary>
        /// 按条件查询顾客信息,支持连接查询,带最近销售日期
        /// </summary>
        /// <param name="cond">查询的条件</param>
        public DataSet SelectCustomerByCond_带最近销售日期(string cond, string str_top)
        {
            string sql = "";

            sql = @"从顾客
                    中选择* ";

            // Each Replace swaps every occurrence of its token in the template; a token that does
            // not appear leaves the text unchanged.
            sql = sql.Replace("@Cond", cond);

            // str_top is inserted verbatim, so the caller supplies the full TOP fragment, such as
            // " top 20", or an empty string.
            sql = sql.Replace("@TopCond", str_top); //顾客只显示前N条记录

            return dbFunction.GetDataSet(sql);
        }//end


        /// <summary>
        /// 按条件查询顾客信息,支持连接查询
        /// </summary>
        /// <param name="cond">查询的条件</param>
        /// <param name="is_只显示前N条记录">是否只显示前N条记录</param>
        public DataSet SelectCustomerByCond(string cond, bool is_只显示前N条记录)
        {
            // false maps to 0, meaning no limit; true takes the count from global_Set.i顾客供应商显示数量.
            int top = 0;
            if (is_只显示前N条记录 == false)
                top = 0;
            else
                top = global_Set.i顾客供应商显示数量;

            // Hands off to the int overload, where 0 means no TOP clause.
            return SelectCustomerByCond(cond, top);
        }//end



        /// <summary>
        /// 按条件查询顾客信息,支持连接查询
        /// </summary>
        /// <param name="cond">查询的条件</param>
        /// <param name="top">顾客显示的数量,默认是0,相当于不显示</param>
        public DataSet SelectCustomerByCond(string cond,int top)
        {
            string sql = "";

            sql = @"从顾客
                    中选择* ";

            sql = sql.Replace("@Cond", cond);

            // top 0 inserts nothing; top 50 inserts "  top 50". The leading spaces keep it apart
            // from the word before it.
            sql = sql.Replace("@TopCond", top == 0 ? "" : "  top " + top); //顾客只显示前N条记录

            return dbFunction.GetDataSet(sql);
        }//end


        /// <summary>
        /// 查询分类的记录数
        /// </summary>
        public int SelectAllCount(string tableName)
        {
            // tableName is concatenated unquoted, so it must be a valid table name or expression
            // for FROM.
            string sql = "select count(*) from " + tableName;
            int i= dbFunction.GetIntValue(sql);
            return i;
        }//end


        /// <summary>
        /// 查询分类的记录数 带分类编号条件的查询
        /// </summary>
        public int SelectAllCount(string tableName, string str_where)
        {
            string sql = "";

            // The template already contains WHERE, so str_where must be a non-empty predicate;
            // @TableName is replaced before @Where.
            sql = "select count(*) from @TableName where @Where";

            sql = sql.Replace("@TableName", tableName);
            sql = sql.Replace("@Where", str_where);

            int i = dbFunction.GetIntValue(sql);
            return i;
        }//end


        /// <summary>
        /// 查询顾客的 报表统计
        /// </summary>
        public DataSet Select_销售排行(string cond_票, string cond_顾客, bool is_利润是否考虑优惠额)
        { 
            string sql = "";

            if (is_利润是否考虑优惠额 == true)
            {
                // One row per customer with sales: 金额 sums the sales lines, and 总标准售价 sums
                // 数量*标准售价. 累计金额, 总成本, 毛利润 and 毛利润率 are zero columns, and the three built from
                // sum(金额)*0 take that sum's numeric type. The template has no WHERE keyword, so
                // cond_票 must open the WHERE clause and cond_顾客 must continue it; either may be
                // empty.
                sql = @"
	            select 销售明细.顾客ID,顾客.顾客名称,sum(金额) as 金额,累计金额=0,顾客.联系人,顾客.联系电话,顾客.证件号码
		            ,sum(金额)*0 as 总成本,sum(金额)*0 as 毛利润,sum(金额)*0 as 毛利润率
		            ,顾客.期初应收额,顾客.期初已收额,顾客.欠款限额,顾客.储值金额,顾客.分类编号,顾客.默认业务员ID,顾客.线路ID
                ,sum(数量*标准售价) as 总标准售价
                from 销售明细
	            inner join 顾客 on 销售明细.顾客ID=顾客.顾客ID
	            inner join 资产 on 销售明细.资产ID=资产.资产ID
			
                left outer join(
		            select 袋ID,bool=1 from 出货记录明细
		            where 统计资产='是'
		            group by 袋ID
	                ) 统计资产 on 销售明细.袋ID=统计资产.袋ID --不显示非统计资产的商品

	            @cond_票
	            @cond_顾客
	

	            group by 销售明细.顾客ID,顾客.顾客名称
	                ,顾客.联系人,顾客.联系电话,顾客.证件号码
		            ,顾客.期初应收额,顾客.期初已收额,顾客.欠款限额,顾客.储值金额,顾客.分类编号,顾客.默认业务员ID,顾客.线路ID
	            order by sum(金额) desc 
            ";
            }
            else
            {
                sql = @"
	            select 销售明细.顾客ID,顾客.顾客名称,sum(金额) as 金额,累计金额=0,顾客.联系人,顾客.联系电话,顾客.证件号码
		            ,sum(金额)*0 as 总成本,sum(金额)*0 as 毛利润,sum(金额)*0 as 毛利润率
		            ,顾客.期初应收额,顾客.期初已收额,顾客.欠款限额,顾客.储值金额,顾客.分类编号,顾客.默认业务员ID,顾客.线路ID
                ,sum(数量*标准售价) as 总标准售价
                from 销售明细
	            inner join 顾客 on 销售明细.顾客ID=顾客.顾客ID
	            inner join 资产 on 销售明细.资产ID=资产.资产ID
			
                left outer join(
		            select 袋ID,bool=1 from 出货记录明细
		            where 统计资产='是'
		            group by 袋ID
	                ) 统计资产 on 销售明细.袋ID=统计资产.袋ID --不显示非统计资产的商品

	            @cond_票
	            @cond_顾客
	

	            group by 销售明细.顾客ID,顾客.顾客名称
	                ,顾客.联系人,顾客.联系电话,顾客.证件号码
		            ,顾客.期初应收额,顾客.期初已收额,顾客.欠款限额,顾客.储值金额,顾客.分类编号,顾客.默认业务员ID,顾客.线路ID
	            order by sum(金额) desc 
            ";
            }

            // Both placeholders sit between the joins and GROUP BY, so the conditions filter sales
            // lines before they are summed.
            sql = sql.Replace("@cond_票", cond_票);
            sql = sql.Replace("@cond_顾客", cond_顾客);

            DataSet ds = dbFunction.GetDataSet(sql);
            if (ds == null)
                return null;
            // Only the first table of the result is used; an empty DataSet would fail here.
            DataTable t = ds.Tables[0];

            // The view re-sorts by 金额 descending and ToTable copies it into a new DataSet, so
            // callers get a single sorted table that is detached from the one the query returned.
            DataView dv = new DataView(t);
            dv.Sort = "金额 desc";
            ds = new DataSet();
            ds.Tables.Add(dv.ToTable());

            return ds;
        }//end查询顾客的销售统计


        /// <summary>
        /// 查询顾客是否已使用
        /// </summary>
        /// <param name="CustomerID">要编辑的顾客ID</param>
        public bool QueryCustomer_Used(string CustomerID)
        {
            // Counts rows in tb_资产库 whose CountryID equals the given ID; the ID is spliced in
            // unquoted.
            string sql = "select CountryID from tb_资产库  where CountryID=" + CustomerID;
            int i = dbFunction.GetRecordCount(sql);
            // Any matching row, even one, makes the customer count as used.
            if (i > 0)
                return true;
            else
                return false;
        }//end 查询顾客是否已经使用



        /// <summary>
        /// 批量设定顾客类型
        /// </summary>
        /// <param name="CustomerIDs">已选择的顾客ID</param>
        public bool Set_批量设定顾客类型(string CustomerIDs,int ID_顾客类型)
        {
            string sql="";

            
            // Updates table 顾客 for every ID in the list; CustomerIDs must be a comma-separated
            // list of literals such as "3,7,12", and an empty list leaves "in ()".
            sql = @"update 顾客 set 顾客类型ID=@ID_顾客类型  where 顾客ID in (@CustomerIDs) ";

            sql = sql.Replace("@CustomerIDs", CustomerIDs);
            sql = sql.Replace("@ID_顾客类型", ID_顾客类型.ToString());

            return dbFunction.ExecuteSQL(sql);
        }//end


        /// <summary>
        /// 批量设定顾客分类树
        /// </summary>
        /// <param name="CustomerIDs">已选择的顾客ID</param>
        public bool Set_批量设定顾客分类树(string CustomerIDs, string str_分类编号)
        {
            string sql = "";

            // str_分类编号 is substituted without quotes, so if the column needs a quoted string, the
            // caller must include the quotes.
            sql = @"update tb_Customer set 分类编号=@分类编号  where 顾客ID in (@CustomerIDs) ";

            sql = sql.Replace("@CustomerIDs", CustomerIDs);
            sql = sql.Replace("@分类编号", str_分类编号);

            return dbFunction.ExecuteSQL(sql);
        }//end


        /// <summary>
        /// 修改默认顾客
        /// </summary>
        /// <param name="oc">顾客对象</param>
        public bool update默认顾客ByID(o_Customer oc)
        {
            string sql = "";

            // Statement that sets 是否默认顾客 to 0 in table 顾客 for every row whose 顾客ID differs from
            // the right-hand value; it runs before sql2, which targets tb_Customer.
            sql = "update 顾客 set 是否默认顾客=0 where 顾客ID !=" + oc.是否默认顾客.ToString();

            string sql2 = "update tb_Customer set 是否默认顾客=" + oc.是否默认顾客 + " where 顾客ID =" + oc.顾客ID.ToString();

            // The result of the first statement is ignored; the return value reflects only sql2,
            // and the two statements are not run as one unit.
            dbFunction.ExecuteSQL(sql);
            return dbFunction.ExecuteSQL(sql2);
        }//end


        /// <summary>
        /// 更新顾客的积分 累计消费金额 和累计积分
        /// </summary>
        public bool Updata_顾客积分_累计消费金额_累计积分(string str_积分, string str_顾客ID, string str_金额)
        {
            string sql = "";

            // The increments are relative to the stored values, so repeated calls add up. Example:
            // 积分 "10", 金额 "25.5" add 10 to 积分 and to 累计积分, and add 25.5 to 累计消费金额. @积分 appears
            // twice and is replaced at both places.
            sql = "update 顾客 set 积分=积分+@积分, 累计消费金额=累计消费金额+@金额, 累计积分=累计积分+@积分 where 顾客ID=@顾客ID";

            sql = sql.Replace("@积分", str_积分);
            sql = sql.Replace("@顾客ID", str_顾客ID);
            sql = sql.Replace("@金额", str_金额);

            return dbFunction.ExecuteSQL(sql);
        }//end



        /// <summary>
        /// 修改客户
        /// </summary>
        public bool Update_顾客(string cond_修改赋值, string str_顾客ID)
        {
            // cond_修改赋值 is the whole SET list, for example "积分=0, 联系人='x'"; only the row with this
            // 顾客ID is touched.
            string sql = "update 顾客 set " + cond_修改赋值 + " where 顾客ID=" + str_顾客ID + "";
            return dbFunction.ExecuteSQL(sql);
        }//end update方法


        /// <summary>
        /// 批量设定付款方式
        /// </summary>
        /// <param name="str_付付方式ID">默认付款方式ID</param>
        /// <param name="ids">ids</param>
        public bool update_付款方式(string str_付付方式ID, string ids)
        {
            string sql = "";

            // The payment-method ID is appended unquoted, and ids fills the IN list, so it must be
            // a non-empty comma-separated list of IDs.
            sql = @"update 顾客 set 默认付款方式ID=" + str_付付方式ID ;
            sql += " where 顾客ID in (" + ids + ")";

            return dbFunction.ExecuteSQL(sql);
        }//end update方法


        /// <summary>
        /// 批量设定业务员
        /// </summary>
        /// <param name="str_付付方式ID">默认业务员ID</param>
        /// <param name="ids">ids</param>
        public bool update_业务员(string str_付付方式ID, string ids)
        {
            string sql = "";

            // Same pattern as update_付款方式, but it sets 默认业务员ID; the parameter name str_付付方式ID here
            // carries the salesperson ID.
            sql = @"update 顾客 set 默认业务员ID=" + str_付付方式ID;
            sql += " where 顾客ID in (" + ids + ")";

            return dbFunction.ExecuteSQL(sql);
        }//end update方法


        /// <summary>
        /// 查询应收的统计
        /// </summary>
        /// <param name="str_开始时间">开始时间</param>
        /// <param name="str_结束时间">结束时间</param>
        public DataSet Query_应收统计查询(string str_开始时间, string str_结束时间) 
        {
            string sql = "";
            // Subquery qu keeps payment records with an empty 认款凭证号 and 付款时间 in the half-open
            // range [start, end). Its grouping gives one row per customer per payment time.
            // Because the join and GROUP BY include 付款时间, a customer with two such times yields
            // two rows. Each of those rows sums all of that customer's sales lines, not only those
            // near that time.
            sql = @"
	            select 销售明细.顾客ID,顾客.顾客名称,sum(金额) as 金额,累计金额=0,顾客.联系人,顾客.联系电话,顾客.证件号码
		            ,sum(金额)*0 as 总成本,sum(金额)*0 as 毛利润,sum(金额)*0 as 毛利润率
		            ,顾客.期初应收额,顾客.期初已收额,顾客.欠款限额,顾客.储值金额,顾客.分类编号,顾客.默认业务员ID,顾客.线路ID,qu.付款时间 
                ,sum(数量*标准售价) as 总标准售价
                from 销售明细
	            inner join 顾客 on 销售明细.顾客ID=顾客.顾客ID
	            inner join 资产 on 销售明细.资产ID=资产.资产ID
			
                inner join(
		            select 顾客ID,付款时间 from 应收付款记录单
		            where 认款凭证号='' and 付款时间 >= '@开始时间' and 付款时间 < '@结束时间' 
		            group by 顾客ID,付款时间
	                ) qu on qu.顾客ID=销售明细.顾客ID

                left outer join(
		            select 袋ID,bool=1 from 出货记录明细
		            where 统计资产='是'
		            group by 袋ID
	                ) 统计资产 on 销售明细.袋ID=统计资产.袋ID --不显示非统计资产的商品
	
                group by 销售明细.顾客ID ,qu.付款时间,顾客.顾客名称
	                ,顾客.联系人,顾客.联系电话,顾客.证件号码
		            ,顾客.期初应收额,顾客.期初已收额,顾客.欠款限额,顾客.储值金额,顾客.分类编号,顾客.默认业务员ID,顾客.线路ID
				
                order by qu.付款时间 desc
            ";
            // The dates land inside single quotes in the template, so the caller passes bare date
            // text such as 2020-01-31, without quotes.
            sql = sql.Replace("@结束时间", str_结束时间);
            sql = sql.Replace("@开始时间", str_开始时间);

            DataSet ds = dbFunction.GetDataSet(sql);
            return ds;
        }//end


        /// <summary>
        /// 查询顾客的积分统计
        /// </summary>
        /// <param name="cond">条件</param>
        public DataSet SelectSum_顾客金额(string cond)
        {
            // Returns one row of totals over the customers that match cond; 总欠款额 is the sum of
            // 欠款限额, and cond must be a non-empty predicate since WHERE is fixed.
            string sql = @"
                    select sum(顾客.积分) as 总积分,总累计金额=sum(顾客.累计消费金额),总预收额=sum(顾客.预收款),总期初预收额=sum(顾客.期初预收额)
	                 ,总期初欠款额=sum(顾客.期初欠款额),总欠款额=sum(顾客.欠款限额)
					     from 顾客
					    where " + cond;

            DataSet ds = dbFunction.GetDataSet(sql);
            return ds;
        }//end

        /// <summary>
        /// 查询顾客信息,联动2处。
        /// </summary>
        /// <param name="cond">查询的条件</param>
        public DataSet Select_顾客资料(string cond, string top)
        {
            string sql = "";

            sql = @"从顾客
                    中选择* ";

            sql = sql.Replace("@Cond", cond);

            // As in SelectCustomerByCond_带最近销售日期, top is inserted verbatim and must carry its own
            // "top N" text or be empty.
            sql=sql.Replace("@TopCond", top); //顾客只显示前N条记录

            return dbFunction.GetDataSet(sql);
        }//end

        /// <summary>
        /// 查询顾客业务员 初始化优化查询。
        /// </summary>
        /// <param name="cond">查询的条件</param>
        public DataSet query_Customer(string cond,int topCount=0)
        {
            string sql = "";

            sql = @"从顾客
                    中选择@TopCond * ,所属区域, 上级业务员ID, 上级线路ID,业务员备注, 员工编号, 性别,  生日, 入职时间, 经理, 已离职  从 业务员  @Cond ";

            // topCount 0, the default, inserts nothing; any other value becomes "  top N" in place
            // of @TopCond.
            sql=sql.Replace("@TopCond", topCount == 0 ? "" : "  top " + topCount); //业务员只显示前N条记录

            // cond replaces @Cond as-is, so it must include its own WHERE keyword if filtering is
            // wanted, or be empty.
            sql=sql.Replace("@Cond", cond);

            return dbFunction.GetDataSet(sql);
        }//end
    }//class
}//namespace

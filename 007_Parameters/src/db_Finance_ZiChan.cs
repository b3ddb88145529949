/*
 * Reads and writes rows of the Finance_ZiChan table by building SQL text and handing it to
 * base_db.dbFunction, which runs it and returns a DataSet, a decimal or a success flag. The
 * payment and receipt dialog queries compute an outstanding amount per row, and Update_资产金额 adds a
 * signed delta to 金额 in place. The insert and update methods feed the same six columns to
 * SqlBuilder, and each GetSQL_ variant returns the text that its executing twin would run. Query
 * methods differ in who writes the WHERE keyword: SelectByCond adds it itself, while the dialog
 * and sum queries append cond straight after the table name.
 */
using Frame;
using System;
using System.Data;
using System.Globalization;

using Frame.Database;

namespace Parameters
{
    /// <summary>
    /// Declaration of db_Finance_ZiChan object
    /// </summary>
    public class db_Finance_ZiChan : base_db
    {
        /// <summary>
        /// Table name used by every builder-based and base-interface query; the dialog, sum and
        /// customer queries spell it out literally instead.
        /// </summary>
        private string table;
        /// <summary>
        /// Bracketed key column, used only by GetSQL_Delete; the other methods write [资产分类ID]
        /// directly.
        /// </summary>
        private string key;

        #region Constructor

        /// <summary>
        /// Constructor of class  db_Finance_ZiChan
        /// </summary>
        public db_Finance_ZiChan()
        {
            this.table = "Finance_ZiChan";
            this.key = "[资产分类ID]";
        }
        #endregion

        #region Extended method interface
        /// <summary>
        /// 公共付款对话框
        /// </summary>
        public DataSet SelectByCond_公共付款对话框(string cond, bool is允许欠款)
        {
            // cond follows the table name directly, so it must begin with its own WHERE clause.
            // 未付款 is 金额 plus 附加 scaled down by 100; for example, 金额 50 and 附加 250 give 附加 2.5 and
            // 未付款 52.5.
            string sql = "select 资产分类ID,名称,金额,附加/100.0 as 附加,单位,数量,金额+附加/100.0 as 未付款 from Finance_ZiChan " + cond;
            // The extra filter starts with " and ", so it only forms valid SQL when cond already
            // holds a WHERE condition; it keeps rows whose computed 未付款 is above zero.
            if (is允许欠款)
                sql = sql + " and 金额+附加/100.0>0 ";
            return base_db.dbFunction.GetDataSet(sql);
        }

        /// <summary>
        /// 销售收款对话框
        /// </summary>
        public DataSet SelectByCond_销售收款对话框(string cond, bool is允许欠款)
        {
            string sql;
            // Builds the same query and filter as SelectByCond_公共付款对话框, so a change to one usually
            // needs the same change here.
            sql = "select 资产分类ID,名称,金额,附加/100.0 as 附加,单位,数量,金额+附加/100.0 as 未付款 from Finance_ZiChan " + cond;
            if (is允许欠款)
                sql = sql + " and 金额+附加/100.0>0 ";
            return base_db.dbFunction.GetDataSet(sql);
        }
        #endregion

        #region Extended method logical
        /// <summary>
        /// Update_资产金额
        /// </summary>
        public bool Update_资产金额(String s金额变化值, String s资产分类ID)
        {
            String sql;
            decimal v_change;
            long v_id;
            // Accepts an optional sign, a decimal point and surrounding spaces in invariant
            // culture; thousands separators or exponents make the parse fail, and the method then
            // returns false without touching the database.
            if (!decimal.TryParse(s金额变化值, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, CultureInfo.InvariantCulture, out v_change))
                return false;
            // The ID must parse as a long with invariant rules, or false is returned and no SQL
            // runs.
            if (!long.TryParse(s资产分类ID, NumberStyles.Integer, CultureInfo.InvariantCulture, out v_id))
                return false;
            // The delta is written back in invariant form inside parentheses, so "-12.5" yields
            // 金额=金额+(-12.5) and the database adds it to the stored value rather than replacing it.
            sql = "update Finance_ZiChan set 金额=金额+(" + v_change.ToString(CultureInfo.InvariantCulture) + ") where 资产分类ID=" + s资产分类ID;
            return base_db.dbFunction.ExecuteSQL(sql);
        }
        /// <summary>
        /// SelectSum_银行金额
        /// </summary>
        public decimal SelectSum_银行金额(string cond)
        {
            string sql;
            // Sums 金额 over the rows cond selects; cond must carry its own WHERE keyword, and the
            // decimal result comes from GetDecimalValue.
            sql = "select sum( 金额) from Finance_ZiChan " + cond;
            return base_db.dbFunction.GetDecimalValue(sql);
        }
        /// <summary>
        /// SelectByID_货款客户
        /// </summary>
        public System.Data.DataSet query_Finance_ZiChan_ByID(int customerID)
        {
            System.Data.DataSet res;
            // Selects only rows whose 资产分类 is -1 and whose 相对单位ID matches; customerID is an int,
            // so it is written as a plain number.
            String strSQL = "select * from Finance_ZiChan where 资产分类=-1 AND 相对单位ID=" + customerID;
            res = base_db.dbFunction.GetDataSet(strSQL);
            return res;
        }
        #endregion

        #region base interface
        #region True Insert X
        /// <summary>
        /// method Insert
        /// </summary>
        /// <param name="obj1">model object's o_Finance_ZiChan</param>
        /// <returns>True is sucess,False is fail</returns>
        public bool Insert(o_Finance_ZiChan obj1)
        { 
            SqlBuilder v_build_sql = null;
            String v_strSQL = null;

            // Six columns are set and 资产分类ID is not, so the key value comes from the database;
            // both Insert overloads and GetSQL_Insert repeat this field list and must stay in
            // step.
            v_build_sql = new SqlBuilder();
            v_build_sql.SetTableName(this.table);
            v_build_sql.AddField("[资产类别]", obj1.资产类别);
            v_build_sql.AddField("[名称]", obj1.名称);
            v_build_sql.AddField("[金额]", obj1.金额);
            v_build_sql.AddField("[图片编号]", obj1.图片编号);
            v_build_sql.AddField("[备注]", obj1.备注);
            v_build_sql.AddField("[停用]", obj1.停用);

            v_strSQL = v_build_sql.GetSql_Insert();
            return base_db.dbFunction.ExecuteSQL(v_strSQL);
        }

        /// <summary>
        /// method GetSQL_Insert
        /// </summary>
        /// <param name="obj1">model object's o_Finance_ZiChan</param>
        /// <returns>return sql string that insert the obj1's value.</returns>
        public string GetSQL_Insert(o_Finance_ZiChan obj1)
        { 
            SqlBuilder v_build_sql = null;
            String v_strSQL = null;

            v_build_sql = new SqlBuilder();
            v_build_sql.SetTableName(this.table);
            v_build_sql.AddField("[资产类别]", obj1.资产类别);
            v_build_sql.AddField("[名称]", obj1.名称);
            v_build_sql.AddField("[金额]", obj1.金额);
            v_build_sql.AddField("[图片编号]", obj1.图片编号);
            v_build_sql.AddField("[备注]", obj1.备注);
            v_build_sql.AddField("[停用]", obj1.停用);

            v_strSQL = v_build_sql.GetSql_Insert();
            return v_strSQL;
        }

        /// <summary>
        /// method Insert
        /// </summary>
        /// <param name="obj1">model object's o_Finance_ZiChan</param>
        /// <param name="autoID">model auto column value.</param>
        /// <returns>True is sucess,False is fail</returns>
        public bool Insert(o_Finance_ZiChan obj1, ref Int32 autoID)
        { 
            SqlBuilder v_build_sql = null;
            String v_strSQL = null;

            v_build_sql = new SqlBuilder();
            v_build_sql.SetTableName(this.table);
            v_build_sql.AddField("[资产类别]", obj1.资产类别);
            v_build_sql.AddField("[名称]", obj1.名称);
            v_build_sql.AddField("[金额]", obj1.金额);
            v_build_sql.AddField("[图片编号]", obj1.图片编号);
            v_build_sql.AddField("[备注]", obj1.备注);
            v_build_sql.AddField("[停用]", obj1.停用);

            v_strSQL = v_build_sql.GetSql_Insert();
            // autoID is passed by reference to ExecuteSQL, the step that gives the caller the
            // value of the table's auto column.
            return base_db.dbFunction.ExecuteSQL(v_strSQL, ref autoID);
        }
        #endregion
        /// <summary>
        /// method Update
        /// </summary>
        /// <param name="obj1">model object's o_Finance_ZiChan</param>
        /// <returns>True is sucess,False is fail</returns>
        public bool Update(o_Finance_ZiChan obj1)
        { 
            SqlBuilder v_build_sql = null;
            String v_strSQL = null;

            v_build_sql = new SqlBuilder();
            v_build_sql.SetTableName(this.table);
            v_build_sql.AddField("[资产类别]", obj1.资产类别);
            v_build_sql.AddField("[名称]", obj1.名称);
            v_build_sql.AddField("[金额]", obj1.金额);
            v_build_sql.AddField("[图片编号]", obj1.图片编号);
            v_build_sql.AddField("[备注]", obj1.备注);
            v_build_sql.AddField("[停用]", obj1.停用);
            // Every listed column is overwritten from obj1, and only the row whose 资产分类ID equals
            // obj1.资产分类ID is targeted.
            v_build_sql.SetUpdateWhere("[资产分类ID]", obj1.资产分类ID);

            v_strSQL = v_build_sql.GetSql_Update();
            return base_db.dbFunction.ExecuteSQL(v_strSQL);
        }

        /// <summary>
        /// method GetSQL_Update
        /// </summary>
        /// <param name="obj1">model object's o_Finance_ZiChan</param>
        /// <returns>return sql string that update the obj1's value.</returns>
        public string GetSQL_Update(o_Finance_ZiChan obj1)
        { 
            SqlBuilder v_build_sql = null;
            String v_strSQL = null;

            v_build_sql = new SqlBuilder();
            v_build_sql.SetTableName(this.table);
            v_build_sql.AddField("[资产类别]", obj1.资产类别);
            v_build_sql.AddField("[名称]", obj1.名称);
            v_build_sql.AddField("[金额]", obj1.金额);
            v_build_sql.AddField("[图片编号]", obj1.图片编号);
            v_build_sql.AddField("[备注]", obj1.备注);
            v_build_sql.AddField("[停用]", obj1.停用);
            v_build_sql.SetUpdateWhere("[资产分类ID]", obj1.资产分类ID);

            v_strSQL = v_build_sql.GetSql_Update();
            return v_strSQL;
        }

        /// <summary>
        /// method Update
        /// </summary>
        /// <param name="obj1">model object's o_Finance_ZiChan</param>
        /// <param name="fieldList">
        /// update field list.if has more one,then split mark is ','.
        /// exmpale:
        /// "aa,bb,cc"
        /// </param>
        /// <returns>True is sucess,False is fail</returns>
        public bool Update(o_Finance_ZiChan obj1, string fieldList)
        { 
            SqlBuilder v_build_sql = null;
            String v_strSQL = null;
            String[] v_fieldList;
            int i;

            v_build_sql = new SqlBuilder();
            v_build_sql.SetTableName(this.table);
            // Each comma-separated name is trimmed and used twice: as the column name for
            // SqlBuilder and as the property name read from obj1. For example, "名称, 金额" sets 名称
            // and 金额 from obj1's properties of those names.
            v_fieldList = fieldList.Split(',');
            for (i = 0; i < v_fieldList.Length; i++)
            {
                // If SqlBuilder rejects any name, the method returns false before any SQL is built
                // or run.
                if (v_build_sql.AddField(v_fieldList[i].Trim(), CommonX.ReturnPropertyResult(obj1, v_fieldList[i].Trim())) == false)
                    return false;
            }
            v_build_sql.SetUpdateWhere("[资产分类ID]", obj1.资产分类ID);
            v_strSQL = v_build_sql.GetSql_Update();
            return base_db.dbFunction.ExecuteSQL(v_strSQL);
        }
        /// <summary>
        /// method Delete
        /// </summary>
        /// <param name="str_资产分类ID">model primary key's 资产分类ID</param>
        /// <returns>
        /// True is sucess,False is fail
        /// </returns>
        public bool Delete(String str_资产分类ID)
        {
            string sql;
            // A null from GetSQL_Delete means the ID did not parse, and Delete reports that as
            // false.
            sql = GetSQL_Delete(str_资产分类ID);
            if (sql == null)
                return false;
            return base_db.dbFunction.ExecuteSQL(sql);
 
        }

        /// <summary>
        /// method GetSQL_Delete
        /// </summary>
        /// <param name="str_资产分类ID">id that for delete</param>
        /// <returns>return sql string that delete the obj1's value.If fail,return null </returns>
        public string GetSQL_Delete(String str_资产分类ID)
        {
            string sql;
            long v_id;
            // The ID is checked as a long, but the original string, not v_id, is what goes into
            // the statement.
            if (!long.TryParse(str_资产分类ID, NumberStyles.Integer, CultureInfo.InvariantCulture, out v_id))
                return null;

            sql = "";
            // Produces T-SQL of the form " DELETE Finance_ZiChan WHERE [资产分类ID]=42", where the
            // FROM keyword is left out.
            sql = sql + " DELETE " + this.table;
            sql = sql + " WHERE " + this.key + "=" + str_资产分类ID;

            return sql;
        }
        #endregion
        #region base interface
        /// <summary>
        /// method SelectAll
        /// </summary>
        /// <returns>model's DataSet</returns>
        public DataSet SelectAll()
        {
            string sql;

            sql = "";
            // No filter or ordering is added, so every row and column of the table is returned.
            sql = sql + "SELECT * FROM  " + this.table;
            sql = sql + "";

            return base_db.dbFunction.GetDataSet(sql);
        }

        /// <summary>
        /// method query_Finance_ZiChan_ByID_资产分类ID
        /// </summary>
        /// <param name="str_资产分类ID">query condition string</param>
        /// <returns>model's DataSet</returns>
        public DataSet SelectByID(String str_资产分类ID)
        {
            string sql;
            long v_id;
            // An ID that does not parse gives null rather than an empty DataSet, so callers must
            // check for null.
            if (!long.TryParse(str_资产分类ID, NumberStyles.Integer, CultureInfo.InvariantCulture, out v_id))
                return null;
            sql = "SELECT * FROM " + this.table + " " ;
            sql = sql + "WHERE [资产分类ID] = " + str_资产分类ID;
            return base_db.dbFunction.GetDataSet(sql);
        }

        /// <summary>
        /// method SelectByCond
        /// </summary>
        /// <param name="cond">query condition string</param>
        /// <returns>model's DataSet</returns>
        public DataSet SelectByCond(String cond)
        {
            string sql;

            // Unlike the dialog and sum queries, this adds " where " itself, so cond must be a
            // bare, non-empty condition. The query also names index IX_Finance_ZiChan as a table
            // hint.
            sql = "select * "
                        + " from " + this.table
                        +  " with(INDEX (IX_Finance_ZiChan)) "
                        + " where " + cond;

            return base_db.dbFunction.GetDataSet(sql);
        }

        #endregion
    }
}

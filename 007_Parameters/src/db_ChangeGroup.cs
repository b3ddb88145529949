/*
 * Builds SQL text for the ChangeGroup table and the vi_ChangeGroup view, passes it to the
 * inherited dbFunction helper, and returns that helper's bool, DataSet or decimal result. Inserts
 * and updates go through a new Frame.Database.SqlBuilder on each call, in a fixed order: set the
 * table name, add the fields, add the 班组ID where clause for updates, then generate the statement.
 * Delete and SelectByID parse the ID as an int and concatenate the SQL directly. The remaining
 * methods run stored procedures by name and leave the quoted '@机组号' text in the statement as
 * written.
 */
using System;
using System.Data;

namespace Parameters
{
    /// <summary>
    /// 交接班表 数据库操纵类。
    /// 用来对交接班表进行数据库的增、删、改、查等数据库处理。
    /// </summary>
    public class db_ChangeGroup : Frame.Database.base_db
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public db_ChangeGroup()
            : base()
        {
        }
        /// <summary>
        /// 插入交接班注册表，除了自动增加字段，其他必须项目都要插入。若插入成功，返回True，否则返回False。
        /// </summary>
        /// <param name="obj1">交接班表数据体对象</param>
        public bool Insert(o_ChangeGroup obj1)
        {
            // The builder is local to the call, so no field list carries over between statements.
            Frame.Database.SqlBuilder sqlbdr = new Frame.Database.SqlBuilder();
            sqlbdr.SetTableName("ChangeGroup");
            // 班组ID is not added, so the insert lists only these six columns.
            sqlbdr.AddField("交班时间", obj1.交班时间);
            sqlbdr.AddField("交班操作员", obj1.交班操作员);
            sqlbdr.AddField("接班操作员", obj1.接班操作员);
            sqlbdr.AddField("收款金额", obj1.收款金额);
            sqlbdr.AddField("交班金额", obj1.交班金额);
            sqlbdr.AddField("备注", obj1.备注);
            string sqlstr;
            sqlstr = (String)(sqlbdr.GetSql_Insert());

            return dbFunction.ExecuteSQL(sqlstr);
        }
        /// <summary>
        /// 自动增加字段插入
        /// </summary>
        public bool Insert(o_ChangeGroup obj1, ref int autoID)
        {
            Frame.Database.SqlBuilder sqlbdr = new Frame.Database.SqlBuilder();
            sqlbdr.SetTableName("ChangeGroup");
            sqlbdr.AddField("交班时间", obj1.交班时间);
            sqlbdr.AddField("交班操作员", obj1.交班操作员);
            sqlbdr.AddField("接班操作员", obj1.接班操作员);
            sqlbdr.AddField("收款金额", obj1.收款金额);
            sqlbdr.AddField("交班金额", obj1.交班金额);
            sqlbdr.AddField("备注", obj1.备注);
            string sqlstr;
            sqlstr = (String)(sqlbdr.GetSql_Insert());

            // This uses the same six columns as the other Insert, but autoID is passed by
            // reference to the two-argument ExecuteSQL overload, so any value assigned there
            // reaches the caller.
            return dbFunction.ExecuteSQL(sqlstr, ref autoID);
        }
        /// <summary>
        /// 若更新成功，返回True，否则返回False。
        /// </summary>
        /// <param name="obj1">交接班表数据体对象</param>
        public bool Update(o_ChangeGroup obj1)
        {
            Frame.Database.SqlBuilder sqlbdr = new Frame.Database.SqlBuilder();
            sqlbdr.SetTableName("ChangeGroup");
            sqlbdr.AddField("交班时间", obj1.交班时间);
            sqlbdr.AddField("交班操作员", obj1.交班操作员);
            sqlbdr.AddField("接班操作员", obj1.接班操作员);
            sqlbdr.AddField("收款金额", obj1.收款金额);
            sqlbdr.AddField("交班金额", obj1.交班金额);
            sqlbdr.AddField("备注", obj1.备注);

            // The where clause keys on 班组ID, which is not among the SET fields, so this method
            // never changes the key itself.
            sqlbdr.SetUpdateWhere("班组ID", obj1.班组ID);
            string sqlstr;
            sqlstr = (String)(sqlbdr.GetSql_Update());

            return dbFunction.ExecuteSQL(sqlstr);
        }

        /// <summary>
        /// 按指定字段更新
        /// </summary>
        public bool Update(o_ChangeGroup obj1, string fieldList)
        {
            Frame.Database.SqlBuilder sqlbdr = new Frame.Database.SqlBuilder();
            sqlbdr.SetTableName("ChangeGroup");

            // fieldList is a comma-separated list of names. For example, "备注, 交班金额" splits into
            // "备注" and " 交班金额", and Trim strips the space so each name matches both the column and
            // the property that ReturnPropertyResult reads from obj1.
            string[] fieldArray = fieldList.Split(',');
            int i = 0;
            while (i < fieldArray.Length)
            {
                if (!sqlbdr.AddField(fieldArray[i].Trim(), Frame.CommonX.ReturnPropertyResult(obj1, fieldArray[i].Trim())))
                {
                    // If AddField rejects any name, the method returns false before any SQL is
                    // generated or executed, so the update never runs with only some of the
                    // fields.
                    return false;
                }
                i++;
            }
            
            sqlbdr.SetUpdateWhere("班组ID", obj1.班组ID);
            string sqlstr;
            sqlstr = (String)(sqlbdr.GetSql_Update());

            return dbFunction.ExecuteSQL(sqlstr);
        }

        /// <summary>
        /// 若删除成功，返回True，否则返回False。
        /// </summary>
        /// <param name="str_班组ID">班组ID</param>

        public bool Delete(string str_班组ID)
        {
            int id;
            // A non-numeric ID returns false without touching the database. The SQL uses the
            // parsed int rather than the raw string, so " 12 " becomes "= 12".
            if (!int.TryParse(str_班组ID, out id))
            {
                return false;
            }
            string sqlstr;
            sqlstr = "Delete from ChangeGroup ";
            sqlstr = sqlstr + " where 班组ID " + "=" + id.ToString();
            return dbFunction.ExecuteSQL(sqlstr);
        }
        /// <summary>
        /// 返回全部交接班列表数据集
        /// </summary>
        public DataSet SelectAll()
        {
            string sqlstr;
            sqlstr = "Select * from vi_ChangeGroup ";
            // The '@机组号' text is inside quotes and is not substituted by this method.
            sqlstr = sqlstr + " where 机组号='@机组号'";
            sqlstr = sqlstr + " order by ChangeGroup.班组ID ";
            return (DataSet) (dbFunction.GetDataSet(sqlstr));
        }
        /// <summary>
        /// 按指定的交接班(班组ID)号返回全部交接班数据集
        /// </summary>
        /// <param name="str_班组ID">班组ID</param>
        public DataSet SelectByID(string str_班组ID)
        {
            int id;
            if (!int.TryParse(str_班组ID, out id))
            {
                // Unlike Delete, a bad ID yields null rather than false. os_ChangeGroup.Mapping
                // returns false when it is given null.
                return null;
            }
            string sqlstr;
            sqlstr = "Select * from vi_ChangeGroup ";
            sqlstr = sqlstr + " where 班组ID " + "=" + id.ToString();
            return (DataSet) (dbFunction.GetDataSet(sqlstr));
        }

        /// <summary>
        /// 按指定条件返回查询记录数据集  
        /// </summary>
        public DataSet SelectByCond(string cond)
        {
            string sqlstr;
            // cond is appended verbatim after "where", so it must be a complete condition, such as
            // "班组ID > 10".
            sqlstr = "Select * from vi_ChangeGroup where " + cond;
            return ((DataSet)dbFunction.GetDataSet(sqlstr));

        }

        /// <summary>
        /// 设置当前统计记录的班组ID 值到ChangeGroup表的保留2为BZ2 字段中
        /// </summary>
        public bool ExecSetChangeGroup(int str_班组ID)
        {
            string SQLStr;
            SQLStr = "Exec SetChangeGroup '@机组号',@班组ID ";
            // Only @班组ID is replaced. For example, 7 gives "Exec SetChangeGroup '@机组号',7 ", and
            // the quoted '@机组号' is left unchanged because it does not contain "@班组ID".
            SQLStr = SQLStr.Replace("@班组ID", str_班组ID.ToString());
            return dbFunction.ExecuteSQL(SQLStr);
        }

        /// <summary>
        /// 查找收款统计员
        /// </summary>
        public DataSet SelectShouKuanByOperator()
        {
            string SQLStr;
            SQLStr = "Execute Stat_YingYe_Shou_Kuanyuan_SelectList '@机组号'";
            return (DataSet)(dbFunction.GetDataSet(SQLStr));
        }

        /// <summary>
        /// This runs the XianJin variant of the receipts-by-operator stored procedure and returns
        /// its DataSet as is.
        /// </summary>
        public DataSet SelectStatShouKuanByOperator()
        {
            string SQLStr;
            SQLStr = "Execute Stat_YingYe_XianJin_Shou_Kuanyuan_SelectList '@机组号'";
            return (DataSet)(dbFunction.GetDataSet(SQLStr));
        }


        /// <summary>
        /// This runs the Youhui stored procedure and returns GetDecimalValue's single result cast
        /// to Decimal instead of a DataSet.
        /// </summary>
        public Decimal Select_优惠额_交接班()
        {
            string SQLStr;
            SQLStr = "Execute Stat_YingYe_Youhui_Shou_Kuanyuan_SelectList '@机组号'";
            return (Decimal)(dbFunction.GetDecimalValue(SQLStr));
        }
        /// <summary>
        /// 按指定条件返回查询记录数据集  
        /// </summary>
        public DataSet SelectShouKuanByCond(string cond)
        {
            string sqlstr;
            sqlstr = "exec GetMaxMakeDate '@机组号' ";
            sqlstr = sqlstr.Replace("@条件", cond);
            return ((DataSet)dbFunction.GetDataSet(sqlstr));

        }

    }

}

/*
 * Reads and writes operator records in the Operatorinfo table, with lookups that join the offices,
 * RoleInfo and userrole tables. Insert and both Update overloads pass column and value pairs to a
 * SqlBuilder and run the SQL it generates. The other methods build SQL text directly and pass it
 * to dbFunction.ExecuteSQL, GetDataSet or a scalar getter. Caller values go through the private
 * SqlText and SqlNumber helpers, except the raw condition strings, which are appended as given.
 */
using System ;
using System.Globalization;
using System.Data;

using Frame ;
using Frame.Database;

namespace Parameters
{
    public class db_Operator : base_db
    {
        //构造函数，连接数据库
        public db_Operator()
            :
            base ()
        {
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="obj1">被插入的数据对象</param>
        /// <returns>插入成功返回true,失败返回false</returns>
        public bool Insert(o_Operator obj1)
        {
            SqlBuilder obj = new SqlBuilder();

            // The 操作员ID column is never added here, so the inserted row gets no value for it from
            // this call.
            obj.SetTableName("Operatorinfo");
            obj.AddField("科室ID", obj1 .科室ID);
            obj.AddField("输入码", obj1.输入码);
            obj.AddField("权限类别", obj1 .权限类别);
            obj.AddField("姓名", obj1.姓名);
            obj.AddField("性别", obj1.性别);
            obj.AddField("有效日期", obj1.有效日期);
            obj.AddField("联系方式", obj1.联系方式);
            obj.AddField("密码", obj1.密码);
            obj.AddField("是否停用", obj1.是否停用);
            obj.AddField("销售优惠限额", obj1.销售优惠限额);
            obj.AddField("备注",obj1 .备注);

            string strInsertSQL = (string )obj.GetSql_Insert();

            // The bool result comes straight from ExecuteSQL, so any failure is reported only as
            // false.
            return dbFunction.ExecuteSQL(strInsertSQL);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="obj1">被更新的数据对象</param>
        /// <returns>更新成功返回true,失败返回false</returns>
        public bool Update(o_Operator obj1)
        {
            SqlBuilder obj = new SqlBuilder() ;

            obj.SetTableName("Operatorinfo");
            obj.AddField("科室ID",obj1 .科室ID );
            obj.AddField("输入码", obj1.输入码);
            obj.AddField("权限类别", obj1.权限类别);
            obj.AddField("姓名", obj1.姓名);
            obj.AddField("性别", obj1.性别);
            obj.AddField("有效日期", obj1.有效日期);
            obj.AddField("联系方式", obj1.联系方式);
            obj.AddField("密码", obj1.密码);
            obj.AddField("是否停用", obj1.是否停用);
            obj.AddField("销售优惠限额", obj1.销售优惠限额);
            obj.AddField("备注", obj1.备注);

            // Only the row whose 操作员ID equals the object's ID is targeted; every other listed
            // column is overwritten, including 密码.
            obj.SetUpdateWhere("操作员ID",obj1 .操作员ID );
            string strUpdateSQL = (string )obj.GetSql_Update();
            return dbFunction.ExecuteSQL(strUpdateSQL);
        }

        //只修改界面修改的值
        public bool Update(o_Operator obj1, string fieldList)
        {
            SqlBuilder obj = new SqlBuilder();

            obj.SetTableName("Operatorinfo");

            // fieldList is comma-separated column names. For example "姓名, 密码" yields "姓名" and "密码"
            // after Trim, and each value is fetched from obj1 by that same name.
            string[] arrField = fieldList.Split(',');

            for (int i = 0; i < arrField.Length; i++)
            {
                // If any AddField call returns false, the method returns false before any SQL is
                // built or run.
                if (!obj.AddField(arrField[i].Trim(), CommonX.ReturnPropertyResult(obj1, arrField[i].Trim())))
                    return false;
            }
            obj.SetUpdateWhere("操作员ID", obj1.操作员ID);
            string strUpdateSQL = (string)obj.GetSql_Update();

            return dbFunction.ExecuteSQL(strUpdateSQL);
        }
        /// <summary>
        /// 主码删除数据
        /// </summary>
        /// <param name="str_操作员ID">操作员ID</param>
        /// <returns>删除成功返回true,失败返回false</returns>
        public bool Delete(string  str_操作员ID)
        {
            string strSQL;//定义字符串
            //构造Delete-SQL语句
            strSQL = "DELETE FROM Operatorinfo ";
            // SqlNumber leaves an integer ID unquoted, so "12" gives "操作员ID = 12", while "A1"
            // becomes the string literal 'A1'.
            strSQL += " WHERE  操作员ID = " + SqlNumber(str_操作员ID);
            //执行Delete-SQL语句
            return  dbFunction.ExecuteSQL(strSQL);
        }

        /// <summary>
        /// 查询所有信息,按操作员ID排序
        /// </summary>
        /// <returns>返回所有数据列</returns>
        public System.Data.DataSet SelectAll()
        {
            string strSQL = "";
            strSQL += "select * from Operatorinfo ";
            strSQL += " Order By 操作员ID ";

            return (System.Data.DataSet)dbFunction.GetDataSet(strSQL);
        }
        /// <summary>
        /// 按操作员ID查询编号
        /// </summary>
        /// <param name="str_操作员ID">被查询编号</param>
        /// <returns>查询返回一个数据列</returns>
        public System.Data.DataSet SelectByID(string  str_操作员ID)
        {
            string strSQL = "Select * From Operatorinfo";//定义字符串
            strSQL +="  WHERE  操作员ID = "+ SqlNumber(str_操作员ID);

            //查询对应后的数据列
            return  (System.Data.DataSet)dbFunction.GetDataSet(strSQL);
        }
        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="cond">查询条件，例如WHERE 科室ID=0001</param>
        /// <returns>按条件查询返回数据列</returns>
        public System.Data.DataSet SelectByCond(string cond)
        {
            string strSQL = "Select * From Operatorinfo ";
            // cond follows the trailing space unchanged, so it must carry its own WHERE or ORDER
            // BY keyword.
            strSQL += cond;

            return (System.Data.DataSet) dbFunction.GetDataSet(strSQL);
        }
        /// <summary>
        /// 查询操作员的角色，返回角色信息，操作员ID为空时返回null
        /// </summary>
        /// <param name="strRoleID">操作员ID</param>
        /// <param name="strYesNo">是否启用1是，0否</param>
        /// <returns></returns>
        public System.Data.DataSet SelectByRoleID(string strRoleID, string strYesNo)
        {
            string strSQL;
            
            // An empty ID returns null rather than an empty DataSet, so callers must check for
            // null. A null ID throws here.
            if (strRoleID.Length < 1)
            {
                return null;
            }

            strSQL = "SELECT a.角色ID,a.角色名称, a.备注, a.输入码, a.是否启用 FROM RoleInfo a ";
            // Despite its name, strRoleID is matched against userrole.操作员ID. strYesNo filters on
            // the role's 是否启用 flag.
            strSQL += " INNER JOIN userrole b ON a.角色ID = b.角色ID AND a.是否启用 = " + SqlNumber(strYesNo) + " ";
            strSQL += " AND b.操作员ID = " + SqlNumber(strRoleID) + " ";

            return (System.Data.DataSet)dbFunction.GetDataSet(strSQL);
    }
        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="cond">查询条件，例如WHERE 科室ID=0001</param>
        /// <returns>按条件查询返回数据列</returns>
        public System.Data.DataSet SelectOperatorByCond(string cond)
        {
            // The 姓名 column is rebuilt as name plus input code in brackets, so name "A" with code
            // "B" yields "A[B]". The INNER JOIN drops operators whose 科室ID has no row in offices.
            string strSQL = @"SELECT  (a.姓名 + '['+a.输入码+']') as 姓名,a.性别,a.输入码,a.是否停用,a.备注,a.操作员ID,b.office as 科室,a.有效日期,a.权限类别,a.科室ID,a.ComputerID
                               FROM  Operatorinfo a INNER JOIN offices b ON a.科室ID = b.OfficeID ";

            strSQL += cond;

            return (System.Data.DataSet)dbFunction.GetDataSet(strSQL);
        }
        /// <summary>
        /// 查询员工（包括停用）
        /// </summary>
        /// <returns>返回员工</returns>
        public System.Data.DataSet SelectAllByCond(string cond)
        {
            // The result holds every raw column plus a second computed column aliased 姓名 in the
            // "name[code]" form.
            string strSQL = "select *,(姓名+'['+输入码+']') as 姓名 from Operatorinfo "+ cond; 

            return (System.Data.DataSet)dbFunction.GetDataSet(strSQL);
        }
        /// <summary>
        /// 按科室名称取得启用的操作员ID及其姓名
        /// </summary>
        /// <returns></returns>
        public System.Data.DataSet getOperatorIDAndNameByOfficeName(string OfficeName)
        {
            // The condition on b.office sits in WHERE, so operators without a matching office are
            // filtered out despite the LEFT JOIN. Only rows with 是否停用 = 0 are kept.
            string strSQL = @"SELECT  (姓名+'['+输入码+']') AS 姓名,b.office AS 科室,a.是否停用,a.操作员ID
                           FROM operatorInfo a LEFT JOIN offices b ON a.科室ID=b.OfficeiD WHERE a.是否停用 = 0 AND b.office = '" + SqlText(OfficeName) + "'";
            return (System.Data.DataSet)dbFunction.GetDataSet(strSQL);
        }
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="str_id">操作员ID</param>
        /// <param name="str_password">新密码</param>
        /// <returns>操作成功返回true,失败返回false</returns>
        public bool ChangePassword(string str_id, string  str_password)
        {
            // The new password is written as given, with only its single quotes doubled.
            string strSQL = "UPDATE  operatorInfo SET 密码='" + SqlText(str_password) + "' WHERE 操作员ID=" + SqlNumber(str_id);

            return dbFunction.ExecuteSQL(strSQL);
        }
        /// <summary>
        /// 获取服务器的日期时间
        /// </summary>
        /// <returns></returns>
        public DateTime getServerDateTime()
        {
            // GETDATE returns the database server's clock, not the local machine's time.
            return dbFunction.GetDateTimeValue("SELECT GETDATE() ");
        }

        /// <summary>
        /// 按科室查询操作员
        /// </summary>
        /// <param name="sOfficeID">科室编号</param>
        /// <returns>数据集</returns>
        public System.Data.DataSet SelectByOffice(string sOfficeID)
        {
            string strSQL = "Select * From Operatorinfo";

            strSQL += " WHERE  科室ID = " + SqlNumber(sOfficeID);

            return (System.Data.DataSet)dbFunction.GetDataSet(strSQL);
        }

        /// <summary>
        /// 按科室职业查询操作员
        /// </summary>
        /// <param name="sOfficeID">科室编号，如果""，则查询全部</param>
        /// <param name="sJob">职业名称，如果""，则查询全部</param>
        /// <returns>数据集</returns>
        public System.Data.DataSet SelectByJobOffice(string sJob, string sOfficeID)
        {
            string strSQL = "Select * From Operatorinfo ";

            // The constant 1=1 lets each optional filter begin with AND; with both arguments ""
            // every row is returned. A null sJob passes the check, and SqlText turns it into null,
            // so the condition becomes Job = ''.
            strSQL += " WHERE 1=1 ";

            if (sJob != "")
            {
                strSQL += " AND Job = '" + SqlText(sJob) + "'"; 
            }

            if (sOfficeID != "")
            {
                strSQL += " AND 科室ID = " + SqlNumber(sOfficeID);
            }
            return (System.Data.DataSet)dbFunction.GetDataSet(strSQL);
        }

        #region 获取优惠限额
       

        /// <summary>
        /// 获取优惠限额
        /// </summary>
        /// <param name="OperatorID"></param>
        /// <returns></returns>
        public decimal GetMaxYouHuiJinE(string OperatorID)
        {
            // Reads the single 销售优惠限额 value for one operator as a decimal.
            string strSql = @"SELECT 销售优惠限额 FROM operatorinfo WHERE 操作员ID=" + SqlNumber(OperatorID);

            return dbFunction.GetDecimalValue(strSql);

        }
        #endregion 获取优惠限额

        //转义字符串中的单引号
        private static string SqlText(string value)
        {
            // Null comes back as null. For example, O'Neil becomes O''Neil so it can sit inside a
            // quoted SQL literal.
            return value == null ? null : value.Replace("'", "''");
        }

        //整数原样使用，其他值作为字符串常量
        private static string SqlNumber(string value)
        {
            long number;
            // Null or empty input is returned unchanged. Text parsed as a whole number, such as
            // "-5", is also returned bare. "1.5" fails under NumberStyles.Integer and becomes
            // '1.5'.
            if (string.IsNullOrEmpty(value) || long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                return value;
            return "'" + value.Replace("'", "''") + "'";
        }
 
    }

}

/*
 * Builds SQL text for the OperatorRight permission table and runs it through dbFunction, returning
 * either a success flag, a count-based yes/no or a DataSet. Insert and Update build their
 * statements with Frame.Database.SqlBuilder from an o_OperatorRight object. The delete and lookup
 * methods concatenate SQL directly. Before concatenating, they check ID strings with int.TryParse
 * or IsIntegerList and pass quoted text through SqlText.
 */
using System;
using System.Data;
using Frame;

namespace Parameters
{
    /// <summary>
    /// 权限表(o_Right)。
    /// </summary>
    public class db_OperatorRight : Frame.Database.base_db
    {
        private string usTableName;
        #region 初始化相关
        /// <summary>
        /// 初始化，要指定表名。
        /// </summary>
        public db_OperatorRight()
        {
            this.usTableName ="OperatorRight";			
        }
        #endregion

        #region 插入权限表
        /// <summary>
        /// 插入。
        /// </summary>
        public bool Insert(o_OperatorRight obj1)
        {
            // A fresh SqlBuilder is made per call, so fields added here never carry over into
            // another statement.
            Frame.Database.SqlBuilder builder;
            builder = new Frame.Database.SqlBuilder();          
            builder.SetTableName("OperatorRight");
			
            //向Sql中设置插入的信息
            builder.AddField("操作员ID",obj1.操作员ID);
            builder.AddField("权限ID",obj1.权限ID);
            builder.AddField("权限值",obj1.权限值);
            string sql = builder.GetSql_Insert();		
            return dbFunction.ExecuteSQL(sql);
        }//Insert
        #endregion
      
        #region 更新权限表
        /// <summary>
        /// 更新。
        /// </summary>
        public bool Update(o_OperatorRight obj1)
        {
            Frame.Database.SqlBuilder builder;
            builder = new Frame.Database.SqlBuilder();          
            builder.SetTableName("OperatorRight");

            //向Sql中设置更新的信息
            builder.AddField("操作员ID",obj1.操作员ID);
            builder.AddField("权限ID",obj1.权限ID);
            builder.AddField("权限值",obj1.权限值);
            // The update filter matches on 权限ID alone, while 操作员ID is written in the SET list like
            // the other two fields.
            builder.SetUpdateWhere("权限ID",obj1.权限ID);
            string sql = builder.GetSql_Update();		
            return dbFunction.ExecuteSQL(sql);
        }//Update
        #endregion
        #region 根据操作员ID删除一条记录
        public bool Delete(string strOperatorID)
        {
            int iOperatorID;
            // The parsed int is not used; the check only rejects non-numeric text, and the
            // original string is what gets concatenated below.
            if (!int.TryParse(strOperatorID, out iOperatorID))
            {
                return false;
            }

            string sql = "";
            sql = sql + "Delete from OperatorRight";      
            sql = sql + " where 操作员ID = "+strOperatorID;
            return dbFunction.ExecuteSQL(sql);	
 
        }
        #endregion
        #region 根据操作员ID、权限ID删除一条记录
        public bool Delete(string strOperatorID,string strRightID)
        {
            int iOperatorID;
            int iRightID;
            if (!int.TryParse(strOperatorID, out iOperatorID) || !int.TryParse(strRightID, out iRightID))
            {
                return false;
            }

            string sql = "";
            sql = sql + "Delete from OperatorRight";      
            sql = sql + " where 操作员ID = "+strOperatorID+" and 权限ID = "+strRightID;
            bool bResult = dbFunction.ExecuteSQL(sql);		
            // Even when ExecuteSQL reports success, a true isModiZero flag on dbFunction makes
            // this overload return false.
            if(dbFunction.isModiZero==true) 
            {
                return false;
            }

            return bResult;
        }
        #endregion
        #region 判断某操作员是否存在某权限
        /// <summary>
        /// 判断某操作员是否存在某权限。
        /// </summary>
        /// <param name="sRightText"></param>
        /// <returns></returns>
        public bool OperatorHaveBizRight(string sRightText)
        {
            string strSQL;
            int iRecoreCount;
            // Both values sit inside single quotes, so SqlText doubles any embedded quote first.
            // For example, "a'b" becomes 'a''b'. The operator is always the current one from
            // Frame.global_Set.sNowOperatorID, not a parameter.
            strSQL = " SELECT COUNT(*) FROM OperatorRight  WHERE 权限值= '" + SqlText(sRightText) + "' AND 操作员ID ='" + SqlText(Frame.global_Set.sNowOperatorID) + "'";
			
            iRecoreCount = dbFunction.GetIntValue(strSQL);
            // Any count of one or more means the right exists; a count of zero gives false.
            if(iRecoreCount>0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }//IsRight

        /// <summary>
        /// 是否存在。
        /// </summary>
        public bool TestExist(o_OperatorRight obj1)
        {
            string strSQL = "SELECT COUNT(*) FROM 操作员权限 WHERE 操作员ID = " + obj1.操作员ID.ToString() + " and 权限ID = " + obj1.权限ID.ToString();
            if (dbFunction.GetIntValue(strSQL) > 0)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region 删除操作员所有的权限集合
        /// <summary>
        /// 删除操作员的权限集合
        /// </summary>
        /// <param name="strOperatorID"></param>
        /// <param name="strRightID"></param>
        /// <returns></returns>
        public bool Delete_权限集合(Int32 strOperatorID, string strRightID)
        {
            // The ID list goes unquoted into an IN clause, so every comma-separated item must
            // parse as an int. For example, "3,5,8" yields "权限ID in (3,5,8)", while null, an empty
            // string or "3,,8" returns false without touching the database.
            if (!IsIntegerList(strRightID))
            {
                return false;
            }

            string strSQL = "";
            strSQL = strSQL + "Delete from OperatorRight";
            strSQL = strSQL + " where 操作员ID = " + strOperatorID + " and 权限ID in (" + strRightID + ")";
            return dbFunction.ExecuteSQL(strSQL);
        }

        
        #endregion
        #region 根据条件查询
        public DataSet SelectByCond(string cond)
        {
            string sqlcmd = "SELECT * ";

            // cond is appended verbatim after "where", so the caller supplies complete SQL
            // condition text, and an empty cond leaves a bare "where".
            sqlcmd = sqlcmd + "FROM OperatorRight where " + cond;
            sqlcmd = sqlcmd + " ORDER BY 操作员ID";
            return dbFunction.GetDataSet(sqlcmd);
        }
        #endregion


        /// <summary>
        /// 所有权限
        /// </summary>
        /// <returns></returns>
        public DataSet SelectAll()
        {
            string strSQL = "SELECT * ";

            strSQL = strSQL + "FROM OperatorRight";
            strSQL = strSQL + " ORDER BY 操作员ID";

            return dbFunction.GetDataSet(strSQL);
        }

        private static string SqlText(string value)
        {
            // Doubling single quotes keeps a value inside its quoted SQL literal, and null passes
            // through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        private static bool IsIntegerList(string value)
        {
            if (value == null)
            {
                return false;
            }

            // Split keeps empty entries, so a leading, trailing or doubled comma produces an empty
            // item that fails TryParse.
            foreach (string item in value.Split(','))
            {
                int iValue;
                if (!int.TryParse(item, out iValue))
                {
                    return false;
                }
            }

            return true;
        }
    }//class
}

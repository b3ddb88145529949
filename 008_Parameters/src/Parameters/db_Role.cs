/*
 * Turns role data into SQL text for the Role table and runs it through dbFunction. Insert and
 * Update build their statements with SqlBuilder from the role's name and memo. Delete and the two
 * queries build their SQL by hand, after parsing the ID into a number. Each query returns a
 * DataSet whose columns carry Chinese aliases.
 */
using System.Data;
using System.Data.SqlClient;
using Frame.Database;
using Parameters;

namespace Parameters
{
    public class db_Role : base_db
    {
        #region 构造
        public db_Role()
            : base()
        {
            
        }
        #endregion

        #region 公有方法
        
        #region INSERT
        
        public bool Insert( o_Role obj1)
        {
            SqlBuilder sqlB = new SqlBuilder();
            sqlB.SetTableName("Role");           
            sqlB.AddField("RoleName", obj1.名称);
            sqlB.AddField("MEMO", obj1.备注);
            string strSql = sqlB.GetSql_Insert();
            return dbFunction.ExecuteSQL(strSql);
        }
        #endregion
        #region UPDATE
        public bool Update(o_Role obj1)
        {
            SqlBuilder sqlB = new SqlBuilder();
            sqlB.SetTableName("Role");
            sqlB.AddField("RoleName", obj1.名称);
            sqlB.AddField("MEMO", obj1.备注);
            // The RoleID taken from 角色ID picks the row to change, and the two fields above form
            // the SET list.
            sqlB.SetUpdateWhere("RoleID", obj1.角色ID);
            string strSql = sqlB.GetSql_Update();
            return dbFunction.ExecuteSQL(strSql);
        }
        #endregion
        #region DELETE
        public bool Delete(string str_ID_Value)
        {
            int roleId;
            // If the ID is not numeric, false comes back without a database call; e.g. "12"
            // becomes "WHERE RoleID= 12".
            if (!int.TryParse(str_ID_Value, out roleId))
            {
                return false;
            }
            string strSql = "";
            strSql += " DELETE Role";
            strSql += " WHERE RoleID= " + roleId.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return dbFunction.ExecuteSQL(strSql);
        }
        #endregion       
       
        #region 查询数据集
        #region 获取角色信息
        public System.Data.DataSet SelectAll()
        {
            string sql = "";
            sql += " Select RoleID,RoleName as 角色名称,MEMO AS 备注  FROM Role ";
            // RoleID 1 is always left out of this list.
            sql += " WHERE (RoleID <> 1) ORDER BY RoleID ";
            return dbFunction.GetDataSet(sql);
        }               
        #endregion

        #region 获取操作员角色的信息
        public System.Data.DataSet SelectByOperator(string strOperatorID)
        {
            long operatorId;
            // If the ID does not parse as a long, the SQL reads "UserCard = NULL", which under the
            // usual SQL null comparison matches no row and gives an empty set.
            string strOperatorValue = long.TryParse(strOperatorID, out operatorId)
                ? operatorId.ToString(System.Globalization.CultureInfo.InvariantCulture)
                : "NULL";
            string strSql = "";
            strSql = " SELECT  RoleID,RoleName as 角色名称,MEMO AS 备注 FROM UserOrRole";
            strSql += " WHERE";
            strSql += " UserCard = " + strOperatorValue;
            return dbFunction.GetDataSet(strSql);
        }

        #endregion
        #endregion
        #endregion
    }
}

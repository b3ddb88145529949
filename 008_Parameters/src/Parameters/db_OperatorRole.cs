/*
 * Builds and runs SQL against the userrole table for operator-role rows through the inherited
 * dbFunction. Insert and Update assemble statements with SqlBuilder from the three fields. Delete
 * concatenates a statement from IDs parsed as integers, and SelectAll reads the three columns in a
 * fixed order for callers such as biz_OperatorRole.QueryAll to map.
 */
using System.Data;
using Frame.Database;

namespace Parameters
{
    /// <summary>
    /// 操作员角色表数据库访问
    /// </summary>
    public class db_OperatorRole :base_db
    {
        /// <summary>
        /// The table and field names are the fields below.
        /// </summary>
        public db_OperatorRole() 
        {
        }

        // 表 userrole: 操作员ID, 角色ID, 权限值 (db_Operator.SelectByRoleID joins it as userrole).
        private readonly string TableName = "userrole";
        private readonly string FieldName_OperatorID = "操作员ID";
        private readonly string FieldName_RoleID = "角色ID";
        private readonly string FieldName_PermissionValue = "权限值";
        /// <summary>
        /// The select and its order by share this explicit column list, so rows come back with
        /// their columns in a fixed order.
        /// </summary>
        private readonly string Query_Fields = "操作员ID,角色ID,权限值";
        /// <summary>
        /// 新增一个操作员角色设置。
        /// </summary>
        public bool Insert(o_OperatorRole obj1)
        {
            SqlBuilder builder;
            string strInsert;

            builder = new SqlBuilder();
            builder.SetTableName(this.TableName);
            builder.AddField(this.FieldName_OperatorID, obj1.操作员ID);
            builder.AddField(this.FieldName_RoleID, obj1.角色ID);
            builder.AddField(this.FieldName_PermissionValue, obj1.权限值);

            strInsert = builder.GetSql_Insert();
            return dbFunction.ExecuteSQL(strInsert);
        }


        /// <summary>
        /// 更改修改 操作员角色设置。
        /// </summary>
        public bool Update(o_OperatorRole obj1)
        {
            SqlBuilder builder;
            string strUpdate;

            builder = new SqlBuilder();
            builder.SetTableName(this.TableName);
            builder.AddField(this.FieldName_OperatorID, obj1.操作员ID);
            builder.AddField(this.FieldName_RoleID, obj1.角色ID);
            builder.AddField(this.FieldName_PermissionValue, obj1.权限值);
            // The update is filtered by role ID alone; the operator ID is written as a field and
            // is not used to pick the row.
            builder.SetUpdateWhere(this.FieldName_RoleID, obj1.角色ID);

            strUpdate = builder.GetSql_Update();
            return dbFunction.ExecuteSQL(strUpdate);
        }


        /// <summary>
        /// 删除角色设置。
        /// </summary>
        public bool Delete(string strRoleID, string strOperatorID)
        {
            string strSql;
            int intRoleID;
            int intOperatorID;

            // Both IDs must parse as int, otherwise nothing is executed and false is returned; for
            // example, "3" and "x" give false. Only the parsed numbers reach the SQL text.
            if (!int.TryParse(strRoleID, out intRoleID) || !int.TryParse(strOperatorID, out intOperatorID)) return false;

            strSql = "delete from " + this.TableName
                   + " where " + this.FieldName_RoleID + " = " + intRoleID.ToString()
                   + " and " + this.FieldName_OperatorID  + " = " + intOperatorID.ToString() ;

            bool ret = dbFunction.ExecuteSQL(strSql);
            // When dbFunction.isModiZero is set after the statement runs, the result is false even
            // if ExecuteSQL returned true.
            if (dbFunction.isModiZero) return false;
            return ret;
        }


        /// <summary>
        /// 查询角色设置。
        /// </summary>
        public DataSet SelectAll()
        {
            //注意：绝对不能用select * from，字段的顺序错乱，会引起程序错误
            string strSql;

            strSql = "select " + this.Query_Fields + " from " + this.TableName;

            strSql = strSql + " order by "+ this.Query_Fields ;

            return dbFunction.GetDataSet(strSql);
        }

    } //end class
}

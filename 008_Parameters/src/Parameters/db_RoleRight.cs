/*
 * Adds, updates, deletes, lists and counts rows of the 角色权限对应 table, and defines the
 * o_OperatorRight record that is filled from a DataRow. Insert and Update build their statements
 * with a SqlBuilder, while Delete, SelectAll and TestExist build SQL text directly. All of them
 * run the statement through dbFunction. Each method builds its own statement, so this class keeps
 * no state between calls.
 */
using System;
using System.Data;
using Frame.Database;

namespace Parameters
{
    /// <summary>
    /// 角色权限对应表
    /// </summary>
    public class db_RoleRight: base_db
    {
        public db_RoleRight()
            : base()        
        {
        }
         /// <summary>
        /// 角色权限对应表
        /// </summary>
        public bool Insert(o_RoleRight obj1)
        {
            SqlBuilder sqlb = null;
            string sql; 
           
           sqlb = new SqlBuilder();
           sqlb.SetTableName("角色权限对应");
           sqlb.AddField("角色ID",obj1.角色ID);
           sqlb.AddField("权限ID",obj1.权限ID);
           sqlb.AddField("权限值",obj1.权限值);
           sql = sqlb.GetSql_Insert();
           // Whatever boolean ExecuteSQL reports is returned unchanged, with no check on how many
           // rows were affected.
           return dbFunction.ExecuteSQL(sql);
       }
       /// <summary>
        /// 角色权限对应表
        /// </summary>
        public bool Update(o_RoleRight obj1)
        {
            SqlBuilder sqlb = null;
            string sql; 
            
            sqlb = new SqlBuilder();
            sqlb.SetTableName("角色权限对应");
            sqlb.AddField("角色ID",obj1.角色ID);
            sqlb.AddField("权限ID",obj1.权限ID);
            sqlb.AddField("权限值",obj1.权限值);
            // Only 权限ID is passed to SetUpdateWhere; 角色ID is passed only as a field value.
            sqlb.SetUpdateWhere("权限ID",obj1.权限ID);
            sql = sqlb.GetSql_Update();
            return dbFunction.ExecuteSQL(sql);             
       }
       /// <summary>
        /// 角色权限对应表
        /// </summary>
        public bool Delete(string strRole, string strRight)
        {
            string sql;
            bool bResult;
            int nRole, nRight;
            // Both keys must parse as integers, or the method returns false without running any
            // SQL. For example, "5" and "x" gives false, while "5" and "12" deletes the row where
            // 角色ID = 5 and 权限ID = 12.
            if ( !int.TryParse(strRole, out nRole) || !int.TryParse(strRight, out nRight) )
                return false;
            sql = "delete from 角色权限对应 ";
            sql += " where 角色ID = " + nRole.ToString() + " and 权限ID = " + nRight.ToString();
            bResult = dbFunction.ExecuteSQL(sql);               
            // When dbFunction.isModiZero is true after the statement runs, the result is false
            // even if ExecuteSQL returned true.
            if ( dbFunction.isModiZero )
                return false; 
            return bResult;   
        }
        /// <summary>
        /// 角色权限对应表
        /// </summary>
        public DataSet SelectAll()
        {
            string sql;
            
            sql="SELECT * from 角色权限对应 ";
            // Rows come back grouped by 角色ID; the order within one 角色ID is not specified.
            sql += " order by 角色ID";
            return dbFunction.GetDataSet(sql);
        }
         /// <summary>
        /// 角色权限对应表
        /// </summary>
        public bool TestExist(o_RoleRight obj1)
        {
            string sql;
            
            sql="SELECT count(*) as cc from 角色权限对应 where 角色ID = " + obj1.角色ID.ToString();
            sql += " and 权限ID = " + obj1.权限ID.ToString();
            
            // Any positive count means the pair exists. For example, a count of 1 gives true and a
            // count of 0 gives false.
            if (dbFunction.GetIntValue(sql) >0) 
                return true;
            return false;
        }
    }
    /// <summary>
    /// 角色权限对应表
    /// </summary>
    public class o_OperatorRight
    {
       /// <summary>
        /// 操作员ID
        /// </summary>
        public int 操作员ID
        {
            get { return _操作员ID; }
            set {
                   _操作员ID = value;
                }
        }
        private int _操作员ID;
       /// <summary>
        /// 权限ID
        /// </summary>
        public int 权限ID
        {
            get { return _权限ID; }
            set {
                   _权限ID = value;
                }
        }
        private int _权限ID;
       /// <summary>
        /// 权限值
        /// </summary>
        public string 权限值
        {
            get { return _权限值; }
            set {
                   _权限值 = value;
                }
        }
        private string _权限值;
        /// <summary>
        /// 创建人 (set by Frm_OperatorRight before saving; not a column of OperatorRight)
        /// </summary>
        public string 创建人 { get; set; }
        /// <summary>
        /// 角色权限对应表 null constructor
        /// </summary>
        public o_OperatorRight()
        {
            // These defaults remain in place for any column that Mapping finds to be DBNull.
            _操作员ID=0;
            _权限ID=0;
            _权限值="";
        }
        /// <summary>
        /// 从DataRow中把数据填入业务对象
        /// </summary>
        public void Mapping(DataRow dr)
        {
          // A DBNull column is skipped, and a non-null value that is not integer text makes
          // int.Parse throw.
          if ( dr["操作员ID"] != System.DBNull.Value ) 
              _操作员ID = int.Parse(dr["操作员ID"].ToString());
          if ( dr["权限ID"] != System.DBNull.Value ) 
              _权限ID = int.Parse(dr["权限ID"].ToString());
          if ( dr["权限值"] != System.DBNull.Value ) 
              _权限值 = dr["权限值"].ToString();
        }
   }
}

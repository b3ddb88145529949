/*
 * Provides a static layer over db_Employee: each method creates a fresh db_Employee and makes one
 * insert, update, delete or select call. Query methods map the returned DataSet into an
 * os_Employee collection and return null when Mapping reports failure. Single-record queries take
 * the first mapped item. 删除员工信息 combines Query_oByID and Delete, converting the int ID to a
 * string. It reports the outcome as a message string, where an empty string means success or
 * nothing to delete.
 */
using Frame.Database;
using System;
using System.Data;

namespace Parameters
{
    public class biz_Employee
    {
        public biz_Employee()
        { 
        }

        #region Add
        /// <summary>
        ///  添加一条员工记录
        /// </summary>
        public static bool Add(o_Employee obj1)
        {
            db_Employee db_instance = new db_Employee();
            return db_instance.Insert(obj1);
        }

        /// <summary>
        ///  添加一条员工记录
        /// </summary>
        public static bool Add(o_Employee obj1, ref int autoID)
        {
            db_Employee db_instance = new db_Employee();
            // autoID is passed by ref, so any value Insert assigns to it is visible to the caller
            // afterwards.
            return db_instance.Insert(obj1, ref autoID);
        }
        #endregion

        #region Modify
        /// <summary>
        ///  修改员工记录
        /// </summary>
        public static bool Modify(o_Employee obj1)
        {
            db_Employee db_instance = new db_Employee();
            return db_instance.Update(obj1);
        }

        /// <summary>
        ///  修改几个员工的属性
        /// </summary>
        public static bool Modify(o_Employee obj1, String fieldList)
        {
            db_Employee db_instance = new db_Employee();
            // fieldList is forwarded unchanged to the two-argument Update of the db layer.
            return db_instance.Update(obj1, fieldList);
        }

        #endregion

        #region Delete
        /// <summary>
        ///  删除员工
        /// </summary>
        public static bool Delete(string str_员工ID)
        {
            db_Employee db_instance = new db_Employee();
            return db_instance.Delete(str_员工ID);
        }
        #endregion

        #region Query
        /// <summary>
        ///  列出所有员工记录
        /// </summary>
        public static os_Employee QueryAll()
        {
            db_Employee db_instance;
            DataSet ds;
            os_Employee objs;

            db_instance = new db_Employee();

            // The result of SelectAll is cast to DataSet; any other return type would throw
            // InvalidCastException here.
            ds = (DataSet)db_instance.SelectAll();

            objs = new os_Employee();

            if (objs.Mapping(ds))
                return objs;
            else
                return null;
        }
        /// <summary>
        ///  根据ID查寻员工记录
        /// </summary>
        public static o_Employee Query_oByID(string str_员工ID)
        {

            db_Employee db_instance;
            DataSet ds;
            os_Employee objs;

            db_instance = new db_Employee();

            ds = (DataSet)db_instance.SelectByID(str_员工ID);

            objs = new os_Employee();
            if (objs.Mapping(ds))
                return objs.objs[0];
            else
                return null;
        }
        /// <summary>
        ///  根据条件查寻员工记录
        /// </summary>
        public static o_Employee Query_oByCond(string cond)
        {
            db_Employee db_instance;
            DataSet ds;
            os_Employee objs;

            db_instance = new db_Employee();

            ds = (DataSet)db_instance.SelectByCond(cond);

            objs = new os_Employee();
            // As in Query_oByID, only the first record matching cond is returned.
            if (objs.Mapping(ds))
                return objs.objs[0];
            else
                return null;
        }
        /// <summary>
        ///  根据条件查询员工
        /// </summary>
        public static os_Employee Query_osByCond(string cond)
        {

            db_Employee db_instance;
            DataSet ds;
            os_Employee objs;

            db_instance = new db_Employee();

            ds = (DataSet)db_instance.SelectByCond(cond);

            objs = new os_Employee();

            if (objs.Mapping(ds))
                return objs;
            else
                return null;
        }
        #endregion

        /// <summary>
        /// 使用员工ID删除员工对象
        /// </summary>
        /// <param name="employeeID">员工ID</param>
        /// <returns>String</returns>
        public static string 删除员工信息(int employeeID)
        {            
            // ID 0 is refused with a fixed message before any database access; for example,
            // 删除员工信息(0) never queries.
            if (employeeID == 0)
            {
                return "不允许删除到管理员！";
            }
            o_Employee obj = biz_Employee.Query_oByID(employeeID.ToString());
            // A missing employee returns an empty string, the same as a successful delete, so
            // callers cannot tell the two apart.
            if (obj == null)
            {
                return "";
            }
            // When Delete returns false, the caller gets a fixed error message; when it returns
            // true, the caller gets an empty string.
            if (biz_Employee.Delete(employeeID.ToString()) == false)
                return "删除员工对象错误！";
            else
                return "";
        }
    }
}

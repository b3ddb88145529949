/*
 * Business-level wrappers for operator-role records: each static method creates its own
 * db_OperatorRole and forwards to its Insert, Update, Delete or SelectAll, so no state is kept
 * between calls. Add turns one database error number into a false result, and QueryAll maps the
 * returned DataSet into an os_OperatorRole.
 */
using System;
using Parameters;
using Frame;
using System.Data;

namespace Parameters
{
    ///<summary>
    ///   操作员角色表设置
    ///</summary>
    public class biz_OperatorRole
    {
        public biz_OperatorRole()
        {
        }

        /// <summary>
        /// Add compares this value with biz_Right.GetExceptionNum; a match is reported as false
        /// instead of being thrown.
        /// </summary>
        static private int ErrNum_PRIMARY_KEY = -2147217873;


        public static bool Add(o_OperatorRole obj1)
        {
            db_OperatorRole tDB = null;

            tDB = new db_OperatorRole();

            bool ret = false;
            try
            {
                ret = tDB.Insert(obj1);
            }
            catch (Exception e1)
            {
                // Only this error number becomes false; any other exception is passed on to the
                // caller.
                if (biz_Right.GetExceptionNum(e1) == ErrNum_PRIMARY_KEY) return false;
                throw e1;
            }

            return ret;
        }

        public static bool Modify(o_OperatorRole obj1)
        {
            db_OperatorRole tDB = new db_OperatorRole();
            return tDB.Update(obj1);
        }

        public static bool Delete(string strRoleID, string strOperatorID)
        {
            db_OperatorRole tDB = new db_OperatorRole();
            return tDB.Delete(strRoleID, strOperatorID);
        }


        public static os_OperatorRole QueryAll()
        {
            db_OperatorRole tDB = null;
            DataSet ds = null;
            os_OperatorRole objS = null;

            tDB = new db_OperatorRole();
            ds = tDB.SelectAll();
            objS = new os_OperatorRole();
            if (objS.Mapping(ds)) return objS;

            return null;
        }
    }

 

}

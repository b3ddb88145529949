/*
 * Provides static operations over operator-to-right assignments, passing each request to a new
 * db_OperatorRight and mapping the resulting DataSets into os_OperatorRight. SaveIt either inserts
 * or deletes a single assignment, checking first whether it exists. If read_权限缓存 has loaded an
 * operator's rows into the shared static dsAllRight, that check reads the cached rows; otherwise
 * it queries the database. is除此操作员有操作员权限管理 returns an empty string when a change is allowed and a
 * message string when it is not.
 */
using System;
using System.Data;

namespace Parameters
{
    public class biz_OperatorRight
    {
        /// <summary>
        /// Compared against the number biz_Right.GetExceptionNum extracts from a caught exception;
        /// a match turns the failure into a false result instead of a rethrow.
        /// </summary>
        private static int ErrNum_PRIMARY_KEY = -2147217873;
        /// <summary>
        /// Stays null until read_权限缓存 loads one operator's rows, and is set back to null when that
        /// method gets an ID that is not numeric.
        /// </summary>
        private static DataSet dsAllRight = null;

        public biz_OperatorRight()
        {
        }

        public static bool Add(o_OperatorRight obj1)
        {
            db_OperatorRight objDB = new db_OperatorRight();
            bool flag3;
            try
            {
                flag3 = objDB.Insert(obj1);
            }
            catch (Exception exception)
            {
                // Only this exception number becomes false; every other exception propagates to
                // the caller.
                if (biz_Right.GetExceptionNum(exception) == ErrNum_PRIMARY_KEY)
                    return false;
                throw exception;
            }
            return flag3;
        }

        public static bool Modify(o_OperatorRight obj1)
        {
            db_OperatorRight obj2 = new db_OperatorRight();
            bool flag = obj2.Update(obj1);
            return flag;
        }

        public static os_OperatorRight Query_osByCond(string cond)
        {
            db_OperatorRight objDB = new db_OperatorRight();
            DataSet dSet = (DataSet) objDB.SelectByCond(cond);
            os_OperatorRight os = new os_OperatorRight();
            // Returns null instead of an empty collection when Mapping fails.
            if (os.Mapping(dSet))
            {
                return os;
            }
            else
            {
                return null;
            }
        }

        public static bool Delete(string strOperatorID, string strRightID)
        {
            db_OperatorRight obj1 = new db_OperatorRight();
            bool flag = obj1.Delete(strOperatorID, strRightID);
            return flag;
        }

        public static os_OperatorRight QueryAll()
        {
            db_OperatorRight objDB = new db_OperatorRight();
            DataSet dSet = (DataSet) objDB.SelectAll();
            os_OperatorRight obj2 = new os_OperatorRight();
            if (obj2.Mapping(dSet))
            {
                return obj2;
            }
            return null;
        }

        public static bool SaveIt(o_OperatorRight obj1, bool bSaveIt)
        {
            db_OperatorRight objDB = new db_OperatorRight();
            bool flag = false;
            bool isExist = false;
            // The cached rows were loaded with a 操作员ID condition, so filtering on 权限ID alone is
            // enough to find the pair here.
            if (dsAllRight != null)
            {
                DataView dataView = dsAllRight.Tables[0].DefaultView;
                dataView.RowFilter = "权限ID = " + obj1.权限ID.ToString();
                if (dataView.Count > 0)
                {
                    isExist = true;
                }
            }
            else
            {
                isExist = objDB.TestExist(obj1);
            }

            try
            {
                // bSaveIt true means insert and false means delete; each returns false without
                // touching the database when the existence check already rules the change out.
                if (bSaveIt)
                {
                    if (isExist)
                    {
                        return false;
                    }
                    flag = objDB.Insert(obj1);
                }
                else
                {
                    if (!isExist)
                    {
                        return false;
                    }
                    string strOperatorID = obj1.操作员ID.ToString();
                    string strRightID = obj1.权限ID.ToString();
                    flag = objDB.Delete(strOperatorID, strRightID);
                }
            }
            catch (Exception exception)
            {
                if (biz_Right.GetExceptionNum(exception) == ErrNum_PRIMARY_KEY)
                {
                    return false;
                }
                throw exception;
            }
            return flag;
        }

        public static bool read_权限缓存(string str_操作员ID)
        {
            int n操作员ID;
            if (!int.TryParse(str_操作员ID, out n操作员ID))
            {
                dsAllRight = null;
                return false;
            }
            // The parsed integer, not the raw string, is concatenated into the condition, so only
            // a numeric ID reaches the query.
            dsAllRight = new db_OperatorRight().SelectByCond("操作员ID = " + n操作员ID.ToString());
            if (dsAllRight == null)
            {
                return false;
            }
            return true;
        }

        public static bool Delete_操作员权限(int 操作员ID, string str_权限IDs)
        {
            return new db_OperatorRight().Delete_权限集合(操作员ID, str_权限IDs);
        }

        /// <summary>
        /// For operator 5 and right 12, the first query becomes "SELECT 操作员ID FROM OperatorRight
        /// WHERE 操作员ID &lt;&gt; 5 AND 权限ID = 12". Any returned row means another operator still
        /// holds the right, so the result is "". A null DataSet counts as no rows.
        /// </summary>
        public static string is除此操作员有操作员权限管理(int 操作员ID, int 操作员权限管理ID, bool is保存操作员权限管理)
        {
            object[] array = new object[5];
            array[0] = "SELECT 操作员ID FROM OperatorRight WHERE 操作员ID <> ";
            array[1] = 操作员ID;
            array[2] = " AND 权限ID = ";
            array[3] = 操作员权限管理ID;
            array[4] = "";
            string strSql = string.Concat(array);

            DataSet set = new db_Operator().SelectByCond(strSql);
            if (set != null && set.Tables[0].Rows.Count != 0)
            {
                return "";
            }

            if (!is保存操作员权限管理)
            {
                return "可能会因权限调整而受到影响！";
            }

            // This second query matches any row for the operator, whatever its 权限ID.
            strSql = "SELECT 操作员ID FROM OperatorRight WHERE 操作员ID = " + 操作员ID;
            set = new db_Operator().SelectByCond(strSql);
            if (set != null && set.Tables[0].Rows.Count != 0)
            {
                return "";
            }

            return "此权限只有管理员才可指定！";
        }
    }
}

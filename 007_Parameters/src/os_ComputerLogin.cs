/*
 * Turns the first table of a DataSet into an array of o_ComputerLogin, one per row in row order,
 * and records success in isValid.
 */
using System;
using System.Data;

namespace Parameters
{
    /// <summary>
    /// 用于批量保存登录对象
    /// </summary>
    public class os_ComputerLogin
    {
        #region 成员变量
        public o_ComputerLogin[] objs;
        public bool isValid;
        #endregion

        #region 构造函数
        public os_ComputerLogin()
        {
            isValid = false;
        }
        #endregion

        #region 方法
        public bool Mapping(DataSet ds)
        {
            // A null set, a set with no tables or an empty first table returns false and leaves
            // objs and isValid untouched, so a fresh instance keeps objs null.
            if (ds == null)
                return false;
            if (ds.Tables.Count == 0)
                return false;
            if (ds.Tables[0].Rows.Count < 1)
                return false;
            // isValid is set before any row is mapped and is never reset, so it stays true after a
            // later false return or when a row's Mapping throws.
            isValid = true;
            DataTable dt = ds.Tables[0];
            objs = new o_ComputerLogin[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objs[i] = new o_ComputerLogin();
                objs[i].Mapping(dt.Rows[i]);
            }

            return true;
        }
        #endregion
    }
}

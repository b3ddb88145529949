/*
 * Builds and runs SQL for the ComputerLogin table. Build fills a SqlBuilder from o_ComputerLogin
 * properties. Insert and Update share it, and Update adds a where on 本机号. ID arguments pass
 * through SafeID, while SelectByCond appends its condition as given.
 */
using System;
using System.Data;
using Frame;
using Frame.Database;

namespace Parameters
{
    /// <summary>
    /// 登录的电脑(表ComputerLogin): 本机号 is the identity column, 机器编号 the machine serial.
    /// Values go through SqlBuilder, which quotes text; ids are read as whole numbers.
    /// </summary>
    public class db_ComputerLogin : base_db
    {
        /// <summary>
        /// Insert and full Update write these four columns; 本机号 is not among them.
        /// </summary>
        private static readonly string[] Fields = { "是否上线", "登录时间", "退出时间", "机器编号" };

        /// <summary>
        /// TryParse leaves value at 0 on failure, so "abc" or null becomes "0", and "12" stays
        /// "12".
        /// </summary>
        private static string SafeID(string id)
        {
            int value;
            int.TryParse(id, out value);
            return value.ToString();
        }

        private static SqlBuilder Build(o_ComputerLogin obj1, string[] fields)
        {
            SqlBuilder sb = new SqlBuilder();
            sb.SetTableName("ComputerLogin");
            foreach (string field in fields)
            {
                // Names are trimmed, so "是否上线, 登录时间" works. The first field that AddField rejects
                // makes Build return null.
                if (!sb.AddField(field.Trim(), CommonX.ReturnPropertyResult(obj1, field.Trim())))
                    return null;
            }
            return sb;
        }

        public bool Insert(o_ComputerLogin obj1)
        {
            return dbFunction.ExecuteSQL(Build(obj1, Fields).GetSql_Insert());
        }

        public bool Update(o_ComputerLogin obj1)
        {
            // The full update reuses the field-list path by joining Fields into
            // "是否上线,登录时间,退出时间,机器编号".
            return Update(obj1, string.Join(",", Fields));
        }

        /// <summary>只修改指定的字段(逗号分隔)</summary>
        public bool Update(o_ComputerLogin obj1, string fieldList)
        {
            SqlBuilder sb = Build(obj1, fieldList.Split(','));
            // A rejected field turns into false, and no SQL is run.
            if (sb == null) return false;
            // The row is chosen by the object's own 本机号, not by any field in the list.
            sb.SetUpdateWhere("本机号", obj1.本机号);
            return dbFunction.ExecuteSQL(sb.GetSql_Update());
        }

        public bool Delete(string str_本机号)
        {
            return dbFunction.ExecuteSQL("delete from ComputerLogin where 本机号=" + SafeID(str_本机号));
        }

        public DataSet SelectAll()
        {
            return dbFunction.GetDataSet("select * from ComputerLogin");
        }

        public DataSet SelectByID(string str_本机号)
        {
            return dbFunction.GetDataSet("select * from ComputerLogin where 本机号=" + SafeID(str_本机号));
        }

        public DataSet SelectByCond(string cond)
        {
            // cond is appended raw after where, so the caller must quote its values.
            return dbFunction.GetDataSet("select * from ComputerLogin where " + cond);
        }
    }
}

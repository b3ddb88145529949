/*
 * Wraps table rows as arrays of entity objects and gives static insert, update, delete and query
 * calls for operating-category records. Each call goes through a new db_Finance_JingYing instance.
 * os_YingSF_rec_detail turns every row of the first table of a DataSet into an
 * o_YingSF_rec_detail. The save and delete methods check input and existing rows before writing,
 * then report a status string in which an empty string means success. The query methods return
 * null instead of an empty result when Mapping fails, so callers must test for null.
 */
using System;
using System.Data.Common;
using System.Data;

namespace Parameters
{
    #region o_YingSF_rec_detail
    /// <summary>
    /// o_YingSF_rec_detail 的概要说明。
    /// </summary>
    public class os_YingSF_rec_detail
    {
        /// <summary>
        /// 实体对象数组
        /// </summary>
        public o_YingSF_rec_detail[] objs;
        /// <summary>
        /// 操作是否成功
        /// </summary>
        public bool isValid;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public os_YingSF_rec_detail()
        {
            // Stays false until Mapping finds at least one row; objs stays null until then.
            isValid = false;
        }
        #endregion

        #region Mapping
        /// <summary>
        /// 映射多行记录
        /// </summary>
        /// <param name="ds"></param>
        /// <returns>bool</returns>
        public bool Mapping(DataSet ds)
        {
            // A null data set, a data set with no tables, or a first table with no rows each
            // return false and leave isValid and objs unchanged. Only the first table is ever
            // read.
            if (ds == null)
                return false;
            if (ds.Tables.Count == 0)
                return false;
            if (ds.Tables[0].Rows.Count < 1)
                return false;

            isValid = true;
            DataTable table = ds.Tables[0];
            int i = 0;
            // The array is sized to the row count, so objs[i] matches row i; with 3 rows the loop
            // fills indexes 0 to 2.
            objs = new o_YingSF_rec_detail[table.Rows.Count];

            for (i = 0; i < table.Rows.Count; i++)
            {
                objs[i] = new o_YingSF_rec_detail();
                objs[i].Mapping(table.Rows[i]);
            }

            return true;
        }
        #endregion
    }
    #endregion

    #region biz_Finance_JingYing
    /// <summary>
    /// biz_Finance_JingYing 的摘要说明。
    /// </summary>
    public class biz_Finance_JingYing
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public biz_Finance_JingYing()
        {
        }
        #endregion

        #region Add(o_Finance_JingYing obj1)
        /// <summary>
        /// 添加一条记录
        /// </summary>
        /// <param name="obj1">实体对象</param>
        /// <returns>bool</returns>
        public static bool Add(o_Finance_JingYing obj1)
        {
            // Returns Insert's result without checking obj1, so this path makes no duplicate-name
            // check; 保存经营分类 makes that check before it calls Add.
            db_Finance_JingYing db1 = new db_Finance_JingYing();
            return db1.Insert(obj1);
        }
        #endregion

        #region Add(o_Finance_JingYing obj1,ref int autoID)
        /// <summary>
        /// 添加一条记录,并返回自动生成的字段值
        /// </summary>
        /// <param name="obj1">实体对象</param>
        /// <param name="autoID">插入记录后,自动生成的字段值</param>
        /// <returns>bool</returns>
        public static bool Add(o_Finance_JingYing obj1, ref Int32 autoID)
        {
            // Insert writes the generated key back into the caller's variable through the ref
            // parameter.
            db_Finance_JingYing db1 = new db_Finance_JingYing();
            return db1.Insert(obj1, ref autoID);
        }
        #endregion
        /// <summary>
        /// Returns true when the built query yields any row, and false when it yields none or
        /// Query_osByCond returns null.
        /// </summary>
        public static bool is名称重复(string str_名称, int int_经营分类ID)
        {
            // A null name is treated as empty, and each single quote is doubled so the name stays
            // inside the SQL string literal; a'b becomes 'a''b'.
            string sql = "Select * From T_Finance_JingYing Where 名称='" + (str_名称 ?? "").Replace("'", "''") + "'";
            sql = sql + "and 经营分类ID in(Select 父分类ID From T_Finance_JingYing Where 经营分类ID=" + int_经营分类ID;
            os_Finance_JingYing obj1 = (os_Finance_JingYing)(Query_osByCond(sql));
            if (obj1 != null && obj1.objs != null && obj1.objs.Length > 0)
                return true;
            return false;
        }

        #region 保存经营分类
        /// <summary>
        /// 保存经营分类，成功返回空字符串，失败返回错误信息。
        /// </summary>
        /// <param name="saveJingYing"></param>
        /// <returns></returns>
        #endregion
        public static string 保存经营分类(o_Finance_JingYing saveJingYing)
        {
            string sql;

            os_Finance_JingYing obj1 = null;
            // Each of these three checks returns "ArgumentError" before any database access: a
            // null object, an empty 收入或支出 or an empty 名称.
            if (saveJingYing == null)
            {
                return ("ArgumentError");
            }

            if (string.IsNullOrEmpty(saveJingYing.收入或支出))
            {
                return ("ArgumentError");
            }

            if (string.IsNullOrEmpty(saveJingYing.名称))
            {
                return ("ArgumentError");
            }
            // Query_osByCond takes the condition after its own where; T_Finance_JingYing has no 父分类 column
            sql = "名称='" + saveJingYing.名称.Replace("'", "''") + "' and 收入或支出='" + saveJingYing.收入或支出.Replace("'", "''") + "' and 经营分类ID<>" + saveJingYing.经营分类ID;
            // The condition finds another record with the same name and the same 收入或支出, leaving
            // out the record's own ID. Editing record 5 without renaming it therefore does not
            // count as a duplicate of itself.
            obj1 = (os_Finance_JingYing)(Query_osByCond(sql));
            if (obj1 == null || obj1.objs == null || obj1.objs.Length == 0)
            {
                // An ID of 0 marks a new record to insert; any other ID updates the existing row.
                if (saveJingYing.经营分类ID == 0)
                {
                    if (Add((o_Finance_JingYing)saveJingYing))
                        return ("");
                    else
                        return ("DataOperationFailed");
                }
                else
                {
                    // Passes only 名称 and 收入或支出 as the field list, so other values on saveJingYing
                    // are not sent through this update.
                    if (Modify((o_Finance_JingYing)saveJingYing, "名称,收入或支出"))
                        return ("");
                    else
                        return ("DataOperationFailed");
                }
            }
            else
                return ("AlreadyExists");
        }
        #region 删除经营分类
        /// <summary>
        /// Returns "" on success, "ArgumentError" for ID 0, "2" when no record has that ID, a
        /// message with the category name when finance records still use it, and
        /// "DataOperationFailed" when the delete fails.
        /// </summary>
        public static string 删除经营分类(int JingYingID)
        {
            o_Finance_JingYing obj1 = null;
            o_FinanceRecord obj2 = null;
            if (JingYingID == 0)
                return "ArgumentError";
            else
                obj1 = (o_Finance_JingYing)(Query_oByID(JingYingID.ToString()));
            if (obj1 == null)
            {
                return "2";
            }
            else
            {
                // Any o_FinanceRecord whose 经营分类ID equals this ID blocks the delete.
                obj2 = (o_FinanceRecord)(biz_FinanceRecord.Query_oByCond("经营分类ID=" + JingYingID));
                if (obj2 != null)
                {
                    return "该经营分类" + obj1.名称 + "被其它经营分类引用不能删除。";
                }
                else
                {
                    // Delete takes the key as a string, so the int ID is passed through ToString.
                    if (Delete(JingYingID.ToString()))
                        return "";
                    else
                        return ("DataOperationFailed");
                }
            }
        }
        #endregion
        #region Modify(o_Finance_JingYing obj1)
        /// <summary>
        /// 修改一条记录
        /// </summary>
        /// <param name="obj1">实体对象</param>
        /// <returns>bool</returns>
        #endregion

        public static bool Modify(o_Finance_JingYing obj1)
        {
            // Passes the whole object to Update, unlike the overload that names the fields to
            // write.
            db_Finance_JingYing db1 = new db_Finance_JingYing();
            return db1.Update(obj1);
        }

        #region Modify(o_Finance_JingYing obj1, string fieldList)
        /// <summary>
        /// 修改一条记录
        /// </summary>
        /// <param name="obj1">实体对象</param>
        /// <param name="fieldList">字段列表</param>
        /// <returns>bool</returns>
        #endregion
        public static bool Modify(o_Finance_JingYing obj1, string fieldList)
        {
            // fieldList holds comma-separated field names, such as "名称,收入或支出" from 保存经营分类.
            db_Finance_JingYing db1 = new db_Finance_JingYing();
            return db1.Update(obj1, fieldList);
        }

        #region Delete(string str_经营分类ID)
        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="str_经营分类ID">关键字值</param>
        /// <returns>bool</returns>
        #endregion
        public static bool Delete(string str_经营分类ID)
        {
            // Deletes with no reference check; 删除经营分类 makes that check before it calls here.
            db_Finance_JingYing db1 = new db_Finance_JingYing();
            return db1.Delete(str_经营分类ID);
        }

        #region QueryAll()
        /// <summary>
        /// 查询全部记录
        /// </summary>
        /// <returns>os_Finance_JingYing</returns>
        #endregion
        public static os_Finance_JingYing QueryAll()
        {
            db_Finance_JingYing db1 = new db_Finance_JingYing();
            DataSet ds = db1.SelectAll();
            os_Finance_JingYing obj1 = new os_Finance_JingYing();
            // An empty result gives null, not an empty collection.
            if (!obj1.Mapping(ds))
                return null;
            return obj1;
        }

        #region Query_oByID(string str_经营分类ID)
        /// <summary>
        /// 根据关键字查询记录
        /// </summary>
        /// <param name="str_经营分类ID">关键字值</param>
        /// <returns>o_Finance_JingYing</returns>
        #endregion
        public static o_Finance_JingYing Query_oByID(string str_经营分类ID)
        {
            db_Finance_JingYing db1 = new db_Finance_JingYing();
            DataSet ds = db1.SelectByID(str_经营分类ID);
            os_Finance_JingYing objs = new os_Finance_JingYing();
            if (!objs.Mapping(ds))
                return null;
            // Returns the first mapped record, which for a key lookup is the row for str_经营分类ID.
            return objs.objs[0];
        }
        #region Query_oByCond(string cond)
        /// <summary>
        /// 根据条件表达式查询记录
        /// </summary>
        /// <param name="cond">条件表达式</param>
        /// <returns>o_Finance_JingYing</returns>
        #endregion
        public static o_Finance_JingYing Query_oByCond(string cond)
        {
            db_Finance_JingYing db1 = new db_Finance_JingYing();
            DataSet ds = db1.SelectByCond(cond);
            os_Finance_JingYing objs = new os_Finance_JingYing();
            if (!objs.Mapping(ds))
                return null;
            // Only the first row is returned; any further matching rows are ignored.
            return objs.objs[0];
        }
        #region Query_osByCond(string cond)
        /// <summary>
        /// 根据条件表达式查询记录
        /// </summary>
        /// <param name="cond">条件表达式</param>
        /// <returns>os_Finance_JingYing</returns>
        #endregion
        public static os_Finance_JingYing Query_osByCond(string cond)
        {
            db_Finance_JingYing db1 = new db_Finance_JingYing();
            DataSet ds = db1.SelectByCond(cond);
            os_Finance_JingYing objs = new os_Finance_JingYing();
            // Null when nothing matches, so 保存经营分类 and is名称重复 test for null before they read objs.
            if (!objs.Mapping(ds))
                return null;
            return objs;
        }
    }
    #endregion
}

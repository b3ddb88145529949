/*
 * Static business layer over db_ChangeGroup: each method creates a fresh db_ChangeGroup and
 * forwards the call to it, so nothing is kept between calls. The query methods turn the returned
 * DataSet into an os_ChangeGroup through Mapping, and they return null when Mapping reports
 * failure. EndWork chains two database steps. It inserts a change-group record, takes the 班组ID
 * generated by that insert, then passes the ID to ExecSetChangeGroup.
 */
namespace Parameters
{
    public class biz_ChangeGroup
    {
        public biz_ChangeGroup() { }

        public static bool Add(o_ChangeGroup obj1)
        {
            db_ChangeGroup db = new db_ChangeGroup();
            return db.Insert(obj1);
        }

        /// <summary>
        /// autoID receives the ID generated by the insert, and EndWork relies on it to identify the
        /// new row.
        /// </summary>
        public static bool Add(o_ChangeGroup obj1, ref int autoID)
        {
            db_ChangeGroup db = new db_ChangeGroup();
            return db.Insert(obj1, ref autoID);
        }

        public static bool Modify(o_ChangeGroup obj1)
        {
            db_ChangeGroup db = new db_ChangeGroup();
            return db.Update(obj1);
        }

        public static bool Modify(o_ChangeGroup obj1, string fieldList)
        {
            db_ChangeGroup db = new db_ChangeGroup();
            return db.Update(obj1, fieldList);
        }

        public static bool Delete(string str_班组ID)
        {
            db_ChangeGroup db = new db_ChangeGroup();
            return db.Delete(str_班组ID);
        }

        public static os_ChangeGroup QueryAll()
        {
            db_ChangeGroup db = new db_ChangeGroup();
            os_ChangeGroup objs = null;
            System.Data.DataSet ds = db.SelectAll();
            objs = new os_ChangeGroup();
            if (!objs.Mapping(ds))
                return null;
            return objs;
        }

        public static o_ChangeGroup Query_oByID(string str_班组ID)
        {
            db_ChangeGroup db = new db_ChangeGroup();
            os_ChangeGroup objs = null;
            System.Data.DataSet ds = db.SelectByID(str_班组ID);
            objs = new os_ChangeGroup();
            if (!objs.Mapping(ds))
                return null;
            return objs.objs[0];
        }

        /// <summary>
        /// cond is passed unchanged to db_ChangeGroup.SelectByCond.
        /// </summary>
        public static o_ChangeGroup Query_oByCond(string cond)
        {
            db_ChangeGroup db = new db_ChangeGroup();
            os_ChangeGroup objs = null;
            System.Data.DataSet ds = db.SelectByCond(cond);
            objs = new os_ChangeGroup();
            if (!objs.Mapping(ds))
                return null;
            // Returns only the first mapped object, even when cond matches several rows;
            // Query_osByCond returns all of them.
            return objs.objs[0];
        }

        public static os_ChangeGroup Query_osByCond(string cond)
        {
            db_ChangeGroup db = new db_ChangeGroup();
            os_ChangeGroup objs = null;
            System.Data.DataSet ds = db.SelectByCond(cond);
            objs = new os_ChangeGroup();
            if (!objs.Mapping(ds))
                return null;
            return objs;
        }

        /// <summary>
        /// Returns an empty string on success and a message text on failure, so callers test for an
        /// empty result rather than a bool.
        /// </summary>
        public static string EndWork(string strOperatorName, decimal decEndWorkAmount, string strRemarks, decimal deci_收款金额)
        {
            db_ChangeGroup db = new db_ChangeGroup();

            o_ChangeGroup obj = new o_ChangeGroup();

            // 交班操作员 is taken from Frame.global_Set.sNowOperatorName, not from a parameter, while
            // strOperatorName fills 接班操作员.
            obj.交班操作员 = Frame.global_Set.sNowOperatorName;
            obj.交班时间 = System.DateTime.Now;
            obj.交班金额 = decEndWorkAmount;
            obj.接班操作员 = strOperatorName;
            obj.备注 = strRemarks;
            obj.收款金额 = deci_收款金额;

            int i_autoID = 0;

            // The insert must succeed first, because ExecSetChangeGroup needs the 班组ID it
            // generates; when the insert fails, ExecSetChangeGroup is never called.
            if (biz_ChangeGroup.Add(obj, ref i_autoID))
                obj.班组ID = i_autoID;
            else
                return ("添加交班信息失败，请检查！错误代号：85262");

            if (db.ExecSetChangeGroup(obj.班组ID))
            {
                return "";
            }
            else
                return ("添加交班信息失败，请检查！错误代号：85282");
        }
    }
}

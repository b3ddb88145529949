/*
 * Static business-layer entry points for stock records. Each call creates a fresh db_NowLib, runs
 * one query or write, and for reads maps the returned DataSet into an os_NowLib with Mapping,
 * returning null whenever Mapping reports failure. Every write first passes the object to
 * Biz_Common.Check_Decimal类型值正确性 and returns false without touching the database if that check
 * fails. The grouping query also pads each row's level code with leading spaces based on its
 * length. Two small static classes supply the column names used to build conditions and read rows.
 */
using System;
using System.Data;
using System.Web;

namespace Parameters
{
    /// <summary>
    /// 库存基本信息 的摘要说明
    /// </summary>
    public class biz_NowLib
    {
        /// <summary>
        /// All members are static, so this constructor sets up no state.
        /// </summary>
        public biz_NowLib()
        {

        }


        /// <summary>
        /// 返回删除成功与否的状态（成功，true
        /// </summary>
        public static bool Delete(string str_库存ID)
        {
            return new db_NowLib().Delete(str_库存ID);
        }
       
        /// <summary>
        /// 读取【库存基本信息】全部实例
        /// </summary>
        public static os_NowLib QueryAll()
        {
            DataSet ds = new db_NowLib().SelectAll();
            os_NowLib lst = new os_NowLib();

            // A false result from Mapping becomes null rather than an empty list, so callers must
            // check for null.
            if (lst.Mapping(ds))
            {
                return lst;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 读取【库存基本信息】对应的实例
        /// </summary>
        /// <param name="str_库存ID">输入的主键参数</param>
        public static o_NowLib Query_oByID(string str_库存ID)
        {
            DataSet ds = new db_NowLib().SelectByID(str_库存ID);
            os_NowLib lst = new os_NowLib();
            if (lst.Mapping(ds))
            {
                // Only the first mapped object is returned, and any further rows in the result are
                // ignored.
                return lst.objs[0];
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 读取【库存基本信息】对应的实例
        /// </summary>
        /// <param name="cond">输入的查询条件</param>
        public static o_NowLib Query_oByCond(string cond)
        {
            // The condition text is passed through unchanged, so the caller is responsible for how
            // it is built.
            DataSet ds = new db_NowLib().SelectByCond(cond);
            os_NowLib lst = new os_NowLib();
            if (lst.Mapping(ds))
            {
                return lst.objs[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 读取【库存基本信息】对应的实例
        /// </summary>
        /// <param name="cond">输入的查询条件</param>
        public static os_NowLib Query_osByCond(string cond)
        {
            DataSet ds = new db_NowLib().SelectByCond(cond);
            os_NowLib lst = new os_NowLib();
            if (lst.Mapping(ds))
            {
                return lst;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 往数据库中插入一条记录
        /// </summary>
        public static bool Add(o_NowLib obj1)
        {
            // The check runs before the db_NowLib is created, so values that fail it never reach
            // Insert.
            if (!Biz_Common.Check_Decimal类型值正确性(obj1)) return false;
            db_NowLib db1 = new db_NowLib();
            return db1.Insert(obj1);
        }


        /// <summary>
        /// 往数据库中插入一条记录 【带自动编号】
        /// </summary>
        public static bool Add(o_NowLib obj1,ref int autoID)
        {
            if (!Biz_Common.Check_Decimal类型值正确性(obj1)) return false;
            db_NowLib db1 = new db_NowLib();
            // autoID is passed by reference to Insert, so its value after the call is whatever
            // Insert leaves there. If validation fails, it stays as the caller set it.
            return db1.Insert(obj1, ref autoID);
        }
        /// <summary>
        /// 修改数据库中的记录
        /// </summary>
        public static bool Modify(o_NowLib obj1)
        {
            if (!Biz_Common.Check_Decimal类型值正确性(obj1)) return false;
            db_NowLib db1 = new db_NowLib();
            return db1.Update(obj1);
        }


        /// <summary>
        /// 修改数据库中的记录字段
        /// </summary>
        public static bool Modify(o_NowLib obj1,string fieldList)
        {
            if (!Biz_Common.Check_Decimal类型值正确性(obj1)) return false;
            db_NowLib db1 = new db_NowLib();
            // fieldList goes to Update unchanged and selects which columns it writes.
            return db1.Update(obj1,fieldList);
        }

        public static decimal QueryLib_ShuLiang(string str_LibID)
        {
            db_NowLib db = new db_NowLib();
            // Builds an equality condition on the 库存ID column. Null becomes an empty string and
            // single quotes are doubled, so A'1 gives [库存ID]='A''1'.
            return db.QueryLib_ShuLiang("[" + DBField_NowLib.库存记录ID + "]='" + (str_LibID ?? "").Replace("'", "''") + "'");
        }

        public static decimal QueryShuLiang_ByCond(string strCond)
        {
            db_NowLib db = new db_NowLib();
            // Unlike QueryLib_ShuLiang above, no quoting is applied here. strCond is used exactly
            // as given.
            return db.QueryLib_ShuLiang(strCond);
        }

        public static decimal QueryFuShuLiang_ByCond(string strCond)
        {
            db_NowLib db = new db_NowLib();
            return db.QueryLib_FuShuLiang(strCond);
        }

        public static DataTable Get_分类分组(string str_cond)
        {
            DataSet ds = null;
            DataTable dt1 = null;
            string strJibie = "";

            ds = new db_NowLib().Select_分类分组(str_cond);
            // A null DataSet yields a null table. Otherwise Tables[0] is assumed to exist.
            if (ds != null)
            {
                dt1 = ds.Tables[0];
                foreach (DataRow dr1 in dt1.Rows)
                {
                    // The padding is computed from the original level text and then prepended, so
                    // the stored value becomes spaces followed by that text.
                    strJibie = AddSpaceBy分类级别(dr1[DBField_Stuff.分类级别].ToString());
                    dr1[DBField_Stuff.分类级别] = strJibie + dr1[DBField_Stuff.分类级别];
                }
            }
            return dt1;
        }
     
        private static string AddSpaceBy分类级别(object str_编号)
        {
            int i_需要的左空格数量 = 0;
            string str_左空格 = "";
            int i_已有的左空格数 = 0;

            // One padding step for each three characters beyond the first three. A length of 9
            // gives 9/3-1 = 2 steps, or four spaces. A length of 3 gives none, and a length under
            // 3 gives -1, so the loop never runs and the result is empty.
            i_需要的左空格数量 = str_编号.ToString().Length / 3 - 1;
            
            while (i_已有的左空格数 < i_需要的左空格数量)
            {
                str_左空格 = str_左空格 + "  ";
                i_已有的左空格数++;
            }

            return str_左空格;
        }


        public static os_NowLib Query_库存批次重复(bool bl_进价区分, bool bl_供应商区分)
        {
            // Both flags are passed unchanged to the data layer query of the same name.
            DataSet ds = new db_NowLib().Query_库存批次重复(bl_进价区分, bl_供应商区分);
            os_NowLib lst = new os_NowLib();
            if (lst.Mapping(ds))
            {
                return lst;
            }
            else
            {
                return null;
            }
        }

    }

    /// <summary>库存表(NowLib)的列名</summary>
    internal static class DBField_NowLib
    {
        /// <summary>
        /// The constant's name differs from its value, and the column actually referenced is 库存ID.
        /// </summary>
        public const string 库存记录ID = "库存ID";
    }

    /// <summary>商品分类的列名</summary>
    internal static class DBField_Stuff
    {
        public const string 分类级别 = "分类级别";
    }
}

/*
 * Reads and writes "small item" records. Each call creates a db_doc_small_items handle and maps
 * the returned DataSet into an os_doc_small_items collection, returning null when no rows map. A
 * fixed category list backs the save routine, which validates an item, rejects a duplicate name
 * within its category, then inserts or updates it. The ZiLiao part checks a customer's prepayment
 * against an amount and imports a customer list inside one database transaction.
 */
using System;
using Parameters;
using Frame;
using System.Collections.Generic;

namespace Parameters
{
    /// <summary>
    /// All members are static and keep no state: each query creates its own db_doc_small_items, so
    /// calls may come in any order.
    /// </summary>
    public class biz_doc_small_items
    {
        #region 数据库
        /// <summary>
        /// 参数：类别
        /// </summary>
        /// <returns name="os_doc_small_items">返回查询结果，没有返回null。</returns>
        public static os_doc_small_items QueryByClass(string className)
        {
            // Mapping reports whether the DataSet gave any rows; when it gives none, callers get
            // null rather than an empty collection.
            db_doc_small_items dbhandle = new db_doc_small_items();
            System.Data.DataSet ds = (System.Data.DataSet)dbhandle.SelectByClass(className);
            os_doc_small_items os_Small = new os_doc_small_items();
            bool found = os_Small.Mapping(ds);
            if (found == true)
                return os_Small;
            else
                return null;
        }
        #endregion 数据库

        #region 小资料--类别列表
        /// <summary>
        /// 类别
        /// </summary>
        /// <returns></returns>
        public static IList<string> get_类别列表()
        {
            // A new list is built on every call, so a caller that changes the result does not
            // affect later calls or the check in 保存小资料.
            IList<string> strs = new List<string>();

            //材料
            strs.Add("材料");
            //产品
            strs.Add("产品");
            //送货方式
            strs.Add("送货方式");
            //收款方式
            strs.Add("收款方式");
            //发货方式
            strs.Add("发货方式");
            //顾客等级
            strs.Add("顾客等级");
            //归类
            strs.Add("归类");
            //品牌
            strs.Add("品牌");
            //顾客自编点
            strs.Add("顾客自编点");
            //状态
            strs.Add("状态");
            //顾客图片路径
            strs.Add("顾客图片路径");
            //刷度颜色
            strs.Add("刷度颜色");
            //the categories Common's small-item editor (btn_SmallDoc) and its lists read and save under
            foreach (string str in new string[] { "计量单位", "所属区域", "华宇买单摘要库", "商品品牌", "华宇卖单摘要库", "结算方式", "财务摘要", "供应商分类", "加工买单摘要库", "溢缺单据摘要", "申请单摘要库", "盘点单摘要" })
                strs.Add(str);

            // The result holds 24 names in a fixed order: the 12 added one by one, then the 12
            // from the array.
            return strs;
        }
        #endregion 小资料--类别列表

        #region 保存小资料
        /// <summary>
        /// 保存小资料，成功返回空字符串
        /// </summary>
        /// <param name="saveSmall"></param>
        /// <returns></returns>
        public static string 保存小资料(o_doc_small_items saveSmall)
        {
            //判空
            if (saveSmall == null)
                return "请先注入物品";

            // The null and empty checks on 类别 and 名称 must run before the duplicate check, because
            // that check calls Replace on both values and would throw on null.
            if (string.IsNullOrEmpty(saveSmall.类别))
                return "类别不能为空";

            // List Contains compares exactly and ordinally, so a category with an extra space or
            // different characters is rejected.
            if (!get_类别列表().Contains(saveSmall.类别))
                return "类别不在列表中";

            if (string.IsNullOrEmpty(saveSmall.名称))
                return "名称不能为空";

            //重复
            string cond = string.Concat("类别='", saveSmall.类别.Replace("'", "''"), "' and 名称='", saveSmall.名称.Replace("'", "''"), "' and MainID<>", saveSmall.MainID);
            // Single quotes are doubled so a name such as O'Neil stays inside the SQL literal. The
            // MainID<> clause leaves out the item's own row when editing. Any match, even with
            // several rows, counts as a duplicate.
            if (Query_oByCond(cond) != null)
                return "该类别下名称已存在";

            //ID
            if (saveSmall.MainID == 0)
            {
                // MainID 0 marks a new item and chooses insert; any other value updates the row
                // with that ID.
                if (!Add(saveSmall))
                    return "添加失败";
            }
            else
            {
                if (!Modify(saveSmall))
                    return "修改失败";
            }

            // An empty string means success; each failure returns a message instead, so callers
            // must compare against "".
            return "";
        }
        #endregion 保存小资料

        #region App 增删改查
        /// <summary>
        /// 添加
        /// </summary>
        /// <returns></returns>
        public static bool Add(o_doc_small_items obj1)
        {
            db_doc_small_items dbSmall = new db_doc_small_items();
            bool sucess = dbSmall.Insert(obj1);
            return sucess;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="obj1"></param>
        /// <returns></returns>
        public static bool Modify(o_doc_small_items obj1)
        {
            db_doc_small_items dbSmall = new db_doc_small_items();
            bool sucess = dbSmall.Update(obj1);
            return sucess;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="str_MainID"></param>
        /// <returns></returns>
        public static bool Delete(string str_MainID)
        {
            // The ID goes through as the given string, unparsed; the result is whatever the data
            // layer reports.
            db_doc_small_items dbSmall = new db_doc_small_items();
            bool sucess = dbSmall.Delete(str_MainID);
            return sucess;
        }

        /// <summary>
        /// 查询全部物品，没有返回null
        /// </summary>
        /// <returns></returns>
        public static os_doc_small_items QueryAll()
        {
            db_doc_small_items dbSmall = new db_doc_small_items();
            System.Data.DataSet ds = (System.Data.DataSet)dbSmall.SelectAll();
            os_doc_small_items os_Small = new os_doc_small_items();
            bool found = os_Small.Mapping(ds);
            if (found == true)
                return os_Small;
            else
                return null;
        }

        /// <summary>
        /// 按ID 返回1个o_doc_small_items类，没有返回null
        /// </summary>
        /// <param name="str_MainID"></param>
        /// <returns></returns>
        public static o_doc_small_items Query_oByID(string str_MainID)
        {
            db_doc_small_items dbtn = new db_doc_small_items();
            System.Data.DataSet ds = (System.Data.DataSet)dbtn.SelectByID(str_MainID);
            os_doc_small_items os_Small = new os_doc_small_items();
            bool found = os_Small.Mapping(ds);
            // Only the first mapped row is returned; if the ID matches more than one row, the rest
            // are dropped.
            if (found == true)
                return os_Small.objs[0];
            else
                return null;
        }

        /// <summary>
        /// 条件 返回1个o_doc_small_items类，没有返回null
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public static o_doc_small_items Query_oByCond(string cond)
        {
            db_doc_small_items dbtn = new db_doc_small_items();
            System.Data.DataSet ds = (System.Data.DataSet)dbtn.SelectByCond(cond);
            os_doc_small_items os_Small = new os_doc_small_items();
            bool found = os_Small.Mapping(ds);
            // Same pattern as Query_oByID: the first row matching the condition, or null. 保存小资料
            // relies on this null to detect that no duplicate exists.
            if (found == true)
                return os_Small.objs[0];
            else
                return null;
        }

        /// <summary>
        /// 条件 返回os_doc_small_items类，没有返回null
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public static os_doc_small_items Query_osByCond(string cond)
        {
            db_doc_small_items dbtn = new db_doc_small_items();
            // Runs the same query as Query_oByCond but keeps every mapped row, not just the first.
            System.Data.DataSet ds = (System.Data.DataSet)dbtn.SelectByCond(cond);
            os_doc_small_items os_Small = new os_doc_small_items();
            bool found = os_Small.Mapping(ds);
            if (found == true)
                return os_Small;
            else
                return null;
        }
        #endregion 增删改查
    }

    namespace ZiLiao
    {
        /// <summary>
        /// Customer checks and bulk import that work through biz_Customer.
        /// </summary>
        public static class 顾客
        {
            #region 验证功能
            /// <summary>
            /// 判断顾客预收款是否足够使用
            /// </summary>
            /// <param name="str_顾客ID"></param>
            /// <param name="deci_使用金额"></param>
            /// <returns></returns>
            public static string Check_顾客预收款满足使用(string str_顾客ID, decimal deci_使用金额)
            {
                o_Customer 顾客 = biz_Customer.Query_oByID(str_顾客ID);

                if (顾客 == null)
                    return "顾客无效";

                // The comparison is strict: with 预收款 100 and a use of 100 the check passes and
                // returns "", while a use of 100.01 fails.
                if (顾客.预收款 < deci_使用金额)
                    return "预收款不足以使用";

                return "";
            }
            #endregion 验证功能

            #region 导入
            /// <summary>
            /// 导入顾客信息，成功返回空字符串，出现错误返回错误信息
            /// </summary>
            /// <param name="os_Customer"></param>
            /// <param name="Frm_进度条"></param>
            /// <returns></returns>
            public static string Load_顾客信息(List<o_Customer> os_Customer, ref Frm_进度条 Frm_进度条)
            {
                // The transaction starts before the loop so that the Commit or RollBack below
                // covers the whole import, not one customer at a time.
                Frame.Database.base_db.dbFunction.BeginTransaction();

                try
                {
                    // count is raised before the progress call, so for 4 customers AddValue
                    // receives (4,1), (4,2), (4,3), (4,4).
                    int count = 0;
                    foreach (var o_顾客 in os_Customer)
                    {
                        count++;
                        #region 进度条
                        // The progress form is optional; with null the import still runs. It is
                        // passed by ref but never reassigned here.
                        if (Frm_进度条 != null)
                        {
                            Frm_进度条.AddValue(os_Customer.Count, count);
                        }
                        #endregion 进度条

                        //添加
                        if (!biz_Customer.Add(o_顾客))
                            throw new Exception("添加时出现错误");
                    }

                    // Commit is reached only when every Add returned true. A false result throws,
                    // which leaves the loop at that customer.
                    Frame.Database.base_db.dbFunction.Commit();
                    return "";
                }
                catch (Exception exc)
                {
                    // Any exception, including one from Add or the progress form, rolls back and
                    // becomes the return value. For example, if the second of three customers
                    // fails to add, the result is "添加时出现错误".
                    Frame.Database.base_db.dbFunction.RollBack(exc);
                    return exc.Message;
                }
            }
            #endregion 导入
        }
    }
}

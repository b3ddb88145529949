/*
 * Static business layer over the CustomerTree category table and its customers, where each call
 * creates its own db_CustomerTree or db_Customer, runs one operation and maps any DataSet into
 * os_CustomerTree. The save path checks for a duplicate name under the same parent first. It then
 * either inserts a new node, with a code from Get新编号 and the next 序号, or finds the existing node
 * by code and updates it. Conditions are built as SQL text, with every user string passed through
 * SqlText first. Only DeleteTypeAndCustomer uses the shared transaction on base_db.dbFunction.
 */
using System;
using System.Data;
using Frame.Database;


namespace Parameters
{
    public class biz_CustomerTree
    {
        /// <summary>
        /// Matches rows with like '&lt;code&gt;%', so it removes every category whose 分类编号 starts
        /// with the given code, together with the customers in those categories.
        /// </summary>
        public static Boolean DeleteTypeAndCustomer(String str_分类编号)
        {
            base_db.dbFunction.BeginTransaction();
            try
            {
                // Customers go first because their condition selects 分类ID from CustomerTree;
                // deleting the tree rows first would leave that subquery empty, and no customers
                // would be removed.
                db_Customer cus = new db_Customer();
                if (!cus.DeleteByCond(" 分类ID in(select 分类ID from CustomerTree where 分类编号 like '"+SqlText(str_分类编号)+"%')"))
                {
                    throw new Exception("删除客户资料出错！");
                }
                db_CustomerTree ct=new db_CustomerTree();
                if (!ct.Delete("分类编号 like '" + SqlText(str_分类编号) + "%'"))
                    throw new Exception("删除客户分类树出错！");
                base_db.dbFunction.Commit();
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, whether thrown here or by the data layer, rolls back both deletes
                // and reports false rather than rethrowing.
                base_db.dbFunction.RollBack(ex);
                return false;
            }
        }

        public static os_CustomerTree Query_osByDataView(DataView dv)
        {
            os_CustomerTree ct = new os_CustomerTree();
            if (ct.Mapping(dv))
            {
                return ct;
            }
            return null;
        }
        /// <summary>
        /// Returns false with msg set for a null tree, a duplicate name, an add or update that
        /// fails, or a code that is not found; an empty 分类编号 means insert and any other value means
        /// update.
        /// </summary>
        public static bool save(o_CustomerTree customerTree, o_CustomerTree parentCutstomerTree, ref String msg) {
            if (customerTree == null)
            {
                msg = "请初始化分类数";
                return false;
            }
            if (is名称重复(customerTree))
            {
                msg = "分类名称重复！";
                return false;
            }
            if (string.IsNullOrEmpty(customerTree.分类编号))
            {
                customerTree.分类编号 = new db_CustomerTree().Get新编号(parentCutstomerTree);
                // The new 序号 is one past the current maximum across the whole table, e.g. max 12
                // gives 13; an empty table gives 1.
                o_CustomerTree o = (o_CustomerTree)biz_CustomerTree.Query_oByCond("序号=(select max(序号) from CustomerTree)");
                if (o != null) {
                    customerTree.序号 = o.序号 + 1;
                }
                else {
                    customerTree.序号 = 1;
                }
                if (!biz_CustomerTree.Add(customerTree))
                {
                    msg = "保存分类出错！";
                    return false;
                }
                return true;
            }
            // Uses like without a wildcard, so this is an exact match on the code, and the found
            // row supplies 分类ID for the update.
            o_CustomerTree ct = (o_CustomerTree)biz_CustomerTree.Query_oByCond(" 分类ID in(select 分类ID from CustomerTree where 分类编号 like '" + SqlText(customerTree.分类编号) + "')");
            if (ct == null)
            {
                msg = "分类不存在！";
                return false;
            }
            customerTree.分类ID = ct.分类ID;
            // Passes the field list "上级ID,分类编号,序号" to Update together with the looked-up 分类ID.
            if (!biz_CustomerTree.Modify(customerTree, "上级ID,分类编号,序号"))
            {
                msg = "保存分类出错！";
                return false;
            }
            return true;
        }

        /// <summary>
        /// True when another row under the same 上级ID already has this 名称. For name A, parent 5 and
        /// ID 7 the condition is 名称 = 'A' and 上級ID=5 and 分类ID &lt;&gt; 7. A new node with ID 0
        /// skips the exclusion, so every sibling counts.
        /// </summary>
        public static bool is名称重复(o_CustomerTree customerTree)
        {
            String where = "";
            if (customerTree.分类ID != 0)
            {
                where = " and 分类ID <> " + customerTree.分类ID;
            }
            where = "名称 = '" + SqlText(customerTree.名称) + "' and 上级ID=" + customerTree.上级ID + where;
            if (biz_CustomerTree.Query_oByCond(where) != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its SQL literal, e.g. O'Neil becomes
        /// O''Neil; null is returned unchanged.
        /// </summary>
        private static String SqlText(String value)
        {
            if (value == null)
                return value;
            return value.Replace("'", "''");
        }

        public biz_CustomerTree()
        {

        }
        public static Boolean Add(o_CustomerTree obj1)
        {
            db_CustomerTree clss = new db_CustomerTree();
            Boolean rt_b = clss.Insert(obj1);
            return rt_b;
        }

        public static Boolean Add(o_CustomerTree obj1, ref int autoID)
        {
            db_CustomerTree clss = new db_CustomerTree();
            Boolean rt_b = clss.Insert(obj1,ref autoID);
            return rt_b;
        }

        public static Boolean Modify(o_CustomerTree obj1)
        {
            db_CustomerTree clss = new db_CustomerTree();
            Boolean rt_b = clss.Update(obj1);
            return rt_b;
        }
        public static Boolean Modify(o_CustomerTree obj1, String fieldList)
        {
            db_CustomerTree clss = new db_CustomerTree();
            Boolean rt_b = clss.Update(obj1,fieldList);
            return rt_b;
        }
        public static Boolean Delete(String str_分类ID)
        {
            db_CustomerTree clss = new db_CustomerTree();
            Boolean rt_b = clss.Delete(str_分类ID);
            return rt_b;
        }

        public static os_CustomerTree QueryAll()
        {
            db_CustomerTree clss = new db_CustomerTree();
            DataSet dsTmp = clss.SelectAll();
            os_CustomerTree objs = new os_CustomerTree();
            if (!objs.Mapping(dsTmp))
            {
                return null;
            }
            return objs;
        }
        
        public static o_CustomerTree Query_oByID(String str_分类ID)
        {
            db_CustomerTree clss = new db_CustomerTree();
            DataSet dsTmp = clss.SelectByID(str_分类ID);
            os_CustomerTree objs = new os_CustomerTree();
            if (!objs.Mapping(dsTmp))
            {
                return null;
            }
            // Returns only the first mapped row; null means Mapping reported failure.
            return objs.objs[0];
        }
        /// <summary>
        /// Like Query_oByID, but for any condition, and only the first matching row is returned.
        /// </summary>
        public static o_CustomerTree Query_oByCond(String cond)
        {
            db_CustomerTree clss = new db_CustomerTree();
            DataSet dsTmp = clss.SelectByCond(cond);
            os_CustomerTree objs = new os_CustomerTree();
            if (!objs.Mapping(dsTmp))
            {
                return null;
            }
            return objs.objs[0];
        }

        /// <summary>
        /// Returns the whole mapped set for the condition instead of just the first row.
        /// </summary>
        public static os_CustomerTree Query_osByCond(String cond)
        {
            db_CustomerTree clss = new db_CustomerTree();
            DataSet dsTmp = clss.SelectByCond(cond);
            os_CustomerTree objs = new os_CustomerTree();
            if (!objs.Mapping(dsTmp))
            {
                return null;
            }
            return objs;
        }
    }
}

/*
 * Static business layer for suppliers. Each method builds a fresh db_Supplier and delegates to it,
 * so the class keeps no state between calls. Query methods turn the returned DataSet into
 * o_Supplier objects through os_Supplier.Mapping and return null when mapping fails. 保存供应商
 * validates input, then uses Query_oByCond to check that the name is unique and to find any
 * existing default. It then inserts or updates through Add or Modify, reporting the result as a
 * message string.
 */
using System;
using System.Windows.Forms;


namespace Parameters
{
    public  class biz_Supplier
    {
        /// <summary>
        /// 更新相关表的默认值
        /// </summary>
        /// <returns></returns>
        public static bool UpdateDefaultValueForTable()
        {
            db_Supplier g_Supplier = new db_Supplier();
            return g_Supplier.UpdateDefaultValueForTable();

        }

        /// <summary>
        /// 获取默认供应商
        /// 2009-08-04
        /// </summary>
        /// <returns>返回默认供应商</returns>
        public static o_Supplier GetDefaultSupplier()
        {
            db_Supplier g_Supplier = new db_Supplier();
            // Takes the first supplier flagged 默认供应商=1, or null when Query_oByCond's mapping
            // fails.
            o_Supplier o_Supplier = (o_Supplier)biz_Supplier.Query_oByCond("默认供应商=1");

            return o_Supplier;
        }

        /// <summary>
        /// 获取供应商分类字符串
        /// </summary>
        /// <returns></returns>
        public static string getSupplierType()
        {
            string str_供应商分类 = "";

            db_Supplier db = new db_Supplier();
            System.Data.DataSet ds_供应商分类 = db.Select_供应商分类();

            // The null check is in the loop condition, so a null DataSet leaves the result empty.
            for (int i = 0; ds_供应商分类 != null && i < ds_供应商分类.Tables[0].Rows.Count; i++)
            {
                // Each row is prefixed with ",'" and no closing quote is added. For rows A and B
                // the result is ",'A,'B".
                str_供应商分类 = str_供应商分类 + ",'" + ds_供应商分类.Tables[0].Rows[i]["供应商分类"].ToString();
            }
            return str_供应商分类;
        }

        /// <summary>
        /// 通过主关键字修改供应商
        /// 2005-11-09
        /// </summary>
        /// <param name="str_供应商ID">主键</param>
        public static bool Update_供应商(string Cond_修改值, string str_供应商ID)
        {
            db_Supplier g_Supplier = new db_Supplier();
            return g_Supplier.Update_供应商(Cond_修改值, str_供应商ID);
        }

        /// <summary>
        /// 新增，修改单笔供应商，并返回供应商ID 成功返回空字符串，否则返回错误信息
        /// 修改时判断名称是否已被其他供应商使用
        /// </summary>
        /// <param name="saveSupplier"></param>
        /// <param name="Int_供应商ID"></param>
        /// <returns></returns>
        public static string 保存供应商(o_Supplier saveSupplier, ref int Int_供应商ID)
        {
            // Checks run in order and the first failure's message is returned. Only a successful
            // insert or update returns the empty string.
            if (saveSupplier == null)
            {
                return "供应商信息为空！";
            }

            if (string.IsNullOrEmpty(saveSupplier.名称))
            {
                return "请输入供应商名称！";
            }

            if (saveSupplier.采购折扣 <= 0)
            {
                return "采购折扣必须大于0！";
            }

            // Doubling single quotes keeps the name inside the SQL literal. For O'Neil with ID 5
            // this gives 名称='O''Neil' and 供应商ID != 5. Excluding the supplier's own ID lets it keep
            // its own name when edited. A new supplier has ID 0, so it is compared against every
            // row.
            String SqlCond = "名称='" + saveSupplier.名称.Replace("'", "''") + "'" + " and 供应商ID != " + saveSupplier.供应商ID;

            o_Supplier availableSupplier = (o_Supplier)biz_Supplier.Query_oByCond(SqlCond);

            if (availableSupplier != null)
            {
                return "该供应商名称已存在！";
            }

            // When this supplier is marked as default and one already exists,
            // UpdateDefaultValueForTable runs first. This happens before the insert or update
            // below.
            if (saveSupplier.默认供应商 == 1)
            {
                o_Supplier defaultSupplier = (o_Supplier)biz_Supplier.Query_oByCond("默认供应商=1");
                if (defaultSupplier != null)
                {
                    biz_Supplier.UpdateDefaultValueForTable();
                }
            }

            // An ID of 0 marks a new supplier. Any other value is treated as an edit.
            if (saveSupplier.供应商ID == 0)
            {
                if (Frame.global_Set.isApp)
                {
                    if (biz_Supplier.Add(saveSupplier))
                    {
                        return "";
                    }
                    else
                    {
                        return "保存供应商失败！";
                    }
                }
                else
                {
                    if (biz_Supplier.Add(saveSupplier, ref Int_供应商ID))
                    {
                        return "";
                    }
                    else
                    {
                        return "保存供应商失败！";
                    }
                }
            }
            else
            {
                // Only the listed columns are written. Fields of saveSupplier outside this list
                // are not saved.
                if (biz_Supplier.Modify(saveSupplier, "名称,拼音码,联系电话,联系电话2,联系人,地址,账号,税号,供应商分类,采购折扣,供应商备注,默认供应商"))
                {
                    return "";
                }
                else
                {
                    return "保存供应商失败！";
                }
            }

        }

        /// <summary>
        /// 新增供应商
        /// </summary>
        public static bool Add(o_Supplier obj1)
        {
            db_Supplier g_Supplier = new db_Supplier();
            return g_Supplier.Insert(obj1);
        }

        /// <summary>
        /// 新增供应商，并返回自增ID
        /// </summary>
        public static bool Add(o_Supplier obj1, ref int autoID)
        {
            db_Supplier g_Supplier = new db_Supplier();
            // autoID receives the ID produced by db_Supplier.Insert for the new row.
            return g_Supplier.Insert(obj1, ref autoID);
        }

        /// <summary>
        /// 修改供应商
        /// </summary>
        public static bool Modify(o_Supplier obj1)
        {
            db_Supplier g_Supplier = new db_Supplier();
            return g_Supplier.Update(obj1);
        }

        /// <summary>
        /// 按字段列表修改供应商
        /// </summary>
        public static bool Modify(o_Supplier obj1, string fieldList)
        {
            db_Supplier g_Supplier = new db_Supplier();
            return g_Supplier.Update(obj1, fieldList);
        }

        /// <summary>
        /// 删除供应商
        /// </summary>
        public static bool Delete(string str_供应商ID)
        {
            db_Supplier g_Supplier = new db_Supplier();
            return g_Supplier.Delete(str_供应商ID);
        }

        /// <summary>
        /// 查询所有供应商
        /// </summary>
        public static os_Supplier QueryAll()
        {
            db_Supplier g_Supplier = new db_Supplier();
            System.Data.DataSet ds = g_Supplier.SelectAll();
            os_Supplier os_Supplier = new os_Supplier();
            // A failed mapping returns null rather than an empty collection, so callers must check
            // for null.
            if (!os_Supplier.Mapping(ds))
            {
                return null;
            }
            return os_Supplier;
        }

        /// <summary>
        /// 通过供应商ID查询供应商
        /// </summary>
        public static o_Supplier Query_oByID(string str_供应商ID)
        {
            db_Supplier g_Supplier = new db_Supplier();
            System.Data.DataSet ds = g_Supplier.SelectByID(str_供应商ID);
            os_Supplier os_Supplier = new os_Supplier();
            if (!os_Supplier.Mapping(ds))
            {
                return null;
            }
            // Only the first mapped supplier is returned.
            return os_Supplier.objs[0];
        }

        /// <summary>
        /// 按条件查询单个供应商
        /// </summary>
        public static o_Supplier Query_oByCond(string cond)
        {
            db_Supplier g_Supplier = new db_Supplier();
            // cond is passed straight to SelectByCond as a condition fragment. Callers such as
            // 保存供应商 must quote and escape values themselves.
            System.Data.DataSet ds = g_Supplier.SelectByCond(cond);
            os_Supplier os_Supplier = new os_Supplier();
            if (!os_Supplier.Mapping(ds))
            {
                return null;
            }
            // Only the first match is returned. 保存供应商 relies on this returning null to mean that
            // no supplier matched.
            return os_Supplier.objs[0];
        }

        /// <summary>
        /// 按条件查询供应商集合
        /// </summary>
        public static os_Supplier Query_osByCond(string cond)
        {
            db_Supplier g_Supplier = new db_Supplier();
            System.Data.DataSet ds = g_Supplier.SelectByCond(cond);
            os_Supplier os_Supplier = new os_Supplier();
            if (!os_Supplier.Mapping(ds))
            {
                return null;
            }
            // Returns the whole mapped collection, unlike Query_oByCond, which returns only its
            // first element.
            return os_Supplier;
        }
    }
}

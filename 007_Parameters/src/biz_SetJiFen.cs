/*
 * Business layer for settings that let points be redeemed for goods. Each static method creates
 * its own db_SetJiFen and makes one insert, update, delete or select call, so no state is shared
 * between calls. Query results come back as a DataSet, which os_SetJiFen.Mapping turns into its
 * objs array; a failed mapping makes the query return null. The two save and delete methods at the
 * end return an empty string on success and a message otherwise, and the save method checks for a
 * duplicate name before choosing between Add and Modify.
 */
using System;
/// <summary>
/// 业务处理积分兑现商品的设置 
/// </summary>
namespace Parameters
{
    public class biz_SetJiFen
    {
        public biz_SetJiFen() { }

        #region 保存 增加积分兑现设置,修改,删除
        /// <summary>
        /// 增加积分兑现设置
        /// </summary>
        /// <param name="obj1"></param>
        /// <returns></returns>
        public static bool Add(o_SetJiFen obj1)
        {
            db_SetJiFen db_ObjTable = new db_SetJiFen();
            return db_ObjTable.Insert(obj1);
        }
        /// <summary>
        /// 修改积分兑现设置
        /// </summary>
        /// <param name="obj1"></param>
        /// <returns></returns>
        public static bool Modify(o_SetJiFen obj1)
        {
            db_SetJiFen db_ObjTable = new db_SetJiFen();
            return db_ObjTable.Update(obj1);
        }
        /// <summary>
        /// 删除积分兑现设置
        /// </summary>
        /// <param name="str_设置ID"></param>
        /// <returns></returns>
        public static bool Delete(string str_设置ID)
        {
            db_SetJiFen db_ObjTable = new db_SetJiFen();
            return db_ObjTable.Delete(str_设置ID);
        }
        #endregion

        #region 查询积分兑现设置信息
        public static os_SetJiFen QueryAll()
        {

            db_SetJiFen db_objTable = new db_SetJiFen();
            System.Data.DataSet ds = (System.Data.DataSet)db_objTable.SelectAll();
            os_SetJiFen objs = new os_SetJiFen();
            // When Mapping reports failure the caller receives null rather than an empty
            // collection, so callers must check for null.
            if (!objs.Mapping(ds)) return null;
            return objs;
        }
        public static o_SetJiFen Query_oByID(string str_设置ID)
        {
            db_SetJiFen db_objTable = new db_SetJiFen();
            System.Data.DataSet ds = (System.Data.DataSet)db_objTable.SelectByID(str_设置ID);
            os_SetJiFen objs = new os_SetJiFen();
            if (!objs.Mapping(ds)) return null;
            // Only the first mapped record is returned, even if more rows match.
            return objs.objs[0];
        }
        /// <summary>
        /// 根据条件查询，返回结果的第一条记录
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public static o_SetJiFen Query_oByCond(string cond)
        {
            db_SetJiFen db_objTable = new db_SetJiFen();
            System.Data.DataSet ds = (System.Data.DataSet)db_objTable.SelectByCond(cond);
            os_SetJiFen objs = new os_SetJiFen();
            if (!objs.Mapping(ds)) return null;
            return objs.objs[0];
        }
        /// <summary>
        /// 根据条件查询结果为多条的记录返回,条件语句格式{"ID=1"}
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public static os_SetJiFen Query_osByCond(string cond)
        {
            os_SetJiFen objs;
            db_SetJiFen db_objTable = new db_SetJiFen();
            System.Data.DataSet ds = (System.Data.DataSet)db_objTable.SelectByCond(cond);
            objs = new os_SetJiFen();
            if (!objs.Mapping(ds)) return null;
            return objs;
        }
        #endregion  
  
        #region 积分管理----设置积分兑现的方式


        /// <summary>
        /// 设置积分兑现商品
        /// </summary>
        /// <returns></returns>
        public static string 保存设置积分商品(o_SetJiFen setJiFen)
        {
            // A negative point cost is rejected but zero is accepted; an empty or missing goods
            // name is rejected.
            if (setJiFen == null || setJiFen.兑现商品 == null || String.IsNullOrEmpty(setJiFen.兑现商品) || setJiFen.消耗积分 < 0)
            {
                return "输入商品名称和积分数不能为空";
            }

            // Single quotes in the name are doubled so the SQL literal stays intact, e.g. ab'c
            // becomes 'ab''c'. The ID is inserted unquoted, and the <> excludes the record itself,
            // so saving record 5 under its own name does not count as a duplicate.
            os_SetJiFen existing = biz_SetJiFen.Query_osByCond(string.Format("兑现商品='{0}' and 设置ID <> {1}", setJiFen.兑现商品.Replace("'", "''"), setJiFen.设置ID));
            // A null result, from a failed mapping, is treated as no duplicate and the save goes
            // ahead.
            if (existing != null && existing.objs != null && existing.objs.Length > 0)
            {
                return "商品已经存在,操作无法进行";
            }
            // A nonzero ID means an existing record is updated; zero means a new record is
            // inserted.
            if (setJiFen.设置ID != 0)
            {
                if (!biz_SetJiFen.Modify(setJiFen))
                {                    
                    return "更改积分商品失败";
                }
                else
                {
                  return "";  
                }
            }
            else
            {
                if (!biz_SetJiFen.Add(setJiFen))
                {                    
                    return "增加积分商品失败";
                }
                else
                {
                    return "";
                }
            }
            
        }

        /// <summary>
        /// 删除积分兑换商品
        /// </summary>
        /// <param name="setID"></param>
        /// <returns></returns>
        public static string 删除积分兑现商品(int setID)
        {
            // Zero is treated as no ID given, so nothing is deleted.
            if (setID == 0)
            {
                return "输入积分活动ID为空";
            }
            // The integer ID is passed as a string because Delete takes a string.
            if (!biz_SetJiFen.Delete(setID.ToString()))
            {
                return "删除积分兑现商品失败";
            }
            
            return "";
        }
        #endregion
    }
}

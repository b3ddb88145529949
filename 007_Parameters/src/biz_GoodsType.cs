/*
 * Static business layer for goods categories. Most methods create a db_GoodsType or db_Goods and
 * run one insert, update, delete or select. For queries, the returned DataSet is loaded into an
 * os_GoodsType through Mapping, and null is returned when mapping fails. QueryAll and Query_oByID
 * read through db_Goods.Query_商品及分类 and pass the result through As_GoodsType, so the columns carry
 * the names Mapping reads. DeleteTypeAndGoods runs two deletes in one transaction on the shared
 * base_db.dbFunction connection, while get优化的列表 and GetAll一级编号 build comma-and-semicolon code
 * lists.
 */
using System;
using System.Data;
using Frame.Database;

namespace Parameters
{
    public class biz_GoodsType
    {
        #region 建构函式
        public biz_GoodsType()
        {
        }
        #endregion

        #region 基本方法：增删改查
        /// <summary>
        /// 新增
        /// </summary>
        public static bool Add(o_GoodsType obj1)
        {
            // A fresh db_GoodsType is created on every call, so no data-access state carries over
            // between calls.
            db_GoodsType db_1 = new db_GoodsType();
            return db_1.Insert(obj1);
        }
        /// <summary>
        /// 新增
        /// </summary>
        public static bool Add(o_GoodsType obj1, ref int autoID)
        {
            db_GoodsType db_1 = new db_GoodsType();
            // autoID is passed by reference to Insert, which can write a value back into the
            // caller's variable.
            return db_1.Insert(obj1, ref autoID);
        }

        /// <summary>
        /// 修改
        /// </summary>
        public static bool Modify(o_GoodsType obj1)
        {
            db_GoodsType db_1 = new db_GoodsType();
            return db_1.Update(obj1);
        }
        /// <summary>
        /// 修改
        /// </summary>
        public static bool Modify(o_GoodsType obj1, string fieldList)
        {
            db_GoodsType db_1 = new db_GoodsType();
            return db_1.Update(obj1, fieldList);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public static bool Delete(string str_分类ID)
        {
            db_GoodsType db_1 = new db_GoodsType();
            return db_1.Delete(str_分类ID);
        }

        /// <summary>
        /// 查询
        /// </summary>
        public static os_GoodsType QueryAll()
        {
            db_GoodsType db_1;
            DataSet ds;
            os_GoodsType os_1;

            //查询: the tree through the plain type query of db_Goods (db_GoodsType names its table by hidden strings)
            ds = As_GoodsType(new db_Goods().Query_商品及分类(""));

            //数据装载
            os_1 = new os_GoodsType();
            // A failed Mapping turns into a null result, so callers must check for null rather
            // than catch an exception.
            if (!os_1.Mapping(ds))
            {
                return null;
            }
            return os_1;
        }

        /// <summary>T_商品分类's ID, Parent_ID, Name under o_GoodsType's names (分类编号 and 序号 are not in it).</summary>
        static DataSet As_GoodsType(DataSet ds)
        {
            // A null DataSet or one with no tables is returned untouched, and the later Mapping
            // decides how to treat it.
            if (ds == null || ds.Tables.Count == 0) return ds;
            DataTable tb = ds.Tables[0];
            tb.Columns["ID"].ColumnName = "分类ID";
            tb.Columns["Parent_ID"].ColumnName = "上级ID";
            tb.Columns["Name"].ColumnName = "名称";
            // The two added columns stay empty, so objects loaded from this table carry no
            // category code or sequence number.
            tb.Columns.Add("分类编号");
            tb.Columns.Add("序号");
            return ds;
        }
        /// <summary>
        /// 查询
        /// </summary>
        public static o_GoodsType Query_oByID(string str_分类ID)
        {
            db_GoodsType db_1;
            DataSet ds;
            os_GoodsType os_1;

            //查询
            int int_分类ID;
            // If the text is not an integer, TryParse leaves 0, and the query then filters on ID =
            // 0.
            int.TryParse(str_分类ID, out int_分类ID);
            ds = As_GoodsType(new db_Goods().Query_商品及分类(" where ID = " + int_分类ID));

            //数据装载
            os_1 = new os_GoodsType();
            if (!os_1.Mapping(ds))
            {
                return null;
            }
            // Only the first mapped object is returned, even when several rows match.
            return os_1.objs[0];
        }
        /// <summary>
        /// 查询
        /// </summary>
        public static o_GoodsType Query_oByCond(string cond)
        {
            db_GoodsType db_1;
            DataSet ds;
            os_GoodsType os_1;

            //查询
            db_1 = new db_GoodsType();
            ds = (DataSet)db_1.SelectByCond(cond);

            //数据装载
            os_1 = new os_GoodsType();
            if (!os_1.Mapping(ds))
            {
                return null;
            }
            return os_1.objs[0];
        }
        /// <summary>
        /// 查询
        /// </summary>
        public static os_GoodsType Query_osByCond(string cond)
        {
            db_GoodsType db_1;
            DataSet ds;
            os_GoodsType os_1;

            //查询
            db_1 = new db_GoodsType();
            ds = (DataSet)db_1.SelectByCond(cond);

            //数据装载
            os_1 = new os_GoodsType();
            if (!os_1.Mapping(ds))
            {
                return null;
            }
            return os_1;
        }

        
        public static bool DeleteTypeAndGoods(string str_分类编号)
        {
            db_GoodsType db_1 = new db_GoodsType();
            Frame.Database.DBConnect dc = Frame.Database.base_db.dbFunction;

            try
            {
                // The transaction must begin before either delete, so that both deletes commit
                // together or roll back together.
                dc.BeginTransaction();

                // Single quotes are doubled so that a code containing ' stays inside the SQL
                // string literal.
                string str编号 = str_分类编号 == null ? null : str_分类编号.Replace("'", "''");

                //删除商品
                db_Goods db_goods = new db_Goods();
                // The goods under the category are deleted first, and then the category rows
                // themselves. Any failure throws, which sends control to the RollBack in the catch
                // block.
                if (!db_goods.DeleteByCond("一级编号 = '" + str编号 + "';"))
                {
                    throw new Exception("删除商品失败!");
                }

                if (!db_1.Delete(" 分类编号 = '" + str编号 + "'"))
                {
                    throw new Exception("删除一级编号失败!");
                }

                dc.Commit();
                return true;
            }
            catch (Exception exp)
            {
                // Every exception, including the two thrown above, rolls back the transaction and
                // is reported only as false.
                dc.RollBack(exp);
                return false;
            }
        }

        /// <summary>
        /// 获取优化的列表
        /// </summary>
        /// <param name="str未优化列表">被选中的类型列表</param>
        /// <param name="str编号或名称">0是编号，1是名称</param>
        public static string get优化的列表(string str未优化列表, string str编号或名称)
        {
            // Semicolons are removed before splitting on commas. For example, "01;,0102;,03;"
            // becomes the entries 01, 0102 and 03.
            string[] strs优化的 = str未优化列表.Replace(";", "").Split(',');

            //反选其子类
            for (int i = 0; i < strs优化的.Length; i++)
            {
                if (strs优化的[i] == "")
                {
                    continue;
                }

                // Only entries at or after i are blanked. A longer code that starts with entry i
                // is treated as its child, so 0102 is cleared under 01. A child listed before its
                // parent is kept, and identical duplicates are both kept.
                for (int j = i; j < strs优化的.Length; j++)
                {
                    if (strs优化的[j] == "")
                    {
                        continue;
                    }
                    else if (strs优化的[i] == strs优化的[j])
                    {
                        continue;
                    }
                    else if (strs优化的[j].StartsWith(strs优化的[i]))
                    {
                        strs优化的[j] = "";
                    }
                }
            }

            //构造优化的列表
            string str_都选了 = "";
            for (int i = 0; i < strs优化的.Length; i++)
            {
                if (strs优化的[i] == "")
                {
                    continue;
                }
                else
                {
                    // With "0", the list above becomes "01;,03;". With "1", it becomes "01;03".
                    // Any other value adds nothing, so the result is "".
                    switch (str编号或名称)
                    {
                        case "0":
                            str_都选了 += "," + strs优化的[i] + ";";
                            break;
                        case "1":
                            str_都选了 += ";" + strs优化的[i];
                            break;
                    }
                }
            }

            if (str_都选了.Length > 1)
            {
                // This drops the leading separator that each appended item starts with.
                str_都选了 = str_都选了.Substring(1);
            }

            return str_都选了;
        }

        /// <summary>
        /// 获取所有可用的一级编号
        /// </summary>
        public static string GetAll一级编号()
        {
            string result = "";

            // The result is in the same "code;,code;" form as mode "0" of get优化的列表, and it is ""
            // when the query maps nothing.
            os_GoodsType goodstypes = (os_GoodsType)Query_osByCond("上级ID<>666666");
            if (goodstypes == null)
            {
                return "";
            }
            for (int i = 0; i < goodstypes.objs.Length; i++)
            {
                result += "," + goodstypes.objs[i].分类编号 + ";";
            }

            if (result.Length > 1)
            {
                result = result.Substring(1);
            }

            return result;
        }

        /// <summary>
        /// 从数据查看中获取出数据
        /// </summary>
        public static os_GoodsType Query_osByDataView(DataView dv)
        {
            os_GoodsType os_1 = new os_GoodsType();
            // Rows come from an existing view, so no database query is run here.
            if (!os_1.Mapping(dv))
            {
                return null;
            }
            return os_1;
        }

        /// <summary>
        /// 是否名称重复
        /// </summary>
        /// <param name="goodsType">商品类型</param>
        public static bool is名称重复(o_GoodsType goodsType)
        {
            string str名称 = goodsType.名称 == null ? null : goodsType.名称.Replace("'", "''");
            // Single quotes in the name are doubled. When 分类ID is non-zero, a clause comparing
            // 分类编号 with that ID is appended.
            string str = "名称='" + str名称 + "' and 上级ID=" + goodsType.上级ID;
            if (goodsType.分类ID != 0)
            {
                str = str + " and 分类编号<>" + goodsType.分类ID;
            }

            // A name counts as a duplicate when any row matches the condition, that is, when
            // Query_oByCond returns a non-null object.
            if (Query_oByCond(str) != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}

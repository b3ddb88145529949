using System;
using System.Collections.Generic;
using Frame;
using Frame.Database;

namespace Parameters.ShangPin
{
    /// <summary>
    /// 商品资料: saving imported goods and the order of goods types. Each returns "" on success, else the reason.
    /// </summary>
    public static class 资料
    {
        /// <summary>
        /// Adds the imported goods. A goods row whose 防重复字段 (comma-separated o_Goods property names)
        /// all match a stored goods row is skipped. str_Msg tells how many were added and skipped.
        /// </summary>
        public static string Load_商品信息(List<o_Goods> ls_商品, string str_防重复字段, out string str_Msg, ref Frm_进度条 frm_进度条, bool is开启事务)
        {
            str_Msg = "";
            int int_导入 = 0, int_跳过 = 0;
            if (is开启事务) base_db.dbFunction.BeginTransaction();
            try
            {
                for (int i = 0; i < ls_商品.Count; i++)
                {
                    if (frm_进度条 != null) frm_进度条.AddValue(ls_商品.Count, i + 1);
                    o_Goods oGoods = ls_商品[i];
                    string cond = "";
                    foreach (string str_字段 in (str_防重复字段 ?? "").Split(','))
                    {
                        string 字段 = str_字段.Trim();
                        if (字段 == "" || typeof(o_Goods).GetProperty(字段) == null) continue;
                        object value = CommonX.ReturnPropertyResult(oGoods, 字段);
                        cond += (cond == "" ? " where " : " and ") + 字段 + "='" + Convert.ToString(value).Replace("'", "''") + "'";
                    }
                    if (cond != "" && biz_Goods.Query_oByCond(cond) != null)
                    {
                        int_跳过++;
                        continue;
                    }
                    int id = 0;
                    if (!biz_Goods.Add(oGoods, ref id))
                        throw new Exception("导入商品失败：" + oGoods.品名);
                    oGoods.商品ID = id;
                    int_导入++;
                }
                if (is开启事务) base_db.dbFunction.Commit();
            }
            catch (Exception ex)
            {
                if (is开启事务) base_db.dbFunction.RollBack(ex);
                return ex.Message;
            }
            str_Msg = "成功导入" + int_导入 + "条商品" + (int_跳过 > 0 ? "，" + int_跳过 + "条已存在未导入" : "");
            return "";
        }

        /// <summary>
        /// Saves the 序号 of two goods types whose order the caller has swapped; both or neither.
        /// </summary>
        public static string ChangeTypeCode(o_GoodsType oType1, o_GoodsType oType2)
        {
            base_db.dbFunction.BeginTransaction();
            try
            {
                if (!biz_GoodsType.Modify(oType1, "序号") || !biz_GoodsType.Modify(oType2, "序号"))
                    throw new Exception("保存商品分类顺序失败！");
                base_db.dbFunction.Commit();
                return "";
            }
            catch (Exception ex)
            {
                base_db.dbFunction.RollBack(ex);
                return ex.Message;
            }
        }
    }
}

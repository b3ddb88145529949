/*
 * Static helpers for a SQL-backed document system: they build the next date-based serial number
 * for a document type, and report the first document type that still has a draft. They also supply
 * the map from clear-data labels to comma-separated table names, check an object's non-public
 * decimal fields against an upper limit, fill a product placeholder in a message, and build a
 * purchase-receipt SQL filter. Queries go through base_db.dbFunction and the db_Piao_* classes,
 * and none of the methods keeps state between calls.
 */
using System;
using System.Collections.Generic;
using Frame;
using Frame.Database;
using System.Windows.Forms;
using System.Reflection; 

namespace Parameters
{
    public class Biz_Common
    {
        /// <summary>
        /// Returns "yyyyMMdd-NNN" for 出库单 and "yyyyMMdd-NNNNNN" for other types. The query sorts
        /// the text from character 10 on (the serial part after the nine-character "yyyyMMdd-"), so
        /// it finds the highest serial on top. If the top value is "041", the result is the date
        /// followed by "-042".
        /// </summary>
        public static string SelectMaxNum(string type, DateTime PiaoDate)
        {
            string where;
            // Brackets quote the generated names, and any ']' inside is doubled so it cannot end
            // the quoted name early.
            string column = "[" + (type + "ID").Replace("]", "]]") + "]";
            string table = "[" + (type + "").Replace("]", "]]") + "]";

            switch (type)
            {
                case "出库单":
                    where = " where 出库单ID like '%" + PiaoDate.ToString("yyyyMMdd") + "-%' ";
                    break;

                case "调拨单":
                    where = " where 调拨单ID like '%" + PiaoDate.ToString("yyyyMMdd") + "-%' ";
                    break;

                // Other types get no date filter, so their serial continues from the highest one
                // across all dates.
                default:
                    where = "";
                    break;
            }

            where += " order by substring(" + column + ",10,6) desc";

            string count = base_db.dbFunction.GetStringValue(" select substring(" + column + ",10,6)  from " + table + " " + where, false);

            // An empty string means no matching row, so numbering starts again at 1. int.Parse
            // throws if the top value is not all digits.
            if (count.Length > 0)
            {
                //日期最大流水号+1
                string MaxNum = (int.Parse(count) + 1).ToString();
                // PadLeft never truncates, so a 出库单 serial past 999 comes out longer than three
                // digits.
                return type == "出库单" ? PiaoDate.ToString("yyyyMMdd") + "-" + MaxNum.PadLeft(3, '0') : PiaoDate.ToString("yyyyMMdd") + "-" + MaxNum.PadLeft(6, '0');
            }
            else
            {
                //流水号从1开始
                return type == "出库单" ? PiaoDate.ToString("yyyyMMdd") + "-001" : PiaoDate.ToString("yyyyMMdd") + "-000001";
            }
        }

        /// <summary>
        /// Checks inbound, then outbound, then transfer documents for a draft, where a missing
        /// remark/root/是否草稿 node counts as '否'. Returns the name of the first type that has one, or
        /// "" if none do.
        /// </summary>
        public static string Select_PiaoInOutTo_有草稿()
        {
            string result = "";
            if (new db_Piao_In().select_count("isNull(remark.value('(/root/是否草稿)[1]', 'nvarchar(50)'),'否') ='是'") > 0)
            {
                result += "采购入库单";
            }
            else if (new db_Piao_Out().select_count("isNull(remark.value('(/root/是否草稿)[1]', 'nvarchar(50)'),'否') ='是'") > 0)
            {
                result += "出库单";
            }
            else if (new db_Piao_To().select_count("isNull(remark.value('(/root/是否草稿)[1]', 'nvarchar(50)'),'否') ='是'") > 0)
            {
                result += "调拨单";
            }
            return result;
        }

        /// <summary>
        /// Builds a new map on each call; a value of "" means the label clears no table.
        /// Dictionary.Add throws if a key is added twice.
        /// </summary>
        public static Dictionary<string, string> Get_数据清空对照表()
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            d.Add("收款单", "收款单,收款对账");
            d.Add("采购入库单", "采购入库单,入库明细,入库款请求,采购付款,采购应付");
            d.Add("出库单", "出库单,出库明细,出库款请求,其他出库单,附属出库单,其他入库单,附属入库单");
            d.Add("销售订单", "销售订单,订单明细");
            d.Add("采购订单", "采购订单,采购订单明细");
            d.Add("退货单", "退货单,退货明细,u_退货入库,入库明细");
            d.Add("退款单", "退款单,退款对账");
            d.Add("调拨单", "调拨单,调拨明细");
            d.Add("费用支出", "");
            d.Add("费用收入", "");
            d.Add("费用折扣", "");
            d.Add("库存盘点表", "");
            d.Add("采购询价", "采购询价,采购询价明细");
            d.Add("入库累计", "");
            d.Add("出库累计", "");
            d.Add("销售出库", "");
            d.Add("采购入库", "");
            d.Add("库存报警", "");
            d.Add("盘点差异表", "");
            d.Add("库存表", "o_Stock");
            d.Add("采购付款", "");
            d.Add("采购应付", "");
            d.Add("应收付款", "");
            d.Add("销售付款", "");
            d.Add("销售应收", "");
            d.Add("收款对账", "");
            d.Add("付款对账", "");
            d.Add("发票往来", "");
            d.Add("付款对账单", "付款对账单,付款对账预付明细,付款对账应付明细,付款对账返利明细");
            d.Add("付款对账固定条件", "");
            d.Add("出库款请求", "");
            d.Add("入库款请求", "");
            d.Add("客户", "客户");
            d.Add("供应商", "供应商");
            d.Add("业务员", "业务员");
            d.Add("地点", "地点");
            d.Add("货架", "货架");
            d.Add("商品", "商品档案");
            d.Add("客户往来单位", "客户往来单位");
            d.Add("供应商往来单位", "供应商往来单位");
            d.Add("计量单位", "");
            d.Add("往来单位", "往来账户");
            d.Add("往来账户", "往来账户应收账款,往来账户应付账款,往来账户可用返利账户,往来账户退款单对账明细,往来账户付款单对账明细,往来账户付款单对账明细_退款对应,往来账户可用预存账款账户,往来账户账流明细,往来账户预付账款账户,往来账户返利账户");
            d.Add("期初入库", "单据表");
            d.Add("期初出库", "单据表");
            d.Add("其他入库", "单据表,其他入库单,期初内部往来");
            d.Add("其他出库", "单据表,其他出库单,期初内部往来");
            d.Add("附属出库", "单据表,其他往来单,单位,往来账户,往来账户应收账款,往来账户可用预存账款账户,往来账户返利账户,往来账户账流明细,付款对账应付明细,款项同账户冲对账");
            d.Add("附属入库", "单据表,其他往来单,单位,往来账户,往来账户应付账款,往来账户可用预存账款账户,往来账户返利账户,往来账户账流明细,款项同账户冲对账");
            d.Add("时点库存表", "时点库存,成本转移");
            // the labels (check-box Tags) of 005's FrmD_ClearDB, to this schema's tables
            d.Add("顾客类型(NEW)", "顾客类型");
            d.Add("经营分类", "T_Finance_JingYing");
            d.Add("员工", "Employee");
            d.Add("商品分类", "T_商品分类");
            d.Add("仓库", "tb_Lib");
            d.Add("商品历史价", "HistoryPrice");
            d.Add("积分兑现记录", "jifen_duixian");
            d.Add("积分设置", "SetJiFen");
            d.Add("费用记录", "费用记录");
            d.Add("忙状态", "BusyState");
            d.Add("调价记录", "PriceChange");
            d.Add("调库明细", "tb_Piao_To");
            d.Add("顾客票", "Piao_Out");
            d.Add("顾客帐", "nd_Zhang_Out");
            return d;
        }

        /// <summary>
        /// Uses the local machine clock, not the database server.
        /// </summary>
        public static DateTime CurrentDate()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Reflects over the runtime type's non-public instance fields and checks only those that
        /// hold decimals. A value over ten nines is reported with the field name minus its first
        /// character. Inside a transaction it throws instead of showing a dialog, and in both cases
        /// returns false. With is_检测数值过大的错误 off, the first oversized value returns true and later
        /// fields go unchecked. Negative values are never checked.
        /// </summary>
        public static bool Check_Decimal类型值正确性(object obj)
        {
            Type t = obj.GetType();

            FieldInfo[] fis = t.GetFields(BindingFlags.NonPublic | BindingFlags.Instance);

            for (int i = 0; i < fis.Length; i++)
            {
                string n = fis[i].Name;
                object ov = fis[i].GetValue(obj);

                // A null in a reference-typed field converts to null and is skipped on the next
                // check.
                object o = Convert.ChangeType(ov, fis[i].FieldType);

                if (o == null)
                {
                    continue;
                }

                if (o.GetType() != typeof(decimal))
                {
                    continue;
                }

                decimal dec = (decimal)o;

                if (dec > 9999999999)//9999999999.0000
                {
                    if (global_Set.is_检测数值过大的错误)
                    {
                        if (base_db.dbFunction._isDoing_事务)
                        {
                            throw new NoSendMessageException((fis[i].Name as string).Substring(1) + " 值过大(0000.000)！");
                        }
                        else
                        {
                            MessageBox.Show((fis[i].Name as string).Substring(1) + " 值过大(0000.000)！");
                        }
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Replaces the "(不要修改该项)" placeholder with the product's name and spec, or with the bare
        /// ID if the lookup returns null.
        /// </summary>
        public static string get_商品信息提示(string msg, int int_商品ID)
        {
            o_Goods og = biz_Goods.Query_oByID(int_商品ID.ToString());
            if (og != null)
            {
                return msg.Replace("(不要修改该项)", "商品信息：" + og.品名 + "_" + og.规格);
            }
            else
            {
                return msg.Replace("(不要修改该项)", "商品信息：" + int_商品ID.ToString());
            }
        }

        public static string get_采购入库过滤条件()
        {
            string result;
            object[] obj = new object[5];

            obj[0] = " and 往来单位id in (select 往来单位id from 往来单位 bb where isnull(bb.停用标记,0) = ";
            // The integer 0 is turned into the text "0" by string.Concat.
            obj[1] = 0;
            obj[2] = " and (bb.生效日期 <= @CURRENT_DATE or bb.生效日期 is null) and (bb.失效日期 >= @CURRENT_DATE or bb.失效日期 is null))";
            obj[3] = " and 入库数量 > 0";
            obj[4] = " and 出入标记 <= 0";
            result = string.Concat(obj);
            return result;
        }
    }
}

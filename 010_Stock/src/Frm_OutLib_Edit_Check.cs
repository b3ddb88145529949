/*
 * Validates the outbound-stock edit form before saving. Two methods walk the filled rows of
 * dgv_Main and collect one message per problem into a one-column DataTable. A third checks the
 * ticket header and returns a message string. Rows missing quantity, floor price or discount rate
 * are skipped. The per-row price rules are delegated to check_error_退货_销售必须是负数 and
 * check_error_低于进价扣率必须为0, and which rules run depends on _strOutLibType. In every method an empty
 * result means no problem was found.
 */
using System;
using System.Linq;
using Frame;
using DevComponents.DotNetBar;
using RightManage;
using Parameters;
using Common;
using System.Windows.Forms;
using System.Data;

namespace Stock
{
    partial class Frm_OutLib_Edit
    {
        /// <summary>
        /// 返回有价格问题的 行
        /// </summary>
        private DataTable check_低价销售_退货必须负数量()
        {
            // Single column 错误信息 with one row per problem, so a table with zero rows means the
            // grid passed.
            DataTable check_table = new DataTable();
            string check_error = "";
            check_table.Columns.Add("错误信息");

            //逐行检查
            Decimal 底线价格, 进价, 单价, 扣率, 数量;
            Boolean 隐藏行, 出现低于进价;
            string 货品编码;
            string 规格;
            DataRow check_row;
            foreach (DataGridViewRow dgvrow in this.dgv_Main.Rows)
            {
                if (dgvrow.IsNewRow)
                    continue;
                if (dgvrow == null)
                    continue;
                // Rows lacking quantity, floor price or discount rate count as unfinished and get
                // no message at all, including from the sign checks below.
                if (dgvrow.Cells[C_Editclumn.Num].Value == null)
                    continue;
                if (dgvrow.Cells[C_Editclumn.MTIG_DiXianJiaGe].Value == null)
                    continue;
                if (dgvrow.Cells[C_Editclumn.MTIG_KouLv].Value == null)
                    continue;

                底线价格 = Public_Function.Value_转_Decimal(dgvrow.Cells[C_Editclumn.MTIG_DiXianJiaGe].Value);
                扣率 = Public_Function.Value_转_Decimal(dgvrow.Cells[C_Editclumn.MTIG_KouLv].Value);
                数量 = Public_Function.Value_转_Decimal(dgvrow.Cells[C_Editclumn.Num].Value);
                单价 = Public_Function.Value_转_Decimal(dgvrow.Cells[C_Editclumn.MTIG_DanJia].Value);
                进价 = Public_Function.Value_转_Decimal(dgvrow.Cells[C_Editclumn.MTIG_JingJia].Value);
                // Value_转_Boolean yields a number here, and only 1 sets the flag.
                出现低于进价 = (Public_Function.Value_转_Boolean(dgvrow.Cells[C_Editclumn.MTIG_是否出现低于进价].Value) == 1);
                隐藏行 = (Public_Function.Value_转_Boolean(dgvrow.Cells[C_Editclumn.MTIG_隐藏行].Value) == 1);

                货品编码 = (dgvrow.Cells[C_Editclumn.Id].Value == null ? "" : dgvrow.Cells[C_Editclumn.Id].Value.ToString());
                规格 = (dgvrow.Cells[C_Editclumn.Spec].Value == null ? "" : dgvrow.Cells[C_Editclumn.Spec].Value.ToString());
                // This label is used in messages: code A01 with spec 500g gives A01(500g), and a
                // blank spec gives just A01.
                货品编码 = 货品编码 + (规格.Trim() != "" ? "(" + 规格 + ")" : "");

                // For a sale, a negative quantity is an error, and the price rules also run with
                // the user's two rights: selling below the ordinary floor price and selling below
                // the purchase price.
                if (_strOutLibType == StockCommonFun.notallot_sodsale)
                {
                    if (数量 < 0)
                    {
                        check_row = check_table.NewRow();
                        check_row[0] = 货品编码 + " 销售数量不能为负数";
                        check_table.Rows.Add(check_row);
                    }

                    check_error = check_error_退货_销售必须是负数(扣率, 底线价格, 单价, 进价, 出现低于进价, 货品编码, 隐藏行, _IsHave_低于普通限价销售权, _IsHave_低于进价销售权);

                    // An empty string from the helper means the row passed.
                    if (check_error != "")
                    {
                        check_row = check_table.NewRow();
                        check_row[0] = check_error;
                        check_table.Rows.Add(check_row);
                    }
                }

                // For a return the sign is reversed, so any positive quantity is an error and zero
                // passes. Price rules are not applied to returns.
                if (_strOutLibType == StockCommonFun.notallot_sodreturn && 数量 > 0)
                {
                    check_row = check_table.NewRow();
                    check_row[0] = 货品编码 + " 退货数量必须为负数";
                    check_table.Rows.Add(check_row);
                }
            }

            return check_table;
        }


        /// <summary>
        /// 返回有价格问题的 行
        /// </summary>
        private DataTable check_有低价销售权_检查是否低于进价()
        {
            // Uses the same row walk and skip rules as the method above, but the helper gets
            // neither of the permission flags.
            string check_error = "";
            DataTable check_table = new DataTable();
            check_table.Columns.Add("错误信息");

            //逐行检查
            Decimal 限价, 进价, 单价, 扣率;
            Boolean 隐藏行, 出现低于进价;
            string 货品编码;
            string 规格;
            DataRow check_row;

            foreach (DataGridViewRow dgvrow in this.dgv_Main.Rows)
            {
                if (dgvrow.IsNewRow)
                    continue;
                if (dgvrow == null)
                    continue;
                if (dgvrow.Cells[C_Editclumn.Num].Value == null)
                    continue;
                if (dgvrow.Cells[C_Editclumn.MTIG_DiXianJiaGe].Value == null)
                    continue;
                if (dgvrow.Cells[C_Editclumn.MTIG_KouLv].Value == null)
                    continue;

                限价 = Public_Function.Value_转_Decimal(dgvrow.Cells[C_Editclumn.MTIG_DiXianJiaGe].Value);
                扣率 = Public_Function.Value_转_Decimal(dgvrow.Cells[C_Editclumn.MTIG_KouLv].Value);
                单价 = Public_Function.Value_转_Decimal(dgvrow.Cells[C_Editclumn.MTIG_DanJia].Value);
                进价 = Public_Function.Value_转_Decimal(dgvrow.Cells[C_Editclumn.MTIG_JingJia].Value);
                出现低于进价 = (Public_Function.Value_转_Boolean(dgvrow.Cells[C_Editclumn.MTIG_是否出现低于进价].Value) == 1);
                隐藏行 = (Public_Function.Value_转_Boolean(dgvrow.Cells[C_Editclumn.MTIG_隐藏行].Value) == 1);

                货品编码 = (dgvrow.Cells[C_Editclumn.Id].Value == null ? "" : dgvrow.Cells[C_Editclumn.Id].Value.ToString());
                规格 = (dgvrow.Cells[C_Editclumn.Spec].Value == null ? "" : dgvrow.Cells[C_Editclumn.Spec].Value.ToString());
                货品编码 = 货品编码 + (规格.Trim() != "" ? "(" + 规格 + ")" : "");

                // Non-sale tickets add nothing, so for returns the table comes back empty.
                if (_strOutLibType != StockCommonFun.notallot_sodsale)
                    continue;

                check_error = check_error_低于进价扣率必须为0(扣率, 限价, 单价, 进价, 出现低于进价, 货品编码, 隐藏行);

                if (check_error != "")
                {
                    check_row = check_table.NewRow();
                    check_row[0] = check_error;
                    check_table.Rows.Add(check_row);
                }
            }

            return check_table;
        }




        /// <summary>
        /// 检查票，返回 中文错误信息
        /// </summary>
        private string check_PiaoInfo()
        {            
            // Messages are appended in order into one string, so a missing salesman and a bad
            // customer ID both show together.
            string check_error = "";

            if (txt_业务员.Text == "")
            {
                check_error = check_error + "业务员为空" + "; ";
            }
            // A customer ID below 1 is taken to mean no valid account is loaded.
            if (_oCustomer.顾客ID < 1)
            {
                check_error = check_error + " 此账号不存在 ";
            }
            return check_error;
        }


    }
}

/*
 * Runs goods selection, grid keyboard handling and the audit flow of a stock transfer ticket form.
 * The goods button, or Enter in the 商家编码 cell, opens a selection dialog, adds the chosen goods as
 * a row and refreshes the totals. The audit button picks a mode from _WindowState, stock
 * sufficiency, transfer quantity and ticket status, then hands it to CheckPiaoTo. CheckPiaoTo
 * validates and saves for 审核, asks for confirmation, calls AuditingPiaoTo, then reloads _oPiaoTo
 * and locks the form. All steps share dgv_Main, _oPiaoTo and _WindowState.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Common;
using Frame;
using Parameters;

namespace Stock
{
    public partial class Frm_ToLib_Edit : FrmBaseSizeFrame
    {
        //==============================================================================

        private void btn_选择商品_Click(object sender, EventArgs e)
        {
            // Stays empty when there is no current row or its 商家编码 value is null, so the dialog
            // opens with no starting code.
            string str编号条码 = "";

            if (dgv_Main.CurrentRow != null && dgv_Main.CurrentRow.Cells["商家编码"].Value != null)
            {
                str编号条码 = dgv_Main.CurrentRow.Cells["商家编码"].Value.ToString();
            }

            SelectGoods(str编号条码);

        }


        private void SelectGoods(string strCode)
        {
            // Later steps write into the current row, so without one no dialog is shown.
            if (dgv_Main.CurrentRow == null) return;

            FrmD_SelectGoodsX fClass = new FrmD_SelectGoodsX();
            fClass._IniCode = strCode;
            fClass.set_批量添加(ref dgv_Main, "调库");
            fClass._int_仓库ID = _oLibFrom.仓库ID;
            if (fClass.ShowDialog() == DialogResult.OK)
            {
                o_Goods oGoods = fClass._oGoods;
                o_NowLib oNowLib = fClass._oNowLib;
                // A result of 1 rejects goods that are not counted in stock before any row is
                // added.
                if (enum_库存调整汇总_编号条码_Check(oGoods) == 1)
                {
                    MessageBox.Show("该商品不计库存，不能调库！");
                    return;
                }

                Add_一行商品(oGoods, oNowLib);
                // The focus target is checked for visibility, since DataGridView throws when
                // CurrentCell is set to a hidden cell.
                if (dgv_Main.CurrentRow.Cells["数量"].Visible)
                {
                    dgv_Main.CurrentCell = dgv_Main.CurrentRow.Cells["数量"];
                }
            }
            else
            {
                if (dgv_Main.CurrentRow.Cells["商家编码"].Visible)
                {
                    dgv_Main.CurrentCell = dgv_Main.CurrentRow.Cells["商家编码"];
                }
            }

            // Runs after both OK and cancel, so editing resumes with the cell text selected and
            // the totals are recomputed either way.
            dgv_Main.BeginEdit(true);
            set_刷新合计();
        }

        private void btn_审核_Click(object sender, EventArgs e)
        {
            string s调库方式 = "";

            // CheckPiaoTo sets "Normal" after a successful run, so further clicks do nothing while
            // the state stays "Normal".
            if (_WindowState == "Normal")
            {
                return;
            }

            // Short stock or a total of zero or less takes the 调整 mode, which in CheckPiaoTo skips
            // saving and all checks.
            if (!Check_库存充足() || Get_调库数量() <= 0)
            {
                s调库方式 = "调整";
                CheckPiaoTo(s调库方式);
                return;
            }

            if (_oPiaoTo == null)
            {
                CheckPiaoTo("审核");
                return;
            }

            // A null ticket or 未审核 leads to 审核, 审核 leads to 重开, and any other status does nothing.
            if (_oPiaoTo.票状态 == "未审核")
            {
                CheckPiaoTo("审核");
                return;
            }

            if (_oPiaoTo.票状态 == "审核")
            {
                CheckPiaoTo("重开");
            }
        }

        private string Check_数量是否超出库存()
        {
            string oMsg = "";
            foreach (DataGridViewRow oRow in dgv_Main.Rows)
            {
                if (oRow.IsNewRow) continue;

                // Each non-new row adds one hint, separated by "\r\r", and a non-empty result also
                // ends with "\r\r".
                if (oMsg != "") oMsg += "\r\r";

                oMsg += Get_行提示(oRow.Cells["商家编码"].Value.ToString(),
                                   oRow.Cells["品名"].Value.ToString(),
                                   oRow.Cells["规格"].Value.ToString(),
                                   oRow.Cells["数量"].Value.ToString(),
                                   MyCstr(oRow.Cells["商品备注"].Value.ToString()),
                                   MyCstr(oRow.Cells["数量"].Value.ToString()));
            }

            if (oMsg != "") oMsg += "\r\r";
            return oMsg;
        }

        public static bool Check_调库数量超出库存(string str_票ID)
        {
            DataSet ds;
            FrmD_整单提示 F;

            ds = new db_Piao_To().Select负库存商品(str_票ID);
            // A null dataset means no goods go negative and auditing may continue. Otherwise the
            // rows are listed without a question and false stops the audit.
            if (ds == null) return true;

            F = new FrmD_整单提示();
            F._dt = ds.Tables[0];
            F._str_提示 = "以下商品调出数量超出库存：";
            F._is_询问 = false;

            F.ShowDialog();
            return false;
        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            if (keyData == Keys.Left)
            {
                if (dgv_Main.Focused || dgv_Main.IsCurrentCellInEditMode)
                {
                    // Left and Right move one cell back or forward while the grid is focused or
                    // editing, and returning true consumes the key.
                    dgv_Main.A_MoveCell(-1, false);
                    return true;
                }
            }


            if (keyData == Keys.Right)
            {
                if (dgv_Main.Focused || dgv_Main.IsCurrentCellInEditMode)
                {
                    dgv_Main.A_MoveCell(1, false);
                    return true;
                }
            }

            // Escape is swallowed only while the grid control itself has focus.
            if (dgv_Main.Focused && keyData == Keys.Escape)
            {
                return true;
            }

            if (keyData == Keys.Return)
            {
                if (dgv_Main.CurrentCell != null && (dgv_Main.Focused || dgv_Main.IsCurrentCellInEditMode))
                {
                    // Enter in 商家编码 switches selection to by-code and searches with the trimmed
                    // cell text. In any other column it moves to the next cell.
                    if (dgv_Main.CurrentCell.OwningColumn.Name == "商家编码")
                    {
                        Frame.global_Set.type_商品选择模式 = Common.Type_商品选择方式.按编码.ToString();
                        SelectGoods(dgv_Main.CurrentCell.Value.ToString().Trim());
                        return true;
                    }

                    dgv_Main.A_MoveCell(1, true);
                    return true;
                }
                return false;
            }
            return false;
        }



        //================================================================================================

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CheckPiaoTo(string s调库方式)
        {
            string Mes;

            // Only 审核 checks the closing date, account info, save result, negative stock and
            // ticket/ledger consistency. Any failure returns before the confirmation.
            if (s调库方式 == "审核")
            {
                if (!Check_结账日期(dtp_日期.Value)) return;

                if (check_ZhangInfo() != "")
                {
                    MessageBox.Show("账套信息有误!");
                    dgv_Main.Focus();
                    return;
                }

                Mes = SaveNowPiao();
                if (Mes != "")
                {
                    MessageBox.Show(Mes);
                    return;
                }

                // The ID is read after SaveNowPiao, whose empty return means the save succeeded.
                int int票ID = _oPiaoTo.调库票ID;
                if (!Check_调库数量超出库存(int票ID.ToString())) return;

                string strCheck = new db_Piao_To().Check_票帐数据一致性(_oPiaoTo.调库票ID);
                if (strCheck != "")
                {
                    MessageBox.Show(strCheck);
                    dgv_Main.Focus();
                    return;
                }
            }

            // The total of the 数量 column is shown with no decimals, so 12.6 appears as 13.
            string strMsgBox = "请确认数据信息\n" + s调库方式 + "数量总计: " +
                               Frame.CommFun.GetSumFrom_Dgv(dgv_Main, "数量").ToString("0");

            if (MessageBox.Show(strMsgBox, "提醒", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }

            // 审核 is sent as 调出调入, while other modes pass through unchanged. A non-empty return is
            // an error message.
            string strErr = Parameters.KuCun.调库管理.AuditingPiaoTo(_oPiaoTo.调库票ID.ToString(), s调库方式 == "审核" ? "调出调入" : s调库方式);
            if (strErr != "")
            {
                MessageBox.Show(strErr, "警告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Under average price or FIFO costing, a new audit rebuilds the grid from the ticket's
            // ledger rows and recomputes the totals.
            if (s调库方式 == "审核" &&
                Frame.global_Set.str_成本核算 == Frame.Type_成本核算.平均价格或先进先出法.ToString())
            {
                dgv_Main.Rows.Clear();
                Read_Zhang_To_Dgv(_oPiaoTo.调库票ID);
                set_刷新合计();
            }

            // The ticket is re-queried by ID so its new status drives the next audit click, and
            // the form becomes read-only.
            _WindowState = "Normal";
            _oPiaoTo = biz_Piao_To.Query_oByID(_oPiaoTo.调库票ID.ToString());
            setPiaoReadOnly();

        }
    }
}

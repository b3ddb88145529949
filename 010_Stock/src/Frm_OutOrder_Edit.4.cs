/*
 * Handles the approve, print, delete and keyboard actions of a sales order edit form. Approval
 * runs a chain of guards and checks (test flag, draft status, window mode, detail rows, date,
 * customer, account info, price limits), saves the order, reloads it by its ID and checks stock
 * before it sets the status to approved and locks the controls. Printing saves a draft first and
 * reloads the stored record. Deleting removes a saved draft through the sales-order delete call
 * and closes the form. ProcessCmdKey turns arrow and Enter keys into grid cell moves and goods
 * lookup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Frame;
using RightManage;
using Common;
using DevComponents.DotNetBar;
using System.Linq;

namespace Stock
{
    public partial class Frm_OutOrder_Edit : FrmBaseSizeFrame
    {
        #region 审核（核）
        // 审核（核）
        private void btn_审核_Click(object sender, EventArgs e)
        {
            string s_Msg = default(string), s_Msg0 = default(string);
            Parameters.o_Piao_Out_Order o_T = null;
            DataSet ds = null;
            FrmD_整单提示 f_DelInfo = null;

            // When the test flag is false, the approve click returns without any message.
            if (!testSomething._testHenHao)
            {
                return;
            }

            if (_oPiaoOutOrder.状态 != "草稿")
            {
                return;
            }

            if (_WindowState == "只读")
            {
                return;
            }

            // A grid with one row or none counts as having no details entered.
            if (dgv_Main.RowCount <= 1)
            {
                MessageBox.Show("请录入明细 !");
                dgv_Main.Focus();
                return;
            }

            if (dtp_日期.ValueObject == null)
            {
                return;
            }

            // check_PiaoInfo returns an empty string when all is well. Otherwise its text is
            // searched for keywords to move focus. For example, the customer message contains
            // "顾客", so focus goes to the customer box.
            s_Msg = check_PiaoInfo();
            if (s_Msg != "")
            {
                MessageBox.Show(s_Msg + "请修改!");

                if (s_Msg.Contains("交货日期"))
                {
                    dtp_交货日期.Enabled = true;
                    dtp_交货日期.Select();
                }

                if (s_Msg.Contains("顾客"))
                {
                    txt_顾客IME.Focus();
                }
                return;
            }

            // Empty rows are removed before the account check and save, so they are neither
            // validated nor stored.
            DeleteNullRows();

            s_Msg0 = check_ZhangInfo();
            if (s_Msg0 != "正常")
            {
                MessageBox.Show("账务信息有误 !");
                dgv_Main.Focus();
                return;
            }

            // Low-price warnings are advisory. The default button is No, and only Yes lets
            // approval continue.
            s_Msg = check_有低价销售权();
            if (s_Msg != "")
            {
                if (MessageBox.Show(s_Msg, "提示！", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return;
                }
            }

            // The order is saved before it is approved. Any non-empty string is an error that
            // stops approval.
            s_Msg = SavePiaoZhangData();
            if (s_Msg != "")
            {
                MessageBox.Show(s_Msg);
                dgv_Main.Focus();
                return;
            }

            // The order is reloaded by its ID so the form holds the stored record. Its delivery
            // date is cut to the date part.
            o_T = Parameters.biz_Piao_Out_Order.Query_oByCond("rows_id=" + _oPiaoOutOrder.订单票ID.ToString());
            if (o_T != null)
            {
                o_T.交货日期 = o_T.交货日期.Date;
            }

            if (o_T == null)
            {
                MessageBox.Show("销售单没有保存!", "提示！", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Once saved, a new order is treated as an edit of an existing one.
            if (_WindowState == "新增")
            {
                _WindowState = "修改";
            }

            _oPiaoOutOrder = o_T;

            // If the stock check returns rows, a dialog lists them and approval stops. The order
            // then stays saved as a draft.
            ds = Check出库单库存(_oPiaoOutOrder.订单票ID);
            if (ds != null && ds.Tables.Count != 0 && ds.Tables[0].Rows.Count != 0)
            {
                f_DelInfo = new FrmD_整单提示();
                f_DelInfo._str_提示 = "销售单提交成功 !";
                f_DelInfo._dt = ds.Tables[0];
                f_DelInfo._is_询问 = false;

                f_DelInfo.ShowDialog();
                return;
            }

            if (MessageBox.Show("确定审核吗？", "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }

            // The status changes in memory first, and then only the status column is written. On
            // failure it reverts to draft so memory matches the database.
            _oPiaoOutOrder.状态 = "已审核";
            if (!new Parameters.db_Piao_Out_Order().Update(_oPiaoOutOrder, "状态"))
            {
                MessageBox.Show("审核失败 !", "提示！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                _oPiaoOutOrder.状态 = "草稿";
                dgv_Main.Focus();
                return;
            }

            // Switching to read-only makes the guards at the top reject a second approval.
            _WindowState = "只读";
            setControlsReadOnly();

            Refresh();
        }

        /// <summary>
        /// Walks every grid row, skipping null rows, the new row and rows with an empty cost or
        /// sale price. It joins the per-row warnings, and an empty result means no warnings. A null
        /// limit cell converts to 0, so that limit never triggers.
        /// </summary>
        string check_有低价销售权()
        {
            string s_Msg = "";

            IEnumerator enumerator = null;

            try
            {
                enumerator = ((System.Collections.IEnumerable)this.dgv_Main.Rows).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    DataGridViewRow r = (DataGridViewRow)enumerator.Current;
                    if (r == null)
                    {
                        continue;
                    }
                    if (r.IsNewRow)
                    {
                        continue;
                    }
                    if (r.Cells["成本"].Value == null)
                    {
                        continue;
                    }
                    if (r.Cells["售价"].Value == null)
                    {
                        continue;
                    }
                    decimal d_卖价 = Convert.ToDecimal(r.Cells["售价"].Value);
                    decimal d_普通限价 = Convert.ToDecimal(r.Cells["普通限价"].Value);
                    decimal d_最低限价 = Convert.ToDecimal(r.Cells["最低限价"].Value);
                    string name_商品及规格 = Convert.ToString(r.Cells["cs_商品规格"].Value);
                    // When the CurrentOrNonE3S cell is not blank, its text is appended to the
                    // goods name shown in the warning.
                    name_商品及规格 = name_商品及规格 + (Convert.ToString(r.Cells["CurrentOrNonE3S"].Value).Trim() != "" ? "" + Convert.ToString(r.Cells["CurrentOrNonE3S"].Value) + "" : "");

                    Convert.ToDecimal(r.Cells["成本"].Value);

                    s_Msg = s_Msg + check_商品低价销售检查_可选结论(d_卖价, d_普通限价, d_最低限价, name_商品及规格);
                }
            }
            finally
            {
                // The enumerator is disposed only if it implements IDisposable.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null) disposable.Dispose();
            }

            return s_Msg;
        }

        string check_PiaoInfo()
        {
            string s_Msg = "";

            // A customer ID below 1 means no customer has been chosen.
            if (_oCustomer.顾客ID < 1)
            {
                s_Msg = s_Msg + "请选择顾客 !\r\n";
            }

            return s_Msg;
        }

        /// <summary>
        /// Each limit is tested on its own, so a price under both limits adds the line twice. For
        /// example, price 8, ordinary limit 10 and minimum 9 give two lines.
        /// </summary>
        string check_商品低价销售检查_可选结论(decimal d_卖价, decimal d_普通限价, decimal d_最低限价, string name_商品及规格)
        {
            string s_Msg = "";


            if (d_卖价 < d_普通限价)
            {
                s_Msg = s_Msg + name_商品及规格 + "价格不合常规 !\r\n";
            }

            if (d_卖价 < d_最低限价)
            {
                s_Msg = s_Msg + name_商品及规格 + "价格不合常规 !\r\n";
            }


            return s_Msg;
        }
        #endregion

        #region 打印销售单
        // 打印销售单
        private void btn_打印销售单_Click(object sender, EventArgs e)
        {
            string s_Msg = default(string);
            Parameters.o_Piao_Out_Order o_T = null;
            // Only drafts are saved before printing. Other states print what is already stored.
            if (_oPiaoOutOrder.状态 == "草稿")
            {
                DeleteNullRows();

                s_Msg = SavePiaoZhangData();
                if (s_Msg != "")
                {
                    MessageBox.Show(s_Msg);
                    return;
                }
            }

            // Reloading confirms the order exists in storage before printing. A missing record
            // stops the print with a message.
            o_T = Parameters.biz_Piao_Out_Order.Query_oByCond("rows_id=" + _oPiaoOutOrder.订单票ID.ToString());
            if (o_T == null)
            {
                MessageBox.Show("销售单没有保存!", "提示！", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (_WindowState == "新增")
            {
                _WindowState = "修改";
            }
            _oPiaoOutOrder = o_T;

            // Printing is keyed by _PiaoOutID. If it is empty, the click ends after the save and
            // reload.
            if (_PiaoOutID == null || _PiaoOutID == "")
            {
                return;
            }

            Print_销售订单(_PiaoOutID);
        }

        #endregion

        #region 删除单据
        // 删除单据
        private void btn_删除单据_Click(object sender, EventArgs e)
        {
            int I_ID = default(int);
            string s_Msg = default(string);

            if (_oPiaoOutOrder.状态 != "草稿")
            {
                MessageBox.Show(_oPiaoOutOrder.状态 + "不可删 !", "提示！", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // An order that was never saved (ID 0) needs no confirmation or database delete, so
            // the form simply closes.
            if (_oPiaoOutOrder.订单票ID != 0)
            {
                if (MessageBox.Show("确定要删除本销售单吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }

                I_ID = _oPiaoOutOrder.订单票ID;

                // A non-empty return string is an error message, and the form stays open with the
                // order unchanged.
                s_Msg = Parameters.XiaoShou.销售订单.Delete_PiaoZhang_销售订单(I_ID + "");
                if (s_Msg != "")
                {
                    MessageBox.Show(s_Msg, "提示！", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                _oPiaoOutOrder = null;
            }

            // _isDel is set for both saved and unsaved drafts before the form closes.
            _isDel = true;

            Close();
        }

        #endregion

        /// <summary>
        /// Left and Right move the grid cell by one while the grid is editing or focused. Escape is
        /// swallowed during editing so it does not reach the grid. Enter either looks up goods or
        /// moves to the next cell. All other keys return false.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Left)
            {
                if (dgv_Main.IsCurrentCellInEditMode || dgv_Main.Focused)
                {
                    dgv_Main.A_MoveCell(-1, false);
                    return true;
                }
            }
            else if (keyData == Keys.Right)
            {
                if (dgv_Main.IsCurrentCellInEditMode || dgv_Main.Focused)
                {
                    dgv_Main.A_MoveCell(1, false);
                    return true;
                }
            }

            if (dgv_Main.IsCurrentCellInEditMode && keyData == Keys.Escape)
            {
                return true;
            }

            if (keyData != Keys.Return)
            {
                return false;
            }

            if (dgv_Main.CurrentCell == null)
            {
                return false;
            }

            if (!dgv_Main.IsCurrentCellInEditMode && !dgv_Main.Focused)
            {
                return false;
            }

            if (dgv_Main.CurrentCell.OwningColumn.Name == "商品代码")
            {
                // EditedFormattedValue reads the text still being typed, before it is committed.
                // It is uppercased for the lookup.
                SelectGoods(Convert.ToString(dgv_Main.CurrentCell.EditedFormattedValue).ToUpper());
                return true;
            }

            // Enter on any other column moves forward one cell. The true flag passed to A_MoveCell
            // differs from the arrow-key moves.
            dgv_Main.A_MoveCell(1, true);
            return true;
        }
    }
}

/*
 * Four button handlers on the outbound sales form: copy a sales document, return a whole document,
 * reverse an audit, and delete drafts. Copy and return follow the same path: the user picks a
 * document in FrmD_ChoosePiaoOut, it is reloaded with biz_Piao_Out.Query_oByID, a new header is
 * built from it, and a 销售出库 create method saves both. Those create methods report success with an
 * empty string. On success the new document is opened through State_PiaoOut. Reverse-audit and
 * delete read their selection from either the grid or the list view, depending on str_样式.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Common;
using Frame;
using Parameters;
using Parameters.My_System;

namespace Stock.OutLib
{
    public partial class Frm_OutLib : Frame.FrmBaseFrame
    {
        #region 单据
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_复制销售单_Click(object sender, EventArgs e)
        {
            FrmD_ChoosePiaoOut f = new FrmD_ChoosePiaoOut(true);
            // The picker reads these two filters, so they must be set before ShowDialog.
            f._strPiaoState = "[可选单据状态]";
            f._strPiaoType = "[销售单类型]";
            if (DialogResult.Cancel == f.ShowDialog())
                return;
            // The dialog can close with a result other than Cancel yet leave _strPiaoID null,
            // which means nothing was chosen.
            if (f._strPiaoID == null)
            {
                MessageBox.Show("[请选择单据]", "[提示]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Parameters.o_Piao_Out oPiaoOut;
            // The chosen ID is looked up again, and a null result is handled below instead of
            // using the picker's row.
            oPiaoOut = Parameters.biz_Piao_Out.Query_oByID(f._strPiaoID);

            if (oPiaoOut == null)
            {
                MessageBox.Show("[所选单据不存在]", "[提示]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            #region 生成新的主表数据
            Parameters.o_Piao_Out myNew = new o_Piao_Out();
            myNew.顾客ID = oPiaoOut.顾客ID;
            myNew.操作员 = Frame.global_Set.sNowOperatorName;
            // 票号 is built from the current time, so two copies made at the same moment can get the
            // same number.
            myNew.票号 = string.Format("[单号格式{0}]", DateTime.Now);
            myNew.班组ID = oPiaoOut.班组ID;
            myNew.销售方式 = "销售";
            myNew.销售金额 = oPiaoOut.销售金额;
            myNew.日期 = DateTime.Now;
            myNew.备注 = oPiaoOut.备注;
            myNew.票状态 = "[新单据状态]";
            myNew.订单票ID = oPiaoOut.订单票ID;
            #endregion

            string strErr;
            // Any non-empty string is an error text and stops the handler before anything is
            // opened.
            strErr = Parameters.XiaoShou.销售出库.CreateAllPiaoOut_销售出库(oPiaoOut, myNew);
            if (strErr != "")
            {
                MessageBox.Show(strErr, "[提示]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            State_PiaoOut stateResult = new State_PiaoOut();
            // The saved document opens only if the state object initialises for the new ID.
            if (stateResult.Set_初始化为_已保存(myNew.销售票ID))
                Open_销售票(stateResult);

        }
        /// <summary>
        /// 整单退货
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_整单退货_Click(object sender, EventArgs e)
        {
            FrmD_ChoosePiaoOut f = new FrmD_ChoosePiaoOut(true);
            f._strPiaoState = "[可选单据状态]";
            f._strPiaoType = "[可退货单据类型]";
            if (DialogResult.Cancel == f.ShowDialog())
                return;
            if (f._strPiaoID == null)
            {
                MessageBox.Show("[请选择单据]", "[提示]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Parameters.o_Piao_Out oPiaoOut;
            oPiaoOut = Parameters.biz_Piao_Out.Query_oByID(f._strPiaoID);

            if (oPiaoOut == null)
            {
                MessageBox.Show("[所选单据不存在]", "[提示]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            #region 生成新的主表数据
            // Unlike the copy handler, 订单票ID is not carried over to the return.
            Parameters.o_Piao_Out myNew = new o_Piao_Out();
            myNew.顾客ID = oPiaoOut.顾客ID;
            myNew.操作员 = Frame.global_Set.sNowOperatorName;
            myNew.票号 = string.Format("[单号格式{0}]", DateTime.Now);
            myNew.班组ID = oPiaoOut.班组ID;
            myNew.日期 = DateTime.Now;
            myNew.销售方式 = "退货";
            // The amount is negated, so a source of 1200 gives a return of -1200.
            myNew.销售金额 = -oPiaoOut.销售金额;
            myNew.日期 = DateTime.Now;
            myNew.备注 = oPiaoOut.备注;
            myNew.票状态 = "[新单据状态]";
            #endregion

            string strErr;
            strErr = Parameters.XiaoShou.销售出库.CreateAllPiaoOut_销售退货(oPiaoOut, myNew);
            if (strErr != "")
            {
                MessageBox.Show(strErr, "[提示]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            State_PiaoOut stateResult = new State_PiaoOut();
            if (stateResult.Set_初始化为_已保存(myNew.销售票ID))
                Open_销售票(stateResult);

        }

        /// <summary>
        /// 反审核
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_反审核_Click(object sender, EventArgs e)
        {
            int intID;
            // When str_样式 matches the detail menu item, the grid is showing. The ID comes from its
            // current row. Otherwise it comes from the Tag of the first selected list item.
            if (str_样式.Equals(详细信息ToolStripMenuItem.Name))
            {
                if (dgv_审核.CurrentRow == null)
                    return;
                intID = Convert.ToInt32(dgv_审核.CurrentRow.Cells["[审核单据ID列]"].Value);
            }
            else
            {
                // An empty list or no selection ends the handler silently.
                if (lstv_已收款.Items.Count < 1)
                    return;
                if (lstv_已收款.SelectedItems.Count < 1)
                    return;
                intID = Convert.ToInt32(lstv_已收款.SelectedItems[0].Tag);
            }

            result_反审核检查 r;
            // The lists are refreshed on the check's flag before its result is looked at, so they
            // can refresh even when the handler then stops.
            r = check_反审核(intID);
            if (r.is_需刷新票列表)
            {
                refresh_List已入库();
                refresh_List草稿();
            }
            if (r.result == result_反审核检查结果.无需反审核)
                return;
            if (r.result == result_反审核检查结果.检查失败)
            {
                // A failed check with an empty message returns without any message.
                if (r.err != "")
                    MessageBox.Show(r.err);
                return;
            }

            string strMsg;
            // A non-empty reply aborts without refreshing, so the lists keep their previous state.
            strMsg = Parameters.XiaoShou.销售出库.Auditing_Trans_销售反审核(intID.ToString());
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "[提示]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            refresh_List已入库();
            refresh_List草稿();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_删除_Click(object sender, EventArgs e)
        {
            // These checks run before the confirmation, so the user is not asked when nothing is
            // selected. The grid branch tests CurrentRow but deletes SelectedRows.
            if (str_样式.Equals(详细信息ToolStripMenuItem.Name))
            {
                if (dgv_草稿.CurrentRow == null)
                {
                    return;
                }
            }
            else
            {
                if (lstv_草稿.Items.Count < 1)
                {
                    return;
                }
                if (lstv_草稿.SelectedItems.Count < 1)
                {
                    return;
                }
            }

            // Button2 makes Cancel the default, so pressing Enter does not delete.
            if (MessageBox.Show("[确认删除所选单据]", "[删除确认]", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }

            // All IDs are collected first, then each one is handled on its own.
            List<int> l_IntiPiaoID = new List<int>();
            if (str_样式.Equals(详细信息ToolStripMenuItem.Name))
            {
                foreach (DataGridViewRow row in dgv_草稿.SelectedRows)
                {
                    l_IntiPiaoID.Add(Convert.ToInt32(row.Cells["[草稿单据ID列]"].Value.ToString()));
                }
            }
            else
            {
                foreach (ListViewItem row in lstv_草稿.SelectedItems)
                {
                    l_IntiPiaoID.Add(Convert.ToInt32(row.Tag));
                }
            }

            int result = 0;
            // A failure for one document shows its own message and the loop moves on, so the
            // remaining documents are still tried.
            foreach (int p in l_IntiPiaoID)
            {
                Parameters.o_Piao_Out myCurrent;
                myCurrent = Parameters.biz_Piao_Out.Query_oByID(p.ToString());

                if (myCurrent == null)
                {
                    MessageBox.Show("[单据不存在]");
                    continue;
                }

                int intRdCode = 0;
                // When TestBusy_票 returns true, the document is skipped. intRdCode is filled
                // through ref and shown in the message.
                if (忙状态控制.TestBusy_票(_myBusyState, p, ref intRdCode))
                {
                    MessageBox.Show("[单据]" + myCurrent.票号 + "[正被占用]" + intRdCode + "[无法删除]");
                    continue;
                }

                string strErr = Parameters.XiaoShou.销售出库.Delete_PiaoZhang_销售出库(p.ToString());
                if (strErr != "")
                {
                    MessageBox.Show(strErr, "[提示]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    continue;
                }
                result++;
            }

            // result counts successful deletes. The draft list is refreshed only if at least one
            // succeeded.
            if (result > 0)
            {
                refresh_List草稿();
            }
        }

        #endregion
    }
}

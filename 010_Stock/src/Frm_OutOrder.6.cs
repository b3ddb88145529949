/*
 * Event handlers for the outbound-order form that filter the approved list by salesperson, guard
 * closing while an edit sub-form is embedded, and act on sales orders. The salesperson filter is
 * kept in btn_业务员.Tag (an o_Employee, or null for all) and is read by refresh_List已审核 and by the
 * converted-orders dialog. Generating a purchase order or copying a sales order first re-reads the
 * order from the database, and any non-empty message string returned by the business call is
 * treated as an error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using DevComponents.DotNetBar;

using Parameters;
using Frame;
using Common;

namespace Stock
{
    public partial class Frm_OutOrder : FrmBaseFrame
    {
        private void lstv_出库单_完成订单_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The view button is shown only while at least one completed order is selected.
            if (lstv_出库单_完成订单.SelectedItems.Count >= 1)
            {
                btn_查看入库单.Visible = true;
            }
            else
            {
                btn_查看入库单.Visible = false;
            }
        }

        private void btn_业务员_Click(object sender, EventArgs e)
        {
            string strWhere = "";
            if (global_Set.str_本机业务员ID != "")
            {
                // Single quotes are doubled so the ID stays inside the SQL literal, e.g. O'Neil
                // becomes 'O''Neil'.
                strWhere = " where ID = '" + ("" + global_Set.str_本机业务员ID).Replace("'", "''") + "'";
            }

            os_Employee _employees = biz_Employee.Query_osByCond(strWhere);
            //创建菜单
            this.Menu_业务员.Items.Clear();
            ToolStripMenuItem item;
            // A null query result still leaves the "(全部)" entry, so the filter can always be
            // cleared.
            if (_employees == null)
            {
                item = new ToolStripMenuItem();
                item.Text = "(全部)";
                item.Click += new EventHandler(toolStripMenuItem_Click);
                Menu_业务员.Items.AddRange(new ToolStripMenuItem[] { item });
            }
            else
            {
                // One extra slot is kept at index 0 for "(全部)", e.g. 3 employees give 4 items with
                // employees at indexes 1 to 3.
                ToolStripMenuItem[] items = new ToolStripMenuItem[_employees.objs.Length + 1];
                for (int ii = 0; ii < _employees.objs.Length; ii++)
                {
                    item = new ToolStripMenuItem();
                    item.Text = _employees.objs[ii].姓名;
                    item.Tag = _employees.objs[ii];
                    item.Click += new EventHandler(toolStripMenuItem_Click);
                    items[ii + 1] = item;
                }
                item = new ToolStripMenuItem();
                item.Text = "(全部)";
                item.Tag = null;
                items[0] = item;
                item.Click += new EventHandler(toolStripMenuItem_Click);
                Menu_业务员.Items.AddRange(items);
            }
            // The y offset is the button height minus the menu height, which places the menu
            // relative to the button rather than at the cursor.
            Menu_业务员.Show(this.btn_业务员, new Point(0, this.btn_业务员.Height - this.Menu_业务员.Height));
        }
        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // The "(全部)" entry has a null Tag, so the cast yields null and clears the filter.
            o_Employee _employee = (o_Employee)item.Tag;
            this.btn_业务员.Tag = _employee;

            if (_employee == null)            
            {
                this.btn_业务员.Text = "(全部)";
                this.refresh_List已审核();
                return;
            }

            this.btn_业务员.Text = _employee.姓名;
            this.refresh_List已审核();
        }

        private void Frm_OutOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each embedded edit form is disposed, then the panel is checked again. If anything
            // still remains in the panel, the close is cancelled.
            if (this.panel_编辑窗口容器.Controls.Count > 0)
            {
                if (this._FrmOutLibEdit != null)
                {
                    this._FrmOutLibEdit.Dispose();
                    if (this.panel_编辑窗口容器.Controls.Count > 0)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                if (this._FrmOutOrderEdit != null)
                {
                    this._FrmOutOrderEdit.Dispose();
                    if (this.panel_编辑窗口容器.Controls.Count > 0)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        //查看已全部转化的销售订单
        private void btn_已全部转化的订单_Click(object sender, EventArgs e)
        {
            FrmD_已全部转化的销售订单 frm = new FrmD_已全部转化的销售订单();
            if (this.txt_顾客.Text != "")
            {
                // The customer is passed only when the customer box has text. The salesperson Tag
                // may be null when "(全部)" is chosen.
                frm._oCustomer = (o_Customer)txt_顾客.Tag;
            }
            if (this.btn_业务员.Text != "")
            {
                frm._oEmployee = (o_Employee)btn_业务员.Tag;
            }

            frm.ShowDialog();
            // The approved list is reloaded after the dialog closes.
            refresh_List已审核();
        }

        //生成采购订单
        private void btn_生成采购订单_Click(object sender, EventArgs e)
        {
            // With no approved orders or no selection, the click does nothing.
            if (this.lstv_已审核.Items.Count < 1)
            {
                return;
            }
            if (this.lstv_已审核.SelectedItems.Count < 1)
            {
                return;
            }

            ListViewItem item = this.lstv_已审核.SelectedItems[0];
            if (item.Tag == null)
            {
                MessageBox.Show("当前销售订单 " + item.Text + " 数据有误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The item Tag holds the order ID, and Convert.ToInt32 throws if it is not numeric.
            int _intPiaoID = Convert.ToInt32(item.Tag.ToString());
            o_Piao_Out_Order _piao = biz_Piao_Out_Order.Query_oByID(_intPiaoID.ToString());
            // A missing order means the lists are stale, so all three lists are reloaded.
            if (_piao == null)
            {
                MessageBox.Show("当前销售订单不存在!");
                refresh_List草稿();
                refresh_List已审核();
                refresh_List已完成();
                return;
            }

            int _int忙状态 = 0;
            // TestBusy_票 returns true while another operation holds this order and writes that
            // operation's code into _int忙状态 for the message.
            if (Parameters.My_System.忙状态控制.TestBusy_票(Parameters.My_System.BusyState_功能.销售订单, _intPiaoID, ref _int忙状态))
            {
                MessageBox.Show("[销售订单] 正在进行 " + _int忙状态 + " 操作,现在不可进行【转换为采购订单】操作!");
                return;
            }

            // Only Cancel aborts. Closing the box also returns Cancel.
            if (MessageBox.Show("请注意'生成采购订单'操作属于一次性生成,当您选择的销售订单数量过多会导致读取数据时间过长,请确定是否继续操作?" + "\r\n\r\n是:继续操作\r\n否:取消操作", "注意", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            string _strID = "";
            // An empty return means success, and _strID receives the new purchase order number.
            string msg = Parameters.XiaoShou.销售订单.Create_PiaoZhang_采购订单(_intPiaoID.ToString(), ref _strID);
            if (msg != "")
            {
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (_strID != "")
            {
                MessageBox.Show("[销售订单] 已生成采购订单,编号：" + _strID);
            }
        }

        private void btn_已审核查询_Click(object sender, EventArgs e)
        {
            refresh_List已审核();
        }
        private void btn_复制销售订单_Click(object sender, EventArgs e)
        {
            FrmD_ChoosePiaoOutOrder frm = new FrmD_ChoosePiaoOutOrder(true);
            // An empty state filter with the type 销售订单 lets the chooser list sales orders in any
            // state.
            frm._strPiaoState = "";
            frm._strPiaoType = "销售订单";
            DialogResult dr = frm.ShowDialog();
            if (dr == DialogResult.Cancel)
            {
                return;
            }

            //验证要复制的单据不是空
            if (frm._strPiaoID == null)
            {
                MessageBox.Show("选择复制的销售单请不要为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The order is re-read by ID so the copy uses current data rather than the chooser's
            // list.
            o_Piao_Out_Order _oSelect = biz_Piao_Out_Order.Query_oByID(frm._strPiaoID);
            if (_oSelect == null)
            {
                MessageBox.Show("选择复制的销售单不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            o_Piao_Out_Order _oNewPiaoMain = new o_Piao_Out_Order();//票main
            // The copy starts in the "整理中" state and takes its customer, handler and remark from
            // the source order.
            _oNewPiaoMain.状态 = "整理中";
            _oNewPiaoMain.顾客ID = _oSelect.顾客ID;
            _oNewPiaoMain.经办人 = _oSelect.经办人;
            _oNewPiaoMain.备注 = string.Format("复制 {0}", DateTime.Now);
            _oNewPiaoMain.录入日期 = DateTime.Now;
            _oNewPiaoMain.备注 = _oSelect.备注;

            // The business call copies the selected order into _oNewPiaoMain. A non-empty message
            // stops before the editor opens.
            string msg = Parameters.XiaoShou.销售订单.Trans_复制销售订单(_oSelect, _oNewPiaoMain);
            if (msg != "")
            {
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The new order opens in edit mode.
            Open_订单票(State_窗口票状态.修改, _oNewPiaoMain);
        }
    }
}

/*
 * Handles several customer-form events. Enter in the phone, pinyin or barcode box clears that box
 * and then runs the query. A menu item edits the selected customer's opening advance-receipt
 * amount. The import button opens an Excel loader and refreshes the list and totals only when it
 * returns OK, and toggling show-disabled refreshes them too. The amount edit takes the customer
 * from whichever tab is active, reads a new value, and shifts the current advance balance by the
 * same difference before saving and reloading the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Frame;
using Parameters;
using Common;

namespace ItemsSetting
{
    public partial class Frm_Customer : FrmBaseFrame
    {
        private void txt_电话拼音码条码_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the carriage return sent by the Enter key.
            if (e.KeyChar == (char)13)
            {
                txt_电话拼音码条码.Text = "";
                Query_销售单_MagicQuery查询事件();
            }
        }

        private void 修改期初预收额ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            set期初预收();
        }
        private void set期初预收()
        {
            o_Customer po_Customer;
            if (tabControl1.SelectedTab == tabItem_表格)
            {
                if (dgv_Main.Rows.Count < 1 || dgv_Main.SelectedRows.Count < 1)
                {
                    MessageBox.Show("没有任何顾客或供应商资料");
                    return;
                }
                else
                {
                    // A row whose customer is no longer stored yields null here and is caught below.
                    po_Customer = biz_Customer.Query_oByID(dgv_Main.SelectedRows[0].Cells["顾客ID"].Value.ToString());
                }
            }
            else if (tabControl1.SelectedTab == tabItem_图形)
            {
                if (lstv_顾客.Items.Count < 1 || lstv_顾客.SelectedItems.Count < 1)
                {
                    MessageBox.Show("没有任何顾客或供应商资料");
                    return;
                }
                else
                    po_Customer = biz_Customer.Query_oByID(lstv_顾客.SelectedItems[0].Tag.ToString());
            }
            else
            {
                // Any other tab leaves no customer, so the null check below stops the edit.
                po_Customer = null;
            }
            if (po_Customer == null)
            {
                MessageBox.Show("没有选中任何行，请点击后重试");
                return;
            }
            decimal v_new期初预收 = 0;
            Frm_InputDialog dialog = new Frm_InputDialog();
            dialog.CaptionText = "期初预收额";
            dialog.PromptText = "(数额为0或负数，表示期初预付额)";
            // Pre-filling the current amount means an unchanged OK exits at the equality check.
            dialog.returnText = po_Customer.期初预收额.ToString();
            if (dialog.ShowDialog() == DialogResult.Cancel)
                return;
            string strCurPrice = dialog.returnText;
            try
            {
                // Input that cannot be converted to a number shows a message and leaves the
                // customer unchanged.
                v_new期初预收 = Convert.ToDecimal(strCurPrice);
            }
            catch
            {
                MessageBox.Show("输入的价格有误");
                return;
            }

            if (v_new期初预收 == po_Customer.期初预收额)
                return;
            // Example: old 500 and new 300 give a difference of 200; a balance of 150 would fall
            // to -50 and is rejected, while 250 becomes 50.
            decimal v_差额 = po_Customer.期初预收额 - v_new期初预收;
            if (po_Customer.预收款 - v_差额 < 0)
            {
                MessageBox.Show("最低修正值为当前的欠预收额" + po_Customer.预收款.ToString() + "，请重新操作");
                return;
            }
            po_Customer.期初预收额 = v_new期初预收;
            po_Customer.预收款 = po_Customer.预收款 - v_差额;
            if (biz_Customer.Modify(po_Customer, "期初预收额"))
            {
                // Reloading the data set makes the grid and totals show the saved values.
                DataSet ds = getCustomerDataSet();
                this.Refresh_dgv_并计算合计(ds);
                MessageBox.Show("修改成功");
            }
            else
            {
                MessageBox.Show("未知问题，修改期初预收款失败");
            }
        }

        private void btn_导入数据_Click(object sender, EventArgs e)
        {
            Frm_LoadExcel_顾客资料 frm = new Frm_LoadExcel_顾客资料();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                refresh_列表和头像_并合计();
            }
        }

        private void chk_显示停用_CheckedChanged(object sender, EventArgs e)
        {
            this.refresh_列表和头像_并合计();
        }
    }
}

/*
 * Event handlers for a supplier maintenance form. Two buttons edit a supplier's opening payable or
 * opening prepaid amount, two buttons switch between a grid tab and a list-view tab and save the
 * choice, a double-click opens editing, and an import button refreshes after an Excel import
 * dialog. Both edit handlers follow one path: read the selected supplier ID from whichever tab is
 * showing, load the record through biz_Supplier, prompt with the current amount, validate the new
 * amount, shift the related balances by the difference, save, then refresh through
 * setListViewAndcount.
 */
using System;
using System.Windows.Forms;
using Parameters;
using Frame;
using Common;

namespace ItemsSetting
{
    public partial class Frm_Supplier : FrmBaseFrame
    {
        /// <summary>
        /// Changes the opening payable amount and moves the total payable and opening debt by the
        /// same difference, so those balances stay consistent with the new opening figure.
        /// </summary>
        private void btn_修改期初应付额_Click(object sender, EventArgs e)
        {
            o_Supplier o_Supplier = null;
            string closeValue = "";
            Frm_InputDialog dlg;
            string inputString;
            decimal increment = 0, decrease;

            if (this.tabControl1.SelectedTab == this.tabItem_表格)
            {
                if (this.dgv_Main.RowCount < 1)
                {
                    return;
                }
                if (this.dgv_Main.SelectedRows.Count < 1)
                {
                    return;
                }
                // The grid's key column name is built from _strObjectName plus "ID".
                closeValue = this.dgv_Main.SelectedRows[0].Cells[this._strObjectName + "ID"].Value.ToString();
            }
            else if (this.tabControl1.SelectedTab == this.tabItem_图形)
            {
                if (this.lstv_供应商.Items.Count < 1)
                {
                    return;
                }
                if (this.lstv_供应商.SelectedItems.Count < 1)
                {
                    return;
                }
                // List-view items carry the supplier ID in their Tag.
                closeValue = this.lstv_供应商.SelectedItems[0].Tag.ToString();
            }

            o_Supplier = biz_Supplier.Query_oByID(closeValue);
            if (o_Supplier == null)
            {
                MessageBox.Show("未找到所选的供应商资料！");
                return;
            }

            dlg = new Frm_InputDialog();
            dlg.PromptText = "请输入新的期初应付额：";
            dlg.CaptionText = "输入数据";
            // Prefilling the dialog with the current amount lets the user edit from it, and
            // returnText is read back as the answer.
            dlg.returnText = o_Supplier.期初应付额.ToString();

            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            inputString = dlg.returnText;

            increment = 0;
            // Text that is not a valid decimal, or is out of range, throws here and is reported
            // instead of saved.
            try
            {
                increment = Convert.ToDecimal(inputString);
            }
            catch
            {
                MessageBox.Show("请输入合法数值");
                return;
            }
            // An unchanged amount needs no save.
            if (increment == o_Supplier.期初应付额)
            {
                return;
            }
            // The new amount may not fall below opening paid minus opening discount; with paid 300
            // and discount 50 the minimum is 250.
            if (increment < o_Supplier.期初已付额 - o_Supplier.期初优惠额)
            {
                MessageBox.Show("期初应付额不能小于" + (o_Supplier.期初已付额 - o_Supplier.期初优惠额).ToString() + "！");
                return;
            }

            // decrease is old minus new: lowering 1000 to 800 gives 200, which reduces both 应付额
            // and 期初欠款额 by 200, while raising it to 1200 gives -200 and increases them.
            decrease = o_Supplier.期初应付额 - increment;

            o_Supplier.期初应付额 =increment;
            o_Supplier.应付额 = o_Supplier.应付额 - decrease;
            o_Supplier.期初欠款额 = o_Supplier.期初欠款额 - decrease;

            // The view is refreshed only when Modify reports success.
            if (biz_Supplier.Modify(o_Supplier))
            {
                setListViewAndcount();
                MessageBox.Show("修改成功！");
            }
            else
            {
                MessageBox.Show("修改期初应付额失败！");
            }
        }

        private void btn_图形_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedTab = this.tabItem_图形;
            this.btn_图形.Checked = true;
            this.btn_表格.Checked = !this.btn_图形.Checked;
            // Stores the mode as "Picture" or "Table" under Frm_Supplier/ViewMode.
            Frame.IniSetting.SaveGlobalSet("Frm_Supplier", "ViewMode", this.btn_图形.Checked ? "Picture" : "Table");
        }

        private void btn_表格_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedTab = this.tabItem_表格;
            this.btn_图形.Checked = false;
            // The grid button's state is derived from the list button's, so exactly one stays
            // checked.
            this.btn_表格.Checked = !this.btn_图形.Checked;
            Frame.IniSetting.SaveGlobalSet("Frm_Supplier", "ViewMode", this.btn_图形.Checked ? "Picture" : "Table");
        }

        private void lstv_供应商_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking a list item opens the same edit as Modification.
            Modification();
        }

        private void btn_导入数据_Click(object sender, EventArgs e)
        {
            Frm_LoadExcel_供应商资料 o_Frm_LoadExcel_供应商资料 = new Frm_LoadExcel_供应商资料();

            // Reloads only when the import dialog returns OK.
            if (o_Frm_LoadExcel_供应商资料.ShowDialog() == DialogResult.OK)
            {
                setListViewAndcount();
            }
        }

        /// <summary>
        /// Changes the opening prepaid amount and shifts the prepaid balance 预付款 by the same
        /// difference, refusing changes that would leave that balance negative.
        /// </summary>
        private void btn_修改期初预付额_Click(object sender, EventArgs e)
        {
            o_Supplier o_Supplier = null;
            string closeValue = "";
            Frm_InputDialog dlg;
            string inputString;
            decimal increment = 0, decrease;

            if (this.tabControl1.SelectedTab == this.tabItem_表格)
            {
                if (this.dgv_Main.RowCount < 1)
                {
                    return;
                }
                if (this.dgv_Main.SelectedRows.Count < 1)
                {
                    return;
                }
                closeValue = this.dgv_Main.SelectedRows[0].Cells[this._strObjectName + "ID"].Value.ToString();
            }
            else if (this.tabControl1.SelectedTab == this.tabItem_图形)
            {
                if (this.lstv_供应商.Items.Count < 1)
                {
                    return;
                }
                if (this.lstv_供应商.SelectedItems.Count < 1)
                {
                    return;
                }
                closeValue = this.lstv_供应商.SelectedItems[0].Tag.ToString();
            }

            o_Supplier = biz_Supplier.Query_oByID(closeValue);
            if (o_Supplier == null)
            {
                MessageBox.Show("未找到所选的供应商资料！");
                return;
            }

            dlg = new Frm_InputDialog();
            dlg.PromptText = "请输入新的期初预付额：";
            dlg.CaptionText = "输入数据";
            dlg.returnText = o_Supplier.期初预付额.ToString();

            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            inputString = dlg.returnText;

            increment = 0;
            try
            {
                increment = Convert.ToDecimal(inputString);
            }
            catch
            {
                MessageBox.Show("请输入合法数值");
                return;
            }

            if (increment == o_Supplier.期初预付额)
            {
                return;
            }

            decrease = o_Supplier.期初预付额 - increment;

            // Lowering opening prepaid 500 to 100 gives decrease 400; a balance of 300 would end
            // at -100, so the change is rejected.
            if (o_Supplier.预付款 - decrease < new decimal(0))
            {
                MessageBox.Show("预付余额不足，当前预付余额为" + o_Supplier.预付款.ToString() + "！");
                return;
            }

            o_Supplier.期初预付额 = increment;
            o_Supplier.预付款 = o_Supplier.预付款 - decrease;

            if (biz_Supplier.Modify(o_Supplier))
            {
                setListViewAndcount();
                MessageBox.Show("修改成功！");
            }
            else
            {
                MessageBox.Show("修改期初预付额失败！");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit dispose, before the
            // base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

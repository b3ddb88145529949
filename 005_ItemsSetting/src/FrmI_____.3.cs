/*
 * Runs the employee form's add, copy-add, modify and delete actions and keeps the employee list
 * current. Modify and delete go to a grid or an icon-list routine, depending on which tab is
 * selected. Add and copy-add open the shared employee input dialog in "新建" mode, and copy-add
 * first loads the selected employee by ID. Every successful action, and every change to the type
 * filter buttons, ends with setListViewAndcount() to reload the view.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Frame;
using Parameters;

namespace ItemsSetting
{
    public partial class FrmI_员工管理 : FrmBaseFrame
    {
        private void delete_图形()
        {
            // Returns without a prompt when the list is empty or nothing is selected, so
            // SelectedItems[0] below always exists.
            if (lstv_员工.Items.Count < 1) return;
            if (lstv_员工.SelectedItems.Count < 1) return;
            if (MessageBox.Show("确认删除" + lstv_员工.SelectedItems[0].Text + "？", "员工", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;
            // The list item's Tag holds the employee ID. It is parsed to int here and then turned
            // back into a string for Delete.
            int int_Operator_ID = Convert.ToInt32(lstv_员工.SelectedItems[0].Tag);
            string str_Res = Parameters.biz_Employee.Delete(int_Operator_ID.ToString()) ? "" : "删除失败";
            // When Delete returns false, the message is shown and the list is not reloaded.
            if (str_Res != "")
            {
                MessageBox.Show(str_Res);
                return;
            }
            setListViewAndcount();
        }

        private void bt_新增_Click(object sender, EventArgs e)
        {
            string str_员工类型 = "";
            // These checks are independent, so if several were checked the last one would win.
            // With rb_All checked the type stays empty.
            if (rb_采购员.Checked)
                str_员工类型 = "采购员";
            if (rb_业务员.Checked)
                str_员工类型 = "业务员";
            if (rb_库管员.Checked)
                str_员工类型 = "库管员";

            Common.FrmD_InputEmployee frmD_InputEmployee = new Common.FrmD_InputEmployee();
            // A null employee gives the dialog no record to start from, unlike copy-add, which
            // passes a loaded one.
            frmD_InputEmployee._oEmployee = null;
            frmD_InputEmployee._strOperatorType = "新建";
            frmD_InputEmployee._str_员工类型 = str_员工类型;
            frmD_InputEmployee.Text = "员工信息";
            if (frmD_InputEmployee.ShowDialog() == DialogResult.Cancel)
                return;
            setListViewAndcount();
        }

        private void bt_修改_Click(object sender, EventArgs e)
        {
            // Two separate checks, so a tab other than the two named ones does nothing.
            if (tabControl1.SelectedTab == tabItem_表格)
            {
                Modification_表格();
            }
            if (tabControl1.SelectedTab == tabItem_图形)
                Modification_图形();
        }

        private void bt_复制新增_Click(object sender, EventArgs e)
        {
            // Stays null if neither tab is selected, and the dialog then opens just as it does for
            // a plain add.
            Parameters.o_Employee o_Employee = null;
            if (tabControl1.SelectedTab == tabItem_表格)
            {
                if (dgv_Main.RowCount < 1) return;
                if (dgv_Main.SelectedRows.Count < 1) return;
                string str = dgv_Main.SelectedRows[0].Cells["ID"].Value.ToString();
                o_Employee = Parameters.biz_Employee.Query_oByID(str);
                if (o_Employee == null)
                {
                    MessageBox.Show("未找到该员工信息");
                    return;
                }
            }
            if (tabControl1.SelectedTab == tabItem_图形)
            {
                if (lstv_员工.Items.Count < 1) return;
                if (lstv_员工.SelectedItems.Count < 1) return;
                string str = lstv_员工.SelectedItems[0].Tag.ToString();
                o_Employee = Parameters.biz_Employee.Query_oByID(str);
                if (o_Employee == null)
                {
                    MessageBox.Show("未找到该员工信息");
                    return;
                }
            }

            Common.FrmD_InputEmployee frmD_InputEmployee = new Common.FrmD_InputEmployee();
            frmD_InputEmployee._oEmployee = o_Employee;
            // Uses the same "新建" mode as add, so the result is a new employee rather than an edit.
            // The employee type is not passed here.
            frmD_InputEmployee._strOperatorType = "新建";
            frmD_InputEmployee.Text = "员工信息";
            if (frmD_InputEmployee.ShowDialog() == DialogResult.Cancel)
                return;
            setListViewAndcount();
        }

        private void bt_删除_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabItem_表格)
            {
                delete_表格();
            }
            if (tabControl1.SelectedTab == tabItem_图形)
                delete_图形();
        }

        /// <summary>
        /// cond:查询语句.
        /// </summary>
        private string cond_条件()
        {
            
            // Each fragment starts with "and" and ends with a space, so fragments can be joined
            // one after another. rb_All contributes nothing, which means no filter.
            string str_cond = "";

            if (rb_All.Checked)
                str_cond += "";

            if (rb_采购员.Checked)
                str_cond += "and 采购管理权=1 ";

            if (rb_库管员.Checked)
                str_cond += "and 库存管理权=1 ";

            if (rb_业务员.Checked)
                str_cond += "and 销售管理权=1 ";

            return str_cond;
        }

        /// <summary>
        /// CheckedChanged fires on both the button that is unchecked and the one that is checked,
        /// so one switch reloads the list twice.
        /// </summary>
        private void rb_业务员_CheckedChanged(object sender, EventArgs e)
        {
            setListViewAndcount();
        }

        private void rb_All_CheckedChanged(object sender, EventArgs e)
        {
            setListViewAndcount();
        }

        private void rb_采购员_CheckedChanged(object sender, EventArgs e)
        {
            setListViewAndcount();
        }

        private void rb_库管员_CheckedChanged(object sender, EventArgs e)
        {
            setListViewAndcount();
        }
    }
}

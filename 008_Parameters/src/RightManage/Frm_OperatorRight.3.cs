/*
 * Switches the operator list between a graphic (list view) tab and a table (grid) tab, saves the
 * chosen mode to a user settings file, and reloads rights for the selected operator. Button
 * clicks, list clicks and grid cell changes all call changeOperator. It reads the operator ID from
 * whichever tab is showing and, when the ID is positive, refreshes the menu-button rights and then
 * the business-logic rights.
 */
using System;
using System.Windows.Forms;
using Frame;

namespace RightManage
{
    public partial class Frm_OperatorRight : FrmBaseFrame
    {
        private void btn_表格_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The tab must switch before changeOperator runs, because get_操作员ID reads from the tab
            // that is currently selected.
            tabControl1.SelectedTab = tabItem_表格;
            btn_图形.Checked = false;
            // Derived as the opposite of the graphic button, so only one of the two is checked.
            btn_表格.Checked = !btn_图形.Checked;
            Frame.CommonX.SaveReg("个性化设置", "权限菜单按钮", @"右键管理\UserCustomize.ini", btn_图形.Checked ? "图形" : "表格");
            changeOperator();
            this.Cursor = Cursors.Default;
        }

        private void btn_图形_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            tabControl1.SelectedTab = tabItem_图形;
            btn_图形.Checked = true;
            btn_表格.Checked = !btn_图形.Checked;
            Frame.CommonX.SaveReg("个性化设置", "权限菜单按钮", @"右键管理\UserCustomize.ini", btn_图形.Checked ? "图形" : "表格");
            changeOperator();
            this.Cursor = Cursors.Default;
        }

        private void lstv_operator_Click(object sender, EventArgs e)
        {
            changeOperator();
        }

        private void dg_Operator_CurrentCellChanged(Object sender, EventArgs e)
        {
            changeOperator();
        }

        private void changeOperator()
        {
            int operId;
            while (true)
            {
                // Returns 0 when no operator is selected, and then no rights are reloaded.
                operId = get_操作员ID();
                if (operId > 0)
                {
                    Selected_菜单按钮(operId);

                    Selected_业务逻辑权限(operId);


                    break;
                }
                break;
            }
        }

        //得到操作员的id
        private int get_操作员ID()
        {

            int iOpID = 0;
            // If neither tab is selected, the ID stays 0.
            if (tabControl1.SelectedTab == tabItem_图形)
            {
                if (lstv_operator.SelectedItems.Count > 0)
                {
                    // The item's Tag holds the operator ID as text (load_操作员).
                    iOpID = Convert.ToInt32(lstv_operator.SelectedItems[0].Tag.ToString());
                }
            }
            else if (tabControl1.SelectedTab == tabItem_表格)
            {
                if (dg_Operator.CurrentRow != null)
                {
                    // Reads the "opoerID" cell of the current row. Convert.ToInt32 throws if its
                    // text is not numeric.
                    iOpID = Convert.ToInt32(dg_Operator.Rows[dg_Operator.CurrentRow.Index].Cells["opoerID"].Value.ToString());
                }
            }

            return iOpID;
        }
    }
}

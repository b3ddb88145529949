/*
 * Part of the operator settings form: switches to the icon view and saves that choice, fills the
 * icon list from an operator DataSet grouped by permission type and enabled state, and clears a
 * selected operator's password. The password handler reads the selected ID from whichever view is
 * checked, loads the operator, asks for confirmation, saves through biz_Operator.Modify, then
 * refreshes.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Frame;
using Parameters;

namespace RightManage
{
    /// <summary>
    /// 功能描述：操作员设置。
    /// </summary>
    public partial class FrmQ_Operator : FrmBaseFrame
    {

        #region 菜单事件

        //查看图形
        private void btn_图形_Click(object sender, EventArgs e)
        {
            // Shows the icon tab and keeps the two view toggles opposite, so exactly one of them
            // is checked.
            tabControl1.SelectedTab = this.tabItem_图形;
            btn_图形.Checked = true;
            btn_表格.Checked = !btn_图形.Checked;
            // Stores the choice where the load handler reads it, so the icon view is restored next
            // time; the stored value is "图形" here because btn_图形 was just checked.
            CommonX.SaveReg(RegistryKeyClass.RegistryKeyForAppFrame, "FrmQ_Operator", "TabControlShowText", btn_图形.Checked ? "图形" : "文本");
        }

        #endregion 菜单事件

        #region 刷新数据
        private void refresh_List操作员(DataSet ds)
        {
            // Returning before the clear leaves any existing items untouched until initialisation
            // has finished.
            if (!_IsInitOk)
                return;
            // The list is cleared before the null check, so a null DataSet leaves it empty.
            lstv_顾客.Items.Clear();
            if (ds == null)
                return;
            string id="";
            string name = "";
            string operator_id = "";
            string identity = "";
            // Only the first table is read.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                name = ds.Tables[0].Rows[i]["姓名"].ToString();
                identity = ds.Tables[0].Rows[i]["权限类别"].ToString();
                operator_id = ds.Tables[0].Rows[i]["是否停用"].ToString();
                id=ds.Tables[0].Rows[i]["操作员ID"].ToString();
                ListViewItem viewitem = new ListViewItem(name);
                // The Tag keeps the ID as text; the password handler later parses it back to an
                // int.
                viewitem.Tag = id;
                // Disabled operators of either type share group 2. For example, Identity2 with
                // Enabled gets image key "Identity2" and group 1. A row matching none of the four
                // pairs is still added, but with no image key and no group.
                if (identity == "Identity1" && operator_id == "Enabled")
                {
                    viewitem.ImageKey = "Identity1";
                    viewitem.Group = lstv_顾客.Groups[0];
                }
                if (identity == "Identity1" && operator_id == "Disabled")
                {
                    viewitem.ImageKey = "Identity1Disabled";
                    viewitem.Group = lstv_顾客.Groups[2];
                }
                if (identity == "Identity2" && operator_id == "Enabled")
                {
                    viewitem.ImageKey = "Identity2";
                    viewitem.Group = lstv_顾客.Groups[1];
                }
                if (identity == "Identity2" && operator_id == "Disabled")
                {
                    viewitem.ImageKey = "Identity2Disabled";
                    viewitem.Group = lstv_顾客.Groups[2];
                }
                lstv_顾客.Items.Add(viewitem);
            }
        }
        #endregion 刷新数据
        #region 界面功能
        //双击进入
        private void lstv_顾客_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click reuses the edit button's handler.
            this.btn_修改.PerformClick();
        }
        //密码置空
        private void btn_密码置空_Click(object sender, EventArgs e)
        {
            // Zero stands for "nothing selected". The ID comes from the list or the grid depending
            // on which view toggle is checked.
            int int_ID2 = 0;
            o_Operator o_oParameter = null;
            if (btn_图形.Checked == true)
            {
                if (lstv_顾客.SelectedItems.Count > 0)
                {
                    int_ID2 = Convert.ToInt32(lstv_顾客.SelectedItems[0].Tag.ToString());
                }
            }
            if (btn_表格.Checked == true)
            {
                if (dgv_Main.CurrentRow != null)
                {
                    int_ID2 = Convert.ToInt32(dgv_Main.CurrentRow.Cells["ID"].Value.ToString());
                }
            }
            // Leaves silently when no row or item is selected.
            if (int_ID2 == 0)
            {
                return;
            }
            o_oParameter = (o_Operator)QueryOperatorById(int_ID2.ToString());
            if (o_oParameter == null)
            {
                ShowMessage("清空操作员密码失败!");
                return;
            }
            // The password is blanked on the loaded object before asking. On Cancel, Modify is
            // never called, so nothing is saved.
            o_oParameter.密码 = "";
            if (MessageBox.Show("是否清空操作员密码？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
            {
                return;
            }
            // On success, setListViewAndcount reloads the display.
            if (biz_Operator.Modify(o_oParameter))
            {
                ShowMessage("操作员密码置空成功!");
                setListViewAndcount();
            }
            else
            {
                ShowMessage("操作员密码置空失败!");
            }
        }
        #endregion 界面功能
    }
}

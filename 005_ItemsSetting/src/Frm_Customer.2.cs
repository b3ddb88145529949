using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Parameters;
using Frame;

namespace ItemsSetting
{
    public partial class Frm_Customer : Frame.FrmBaseFrame
    {
        /// <summary>
        /// 取 CustomerDataSet，已按“是否显示停用”与“顾客类型”过滤
        /// </summary>
        public DataSet getCustomerDataSet()
        {
            string strTop = "";
            // If neither the top-1000 nor the top-100 option is selected, strTop stays empty and
            // no row limit is applied.
            if (cb_数量显示类型.SelectedItem != ci_前1000名)
            {
                if (cb_数量显示类型.SelectedItem == ci_前100名)
                    strTop = "SELECT TOP 100 ";
            }
            else
                strTop = "SELECT TOP 1000 ";

            string strSql = this.getSQL();
            return new db_Customer().FillDataSet(strSql, strTop);
        }

        /// <summary>
        /// 刷新dgv，并计算合计
        /// </summary>
        /// <param name="ds">数据集</param>
        private void Refresh_dgv_并计算合计(DataSet ds)
        {
            if (ds == null)
            {
                this.dgv_Main.DataSource = null;
                this.txt_合计.Text = "";
            }
            else
            {
                this.dgv_Main.DataSource = ds.Tables[0];
                this.txt_合计.Text = "记录数：" + ds.Tables[0].Rows.Count.ToString();
                // DataTable.Compute returns DBNull for Sum over no rows, so an empty table shows a
                // blank total.
                this.txt_合计.Text = this.txt_合计.Text + "  期初应收合计：" + this.dgv_Main.Compute("Sum(期初应收)", "").ToString();
                this.txt_合计.Text = this.txt_合计.Text + "  余额合计：" + this.dgv_Main.Compute("Sum(余额)", "").ToString();
            }
        }

        /// <summary>
        /// 根据界面，生成sql语句
        /// </summary>
        /// <returns></returns>
        private string getSQL()
        {
            string strSql = "";

            if (this.chk_显示分类树.Checked)
            {
                // The root node (Level 0) and nodes without a tag add no type filter. Type IDs of
                // 0 or less do not filter either.
                if (this.custTree.SelectedNode != null && this.custTree.SelectedNode.Level != 0 && this.custTree.SelectedNode.Tag != null)
                {
                    Parameters.o_CustomerTree ct = (Parameters.o_CustomerTree)this.custTree.SelectedNode.Tag;
                    if (ct.ID_顾客类型 > 0)
                        strSql = strSql + " and ID_顾客类型 like '" + ct.ID_顾客类型.ToString() + "%'";
                }
            }

            strSql = strSql + " and " + this.Query_销售单.WhereString;

            if (this.txt_顾客名称.Text.Trim() != "")
                strSql = strSql + " and CustomerName like '%" + this.txt_顾客名称.Text.Trim().Replace("'", "''") + "%'";

            if (this.txt_电话拼音码条码.Text.Trim() != "")
            {
                string strPhone = this.txt_电话拼音码条码.Text.Trim().Replace("'", "''");
                // One search box is matched against mobile, pinyin, barcode and phone. The
                // parentheses keep these OR terms inside the surrounding AND chain.
                strSql = strSql + " and (Mobile like '%" + strPhone + "%'";
                strSql = strSql + " or Pinyin like '%" + strPhone + "%'";
                // A null barcode is compared as empty text.
                strSql = strSql + " or isnull(Customer.BarCode,'') like '%" + strPhone + "%'";
                strSql = strSql + " or Phone like '%" + strPhone + "%')";
            }

            if (strSql.Length == 0)
                strSql = " where (1<>1) ";
            else
                strSql = strSql + " ";

            // Disabled entries are hidden unless the show-disabled box is checked.
            if (!this.chk_显示停用.Checked)
                strSql = strSql + " and was_ItemClass.启用<>0 ";

            return strSql;
        }

        /// <summary>
        /// 双击表格单元格时单击修改按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_Main_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a cell runs the same path as the edit button, including its checks.
            btn_修改.PerformClick();
        }

        private void custTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            refresh_列表和头像_并合计();
        }

        /// <summary>
        /// 设置选中顾客的期初应收
        /// </summary>
        private void set期初应收()
        {
            Parameters.o_Customer obj = null; //要修改的顾客
            String strID = "";

            if (tabControl1.SelectedTab == this.tabItem_表格)
            {
                if (dgv_Main.RowCount < 1 || dgv_Main.SelectedRows.Count < 1) { MsgError("没有选中顾客"); return; }

                // The ID column name is _strObjectName followed by "ID", so it must match the
                // grid's column name.
                strID = dgv_Main.SelectedRows[0].Cells[_strObjectName + "ID"].Value.ToString();
            }

            if (tabControl1.SelectedTab == this.tabItem_图形)
            {
                if (lstv_顾客.Items.Count < 1 || lstv_顾客.SelectedItems.Count < 1) { MsgError("没有选中顾客"); return; }
                strID = lstv_顾客.SelectedItems[0].Tag.ToString();
            }

            obj = (Parameters.o_Customer)objectObser.RetrieveByID(strID);

            if (obj == null)
            {
                MsgError("没有找到该顾客");
                return;
            }

            Frame.Frm_InputDialog frm = new Frame.Frm_InputDialog();
            frm.CaptionText = "期初应收";
            frm.PromptText = "请输入期初应收的数值";
            frm.returnText = obj.期初应收.ToString();
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) return;

            string strNumber = frm.returnText;
            decimal d金额 = 0;
            try
            {
                // Convert.ToDecimal uses the current culture and throws on empty or malformed
                // text. The catch turns every such failure into one message.
                d金额 = Convert.ToDecimal(strNumber);
            }
            catch
            {
                MsgError("请输入合法数值");
                return;
            }

            //判断是否修改
            if (d金额.Equals(obj.期初应收))
                return;

            //期初应收不能小于已发生的金额
            if (d金额 < obj.已收金额 + obj.已冲金额)
            {
                MsgError("期初应收不能小于" + (obj.已收金额 + obj.已冲金额).ToString() + "，请重新输入");
                return;
            }

            // Worked example: old 500, new 300 gives a difference of 200, so 余额 and 应收余额 each drop
            // by 200. Raising the opening receivable raises both balances by the same amount.
            decimal d差额 = obj.期初应收 - d金额;
            obj.期初应收 = d金额;
            obj.余额 = obj.余额 - d差额;
            obj.应收余额 = obj.应收余额 - d差额;

            // Only 期初应收 is named here. Balances are changed in memory above, but what gets saved
            // depends on Update.
            if (!obj.Update("期初应收"))
            {
                MsgError("操作失败");
                return;
            }

            // Reload from the database so the grid and the totals line show the saved values.
            DataSet ds = this.getCustomerDataSet();
            this.Refresh_dgv_并计算合计(ds);
            MsgError("操作成功");
        }

        /// <summary>
        /// 初始化图片列表
        /// </summary>
        private void InitImageList()
        {
            Image img;

            this.imageListMain.ColorDepth = ColorDepth.Depth32Bit;

            img = (System.Drawing.Image)(Resources.GetObject("shopping_16.png"));
            this.imageListMain.Images.Add("表格", img);

            img = (System.Drawing.Image)(Resources.GetObject("customer_16.png"));
            this.imageListMain.Images.Add("顾客头像", img);

            img = (System.Drawing.Image)(Resources.GetObject("reporting_16.png"));
            this.tabItem_图形.Image = img;

            img = (System.Drawing.Image)(Resources.GetObject("切换表格"));
            this.tabItem_表格.Image = img;
        }

        /// <summary>
        /// 刷新[顾客类型列表]
        /// </summary>
        private void refresh_顾客类型列表()
        {
            Parameters.os_CustomerType objs = (Parameters.os_CustomerType)Parameters.os_CustomerType.GetObjects();
            // Groups are cleared before the null check, so a failed load leaves the list with no
            // groups.
            this.lstv_顾客.Groups.Clear();
            if (objs == null) return;

            // This group has Tag 0, so getListViewGroup("0") returns it for customers without a
            // type.
            System.Windows.Forms.ListViewGroup group = new System.Windows.Forms.ListViewGroup("无分类", System.Windows.Forms.HorizontalAlignment.Left);
            group.Name = "无分类";
            group.Header = "  无分类";
            group.Tag = 0;
            this.lstv_顾客.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] { group });

            foreach (Parameters.o_CustomerType objCustType in objs.objs)
            {
                System.Windows.Forms.ListViewGroup g1 = new System.Windows.Forms.ListViewGroup("无分类", System.Windows.Forms.HorizontalAlignment.Left);
                g1.Name = objCustType.CustomerTypeName;
                g1.Header = "  " + objCustType.CustomerTypeName;
                g1.Tag = objCustType.ID_顾客类型;
                this.lstv_顾客.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] { g1 });
            }
        }

        /// <summary>
        /// 根据类型ID，取对应的顾客类型分组
        /// </summary>
        /// <param name="ID_顾客类型"></param>
        /// <returns></returns>
        ListViewGroup getListViewGroup(String ID_顾客类型)
        {
            foreach (ListViewGroup lg in this.lstv_顾客.Groups)
            {
                // Tags hold numbers, so the match is done on their text form and the caller must
                // pass the ID as text.
                if (lg.Tag.ToString() == ID_顾客类型)
                    return lg;
            }
            return null;
        }

        private void btn_表格_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedTab = this.tabItem_表格;
            RightManage.LogFrmSwitch("首页", "顾客", "顾客", "切换表格");
        }

        private void btn_图形_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedTab = this.tabItem_图形;
            RightManage.LogFrmSwitch("首页", "顾客", "顾客", "切换图形");
        }
    }
}

/*
 * Builds a customer query from the form's filter controls, loads the matching rows into the grid
 * with a record count and two sums, and lets the user change one customer's opening receivable.
 * getCustomerDataSet puts a row limit in front of the condition chain from getSQL, and
 * Refresh_dgv_并计算合计 displays the result. set期初应收 reads the selected customer's ID from whichever
 * tab is active, saves the new amount through biz_Customer, then reloads the grid the same way.
 * refresh_顾客类型列表 fills the list view groups that getListViewGroup later searches by type ID.
 */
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
            // An empty value means no row limit: the 1000 item gives TOP 1000, the 100 item gives
            // TOP 100, and any other selection returns every matching row.
            string strTop = "";
            if (cb_数量显示类型.SelectedItem != ci_前1000名)
            {
                if (cb_数量显示类型.SelectedItem == ci_前100名)
                    strTop = "SELECT TOP 100 ";
            }
            else
                strTop = "SELECT TOP 1000 ";

            string strSql = this.getSQL();
            // "WHERE 1=1" lets each condition from getSQL begin with " and ". For example, with
            // TOP 100 and name "王" the query becomes "SELECT TOP 100 * FROM tb_Customer WHERE 1=1
            // ... and 顾客名称 like '%王%'  and isnull(已停用,0)=0 ".
            return Frame.Database.base_db.dbFunction.GetDataSet((strTop == "" ? "SELECT " : strTop) + "* FROM tb_Customer WHERE 1=1" + strSql);
        }

        /// <summary>
        /// 刷新dgv，并计算合计
        /// </summary>
        /// <param name="ds">数据集</param>
        private void Refresh_dgv_并计算合计(DataSet ds)
        {
            // A null dataset clears both the grid and the totals text.
            if (ds == null)
            {
                this.dgv_Main.DataSource = null;
                this.txt_合计.Text = "";
            }
            else
            {
                this.dgv_Main.DataSource = ds.Tables[0];
                this.txt_合计.Text = "记录数：" + ds.Tables[0].Rows.Count.ToString();
                // Compute returns DBNull when there are no rows, so the sums then show as empty
                // text.
                this.txt_合计.Text = this.txt_合计.Text + "  期初应收合计：" + ds.Tables[0].Compute("Sum(期初应收额)", "").ToString();
                this.txt_合计.Text = this.txt_合计.Text + "  余额合计：" + ds.Tables[0].Compute("Sum(应收额)", "").ToString();
            }
        }

        /// <summary>
        /// 根据界面，生成sql语句
        /// </summary>
        /// <returns></returns>
        private string getSQL()
        {
            string strSql = "";

            // The category filter applies only when the tree is visible and a non-root node tagged
            // with an o_CustomerTree is selected. An ID of 0 or less adds no filter. Matching is
            // by prefix, so code "01" also matches "0101".
            if (this.chk_显示分类树.Checked)
            {
                if (this.custTree.SelectedNode != null && this.custTree.SelectedNode.Level != 0 && this.custTree.SelectedNode.Tag != null)
                {
                    Parameters.o_CustomerTree ct = (Parameters.o_CustomerTree)this.custTree.SelectedNode.Tag;
                    if (ct.分类ID > 0)
                        strSql = strSql + " and 分类编号 like '" + ct.分类编号 + "%'";
                }
            }

            // This condition is always appended, so getWhere must return a valid SQL condition.
            strSql = strSql + " and " + this.Query_销售单.getWhere();

            // Single quotes are doubled so the typed name cannot end the SQL string literal.
            if (this.txt_顾客名称.Text.Trim() != "")
                strSql = strSql + " and 顾客名称 like '%" + this.txt_顾客名称.Text.Trim().Replace("'", "''") + "%'";

            if (this.txt_电话拼音码条码.Text.Trim() != "")
            {
                // One search term is tested against four columns. The ORs are wrapped in
                // parentheses so they form a single AND term, and isnull treats a null barcode as
                // empty text.
                string strPhone = this.txt_电话拼音码条码.Text.Trim().Replace("'", "''");
                strSql = strSql + " and (联系电话 like '%" + strPhone + "%'";
                strSql = strSql + " or 拼音码 like '%" + strPhone + "%'";
                strSql = strSql + " or isnull(条码,'') like '%" + strPhone + "%'";
                strSql = strSql + " or 联系电话2 like '%" + strPhone + "%')";
            }

            if (strSql.Length == 0)
                strSql = " where (1<>1) ";
            else
                strSql = strSql + " ";

            // Unless inactive customers are requested, only rows with 已停用 null or 0 are kept.
            if (!this.chk_显示停用.Checked)
                strSql = strSql + " and isnull(已停用,0)=0 ";

            return strSql;
        }

        /// <summary>
        /// 双击表格单元格时单击修改按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_Main_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click reuses the edit button's handler.
            btn_修改.PerformClick();
        }

        private void custTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Choosing a category node re-runs the query with the new category filter.
            refresh_列表和头像_并合计();
        }

        /// <summary>
        /// 设置选中顾客的期初应收
        /// </summary>
        private void set期初应收()
        {
            Parameters.o_Customer obj = null; //要修改的顾客
            String strID = "";

            // On the grid tab the ID comes from the column named _strObjectName + "ID"; on the
            // picture tab it comes from the item's Tag. If neither tab is active, strID stays "".
            if (tabControl1.SelectedTab == this.tabItem_表格)
            {
                if (dgv_Main.RowCount < 1 || dgv_Main.SelectedRows.Count < 1) { MessageBox.Show("没有选中顾客"); return; }

                strID = dgv_Main.SelectedRows[0].Cells[_strObjectName + "ID"].Value.ToString();
            }

            if (tabControl1.SelectedTab == this.tabItem_图形)
            {
                if (lstv_顾客.Items.Count < 1 || lstv_顾客.SelectedItems.Count < 1) { MessageBox.Show("没有选中顾客"); return; }
                strID = lstv_顾客.SelectedItems[0].Tag.ToString();
            }

            obj = Parameters.biz_Customer.Query_oByID(strID);

            if (obj == null)
            {
                MessageBox.Show("没有找到该顾客");
                return;
            }

            Frame.Frm_InputDialog frm = new Frame.Frm_InputDialog();
            frm.CaptionText = "期初应收";
            frm.PromptText = "请输入期初应收的数值";
            frm.returnText = obj.期初应收额.ToString();
            // The dialog starts with the current value, and Cancel leaves the customer unchanged.
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) return;

            string strNumber = frm.returnText;
            decimal d金额 = 0;
            try
            {
                // Non-numeric text makes Convert.ToDecimal throw, and the catch reports it.
                d金额 = Convert.ToDecimal(strNumber);
            }
            catch
            {
                MessageBox.Show("请输入合法数值");
                return;
            }

            //判断是否修改
            if (d金额.Equals(obj.期初应收额))
                return;

            //期初应收不能小于已发生的金额
            if (d金额 < obj.期初已收额 + obj.期初优惠额)
            {
                // Example: with 200 already received and 50 discounted, the lowest allowed value
                // is 250.
                MessageBox.Show("期初应收不能小于" + (obj.期初已收额 + obj.期初优惠额).ToString() + "，请重新输入");
                return;
            }

            // The change is applied as a difference so the balances move by the same amount. For
            // example, raising the value from 500 to 800 gives a difference of -300, so 应收额 and
            // 期初欠款额 each rise by 300.
            decimal d差额 = obj.期初应收额 - d金额;
            obj.期初应收额 = d金额;
            obj.应收额 = obj.应收额 - d差额;
            obj.期初欠款额 = obj.期初欠款额 - d差额;

            // A false result stops the method before the reload and the success message.
            if (!Parameters.biz_Customer.Modify(obj, "期初应收额"))
            {
                MessageBox.Show("操作失败");
                return;
            }

            // Reloads the grid with the current filters so the totals include the new amount.
            DataSet ds = this.getCustomerDataSet();
            this.Refresh_dgv_并计算合计(ds);
            MessageBox.Show("操作成功");
        }

        /// <summary>
        /// 初始化图片列表
        /// </summary>
        private void InitImageList()
        {
            Image img;

            // 32-bit depth keeps the icons' transparency.
            this.imageListMain.ColorDepth = ColorDepth.Depth32Bit;

            img = (System.Drawing.Image)(Properties.Resources.ResourceManager.GetObject("shopping_16.png"));
            // The icons are stored under keys so list items can refer to them by name.
            this.imageListMain.Images.Add("表格", img);

            img = (System.Drawing.Image)(Properties.Resources.ResourceManager.GetObject("customer_16.png"));
            this.imageListMain.Images.Add("顾客头像", img);

            img = (System.Drawing.Image)(Properties.Resources.ResourceManager.GetObject("reporting_16.png"));
            this.tabItem_图形.Image = img;

            img = (System.Drawing.Image)(Properties.Resources.ResourceManager.GetObject("切换表格"));
            this.tabItem_表格.Image = img;
        }

        /// <summary>
        /// 刷新[顾客类型列表]
        /// </summary>
        private void refresh_顾客类型列表()
        {
            Parameters.os_CustomerType objs = Parameters.biz_CustomerType.QueryAll();
            // Groups are cleared before the null check, so a failed query leaves the list with no
            // groups.
            this.lstv_顾客.Groups.Clear();
            if (objs == null) return;

            // The default group has Tag 0, so getListViewGroup("0") returns it.
            System.Windows.Forms.ListViewGroup group = new System.Windows.Forms.ListViewGroup("无分类", System.Windows.Forms.HorizontalAlignment.Left);
            group.Name = "无分类";
            group.Header = "  无分类";
            group.Tag = 0;
            this.lstv_顾客.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] { group });

            foreach (Parameters.o_CustomerType objCustType in objs.objs)
            {
                // The constructor's "无分类" header is overwritten on the next lines; Name and Header
                // take the type name.
                System.Windows.Forms.ListViewGroup g1 = new System.Windows.Forms.ListViewGroup("无分类", System.Windows.Forms.HorizontalAlignment.Left);
                g1.Name = objCustType.类型名称;
                g1.Header = "  " + objCustType.类型名称;
                g1.Tag = objCustType.顾客类型ID;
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
                // Tags are compared as text, so a Tag of 3 matches "3". The method returns null
                // when no group matches.
                if (lg.Tag.ToString() == ID_顾客类型)
                    return lg;
            }
            return null;
        }

        private void btn_表格_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedTab = this.tabItem_表格;
            // Writes the tab switch to the application log.
            SaveLog.Write_App("首页,顾客,顾客,切换表格");
        }

        private void btn_图形_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedTab = this.tabItem_图形;
            SaveLog.Write_App("首页,顾客,顾客,切换图形");
        }
    }
}

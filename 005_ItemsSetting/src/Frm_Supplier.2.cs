/*
 * Handles deletion of the selected supplier and rebuilds the supplier views from one filtered
 * query. Deletion reads the record ID from whichever tab is active, refuses when stock-in
 * documents or account records exist, asks for confirmation, then removes the supplier and its
 * appended info rows. After a successful delete, setListViewAndcount fetches a DataSet once
 * through getSupplierDataSet and getSQL. It passes that DataSet to both the grouped list view and
 * the grid, so the two tabs show the same rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Frame;
using Parameters;
using System.Data;

namespace ItemsSetting
{
    public partial class Frm_Supplier : FrmBaseFrame
    {
        #region 按钮

        private void btn_删除_Click(object sender, EventArgs e)
        {
            o_Supplier os1 = null;
            string strRecord_ID = "";

            // 删除供应商信息
            if (tabControl1.SelectedTab == tabItem_表格)
            {
                if (dgv_Main.RowCount < 1)
                {
                    return;
                }
                if (dgv_Main.SelectedRows.Count < 1)
                {
                    return;
                }
                // The grid column name is built from _strObjectName, so the ID column must be
                // named after it; for "供应商" that is "供应商ID".
                strRecord_ID = dgv_Main.SelectedRows[0].Cells[_strObjectName + "ID"].Value.ToString();
            }
            else if (tabControl1.SelectedTab == tabItem_图形)
            {
                if (lstv_供应商.Items.Count < 1) { return; }
                if (lstv_供应商.SelectedItems.Count < 1) { return; }
                // The list view keeps the supplier ID in each item's Tag, set by refresh_List供应商.
                strRecord_ID = lstv_供应商.SelectedItems[0].Tag.ToString();
            }
            else
            {
                 strRecord_ID = "";
            }

            os1 = biz_Supplier.Query_oByID(strRecord_ID);
            if (os1 == null)
            {
                return;
            }

            // The condition text is built from _strObjectName and the numeric ID, e.g. "供应商ID  =
            // 12", and is used unquoted.
            os_Piao_In os_p = biz_Piao_In.Query_osByCond(_strObjectName + "ID  =  " + os1.供应商ID);
            if (os_p != null)
            {
                if (os_p.objs != null && os_p.objs.Length > 0)
                {
                    MessageBox.Show("此" + _strObjectName + "已有入库单据，不能删除！");
                    return;
                }
            }

            string strKey = " where Record_ID=" + strRecord_ID;
            // Any account record at all for this 供应商ID blocks deletion, so a supplier with
            // history can only be hidden through 停用, not removed.
            os_YingSF_rec os_rec = biz_YingSF_rec.Query_osByCond(strKey);
            if (os_rec != null)
            {
                MessageBox.Show("此" + _strObjectName + "已有往来记录，不能删除！");
                return;
            }

            // Confirmation comes only after both blocking checks, so the user is never asked about
            // a delete that would be refused.
            string str = "确定要删除:" + _strObjectName + os1.名称 + "？";

            if (MessageBox.Show(str, "操作确认", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }

            // Appended info is removed only after the supplier row itself is deleted; on failure
            // nothing else is touched.
            if (!biz_Supplier.Delete(strRecord_ID))
            {
                MessageBox.Show("删除失败！");
                return;
            }

            os_SupplierAppend os_add = biz_SupplierAppend.Query_osByCond(" where 供应商编号=" + strRecord_ID);
            if (os_add != null)
            {
                // Each appended row is deleted one at a time by its own 信息ID, not by the supplier
                // number.
                for (int i = 0; i < os_add.objs.Length; i++)
                {
                    int iRecord_ID = os_add.objs[i].信息ID;
                    biz_SupplierAppend.Delete(iRecord_ID.ToString());
                }

            }

            // Refreshes both tabs so the deleted supplier disappears from the grid and the list
            // view together.
            setListViewAndcount();

        }



        #endregion


        #region 子程序

        #region 程序运行过程

        /// <summary>
        ///  更新编辑、新增窗体数据后刷新供应商列表。
        /// </summary>
        public void setListViewAndcount()
        {
            // Fetching once and sharing the DataSet keeps the list view, grid and totals
            // consistent.
            DataSet ds = null;

            ds = getSupplierDataSet();

            refresh_List供应商(ds);

            RefreshData(ds);

        }


        #endregion


        #region 数据刷新
        public DataSet getSupplierDataSet()
        {
            string strSql;
            Parameters.db_Supplier db1 = new Parameters.db_Supplier();
            strSql = getSQL();

            // getSQL returns clauses that each start with " AND", so "1=1" gives them a valid head
            // even when no filter is set.
            DataSet ds = db1.SelectByCond("1=1" + strSql);
            return ds;
        }
        private string getSQL()
        {
            string strSql = "";

            // Unless 显示停用 is ticked, disabled suppliers are excluded.
            if (chk_显示停用.Checked == false)
            {
                strSql = strSql + " AND 停用 = 0 ";
            }

            if (txt_供应商名称.Text != "")
            {
                // Single quotes are doubled so the typed text stays inside the literal; with "张"
                // this adds " AND 供应商名称 LIKE '张%'", a prefix match.
                strSql = strSql + " AND 供应商名称 LIKE " + '\'' + txt_供应商名称.Text.Replace("'", "''") + '%' + '\'';
            }

            if (txt_电话拼音码.Text != "")
            {
                // Phone and pinyin code are matched with OR inside parentheses, so the pair acts
                // as one condition alongside the other ANDs.
                strSql = strSql + " AND (电话 LIKE '" + txt_电话拼音码.Text.Replace("'", "''") + "%'";
                strSql = strSql + " OR 拼音码 LIKE '" + txt_电话拼音码.Text.Replace("'", "''") + "%')";
            }
            return strSql;
        }

        /// <summary>
        /// 表格刷新
        /// </summary>
        /// <param name="ds"></param>
        private void RefreshData(DataSet ds)
        {
            if (ds != null)
            {
                dgv_Main.DataSource = ds.Tables[0];
                txt_合计.Text = "合计：" + ds.Tables[0].Rows.Count;
                // Compute sums over all rows in the table; with no rows the result is DBNull,
                // which prints as an empty string.
                txt_合计.Text = txt_合计.Text + "    应付合计：" + ds.Tables[0].Compute("Sum(应付额)", "").ToString();
                txt_合计.Text = txt_合计.Text + "    余额合计：" + ds.Tables[0].Compute("Sum(预付款)", "").ToString();
            }
            else
            {
                // A null DataSet clears the grid and the totals line instead of leaving stale
                // rows.
                dgv_Main.DataSource = null;
                txt_合计.Text = "";
            }
        }



        #endregion


        /// <summary>
        /// 查询供应商类型
        /// </summary>
        private void refresh_供应商类型列表()
        {
            string[] strGroup;


            string s1 = "";

            // The type list arrives as a comma-separated string with quotes; e.g. "'A','B',"
            // becomes "A,B," and then, after trimming commas, the array ["A","B"].
            string strGroup2 = biz_Supplier.getSupplierType().Replace("'", "");
            strGroup = strGroup2.Trim(',').Split(',');

            lstv_供应商.Groups.Clear();
            // The "未分组" group is always added first, with an empty Tag, to hold suppliers that
            // have no classification.
            ListViewGroup ls_group = new ListViewGroup("未分组", HorizontalAlignment.Left);//创建新分组


            ls_group.Header = "未分组"; //设置可选项的名称
            ls_group.Name = "lvg_未分组";
            ls_group.Tag = "";
            lstv_供应商.Groups.Add(ls_group);//将新建立的组加入到可选项
            //显示分组

            for (int i = 0; i < strGroup.Length; i++)
            {
                s1 = strGroup[i];
                // Empty entries from doubled commas are skipped, so no group gets a blank header.
                if (s1 != "")
                {
                    ls_group = new ListViewGroup(s1, HorizontalAlignment.Left);//创建新分组
                    ls_group.Header = s1; //设置可选项的名称
                    ls_group.Name = "lvg_" + s1;
                    ls_group.Tag = s1;
                    lstv_供应商.Groups.Add(ls_group);//将新建立的组加入到可选项
                }
            }

        }
        private void refresh_List供应商(DataSet ds)
        {
            // Groups are rebuilt before the items, because each item is assigned a group found by
            // header.
            refresh_供应商类型列表();

            lstv_供应商.Items.Clear();

            if (ds != null)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    string strText = (((DataRow)ds.Tables[0].Rows[i]))["供应商ID"].ToString();
                    string strValue;
                    if ((((DataRow)ds.Tables[0].Rows[i]))["供应商分类"].ToString() == "")
                    {
                        // An empty classification is mapped to the header of the fallback group
                        // created in refresh_供应商类型列表.
                        strValue = "未分组";
                    }
                    else
                    {
                        strValue = (((DataRow)ds.Tables[0].Rows[i]))["供应商分类"].ToString();
                    }

                    string[] vals;
                    vals = new string[1];
                    vals[0] = (((DataRow)ds.Tables[0].Rows[i]))["名称"].ToString();
                    ListViewItem lvi1 = new ListViewItem(vals);


                    string ss = strValue;

                    // Tag stores the supplier ID that btn_删除_Click reads back from the selected
                    // item.
                    lvi1.Tag = strText;
                    lvi1.Group = getListViewGroup(ss);
                    lstv_供应商.Items.AddRange(new ListViewItem[] { lvi1 });
                }
            }
        }

        private ListViewGroup getListViewGroup(string 供应商分类)
        {

            ListViewGroup o = null;
            // Matches on the header text; if several groups share a header the last one wins, and
            // with no match null is returned, leaving the item outside any group.
            foreach (ListViewGroup o1 in this.lstv_供应商.Groups)
            {
                if (o1.Header.ToString() == 供应商分类)
                {
                    o = o1;
                }
            }

            return o;
        }
        /// <summary>
        /// Double-click and Enter in the grid both go through Modification, so they behave the
        /// same.
        /// </summary>
        private void dgv_Main_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Modification();
        }

        private void dgv_Main_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                Modification();
            }
        }
        #endregion
    }
}

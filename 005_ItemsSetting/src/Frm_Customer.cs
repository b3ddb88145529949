/*
 * A WinForms form for maintaining customers. It shows them either in a grid tab or in an icon list
 * tab, picked by a global ini setting. Adding, copy-adding and editing all go through the
 * FrmD_InputCustomer dialog, with operator-type codes "1", "2" and "4". Every button handler reads
 * the selected customer ID from whichever tab is showing, loads the customer through
 * Parameters.biz_Customer, acts on it and then reloads both views and the totals. The refresh does
 * nothing until Load has set _IsInitOk, so Load must finish before any data is shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Common;



namespace ItemsSetting
{
    public partial class Frm_Customer : Frame.FrmBaseFrame
    {
        public Frm_Customer()
        {
            caAction = "";
            // This name is also part of the key column name, e.g. "顾客" gives "顾客ID". Changing it
            // changes which grid column the handlers read.
            this._strObjectName = "顾客";

            InitializeComponent();
        }
        
        private void FrmQ_Customer_Load(object sender, EventArgs e)
        {
            dgv_Main.ShowCellToolTips = false;//去掉列工具提示

            if (Parameters.biz_Right.os_NowOperatorRights == null)
            {
                // Without rights management the 选定价格 column is dropped, so nothing later in this
                // form looks it up by name.
                dgv_Main.Columns.Remove("选定价格");
            }

            DB_Q = Query_销售单;

            InitImageList();

            // The view mode comes from the global ini with "容器" as the default. "容器" keeps the
            // grid tab and removes the 图形 tab, and any other stored value does the reverse. After
            // this only one of the two tabs exists, which is why every handler branches on
            // SelectedTab.
            string strRUN = Frame.IniSetting.LoadGlobalSet("Frm_Customer", "ViewMode", "容器");

            if (strRUN == "容器")
            {
                tabControl1.RemoveTab(tabItem_图形);
            }
            else
            {
                tabControl1.RemoveTab(tabItem_表格);
            }

            //数量
            cb_数量显示类型.SelectedIndex = 0;

            // The flag is set only after the columns, tabs and combo box are prepared.
            // refresh_列表和头像_并合计 returns early until then, so refreshes from the Shown handler or
            // the buttons never run against a half-built form.
            this._IsInitOk = true;

            setControls_售价方案();
        }

        public void setControls_售价方案()
        {
            // In 选定价格 mode the 选定价格 column is editable, 顾客类型 is not, and the type menu is hidden.
            // The other mode reverses all three.
            if (Frame.global_Set.CustomerTypeCaption == "选定价格")
            {
                // While dgvToolButton1.is_保存 is true, the cell edit styles are left unchanged and
                // only the menu visibility follows the mode.
                if (!dgvToolButton1.is_保存)
                {
                    DgvCellStyle_Colors_Edit(dgv_Main.Columns["选定价格"], true);

                    DgvCellStyle_Colors_Edit(dgv_Main.Columns["顾客类型"], false);
                }

                设定顾客类型ToolStripMenuItem.Visible = false;

                return;
            }

            if (!dgvToolButton1.is_保存)
            {
                DgvCellStyle_Colors_Edit(dgv_Main.Columns["选定价格"], false);

                DgvCellStyle_Colors_Edit(dgv_Main.Columns["顾客类型"], true);
            }

            设定顾客类型ToolStripMenuItem.Visible = true;
        }

        private void Frm_Customer_Shown(object sender, EventArgs e)
        {
            this.custTree.Refresh_Tree();


            refresh_列表和头像_并合计();
        }

        private void btn_新增_Click(object sender, EventArgs e)
        {
            Add(false);
        }

        private void btn_复制新增_Click(object sender, EventArgs e)
        {
            Add(true);
        }


        private void btn_修改_Click(object sender, EventArgs e)
        {
            Parameters.o_Customer o = null;

            // The default "0" is used when neither tab matches. The lookup then runs with "0", and
            // a null result shows the select prompt below.
            string strValue = "0";

            if (this.tabControl1.SelectedTab == this.tabItem_表格)
            {
                if (dgv_Main.RowCount < 1)
                {
                    return;
                }

                if (dgv_Main.SelectedRows.Count < 1)
                {
                    return;
                }

                // The key column name is built from _strObjectName, so with "顾客" this reads the
                // "顾客ID" cell of the first selected row.
                strValue = dgv_Main.SelectedRows[0].Cells[_strObjectName + "ID"].Value.ToString();
            }
            else if (this.tabControl1.SelectedTab == this.tabItem_图形)
            {
                if (lstv_顾客.Items.Count < 1)
                {
                    return;
                }

                if (lstv_顾客.SelectedItems.Count < 1)
                {
                    return;
                }

                // In the icon view each list item's Tag holds the customer ID, which is used in
                // the same way as the grid cell value.
                strValue = lstv_顾客.SelectedItems[0].Tag.ToString();
            }

            o = Parameters.biz_Customer.Query_oByID(strValue);

            if (o == null)
            {
                MessageBox.Show("请选择" + _strObjectName + ".");
                return;
            }

            Common.FrmD_InputCustomer frmD = new Common.FrmD_InputCustomer();

            frmD._oCustomer = o;

            frmD._strOperatorType = "2";

            frmD._CustomerTreeNumber = o.分类编号;

            // The category name is looked up only so the dialog can display it. If no category
            // matches, the dialog gets an empty text instead of null.
            Parameters.o_CustomerTree ytyDJ = Parameters.biz_CustomerTree.Query_oByCond(" where 分类编号='" + o.分类编号 + "'");

            frmD._CustomerTreeText = ytyDJ == null ? "" : ytyDJ.名称;

            if (frmD.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            // The views are reloaded only when the dialog was not cancelled. The old selection is
            // then restored by ID in the grid tab only, because the icon list has no reselect step
            // here.
            refresh_列表和头像_并合计();

            if (this.tabControl1.SelectedTab == this.tabItem_表格)
            {
                CommonFunction.Set_DgvSelectedRow(dgv_Main, "顾客ID", strValue);
            }
        }

        private void btn_删除_Click(object sender, EventArgs e)
        {
            Parameters.o_Customer o = null;

            string strValue = "";

            if (this.tabControl1.SelectedTab == tabItem_表格)
            {
                if (dgv_Main.RowCount < 1)
                {
                    return;
                }

                if (dgv_Main.SelectedRows.Count < 1)
                {
                    return;
                }

                strValue = dgv_Main.SelectedRows[0].Cells[_strObjectName + "ID"].Value.ToString();
            }
            else if (this.tabControl1.SelectedTab == this.tabItem_图形)
            {
                if (lstv_顾客.Items.Count < 1)
                {
                    return;
                }

                if (lstv_顾客.SelectedItems.Count < 1)
                {
                    return;
                }

                strValue = lstv_顾客.SelectedItems[0].Tag.ToString();
            }

            o = Parameters.biz_Customer.Query_oByID(strValue);

            if (o == null)
            {
                return;
            }

            // is允许删除顾客 returns a reason text. Any non-empty text blocks the deletion and is shown
            // to the user as is.
            string wKkN2 = Parameters.biz_Customer.is允许删除顾客(o);

            if (wKkN2 != "")
            {
                MessageBox.Show(wKkN2);
                return;
            }

            if (MessageBox.Show("确定要删除" + _strObjectName + "：" + o.顾客名称 + " 吗?", "该记录与 xxxxx 等有关，不能被删除。", System.Windows.Forms.MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }

            if (!Parameters.biz_Customer.Delete(strValue))
            {
                MessageBox.Show("删除失败.");
                return;
            }

            // Appended info rows are removed only after the customer row itself was deleted. Each
            // matching row is deleted one by one by its 信息ID, and a null result skips this step.
            Parameters.os_CustomerAppend g = Parameters.biz_CustomerAppend.Query_osByCond(@"
顾客ID in (" + strValue + ")");

            if (g != null)
            {
                for (int i = 0; i < g.objs.Length; i++)
                {
                    int FUtG = g.objs[i].信息ID;

                    Parameters.biz_CustomerAppend.Delete(FUtG.ToString());
                }
            }

            refresh_列表和头像_并合计();
        }

        /// <summary>
        /// With IsCopyNew true, the selected customer is loaded and used as a template, and the
        /// dialog opens with type "4". With false, the dialog gets a null customer and type "1",
        /// and the tree selection may preset the category. In both cases the views are refreshed
        /// and the new row is selected only if the dialog is not cancelled.
        /// </summary>
        private void Add(bool IsCopyNew)
        {
            #region<<-------------int-------------->>


            Parameters.o_Customer Describe = null;

            #endregion


            #region<<-------------string-------------->>
            string strValue = "";
            #endregion


            #region<<-------------fm-------------->>
            Common.FrmD_InputCustomer frmD = new Common.FrmD_InputCustomer();
            #endregion


            if (IsCopyNew)
            {
                if (this.tabControl1.SelectedTab == this.tabItem_表格)
                {
                    if (dgv_Main.RowCount < 1)
                    {
                        return;
                    }

                    if (dgv_Main.SelectedRows.Count < 1)
                    {
                        return;
                    }

                    strValue = dgv_Main.SelectedRows[0].Cells[_strObjectName + "ID"].Value.ToString();

                    Describe = Parameters.biz_Customer.Query_oByID(strValue);
                }

                if (this.tabControl1.SelectedTab == this.tabItem_图形)
                {
                    if (lstv_顾客.Items.Count < 1)
                    {
                        return;
                    }

                    if (lstv_顾客.SelectedItems.Count < 1)
                    {
                        return;
                    }

                    strValue = lstv_顾客.SelectedItems[0].Tag.ToString();

                    Describe = Parameters.biz_Customer.Query_oByID(strValue);
                }

                if (Describe == null)
                {
                    MessageBox.Show("请选择" + _strObjectName + ".");
                    return;
                }

                // The copy keeps descriptive fields such as 分类编号. Its ID and all receivable,
                // prepaid, stored-value, points and opening-balance fields are zeroed, so none of
                // the source customer's money or points carry over.
                Describe.顾客ID = 0;

                Describe.应收额 = 0;

                Describe.积分 = 0;

                Describe.期初欠款额 = 0;

                Describe.预收款 = 0;

                Describe.累计消费金额 = 0;

                Describe.储值金额 = 0;

                Describe.累计积分 = 0;

                Describe.期初预收额 = 0;

                Describe.期初优惠额 = 0;

                frmD._CustomerTreeNumber = Describe.分类编号;

                #region<<-------------obj-------------->>
                Parameters.o_CustomerTree Treed = Parameters.biz_CustomerTree.Query_oByCond(" where 分类编号='" + Describe.分类编号 + "'");
                #endregion

                frmD._CustomerTreeText = Treed == null ? "" : Treed.名称;

                frmD._strOperatorType = "4";
            }
            else
            {
                // Level 0 is the tree root, which carries no category. Only nodes below it preset
                // the category number and full path name in the dialog.
                if (custTree.SelectedNode != null && custTree.SelectedNode.Level > 0)
                {
                    frmD._CustomerTreeNumber = ((Parameters.o_CustomerTree)custTree.SelectedNode.Tag).分类编号;

                    frmD._CustomerTreeText = custTree.getFullPathName(custTree.SelectedNode);
                }

                frmD._strOperatorType = "1";
            }

            frmD._oCustomer = Describe;

            if (frmD.ShowDialog() != DialogResult.Cancel)
            {
                
                refresh_列表和头像_并合计();

                if (this.tabControl1.SelectedTab == this.tabItem_表格)
                {
                    // The new row is found through the customer object the dialog holds after
                    // closing. For a plain add, Describe was null when passed in, so this depends
                    // on the dialog filling _oCustomer.
                    CommonFunction.Set_DgvSelectedRow(dgv_Main, "顾客ID", frmD._oCustomer.顾客ID.ToString());
                }
            }
        }




        /// <summary>
        /// A single DataSet is fetched and passed to both the icon list builder and the grid/totals
        /// builder, so the two views and the totals show the same data from one query.
        /// </summary>
        public void refresh_列表和头像_并合计()
        {
            if (!_IsInitOk)
            {
                return;
            }

            DataSet ds = getCustomerDataSet();

            refresh_列表和头像(ds);

            Refresh_dgv_并计算合计(ds);

        }
    }
}

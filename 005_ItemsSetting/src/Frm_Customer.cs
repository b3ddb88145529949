using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Common;



namespace ItemsSetting
{
    public partial class Frm_Customer : Frame.FrmBaseFrame
    {
        /// <summary>
        /// caAction and _strObjectName are set before InitializeComponent, so the designer code
        /// already sees them.
        /// </summary>
        public Frm_Customer()
        {
            caAction = "";
            // This name is also part of the key column name, e.g. "顾客" gives "顾客编号". Changing it
            // changes which grid column the handlers read.
            this._strObjectName = "顾客";

            InitializeComponent();
        }
        
        private void FrmQ_Customer_Load(object sender, EventArgs e)
        {
            dgv_Main.ShowCellToolTips = false;//去掉列工具提示

            if (!Basal.CC_RightManage.CC_UseRightManage)
            {
                // Without rights management the 售价方案 column is dropped, so nothing later in this
                // form looks it up by name.
                dgv_Main.Columns.Remove("售价方案");
            }

            DB_Q = Query_销售单;

            InitImageList();

            string strRUN = (string)Common.cIni.ReadValue("Frm_Customer", "ViewMode", "Setting.ini", "容器");

            // The setting defaults to "容器", which keeps the table tab. Any other value keeps the
            // icon tab instead. Only one tab ever remains, which is why the handlers branch on
            // SelectedTab.
            if (strRUN == "容器")
            {
                tabControl1.RemoveTab(tabItem_图形);
            }
            else
            {
                tabControl1.RemoveTab(tabItem_表格);
            }

            //数量
            Common.DgvCommon.InitdgvNum(cb_数量显示类型,0);

            // This must be set before Shown calls refresh_列表和头像_并合计, which does nothing until it
            // is true.
            this._IsInitOk = true;

            setControls_售价方案();
        }

        public void setControls_售价方案()
        {
            // In 会员价 mode the 会员价 column is editable, 顾客类型 is not, and the type menu is hidden.
            // The other mode reverses all three.
            if (Common.cContent.Text.GetProjectInitial == "会员价")
            {
                // Cell styles change only when is_保存 is false. Menu visibility is updated either
                // way.
                if (!dgvToolButton1.is_保存)
                {
                    Common.cAccessory.DgvCellStyle_Colors_Edit(dgv_Main.Columns["会员价"], true);

                    Common.cAccessory.DgvCellStyle_Colors_Edit(dgv_Main.Columns["顾客类型"], false);
                }

                设定顾客类型ToolStripMenuItem.Visible = false;

                return;
            }

            if (!dgvToolButton1.is_保存)
            {
                Common.cAccessory.DgvCellStyle_Colors_Edit(dgv_Main.Columns["会员价"], false);

                Common.cAccessory.DgvCellStyle_Colors_Edit(dgv_Main.Columns["顾客类型"], true);
            }

            设定顾客类型ToolStripMenuItem.Visible = true;
        }

        private void Frm_Customer_Shown(object sender, EventArgs e)
        {
            // The type tree is filled before the list and totals are loaded.
            this.custTree.schCustList();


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

            // This stays "0" when neither tab matches, and the lookup below then decides whether
            // to continue.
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

                strValue = dgv_Main.SelectedRows[0].Cells[_strObjectName + "编号"].Value.ToString();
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

            o = (Parameters.o_Customer)Parameters.o_Customer.GetObject(strValue);

            if (o == null)
            {
                MessageBox.Show("请选择" + _strObjectName + ".");
                return;
            }

            Common.FrmD_InputCustomer frmD = new Common.FrmD_InputCustomer();

            frmD._oCustomer = o;

            frmD._strOperatorType = "普通修改";

            frmD._CustomerTreeNumber = o.顾客类型;

            // Deleted types are excluded, so a customer whose type was removed gets an empty type
            // text.
            Parameters.o_CustomerTree ytyDJ = (Parameters.o_CustomerTree)Parameters.o_CustomerTree.GetObject_BySql("select * from 顾客类型 where number=" + o.顾客类型 + " and deletemark=0");

            frmD._CustomerTreeText = ytyDJ == null ? "" : ytyDJ.name;

            if (frmD.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            refresh_列表和头像_并合计();

            if (this.tabControl1.SelectedTab == this.tabItem_表格)
            {
                // The row is reselected only in table view. The icon view keeps no selection after
                // a refresh.
                Common.DgvCommon.SelectRow(dgv_Main, "number", strValue);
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

                strValue = dgv_Main.SelectedRows[0].Cells[_strObjectName + "编号"].Value.ToString();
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

            o = (Parameters.o_Customer)Parameters.o_Customer.GetObject(strValue);

            if (o == null)
            {
                return;
            }

            // A non-empty result means the customer is still referenced, and deletion stops after
            // showing that text.
            string wKkN2 = (string)o.CheckReference();

            if (wKkN2 != "")
            {
                MessageBox.Show(wKkN2);
                return;
            }

            if (MessageBox.Show("确定要删除" + _strObjectName + "：" + o.name + " 吗?", "该记录与 xxxxx 等有关，不能被删除。", System.Windows.Forms.MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }

            // The main record is deleted first. If that fails, the append records are left
            // untouched.
            if (!Parameters.o_Customer.Delete(strValue))
            {
                MessageBox.Show("删除失败.");
                return;
            }

            Parameters.os_CustomerAppend g = (Parameters.os_CustomerAppend)Parameters.os_CustomerAppend.GetObjects_BySql(@"
select * from 顾客 where number in " + strValue);

            if (g != null)
            {
                for (int i = 0; i < g.objs.Length; i++)
                {
                    int FUtG = g.objs[i].number;

                    Parameters.os_CustomerAppend.Delete(FUtG.ToString());
                }
            }

            refresh_列表和头像_并合计();
        }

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

                    strValue = dgv_Main.SelectedRows[0].Cells[_strObjectName + "编号"].Value.ToString();

                    Describe = (Parameters.o_Customer)Parameters.o_Customer.GetObject(strValue);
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

                    Describe = (Parameters.o_Customer)Parameters.o_Customer.GetObject(strValue);
                }

                if (Describe == null)
                {
                    MessageBox.Show("请选择" + _strObjectName + ".");
                    return;
                }

                // Number and all money or points totals are zeroed, so the copy carries none of
                // the source customer's balances or identity.
                Describe.number = 0;

                Describe.余额 = 0;

                Describe.积分 = 0;

                Describe.欠款 = 0;

                Describe.预存款 = 0;

                Describe.累计消费 = 0;

                Describe.累计充值 = 0;

                Describe.累计退货 = 0;

                Describe.赠送金额 = 0;

                Describe.优惠金额 = 0;

                // A copy keeps the source customer's type, looked up again by number.
                frmD._CustomerTreeNumber = Describe.顾客类型;

                #region<<-------------obj-------------->>
                Parameters.o_CustomerTree Treed = (Parameters.o_CustomerTree)Parameters.o_CustomerTree.GetObject_BySql("select * from 顾客类型 where number=" + Describe.顾客类型 + " and deletemark=0");
                #endregion

                frmD._CustomerTreeText = Treed == null ? "" : Treed.name;

                frmD._strOperatorType = "复制添加";
            }
            else
            {
                // Level 0 is the tree root. Only a deeper node preselects a type, and its Tag must
                // hold an o_CustomerTree.
                if (custTree.SelectedNode != null && custTree.SelectedNode.Level > 0)
                {
                    frmD._CustomerTreeNumber = ((Parameters.o_CustomerTree)custTree.SelectedNode.Tag).number;

                    frmD._CustomerTreeText = (string)custTree.GetNodeText(custTree.SelectedNode);
                }

                frmD._strOperatorType = "添加";
            }

            // For a plain add this stays null, so the dialog starts empty.
            frmD._oCustomer = Describe;

            if (frmD.ShowDialog() != DialogResult.Cancel)
            {
                
                refresh_列表和头像_并合计();

                if (this.tabControl1.SelectedTab == this.tabItem_表格)
                {
                    // The row is found by the number held in the dialog's customer object after it
                    // closes.
                    Common.DgvCommon.SelectRow(dgv_Main, "number", frmD._oCustomer.number.ToString());
                }
            }
        }




        public void refresh_列表和头像_并合计()
        {
            // Load sets _IsInitOk last, so a refresh fired during setup returns here without
            // querying.
            if (!_IsInitOk)
            {
                return;
            }

            DataSet ds = getCustomerDataSet();

            // One DataSet feeds the icon list, the grid and the totals, so all three views show
            // the same snapshot from a single query.
            refresh_列表和头像(ds);

            Refresh_dgv_并计算合计(ds);

        }
    }
}

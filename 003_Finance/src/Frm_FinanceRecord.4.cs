/*
 * Fills the summary labels with cash, bank, fixed-asset, receivable, payable, advance, inventory
 * and total figures, colours voided rows blue in the asset and operating grids, and sends the
 * summary images to the matching node of the asset ledger tab. Tree, checkbox and tree-click
 * events all lead to RefreshData, while editing assets opens a modal dialog behind a rights check
 * and then rebuilds the asset tree. The grid helpers share one column convention: the prefix "资产"
 * or "经营" joined to a column name such as "已作废" or "费用记录ID".
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Parameters;
using ItemsSetting;
using RightManage;
using System.Data.SqlClient;
using Frame;

namespace Finance
{
    public partial class Frm_FinanceRecord : FrmBaseFrame
    {
        /// <summary>
        /// 数据显示在汇总上
        /// </summary>
        private void Refresh_财务费用统计显示()//显示汇总数据
        {
            // Every figure starts at zero, so a missing record or a null DataSet adds nothing to
            // the total.
            decimal dCash = 0;
            decimal d固定资产 = 0;
            decimal dBanck = 0;
            decimal d应收 = 0;
            decimal d应付 = 0;
            decimal d总库存 = 0;
            decimal d总资产 = 0;
            decimal d预收款 = 0;
            decimal d预付款 = 0;

            Parameters.o_Finance_ZiChan z;
            DataSet ds客户;
            DataSet ds供应商;

            // Cash comes from the record flagged XiaoKeXianJin=1, and z is reassigned below for
            // the fixed-asset lookup.
            z = Parameters.biz_Finance_ZiChan.Query_oByCond("XiaoKeXianJin=1");
            if (z != null)
                dCash = z.金额;//财务记录表的当期资金总额

            lb_现金.Text = "现金  " + dCash.ToString() + " 元";

            // Bank is a total over the accounts that are not the cash account, while cash and fixed
            // assets each come from the single record's amount.
            dBanck = new Parameters.db_Finance_ZiChan().SelectSum_银行金额("where isnull(XiaoKeXianJin,0)=0 and isnull(资产类别,'')<>'固定资产'");

            lb_银行.Text = "银行  " + dBanck.ToString() + " 元";

            z = Parameters.biz_Finance_ZiChan.Query_oByCond("资产类别='固定资产'");
            if (z != null)
                d固定资产 = z.金额;

            lb_固定资产.Text = "固定资产  " + d固定资产.ToString() + " 元";

            // isnull(sum(...),0) makes each query return one row, with zeros even for an empty
            // table, so Rows[0] can be read whenever the DataSet is not null.
            ds客户 = Frame.Database.base_db.dbFunction.GetDataSet("select isnull(sum(应收额),0) as 总金额, isnull(sum(预收款),0) as 预收款 from tb_Customer");
            ds供应商 = Frame.Database.base_db.dbFunction.GetDataSet("select isnull(sum(应付额),0) as 总金额, isnull(sum(预付款),0) as 预付款 from 供应商");

            if (ds客户 != null)
                d应收 = Convert.ToDecimal(ds客户.Tables[0].Rows[0]["总金额"]);

            if (ds供应商 != null)
                d应付 = Convert.ToDecimal(ds供应商.Tables[0].Rows[0]["总金额"]);

            if (ds客户 != null)
                d预收款 = Convert.ToDecimal(ds客户.Tables[0].Rows[0]["预收款"]);

            if (ds供应商 != null)
                d预付款 = Convert.ToDecimal(ds供应商.Tables[0].Rows[0]["预付款"]);

            // The "N" format adds group separators and two decimals, unlike the cash, bank and
            // fixed-asset labels, which show a caption and unit.
            lb_预收款.Text = d预收款.ToString("N");

            lb_预付款.Text = d预付款.ToString("N");

            Parameters.db_NowLib dbN = new db_NowLib();

            d总库存 = dbN.Select商品库存总值();

            // Payables and advances received are subtracted, while prepayments are added. For
            // example, cash 100, bank 200, fixed 50, receivable 30, payable 20, inventory 40,
            // prepaid 10 and received 5 give 405.
            d总资产 = dCash + dBanck + d固定资产 + d应收 - d应付 + d总库存 + d预付款 - d预收款;

            lb_应收款.Text = d应收.ToString("N");

            lb_应付款.Text = d应付.ToString("N");

            lb_总库存.Text = d总库存.ToString("N");

            lb_总资产.Text = d总资产.ToString("N");
        }

        /// <summary>
        /// 每行按条件染色
        /// </summary>
        private void RowPrintColor(string sKind,DataGridView dgv)
        {
            // Grids with more than _BigDgvCount rows are left uncoloured, which bounds this
            // per-row loop.
            if (dgv.Rows.Count > _BigDgvCount)
                return;

            for (int i = 0; i < dgv.RowCount; i++)
            {
                // A null voided cell is written back as 0, so the ToString call below does not
                // fail on it.
                if (dgv.Rows[i].Cells[sKind + "已作废"].Value == null)
                {
                    dgv.Rows[i].Cells[sKind + "已作废"].Value = 0;
                }

                // Only the value "1" counts as voided, and the selection colour is set too so the
                // row stays blue when selected.
                if (dgv.Rows[i].Cells[sKind + "已作废"].Value.ToString() == "1")
                {
                    dgv.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                    dgv.Rows[i].DefaultCellStyle.SelectionForeColor = Color.Blue;
                }
            }
        }


        /// <summary>
        /// Colouring is reapplied each time the grid becomes visible and skipped when it is hidden.
        /// </summary>
        private void dgv_资产_VisibleChanged(object sender, EventArgs e)
        {
            if (dgv_资产.Visible)
            {
                RowPrintColor("资产", dgv_资产);
            }
        }

        private void dgv_经营_VisibleChanged(object sender, EventArgs e)
        {
            if (dgv_经营.Visible)
            {
                RowPrintColor("经营", dgv_经营);
            }
        }

        private void ShowContent(string sType)
        {
            if (tabControl_Main.SelectedTab != tabItem_查账)
            {
                tabControl_Main.SelectedTab = tabItem_查账;
            }

            // Checking this radio button also runs rb_按资产分类_CheckedChanged when its state actually
            // changes.
            rb_按资产分类.Checked = true;

            if (tabControl_查账.SelectedTab == tabItem_经营)
            {
                tabControl_查账.SelectedTab = tabItem_资产;
            }

            // Reselecting the node that is already selected would not raise AfterSelect, so the
            // data is refreshed directly.
            if (tree_资产.SelectedNode != null && tree_资产.SelectedNode.Tag.ToString() == sType)
            {
                RefreshData();
                return;
            }

            // Only the direct children of the first root are searched. Setting SelectedNode raises
            // tree_资产_AfterSelect, which refreshes the data, and if no Tag matches, the selection
            // stays as it is.
            foreach (TreeNode trn in tree_资产.Nodes[0].Nodes)
            {
                if (trn.Tag.ToString() == sType)
                {
                    tree_资产.SelectedNode = trn;
                }
            }
        }

        private void img_现金_Click(object sender, EventArgs e)
        {

            // The cash and bank images both open the "总计" node.
            ShowContent("总计");
        }

        private void img_银行_Click(object sender, EventArgs e)
        {
            ShowContent("总计");
        }

        private void img_固定资产_Click(object sender, EventArgs e)
        {
            ShowContent("固定资产");
        }




        private void tree_经营_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            RefreshData();
         
        }

       

        private void tree_资产_AfterSelect(object sender, TreeViewEventArgs e)
        {
            RefreshData();
        }

        private void tree_经营_AfterSelect(object sender, TreeViewEventArgs e)
        {
            RefreshData();
        }

        private void chk_显示作废项资产_CheckedChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void chk_显示作废项经营_CheckedChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void rb_按资产分类_CheckedChanged(object sender, EventArgs e)
        {
            // The radio button alone decides whether the asset or the operating tab is shown.
            tabControl_查账.SelectedTab = rb_按资产分类.Checked == true ? tabItem_资产 : tabItem_经营;

        }

        private void btn_编辑银行_Click(object sender, EventArgs e)
        {
            if (!biz_Right.os_NowOperatorRights.HaveRight("业务权限", "基础项目"))
            {
                MessageBox.Show("您没有编辑资产的权限。");
                return;
            }

            Frm_ZiChan frm = new Frm_ZiChan();
            // The dialog is modal, so the image refresh and tree rebuild run only after it closes
            // and show any edits.
            frm.ShowDialog();

            img_银行.Refresh();

            InitTree资产();
            
        }

        /// <summary>
        /// 打印资产
        /// </summary>
        private void btn_打印_Click(object sender, EventArgs e)
        {
            print_记录("资产",dgv_资产);
        }

        /// <summary>
        /// 打印经营记录
        /// </summary>
        private void btn_经营打印_Click(object sender, EventArgs e)
        {
            print_记录("经营",dgv_经营);
        }


        /// <summary>
        /// 打印记录
        /// </summary>
        private bool print_记录(string s经营或资产,DataGridView dgv)
        {
            // Each check shows a message and returns false at the first failure. Both print
            // buttons ignore the return value.
            if (dgv.CurrentRow == null)
            {
                MessageBox.Show("请选择您要打印的记录。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            if (dgv.CurrentRow.Cells[s经营或资产 + "已作废"].Value.ToString() == "1")
            {
                MessageBox.Show(
"该记录已作废，不能打印。");
                return false;
            }

            if (dgv.CurrentRow.Cells[s经营或资产 + "费用记录ID"].Value == null)
            {
                MessageBox.Show(
"该记录没有序号，不能打印。");
                return false;
            }

            // The record ID is passed as a string taken from the "费用记录ID" column of the current
            // row.
            Common.ToPrint.print_收入支出打印(dgv.CurrentRow.Cells[s经营或资产 + "费用记录ID"].Value.ToString());


            return true;
        }




    }
}

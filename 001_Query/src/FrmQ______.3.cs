/*
 * Reconfigures the 业务员 report whenever the commission-calculation mode changes. It matches the
 * combo's selected item by reference against the known ci_ items, selects the matching tab, and
 * shows only the tab items that mode uses. It also hides or shows specific columns in dgv_销售提成,
 * dgv_销售票 and dgv_单品提成明细. A selected item that matches no branch leaves tabs and columns as they
 * were. Every selection change then reruns the query, so the grids reload under the new mode.
 */
using System;
using System.Windows.Forms;
using Common;
using System.Data.SqlClient;
using DevComponents.DotNetBar;
using RightManage;
using DevComponents.DotNetBar.Controls;
using Frame;
namespace Query
{
    public partial class FrmQ_业务员报表 : FrmBaseFrame
    {
        /// <summary>
        /// Each branch sets only some columns, so any column a branch does not touch keeps the
        /// visibility the previous mode left it with.
        /// </summary>
        private void cb_提成计算方式_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cb_提成计算方式.SelectedItem == this.ci_按单品提成)
            {
                this.tabControl_业务员.SelectedTab = this.tab_单品提成;
                this.tabItem_单品.Visible = true;
                this.tabItem_收款明细.Visible = this.tabItem_销售票.Visible = this.tabItem_销售明细.Visible = false;
                // These hides are guarded with Contains, so a column absent from the grid is
                // skipped instead of being dereferenced by name.
                if (this.dgv_销售提成.Columns.Contains("Column_4702"))
                {
                    this.dgv_销售提成.Columns["Column_4702"].Visible = false;
                }
                if (this.dgv_销售提成.Columns.Contains("Column_1698"))
                {
                    this.dgv_销售提成.Columns["Column_1698"].Visible = false;
                }
                if (this.dgv_销售提成.Columns.Contains("Column_4478"))
                {
                    this.dgv_销售提成.Columns["Column_4478"].Visible = false;
                }
                if (this.dgv_单品提成明细.Columns.Contains("Column_1706"))
                {
                    this.dgv_单品提成明细.Columns["Column_1706"].Visible = false;
                }
            }
            else if (this.cb_提成计算方式.SelectedItem == this.ci_按总金额 || this.cb_提成计算方式.SelectedItem == this.ci_按优惠后利润)
            {
                // The 按总金额 and 按优惠后利润 modes share the sales-commission tab. Only 按总金额 also shows
                // the 销售明细 tab, and only 按优惠后利润 shows columns 1698 and 4478 and ticket columns
                // 4462 and 4492.
                this.tabControl_业务员.SelectedTab = this.tab_销售提成;
                this.tabItem_销售票.Visible = true;
                if (this.cb_提成计算方式.SelectedItem == this.ci_按总金额)
                {
                    this.tabItem_销售明细.Visible = true;
                }
                else
                {
                    this.tabItem_销售明细.Visible = false;
                }
                // Columns 4736 and 4768 are hidden in both shared modes. Only the 按商品普通限价计算利润
                // branch turns them back on.
                if (this.dgv_销售提成.Columns.Contains("Column_4736"))
                {
                    this.dgv_销售提成.Columns["Column_4736"].Visible = false;
                }
                if (this.dgv_销售提成.Columns.Contains("Column_4768"))
                {
                    this.dgv_销售提成.Columns["Column_4768"].Visible = false;
                }
                if (this.cb_提成计算方式.SelectedItem == this.ci_按总金额)
                {
                    if (this.dgv_销售提成.Columns.Contains("Column_4702"))
                    {
                        this.dgv_销售提成.Columns["Column_4702"].Visible = false;
                    }
                    if (this.dgv_销售提成.Columns.Contains("Column_1698"))
                    {
                        this.dgv_销售提成.Columns["Column_1698"].Visible = false;
                    }
                    if (this.dgv_销售提成.Columns.Contains("Column_4478"))
                    {
                        this.dgv_销售提成.Columns["Column_4478"].Visible = false;
                    }
                    if (this.dgv_销售票.Columns.Contains("Column_4462"))
                    {
                        this.dgv_销售票.Columns["Column_4462"].Visible = false;
                    }
                    if (this.dgv_销售票.Columns.Contains("Column_4492"))
                    {
                        this.dgv_销售票.Columns["Column_4492"].Visible = false;
                    }
                }
                else
                {
                    // These lines run without Contains checks, so the 按优惠后利润 mode requires all
                    // four columns to exist in their grids.
                    this.dgv_销售提成.Columns["Column_1698"].Visible = true;
                    this.dgv_销售提成.Columns["Column_4478"].Visible = true;
                    this.dgv_销售票.Columns["Column_4462"].Visible = true;
                    this.dgv_销售票.Columns["Column_4492"].Visible = true;
                }
                // Single-item and receipt details do not apply to sales-based modes, so both tabs
                // are hidden regardless of which of the two modes is selected.
                this.tabItem_单品.Visible = this.tabItem_收款明细.Visible = false;
            }
            else if (this.cb_提成计算方式.SelectedItem == this.ci_按总收款)
            {
                this.tabControl_业务员.SelectedTab = this.tab_收款提成;
                this.tabItem_收款明细.Visible = true;
                this.tabItem_单品.Visible = this.tabItem_销售票.Visible = this.tabItem_销售明细.Visible = false;
                // Column 4702 is not touched here. Switching from 按优惠后利润 to 按总收款 leaves it in
                // whatever state the earlier mode set.
                if (this.dgv_销售提成.Columns.Contains("Column_1698"))
                {
                    this.dgv_销售提成.Columns["Column_1698"].Visible = false;
                }
                if (this.dgv_销售提成.Columns.Contains("Column_4478"))
                {
                    this.dgv_销售提成.Columns["Column_4478"].Visible = false;
                }
            }
            else if (this.cb_提成计算方式.SelectedItem == this.ci_按商品普通限价计算利润)
            {
                // This mode turns on every sales-commission and ticket column the 按总金额 branch
                // hides, but it keeps 销售明细 hidden.
                this.tabControl_业务员.SelectedTab = this.tab_销售提成;
                this.tabItem_销售票.Visible = true;
                this.dgv_销售提成.Columns["Column_4736"].Visible = true;
                this.dgv_销售提成.Columns["Column_4768"].Visible = true;
                this.dgv_销售提成.Columns["Column_1698"].Visible = true;
                this.dgv_销售提成.Columns["Column_4478"].Visible = true;
                this.dgv_销售票.Columns["Column_4462"].Visible = true;
                this.dgv_销售票.Columns["Column_4492"].Visible = true;
                this.tabItem_单品.Visible = this.tabItem_收款明细.Visible = this.tabItem_销售明细.Visible = false;
            }
            else if (this.cb_提成计算方式.SelectedItem == this.ci_按收款后单据的利润)
            {
                // This mode sets a wider column set explicitly, both on and off, so these columns
                // look the same whichever mode was active before. Every column here is indexed
                // without a Contains check.
                this.dgv_销售提成.Columns["Column_3514"].Visible = true;
                this.dgv_销售提成.Columns["Column_4670"].Visible = true;
                this.dgv_销售提成.Columns["Column_4478"].Visible = true;
                this.dgv_销售提成.Columns["Column_3588"].Visible = true;
                this.dgv_销售提成.Columns["Column_3676"].Visible = true;
                this.dgv_销售提成.Columns["Column_3542"].Visible = false;
                this.dgv_销售提成.Columns["Column_4680"].Visible = false;
                this.dgv_销售提成.Columns["Column_1100"].Visible = false;
                this.dgv_销售提成.Columns["Column_4702"].Visible = false;
                this.dgv_销售提成.Columns["Column_1698"].Visible = false;
                this.dgv_销售提成.Columns["Column_4736"].Visible = false;
                this.dgv_销售提成.Columns["Column_4768"].Visible = false;
                this.tabControl_业务员.SelectedTab = this.tab_销售提成;
                this.tabItem_销售票.Visible = true;
                this.tabItem_销售明细.Visible = this.tabItem_收款明细.Visible = this.tabItem_单品.Visible = false;
            }
            // The query is clicked after every branch, including when no branch matched, so the
            // data always reloads once the layout is set.
            this.btn_查询.PerformClick();
        }
    }
}

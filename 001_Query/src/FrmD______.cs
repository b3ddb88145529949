/*
 * Part of the sales query form, with two result tabs. The ticket tab loads ticket headers for
 * getPiaoCond() into dgv_票, and each selection change reloads that ticket's lines into dgv_明细. The
 * detail tab loads every matching line for getMingXiCond() into dgv_全部明细. Both refresh methods
 * write a totals string that is also handed to their toolbar button, together with the date range,
 * as its end text. The two customer pickers share one _oCustomer field, and the two grouping
 * combos share one _flowType field, so whichever control was used last sets that value for both
 * tabs.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Parameters;
using Common;
using RightManage;
using Finance;
using System.Data;
using DevComponents.DotNetBar.Controls;

namespace Query
{
    public partial class FrmQ_销售查询 : Frame.FrmBaseFrame
    {
        /// <summary>
        /// Rebuilds the ticket grid and its totals line. Each total is added only when its column
        /// is visible, and the purchase-price and profit totals also need _IsHave_进价利润查看权. With
        /// "#,##0.00", a sum of 1234.5 shows as "1,234.50", while the NbNum sum uses default
        /// formatting.
        /// </summary>
        private void RefreshData_Piao()
        {
            db_Piao_Out oPiao = new db_Piao_Out();
            DataSet ds = oPiao.SelectPiaoInfoByCond(getPiaoCond());
            string strHJ = "";
            if (ds != null)
            {
                dgv_票.DataSource = ds.Tables[0];
                this.txt_票合计.Text = "共 " + dgv_票.Rows.Count.ToString() + " 张单据  ";
                if (dgv_票.Columns["NbNum"].Visible)
                    this.txt_票合计.Text = this.txt_票合计.Text + "购买商品：" + Frame.CommFun.GetSumFrom_Dgv(dgv_票, "NbNum", "").ToString();
                if (dgv_票.Columns["Amt"].Visible)
                    this.txt_票合计.Text = this.txt_票合计.Text + "销售总额：" + Frame.CommFun.GetSumFrom_Dgv(dgv_票, "Amt", "").ToString("#,##0.00") + "  ";
                if (dgv_票.Columns["CashAmt"].Visible)
                    this.txt_票合计.Text = this.txt_票合计.Text + "付现金额：" + Frame.CommFun.GetSumFrom_Dgv(dgv_票, "CashAmt", "").ToString("#,##0.00") + "  ";
                if (dgv_票.Columns["ReturnAmt"].Visible)
                    this.txt_票合计.Text = this.txt_票合计.Text + "退货金额：" + Frame.CommFun.GetSumFrom_Dgv(dgv_票, "ReturnAmt", "").ToString("#,##0.00") + "  ";
                if (dgv_票.Columns["ZhuanAmt"].Visible)
                    this.txt_票合计.Text = this.txt_票合计.Text + "转销金额：" + Frame.CommFun.GetSumFrom_Dgv(dgv_票, "ZhuanAmt", "").ToString("#,##0.00") + "  ";
                if (_IsHave_进价利润查看权)
                {
                    if (dgv_票.Columns["HsAmt"].Visible)
                        this.txt_票合计.Text = this.txt_票合计.Text + "进价金额：" + Frame.CommFun.GetSumFrom_Dgv(dgv_票, "HsAmt", "").ToString("#,##0.00") + "  ";
                    if (dgv_票.Columns["Mlv"].Visible)
                        this.txt_票合计.Text = this.txt_票合计.Text + "利润：" + Frame.CommFun.GetSumFrom_Dgv(dgv_票, "Mlv", "").ToString("#,##0.00") + "  ";
                    if (dgv_票.Columns["MlvRate"].Visible)
                        this.txt_票合计.Text = this.txt_票合计.Text + "利润率：" + Frame.CommFun.GetSumFrom_Dgv(dgv_票, "MlvRate", "").ToString("#,##0.00") + "  ";
                }
            }
            else
            {
                // With no result, the line grid is cleared too, so it cannot keep showing lines
                // from a ticket that is no longer listed.
                dgv_票.DataSource = null;
                dgv_明细.DataSource = null;
                this.txt_票合计.Text = "";
            }
            // The header uses the ticket tab's date picker and is set even when the query returned
            // nothing.
            strHJ = "日期 " + this.dtp_日期1._BeginDate.ToString("yyyy-MM-dd") + "  至 " + this.dtp_日期1._EndDate.ToString("yyyy-MM-dd");
            this.dgvToolButton_销售单.TheHeaderText = strHJ;
            // The toolbar button receives the same totals text shown in txt_票合计, so the two can
            // never differ.
            this.dgvToolButton_销售单.TheEndText = this.txt_票合计.Text;
        }

        private void RefreshData_MingXi()
        {
            /********************************************
             * 入口：选择票据触发事件、汇总设置修改后
             * 刷新：货品明细
             * **************************************/
            if (dgv_票.CurrentRow == null || dgv_票.CurrentRow.IsNewRow)
            {
                dgv_明细.DataSource = null;
                return;
            }
            db_Zhang_Out oZhang = new db_Zhang_Out();
            DataSet ds;
            // The lines are fetched by the PiaoId cell of the current row, as text.
            ds = oZhang.SelectZhangInfoByPiaoID(dgv_票.CurrentRow.Cells["PiaoId"].Value.ToString());
            if (ds != null)
            {
                dgv_明细.DataSource = ds.Tables[0];
            }
            else
                dgv_明细.DataSource = null;
        }

        /// <summary>
        /// Rebuilds the all-lines grid from getMingXiCond(), following the same visible-column
        /// pattern as the ticket totals. Amounts here carry the "￥" prefix, so 1234.5 shows as
        /// "￥1,234.50".
        /// </summary>
        private void RefreshData_AllMingXi()
        {
            db_Piao_Out oPiao = new db_Piao_Out();
            DataSet ds = oPiao.selectPiaoZhangByCond(getMingXiCond());
            string s = "";
            if (ds != null)
            {
                dgv_全部明细.DataSource = ds.Tables[0];
                this.txt_明细合计.Text = "共 " + dgv_全部明细.Rows.Count + " 条明细  ";
                if (dgv_全部明细.Columns["NbNum"].Visible)
                    this.txt_明细合计.Text = this.txt_明细合计.Text + "销售数量：" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_全部明细, "NbNum", "").ToString("#,##0.00");
                if (dgv_全部明细.Columns["Amt"].Visible)
                    this.txt_明细合计.Text = this.txt_明细合计.Text + "销售金额：" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_全部明细, "Amt", "").ToString("￥#,##0.00");
                // The ZkAmt total is added only when the edition name equals "专业版", and it uses
                // the plain "0.00" format.
                if (Frame.global_Set.en_版本名称.ToString() == "专业版")
                {
                    if (dgv_全部明细.Columns["ZkAmt"].Visible)
                        this.txt_明细合计.Text = this.txt_明细合计.Text + "折让金额：" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_全部明细, "ZkAmt", "").ToString("0.00");
                }
                if (_IsHave_进价利润查看权)
                {
                    if (dgv_全部明细.Columns["HsPrice"].Visible)
                        this.txt_明细合计.Text = this.txt_明细合计.Text + "进价金额：" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_全部明细, "HsPrice", "").ToString("￥#,##0.00") + "  ";
                    if (dgv_全部明细.Columns["Mlv"].Visible)
                        this.txt_明细合计.Text = this.txt_明细合计.Text + "利润：" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_全部明细, "Mlv", "").ToString("￥#,##0.00") + "  ";
                }
            }
            else
            {
                dgv_全部明细.DataSource = null;
                this.txt_明细合计.Text = "";
            }
            // The header reads the detail tab's own date picker, dtp_日期_采购明细, not the ticket tab's
            // one.
            s = "日期 " + this.dtp_日期_采购明细._BeginDate.ToString("yyyy-MM-dd") + "  至 " + this.dtp_日期_采购明细._EndDate.ToString("yyyy-MM-dd");
            this.dgvToolButton_销售明细.TheHeaderText = s;
            this.dgvToolButton_销售明细.TheEndText = this.txt_明细合计.Text;
        }

        private void btn_供应商_Click(object sender, EventArgs e)
        {
            // The picker is shown modally with adding customers turned off; if it returns no
            // customer, the previous _oCustomer and text box stay unchanged.
            FrmD_ChooseCustomer fCus = new FrmD_ChooseCustomer();
            fCus._Allow_添加顾客 = false;
            fCus.ShowDialog();
            if (fCus.oCustomer != null)
            {
                this._oCustomer = fCus.oCustomer;
                this.txt_顾客.Text = _oCustomer.顾客名称;
            }
        }

        /// <summary>
        /// Turns the combo text into _flowType. "客户+日期" gives 7, "日期+客户" gives 8, and any other
        /// text, such as "不分组", gives -1.
        /// </summary>
        private void getValue_分组名称(ComboBoxEx Name)
        {
            string s;
            s = Name.Text;
            if (s == "客户+日期")
            {
                this._flowType = 7;
            }
            else if (s == "日期+客户")
            {
                this._flowType = 8;
            }
            else
            {
                this._flowType = -1;
            }
        }

        private void dgv_票_SelectionChanged(object sender, EventArgs e)
        {
            // Each selection change in the ticket grid reloads the line grid at once, including
            // the changes caused by setting DataSource.
            RefreshData_MingXi();
        }

        private void btn_顾客_采购明细_Click(object sender, EventArgs e)
        {
            // Sets the same _oCustomer as btn_供应商_Click but shows the name only in the detail
            // tab's text box.
            FrmD_ChooseCustomer fCus = new FrmD_ChooseCustomer();
            fCus._Allow_添加顾客 = false;
            fCus.ShowDialog();
            if (fCus.oCustomer != null)
            {
                this._oCustomer = fCus.oCustomer;
                this.txt_顾客_采购明细.Text = _oCustomer.顾客名称;
            }
        }

        /// <summary>
        /// Puts the text for the current _flowType into both grouping combos, so the two tabs show
        /// the same grouping. Any value other than 7 or 8 shows "不分组".
        /// </summary>
        private void Show_分组查询(int flowType)
        {
            switch (this._flowType)
            { 
                case 7:
                    this.cb_分组查询.Text = "客户+日期";
                    this.cb_分组查询_销售明细.Text = "客户+日期";
                    break;
                case 8:
                    this.cb_分组查询.Text = "日期+客户";
                    this.cb_分组查询_销售明细.Text = "日期+客户";
                    break;
                default:
                    this.cb_分组查询.Text = "不分组";
                    this.cb_分组查询_销售明细.Text = "不分组";
                    break;
            }
        }

        private void cb_分组查询_SelectedIndexChanged(object sender, EventArgs e)
        {
            getValue_分组名称(this.cb_分组查询);
        }

        private void cb_分组查询_销售明细_SelectedIndexChanged(object sender, EventArgs e)
        {
            getValue_分组名称(this.cb_分组查询_销售明细);
        }

        private void txt_拼音码_TextChanged(object sender, EventArgs e)
        {
            // Assigning the lowercased text back changes what the user typed, so mixed-case input
            // such as "ABc" becomes "abc".
            this.txt_拼音码.Text = this.txt_拼音码.Text.ToLower(); 
        }
    }
}

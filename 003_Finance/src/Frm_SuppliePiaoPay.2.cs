/*
 * Lets a user pay a supplier, either against its opening-balance debt or against inbound invoices
 * selected in dgv_PayFor. Load needs _oSupplier to be set first, then fills the invoice grid
 * through RefreshPiaoData and the opening amounts through Refresh_期初应收. Each payment path opens a
 * dialog, saves through the Parameters layer, writes two log entries, reloads its own view, sets
 * _Is_已经收款 and then either prints the saved record or reports completion. The invoice path reads
 * the grid's 选中 and 入库票ID columns through GetSelectPiaoID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Frame;
using Parameters;

namespace Finance
{
    public partial class Frm_SuppliePiaoPay : FrmBaseSizeFrame
    {
        public Frm_SuppliePiaoPay()
        {
            InitializeComponent();
        }
        private void Frm_SuppliePiaoPay_Load(object sender, EventArgs e)
        {
            // Every later step reads _oSupplier, so without a supplier the form stays empty after
            // the message.
            if (_oSupplier == null)
            {
                MessageBox.Show("供应商信息为空");
                return;
            }
            this.lb_Caption.Text = "开出票付款:" + _oSupplier.名称 + "对期初款";
            dgv_PayFor.ReadOnly = false;
            // The default range runs from one month ago to now, and it only filters when chk_日期 is
            // checked.
            dtp_日期._BeginDate = System.DateTime.Now.AddMonths(-1);
            dtp_日期._EndDate = DateTime.Now;
            cb_出库方式.SelectedIndex = 0;
            RefreshPiaoData();
            Refresh_期初应收();
        }
        private void Refresh_期初应收()
        {
            // Re-reads the supplier and replaces the cached object. The shown opening amounts, and
            // the debt that btn_对期初付款 checks, then include payments already saved.
            _oSupplier = biz_Supplier.Query_oByID(_oSupplier.供应商ID.ToString());
            this.txt_期初欠款额.Text = _oSupplier.期初欠款额.ToString("0.00");
            this.txt_期初已付额.Text = _oSupplier.期初已付额.ToString("0.00");
            this.txt_期初应付额.Text = _oSupplier.期初应付额.ToString("0.00");
            this.txt_期初优惠额.Text = _oSupplier.期初优惠额.ToString("0.00");

        }

        private void btn_对期初付款_Click(object sender, EventArgs e)
        {
            // The cached supplier is updated after each payment, so a second payment sees the
            // reduced debt. That debt is passed to the dialog as the amount due.
            decimal dec_欠期初 = _oSupplier.期初欠款额;
            if (dec_欠期初 <= 0)
            {
                MessageBox.Show("此客户无期初欠款额");
                return;
            }
            FrmD_公共付款对话框 frm = new FrmD_公共付款对话框(enumFinanceRec.供应商_期初, _oSupplier,null 
                , dec_欠期初);
            frm._日期 = DateTime.Now.Date;
            if (frm.ShowDialog() == DialogResult.Cancel)
                return;
            // A second confirmation follows the dialog, and cancelling either one saves nothing.
            if (MessageBox.Show("确定要付款吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;
            Parameters.stru_付款返回 ret = Parameters.CaiWu.期初收付款.Save_Transact_供应商_付期初欠款(frm._stru_返回参数);

            // A non-empty message means the save failed, but only a generic text is shown.
            if (!string.IsNullOrEmpty(ret.strMsg))
            {
                MessageBox.Show("付款失败");
                return;
            }
            SaveLog.Write_App("已付" + "：" + "金额：" + Convert.ToDecimal(frm._stru_返回参数.金额).ToString("0.00"));
            SaveLog.Write_App("供应商付款" + "：" + "金额：" + Convert.ToDecimal(frm._stru_返回参数.金额).ToString("0.00"));

            this.Refresh_期初应收();
            _Is_已经收款 = true;

            // The record to print is fetched by the ID that the save returned.
            if (frm._IsPrint)
                Common.ToPrint.print_收付款(biz_YingSF_rec.Query_oByID(ret.Int_付款记录ID.ToString()), Common.printType.其他);
            else
                MessageBox.Show("付款完成");
            return;
        }

        #region 对所有票付款
        private string GetSelectPiaoID()
        {
            string strIds = "";
            for (int i = 0; i < dgv_PayFor.RowCount; i++)
            {
                // An unset checkbox is written back as 0 so the conversion below never sees null.
                // This changes the grid cell itself.
                if (dgv_PayFor.Rows[i].Cells["选中"].Value == null)
                {
                    dgv_PayFor.Rows[i].Cells["选中"].Value = 0;
                }
                if (Convert.ToInt32(dgv_PayFor.Rows[i].Cells["选中"].Value.ToString()) != 1)
                {
                    continue;
                    
                }
                // Example: selected rows with IDs 5 and 9 build "5,9,", and the trailing comma is
                // cut on return, giving "5,9".
                strIds += dgv_PayFor.Rows[i].Cells["入库票ID"].Value.ToString() + ",";
            }
            if (dgv_PayFor.RowCount <1)
            {
                strIds = "";
            }
            // With no selection this returns an empty string, which the caller treats as nothing
            // selected.
            if (strIds =="")
            {
                return "";
            }
            return strIds.Substring(0, strIds.Length - 1);
        }
        #endregion 对所有票付款

        private void btn_查询票_Click(object sender, EventArgs e)
        {
            RefreshPiaoData();           
        }
        private void RefreshPiaoData()
        {
            string strSql = "供应商ID=" + _oSupplier.供应商ID.ToString();
            if (this.chk_日期.Checked)
            {
                // The filter uses the range's begin and end dates, so it
                // covers the full range set on load. The upper bound gets 23:59:59 so invoices
                // from the last day are included.
                strSql = strSql + " and 日期>='" + this.dtp_日期._BeginDate.ToString("yyyy-MM-dd") + "' and 日期<='" + this.dtp_日期._EndDate.ToString("yyyy-MM-dd") + " 23:59:59'";
            }
            // The entry "全部" means no delivery-method filter.
            if (this.cb_出库方式.Text.ToString() != "全部")
            {
                // Single quotes are doubled so typed text cannot end the SQL string literal early.
                strSql = strSql + " and 出库方式='" + this.cb_出库方式.Text.ToString().Replace("'", "''") + "'";
            }
            if (this.txt_票号.Text != "")
            {
                strSql = strSql + " and 票号 like '%" + (this.txt_票号.Text ?? "").Replace("'", "''") + "%'";
            }
            // Unless fully paid invoices are requested, only rows with a nonzero 欠款额 are loaded.
            DataSet ds= new Parameters.db_Piao_In().SelectByCond(strSql + (this.chk_显示完全付款的票.Checked ? "" : " and 欠款额 <> 0"));
            if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count > 0)
            {
                dgv_PayFor.DataSource = ds.Tables[0];
                // The summary counts the rows and sums the amount, discount, debt and paid columns
                // over the bound grid.
                this.txt_合计PayFor.Text = "总票数：" + dgv_PayFor.RowCount + " 总金额："
                         + SumFromGrid(dgv_PayFor, "入库金额", "").ToString() + " 总优惠："
                               + SumFromGrid(dgv_PayFor, "优惠额", "").ToString() + " 合计："
                               + SumFromGrid(dgv_PayFor, "欠款额", "").ToString() + " 已付："
                               + SumFromGrid(dgv_PayFor, "付款额", "").ToString();
            }
            else
            {
                dgv_PayFor.DataSource = null;
                this.txt_合计PayFor.Text = "";
            }
            // The toolbar footer copies the summary, including the empty text when nothing
            // matches.
            dgvToolButton2.TheEndText = this.txt_合计PayFor.Text;
        }

        private void btn_对所有票付款_Click(object sender, EventArgs e)
        {
            if (dgv_PayFor.RowCount < 1)
            {
                return;
            }
            string strIDs = GetSelectPiaoID();
            if (string.IsNullOrEmpty(strIDs))
            {
                MessageBox.Show("请选择要付款的票");
                return;
            }
            decimal dec_总应付 = 0;
            // The total payable is the sum of 欠款额 over the selected invoices. If the lookup
            // returns null, the total stays 0.
            os_Piao_In os = (os_Piao_In)QueryPiaoInByCond(" ID in (" + strIDs + ")");
            if (os != null)
            {
                foreach (o_Piao_In p in os.objs)
                {
                    dec_总应付 += GetDebtAmount(p);
                }
            }
            FrmD_SupplierPay frm = new FrmD_SupplierPay();
            frm._JinE_总应付金额 = dec_总应付;
            frm._oSupplier = _oSupplier;
            // GetSelectPiaoID runs again here, and it yields the same list as strIDs because the
            // grid is not changed in between.
            frm._strPiaoIDs = GetSelectPiaoID();
            if (frm.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            Parameters.stru_付款返回 ret = (Parameters.stru_付款返回)SavePayment(frm.stru_付款信息);

            // Any message from the save is shown with a fixed suffix, and the method stops before
            // logging or refreshing.
            if (ret.strMsg != "")
            {
                MessageBox.Show(ret.strMsg + " 缺货无法付款");
                return;
            }
            SaveLog.Write_App("已付" + "：" + "金额：" + Convert.ToDecimal(frm.stru_付款信息.金额).ToString("0.00"));
            SaveLog.Write_App("供应商付款" + "：" + "金额：" + Convert.ToDecimal(frm.stru_付款信息.金额).ToString("0.00"));
            // Only the invoice grid is reloaded on this path; the opening amounts are not
            // refreshed.
            RefreshPiaoData();
            _Is_已经收款 = true;

            if (frm._IsPrint)
                Common.ToPrint.print_收付款(biz_YingSF_rec.Query_oByID(ret.Int_付款记录ID.ToString()), Common.printType.其他);
            else
                MessageBox.Show("付款完成");
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The date picker can be used only while date filtering is on.
            dtp_日期.Enabled = chk_日期.Checked;
        }

        private void Frm_SuppliePiaoPay_FormClosed(object sender, FormClosedEventArgs e)
        {
            // On close, the parent form, if there is one, is disabled.
            if (this.ParentForm != null)
            {
                this.ParentForm.Enabled = false;
            }
        }      
    }
}

/*
 * Runs a shift handover dialog. On load it fills three grids: receipt statistics, individual
 * receipts, and past handovers within a date range. It also shows the outgoing operator, the
 * current time, the collected amount and the shift discount. The collected amount is summed from
 * the statistics grid, so RefreshStat has to run before ShowText. Confirming checks the incoming
 * operator and asks for confirmation before passing the operators, amounts and note to EndWork. An
 * empty returned string means success and closes the dialog with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Design;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;


using Frame;
using ItemsSetting;

namespace Finance
{
    public partial class Frm_EndWord : FrmBaseDialog 
    {
        private System.ComponentModel.IContainer components = null;
        private Label label3;
        private Label label1;
        private Label label2;
        private Label lb_交班时间;
        private Frame.TextNumBox txt_交班金额;
        private Common.MyComboBox cb_接班操作员;
        private Frame.TextNumBox txt_备注;
        private Label label5;
        private Label label4;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tp_交接班;
        private Frame.MyControls.LableLine txt_收款金额;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_Stat;
        private Frame.MyControls.LableLine txt_交班时间;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tp_收款明细;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_His;
        private DevComponents.DotNetBar.TabItem tp_历史交接班记录;
        private Label label6;
        private Common.DateInterval dtp_日期;
        private DevComponents.DotNetBar.ButtonX btn_历史交接班记录;
        private DevComponents.DotNetBar.PanelEx panel_input;
        private DataGridViewTextBoxColumn 班组ID_历史交接班记录;
        private DataGridViewTextBoxColumn 交班时间;
        private DataGridViewTextBoxColumn 交班操作员;
        private DataGridViewTextBoxColumn 接班操作员;
        private DataGridViewTextBoxColumn 收款金额;
        private DataGridViewTextBoxColumn 交班金额;
        private DataGridViewTextBoxColumn 备注_历史交接班记录;
        private Frame.MyControls.LableLine txt_交班操作员;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_票;
        private Frame.MyControls.dgvToolButton dgvToolButton2;
        private DataGridViewTextBoxColumn 班组ID;
        private DataGridViewTextBoxColumn 付款方式_交接班;
        private DataGridViewTextBoxColumn 金额;
        private DataGridViewTextBoxColumn 日期;
        private DataGridViewTextBoxColumn 票号;
        private DataGridViewTextBoxColumn 顾客名称;
        private DataGridViewTextBoxColumn 品种数;
        private DataGridViewTextBoxColumn 销售金额;
        private DataGridViewTextBoxColumn 前台收款;
        private DataGridViewTextBoxColumn 欠款额;
        private DataGridViewTextBoxColumn 收银;
        private DataGridViewTextBoxColumn 操作员;
        private DataGridViewTextBoxColumn 业务员;
        private DataGridViewTextBoxColumn 收款员;
        private DataGridViewTextBoxColumn 付款方式;
        private DataGridViewTextBoxColumn 销售方式;
        private DataGridViewTextBoxColumn 备注;
        private Label label7;
        private Frame.TextBoxLine txt_票合计;
        private Label txt_优惠额;

        public Frm_EndWord()  
		{ 
			InitializeComponent();  
		}
        protected override void Dispose(bool disposing)
        {
            // Only the disposing path releases the designer components; base.Dispose runs in both
            // cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region 加载，初始化
        private void Frm_EndWord_Load(object sender, EventArgs e)
        {
            // With auto-generation off, only the designer-defined columns appear, and extra
            // columns in the bound tables stay hidden.
            dgv_票.AutoGenerateColumns = false;
            dgv_Stat.AutoGenerateColumns = false;
            // The history range defaults to one month back until now, so opening on 15 March gives
            // 15 February to 15 March.
            SetBeginDate(dtp_日期, DateTime.Now.AddMonths(-1));
            SetEndDate(dtp_日期, DateTime.Now);
            // ShowText sums the 金额 column of dgv_Stat, so this grid must be filled first or
            // txt_收款金额 reads an unfilled grid.
            this.RefreshStat();
            this.RefreshDetail();
            this.RefreshHisRec();
            this.ShowText();
            // The amount is selected and focused so the user can type over it straight away.
            txt_交班金额.SelectAll();
            txt_交班金额.Focus();
        }
        private void ShowText()
        {
            txt_交班操作员.Text = (string)GetOperatorName();
            txt_交班时间.Text = GetNow().ToString("yyyy-MM-dd HH:mm:ss");
            // Each query method here builds its own db_ChangeGroup instance rather than sharing
            // one.
            Parameters.db_ChangeGroup o_GroupDB = new Parameters.db_ChangeGroup();
            // btn_Ok_Click converts this text back with Convert.ToDecimal and sends it to EndWork
            // as the collected amount.
            txt_收款金额.Text = GetSumFromGrid(dgv_Stat, "金额", "").ToString("0.00");
            txt_优惠额.Text = "优惠金额" + SelectShiftDiscount(o_GroupDB).ToString("0.00") + "元";
            // Only operators whose 是否停用 equals 0 are offered as the incoming operator.
            Parameters.os_Operator o_DLBOperator = (Parameters.os_Operator)QueryOperators("是否停用=0");
            // With no usable operators the combo gets a null data source and shows an empty list.
            if (o_DLBOperator == null || o_DLBOperator.objs == null || o_DLBOperator.objs.Length <= 0)
            {
                SetComboDataSource(cb_接班操作员, null);
            }
            else
            {
                SetDisplayMember(cb_接班操作员, "姓名");
                SetValueMember(cb_接班操作员, "操作员ID");
                SetComboDataSource(cb_接班操作员, o_DLBOperator.objs);
                // The text is cleared after binding so no operator is preselected, and the empty
                // check in btn_Ok_Click then forces an explicit choice.
                cb_接班操作员.Text = "";
            }
        }
        private void RefreshStat()
        {
            Parameters.db_ChangeGroup o_GroupDB = new Parameters.db_ChangeGroup();
            DataSet ds = (DataSet)SelectStatReceiptsByOperator(o_GroupDB);
            // A null DataSet or Tables collection leaves the statistics grid empty.
            if (ds == null || ds.Tables == null)
            {
                SetGridDataSource(dgv_Stat, null);
                return;
            }
            else if (ds.Tables[0].Rows.Count <= 0)
            {
                // A first table with no rows is treated the same as no data.
                SetGridDataSource(dgv_Stat, null);
                return;
            }
            SetGridDataSource(dgv_Stat, ds.Tables[0]);
        }
        private void RefreshDetail()
        {
            Parameters.db_ChangeGroup o_GroupDB = new Parameters.db_ChangeGroup();
            DataSet ds = (DataSet)SelectReceiptsByOperator(o_GroupDB);
            // Only a null DataSet is checked here, so an empty first table is still bound and the
            // summary shows zero counts.
            if (ds == null)
            {
                SetGridDataSource(dgv_票, null);
                txt_票合计.Text = "";
                return;
            }
            SetGridDataSource(dgv_票, ds.Tables[0]);
            // The summary is built from the bound grid. For example, 3 rows with 品种数 totalling 12,
            // 销售金额 150 and 前台收款 140 give "票数:3  销售量:12  销售金额:150.00  实收金额:140.00".
            txt_票合计.Text = "票数:" + GetGridRowCount(dgv_票).ToString() +
                        "  销售量:" + GetSumFromGrid(dgv_票, "品种数", "").ToString() +
                        "  销售金额:" + GetSumFromGrid(dgv_票, "销售金额", "").ToString("0.00") +
                        "  实收金额:" + GetSumFromGrid(dgv_票, "前台收款", "").ToString("0.00") +
                        "  ";
        }
        private void RefreshHisRec()
        {
            // Both ends of the date range are inclusive, and the values are quoted into the filter
            // text as returned by the interval control.
            string strFind = " 交班时间 >= '" + GetBeginDateText(dtp_日期) +
                             "' and 交班时间 <= '" + GetEndDateText(dtp_日期) + "'";
            Parameters.os_ChangeGroup o_rec = (Parameters.os_ChangeGroup)QueryChangeGroups(strFind);
            // The grid is cleared when the query returns null, no array or an empty array.
            if (o_rec != null && o_rec.objs != null && o_rec.objs.Length > 0)
                SetGridDataSource(dgv_His, o_rec.objs);
            else
                SetGridDataSource(dgv_His, null);
        }
        private void btn_历史交接班记录_Click(object sender, EventArgs e)
        {
            // Re-queries history using whatever range is currently set in dtp_日期.
            RefreshHisRec();
        }
        #endregion
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            string strRet;
            // Compares displayed names, so this check runs on the combo text even before the empty
            // check below.
            if (txt_交班操作员.Text == cb_接班操作员.Text)
            {
                ShowMessage("交班和接班人员不能为同一人", "",
                    MessageBoxButtons.OK);
                cb_接班操作员.Focus();
                return;
            }
            if (cb_接班操作员.Text.Trim() == "")
            {
                ShowMessage("接班人员不能为空", "", MessageBoxButtons.OK);
                cb_接班操作员.Focus();
                return;
            }
            // The confirmation appears on every handover, and Cancel leaves the dialog open with
            // nothing saved.
            if (ShowMessage("交班金额有误,确定要交班吗?", "", 
                  MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            // The incoming operator is passed as the combo's displayed text (姓名), not as its 操作员ID
            // value member.
            strRet = (string)EndWork(

                                cb_接班操作员.Text,
                                Convert.ToDecimal(txt_交班金额.Text),
                                txt_备注.Text,
                                Convert.ToDecimal(txt_收款金额.Text));
            // Any non-empty returned string is treated as an error message, and the dialog stays
            // open for another attempt.
            if (strRet.Trim() != "")
            {
                MessageBox.Show("交班失败:" + strRet);
                return;
            }
            // Setting DialogResult to OK tells the caller that the handover was recorded.
            DialogResult = DialogResult.OK; 
            this.Close(); 
        }
        private void txt_备注_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the note box submits through the same button, so all the same
            // checks apply.
            if (e.KeyCode == Keys.Return)
            {
                this.btn_Ok.PerformClick();
            }
        }
    }
}

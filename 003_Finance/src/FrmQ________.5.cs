/*
 * A customer's receivable history form. RefreshAll stores the customer ID, and Refresh_WangLai
 * then queries the receivable records in the chosen date range, binds them to the grid, and
 * post-processes the rows. Repeated invoice columns are blanked, cells with nothing to show are
 * shaded, and each payment row gets a source label. A summary line of totals is written last. The
 * query button reruns the same refresh, and the void button reruns it only after InvalidateRecord
 * reports success.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Frame;
using Parameters;
namespace Finance
{
    public partial class FrmQ_往来记录_应收 : Frame.FrmBaseFrame
    {
        #region 定义事件及其参数类
        /// <summary>
        /// Event arguments that pair a column name with an output text; both are read-only and set
        /// only through the constructor.
        /// </summary>
        public class BoiledEventArgs : EventArgs
        {
            public readonly string ColumnName;
            public readonly string OutText;
            public BoiledEventArgs(string columnName, string outText)
            {
                this.ColumnName = columnName;
                this.OutText = outText;
            }
        }
        public delegate void BoiledEventHandler(object sender, BoiledEventArgs e);
        public event BoiledEventHandler Boiled;
        #endregion
        #region 字段、属性
        /// <summary>
        /// Customer whose records are shown; values below 1 mean no customer, and the refresh then
        /// clears the grid instead of querying.
        /// </summary>
        private int _i_顾客ID;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private Frame.DataGridViewEx dgv_往来;
        private System.Windows.Forms.Panel panel2;
        private DevComponents.DotNetBar.ButtonX btn_查询;
        private DevComponents.DotNetBar.ButtonX btn_作废;
        private DevComponents.DotNetBar.LabelX labelX2;
        private Common.DateInterval date_往来日期;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private Frame.TextBoxLine txt_往来;
        private System.Windows.Forms.Label label6;
        private Frame.MyControls.dgvToolButton dgvToolButton3;
        private DevComponents.DotNetBar.TabItem tp_往来记录;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售票ID_票;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客ID_票;
        private System.Windows.Forms.DataGridViewTextBoxColumn 日期_票;
        private System.Windows.Forms.DataGridViewTextBoxColumn 票号_票;
        private System.Windows.Forms.DataGridViewTextBoxColumn 顾客名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售金额_票;
        private System.Windows.Forms.DataGridViewTextBoxColumn 首次付款_票;
        private System.Windows.Forms.DataGridViewTextBoxColumn 欠款额_票;
        private System.Windows.Forms.DataGridViewTextBoxColumn 操作员_票;
        private System.Windows.Forms.DataGridViewButtonColumn btn_明细查询;
        private System.Windows.Forms.DataGridViewTextBoxColumn 付款对象_单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 付款单号_单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 付款方式_单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 付款额_单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 优惠额_单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 付款人_单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 收款人_单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 操作员_单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注_单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 付款记录ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 来源;
        private System.Windows.Forms.DataGridViewTextBoxColumn 记录类型;
        private DevComponents.DotNetBar.ButtonX btn_定位销售票付款单;
        private System.Windows.Forms.CheckBox chk_仅显示应收收款记录;
        #endregion
        #region 构造、初始化、关闭
        public FrmQ_往来记录_应收()
        {
            InitializeComponent();
            // Starts with no customer selected, so a query before RefreshAll only clears the grid.
            _i_顾客ID = -1;
            
        }
        private void FrmQ_往来记录_应收_Load(object sender, EventArgs e)
        {
            dgv_往来.AllowUserToAddRows = false;
            // The default range runs from one month before today through today, and both ends are
            // inclusive in the query.
            date_往来日期._BeginDate = DateTime.Today.AddMonths(-1);
            date_往来日期._EndDate = DateTime.Today;
            // Adds grouped headers over the invoice column block and the payment column block, the
            // same index ranges that Refresh_WangLai shades by position.
            dgv_往来.AddSpanHeader(
3, 5, "销售票据明细");
            dgv_往来.AddSpanHeader(
10, 9, "DtoV");
        }
        #endregion
        #region 引用带有外部参数的刷新表格
        /// <summary>
        /// Entry point for other code: it sets the customer and refreshes immediately, using
        /// whatever date range and filter the form currently shows.
        /// </summary>
        public void RefreshAll(int i_顾客ID)
        {
            this._i_顾客ID = i_顾客ID;
            Refresh_WangLai();
        }
        #endregion
        #region 刷新往来表格
        private void Refresh_WangLai()
        {
            o_Customer o_顾客 = null;
            string cmdtext;
            // Without a valid customer, the grid and the summary are emptied and no database call
            // is made.
            if (_i_顾客ID < 1)
            {
                dgv_往来.DataSource = null;
                txt_往来.Text = "";
                return;
            }
            o_顾客 = biz_Customer.Query_oByID(_i_顾客ID.ToString());
            // An unknown customer ID returns early and leaves the previous grid contents and
            // summary in place.
            if (o_顾客 == null)
                return;

            // Dates are formatted as yyyy-MM-dd text and the customer ID is substituted into the
            // SQL as a literal number.
            cmdtext = "select * from V_往来记录_应收 where 顾客ID_票 = @顾客ID and 日期_票 >= '" + date_往来日期._BeginDate.ToString("yyyy-MM-dd") + "' and 日期_票 <= '" + date_往来日期._EndDate.ToString("yyyy-MM-dd") + "'";
            cmdtext = cmdtext.Replace("@顾客ID", _i_顾客ID.ToString());
            // Voided records and rows with an empty record type are excluded; the checkbox further
            // limits the rows to those that have a payment record.
            cmdtext = cmdtext + " and 作废 = 0";
            cmdtext = cmdtext + " and 记录类型 <> ''";
            if (chk_仅显示应收收款记录.Checked)
                cmdtext = cmdtext + " and 付款记录ID is not null";

            db_YingSF_rec od = new db_YingSF_rec();
            DataSet dataSet = Frame.Database.base_db.dbFunction.GetDataSet(cmdtext);
            // The summary is cleared here so that the concatenation at the end starts from empty.
            txt_往来.Text = "";
            if (dataSet == null)
            {
                dgv_往来.DataSource = null;
                txt_往来.Text = "";
                return;
            }
            dgv_往来.DataSource = dataSet.Tables[0];

            // One invoice can appear on several rows, one per payment. Only the first occurrence
            // keeps its invoice fields, and later matches are blanked or zeroed. For example, if
            // rows 0 and 2 both carry invoice 7, row 2's amounts become 0, so the totals below
            // count invoice 7 once.
            for (int i = 0; i < dgv_往来.Rows.Count; i++)
            {
                int i_票ID = Convert.ToInt32(Convert.ToString(dgv_往来.Rows[i].Cells["销售票ID_票"].Value));
                if (i_票ID == 0)
                    continue;
                for (int j = i; j < dgv_往来.Rows.Count; j++)
                {
                    int j_票ID = Convert.ToInt32(Convert.ToString(dgv_往来.Rows[j].Cells["销售票ID_票"].Value));
                    if (j_票ID == 0 || j == i || i_票ID != j_票ID)
                        continue;
                    dgv_往来.Rows[j].Cells["顾客名称"].Value = "";
                    // These two columns are checked before writing because they may not be present
                    // in the bound table.
                    if (dgv_往来.Columns.Contains("销售金额_票"))
                        dgv_往来.Rows[j].Cells["销售金额_票"].Value = 0;
                    dgv_往来.Rows[j].Cells["票号_票"].Value = "";
                    dgv_往来.Rows[j].Cells["欠款额_票"].Value = 0;
                    if (dgv_往来.Columns.Contains("首次付款_票"))
                        dgv_往来.Rows[j].Cells["首次付款_票"].Value = 0;
                    dgv_往来.Rows[j].Cells["操作员_票"].Value = "";
                }
            }

            // Shades positional cells 3–8 when a row has no invoice, and 10–18 when it has no
            // payment record. Payment-less rows then skip the source labelling.
            for (int i = 0; i < dgv_往来.Rows.Count; i++)
            {
                if (dgv_往来.Rows[i].Cells["销售票ID_票"].Value == null || dgv_往来.Rows[i].Cells["销售票ID_票"].Value.ToString().Trim() == "")
                {
                    for (int j = 3; j < 9; j++)
                        dgv_往来.Rows[i].Cells[j].Style.BackColor = Color.LightGray;
                }
                if (dgv_往来.Rows[i].Cells["付款记录ID"].Value == null || dgv_往来.Rows[i].Cells["付款记录ID"].Value.ToString().Trim() == "")
                {
                    for (int j = 10; j < 19; j++)
                        dgv_往来.Rows[i].Cells[j].Style.BackColor = Color.LightGray;
                    continue;
                }
                string s_付款记录ID = dgv_往来.Rows[i].Cells["付款记录ID"].Value.ToString();
                // Prepayment rows are labelled directly without querying invoice details.
                if (dgv_往来.Rows[i].Cells["记录类型"].Value.ToString() == "预收款")
                {
                    dgv_往来.Rows[i].Cells["来源"].Value = "预收款";
                    continue;
                }
                // A payment covering one invoice shows that invoice's number, and one covering
                // several shows the count, such as "3张票据". A count of 0 leaves the source cell
                // unchanged.
                int i_票数 = od.Select_Detail数目(s_付款记录ID);
                if (i_票数 == 1)
                    dgv_往来.Rows[i].Cells["来源"].Value = "票号:" + od.Select_Out票号By付款记录ID(s_付款记录ID);
                else if (i_票数 > 1)
                    dgv_往来.Rows[i].Cells["来源"].Value = i_票数.ToString() + "张票据";
            }

            // Sums run over the post-processed grid, so blanked duplicate invoice rows contribute
            // 0 to the sales and outstanding totals.
            decimal i_Getout = CommFun.GetSumFrom_Dgv(dgv_往来, "销售金额_票", "");
            decimal i_Pay = CommFun.GetSumFrom_Dgv(dgv_往来, "欠款额_票", "");
            decimal i_Getin = CommFun.GetSumFrom_Dgv(dgv_往来, "付款额_单", "");
            decimal i_Getoff = CommFun.GetSumFrom_Dgv(dgv_往来, "优惠额_单", "");
            txt_往来.Text = txt_往来.Text + "共产生:  " + i_Getout.ToString("0.00") + "    产生应收:  " + i_Pay.ToString("0.00") + "    入账纪录:  " + i_Getin.ToString("0.00") + "    优惠金额:  " + i_Getoff.ToString("0.00");
        }
        #endregion

        #region 查询、作废按钮事件触发的方法
        private void btn_查询_Click(object sender, EventArgs e)
        {
            Refresh_WangLai();
        }
        private void btn_作废_Click(object sender, EventArgs e)
        {
            // Refreshes only when voiding reports success; otherwise the grid is left untouched.
            if (!InvalidateRecord())
                return;
            Refresh_WangLai();
        }
        #endregion

    }
}

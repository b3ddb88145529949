/*
 * Shows sales-order tickets in state 未完全执行 whose 制票日期 falls in a date range, optionally for one
 * customer, and lets the user pick one. Load sets the range to today, trims the grid and hides the
 * filter panel, then calls RefreshData_Piao, which builds a where clause and binds the first
 * returned table to the grid. The 选择 button toggles a customer filter held in _oCustomer.
 * Confirming by OK or double-click copies the hidden 订单票ID of the selected row into _strPiaoID and
 * checks that the order loads. Only then does the dialog close with DialogResult.OK, after which
 * the caller reads _strPiaoID.
 */
namespace Common
{
    using DevComponents.DotNetBar;
    using Frame;
    using Parameters;
    using System.Windows.Forms;

    /// <summary>
    /// 选择出仓销售订单票
    /// </summary>
    public partial class FrmD_ChoosePiaoOutOrder : FrmBaseDialog
	{
        public string _strPiaoType; //供查看票时向父窗口输出票的类型
        public string _strPiaoState; //供查看票时向父窗口输出票的状态
        /// <summary>
        /// 供查看票时向父窗口输出票ID
        /// </summary>
        public string _strPiaoID = "";

        /// <summary>
        /// Null means no customer filter. Set and cleared only by btn_选择顾客_Click.
        /// </summary>
        private o_Customer _oCustomer = null;

        private PanelEx panel_已收款;
        private DateInterval dtp_日期;
        private ButtonX btn_查询;
        private DevComponents.DotNetBar.LabelX labelX1;
        private ButtonX btn_选择顾客;
        private Frame.MyControls.LableLine txt_顾客;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_票;
        private DataGridViewTextBoxColumn 订单票ID;
        private DataGridViewTextBoxColumn 票号;
        private DataGridViewTextBoxColumn 单据号;
        private DataGridViewTextBoxColumn 顾客;
        private DataGridViewTextBoxColumn 品种数;
        private DataGridViewTextBoxColumn 操作员;
        private DataGridViewTextBoxColumn 备注;
        private DataGridViewTextBoxColumn 订单金额;
        private DataGridViewTextBoxColumn 经办人;

        /// <summary>
        /// Fixes the type and state that Load checks and the parent can read back.
        /// </summary>
        public FrmD_ChoosePiaoOutOrder(bool Is_允许选中已审核的票)
		{
			this.InitializeComponent();
			
			_strPiaoType = "销售订单";
			_strPiaoState = "未完全执行";
		}

        private void FrmD_ChoosePiaoOut_Load(object sender, System.EventArgs e)
		{
            // Keeps the grid to the designer columns, matched to table columns by
            // DataPropertyName.
            this.dgv_票.AutoGenerateColumns = false;

            // Both bounds are today's date, so the first query covers only today.
            dtp_日期._BeginDate = System.DateTime.Now.Date;
            dtp_日期._EndDate = System.DateTime.Now.Date;

            // The constructor sets this state, so a default dialog takes this branch. Hiding the
            // panel also hides the date, customer and 查询 controls.
            if (_strPiaoState == "未完全执行")
            {
                this.dgv_票.Columns.Remove("操作员");
                this.dgv_票.Columns.Remove("状态");
                this.dgv_票.Columns.Remove("单据状态");
                panel_已收款.Visible = false;
            }

            this.RefreshData_Piao();
		}

        private void FrmD_ChoosePiaoOut_Shown(object sender, System.EventArgs e)
        {
            this.dgv_票.Focus();
        }

        /// <summary>
        /// 刷新票数据
        /// </summary>
        private void RefreshData_Piao()
        {
            //初始化查询出来的票
            string ls_Where = "(单据.类型 = '销售订单')";
            // ToString("d") writes each bound in the current culture's short-date format.
            ls_Where = ls_Where + " and ('" + dtp_日期._BeginDate.ToString("d") + "' <= 制票日期) and (制票日期 <= '" + dtp_日期._EndDate.ToString("d") + "')";
            ls_Where += " and (单据.状态 = '未完全执行')";
            if (_oCustomer != null)
                ls_Where += " and 单据.客商ID = " + _oCustomer.顾客ID;

            db_Piao_Out_Order dbPiao_Out_Order = new db_Piao_Out_Order();
            System.Data.DataSet ds_Piao = dbPiao_Out_Order.SelectPiaoInfoByCond(ls_Where);
            // A null DataSet clears the grid instead of failing.
            if (ds_Piao == null)
                this.dgv_票.DataSource = null;
            else
                this.dgv_票.DataSource = ds_Piao.Tables[0];

            this.dgv_票.Focus();
        }

        /// <summary>
        /// 点击确定按钮
        /// </summary>
        private void btn_Ok_Click(object sender, System.EventArgs e)
        {
            // The grid is full-row select with MultiSelect off, so at most one row is selected.
            // Both guards return silently.
            if (this.dgv_票.RowCount < 1)
            {
                return;
            }
            else
            {
                if (this.dgv_票.SelectedRows.Count < 1)
                {
                    return;
                }
                else
                {
                    // _strPiaoID is assigned before validation, so it keeps this value even if the
                    // lookup below fails.
                    _strPiaoID = this.dgv_票.SelectedRows[0].Cells["订单票ID"].Value.ToString();
                }
            }

            // The loaded order is only tested for null. The caller receives just the ID.
            o_Piao_Out_Order oPiao_Out_Order = biz_Piao_Out_Order.Query_oByID(_strPiaoID); //生成要编辑的进出仓票对象

            if (oPiao_Out_Order == null)
            {
                MessageBox.Show("请选择票！" + _strPiaoID);
                return;
            }

            // btn_Ok has DialogResult None in the designer, so the dialog stays open unless this
            // line runs.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void dgv_票_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter goes through the same validation as the OK button.
                this.btn_Ok.PerformClick();
            }
        }

        private void dgv_票_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.btn_Ok.PerformClick();
        }

        private void btn_查询_Click(object sender, System.EventArgs e)
        {
            this.RefreshData_Piao();
        }

        private void btn_选择顾客_Click(object sender, System.EventArgs e)
        {
            FrmD_ChooseCustomer Frm = null;

            // The button text doubles as the toggle state between selecting and clearing a
            // customer.
            if (btn_选择顾客.Text != "清除")
            {
                Frm = new FrmD_ChooseCustomer();
                Frm._Allow_添加顾客 = false;
                // Cancelling leaves the current filter as it was.
                if (Frm.ShowDialog() != DialogResult.OK)
                    return;

                _oCustomer = Frm.oCustomer;

                txt_顾客.Text = _oCustomer.顾客名称;
                btn_选择顾客.Text = "清除";
            }
            else
            {
                _oCustomer = null;

                txt_顾客.Text = "";
                btn_选择顾客.Text = "选择";
            }
        }

        private void txt_票号_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.RefreshData_Piao();
            }
        }

        /// <summary>
        /// Applies the same selection and validation as btn_Ok_Click.
        /// </summary>
        private void dgv_票_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //主窗体初始化加载未选中票数据时,无票数据行
            if (dgv_票.RowCount < 1)
            {
                return;
            }
            else
            {
                if (this.dgv_票.SelectedRows.Count < 1)
                {
                    return;
                }

                _strPiaoID = this.dgv_票.SelectedRows[0].Cells["订单票ID"].Value.ToString();
            }

            o_Piao_Out_Order oPiao_Out_Order = biz_Piao_Out_Order.Query_oByID(_strPiaoID);

            if (oPiao_Out_Order == null)
            {
                MessageBox.Show("请选择票！" + _strPiaoID);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}

/*
 * Shows one product's stock movement history and checks it against the product's recorded stock.
 * The user first picks a product with btn_商品_Click, which fills _oGoods and the detail boxes. The
 * query button then runs three steps in a fixed order: refresh_单品流通报表 loads the stock total into
 * _count_库存数量 and binds the movement table _dt to the grid; refresh_合计 compares the grid's summed
 * quantities with that total; refresh_dgv库存数量 fills in a running balance row by row. Printing
 * reuses _dt, _oGoods and the summary text, so it only has data after a query.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Common;
using Parameters;
using Frame.MyControls;

namespace Query
{
    public partial class FrmQ_单品流通表 : Frame.FrmBaseFrame
    {

        public FrmQ_单品流通表()
        {
            InitializeComponent();
        }
        //商品 
        private Parameters.o_Goods _oGoods = null;
        //总库存数量
        private decimal _count_库存数量 = 0;
        //总库存副数量
        private decimal _count_库存副数量 = 0;
        //是否有进价利润查看权
        private bool _IsHave_进价利润查看权 = false;
        //单品流通报表数据
        private DataTable _dt = null;
        //当前数组下标
        private int _当前数组下标 = 0;
        //存储单品库存数据
        private DataTable _dt_单品库存 = null;
        //存储单品库存差异数据
        private DataTable _dt_单品库存差异 = null;
        //窗体执行
        private bool _bl_执行 = true;

        /// <summary>
        /// Designer-created controls and grid columns; the layout code that sets them up lives in
        /// the form's other partial part.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx pl_库存不平;
        private DevComponents.DotNetBar.PanelEx pl_进度条;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBar;
        private System.Windows.Forms.Button btn_控制进度条;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_库存差异;
        private DevComponents.DotNetBar.LabelX lb_检索位置;
        private System.Windows.Forms.Label label6;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_商品ID;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_批号;
        private System.Windows.Forms.CheckBox chk_批号;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.Label lb_提示;
        private Frame.MyControls.dgvToolButton dgvToolButton2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_单品库存变化;
        private System.Windows.Forms.Label label4;
        private Frame.TextBoxLine txt_合计;
        private Frame.MyControls.LableLine txt_库存量;
        private Frame.MyControls.LableLine txt_条码;
        private Frame.MyControls.LableLine txt_品牌;
        private Frame.MyControls.LableLine txt_副单位;
        private Frame.MyControls.LableLine txt_单位;
        private Frame.MyControls.LableLine txt_规格;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lb_规格;
        private Frame.MyControls.LableLine txt_商品;
        private DevComponents.DotNetBar.ButtonX btn_打印;
        private DevComponents.DotNetBar.ButtonX btn_查询;
        private DevComponents.DotNetBar.ButtonX btn_商品;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chk_查询异常库存;
        private System.Windows.Forms.Label lb_提示信息;
        private System.Windows.Forms.DataGridViewTextBoxColumn 日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 原因;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商或顾客;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 成本价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 成本金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 副数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 结余库存;
        private System.Windows.Forms.DataGridViewTextBoxColumn 操作员;
        private System.Windows.Forms.DataGridViewTextBoxColumn 批号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓库;
        private System.Windows.Forms.DataGridViewTextBoxColumn 时间;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌_采购单明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 库存数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 统计数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 库存金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 统计库存金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 序列号数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 错误信息;
        private Frame.MyControls.dgvToolButton dgvToolButton_库存异常;
        private System.Windows.Forms.Label label9;
        private Common.MyComboBox cb_仓库;

        #region 窗体事件

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void FrmQ_单品流通表_Load(object sender, EventArgs e)
        {
            // The cost-and-profit right is read once at load and cached, so a change to the
            // operator's rights takes effect only when the form is reopened.
            _IsHave_进价利润查看权 = biz_Right.os_NowOperatorRights.HaveRight("业务权限", "进价利润查看");

            // With auto-generation off, each grid shows only its predefined columns instead of
            // adding one for every column of the bound DataTable.
            dgv_库存差异.AutoGenerateColumns = false;
            dgv_单品库存变化.AutoGenerateColumns = false;

            lb_提示.Text = "";

            // "全部仓库" is the text refresh_单品流通报表 checks for; while it is selected, no warehouse
            // filter is added and the warehouse ID passed on stays 0.
            this.cb_仓库.Text = "全部仓库";

            // Without the right, the cost price and cost amount columns are hidden, but the data
            // is still loaded into _dt.
            if (!_IsHave_进价利润查看权)
            {
                dgv_单品库存变化.Columns["成本价"].Visible = false;
                dgv_单品库存变化.Columns["成本金额"].Visible = false;
            }

            // Under average-price or first-in-first-out costing, the two cost columns of the
            // stock-difference grid are hidden.
            if (Frame.global_Set.str_成本核算 == Frame.Type_成本核算.平均价格或先进先出法.ToString())
            {
                dgv_库存差异.Columns["修改库存差异_成本价"].Visible = false;
                dgv_库存差异.Columns["修改库存差异_成本金额"].Visible = false;
            }
        }

        /// <summary>
        /// 选择商品
        /// </summary>
        private void btn_商品_Click(object sender, EventArgs e)
        {
            Common.FrmD_SelectGoodsX ftvx = new FrmD_SelectGoodsX();
            ftvx.set_窗口功能类型(Common.enum_选择商品类型.全部商品);


            // Cancelling the dialog keeps the previous product and its displayed details.
            if (ftvx.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // If the dialog returns a null product, _oGoods becomes null, the boxes keep the old
            // text, and a later query returns at once.
            this._oGoods = ftvx._oGoods;

            if (_oGoods != null)
            {
                txt_商品.Text = _oGoods.品名;
                txt_规格.Text = _oGoods.规格;
                txt_单位.Text = _oGoods.单位;
                txt_品牌.Text = _oGoods.品牌;
                txt_条码.Text = _oGoods.条码;
                txt_副单位.Text = _oGoods.副单位;
            }

            //让按钮获取焦点 在回车会自动触发查询按钮
            btn_查询.Focus();
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void btn_打印_Click(object sender, EventArgs e)
        {
            // _dt is set only by a query that returned data, so printing before any query does
            // nothing.
            if (_dt == null)
            {
                return;
            }

            // The report is sent to Excel, using the print template named "单品流通报表单".
            Common.Frm_PrintBase fpb = new Common.Frm_PrintBase("单品流通报表单", "", Common.printType.Excel);

            fpb.fill_From_DataTable(_dt);

            if (_oGoods != null)
            {
                fpb.set_控件赋值("Str_表头", _oGoods.品名);
                fpb.set_控件赋值("Str_表头1", _oGoods.规格);
                fpb.set_控件赋值("Str_表头2", _oGoods.品牌);
                fpb.set_控件赋值("Str_表头3", _oGoods.条码);
                // The header shows the total stock from the last query with two decimals, so 12.5
                // prints as 12.50.
                fpb.set_控件赋值("Str_表头4", _count_库存数量.ToString("0.00"));
                fpb.set_控件赋值("Str_表头5", _oGoods.单位);
                // All spaces are removed from the summary text before it is placed in the header.
                fpb.set_控件赋值("Str_表头7", (this.txt_合计.Text.Replace(" ", "")));
            }

            fpb._IsShowButton = true;

            fpb.ShowDialog();
        }
        #endregion

        #region 主要方法
        /// <summary>
        /// 刷新单品流通报表
        /// </summary>
        private void refresh_单品流通报表()
        {
            // With no product selected, the grid and totals keep whatever the previous query
            // showed.
            if (_oGoods == null)
            {
                return;
            }

            // Filter for the stock total. Example: product 15, batch A'1, warehouse 3 gives
            // 商品ID=15 and 批号='A''1' and 仓库ID=3.
            string str_sql = "商品ID=" + _oGoods.商品ID.ToString();

            if (chk_批号.Checked)
            {
                // Each single quote is doubled so that it stays inside the quoted batch value.
                str_sql = str_sql + " and 批号='" + this.txt_批号.Text.Trim().Replace("'", "''") + "'";
            }

            int _仓库Id = 0;

            if (this.cb_仓库.Text.Trim() != "全部仓库")
            {
                // The selected value is converted to an int, so the combo box must be bound to
                // warehouse IDs when a specific warehouse is chosen.
                _仓库Id = Convert.ToInt32(this.cb_仓库.SelectedValue.ToString());
                str_sql = str_sql + " and 仓库ID=" + _仓库Id;
            }

            _count_库存数量 = new Parameters.db_NowLib().SelectByCond_库存数量(str_sql);

            // The "0.##" format drops trailing zeros, so 12.50 shows as 12.5 and 12.00 shows as
            // 12.
            this.txt_库存量.Text = this._count_库存数量.ToString("0.##");

            // The early return above means _oGoods is non-null here, so i is the product ID.
            int i = _oGoods != null ? _oGoods.商品ID : -1;
            string _批号 = "";

            if (chk_批号.Checked)
            {
                _批号 = txt_批号.Text.Trim();
            }

            // The movement query gets the same filters as the stock total: an empty batch when the
            // batch box is unchecked, and warehouse 0 for all warehouses.
            DataSet ds = new db_Piao_Change().Select_单品流通报表(i, _批号, _仓库Id);

            // When no data set comes back, the grid and summary are cleared and _dt is left as it
            // was.
            if (ds == null)
            {
                dgv_单品库存变化.DataSource = null;
                txt_合计.Text = "";
                return;
            }

            // Only the first table of the returned set is used.
            _dt = ds.Tables[0];

            dgv_单品库存变化.DataSource = _dt;
        }

        /// <summary>
        /// 刷新商品总库存数量
        /// </summary>
        private void refresh_dgv库存数量()
        {
            // The sum of all quantities is the balance after the last row, so the walk starts from
            // the bottom.
            decimal temp_库存数量 = Frame.CommFun.GetSumFrom_Dgv(dgv_单品库存变化, "统计数量", "");

            // Each row gets the current balance, then its own quantity is subtracted to give the
            // balance before it. Example: quantities 10, -3, 5 give a sum of 12; row 3 gets 12,
            // row 2 gets 7, and row 1 gets 10.
            for (int i = dgv_单品库存变化.Rows.Count; i > 0; i--)
            {
                // The grid's blank new-entry row has no quantity and is skipped.
                if (dgv_单品库存变化.Rows[i - 1].IsNewRow) continue;

                dgv_单品库存变化.Rows[i - 1].Cells["库存真实余额"].Value = temp_库存数量;

                temp_库存数量 = temp_库存数量 - Convert.ToDecimal(dgv_单品库存变化.Rows[i - 1].Cells["统计数量"].Value.ToString());
            }
        }
        /// <summary>
        /// 刷新合计
        /// </summary>
        private void refresh_合计()
        {
            if (this._oGoods == null)
            {
                return;
            }

            // The product is read again by ID so that the current 不计算库存 flag is used, not the copy
            // taken when the product was picked.
            Parameters.o_Goods goods = Parameters.biz_Goods.Query_oByID(this._oGoods.商品ID.ToString());

            if (goods == null)
            {
                this.lb_提示信息.Text = "未找到该商品";
                return;
            }

            // This summed quantity is the stock the movement history adds up to.
            decimal sum_统计数量 = Frame.CommFun.GetSumFrom_Dgv(dgv_单品库存变化, "统计数量", "");
            Frame.CommFun.GetSumFrom_Dgv(dgv_单品库存变化, "成本金额", "");
            Frame.CommFun.GetSumFrom_Dgv(dgv_单品库存变化, "销售金额", "");

            // _count_库存数量 comes from refresh_单品流通报表, so that method must run before this one.
            decimal 即期库存量 = _count_库存数量;

            this.txt_合计.Text = "单品共有[" + dgv_单品库存变化.RowCount.ToString() + "]条变动,合计数量：" + sum_统计数量.ToString("0.00");

            // Example: movements summing to 12 against a stock of 10 show "统计库存：12，当前库存：10" in
            // red.
            lb_提示.Text = "统计库存：" + sum_统计数量.ToString("0.##") + "，当前库存：" + 即期库存量.ToString("0.##");

            // When the two match and the flag is 1, a red note says stock value is quantity times
            // cost; otherwise the note is cleared.
            if (sum_统计数量 == 即期库存量)
            {
                lb_提示.ForeColor = Color.Black;

                if (goods.不计算库存 != 1)
                {
                    this.lb_提示信息.Text = "";
                    return;
                }

                this.lb_提示信息.Text = "库存金额 = 库存量*成本价";
                this.lb_提示信息.ForeColor = Color.Red;
            }
            else
            {
                lb_提示.ForeColor = Color.Red;

                // On a mismatch the message depends on the flag or the 基础项目 right. If neither
                // applies, lb_提示信息 keeps its previous text but is still turned red.
                if (goods.不计算库存 == 1)
                {
                    this.lb_提示信息.Text = "库存不平";
                }
                else if (biz_Right.os_NowOperatorRights.HaveRight("业务权限", "基础项目"))
                {
                    this.lb_提示信息.Text = "库存不平，请检查库存差异";
                }

                this.lb_提示信息.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btn_查询_Click(object sender, EventArgs e)
        {
            //数据统计
            refresh_单品流通报表();

            //统计
            refresh_合计();

            //统计库存差异数据条数
            refresh_dgv库存数量();
        }

        #endregion

    }
}

/*
 * Runs a processing operation from a stored process template: the caller sets _int_工艺ID, and on
 * load the form fetches the template and applies the operator's rights to the date picker and
 * price columns. Pressing the calculate button validates the processing quantity, calls
 * Clear_当前数据, then runs Refresh_Data. Refresh_Data reads the template's raw-material and product
 * rows and scales them by the quantity. For each raw material it takes stock batches, or builds
 * one synthetic batch for goods whose stock is not counted, and adds them to the raw grid while
 * adding to the raw-material amount. It then binds the product table and runs the cost-price
 * handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using Frame;
using Parameters;
using Common;

namespace Stock
{
    public partial class FrmD_加工 : FrmBaseDialog
    {
        /// <summary>
        /// Must be set by the caller before the form loads, since Load fetches the template with
        /// it; calculating is refused while it is zero or negative.
        /// </summary>
        public int _int_工艺ID;
        o_Gongyi _oGongyi;
        /// <summary>
        /// Incremented once per raw-material template row on every Refresh_Data pass; nothing shown
        /// here resets it.
        /// </summary>
        int _int_工艺模板的原料个数;
        /// <summary>
        /// 日期权限
        /// </summary>
        bool _IsHave_日期修改权;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel3;
        private DataGridViewX dgv_原料;
        private Panel panel6;
        private LabelX labelX5;
        private Panel panel7;
        private LabelX labelX6;
        private Panel panel_right;
        private DataGridViewX dgv_产品;
        private Panel panel8;
        private LabelX labelX7;
        private LabelX labelX1;
        private LabelX labelX2;
        private Label lb_备注;
        private Frame.MyControls.LableLine txt_原料金额;
        private Frame.MyControls.LableLine txt_产品金额;
        private Frame.TextNumBox txt_加工数量;
        private ButtonX btn_计算;
        private LabelX labelX3;
        private LabelX lb_按钮提示;
        private Common.MyComboBox cb_加工后仓库;
        private LabelX labelX4;
        private Common.MyComboBox cb_备注;
        private Frame.MyControls.LableLine txt_备注;
        private Common.btn_SmallDoc btn_小资料;
        private Label lb_提示;
        private DataGridViewTextBoxColumn 工艺明细ID_产品;
        private DataGridViewTextBoxColumn 商品ID_产品;
        private DataGridViewTextBoxColumn 品名_产品;
        private DataGridViewTextBoxColumn 规格_产品;
        private DataGridViewTextBoxColumn 单位_产品;
        private DataGridViewTextBoxColumn 品牌_产品;
        private DataGridViewTextBoxColumn 数量_产品;
        private DataGridViewTextBoxColumn 进价;
        private DataGridViewTextBoxColumn 批号;
        private DataGridViewTextBoxColumn 有效期_产品;
        private DataGridViewTextBoxColumn 库存ID_原料;
        private DataGridViewTextBoxColumn 商品ID_原料;
        private DataGridViewTextBoxColumn 品名_原料;
        private DataGridViewTextBoxColumn 规格_原料;
        private DataGridViewTextBoxColumn 单位_原料;
        private DataGridViewTextBoxColumn 品牌_原料;
        private DataGridViewTextBoxColumn 数量_原料;
        private DataGridViewTextBoxColumn 进价_原料;
        private DataGridViewTextBoxColumn 批号_原料;
        private DataGridViewTextBoxColumn 仓库ID;
        private DataGridViewTextBoxColumn 仓库;
        private ButtonX btn_计算成本进价;
        private Label label2;
        private DateTimeInput dtp_日期;

        public FrmD_加工()
        {
            InitializeComponent();
        }

        private void FrmD_加工_Load(object sender, EventArgs e)
        {
            // Product rows cannot be reordered by clicking column headers.
            foreach (DataGridViewColumn c in dgv_产品.Columns) c.SortMode = DataGridViewColumnSortMode.NotSortable;
            _oGongyi = Get_工艺(_int_工艺ID.ToString());
            // When the template is missing, the rest of Load is skipped, so the caption, date and
            // column visibility stay at their designer state.
            if (_oGongyi == null)
            {
                MessageBoxEx.Show("没有找到此加工工艺!");
                return;
            }
            lb_Caption.Text = "加工MR" + _oGongyi.工艺ID;

            bool is_有维护权 = biz_Right.os_NowOperatorRights.HaveRight("业务权限", "FrmGongYi_维护_Load");
            _IsHave_日期修改权 = biz_Right.os_NowOperatorRights.HaveRight("业务权限", "修改库存管理审核日期");

            // Operators without the date right keep today's date and cannot change it.
            dtp_日期.Enabled = _IsHave_日期修改权;
            dtp_日期.Value = DateTime.Now;

            // The product price column follows the price-viewing right, but the raw price column
            // follows the template maintenance right instead.
            if (!biz_Right.os_NowOperatorRights.HaveRight("业务权限", "查看进价"))
                dgv_产品.Columns["进价"].Visible = false;
            if (!is_有维护权)
                dgv_原料.Columns["进价_原料"].Visible = false;

            // Passed false here and true only at the end of a Refresh_Data run that completes.
            Contol_控件(false);
        }

        #region   功能按钮

        private void btn_计算_Click(object sender, EventArgs e)
        {
            // Checked again here because the form can still be shown after Load has reported a
            // missing template.
            if (_int_工艺ID <= 0)
            {
                MessageBoxEx.Show("必须选择一个工艺进行加工");
                return;
            }

            //检测合法性
            if (Frame.DataType.strToDecimal(txt_加工数量.Text) <= 0)
            {
                MessageBoxEx.Show("加工数量不能小于等于 0");
                txt_加工数量.Focus();
                return;
            }

            lb_按钮提示.Visible = false;
            Clear_当前数据();
            Refresh_Data();
        }

        private void Refresh_Data()
        {
            #region    原料查询
            // Template detail rows are split by tag; raw materials are loaded first, and with none
            // the run stops before anything is bound.
            DataSet ds_zs = new db_GongYi_Detail().Get_明细(_int_工艺ID.ToString(), "原料Tag");
            if (ds_zs == null || ds_zs.Tables[0].Rows.Count < 1)
            {
                MessageBoxEx.Show("工艺里没有加工原料!");
                return;
            }
            #endregion
            #region    产品查询
            DataSet ds = new db_GongYi_Detail().Get_明细(_int_工艺ID.ToString(), "产品Tag");
            if (ds == null || ds.Tables[0].Rows.Count < 1)
            {
                MessageBoxEx.Show("工艺里缺少生产商品!");
                // Only the product grid is unbound here; the raw grid is left as it is.
                dgv_产品.DataSource = null;
                return;
            }
            #endregion
            foreach (DataRow dr in ds_zs.Tables[0].Rows)
            {
                _int_工艺模板的原料个数++;
                decimal num_原数量 = Frame.DataType.strToDecimal(dr["数量"].ToString());
                decimal num_加工数量 = Convert.ToDecimal(txt_加工数量.Text);
                // Required outbound quantity is the per-unit template amount times the processing
                // quantity, rounded to 4 places, e.g. 0.5 × 3 = 1.5.
                decimal num_须出库数量 = Frame.CommFun.To_四舍五入(num_原数量 * num_加工数量, 4);
                int int_仓库ID = Frame.DataType.strToInt(dr["仓库ID"].ToString());
                int int_商品ID = Frame.DataType.strToInt(dr["商品ID"].ToString());
                o_Goods oGoods = biz_Goods.Query_oByID(int_商品ID.ToString());
                if (oGoods == null)
                {
                    MessageBoxEx.Show("找不到商品,商品ID:" + int_商品ID.ToString());
                    // Stops the whole run; products are never bound because that happens after
                    // this loop.
                    Clear_当前数据();
                    return;
                }

                List<Parameters.o_NowLib> list_批次库存 = null;
                // Goods flagged as not counted in stock get one synthetic batch with the goods'
                // default price and the unrounded quantity; its 库存ID is left unassigned here.
                if (oGoods.不计算库存 == 1)
                {
                    list_批次库存 = new List<o_NowLib>();
                    o_NowLib o_nowlib = new o_NowLib();
                    o_nowlib.商品ID = int_商品ID;
                    o_nowlib.进价 = oGoods.默认进价;
                    o_nowlib.数量 = num_原数量 * num_加工数量;
                    list_批次库存.Add(o_nowlib);
                }
                else
                {
                    // A non-empty returned string means failure; otherwise the batches come back
                    // through list_批次库存.
                    string str_出错信息 = Parameters.KuCun.库存管理.Get_循环取库存批次(int_仓库ID, int_商品ID, num_须出库数量, ref list_批次库存);
                    if (str_出错信息 != "")
                    {
                        MessageBoxEx.Show(str_出错信息 + "\r\n公式里此商品库存不足!");
                        // Removes rows already added for earlier raw materials before stopping.
                        dgv_原料.Rows.Clear();
                        return;
                    }
                }

                AddRow_Dgv_原料(list_批次库存, dr, oGoods.不计算库存 == 1);
            }

            DataTable dtb_产品 = ds.Tables[0];
            // Three extra columns are added to the product table before binding; they are left
            // empty here.
            dtb_产品.Columns.Add("进价", Type.GetType("System.Decimal"));
            dtb_产品.Columns.Add("批号");
            dtb_产品.Columns.Add("有效期", Type.GetType("System.DateTime"));
            decimal num_产品加工数量 = Convert.ToDecimal(txt_加工数量.Text);
            foreach (DataRow dr in dtb_产品.Rows)
            {
                // Each product amount is scaled the same way, e.g. 2 per unit with a processing
                // quantity of 3 gives 6.
                dr["数量"] =
                    Frame.CommFun.To_四舍五入
                    (Frame.DataType.strToDecimal(dr["数量"].ToString()) * num_产品加工数量, 4);

            }
            dgv_产品.DataSource = dtb_产品;
            // The cost handler is called directly with null arguments, after both grids are
            // filled, so it sees the current rows.
            btn_计算成本进价_Click(null, null);
            Contol_控件(true);
        }

        /// <summary>
        /// 加载进dgv加工库存
        /// </summary>
        /// <param name="list_批次库存"></param>
        /// <param name="dr"></param>
        private void AddRow_Dgv_原料(List<o_NowLib> list_批次库存, DataRow dr, bool is_不计库存的商品)
        {
            // Adds one grid row per batch, so a material drawn from several batches appears on
            // several rows.
            foreach (o_NowLib o_nowlib in list_批次库存)
            {
                int int_rowIndex = dgv_原料.Rows.Add();
                //判断是否是新加批次
                if (o_nowlib.库存ID < 1)
                {
                    dgv_原料.Rows[int_rowIndex].Cells["进价_原料"].ReadOnly = false;
                    dgv_原料.Rows[int_rowIndex].Cells["进价_原料"].Style.BackColor = Color.White;
                }
                else
                {
                    dgv_原料.Rows[int_rowIndex].Cells["进价_原料"].ReadOnly = true;
                    dgv_原料.Rows[int_rowIndex].Cells["进价_原料"].Style.BackColor = Color.FromArgb(224, 224, 224);
                }
                // Quantity is made editable only for goods not counted in stock.
                if (is_不计库存的商品)
                {
                    dgv_原料.Rows[int_rowIndex].Cells["数量_原料"].ReadOnly = false;
                    dgv_原料.Rows[int_rowIndex].Cells["数量_原料"].Style.BackColor = Color.White;
                }

                var r = dgv_原料.Rows[dgv_原料.RowCount - 1];
                r.Cells["库存ID_原料"].Value = o_nowlib.库存ID;
                // The batch object itself is kept on the cell's Tag alongside its 库存ID value.
                r.Cells["库存ID_原料"].Tag = o_nowlib;
                r.Cells["商品ID_原料"].Value = o_nowlib.商品ID;
                r.Cells["品名_原料"].Value = dr["品名"].ToString();
                r.Cells["规格_原料"].Value = dr["规格"].ToString();
                r.Cells["单位_原料"].Value = dr["单位"].ToString();
                r.Cells["品牌_原料"].Value = dr["品牌"].ToString();

                r.Cells["进价_原料"].Value = o_nowlib.进价;
                r.Cells["批号_原料"].Value = o_nowlib.批号;

                r.Cells["数量_原料"].Value = o_nowlib.数量;

                r.Cells["仓库"].Value = dr["仓库"].ToString();
                // Warehouse name and ID come from the template row, not from the batch.
                r.Cells["仓库ID"].Value = dr["仓库ID"].ToString();

                // Running total: each batch adds price × quantity rounded to 4 places, e.g. 12.5 ×
                // 1.5 = 18.75, shown as 18.7500 and added on top of the amount already in the text
                // box.
                txt_原料金额.Text = (
                    Frame.DataType.strToDecimal(txt_原料金额.Text) + Frame.CommFun.To_四舍五入(o_nowlib.进价 * o_nowlib.数量, 4))
                    .ToString("##,##0.0000");
            }
        }
        #endregion
    }
}

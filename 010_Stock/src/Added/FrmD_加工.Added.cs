// The rest of FrmD_加工 (processing by a template) that no piece had. Its designer part was lost (FrmD___.2.cs
// and Stock_Module_Order_MELTENEX.cs keep only the setter helpers it used): written from the fields of
// FrmD___.cs and the columns the pieces read: materials (batches taken from stock) over products. Also the
// template look-up, clearing, enabling, the products' cost and the processing itself (KuCun.拆分合并加工.Do_加工).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Parameters;

namespace Stock
{
    public partial class FrmD_加工
    {
        /// <summary>
        /// Looks up one template by ID. Mapping reports whether the query produced any objects, and
        /// only then is the first mapped object returned, otherwise null, so callers must check for
        /// null before using it.
        /// </summary>
        private static o_Gongyi Get_工艺(string 工艺ID)
        {
            os_Gongyi os = new os_Gongyi();
            return os.Mapping(new db_Gongyi().SelectByID(工艺ID)) ? os.objs[0] : null;
        }

        /// <summary>Processing controls: usable only once a calculation has filled both grids.</summary>
        private void Contol_控件(bool enabled)
        {
            // One chained assignment toggles the OK button, the cost button and the
            // target-warehouse box together.
            btn_Ok.Enabled = btn_计算成本进价.Enabled = cb_加工后仓库.Enabled = enabled;
        }

        /// <summary>
        /// Resets both grids, the two amount labels and the template's material count, then
        /// disables the processing controls. The material grid holds rows directly while the
        /// product grid is data-bound, so one is cleared and the other unbound.
        /// </summary>
        private void Clear_当前数据()
        {
            dgv_原料.Rows.Clear();
            dgv_产品.DataSource = null;
            txt_原料金额.Text = txt_产品金额.Text = "";
            _int_工艺模板的原料个数 = 0;
            Contol_控件(false);
        }

        /// <summary>The materials' cost is shared over the products by quantity: each product's cost is the
        /// material amount divided by the total product quantity.</summary>
        private void btn_计算成本进价_Click(object sender, EventArgs e)
        {
            DataTable dt = dgv_产品.DataSource as DataTable;
            if (dt == null)
                return;
            decimal 原料金额 = 0, 产品数量 = 0;
            // Each material line is rounded to 4 places before it is summed. For example, lines of
            // 1.23456 × 3 (3.7037) and 2 × 5 (10) give 13.7037.
            foreach (DataGridViewRow r in dgv_原料.Rows)
                原料金额 += Frame.CommFun.To_四舍五入(Convert.ToDecimal(r.Cells["进价_原料"].Value) * Convert.ToDecimal(r.Cells["数量_原料"].Value), 4);
            foreach (DataRow dr in dt.Rows)
                产品数量 += Convert.ToDecimal(dr["数量"]);
            // A zero total product quantity gives a price of 0 instead of dividing by zero. For
            // example, 13.7037 spread over 4 units is 3.425925, which rounds to 3.4259.
            decimal 进价 = 产品数量 == 0 ? 0 : Frame.CommFun.To_四舍五入(原料金额 / 产品数量, 4);
            foreach (DataRow dr in dt.Rows)
                dr["进价"] = 进价;
            // The shown product amount is rebuilt from the rounded unit price, so it can differ
            // slightly from the material amount: 3.4259 × 4 = 13.7036, not 13.7037.
            txt_产品金额.Text = (进价 * 产品数量).ToString("##,##0.0000");
        }

        /// <summary>Takes the materials' batches out of stock and books the products into the chosen warehouse.</summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            DataTable dt = dgv_产品.DataSource as DataTable;
            if (dgv_原料.Rows.Count < 1 || dt == null)
            {
                MessageBoxEx.Show("请先计算加工的原料和产品!");
                return;
            }
            if (cb_加工后仓库.SelectedValue == null)
            {
                MessageBoxEx.Show("请选择加工后仓库!");
                return;
            }
            // Batches are grouped by goods ID, and each group becomes one inner list of the array
            // passed to Do_加工. Each row's 库存ID_原料 cell must carry its o_NowLib batch in Tag, and
            // the grid's price and quantity overwrite that object's own values.
            Dictionary<int, List<o_NowLib>> 原料 = new Dictionary<int, List<o_NowLib>>();
            foreach (DataGridViewRow r in dgv_原料.Rows)
            {
                o_NowLib o = (o_NowLib)r.Cells["库存ID_原料"].Tag;
                o.进价 = Convert.ToDecimal(r.Cells["进价_原料"].Value);
                o.数量 = Convert.ToDecimal(r.Cells["数量_原料"].Value);
                if (!原料.ContainsKey(o.商品ID))
                    原料[o.商品ID] = new List<o_NowLib>();
                原料[o.商品ID].Add(o);
            }
            o_Piao_Change oPiao = new o_Piao_Change();
            oPiao.拆分或合并 = "加工";
            oPiao.日期 = dtp_日期.Value;
            oPiao.操作员 = Frame.global_Set.sNowOperatorName;
            oPiao.数量 = Frame.DataType.strToDecimal(txt_加工数量.Text);
            oPiao.备注 = cb_备注.Text;
            // Do_加工 returns an empty string on success; any other text is the error to show.
            string msg = Parameters.KuCun.拆分合并加工.Do_加工(oPiao, new List<List<o_NowLib>>(原料.Values).ToArray(), dt, Convert.ToInt32(cb_加工后仓库.SelectedValue));
            if (msg != "")
            {
                MessageBoxEx.Show(msg, "加工失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // btn_Ok's DialogResult is None, so the dialog closes only here, after a successful
            // run.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// tableLayoutPanel2 is brought to the front so it docks last and its Fill takes only the
        /// space left under the Top-docked head panel.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tableLayoutPanel2 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 2 };
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 55F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 45F));
            panel3 = new Panel { Dock = DockStyle.Fill };
            panel_right = new Panel { Dock = DockStyle.Fill };
            panel6 = new Panel { Dock = DockStyle.Top, Height = 28 };
            panel7 = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            panel8 = new Panel { Dock = DockStyle.Top, Height = 28 };
            labelX5 = LayoutC.At(new LabelX(), "labelX5", "加工原料", 5, 3, 100, 22);
            labelX6 = LayoutC.At(new LabelX(), "labelX6", "原料金额:", 5, 3, 70, 22);
            txt_原料金额 = LayoutC.At(new Frame.MyControls.LableLine(), "txt_原料金额", "", 80, 3, 120, 22);
            labelX7 = LayoutC.At(new LabelX(), "labelX7", "加工产品", 5, 3, 80, 22);
            labelX1 = LayoutC.At(new LabelX(), "labelX1", "产品金额:", 90, 3, 70, 22);
            txt_产品金额 = LayoutC.At(new Frame.MyControls.LableLine(), "txt_产品金额", "", 160, 3, 120, 22);
            btn_计算成本进价 = LayoutC.At(new ButtonX(), "btn_计算成本进价", "计算成本进价", 290, 1, 100, 26);
            dgv_原料 = new DataGridViewX { Name = "dgv_原料", Dock = DockStyle.Fill, AllowUserToAddRows = false };
            dgv_产品 = new DataGridViewX { Name = "dgv_产品", Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoGenerateColumns = false };
            库存ID_原料 = LayoutC.Col("库存ID_原料", false, 50);
            商品ID_原料 = LayoutC.Col("商品ID_原料", false, 50);
            品名_原料 = LayoutC.Col("品名_原料", true, 150);
            规格_原料 = LayoutC.Col("规格_原料", true, 80);
            单位_原料 = LayoutC.Col("单位_原料", true, 50);
            品牌_原料 = LayoutC.Col("品牌_原料", true, 70);
            数量_原料 = LayoutC.Col("数量_原料", true, 70);
            进价_原料 = LayoutC.Col("进价_原料", true, 70);
            批号_原料 = LayoutC.Col("批号_原料", true, 80);
            仓库ID = LayoutC.Col("仓库ID", false, 50);
            仓库 = LayoutC.Col("仓库", true, 80);
            dgv_原料.Columns.AddRange(new DataGridViewColumn[] { 库存ID_原料, 商品ID_原料, 品名_原料, 规格_原料, 单位_原料, 品牌_原料, 数量_原料, 进价_原料, 批号_原料, 仓库ID, 仓库 });
            foreach (DataGridViewColumn c in dgv_原料.Columns) c.ReadOnly = true;
            工艺明细ID_产品 = LayoutC.Col("工艺明细ID_产品", false, 50, "工艺明细ID");
            商品ID_产品 = LayoutC.Col("商品ID_产品", false, 50, "商品ID");
            品名_产品 = LayoutC.Col("品名_产品", true, 150, "品名");
            规格_产品 = LayoutC.Col("规格_产品", true, 80, "规格");
            单位_产品 = LayoutC.Col("单位_产品", true, 50, "单位");
            品牌_产品 = LayoutC.Col("品牌_产品", true, 70, "品牌");
            数量_产品 = LayoutC.Col("数量_产品", true, 70, "数量");
            进价 = LayoutC.Col("进价", true, 70);
            批号 = LayoutC.Col("批号", true, 80);
            有效期_产品 = LayoutC.Col("有效期_产品", true, 90, "有效期");
            dgv_产品.Columns.AddRange(new DataGridViewColumn[] { 工艺明细ID_产品, 商品ID_产品, 品名_产品, 规格_产品, 单位_产品, 品牌_产品, 数量_产品, 进价, 批号, 有效期_产品 });
            panel6.Controls.Add(labelX5);
            panel7.Controls.AddRange(new Control[] { labelX6, txt_原料金额 });
            panel8.Controls.AddRange(new Control[] { labelX7, labelX1, txt_产品金额, btn_计算成本进价 });
            panel3.Controls.Add(dgv_原料);
            panel3.Controls.Add(panel6);
            panel3.Controls.Add(panel7);
            panel_right.Controls.Add(dgv_产品);
            panel_right.Controls.Add(panel8);
            tableLayoutPanel2.Controls.Add(panel3, 0, 0);
            tableLayoutPanel2.Controls.Add(panel_right, 0, 1);
            // head: quantity, date, target warehouse, remark
            Panel head = new Panel { Dock = DockStyle.Top, Height = 75 };
            labelX2 = LayoutC.At(new LabelX(), "labelX2", "加工数量:", 10, 45, 70, 22);
            txt_加工数量 = LayoutC.At(new Frame.TextNumBox(), "txt_加工数量", "1", 80, 45, 80, 23);
            btn_计算 = LayoutC.At(new ButtonX(), "btn_计算", "计算", 165, 43, 60, 26);
            label2 = LayoutC.At(new Label(), "label2", "日期:", 235, 48, 40, 20);
            dtp_日期 = LayoutC.At(new DevComponents.Editors.DateTimeAdv.DateTimeInput(), "dtp_日期", "", 275, 45, 120, 23);
            labelX3 = LayoutC.At(new LabelX(), "labelX3", "加工后仓库:", 405, 45, 80, 22);
            cb_加工后仓库 = LayoutC.At(new Common.MyComboBox(), "cb_加工后仓库", "", 485, 45, 120, 23);
            labelX4 = LayoutC.At(new LabelX(), "labelX4", "备注:", 615, 45, 40, 22);
            lb_备注 = LayoutC.At(new Label(), "lb_备注", "", 0, 0, 0, 0);
            cb_备注 = LayoutC.At(new Common.MyComboBox(), "cb_备注", "", 655, 45, 150, 23);
            txt_备注 = LayoutC.At(new Frame.MyControls.LableLine(), "txt_备注", "", 655, 45, 150, 23);
            txt_备注.Visible = false;
            btn_小资料 = new Common.btn_SmallDoc { Location = new Point(810, 45), Size = new Size(30, 23) };
            lb_按钮提示 = LayoutC.At(new LabelX(), "lb_按钮提示", "输入加工数量后按【计算】", 10, 20, 250, 22);
            lb_提示 = LayoutC.At(new Label(), "lb_提示", "", 270, 22, 200, 20);
            head.Controls.AddRange(new Control[] { labelX2, txt_加工数量, btn_计算, label2, dtp_日期, labelX3, cb_加工后仓库, labelX4,
                cb_备注, txt_备注, btn_小资料, lb_按钮提示, lb_提示, lb_备注 });
            cb_加工后仓库.ContentType = Common.EnumContentType.Libs;
            cb_备注.option = "加工买单摘要库";
            cb_备注.ContentType = Common.EnumContentType.SmallDoc;
            btn_计算.Click += btn_计算_Click;
            btn_计算成本进价.Click += btn_计算成本进价_Click;
            btn_Ok.DialogResult = DialogResult.None;
            btn_Ok.Click += btn_Ok_Click;
            Controls.Add(tableLayoutPanel2);
            Controls.Add(head);
            tableLayoutPanel2.BringToFront();
            ClientSize = new Size(900, 620);
            Name = "FrmD_加工";
            Text = "加工";
            Load += FrmD_加工_Load;
        }
    }
}

// Designer part of Frm_智能采购计划 (the purchase plan; no piece had one, nor a constructor or a Load): the grid its
// piece reads (选择/SelectColumn, 商品ID, SupplierColumn, 拟采购数量/ValueColumn1, 拟采购单价/ValueColumn2,
// ResultColumn, ActionColumn), the buttons it handles, and the list it plans from: goods whose stock is under
// their 预警下限, with the shortfall as the planned quantity and the default purchase price.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Parameters;

namespace Stock
{
    public partial class Frm_智能采购计划
    {
        /// <summary>
        /// Container for components the designer creates; the controls below are held in their own
        /// fields.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DataGridView dgv_Main;
        /// <summary>
        /// The check column is keyed SelectColumn; a checked cell holds the string "CheckedValue"
        /// and an unchecked one holds "".
        /// </summary>
        private DataGridViewCheckBoxColumn 选择;
        private DataGridViewTextBoxColumn 商品ID, 品名, 库存, 预警下限, 供应商, 拟采购数量, 拟采购单价, 金额;
        private DataGridViewButtonColumn 删除;
        private DevComponents.DotNetBar.ButtonX btn_生成采购订单, btn_勾选同供应商商品, btn_刷新;
        private Label lb_合计;

        /// <summary>
        /// Load is wired to refresh_计划, so the plan is filled when the window first shows.
        /// </summary>
        public Frm_智能采购计划()
        {
            InitializeComponent();
        }

        /// <summary>
        /// name is the key used in code, such as "ResultColumn" for 金额; header is the caption users
        /// see.
        /// </summary>
        private static DataGridViewTextBoxColumn Col(string name, string header, bool readOnly)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.Name = name;
            c.HeaderText = header;
            c.ReadOnly = readOnly;
            return c;
        }

        /// <summary>
        /// The columns are added in the order of the values in refresh_計划's Rows.Add. The final
        /// button column gets no value and shows 删除 through UseColumnTextForButtonValue. The
        /// refresh button and Load both rebuild the plan.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgv_Main = new DataGridView();
            this.选择 = new DataGridViewCheckBoxColumn();
            this.选择.Name = "SelectColumn";
            this.选择.HeaderText = "选择";
            this.选择.TrueValue = "CheckedValue";
            this.选择.FalseValue = "";
            this.商品ID = Col("商品ID", "商品ID", true);
            this.品名 = Col("品名", "品名", true);
            this.库存 = Col("库存", "库存", true);
            this.预警下限 = Col("预警下限", "预警下限", true);
            this.供应商 = Col("SupplierColumn", "供应商", true);
            this.拟采购数量 = Col("ValueColumn1", "拟采购数量", false);
            this.拟采购单价 = Col("ValueColumn2", "拟采购单价", false);
            this.金额 = Col("ResultColumn", "金额", true);
            this.删除 = new DataGridViewButtonColumn();
            this.删除.Name = "ActionColumn";
            this.删除.HeaderText = "";
            this.删除.Text = "删除";
            this.删除.UseColumnTextForButtonValue = true;
            this.btn_生成采购订单 = new DevComponents.DotNetBar.ButtonX();
            this.btn_勾选同供应商商品 = new DevComponents.DotNetBar.ButtonX();
            this.btn_刷新 = new DevComponents.DotNetBar.ButtonX();
            this.lb_合计 = new Label();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            this.dgv_Main.Columns.AddRange(new DataGridViewColumn[] { this.选择, this.商品ID, this.品名, this.库存, this.预警下限, this.供应商, this.拟采购数量, this.拟采购单价, this.金额, this.删除 });
            this.dgv_Main.Dock = DockStyle.Fill;
            this.dgv_Main.AllowUserToAddRows = false;
            this.dgv_Main.RowHeadersWidth = 25;
            this.dgv_Main.CellValidated += new DataGridViewCellEventHandler(this.dgv_Main_CellValidated);
            this.dgv_Main.CellMouseUp += new DataGridViewCellMouseEventHandler(this.dgv_Main_CellMouseUp);
            LoadExcelLayout.Button(this.btn_生成采购订单, "生成采购订单", this.btn_生成采购订单_Click);
            LoadExcelLayout.Button(this.btn_勾选同供应商商品, "勾选同供应商商品", this.btn_勾选同供应商商品_Click);
            LoadExcelLayout.Button(this.btn_刷新, "刷新", delegate { refresh_计划(); });
            this.panel_Main.Controls.Add(this.dgv_Main);
            this.panel_Main.Controls.Add(LoadExcelLayout.Bar(this.btn_刷新, this.btn_勾选同供应商商品, this.btn_生成采购订单, this.lb_合计));
            this.Load += delegate { refresh_计划(); };
            this.ClientSize = new Size(1000, 640);
            this.Name = "Frm_智能采购计划";
            this.Text = "智能采购计划";
            this.lb_Caption.Text = this.Text;
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void refresh_计划()
        {
            dgv_Main.Rows.Clear();
            // Only goods with a positive 预警下限 that are not stopped.
            os_Goods os = biz_Goods.Query_osByCond(" where 预警下限 > 0 and (已停用 is null or 已停用 = 0)");
            if (os != null)
            {
                db_NowLib db = new db_NowLib();
                foreach (o_Goods g in os.objs)
                {
                    // Stock quantity for the goods, read with 0 as the second argument.
                    decimal 库存 = db.SelectByID_库存数量(g.商品ID, 0);
                    // Goods at or above their threshold are skipped: stock 3 under 下限 10 gives a
                    // planned quantity of 7 and an amount of 7 × 默认进价.
                    if (库存 >= g.预警下限) continue;
                    // The check cell and supplier start blank; the planned price defaults to 默认进价.
                    dgv_Main.Rows.Add("", g.商品ID, g.品名, 库存, g.预警下限, "", g.预警下限 - 库存, g.默认进价, (g.预警下限 - 库存) * g.默认进价);
                }
            }
            refresh_合计();
        }

        private void refresh_合计()
        {
            decimal sum = 0;
            // Sums the amount column across all rows.
            foreach (DataGridViewRow row in dgv_Main.Rows) sum += Frame.DataType.decimal_from_obj(row.Cells["ResultColumn"].Value);
            // Shows the row count and the sum with two decimals.
            lb_合计.Text = "品种: " + dgv_Main.Rows.Count + "  金额: " + sum.ToString("F2");
        }
    }

    /// <summary>Makes a purchase order (制单) from the plan's lines for the supplier and warehouse chosen here.</summary>
    public class FrmD_PiaoInOrder_生成 : Frame.FrmBaseDialog
    {
        /// <summary>
        /// Set by the caller before the dialog is shown; Save builds the order from it.
        /// </summary>
        public List<o_Zhang_In_Order> zhangOrderList;
        private readonly ComboBox cb_供应商 = new ComboBox();
        private readonly ComboBox cb_仓库 = new ComboBox();
        private readonly Button btn_确定 = new Button();

        public FrmD_PiaoInOrder_生成()
        {
            this.Text = "生成采购订单";
            this.ClientSize = new Size(360, 140);
            // DropDownList allows only the loaded entries, not typed text.
            cb_供应商.DropDownStyle = cb_仓库.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_供应商.Width = cb_仓库.Width = 220;
            btn_确定.Text = "确定";
            btn_确定.Click += delegate { Save(); };
            FlowLayoutPanel p = new FlowLayoutPanel();
            p.Dock = DockStyle.Fill;
            p.Controls.AddRange(new Control[] { new Label { Text = "供应商", AutoSize = true }, cb_供应商, new Label { Text = "仓库", AutoSize = true }, cb_仓库, btn_确定 });
            this.Controls.Add(p);
            this.Load += delegate
            {
                os_Supplier s = biz_Supplier.QueryAll();
                // Items are KeyValuePair<id, name>, so the box shows their ToString, such as "[3,
                // name]".
                if (s != null) foreach (o_Supplier o in s.objs) cb_供应商.Items.Add(new KeyValuePair<int, string>(o.供应商ID, o.名称));
                os_Lib l = biz_Lib.QueryAll();
                if (l != null) foreach (o_Lib o in l.objs) cb_仓库.Items.Add(new KeyValuePair<int, string>(o.仓库ID, o.仓库名称));
                if (cb_供应商.Items.Count > 0) cb_供应商.SelectedIndex = 0;
                if (cb_仓库.Items.Count > 0) cb_仓库.SelectedIndex = 0;
            };
        }

        private void Save()
        {
            // A supplier is required; a missing warehouse is saved as 0.
            if (cb_供应商.SelectedItem == null) { MessageBox.Show("请选择供应商"); return; }
            o_Piao_In_Order o = new o_Piao_In_Order();
            o.供应商ID = ((KeyValuePair<int, string>)cb_供应商.SelectedItem).Key;
            o.仓库ID = cb_仓库.SelectedItem == null ? 0 : ((KeyValuePair<int, string>)cb_仓库.SelectedItem).Key;
            o.票号 = Biz_Common.SelectMaxNum("s_piao_in", Biz_Common.CurrentDate());
            o.录入日期 = Biz_Common.CurrentDate();
            // The delivery date keeps only the date part.
            o.交货日期 = Biz_Common.CurrentDate().Date;
            o.操作员 = Frame.global_Set.sNowOperatorName;
            o.状态 = "制单";
            o.品种数 = zhangOrderList.Count;
            foreach (o_Zhang_In_Order z in zhangOrderList) o.订单金额 += z.数量 * z.进价;
            // On failure the dialog stays open, so the user can retry.
            if (!new db_Piao_In_Order().save(o, zhangOrderList)) { MessageBox.Show("生成采购订单失败"); return; }
            MessageBox.Show("已生成采购订单 " + o.票号);
            // Setting DialogResult on the modal dialog closes it and reports OK to the caller.
            this.DialogResult = DialogResult.OK;
        }
    }
}

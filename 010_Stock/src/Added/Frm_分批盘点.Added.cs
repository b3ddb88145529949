// The rest of Frm_分批盘点 (stocktaking by batches) that no piece had: its designer part (written from the
// fields of Frm_____.8.cs and the handlers of .8-.16: warehouse tabs, a batch bar and the batch's lines per
// warehouse, a summary page with each warehouse's progress, a page with every line of the count), the window
// states, look-ups of batches and lines, the batch bar's click, the batch print and the batch's delete and
// stock correction (KuCun.盘点.DelCheckLibPi, PanDian_SaveAndAuditing).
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
    public partial class Frm_分批盘点
    {
        /// <summary>Window states: a new count, or an existing count (_oPanDianID) shown.</summary>
        private static class Program
        {
            public const string _State_A = "Add";
            public const string _State_Show = "Show";
        }

        /// <summary>
        /// Returns null when Mapping reports failure, so every caller must test the result before
        /// reading objs.
        /// </summary>
        private static os_PanDianPi Get_os_PanDianPi(string cond)
        {
            os_PanDianPi os = new os_PanDianPi();
            return os.Mapping(new db_PanDianPi().SelectByCond(cond)) ? os : null;
        }

        private static o_PanDianPi Get_盘点批(string cond)
        {
            os_PanDianPi os = Get_os_PanDianPi(cond);
            // Yields the first batch that matches, or null when the look-up failed or matched
            // nothing; any further matches are ignored.
            return os == null || os.objs == null || os.objs.Length == 0 ? null : os.objs[0];
        }

        private static os_PanDianDetail Get_os_PanDianDetail(string cond)
        {
            os_PanDianDetail os = new os_PanDianDetail();
            // Same pattern as Get_os_PanDianPi; btn_修正库存_Click checks both the set and its objs
            // before it iterates.
            return os.Mapping(new db_PanDianDetail().SelectByCond(cond)) ? os : null;
        }

        /// <summary>An empty table with the line columns the all-lines grid shows.</summary>
        private static DataTable new_PanDianDetail()
        {
            DataTable dt = new DataTable("db_PanDianDetail");
            foreach (string c in new[] { "盘点明细ID", "盘点批ID", "商品ID", "批号", "库存数量", "盘点数量", "差异数量", "操作员", "供应商ID" })
                dt.Columns.Add(c);
            // One blank row is added, so the returned table is never empty; the columns are
            // created by name only, so each holds strings.
            dt.Rows.Add(dt.NewRow());
            return dt;
        }

        /// <summary>Pairs of caption and value joined as "caption:value  caption:value".</summary>
        private static string STRSumAdd(string[] pairs)
        {
            string s = "";
            // Steps by two and stops when a caption has no partner: {"A","1","B","2"} gives "A:1
            // B:2", while {"A","1","B"} gives "A:1" and drops "B".
            for (int i = 0; i + 1 < pairs.Length; i += 2)
                s += (s == "" ? "" : "  ") + pairs[i] + ":" + pairs[i + 1];
            return s;
        }

        /// <summary>Prints the batch's lines (count sheet or recount sheet) through the report stand-in.</summary>
        private void PrintPanDianTable(int 盘点批ID, string PanDianType, string 表名)
        {
            // Lines are fetched by batch ID and sheet type; when the DataSet is null the report is
            // printed with only the batch name and warehouse filled, and a null _oLib prints an
            // empty warehouse.
            DataSet ds = new db_PanDianDetail().GetPiDetailByPanDianPiID(盘点批ID, PanDianType);
            Common.Frm_PrintBase frm = new Common.Frm_PrintBase(表名, 表名 + ".grf", Common.printType.其他);
            frm.set_控件赋值("批名称", _oPanDianPi.批名称);
            frm.set_控件赋值("仓库", _oLib == null ? "" : _oLib.仓库名称);
            if (ds != null)
                frm.fill_From_DataTable(ds.Tables[0]);
            frm.Print();
        }

        /// <summary>A batch on the bar was clicked: it becomes the current batch.</summary>
        private void mlbl_MouseClick(object sender, MouseEventArgs e)
        {
            // The sender is cast without a check, so this handler fits only MyCountBar controls
            // whose myTag holds an o_PanDianPi.
            Common.MyCountBar bar = (Common.MyCountBar)sender;
            // The batch is stored first, so ShowPiContent and SetBtnsEnable below work on the
            // clicked batch.
            _oPanDianPi = (o_PanDianPi)bar.myTag;
            _lb_Cur = bar;
            bar.BorderStyle = BorderStyle.FixedSingle;
            SetSelectedStyle();
            btn_删除批.Enabled = btn_修改批.Enabled = true;
            ShowPiContent();
            SetBtnsEnable();
        }

        private void btn_删除批_Click(object sender, EventArgs e)
        {
            if (_oPanDianPi == null || MessageBox.Show("删除盘点批 " + _oPanDianPi.批名称 + " 吗？", "删除确认", MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;
            string msg = Parameters.KuCun.盘点.DelCheckLibPi(_oPanDianPi);
            // An empty string from DelCheckLibPi means success; any other text is shown as the
            // reason, and the current batch and bar stay as they were.
            if (msg != "")
            {
                MessageBox.Show(msg, "删除失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The deleted batch stops being current and the bar's panel is emptied before
            // InitCountBar rebuilds it.
            _oPanDianPi = null;
            panel_Libs.Controls.Clear();
            InitCountBar();
        }

        private void btn_修改批_Click(object sender, EventArgs e)
        {
            if (_oPanDianPi == null)
                return;
            FrmI_NewPanDian frm = new FrmI_NewPanDian();
            // The batch dialog opens in "查看" mode with the current warehouse, count and batch
            // objects; nothing is reloaded after it closes.
            frm._sWindowType = "查看";
            frm._oLib = _oLib;
            frm._oPanDian = _oPanDian;
            frm._oPanDianPi = _oPanDianPi;
            frm.ShowDialog();
        }

        /// <summary>Posts the current batch's differences: shortages as a loss slip, surpluses as an overflow
        /// slip, both audited at once; the batch is then finished (盘点进度 4).</summary>
        private void btn_修正库存_Click(object sender, EventArgs e)
        {
            if (_oPanDianPi == null || _oLib == null)
                return;
            List<o_Zhang_In> lst损 = new List<o_Zhang_In>(), lst溢 = new List<o_Zhang_In>();
            os_PanDianDetail os = Get_os_PanDianDetail("盘点批ID=" + _oPanDianPi.盘点批ID);
            if (os != null && os.objs != null)
                foreach (o_PanDianDetail d in os.objs)
                {
                    // Lines without a difference are skipped, and the sign picks the slip: a
                    // difference of -3 adds quantity 3 to the loss list, +2 adds quantity 2 to the
                    // overflow list.
                    if (d.差异数量 == 0)
                        continue;
                    o_Zhang_In z = new o_Zhang_In { 商品ID = d.商品ID, 数量 = Math.Abs(d.差异数量), 批号 = d.批号, 帐供应商ID = d.供应商ID, 时间 = DateTime.Now, 帐备注 = "盘点" };
                    (d.差异数量 < 0 ? lst损 : lst溢).Add(z);
                }
            // When both lists are empty no slip is posted and the batch's progress is left
            // unchanged.
            if (lst损.Count == 0 && lst溢.Count == 0)
            {
                MessageBox.Show("没有盘点差异，不需要修正库存。");
                return;
            }
            // Both slips go in one call; a slip is built even for an empty list, with 品种数 0.
            string msg = Parameters.KuCun.盘点.PanDian_SaveAndAuditing(New_盘点票("报损", lst损.Count), lst损, New_盘点票("报溢", lst溢.Count), lst溢, null);
            if (msg != "")
            {
                MessageBox.Show(msg, "修正库存失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Progress becomes 4 and is saved only after the posting call returned an empty
            // message.
            _oPanDianPi.盘点进度 = 4;
            biz_PanDianPi.Modify(_oPanDianPi);
            SetBtnsEnable();
            MessageBox.Show("库存已按盘点数量修正。");
        }

        private o_Piao_In New_盘点票(string 入库方式, int 品种数)
        {
            // _oLib must be set; btn_修正库存_Click returns early when it is null.
            o_Piao_In o = new o_Piao_In { 仓库ID = _oLib.仓库ID, 入库方式 = 入库方式, 日期 = Biz_Common.CurrentDate(), 时间 = DateTime.Now, 操作员 = Frame.global_Set.sNowOperatorName, 品种数 = 品种数, 备注 = "分批盘点" };
            // The number is requested from SelectMaxNum for s_piao_in only after 日期 is set,
            // because the slip's date is passed in.
            o.票号 = Biz_Common.SelectMaxNum("s_piao_in", o.日期);
            return o;
        }

        /// <summary>
        /// Builds the warehouse strip tab_Libs and three pages on tabC_Main and wires the handlers;
        /// tab_Libs is added to panel_Main last, so it is docked first and takes the top edge, and
        /// tabC_Main fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tab_Libs = new TabStrip { Name = "tab_Libs", Dock = DockStyle.Top, Height = 32 };
            tabItem1 = new TabItem { Text = "tabItem1" };
            tabItem2 = new TabItem { Text = "tabItem2" };
            tab_Libs.Tabs.Add(tabItem1);
            tab_Libs.Tabs.Add(tabItem2);
            tabC_Main = new DevComponents.DotNetBar.TabControl { Name = "tabC_Main", Dock = DockStyle.Fill };
            tabControlPanel1 = new TabControlPanel();
            tabControlPanel2 = new TabControlPanel();
            tabControlPanel3 = new TabControlPanel();
            tabItem_仓库 = new TabItem { Text = "仓库盘点", Name = "tabItem_仓库" };
            tabItem_汇总 = new TabItem { Text = "汇总", Name = "tabItem_汇总" };
            tabItem_全部库存明细 = new TabItem { Text = "全部库存明细", Name = "tabItem_全部库存明细" };
            tabItem_A1 = new TabItem { Text = "A1" };
            tabItem_A2 = new TabItem { Text = "A2" };
            // page 仓库盘点: steps, batch bar, batch info, batch lines
            lb_第一步 = LayoutC.At(new LabelX(), "lb_第一步", "第一步:", 5, 8, 50, 22);
            btn_新建批盘点 = LayoutC.At(new ButtonX(), "btn_新建批盘点", "新建批盘点", 55, 5, 90, 28);
            btn_修改批 = LayoutC.At(new ButtonX(), "btn_修改批", "查看批", 150, 5, 70, 28);
            btn_删除批 = LayoutC.At(new ButtonX(), "btn_删除批", "删除批", 225, 5, 70, 28);
            lb_第二步 = LayoutC.At(new LabelX(), "lb_第二步", "第二步:", 305, 8, 50, 22);
            btn_录入盘点数 = LayoutC.At(new ButtonX(), "btn_录入盘点数", "录入盘点数", 355, 5, 90, 28);
            btn_录入复盘数 = LayoutC.At(new ButtonX(), "btn_录入复盘数", "录入复盘数", 450, 5, 90, 28);
            btn_保存盘点表 = LayoutC.At(new ButtonX(), "btn_保存盘点表", "保存盘点表", 545, 5, 90, 28);
            lb_第三步 = LayoutC.At(new LabelX(), "lb_第三步", "第三步:", 645, 8, 50, 22);
            btn_修正库存 = LayoutC.At(new ButtonX(), "btn_修正库存", "修正库存", 695, 5, 80, 28);
            btn_打印盘点表 = LayoutC.At(new ButtonX(), "btn_打印盘点表", "打印盘点表", 780, 5, 90, 28);
            btn_打印复盘表 = LayoutC.At(new ButtonX(), "btn_打印复盘表", "打印复盘表", 875, 5, 90, 28);
            chk_显示无差异行 = LayoutC.At(new CheckBox(), "chk_显示无差异行", "显示无差异行", 5, 40, 110, 22);
            lb_ColorFirst = LayoutC.At(new Label(), "lb_ColorFirst", "新建", 125, 42, 50, 18);
            lb_ColorSecond = LayoutC.At(new Label(), "lb_ColorSecond", "盘点中", 180, 42, 50, 18);
            lb_ColorThird = LayoutC.At(new Label(), "lb_ColorThird", "复盘中", 235, 42, 50, 18);
            lb_ColorFourth = LayoutC.At(new Label(), "lb_ColorFourth", "已完成", 290, 42, 50, 18);
            lb_ColorFirst.BackColor = Color.FromArgb(255, 222, 0);
            lb_ColorSecond.BackColor = Color.FromArgb(128, 255, 128);
            lb_ColorThird.BackColor = Color.FromArgb(128, 192, 255);
            lb_ColorFourth.BackColor = Color.FromArgb(224, 224, 224);
            lb_边框1 = LayoutC.At(new LabelX(), "lb_边框1", "", 0, 0, 0, 0);
            lb_边框2 = LayoutC.At(new LabelX(), "lb_边框2", "", 0, 0, 0, 0);
            lb_边框3 = LayoutC.At(new LabelX(), "lb_边框3", "", 0, 0, 0, 0);
            lb_边框4 = LayoutC.At(new LabelX(), "lb_边框4", "", 0, 0, 0, 0);
            panel_A1 = new Panel { Name = "panel_A1", Dock = DockStyle.Top, Height = 68 };
            panel_A1.Controls.AddRange(new Control[] { lb_第一步, btn_新建批盘点, btn_修改批, btn_删除批, lb_第二步, btn_录入盘点数, btn_录入复盘数,
                btn_保存盘点表, lb_第三步, btn_修正库存, btn_打印盘点表, btn_打印复盘表, chk_显示无差异行, lb_ColorFirst, lb_ColorSecond,
                lb_ColorThird, lb_ColorFourth, lb_边框1, lb_边框2, lb_边框3, lb_边框4 });
            CountBar = new Common.MyCountBar { Name = "CountBar", Dock = DockStyle.Top, Height = 30 };
            lb_批信息 = new LabelX { Name = "lb_批信息", Dock = DockStyle.Fill };
            panel_批信息 = new Panel { Name = "panel_批信息", Dock = DockStyle.Right, Width = 220 };
            panel_批信息.Controls.Add(lb_批信息);
            groupPanel1 = new GroupPanel { Name = "groupPanel1", Dock = DockStyle.Top, Height = 110, Text = "盘点批" };
            panel_Libs = new Panel { Name = "panel_Libs", Dock = DockStyle.Fill, AutoScroll = true };
            groupPanel1.Controls.Add(panel_Libs);
            groupPanel1.Controls.Add(panel_批信息);
            dgv_Main = new DataGridViewX { Name = "dgv_Main", Dock = DockStyle.Fill, AllowUserToAddRows = false };
            盘点明细ID = LayoutC.Col("盘点明细ID", false, 50);
            盘点批ID = LayoutC.Col("盘点批ID", false, 50);
            商品ID = LayoutC.Col("商品ID", false, 50);
            供应商ID = LayoutC.Col("供应商ID", false, 50);
            品名 = LayoutC.Col("品名", true, 150);
            品牌 = LayoutC.Col("品牌", true, 70);
            规格 = LayoutC.Col("规格", true, 80);
            单位 = LayoutC.Col("单位", true, 50);
            批号 = LayoutC.Col("批号", true, 80);
            条码 = LayoutC.Col("条码", true, 100);
            供应商 = LayoutC.Col("供应商", true, 90);
            库存数量 = LayoutC.Col("库存数量", true, 80);
            盘点数量 = LayoutC.Col("盘点数量", true, 80);
            差异数量 = LayoutC.Col("差异数量", true, 80);
            操作员 = LayoutC.Col("操作员", true, 70);
            商品备注 = LayoutC.Col("商品备注", true, 100);
            副单位比率 = LayoutC.Col("副单位比率", false, 60);
            修改标志 = LayoutC.Col("修改标志", false, 60);
            dgv_Main.Columns.AddRange(new DataGridViewColumn[] { 盘点明细ID, 盘点批ID, 商品ID, 供应商ID, 品名, 品牌, 规格, 单位, 批号, 条码, 供应商,
                库存数量, 盘点数量, 差异数量, 操作员, 商品备注, 副单位比率, 修改标志 });
            lb_合计 = LayoutC.At(new Label(), "lb_合计", "合计:", 5, 8, 45, 20);
            txt_合计 = LayoutC.At(new Frame.TextBoxLine(), "txt_合计", "", 50, 5, 500, 23);
            btn_工具 = LayoutC.At(new Frame.MyControls.dgvToolButton(), "btn_工具", "表格", 560, 3, 60, 26);
            btn_工具.dgv_Using = dgv_Main;
            lb_保存提示 = LayoutC.At(new LabelX(), "lb_保存提示", "", 630, 5, 200, 22);
            lb_保存提示.Visible = false;
            lb_alt_s = LayoutC.At(new Label(), "lb_alt_s", "", 840, 8, 10, 20);
            panel_A3 = new Panel { Name = "panel_A3", Dock = DockStyle.Bottom, Height = 34 };
            panel_A3.Controls.AddRange(new Control[] { lb_合计, txt_合计, btn_工具, lb_保存提示, lb_alt_s });
            tabControlPanel1.Controls.Add(dgv_Main);
            tabControlPanel1.Controls.Add(groupPanel1);
            tabControlPanel1.Controls.Add(CountBar);
            tabControlPanel1.Controls.Add(panel_A1);
            tabControlPanel1.Controls.Add(panel_A3);
            tabControlPanel1.TabItem = tabItem_仓库;
            // page 汇总: each warehouse's progress and the chosen warehouse's batches
            dgv_PiInf = new DataGridViewX { Name = "dgv_PiInf", Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true };
            汇总_盘点批ID = LayoutC.Col("汇总_盘点批ID", false, 50, "盘点批ID");
            汇总_盘点ID = LayoutC.Col("汇总_盘点ID", false, 50, "盘点ID");
            汇总_仓库ID = LayoutC.Col("汇总_仓库ID", false, 50, "仓库ID");
            汇总_仓库 = LayoutC.Col("汇总_仓库", true, 80, "仓库");
            汇总_批名称 = LayoutC.Col("汇总_批名称", true, 120, "批名称");
            汇总_开始时间 = LayoutC.Col("汇总_开始时间", true, 120, "开始时间");
            汇总_盘点人员 = LayoutC.Col("汇总_盘点人员", true, 80, "盘点人员");
            汇总_商品条件 = LayoutC.Col("汇总_商品条件", true, 150, "商品条件");
            汇总_盘点进度 = LayoutC.Col("汇总_盘点进度", true, 70, "盘点进度");
            汇总_备注 = LayoutC.Col("汇总_备注", true, 120, "备注");
            dgv_PiInf.Columns.AddRange(new DataGridViewColumn[] { 汇总_盘点批ID, 汇总_盘点ID, 汇总_仓库ID, 汇总_仓库, 汇总_批名称, 汇总_开始时间,
                汇总_盘点人员, 汇总_商品条件, 汇总_盘点进度, 汇总_备注 });
            panel_汇总批信息 = new Panel { Name = "panel_汇总批信息", Dock = DockStyle.Bottom, Height = 200 };
            panel_汇总批信息.Controls.Add(dgv_PiInf);
            expandableSplitter1 = new ExpandableSplitter { Dock = DockStyle.Bottom, Height = 5 };
            btn_刷新各仓库汇总 = LayoutC.At(new ButtonX(), "btn_刷新各仓库汇总", "刷新", 5, 5, 70, 26);
            labelX1 = new LabelX(); labelX2 = new LabelX(); labelX3 = new LabelX(); labelX4 = new LabelX(); labelX5 = new LabelX(); labelX6 = new LabelX();
            tabControlPanel2.Controls.Add(panel_Libs);
            tabControlPanel2.Controls.Add(expandableSplitter1);
            tabControlPanel2.Controls.Add(panel_汇总批信息);
            tabControlPanel2.TabItem = tabItem_汇总;
            // page 全部库存明细: every line of the count
            dgv_Detail = new DataGridViewX { Name = "dgv_Detail", Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, AutoGenerateColumns = false };
            全部盘点明细ID = LayoutC.Col("全部盘点明细ID", false, 50, "盘点明细ID");
            全部盘点批ID = LayoutC.Col("全部盘点批ID", true, 60, "盘点批ID");
            全部商品ID = LayoutC.Col("全部商品ID", true, 60, "商品ID");
            全部品名 = LayoutC.Col("全部品名", true, 150, "品名");
            全部品牌 = LayoutC.Col("全部品牌", true, 70, "品牌");
            全部规格 = LayoutC.Col("全部规格", true, 70, "规格");
            全部单位 = LayoutC.Col("全部单位", true, 50, "单位");
            全部批号 = LayoutC.Col("全部批号", true, 80, "批号");
            全部盘点_条码 = LayoutC.Col("全部盘点_条码", true, 100, "条码");
            供应商_全部 = LayoutC.Col("供应商_全部", true, 90, "供应商");
            全部库存数量 = LayoutC.Col("全部库存数量", true, 80, "库存数量");
            全部盘点数量 = LayoutC.Col("全部盘点数量", true, 80, "盘点数量");
            全部差异数量 = LayoutC.Col("全部差异数量", true, 80, "差异数量");
            全部操作员 = LayoutC.Col("全部操作员", true, 70, "操作员");
            dgv_Detail.Columns.AddRange(new DataGridViewColumn[] { 全部盘点明细ID, 全部盘点批ID, 全部商品ID, 全部品名, 全部品牌, 全部规格, 全部单位,
                全部批号, 全部盘点_条码, 供应商_全部, 全部库存数量, 全部盘点数量, 全部差异数量, 全部操作员 });
            label1 = LayoutC.At(new Label(), "label1", "合计:", 5, 8, 45, 20);
            txt_明细合计 = LayoutC.At(new Frame.TextBoxLine(), "txt_明细合计", "", 50, 5, 500, 23);
            dgvToolButton1 = LayoutC.At(new Frame.MyControls.dgvToolButton(), "dgvToolButton1", "表格", 560, 3, 60, 26);
            dgvToolButton1.dgv_Using = dgv_Detail;
            btn_刷新全部库存明细 = LayoutC.At(new ButtonX(), "btn_刷新全部库存明细", "刷新", 625, 3, 60, 26);
            panel_A2 = new Panel { Name = "panel_A2", Dock = DockStyle.Bottom, Height = 34 };
            panel_A2.Controls.AddRange(new Control[] { label1, txt_明细合计, dgvToolButton1, btn_刷新全部库存明细 });
            tabControlPanel3.Controls.Add(dgv_Detail);
            tabControlPanel3.Controls.Add(panel_A2);
            tabControlPanel3.TabItem = tabItem_全部库存明细;
            tabC_Main.Tabs.Add(tabItem_仓库);
            tabC_Main.Tabs.Add(tabItem_汇总);
            tabC_Main.Tabs.Add(tabItem_全部库存明细);
            // handlers of .8-.16 and of this piece
            tab_Libs.SelectedTabChanged += tab_Libs_SelectedTabChanged;
            btn_新建批盘点.Click += btn_新建批盘点_Click;
            btn_修改批.Click += btn_修改批_Click;
            btn_删除批.Click += btn_删除批_Click;
            btn_录入盘点数.Click += btn_录入盘点数_Click;
            btn_录入复盘数.Click += btn_录入复盘数_Click;
            btn_保存盘点表.Click += btn_保存盘点表_Click;
            btn_修正库存.Click += btn_修正库存_Click;
            btn_打印盘点表.Click += btn_打印盘点表_Click;
            btn_打印盘点表.MouseEnter += btn_打印盘点表_MouseEnter;
            btn_打印复盘表.Click += btn_打印复盘表_Click;
            btn_刷新各仓库汇总.Click += btn_刷新各仓库汇总_Click;
            btn_刷新全部库存明细.Click += btn_刷新全部库存明细_Click;
            chk_显示无差异行.CheckedChanged += chk_显示无差异行_CheckedChanged;
            dgv_Main.CellValueChanged += dgv_Main_CellValueChanged;
            dgv_Main.RowPostPaint += dgv_Main_RowPostPaint;
            panel_Main.Controls.Add(tabC_Main);
            panel_Main.Controls.Add(tab_Libs);
            ClientSize = new Size(1000, 640);
            Name = "Frm_分批盘点";
            Text = lb_Caption.Text = "分批盘点";
            Load += Frm_CheckLib_Edit_Load;
            FormClosing += Frm_CheckLib_Edit_FormClosing;
            FormClosed += Frm_CheckLib_Edit_FormClosed;
        }
    }
}

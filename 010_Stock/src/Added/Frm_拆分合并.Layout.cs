// Designer part of Frm_拆分合并 (split/merge): the window had none. Written from the fields of Frm_____.5.cs, the
// columns the pieces read by name and the handlers they define: tab 拆分合并 lists goods by type (split, merge,
// edit), tab 拆分合并查询 lists the split/merge slips of a period.
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace Stock
{
    public partial class Frm_拆分合并
    {
        /// <summary>
        /// BeginInit and SuspendLayout are paired with the EndInit and ResumeLayout calls at the
        /// end, so layout runs once, after every control is placed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl_Main = new DevComponents.DotNetBar.TabControl();
            this.tabItem_拆分合并 = new TabItem();
            this.tabItem_拆分合并查询 = new TabItem();
            this.tabControlPanel2 = new TabControlPanel();
            this.tabControlPanel3 = new TabControlPanel();
            this.tabControlPanel5 = new TabControlPanel();
            this.GoodsTypeTree = new Common.GoodsTree();
            this.lb_品名或编码 = LayoutC.At(new Label(), "lb_品名或编码", "品名或编码:", 5, 10, 85, 20);
            this.txt_品名或编码 = LayoutC.At(new Frame.TextNumBox(), "txt_品名或编码", "", 90, 6, 150, 23);
            this.btn_查询 = LayoutC.At(new ButtonX(), "btn_查询", "查询", 245, 5, 60, 26);
            this.chk_只显示有上下级单位的 = LayoutC.At(new CheckBox(), "chk_只显示有上下级单位的", "只显示有上下级单位的", 310, 7, 170, 22);
            this.btn_拆分 = LayoutC.At(new ButtonX(), "btn_拆分", "拆分(F5)", 485, 5, 80, 26);
            this.btn_合并 = LayoutC.At(new ButtonX(), "btn_合并", "合并(F6)", 570, 5, 80, 26);
            this.btn_修改 = LayoutC.At(new ButtonX(), "btn_修改", "修改商品", 655, 5, 80, 26);
            this.dgvToolButton1 = LayoutC.At(new Frame.MyControls.dgvToolButton(), "dgvToolButton1", "表格", 740, 5, 60, 26);
            this.dgv_Main = new DataGridViewX();
            this.label1 = LayoutC.At(new Label(), "label1", "合计:", 5, 8, 45, 20);
            this.txt_合计 = LayoutC.At(new Frame.TextBoxLine(), "txt_合计", "", 50, 5, 400, 23);
            this.dtp_日期 = new Common.DateInterval();
            this.label2 = LayoutC.At(new Label(), "label2", "品名或拼音码:", 330, 10, 95, 20);
            this.txt_品名或拼音码 = LayoutC.At(new TextBoxX(), "txt_品名或拼音码", "", 425, 6, 150, 23);
            this.btn_查找 = LayoutC.At(new ButtonX(), "btn_查找", "查找", 580, 5, 60, 26);
            this.lb_票号 = LayoutC.At(new Label(), "lb_票号", "", 645, 10, 60, 20);
            this.dgvToolButton2 = LayoutC.At(new Frame.MyControls.dgvToolButton(), "dgvToolButton2", "表格", 710, 5, 60, 26);
            this.dgv_票明细 = new Frame.DataGridViewEx();
            this.label3 = LayoutC.At(new Label(), "label3", "合计:", 5, 8, 45, 20);
            this.txt_拆分票合计 = LayoutC.At(new Frame.TextBoxLine(), "txt_拆分票合计", "", 50, 5, 200, 23);
            this.商品ID = LayoutC.Col("商品ID", false, 60);
            this.品名 = LayoutC.Col("品名", true, 160);
            this.标识 = LayoutC.Col("标识", true, 60);
            this.单位 = LayoutC.Col("单位", true, 50);
            this.规格 = LayoutC.Col("规格", true, 80);
            this.转换比例 = LayoutC.Col("转换比例", true, 160);
            this.库存数量 = LayoutC.Col("库存数量", true, 80);
            this.分类 = LayoutC.Col("分类", true, 80);
            this.零售价 = LayoutC.Col("零售价", true, 70);
            this.品牌 = LayoutC.Col("品牌", true, 70);
            this.拼音码 = LayoutC.Col("拼音码", true, 70);
            this.条码 = LayoutC.Col("条码", true, 100);
            this.已停用 = new DataGridViewCheckBoxColumn();
            this.分类编号 = LayoutC.Col("分类编号", false, 70);
            this.商品备注 = LayoutC.Col("商品备注", true, 100);
            this.下级商品单位 = LayoutC.Col("下级商品单位", true, 90);
            this.转换票ID = LayoutC.Col("转换票ID", false, 60);
            this.仓库ID = LayoutC.Col("仓库ID", false, 60);
            this.日期 = LayoutC.Col("日期", true, 90);
            this.类型 = LayoutC.Col("类型", true, 60, "拆分或合并");
            this.品名_查询 = LayoutC.Col("品名_查询", true, 140, "品名");
            this.前规格 = LayoutC.Col("前规格", true, 70);
            this.前单位 = LayoutC.Col("前单位", true, 50);
            this.前进价 = LayoutC.Col("前进价", true, 60);
            this.前批号 = LayoutC.Col("前批号", true, 70);
            this.前供应商 = LayoutC.Col("前供应商", true, 80);
            this.前数量 = LayoutC.Col("前数量", true, 60);
            this.后规格 = LayoutC.Col("后规格", true, 70);
            this.后单位 = LayoutC.Col("后单位", true, 50);
            this.后进价 = LayoutC.Col("后进价", true, 60);
            this.后批号 = LayoutC.Col("后批号", true, 70);
            this.后供应商 = LayoutC.Col("后供应商", true, 80);
            this.后数量 = LayoutC.Col("后数量", true, 60);
            this.票号 = LayoutC.Col("票号", true, 100);
            this.仓库 = LayoutC.Col("仓库", true, 80);
            this.操作员 = LayoutC.Col("操作员", true, 70);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_票明细)).BeginInit();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            // tab 拆分合并: goods tree | goods list
            this.已停用.Name = "已停用";
            this.已停用.HeaderText = "已停用";
            this.已停用.DataPropertyName = "已停用";
            this.dgv_Main.Name = "dgv_Main";
            this.dgv_Main.Dock = DockStyle.Fill;
            this.dgv_Main.ReadOnly = true;
            this.dgv_Main.AllowUserToAddRows = false;
            this.dgv_Main.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Main.Columns.AddRange(new DataGridViewColumn[] { this.商品ID, this.品名, this.标识, this.单位, this.规格,
                this.转换比例, this.库存数量, this.分类, this.零售价, this.品牌, this.拼音码, this.条码, this.已停用,
                this.分类编号, this.商品备注, this.下级商品单位 });
            this.dgv_Main.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dgv_Main_CellMouseDoubleClick);
            this.dgvToolButton1.dgv_Using = this.dgv_Main;
            this.GoodsTypeTree.Name = "GoodsTypeTree";
            this.GoodsTypeTree.Dock = DockStyle.Left;
            this.GoodsTypeTree.Width = 180;
            this.GoodsTypeTree.AfterSelect += new TreeViewEventHandler(this.GoodsTypeTree_AfterSelect);
            this.txt_品名或编码.KeyDown += new KeyEventHandler(this.txt_品名或编码_KeyDown);
            this.btn_查询.Click += new System.EventHandler(this.btn_查询_Click);
            this.chk_只显示有上下级单位的.CheckedChanged += new System.EventHandler(this.chk_只显示有上下级单位的_CheckedChanged);
            this.btn_拆分.Click += new System.EventHandler(this.btn_拆分_Click);
            this.btn_合并.Click += new System.EventHandler(this.btn_合并_Click);
            this.btn_修改.Click += new System.EventHandler(this.btn_修改_Click);
            Panel top1 = new Panel { Dock = DockStyle.Top, Height = 36 };
            top1.Controls.AddRange(new Control[] { this.lb_品名或编码, this.txt_品名或编码, this.btn_查询, this.chk_只显示有上下级单位的,
                this.btn_拆分, this.btn_合并, this.btn_修改, this.dgvToolButton1 });
            Panel bottom1 = new Panel { Dock = DockStyle.Bottom, Height = 34 };
            bottom1.Controls.AddRange(new Control[] { this.label1, this.txt_合计 });
            this.tabControlPanel2.Controls.Add(this.dgv_Main);
            this.tabControlPanel2.Controls.Add(top1);
            this.tabControlPanel2.Controls.Add(bottom1);
            this.tabControlPanel2.Controls.Add(this.GoodsTypeTree);
            this.tabItem_拆分合并.Text = "拆分合并";
            this.tabItem_拆分合并.Name = "tabItem_拆分合并";
            this.tabControlPanel2.TabItem = this.tabItem_拆分合并;
            // tab 拆分合并查询: slips of the period
            this.dtp_日期.Location = new Point(5, 4);
            this.dtp_日期.Size = new Size(320, 28);
            this.dgv_票明细.Name = "dgv_票明细";
            this.dgv_票明细.Dock = DockStyle.Fill;
            this.dgv_票明细.ReadOnly = true;
            this.dgv_票明细.AllowUserToAddRows = false;
            this.dgv_票明细.Columns.AddRange(new DataGridViewColumn[] { this.转换票ID, this.仓库ID, this.日期, this.类型,
                this.品名_查询, this.前规格, this.前单位, this.前进价, this.前批号, this.前供应商, this.前数量, this.后规格,
                this.后单位, this.后进价, this.后批号, this.后供应商, this.后数量, this.票号, this.仓库, this.操作员 });
            this.dgvToolButton2.dgv_Using = this.dgv_票明细;
            this.btn_查找.Click += new System.EventHandler(this.btn_查找_Click);
            Panel top2 = new Panel { Dock = DockStyle.Top, Height = 36 };
            top2.Controls.AddRange(new Control[] { this.dtp_日期, this.label2, this.txt_品名或拼音码, this.btn_查找, this.lb_票号, this.dgvToolButton2 });
            Panel bottom2 = new Panel { Dock = DockStyle.Bottom, Height = 34 };
            bottom2.Controls.AddRange(new Control[] { this.label3, this.txt_拆分票合计 });
            this.tabControlPanel3.Controls.Add(this.dgv_票明细);
            this.tabControlPanel3.Controls.Add(top2);
            this.tabControlPanel3.Controls.Add(bottom2);
            this.tabItem_拆分合并查询.Text = "拆分合并查询";
            this.tabItem_拆分合并查询.Name = "tabItem_拆分合并查询";
            this.tabControlPanel3.TabItem = this.tabItem_拆分合并查询;
            this.tabControl_Main.Name = "tabControl_Main";
            this.tabControl_Main.Dock = DockStyle.Fill;
            this.tabControl_Main.Tabs.Add(this.tabItem_拆分合并);
            this.tabControl_Main.Tabs.Add(this.tabItem_拆分合并查询);
            this.tabControl_Main.SelectedTabChanged += new TabStrip.SelectedTabChangedEventHandler(this.tabControl_Main_SelectedTabChanged);
            // Frm_拆分合并
            this.panel_Main.Controls.Add(this.tabControl_Main);
            this.ClientSize = new Size(1000, 600);
            this.Name = "Frm_拆分合并";
            this.Text = "拆分合并";
            this.lb_Caption.Text = "拆分合并";
            this.Load += new System.EventHandler(this.Frm_拆分合并_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_票明细)).EndInit();
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

// Designer part of Frm_简易盘点 (simple stocktaking): the window had none (the other window of that name, left out,
// built other controls). Written from the fields of Frm_____.Designer.cs, the columns the pieces read by name
// and the handlers the pieces define: warehouse tabs on top, goods tree left, the batch's lines right.
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace Stock
{
    public partial class Frm_简易盘点
    {
        /// <summary>
        /// Docked bars are added after the Fill control they surround (panelEx1 and panelEx2 after
        /// dgv_Main, tab_Libs after splitContainer1), because WinForms docks the last-added control
        /// first and leaves the Fill control the remaining space; only 盘点数量 stays editable.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tab_Libs = new TabStrip();
            this.tabItem1 = new TabItem();
            this.tabItem2 = new TabItem();
            this.splitContainer1 = new SplitContainer();
            this.tree_Goods = new Common.GoodsTree();
            this.panelEx1 = new PanelEx();
            this.label1 = new Label();
            this.txt_查找条件 = new TextBoxX();
            this.btn_查询 = new ButtonX();
            this.chk_只显示差异行 = new CheckBox();
            this.chk_只显示库存不为0的 = new CheckBox();
            this.chk_显示停用商品 = new CheckBox();
            this.btn_盘点机导入 = new ButtonX();
            this.btn_工具 = new Frame.MyControls.dgvToolButton();
            this.dgv_Main = new DataGridViewX();
            this.panelEx2 = new PanelEx();
            this.lb_当前仓库名称 = new Label();
            this.progressBar_盘点进度 = new ProgressBarX();
            this.lb_进度条百分比 = new Label();
            this.lb_合计 = new Label();
            this.txt_合计 = new Frame.TextBoxLine();
            this.lb_保存提示 = new LabelX();
            this.lb_alt_s = new Label();
            this.btn_打印 = new ButtonX();
            this.btn_修正库存 = new ButtonX();
            this.盘点明细ID = Col("盘点明细ID", false, 60);
            this.盘点批ID = Col("盘点批ID", false, 60);
            this.商品ID = Col("商品ID", false, 60);
            this.供应商ID = Col("供应商ID", false, 60);
            this.分类 = Col("分类", true, 70);
            this.商家编码 = Col("商家编码", true, 100);
            this.品名 = Col("品名", true, 150);
            this.规格 = Col("规格", true, 80);
            this.单位 = Col("单位", true, 50);
            this.品牌 = Col("品牌", true, 70);
            this.零售价 = Col("零售价", true, 70);
            this.参考售价1 = Col("参考售价1", false, 70);
            this.参考售价2 = Col("参考售价2", false, 70);
            this.参考售价3 = Col("参考售价3", false, 70);
            this.特价 = Col("特价", false, 70);
            this.批号 = Col("批号", true, 80);
            this.条码 = Col("条码", true, 100);
            this.供应商 = Col("供应商", true, 90);
            this.库存数量 = Col("库存数量", true, 80);
            this.盘点数量 = Col("盘点数量", true, 80);
            this.差异数量 = Col("差异数量", true, 80);
            this.操作员 = Col("操作员", true, 70);
            this.商品备注 = Col("商品备注", true, 100);
            this.修改标志 = Col("修改标志", false, 80);
            this.副单位比率 = Col("副单位比率", false, 70);
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Main)).BeginInit();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            // tab_Libs: one tab per warehouse (Init_盘点批商品仓库数据 fills it)
            this.tabItem1.Text = "tabItem1";
            this.tabItem2.Text = "tabItem2";
            this.tab_Libs.Name = "tab_Libs";
            this.tab_Libs.Dock = DockStyle.Top;
            this.tab_Libs.Height = 28;
            this.tab_Libs.Tabs.Add(this.tabItem1);
            this.tab_Libs.Tabs.Add(this.tabItem2);
            this.tab_Libs.SelectedTabChanged += new TabStrip.SelectedTabChangedEventHandler(this.tab_Libs_SelectedTabChanged);
            // panelEx1: search and view options over the grid
            this.label1.Text = "查找:";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(5, 10);
            this.txt_查找条件.Name = "txt_查找条件";
            this.txt_查找条件.Location = new Point(50, 6);
            this.txt_查找条件.Size = new Size(150, 23);
            this.btn_查询.Name = "btn_查询";
            this.btn_查询.Text = "查询";
            this.btn_查询.Location = new Point(205, 5);
            this.btn_查询.Size = new Size(60, 25);
            this.btn_查询.Click += new System.EventHandler(this.btn_查询_Click);
            this.chk_只显示差异行.Text = "只显示差异行";
            this.chk_只显示差异行.Location = new Point(275, 7);
            this.chk_只显示差异行.Size = new Size(110, 22);
            this.chk_只显示差异行.CheckedChanged += new System.EventHandler(this.chk_只显示差异行_CheckedChanged);
            this.chk_只显示库存不为0的.Text = "只显示库存不为0的";
            this.chk_只显示库存不为0的.Location = new Point(390, 7);
            this.chk_只显示库存不为0的.Size = new Size(140, 22);
            this.chk_只显示库存不为0的.CheckedChanged += new System.EventHandler(this.chk_只显示库存不为0的_CheckedChanged);
            this.chk_显示停用商品.Text = "显示停用商品";
            this.chk_显示停用商品.Location = new Point(535, 7);
            this.chk_显示停用商品.Size = new Size(110, 22);
            this.btn_盘点机导入.Name = "btn_盘点机导入";
            this.btn_盘点机导入.Text = "盘点机导入";
            this.btn_盘点机导入.Location = new Point(650, 5);
            this.btn_盘点机导入.Size = new Size(90, 25);
            this.btn_盘点机导入.Visible = false;
            this.btn_工具.Name = "btn_工具";
            this.btn_工具.Text = "表格";
            this.btn_工具.Location = new Point(745, 5);
            this.btn_工具.Size = new Size(60, 25);
            this.btn_工具.dgv_Using = this.dgv_Main;
            this.panelEx1.Dock = DockStyle.Top;
            this.panelEx1.Height = 36;
            this.panelEx1.Controls.AddRange(new Control[] { this.label1, this.txt_查找条件, this.btn_查询, this.chk_只显示差异行,
                this.chk_只显示库存不为0的, this.chk_显示停用商品, this.btn_盘点机导入, this.btn_工具 });
            // dgv_Main: the batch's lines; only the count is typed in
            this.dgv_Main.Name = "dgv_Main";
            this.dgv_Main.Dock = DockStyle.Fill;
            this.dgv_Main.AllowUserToAddRows = false;
            this.dgv_Main.Columns.AddRange(new DataGridViewColumn[] { this.盘点明细ID, this.盘点批ID, this.商品ID, this.供应商ID,
                this.分类, this.商家编码, this.品名, this.规格, this.单位, this.品牌, this.零售价, this.参考售价1, this.参考售价2,
                this.参考售价3, this.特价, this.批号, this.条码, this.供应商, this.库存数量, this.盘点数量, this.差异数量,
                this.操作员, this.商品备注, this.修改标志, this.副单位比率 });
            foreach (DataGridViewColumn c in this.dgv_Main.Columns)
                c.ReadOnly = c != this.盘点数量;
            this.dgv_Main.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dgv_Main_RowPostPaint);
            // panelEx2: progress, totals and the batch's buttons
            this.lb_当前仓库名称.Location = new Point(5, 10);
            this.lb_当前仓库名称.Size = new Size(120, 20);
            this.progressBar_盘点进度.Location = new Point(130, 8);
            this.progressBar_盘点进度.Size = new Size(200, 22);
            this.lb_进度条百分比.Location = new Point(335, 10);
            this.lb_进度条百分比.Size = new Size(50, 20);
            this.lb_合计.Text = "合计:";
            this.lb_合计.Location = new Point(5, 42);
            this.lb_合计.Size = new Size(45, 20);
            this.txt_合计.Location = new Point(50, 40);
            this.txt_合计.Size = new Size(480, 23);
            this.txt_合计.ReadOnly = true;
            this.lb_保存提示.Text = "正在读取...";
            this.lb_保存提示.Location = new Point(390, 8);
            this.lb_保存提示.Size = new Size(100, 22);
            this.lb_保存提示.Visible = false;
            this.lb_alt_s.Text = "";
            this.lb_alt_s.Location = new Point(495, 10);
            this.lb_alt_s.Size = new Size(10, 20);
            this.btn_打印.Name = "btn_打印";
            this.btn_打印.Text = "打印";
            this.btn_打印.Location = new Point(560, 30);
            this.btn_打印.Size = new Size(90, 32);
            this.btn_打印.Click += new System.EventHandler(this.btn_打印_Click);
            this.btn_修正库存.Name = "btn_修正库存";
            this.btn_修正库存.Text = "修正库存";
            this.btn_修正库存.Location = new Point(660, 30);
            this.btn_修正库存.Size = new Size(90, 32);
            this.btn_修正库存.Click += new System.EventHandler(this.btn_修正库存_Click);
            this.panelEx2.Dock = DockStyle.Bottom;
            this.panelEx2.Height = 70;
            this.panelEx2.Controls.AddRange(new Control[] { this.lb_当前仓库名称, this.progressBar_盘点进度, this.lb_进度条百分比,
                this.lb_合计, this.txt_合计, this.lb_保存提示, this.lb_alt_s, this.btn_打印, this.btn_修正库存 });
            // splitContainer1: goods tree | lines
            this.tree_Goods.Name = "tree_Goods";
            this.tree_Goods.Dock = DockStyle.Fill;
            this.tree_Goods.AfterSelect += new TreeViewEventHandler(this.tree_Goods_AfterSelect);
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.SplitterDistance = 180;
            this.splitContainer1.Panel1.Controls.Add(this.tree_Goods);
            this.splitContainer1.Panel2.Controls.Add(this.dgv_Main);
            this.splitContainer1.Panel2.Controls.Add(this.panelEx1);
            this.splitContainer1.Panel2.Controls.Add(this.panelEx2);
            // Frm_简易盘点
            this.panel_Main.Controls.Add(this.splitContainer1);
            this.panel_Main.Controls.Add(this.tab_Libs);
            this.ClientSize = new Size(1000, 600);
            this.Name = "Frm_简易盘点";
            this.Text = "简易盘点";
            this.lb_Caption.Text = "简易盘点";
            this.Load += new System.EventHandler(this.Frm_简易盘点_Load);
            this.Shown += new System.EventHandler(this.Frm_简易盘点_Shown);
            this.FormClosed += new FormClosedEventHandler(this.Frm_简易盘点_FormClosed);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Main)).EndInit();
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The name doubles as the header text, and the code reads cells by that name; no
        /// DataPropertyName is set, so these columns are not bound to a data source.
        /// </summary>
        private static DataGridViewTextBoxColumn Col(string name, bool visible, int width)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.Name = name;
            c.HeaderText = name;
            c.Visible = visible;
            c.Width = width;
            return c;
        }
    }
}

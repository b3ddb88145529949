using System.Windows.Forms;
using System;


using System.Drawing;
using Frame;
namespace Common
{
    public partial class FrmD_SelectGoodsX : FrmBaseDialog
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void AddTreeViewAfterSelect(object target, object handler)
        {
            ((TreeView)target).AfterSelect += (TreeViewEventHandler)handler;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void AddControlKeyDown(object target, object handler)
        {
            ((Control)target).KeyDown += (KeyEventHandler)handler;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void AddCheckBoxCheckedChanged(object target, object handler)
        {
            ((CheckBox)target).CheckedChanged += (EventHandler)handler;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void SetSplitterTabStop(object target, bool value)
        {
            ((Splitter)target).TabStop = value;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void SetFormAcceptButton(object target, object value)
        {
            ((Form)target).AcceptButton = (IButtonControl)value;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void SetFormCancelButton(object target, object value)
        {
            ((Form)target).CancelButton = (IButtonControl)value;
        }
 
        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void SetFormClientSize(object target, Size value)
        {
            ((Form)target).ClientSize = value;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void SetFormBorderStyle(object target, FormBorderStyle value)
        {
            ((Form)target).FormBorderStyle = value;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void SetFormMaximizeBox(object target, bool value)
        {
            ((Form)target).MaximizeBox = value;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void SetControlName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void AddFormFormClosing(object target, object handler)
        {
            ((Form)target).FormClosing += (FormClosingEventHandler)handler;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void AddFormLoad(object target, object handler)
        {
            ((Form)target).Load += (EventHandler)handler;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void AddFormShown(object target, object handler)
        {
            ((Form)target).Shown += (EventHandler)handler;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static object GetControlControls(object target)
        {
            object ret = ((Control)target).Controls;
            return ret;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void ResumeControlLayout(object target, bool value)
        {
            ((Control)target).ResumeLayout(value);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void PerformControlLayout(object target)
        {
            ((Control)target).PerformLayout();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void EndControlInit(object target)
        {
            ((System.ComponentModel.ISupportInitialize)target).EndInit();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal static void ResumeControlLayoutDeferred(object target, bool value)
        {
            ((Control)target).ResumeLayout(value);
        }




        /// <summary>
        /// The window's controls (its designer code was not shipped): code box and modes on top, the goods-type tree
        /// on the left, the goods grid with the stock rows of the current goods below it. Grid columns are bound to
        /// the goods (商品档案) and stock (NowLib) columns of the same name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_Cond = new System.Windows.Forms.Panel();
            this.rb_按编码 = new System.Windows.Forms.RadioButton();
            this.rb_按分类树 = new System.Windows.Forms.RadioButton();
            this.txt_编码 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chk_批量添加商品 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cb_数量显示类型 = new MyComboBox();
            this.ci_前100名 = new DevComponents.Editors.ComboItem();
            this.ci_前1000名 = new DevComponents.Editors.ComboItem();
            this.ci_全部显示 = new DevComponents.Editors.ComboItem();
            this.btn_设置 = new Frame.MyButton();
            this.btn_商品菜单 = new DevComponents.DotNetBar.ButtonX();
            this.lb_仓库 = new System.Windows.Forms.Label();
            this.lb_进价 = new System.Windows.Forms.Label();
            this.lb_提示 = new System.Windows.Forms.Label();
            this.dgvToolButton_采购查询 = new Frame.MyControls.dgvToolButton();
            this.panel_显示区域 = new DevComponents.DotNetBar.PanelEx();
            this.panel_Tree = new DevComponents.DotNetBar.PanelEx();
            this.Tree_Goods = new GoodsTree();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel_Dgv = new System.Windows.Forms.Panel();
            this.panel_Goods = new DevComponents.DotNetBar.PanelEx();
            this.dgv_Goods = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.panel_NowLib = new DevComponents.DotNetBar.PanelEx();
            this.dgv_NowLib = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.panel_History = new System.Windows.Forms.Panel();
            this.txt_历史价 = new Frame.MyControls.LableLine();
            this.Menu_商品菜单 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItem_修改商品信息 = new System.Windows.Forms.ToolStripMenuItem("修改商品信息");
            this.MenuItem_复制新增商品 = new System.Windows.Forms.ToolStripMenuItem("复制新增商品");
            this.MenuItem_显示商品图片 = new System.Windows.Forms.ToolStripMenuItem("显示商品图片");
            this.MenuItem_拆分商品 = new System.Windows.Forms.ToolStripMenuItem("拆分商品");
            this.MenuItem_合并商品 = new System.Windows.Forms.ToolStripMenuItem("合并商品");
            this.MenuItem_查看数量 = new System.Windows.Forms.ToolStripMenuItem("查看数量");
            this.MenuItem_刷新商品分类树 = new System.Windows.Forms.ToolStripMenuItem("刷新商品分类树");
            this.商品ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.标识 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.商家编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.品名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.规格 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.品牌 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.总数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.虚拟库存数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.单位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.零售价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.参考售价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.参考价2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.参考价3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.特价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.普通限价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.最低限价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.拼音码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.条码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.分类 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.备注 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.库存ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.仓库ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.供应商ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.仓库名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.进价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.虚拟库存数量_库存 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.单位_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.批号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.供应商 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.有效期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.序列号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.入库日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SuspendLayout();

            this.lb_Caption.Text = "选择商品";
            this.ClientSize = new Size(900, 600);
            this.panel_Main.Controls.Add(this.panel_显示区域);
            this.panel_Main.Controls.Add(this.panel_Cond);
            this.panel_Cond.Dock = DockStyle.Top;
            this.panel_Cond.Height = 36;
            LayoutHelper.Add(this.panel_Cond, this.rb_按编码, "rb_按编码", 6, 7, 64).Text = "按编码";
            LayoutHelper.Add(this.panel_Cond, this.rb_按分类树, "rb_按分类树", 72, 7, 76).Text = "按分类树";
            LayoutHelper.Add(this.panel_Cond, this.txt_编码, "txt_编码", 150, 6, 180).MaxLength = 50;
            LayoutHelper.Add(this.panel_Cond, this.chk_批量添加商品, "chk_批量添加商品", 336, 7, 100).Text = "批量添加商品";
            LayoutHelper.Caption(this.panel_Cond, this.label6, "label6", "数量显示", 436, 6, 60);
            LayoutHelper.Add(this.panel_Cond, this.cb_数量显示类型, "cb_数量显示类型", 498, 6, 110);
            this.cb_数量显示类型.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ci_前100名.Text = "前100名";
            this.ci_前1000名.Text = "前1000名";
            this.ci_全部显示.Text = "显示合计数量";
            this.cb_数量显示类型.Items.AddRange(new object[] { this.ci_全部显示, this.ci_前100名, this.ci_前1000名 });
            LayoutHelper.Add(this.panel_Cond, this.btn_设置, "btn_设置", 612, 5, 50, 26).Text = "设置";
            LayoutHelper.Add(this.panel_Cond, this.btn_商品菜单, "btn_商品菜单", 666, 5, 70, 26).Text = "商品菜单";
            LayoutHelper.Add(this.panel_Cond, this.dgvToolButton_采购查询, "dgvToolButton_采购查询", 740, 5, 60, 26);
            LayoutHelper.Add(this.panel_Cond, this.lb_仓库, "lb_仓库", 804, 9, 90);
            this.Menu_商品菜单.Items.AddRange(new ToolStripItem[] { this.MenuItem_修改商品信息, this.MenuItem_复制新增商品, this.MenuItem_显示商品图片,
                this.MenuItem_拆分商品, this.MenuItem_合并商品, this.MenuItem_查看数量, this.MenuItem_刷新商品分类树 });

            this.panel_显示区域.Dock = DockStyle.Fill;
            this.panel_Tree.Dock = DockStyle.Left;
            this.panel_Tree.Width = 200;
            this.Tree_Goods.Dock = DockStyle.Fill;
            this.Tree_Goods.Name = "Tree_Goods";
            this.panel_Tree.Controls.Add(this.Tree_Goods);
            this.splitter1.Dock = DockStyle.Left;
            this.splitter1.TabStop = false;
            this.panel_Dgv.Dock = DockStyle.Fill;
            this.panel_显示区域.Controls.Add(this.panel_Dgv);
            this.panel_显示区域.Controls.Add(this.splitter1);
            this.panel_显示区域.Controls.Add(this.panel_Tree);

            this.panel_Goods.Dock = DockStyle.Fill;
            this.panel_NowLib.Dock = DockStyle.Bottom;
            this.panel_NowLib.Height = 170;
            this.panel_History.Dock = DockStyle.Bottom;
            this.panel_History.Height = 24;
            this.panel_History.Visible = false;
            LayoutHelper.Add(this.panel_History, this.txt_历史价, "txt_历史价", 4, 2, 300, 20);
            LayoutHelper.Add(this.panel_History, this.lb_进价, "lb_进价", 310, 4, 160, 18);
            LayoutHelper.Add(this.panel_History, this.lb_提示, "lb_提示", 474, 4, 200, 18);
            this.panel_Dgv.Controls.Add(this.panel_Goods);
            this.panel_Dgv.Controls.Add(this.panel_History);
            this.panel_Dgv.Controls.Add(this.panel_NowLib);

            foreach (DevComponents.DotNetBar.Controls.DataGridViewX dgv in new[] { this.dgv_Goods, this.dgv_NowLib })
            {
                dgv.Dock = DockStyle.Fill;
                dgv.AllowUserToAddRows = false;
                dgv.AllowUserToDeleteRows = false;
                dgv.ReadOnly = true;
                dgv.MultiSelect = false;
                dgv.RowHeadersWidth = 24;
                dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            this.dgv_Goods.Name = "dgv_Goods";
            this.dgv_NowLib.Name = "dgv_NowLib";
            this.panel_Goods.Controls.Add(this.dgv_Goods);
            this.panel_NowLib.Controls.Add(this.dgv_NowLib);
            this.dgv_Goods.ContextMenuStrip = this.Menu_商品菜单;
            // 商品ID is the sixth column (index 5), the one the window reads as the goods ID.
            this.dgv_Goods.Columns.AddRange(new DataGridViewColumn[] {
                LayoutHelper.Column(this.标识, "标识", "", 30), LayoutHelper.Column(this.商家编码, "商家编码", "商家编码", 90),
                LayoutHelper.Column(this.品名, "品名", "品名", 150), LayoutHelper.Column(this.规格, "规格", "规格", 80),
                LayoutHelper.Column(this.品牌, "品牌", "品牌", 70), LayoutHelper.Column(this.商品ID, "商品ID", "商品ID", 50, false),
                LayoutHelper.Column(this.总数量, "总数量", "总数量", 60), LayoutHelper.Column(this.虚拟库存数量, "虚拟库存数量", "虚拟库存数量", 60),
                LayoutHelper.Column(this.单位, "单位", "单位", 40), LayoutHelper.Column(this.零售价, "零售价", "零售价", 60),
                LayoutHelper.Column(this.参考售价, "参考售价", "参考售价", 60), LayoutHelper.Column(this.参考价2, "参考价2", "参考价2", 60),
                LayoutHelper.Column(this.参考价3, "参考价3", "参考价3", 60), LayoutHelper.Column(this.特价, "特价", "特价", 60),
                LayoutHelper.Column(this.普通限价, "普通限价", "普通限价", 60), LayoutHelper.Column(this.最低限价, "最低限价", "最低限价", 60),
                LayoutHelper.Column(this.拼音码, "拼音码", "拼音码", 70), LayoutHelper.Column(this.条码, "条码", "条码", 100),
                LayoutHelper.Column(this.分类, "分类", "分类编号", 60), LayoutHelper.Column(this.备注, "备注", "商品备注", 100) });
            // 有效期 is the eleventh column (index 10), the one the row painting reads.
            this.dgv_NowLib.Columns.AddRange(new DataGridViewColumn[] {
                LayoutHelper.Column(this.库存ID, "库存ID", "库存ID", 50, false), LayoutHelper.Column(this.仓库ID, "仓库ID", "仓库ID", 50, false),
                LayoutHelper.Column(this.供应商ID, "供应商ID", "供应商ID", 50, false), LayoutHelper.Column(this.仓库名称, "仓库名称", "仓库名称", 90),
                LayoutHelper.Column(this.进价, "进价", "进价", 60), LayoutHelper.Column(this.数量, "数量", "数量", 60),
                LayoutHelper.Column(this.虚拟库存数量_库存, "虚拟库存数量_库存", "虚拟库存数量", 60), LayoutHelper.Column(this.单位_1, "单位_1", "单位", 40),
                LayoutHelper.Column(this.批号, "批号", "批号", 80), LayoutHelper.Column(this.供应商, "供应商", "供应商名称", 100),
                LayoutHelper.Column(this.有效期, "有效期", "有效期", 80), LayoutHelper.Column(this.序列号, "序列号", "序列号", 80),
                LayoutHelper.Column(this.入库日期, "入库日期", "入库日期", 80) });
            this.dgvToolButton_采购查询.dgv_Using = this.dgv_Goods;

            this.dgv_Goods.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv_Goods_CellDoubleClick);
            this.dgv_Goods.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgv_Goods_CellMouseDown);
            this.dgv_Goods.CurrentCellChanged += new EventHandler(this.dgv_Goods_CurrentCellChanged);
            this.dgv_Goods.SelectionChanged += new EventHandler(this.dgv_Goods_SelectionChanged);
            this.dgv_Goods.Enter += new EventHandler(this.dgv_Goods_Enter);
            this.dgv_Goods.Scroll += new ScrollEventHandler(this.dgv_Goods_Scroll);
            this.dgv_NowLib.Enter += new EventHandler(this.dgv_NowLib_Enter);
            this.dgv_NowLib.SelectionChanged += new EventHandler(this.dgv_NowLib_SelectionChanged);
            this.dgv_NowLib.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dgv_NowLib_RowPostPaint);
            this.Tree_Goods.AfterSelect += new TreeViewEventHandler(this.Tree_Goods_AfterSelect);
            this.Tree_Goods.Enter += new EventHandler(this.Tree_Goods_Enter);
            this.Tree_Goods.KeyDown += new KeyEventHandler(this.Tree_Goods_KeyDown);
            this.rb_按分类树.CheckedChanged += new EventHandler(this.rb_按分类树_CheckedChanged);
            this.txt_编码.TextChanged += new EventHandler(this.txt_编码_TextChanged);
            this.txt_编码.KeyDown += new KeyEventHandler(this.txt_编码_KeyDown);
            this.chk_批量添加商品.CheckedChanged += new EventHandler(this.chk_批量添加商品_CheckedChanged);
            this.cb_数量显示类型.SelectedIndexChanged += new EventHandler(this.cb_数量显示类型_SelectedIndexChanged);
            this.btn_设置.Click += new EventHandler(this.btn_设置_Click);
            this.btn_商品菜单.Click += new EventHandler(this.btn_商品菜单_Click);
            this.MenuItem_修改商品信息.Click += new EventHandler(this.MenuItem_修改商品信息_Click);
            this.MenuItem_复制新增商品.Click += new EventHandler(this.MenuItem_复制新增商品_Click);
            this.MenuItem_显示商品图片.Click += new EventHandler(this.MenuItem_显示商品图片_Click);
            this.MenuItem_拆分商品.Click += new EventHandler(this.MenuItem_拆分商品_Click);
            this.MenuItem_合并商品.Click += new EventHandler(this.MenuItem_合并商品_Click);
            this.MenuItem_查看数量.Click += new EventHandler(this.MenuItem_查看数量_Click);
            this.MenuItem_刷新商品分类树.Click += new EventHandler(this.刷新商品分类树ToolStripMenuItem_Click);
            // OK closes the window only from btn_Ok_Click, once goods are chosen.
            this.btn_Ok.DialogResult = DialogResult.None;
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            this.Load += new EventHandler(this.FrmD_SelectGoodsX_Load);
            this.Shown += new EventHandler(this.FrmD_SelectGoodsX_Shown);
            this.FormClosing += new FormClosingEventHandler(this.FrmD_SelectGoodsX_FormClosing);
            this.Name = "FrmD_SelectGoodsX";
            this.ResumeLayout(false);
        }

        public delegate void BoiledEventHandler();
    }
}

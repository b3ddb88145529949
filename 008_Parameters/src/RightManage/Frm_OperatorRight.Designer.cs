using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace RightManage
{
    /// <summary>
    /// 操作员权限 window layout: the operators on the left (icon view lstv_operator, table view
    /// dg_Operator, switched by btn_图形/btn_表格), their rights on the right (tab_Right: the menu
    /// tree tree_Menu and the business-rights grid dg_BizRight, each with its save button). The
    /// controls are the ones the other Frm_OperatorRight files use.
    /// </summary>
    public partial class Frm_OperatorRight
    {
        private bool _IsInitOk = false;

        private ButtonX btn_图形, btn_表格, btn_SaveMenu, btn_保存业务权限;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private TabItem tabItem_图形, tabItem_表格;
        private ListView lstv_operator;
        private DataGridView dg_Operator, dg_BizRight;
        private System.Windows.Forms.TabControl tab_Right;
        private TreeView tree_Menu;
        private Label lb_业务说明;
        private ImageList imageListMain;

        public Frm_OperatorRight()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            imageListMain = new ImageList();
            imageListMain.ImageSize = new Size(32, 32);

            Panel panel_Left = new Panel { Dock = DockStyle.Left, Width = 260 };
            Panel panel_View = new Panel { Dock = DockStyle.Top, Height = 36 };
            btn_图形 = new ButtonX { Name = "btn_图形", Text = "图形", Location = new Point(6, 4), Size = new Size(60, 28) };
            btn_表格 = new ButtonX { Name = "btn_表格", Text = "表格", Location = new Point(70, 4), Size = new Size(60, 28) };
            panel_View.Controls.Add(btn_图形);
            panel_View.Controls.Add(btn_表格);

            lstv_operator = new ListView();
            lstv_operator.Name = "lstv_operator";
            lstv_operator.Dock = DockStyle.Fill;
            lstv_operator.LargeImageList = imageListMain;
            lstv_operator.MultiSelect = false;
            lstv_operator.HideSelection = false;
            lstv_operator.Groups.AddRange(new ListViewGroup[] {
                new ListViewGroup("默认操作员", "默认操作员"), new ListViewGroup("操作员", "操作员"), new ListViewGroup("停用", "停用") });
            lstv_operator.Click += new System.EventHandler(lstv_operator_Click);

            dg_Operator = NewGrid("dg_Operator");
            AddColumn(dg_Operator, new DataGridViewTextBoxColumn(), "opoerID", "操作员ID", "编号");
            AddColumn(dg_Operator, new DataGridViewTextBoxColumn(), "姓名", "姓名", "姓名");
            AddColumn(dg_Operator, new DataGridViewTextBoxColumn(), "是否停用", "是否停用", "停用");
            dg_Operator.CurrentCellChanged += new System.EventHandler(dg_Operator_CurrentCellChanged);

            tabControl1 = new DevComponents.DotNetBar.TabControl();
            tabControl1.Dock = DockStyle.Fill;
            tabItem_图形 = new TabItem { Name = "tabItem_图形", Text = "图形" };
            tabItem_表格 = new TabItem { Name = "tabItem_表格", Text = "表格" };
            tabItem_图形.Controls.Add(lstv_operator);
            tabItem_表格.Controls.Add(dg_Operator);
            tabControl1.Tabs.Add(tabItem_图形);
            tabControl1.Tabs.Add(tabItem_表格);
            panel_Left.Controls.Add(tabControl1);
            panel_Left.Controls.Add(panel_View);

            tree_Menu = new TreeView();
            tree_Menu.Name = "tree_Menu";
            tree_Menu.Dock = DockStyle.Fill;
            tree_Menu.CheckBoxes = true;
            TreeNode root = new TreeNode("系统管理员");
            root.Tag = "系统管理员";
            tree_Menu.Nodes.Add(root);
            tree_Menu.AfterCheck += new TreeViewEventHandler(tree_Menu_AfterCheck);
            btn_SaveMenu = new ButtonX { Name = "btn_SaveMenu", Text = "保存菜单权限", Dock = DockStyle.Bottom, Height = 30 };
            btn_SaveMenu.Click += new System.EventHandler(btn_SaveMenu_Click);

            dg_BizRight = NewGrid("dg_BizRight");
            dg_BizRight.ReadOnly = false;
            DataGridViewCheckBoxColumn check = new DataGridViewCheckBoxColumn { TrueValue = 1, FalseValue = 0, Width = 50 };
            AddColumn(dg_BizRight, check, "dgCol_权限", null, "选择");
            AddColumn(dg_BizRight, new DataGridViewTextBoxColumn { ReadOnly = true, Width = 200 }, "业务权限名称", "业务权限名称", "业务权限");
            AddColumn(dg_BizRight, new DataGridViewTextBoxColumn { Visible = false }, "ID", "权限ID", "ID");
            AddColumn(dg_BizRight, new DataGridViewTextBoxColumn { Visible = false }, "菜单权限ID", "权限ID", "菜单权限ID");
            dg_BizRight.SelectionChanged += new System.EventHandler(dg_BizRight_SelectionChanged);
            lb_业务说明 = new Label { Name = "lb_业务说明", Dock = DockStyle.Bottom, Height = 40 };
            btn_保存业务权限 = new ButtonX { Name = "btn_保存业务权限", Text = "保存业务权限", Dock = DockStyle.Bottom, Height = 30 };
            btn_保存业务权限.Click += new System.EventHandler(btn_保存业务权限_Click);

            tab_Right = new System.Windows.Forms.TabControl();
            tab_Right.Dock = DockStyle.Fill;
            TabPage page_Menu = new TabPage("菜单按钮");
            page_Menu.Controls.Add(tree_Menu);
            page_Menu.Controls.Add(btn_SaveMenu);
            TabPage page_Biz = new TabPage("业务逻辑权限");
            page_Biz.Controls.Add(dg_BizRight);
            page_Biz.Controls.Add(lb_业务说明);
            page_Biz.Controls.Add(btn_保存业务权限);
            tab_Right.TabPages.Add(page_Menu);
            tab_Right.TabPages.Add(page_Biz);
            tab_Right.SelectedIndexChanged += new System.EventHandler(tab_Right_SelectedIndexChanged);

            panel_Main.Controls.Add(tab_Right);
            panel_Main.Controls.Add(panel_Left);

            btn_图形.Click += new System.EventHandler(btn_图形_Click);
            btn_表格.Click += new System.EventHandler(btn_表格_Click);
            this.ClientSize = new Size(860, 560);
            this.Name = "Frm_OperatorRight";
            this.Text = "操作员权限";
            this.lb_Caption.Text = "操作员权限";
            this.Load += new System.EventHandler(Frm_OperatorRight_Load);
            this.Shown += new System.EventHandler(Frm_OperatorRight_Shown);
        }

        private static DataGridView NewGrid(string name)
        {
            DataGridView grid = new DataGridView();
            grid.Name = name;
            grid.Dock = DockStyle.Fill;
            grid.AutoGenerateColumns = false;
            grid.AllowUserToAddRows = false;
            grid.ReadOnly = true;
            grid.MultiSelect = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            return grid;
        }

        private static void AddColumn(DataGridView grid, DataGridViewColumn column, string name, string property, string header)
        {
            column.Name = name;
            column.DataPropertyName = property;
            column.HeaderText = header;
            grid.Columns.Add(column);
        }
    }
}

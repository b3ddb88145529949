using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace RightManage
{
    /// <summary>
    /// 操作员设置 window layout: tool buttons, name/input-code filters, an icon view (lstv_顾客) and a
    /// table view (dgv_Main) in two tabs, and the record count. The controls are the ones the other
    /// FrmQ_Operator files use.
    /// </summary>
    public partial class FrmQ_Operator
    {
        private bool _IsInitOk = false;
        private string _strObjectName = "操作员";

        private ButtonX btn_查询, btn_新增, btn_复制新增, btn_修改, btn_删除, btn_密码置空, btn_图形, btn_表格;
        private TextBox txt_姓名, txt_输入码, txt_合计, txtPasssword, txtUsername;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private TabItem tabItem_图形, tabItem_表格;
        private ListView lstv_顾客;
        private DataGridView dgv_Main, dgvShow;
        private ImageList imageListMain;
        private Panel panel_Tool;

        private void InitializeComponent()
        {
            panel_Tool = new Panel();
            panel_Tool.Dock = DockStyle.Top;
            panel_Tool.Height = 40;
            int x = 6;
            ButtonX[] buttons = new ButtonX[8];
            string[] texts = { "查询", "新增", "复制新增", "修改", "删除", "密码置空", "图形", "表格" };
            for (int i = 0; i < texts.Length; i++)
            {
                buttons[i] = new ButtonX();
                buttons[i].Name = "btn_" + texts[i];
                buttons[i].Text = texts[i];
                buttons[i].Size = new Size(texts[i].Length > 2 ? 78 : 56, 28);
                buttons[i].Location = new Point(x, 6);
                x += buttons[i].Width + 4;
                panel_Tool.Controls.Add(buttons[i]);
            }
            btn_查询 = buttons[0]; btn_新增 = buttons[1]; btn_复制新增 = buttons[2]; btn_修改 = buttons[3];
            btn_删除 = buttons[4]; btn_密码置空 = buttons[5]; btn_图形 = buttons[6]; btn_表格 = buttons[7];
            Label lb_姓名 = new Label { Text = "姓名", Location = new Point(x + 8, 12), AutoSize = true };
            txt_姓名 = new TextBox { Name = "txt_姓名", Location = new Point(x + 44, 8), Width = 90 };
            Label lb_输入码 = new Label { Text = "输入码", Location = new Point(x + 140, 12), AutoSize = true };
            txt_输入码 = new TextBox { Name = "txt_输入码", Location = new Point(x + 190, 8), Width = 90 };
            panel_Tool.Controls.AddRange(new Control[] { lb_姓名, txt_姓名, lb_输入码, txt_输入码 });

            imageListMain = new ImageList();
            imageListMain.ImageSize = new Size(48, 48);
            lstv_顾客 = new ListView();
            lstv_顾客.Name = "lstv_顾客";
            lstv_顾客.Dock = DockStyle.Fill;
            lstv_顾客.LargeImageList = imageListMain;
            lstv_顾客.MultiSelect = false;
            lstv_顾客.HideSelection = false;
            lstv_顾客.Groups.AddRange(new ListViewGroup[] {
                new ListViewGroup("默认操作员", "默认操作员"), new ListViewGroup("操作员", "操作员"), new ListViewGroup("停用", "停用") });
            lstv_顾客.MouseDoubleClick += new MouseEventHandler(lstv_顾客_MouseDoubleClick);

            dgv_Main = new DataGridView();
            dgv_Main.Name = "dgv_Main";
            dgv_Main.Dock = DockStyle.Fill;
            dgv_Main.AutoGenerateColumns = false;
            dgv_Main.AllowUserToAddRows = false;
            dgv_Main.ReadOnly = true;
            dgv_Main.MultiSelect = false;
            dgv_Main.RowHeadersVisible = false;
            dgv_Main.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            string[,] columns = { { "操作员Code", "操作员ID", "编号" }, { "ID", "操作员ID", "ID" }, { "姓名", "姓名", "姓名" },
                { "输入码", "输入码", "输入码" }, { "性别", "性别", "性别" }, { "联系方式", "联系方式", "联系方式" },
                { "是否停用", "是否停用", "停用" }, { "备注", "备注", "备注" } };
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = columns[i, 0];
                column.DataPropertyName = columns[i, 1];
                column.HeaderText = columns[i, 2];
                dgv_Main.Columns.Add(column);
            }
            dgv_Main.Columns["ID"].Visible = false;
            dgv_Main.CellDoubleClick += new DataGridViewCellEventHandler(dgv_Main_CellDoubleClick);

            tabControl1 = new DevComponents.DotNetBar.TabControl();
            tabControl1.Dock = DockStyle.Fill;
            tabItem_图形 = new TabItem { Name = "tabItem_图形", Text = "图形" };
            tabItem_表格 = new TabItem { Name = "tabItem_表格", Text = "表格" };
            tabItem_图形.Controls.Add(lstv_顾客);
            tabItem_表格.Controls.Add(dgv_Main);
            tabControl1.Tabs.Add(tabItem_图形);
            tabControl1.Tabs.Add(tabItem_表格);

            txt_合计 = new TextBox { Dock = DockStyle.Bottom, ReadOnly = true };
            // Used by the delete-by-target search view, which this window does not show.
            dgvShow = new DataGridView();
            txtPasssword = new TextBox();
            txtUsername = new TextBox();

            panel_Main.Controls.Add(tabControl1);
            panel_Main.Controls.Add(txt_合计);
            panel_Main.Controls.Add(panel_Tool);

            btn_查询.Click += new System.EventHandler(btn_查询_Click);
            btn_新增.Click += new System.EventHandler(btn_新增_Click);
            btn_复制新增.Click += new System.EventHandler(btn_复制新增_Click);
            btn_修改.Click += new System.EventHandler(btn_修改_Click);
            btn_删除.Click += new System.EventHandler(btn_删除_Click);
            btn_密码置空.Click += new System.EventHandler(btn_密码置空_Click);
            btn_图形.Click += new System.EventHandler(btn_图形_Click);
            btn_表格.Click += new System.EventHandler(btn_表格_Click);

            this.ClientSize = new Size(800, 520);
            this.Name = "FrmQ_Operator";
            this.Text = "操作员设置";
            this.lb_Caption.Text = "操作员设置";
            this.Load += new System.EventHandler(FrmQ_Operator_Load);
            this.Shown += new System.EventHandler(FrmQ_Operator_Shown);
        }
    }

    internal static class RegistryKeyClass
    {
        /// <summary>Registry group under which windows keep their view settings.</summary>
        public const string RegistryKeyForAppFrame = "RightManage";
    }
}

// The rest of Frm_工艺管理 (process templates and processing records) that no piece had: its designer part
// (written from the fields of Frm_____.17.cs and the handlers of .18-.20: tab 模板 lists the templates in one
// grid or in a grid with the two detail grids, tab 记录 lists processing records of a period; columns named as
// the pieces read them), the button
// state, the template's main-record delete, and the record grid's row colours.
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace Stock
{
    public partial class Frm_工艺管理
    {
        /// <summary>Template buttons need a template row in the grid that is shown.</summary>
        private void Control_按钮()
        {
            // The two-grid view is on when panel_down is visible, and radio_显示方式_CheckedChanged
            // sets that. So these buttons follow whichever template grid is on screen and are
            // disabled while it has no rows.
            DataGridView dgv = panel_down.Visible ? (DataGridView)dgv_双窗口 : dgv_main;
            btn_修改模板.Enabled = btn_删除模板.Enabled = btn_加工.Enabled = btn_复制新增.Enabled = btn_打印.Enabled = dgv.Rows.Count > 0;
        }

        /// <summary>Deletes the template's main record (its lines are deleted first by the caller).</summary>
        private bool Delete_工艺详细(string 工艺ID)
        {
            // The result of the database delete is returned unchanged as the success flag.
            return new Parameters.db_Gongyi().Delete(工艺ID);
        }

        /// <summary>Rows of one processing slip share a colour; the colour alternates from slip to slip.</summary>
        private void set_加工记录_背景色()
        {
            // last starts as null, so the first row's id, unless it is null itself, differs and
            // turns shade on. Example: ids 5, 5, 7, 7, 9 give blue, blue, white, white, blue.
            object last = null;
            bool shade = false;
            foreach (DataGridViewRow row in dgv_加工记录.Rows)
            {
                object id = row.Cells["转换票ID"].Value;
                // Equals(object, object) compares boxed ids by value, so two cells holding the
                // same number count as one slip.
                if (!Equals(id, last))
                    shade = !shade;
                last = id;
                row.DefaultCellStyle.BackColor = shade ? Color.FromArgb(235, 243, 255) : Color.White;
            }
        }

        private void radio_显示方式_CheckedChanged(object sender, System.EventArgs e)
        {
            // panel_down and dgv_双窗口 are shown together and dgv_main is hidden, so only one
            // template grid is visible. Then only that grid is refilled. The query button and the
            // 显示停用工艺 box also come here to re-run the fill.
            panel_down.Visible = dgv_双窗口.Visible = radio_双窗口显示.Checked;
            dgv_main.Visible = !radio_双窗口显示.Checked;
            if (radio_双窗口显示.Checked) refreshDgv_工艺模板_双窗口(); else refreshDgv_工艺模板();
        }

        /// <summary>
        /// The column names are the keys the handlers look cells up by. The 新增模板 and 复制新增 buttons
        /// share one click handler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tabControl1 = new DevComponents.DotNetBar.TabControl();
            tabControlPanel1 = new TabControlPanel();
            tabControlPanel2 = new TabControlPanel();
            tab_模板 = new TabItem { Text = "工艺模板", Name = "tab_模板" };
            tab_记录 = new TabItem { Text = "加工记录", Name = "tab_记录" };
            btn_新增模板 = LayoutC.At(new ButtonX(), "btn_新增模板", "新增模板", 5, 5, 80, 26);
            btn_复制新增 = LayoutC.At(new ButtonX(), "btn_复制新增", "复制新增", 90, 5, 80, 26);
            btn_修改模板 = LayoutC.At(new ButtonX(), "btn_修改模板", "修改模板", 175, 5, 80, 26);
            btn_删除模板 = LayoutC.At(new ButtonX(), "btn_删除模板", "删除模板", 260, 5, 80, 26);
            chk_批量删除 = LayoutC.At(new CheckBox(), "chk_批量删除", "批量删除", 345, 7, 85, 22);
            btn_加工 = LayoutC.At(new ButtonX(), "btn_加工", "加工", 435, 5, 70, 26);
            btn_打印 = LayoutC.At(new ButtonX(), "btn_打印", "打印", 510, 5, 70, 26);
            lb_品名 = LayoutC.At(new Label(), "lb_品名", "品名:", 590, 10, 40, 20);
            txt_品名 = LayoutC.At(new Frame.TextNumBox(), "txt_品名", "", 630, 6, 110, 23);
            btn_模板查询 = LayoutC.At(new ButtonX(), "btn_模板查询", "查询", 745, 5, 60, 26);
            chk_显示停用工艺 = LayoutC.At(new CheckBox(), "chk_显示停用工艺", "显示停用工艺", 810, 7, 110, 22);
            panel_显示方式 = new Panel { Name = "panel_显示方式", Dock = DockStyle.Bottom, Height = 32 };
            radio_单窗口显示 = LayoutC.At(new RadioButton(), "radio_单窗口显示", "单窗口显示", 5, 5, 100, 22);
            radio_双窗口显示 = LayoutC.At(new RadioButton(), "radio_双窗口显示", "双窗口显示", 110, 5, 100, 22);
            label1 = LayoutC.At(new Label(), "label1", "合计:", 220, 8, 40, 20);
            txt_合计 = LayoutC.At(new Frame.TextBoxLine(), "txt_合计", "", 260, 5, 200, 23);
            dgvToolButton_单窗口 = LayoutC.At(new Frame.MyControls.dgvToolButton(), "dgvToolButton_单窗口", "表格", 470, 3, 60, 26);
            dgvToolButton_双窗口 = LayoutC.At(new Frame.MyControls.dgvToolButton(), "dgvToolButton_双窗口", "表格", 535, 3, 60, 26);
            panel_left = new Panel { Name = "panel_left", Dock = DockStyle.Fill };
            panel_right = new Panel { Name = "panel_right", Dock = DockStyle.Right, Width = 10 };
            panel_up = new Panel { Name = "panel_up", Dock = DockStyle.Top, Height = 36 };
            panel_up_合计 = new Panel { Name = "panel_up_合计", Dock = DockStyle.Top, Height = 0 };
            panel_down = new Panel { Name = "panel_down", Dock = DockStyle.Bottom, Height = 200, Visible = false };
            splitContainer1 = new SplitContainer { Dock = DockStyle.Fill };
            dgv_main = new Frame.DataGridViewEx { Name = "dgv_main", Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true };
            dgv_双窗口 = new Frame.DataGridViewEx { Name = "dgv_双窗口", Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, Visible = false };
            dgv_加工前明细 = new Frame.DataGridViewEx { Name = "dgv_加工前明细", Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true };
            dgv_加工后明细 = new Frame.DataGridViewEx { Name = "dgv_加工后明细", Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true };
            工艺ID = LayoutC.Col("GongyiId", false, 50);
            名称 = LayoutC.Col("col_品名", true, 150);
            品名_原料 = LayoutC.Col("加工前_品名", true, 150);
            数量_原料 = LayoutC.Col("加工前_数量", true, 70);
            单位_原料 = LayoutC.Col("加工前_单位", true, 50);
            品名_产品 = LayoutC.Col("加工后_品名", true, 150);
            数量_产品 = LayoutC.Col("加工后_数量", true, 70);
            单位_产品 = LayoutC.Col("加工后_单位", true, 50);
            是否停用 = LayoutC.Col("MingXi", true, 60);
            dgv_main.Columns.AddRange(new DataGridViewColumn[] { 工艺ID, 名称, 品名_原料, 数量_原料, 单位_原料, 品名_产品, 数量_产品, 单位_产品, 是否停用 });
            名称.HeaderText = "名称"; 是否停用.HeaderText = "是否停用";
            品名_原料.HeaderText = 品名_产品.HeaderText = "品名";
            数量_原料.HeaderText = 数量_产品.HeaderText = "数量";
            单位_原料.HeaderText = 单位_产品.HeaderText = "单位";

            工艺ID_双窗口 = LayoutC.Col("col_GongyiId", false, 50, "GongyiId");
            名称_双窗口 = LayoutC.Col("名称_双窗口", true, 150, "品名");
            加工前数量 = LayoutC.Col("加工前数量", true, 80);
            加工后数量 = LayoutC.Col("加工后数量", true, 80);
            停用_双窗口 = LayoutC.Col("MingXi_双窗口", true, 60, "MingXi");
            说明_双窗口 = LayoutC.Col("说明_双窗口", true, 150, "备注");
            dgv_双窗口.Columns.AddRange(new DataGridViewColumn[] { 工艺ID_双窗口, 名称_双窗口, 加工前数量, 加工后数量, 停用_双窗口, 说明_双窗口 });
            品名_加工前 = LayoutC.Col("品名_加工前", true, 150, "品名");
            规格_加工前 = LayoutC.Col("规格_加工前", true, 80, "规格");
            数量_加工前 = LayoutC.Col("数量_加工前", true, 70, "数量");
            单位_加工前 = LayoutC.Col("单位_加工前", true, 50, "单位");
            dgv_加工前明细.Columns.AddRange(new DataGridViewColumn[] { 品名_加工前, 规格_加工前, 数量_加工前, 单位_加工前 });
            品名_加工后 = LayoutC.Col("品名_加工后", true, 150, "品名");
            规格_加工后 = LayoutC.Col("规格_加工后", true, 80, "规格");
            数量_加工后 = LayoutC.Col("数量_加工后", true, 70, "数量");
            单位_加工后 = LayoutC.Col("单位_加工后", true, 50, "单位");
            dgv_加工后明细.Columns.AddRange(new DataGridViewColumn[] { 品名_加工后, 规格_加工后, 数量_加工后, 单位_加工后 });
            dgvToolButton_单窗口.dgv_Using = dgv_main;
            dgvToolButton_双窗口.dgv_Using = dgv_双窗口;
            splitContainer1.Panel1.Controls.Add(dgv_加工前明细);
            splitContainer1.Panel2.Controls.Add(dgv_加工后明细);
            panel_down.Controls.Add(splitContainer1);
            panel_up.Controls.AddRange(new Control[] { btn_新增模板, btn_复制新增, btn_修改模板, btn_删除模板, chk_批量删除, btn_加工,
                btn_打印, lb_品名, txt_品名, btn_模板查询, chk_显示停用工艺 });
            panel_显示方式.Controls.AddRange(new Control[] { radio_单窗口显示, radio_双窗口显示, label1, txt_合计, dgvToolButton_单窗口, dgvToolButton_双窗口 });
            panel_left.Controls.Add(dgv_main);
            panel_left.Controls.Add(dgv_双窗口);
            panel_left.Controls.Add(panel_down);
            panel_left.Controls.Add(panel_up_合计);
            tabControlPanel1.Controls.Add(panel_left);
            tabControlPanel1.Controls.Add(panel_right);
            tabControlPanel1.Controls.Add(panel_up);
            tabControlPanel1.Controls.Add(panel_显示方式);
            tabControlPanel1.TabItem = tab_模板;
            // tab 记录: processing records of a period
            dtp_日期 = new Common.DateInterval { Location = new Point(5, 4), Size = new Size(320, 28) };
            label4 = LayoutC.At(new Label(), "label4", "品名或拼音码:", 330, 10, 95, 20);
            txt_品名或拼音码 = LayoutC.At(new TextBoxX(), "txt_品名或拼音码", "", 425, 6, 140, 23);
            btn_查找 = LayoutC.At(new ButtonX(), "btn_查找", "查找", 570, 5, 60, 26);
            dgvToolButton2 = LayoutC.At(new Frame.MyControls.dgvToolButton(), "dgvToolButton2", "表格", 635, 5, 60, 26);
            label2 = LayoutC.At(new Label(), "label2", "", 700, 10, 10, 20);
            label3 = LayoutC.At(new Label(), "label3", "合计:", 5, 8, 40, 20);
            txt_加工记录合计 = LayoutC.At(new Frame.TextBoxLine(), "txt_加工记录合计", "", 45, 5, 200, 23);
            dgv_加工记录 = new Frame.DataGridViewEx { Name = "dgv_加工记录", Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true };
            转换票ID = LayoutC.Col("转换票ID", false, 50);
            日期 = LayoutC.Col("日期", true, 90);
            品名_查询原料 = LayoutC.Col("品名_查询原料", true, 120);
            规格_查询原料 = LayoutC.Col("规格_查询原料", true, 70);
            单位_查询原料 = LayoutC.Col("单位_查询原料", true, 50);
            数量_查询原料 = LayoutC.Col("数量_查询原料", true, 60);
            进价_查询原料 = LayoutC.Col("单价", true, 60);
            批号_查询原料 = LayoutC.Col("批号_查询原料", true, 70);
            前仓库 = LayoutC.Col("前仓库", true, 70);
            供应商_查询原料 = LayoutC.Col("供应商_查询原料", true, 80);
            品名_查询产品 = LayoutC.Col("品名_查询产品", true, 120);
            规格_查询产品 = LayoutC.Col("规格_查询产品", true, 70);
            单位_查询产品 = LayoutC.Col("单位_查询产品", true, 50);
            数量_查询产品 = LayoutC.Col("数量_查询产品", true, 60);
            进价_查询产品 = LayoutC.Col("金额", true, 60);
            批号_查询产品 = LayoutC.Col("批号_查询产品", true, 70);
            后仓库 = LayoutC.Col("后仓库", true, 70);
            供应商_查询产品 = LayoutC.Col("供应商_查询产品", true, 80);
            说明 = LayoutC.Col("说明", true, 100);
            票号 = LayoutC.Col("票号", true, 100);
            操作员 = LayoutC.Col("操作员", true, 70);
            dgv_加工记录.Columns.AddRange(new DataGridViewColumn[] { 转换票ID, 日期, 品名_查询原料, 规格_查询原料, 单位_查询原料, 数量_查询原料,
                进价_查询原料, 批号_查询原料, 前仓库, 供应商_查询原料, 品名_查询产品, 规格_查询产品, 单位_查询产品, 数量_查询产品, 进价_查询产品,
                批号_查询产品, 后仓库, 供应商_查询产品, 说明, 票号, 操作员 });
            dgvToolButton2.dgv_Using = dgv_加工记录;
            Panel top2 = new Panel { Dock = DockStyle.Top, Height = 36 };
            top2.Controls.AddRange(new Control[] { dtp_日期, label4, txt_品名或拼音码, btn_查找, dgvToolButton2, label2 });
            Panel bottom2 = new Panel { Dock = DockStyle.Bottom, Height = 34 };
            bottom2.Controls.AddRange(new Control[] { label3, txt_加工记录合计 });
            tabControlPanel2.Controls.Add(dgv_加工记录);
            tabControlPanel2.Controls.Add(top2);
            tabControlPanel2.Controls.Add(bottom2);
            tabControlPanel2.TabItem = tab_记录;
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Tabs.Add(tab_模板);
            tabControl1.Tabs.Add(tab_记录);
            // handlers of .18-.20
            btn_新增模板.Click += btn_新增模板_Click;
            btn_复制新增.Click += btn_新增模板_Click;
            btn_修改模板.Click += btn_修改模板_Click;
            btn_删除模板.Click += bnt_删除模板_Click;
            btn_加工.Click += btn_加工_Click;
            btn_打印.Click += btn_打印_Click;
            btn_查找.Click += btn_查找_Click;
            btn_模板查询.Click += (s, e) => radio_显示方式_CheckedChanged(s, e);
            chk_显示停用工艺.CheckedChanged += radio_显示方式_CheckedChanged;
            radio_双窗口显示.CheckedChanged += radio_显示方式_CheckedChanged;
            dgv_双窗口.CurrentCellChanged += (s, e) => refreshDgv_加工明细();
            radio_单窗口显示.Checked = true;
            panel_Main.Controls.Add(tabControl1);
            ClientSize = new Size(1000, 600);
            Name = "Frm_工艺管理";
            Text = lb_Caption.Text = "工艺管理";
            Load += Frm_工艺管理_Load;
        }
    }
}

// Designer part and fields of Frm_LoadExcel_采购入库商品导入 (no piece had them): the controls its pieces use in two
// steps (file and sheet; matching and the grid), the handlers joined, and the goods matching its 开始匹配 calls.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Parameters;

namespace Stock
{
    public partial class Frm_LoadExcel_采购入库商品导入
    {
        /// <summary>The kind of ticket the lines are for (set by the caller).</summary>
        public string _PiaoType = "";
        /// <summary>The lines read from the matched rows (null until imported).</summary>
        public o_Zhang_In[] _oZhangIns;
        /// <summary>
        /// The rows of the chosen sheet that AddData walks; its column names are the Excel headers
        /// that the match way names.
        /// </summary>
        private DataTable _dt;
        /// <summary>
        /// A comma-separated list of column names; AddData uses only entries that, once trimmed,
        /// are non-empty and exist in _dt.
        /// </summary>
        private string _str_匹配方式s = "";
        /// <summary>
        /// AddData only adds to these, one counter per row by outcome, and never resets them.
        /// </summary>
        private int _int_匹配数, _int_多匹配数, _int_无匹配数;
        private Frame.Frm_进度条 _frm_进度条;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX btn_选择Excel文件位置, btn_导入数据, btn_上一步, btn_下一步, btn_查看模板, btn_修改, btn_开始匹配;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_ExcelWorkSheet;
        private Frame.TextBoxLine txt_Excel文件路径;
        private Frame.TextNumBox txt_匹配方式;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1, tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem_第一步, tabItem_第二步;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_Main;
        private Label lb_提示1, lb_提示2;

        /// <summary>
        /// 上一步 and 导入数据 start disabled; the second Load handler fills txt_匹配方式 from
        /// Frame.CommonX.LoadReg.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btn_选择Excel文件位置 = new DevComponents.DotNetBar.ButtonX();
            this.btn_导入数据 = new DevComponents.DotNetBar.ButtonX();
            this.btn_上一步 = new DevComponents.DotNetBar.ButtonX();
            this.btn_下一步 = new DevComponents.DotNetBar.ButtonX();
            this.btn_查看模板 = new DevComponents.DotNetBar.ButtonX();
            this.btn_修改 = new DevComponents.DotNetBar.ButtonX();
            this.btn_开始匹配 = new DevComponents.DotNetBar.ButtonX();
            this.cb_ExcelWorkSheet = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txt_Excel文件路径 = new Frame.TextBoxLine();
            this.txt_匹配方式 = new Frame.TextNumBox();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_第一步 = new DevComponents.DotNetBar.TabItem();
            this.tabItem_第二步 = new DevComponents.DotNetBar.TabItem();
            this.dgv_Main = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.lb_提示1 = new Label();
            this.lb_提示2 = new Label();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            LoadExcelLayout.Button(this.btn_选择Excel文件位置, "选择Excel文件位置", this.btn_选择Excel文件位置_Click);
            LoadExcelLayout.Button(this.btn_导入数据, "导入数据", this.btn_导入数据_Click);
            LoadExcelLayout.Button(this.btn_上一步, "上一步", this.btn_上一步_Click);
            LoadExcelLayout.Button(this.btn_下一步, "下一步", this.btn_下一步_Click);
            LoadExcelLayout.Button(this.btn_查看模板, "查看模板", this.btn_查看模板_Click);
            LoadExcelLayout.Button(this.btn_修改, "修改", this.btn_修改_Click);
            LoadExcelLayout.Button(this.btn_开始匹配, "开始匹配", this.btn_开始匹配_Click);
            this.txt_Excel文件路径.Width = 420;
            this.txt_Excel文件路径.ReadOnly = true;
            this.cb_ExcelWorkSheet.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_ExcelWorkSheet.Width = 160;
            this.txt_匹配方式.Width = 260;
            this.txt_匹配方式.ReadOnly = true;
            LoadExcelLayout.Columns(this.dgv_Main, LoadExcelLayout.Col("匹配结果"), LoadExcelLayout.Col("商品ID"), LoadExcelLayout.Col("商品信息"),
                LoadExcelLayout.Col("数量"), LoadExcelLayout.Col("单价"), LoadExcelLayout.Col("有效期"), LoadExcelLayout.Col("生产批号"));
            this.tabControlPanel1.Controls.Add(LoadExcelLayout.Bar(new Label { Text = "Excel文件:" }, this.txt_Excel文件路径, this.btn_选择Excel文件位置, new Label { Text = "工作表:" }, this.cb_ExcelWorkSheet));
            this.tabControlPanel2.Controls.Add(this.dgv_Main);
            this.tabControlPanel2.Controls.Add(LoadExcelLayout.Bar(new Label { Text = "匹配商品方式:" }, this.txt_匹配方式, this.btn_修改, this.btn_开始匹配, this.lb_提示1, this.lb_提示2));
            LoadExcelLayout.Tabs(this.tabControl1, this.tabItem_第一步, this.tabControlPanel1, "第一步", this.tabItem_第二步, this.tabControlPanel2, "第二步");
            FlowLayoutPanel bar = LoadExcelLayout.Bar(this.btn_上一步, this.btn_下一步, this.btn_导入数据, this.btn_查看模板);
            bar.Dock = DockStyle.Bottom;
            this.panel_Main.Controls.Add(this.tabControl1);
            this.panel_Main.Controls.Add(bar);
            this.btn_上一步.Enabled = this.btn_导入数据.Enabled = false;
            this.Load += new EventHandler(this.Frm_LoadExcel_商品资料_Load);
            this.Load += delegate { txt_匹配方式.Text = Frame.CommonX.LoadReg("Sales", "采购入库", "采购入库", ""); };
            this.ClientSize = new Size(1000, 640);
            this.Name = "Frm_LoadExcel_采购入库商品导入";
            this.Text = "从Excel导入采购入库商品";
            this.lb_Caption.Text = this.Text;
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void ShowErr(string text)
        {
            MessageBox.Show(text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>The first of the Excel columns present in the row, as text ("" if none).</summary>
        private static string Cell(DataRow r, params string[] cols)
        {
            // Columns are tried in order, and the first one present and non-null wins even when
            // its trimmed text is empty.
            foreach (string c in cols)
                if (r.Table.Columns.Contains(c) && r[c] != DBNull.Value) return r[c].ToString().Trim();
            return "";
        }

        /// <summary>One grid line per Excel row: the goods whose columns named in the match way equal the row's cells.</summary>
        private void AddData()
        {
            foreach (DataRow r in _dt.Rows)
            {
                string cond = "";
                foreach (string f in _str_匹配方式s.Split(','))
                {
                    string col = f.Trim();
                    if (col == "" || !_dt.Columns.Contains(col)) continue;
                    // Single quotes are doubled, e.g. match way "条码,品名" and a row with 条码 123 and
                    // 品名 A'B give " where 条码='123' and 品名='A''B'".
                    cond += (cond == "" ? " where " : " and ") + col + "='" + r[col].ToString().Trim().Replace("'", "''") + "'";
                }
                // With no usable column there is no query, and the row counts as 无匹配.
                os_Goods os = cond == "" ? null : biz_Goods.Query_osByCond(cond);
                int n = os == null || os.objs == null ? 0 : os.objs.Length;
                dgv_Main.Rows.Add();
                DataGridViewRow row = dgv_Main.Rows[dgv_Main.Rows.Count - 1];
                // Exactly one goods counts as a success, none as 无匹配, and two or more as 多匹配 with
                // no ID filled in.
                row.Cells["匹配结果"].Value = n == 1 ? "匹配成功" : n == 0 ? "无匹配" : "多匹配";
                if (n == 1) { row.Cells["商品ID"].Value = os.objs[0].商品ID; _int_匹配数++; }
                else if (n == 0) _int_无匹配数++;
                else _int_多匹配数++;
                // A success shows the matched goods' 品名; otherwise the name from the Excel row is
                // shown.
                row.Cells["商品信息"].Value = n == 1 ? os.objs[0].品名 : Cell(r, "商品名称", "品名");
                row.Cells["数量"].Value = Cell(r, "采购数量", "数量");
                string price = Cell(r, "采购价格", "单价");
                // An empty price is left as null rather than "".
                row.Cells["单价"].Value = price == "" ? null : price;
                string date = Cell(r, "有效期");
                if (date != "") row.Cells["有效期"].Value = date;
                row.Cells["生产批号"].Value = Cell(r, "生产批号", "批号");
            }
        }
    }
}

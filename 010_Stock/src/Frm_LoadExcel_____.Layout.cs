// Designer part of Frm_LoadExcel_销售订单商品导入 (no piece had one): builds the controls the form declares in two
// steps (file and sheet; matching and the grid) and joins the handlers its pieces define.
using System.Drawing;
using System.Windows.Forms;

namespace Stock
{
    public partial class Frm_LoadExcel_销售订单商品导入
    {
        /// <summary>
        /// Step one holds the file and sheet pickers, step two the match bar above the grid; back
        /// and import start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btn_选择Excel文件位置 = new DevComponents.DotNetBar.ButtonX();
            this.btn_导入数据 = new DevComponents.DotNetBar.ButtonX();
            this.cb_ExcelWorkSheet = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label3 = new Label();
            this.txt_Excel文件路径 = new Frame.TextBoxLine();
            this.label4 = new Label();
            this.btn_上一步 = new DevComponents.DotNetBar.ButtonX();
            this.btn_下一步 = new DevComponents.DotNetBar.ButtonX();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_第一步 = new DevComponents.DotNetBar.TabItem();
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_第二步 = new DevComponents.DotNetBar.TabItem();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.dgv_Main = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btn_查看模板 = new DevComponents.DotNetBar.ButtonX();
            this.panel_匹配商品 = new Panel();
            this.txt_匹配方式 = new Frame.TextNumBox();
            this.lb_匹配商品方式 = new Label();
            this.btn_开始匹配 = new DevComponents.DotNetBar.ButtonX();
            this.btn_修改 = new DevComponents.DotNetBar.ButtonX();
            this.lb_提示1 = new Label();
            this.btn_导入说明 = new DevComponents.DotNetBar.ButtonX();
            this.lb_提示2 = new Label();
            this.商品ID = LoadExcelLayout.Col("商品ID");
            this.匹配 = LoadExcelLayout.Col("匹配");
            this.分类 = LoadExcelLayout.Col("分类");
            this.品名 = LoadExcelLayout.Col("品名");
            this.规格 = LoadExcelLayout.Col("规格");
            this.单位 = LoadExcelLayout.Col("单位");
            this.条码 = LoadExcelLayout.Col("条码");
            this.品牌 = LoadExcelLayout.Col("品牌");
            this.商家编码 = LoadExcelLayout.Col("商家编码");
            this.数量 = LoadExcelLayout.Col("数量");
            this.单价 = LoadExcelLayout.Col("单价");
            this.金额 = LoadExcelLayout.Col("金额");
            this.批号 = LoadExcelLayout.Col("批号");
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            LoadExcelLayout.Button(this.btn_选择Excel文件位置, "选择Excel文件位置", this.btn_选择Excel文件位置_Click);
            LoadExcelLayout.Button(this.btn_导入数据, "导入数据", this.btn_导入数据_Click);
            LoadExcelLayout.Button(this.btn_上一步, "上一步", this.btn_上一步_Click);
            LoadExcelLayout.Button(this.btn_下一步, "下一步", this.btn_下一步_Click);
            LoadExcelLayout.Button(this.btn_查看模板, "查看模板", this.btn_查看模板_Click);
            LoadExcelLayout.Button(this.btn_开始匹配, "开始匹配", this.btn_开始匹配_Click);
            LoadExcelLayout.Button(this.btn_修改, "修改", this.btn_修改_Click);
            LoadExcelLayout.Button(this.btn_导入说明, "导入说明", this.btn_导入说明_Click);
            this.label3.Text = "Excel文件:";
            this.label4.Text = "工作表:";
            this.lb_匹配商品方式.Text = "匹配商品方式:";
            this.txt_匹配方式.Width = 260;
            this.txt_匹配方式.ReadOnly = true;
            this.txt_Excel文件路径.Width = 420;
            this.txt_Excel文件路径.ReadOnly = true;
            this.cb_ExcelWorkSheet.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_ExcelWorkSheet.Width = 160;
            this.labelX6.Text = "第一步: 选择Excel文件和工作表; 第二步: 匹配商品后导入.";
            this.labelX6.AutoSize = true;
            LoadExcelLayout.Columns(this.dgv_Main, this.商品ID, this.匹配, this.分类, this.品名, this.规格, this.单位, this.条码, this.品牌, this.商家编码, this.数量, this.单价, this.金额, this.批号);
            this.tabControlPanel2.Controls.Add(LoadExcelLayout.Bar(this.label3, this.txt_Excel文件路径, this.btn_选择Excel文件位置, this.label4, this.cb_ExcelWorkSheet));
            this.tabControlPanel2.Controls.Add(this.labelX6);
            this.labelX6.Dock = DockStyle.Top;
            this.panel_匹配商品.Controls.Add(LoadExcelLayout.Bar(this.lb_匹配商品方式, this.txt_匹配方式, this.btn_修改, this.btn_开始匹配, this.lb_提示1, this.lb_提示2));
            this.panel_匹配商品.Dock = DockStyle.Top;
            this.panel_匹配商品.Height = 36;
            this.tabControlPanel3.Controls.Add(this.dgv_Main);
            this.tabControlPanel3.Controls.Add(this.panel_匹配商品);
            LoadExcelLayout.Tabs(this.tabControl1, this.tabItem_第一步, this.tabControlPanel2, "第一步", this.tabItem_第二步, this.tabControlPanel3, "第二步");
            this.panelEx1.Controls.Add(LoadExcelLayout.Bar(this.btn_上一步, this.btn_下一步, this.btn_导入数据, this.btn_查看模板, this.btn_导入说明));
            this.panelEx1.Dock = DockStyle.Bottom;
            this.panelEx1.Height = 36;
            this.panel_Main.Controls.Add(this.tabControl1);
            this.panel_Main.Controls.Add(this.panelEx1);
            this.btn_上一步.Enabled = this.btn_导入数据.Enabled = false;
            this.Load += new System.EventHandler(this.Frm_LoadExcel_商品资料_Load);
            this.ClientSize = new Size(1000, 640);
            this.Name = "Frm_LoadExcel_销售订单商品导入";
            this.Text = "从Excel导入销售订单商品";
            this.lb_Caption.Text = this.Text;
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

// Designer part of Frm_LoadExcel_新商品入库 (no piece had one): builds the controls the form declares in two steps
// (file and sheet; the rows read, their goods types) and joins the handlers its pieces define.
using System.Drawing;
using System.Windows.Forms;

namespace Stock
{
    public partial class Frm_LoadExcel_新商品入库
    {
        /// <summary>
        /// Same two-step layout as the sales-order import, but step two carries category tools that
        /// start hidden, alongside the disabled back and import buttons.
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
            this.lb_提示 = new Label();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btn_选择分类 = new DevComponents.DotNetBar.ButtonX();
            this.btn_全不选 = new DevComponents.DotNetBar.ButtonX();
            this.btn_全选 = new DevComponents.DotNetBar.ButtonX();
            this.chk_启用商品分类管理 = new CheckBox();
            this.分类ID = LoadExcelLayout.Col("分类ID");
            this.分类 = LoadExcelLayout.Col("分类");
            this.分类编号 = LoadExcelLayout.Col("分类编号");
            this.品名 = LoadExcelLayout.Col("品名");
            this.规格 = LoadExcelLayout.Col("规格");
            this.单位 = LoadExcelLayout.Col("单位");
            this.数量 = LoadExcelLayout.Col("数量");
            this.进价 = LoadExcelLayout.Col("进价");
            this.零售价 = LoadExcelLayout.Col("零售价");
            this.批号 = LoadExcelLayout.Col("批号");
            this.条码 = LoadExcelLayout.Col("条码");
            this.商家编码 = LoadExcelLayout.Col("商家编码");
            this.品牌 = LoadExcelLayout.Col("品牌");
            this.有效期 = LoadExcelLayout.Col("有效期");
            this.预警下限 = LoadExcelLayout.Col("预警下限");
            this.默认进价 = LoadExcelLayout.Col("默认进价");
            this.参考售价1 = LoadExcelLayout.Col("参考售价1");
            this.参考售价2 = LoadExcelLayout.Col("参考售价2");
            this.参考售价3 = LoadExcelLayout.Col("参考售价3");
            this.最低限价 = LoadExcelLayout.Col("最低限价");
            this.商品备注 = LoadExcelLayout.Col("商品备注");
            this.备注 = LoadExcelLayout.Col("备注");
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            LoadExcelLayout.Button(this.btn_选择Excel文件位置, "选择Excel文件位置", this.btn_选择Excel文件位置_Click);
            LoadExcelLayout.Button(this.btn_导入数据, "导入数据", this.btn_导入数据_Click);
            LoadExcelLayout.Button(this.btn_上一步, "上一步", this.btn_上一步_Click);
            LoadExcelLayout.Button(this.btn_下一步, "下一步", this.btn_下一步_Click);
            LoadExcelLayout.Button(this.btn_查看模板, "查看模板", this.btn_查看模板_Click);
            LoadExcelLayout.Button(this.btn_选择分类, "选择分类", this.btn_选择分类_Click);
            LoadExcelLayout.Button(this.btn_全选, "全选", this.btn_全选_Click);
            LoadExcelLayout.Button(this.btn_全不选, "全不选", this.btn_全不选_Click);
            this.label3.Text = "Excel文件:";
            this.label4.Text = "工作表:";
            this.lb_提示.Text = "选中的行设为所选分类:";
            this.chk_启用商品分类管理.Text = "启用商品分类管理";
            this.chk_启用商品分类管理.AutoSize = true;
            this.txt_Excel文件路径.Width = 420;
            this.txt_Excel文件路径.ReadOnly = true;
            this.cb_ExcelWorkSheet.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_ExcelWorkSheet.Width = 160;
            this.labelX6.Text = "第一步: 选择Excel文件和工作表; 第二步: 核对新商品后导入.";
            this.labelX6.AutoSize = true;
            this.labelX6.Dock = DockStyle.Top;
            LoadExcelLayout.Columns(this.dgv_Main, this.分类ID, this.分类, this.分类编号, this.品名, this.规格, this.单位, this.数量, this.进价, this.零售价, this.批号,
                this.条码, this.商家编码, this.品牌, this.有效期, this.预警下限, this.默认进价, this.参考售价1, this.参考售价2, this.参考售价3, this.最低限价, this.商品备注, this.备注);
            this.tabControlPanel2.Controls.Add(LoadExcelLayout.Bar(this.label3, this.txt_Excel文件路径, this.btn_选择Excel文件位置, this.label4, this.cb_ExcelWorkSheet));
            this.tabControlPanel2.Controls.Add(this.labelX6);
            this.tabControlPanel3.Controls.Add(this.dgv_Main);
            this.tabControlPanel3.Controls.Add(LoadExcelLayout.Bar(this.chk_启用商品分类管理, this.lb_提示, this.btn_选择分类, this.btn_全选, this.btn_全不选, this.labelX1));
            LoadExcelLayout.Tabs(this.tabControl1, this.tabItem_第一步, this.tabControlPanel2, "第一步", this.tabItem_第二步, this.tabControlPanel3, "第二步");
            this.panelEx1.Controls.Add(LoadExcelLayout.Bar(this.btn_上一步, this.btn_下一步, this.btn_导入数据, this.btn_查看模板));
            this.panelEx1.Dock = DockStyle.Bottom;
            this.panelEx1.Height = 36;
            this.panel_Main.Controls.Add(this.tabControl1);
            this.panel_Main.Controls.Add(this.panelEx1);
            this.btn_上一步.Enabled = this.btn_导入数据.Enabled = false;
            this.lb_提示.Visible = this.chk_启用商品分类管理.Visible = this.btn_选择分类.Visible = this.btn_全选.Visible = this.btn_全不选.Visible = false;
            this.Load += new System.EventHandler(this.Frm_LoadExcel_商品资料_Load);
            this.ClientSize = new Size(1000, 640);
            this.Name = "Frm_LoadExcel_新商品入库";
            this.Text = "从Excel导入新商品入库";
            this.lb_Caption.Text = this.Text;
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>The goods type with this number: its 分类ID, or -1 when there is none.</summary>
        private int sp_Get分类ID(string str_分类编号)
        {
            // Loads every goods type on each call and returns the first whose 分类编号 equals the text
            // exactly (ordinal, case-sensitive); a null list and no match both give -1.
            Parameters.os_GoodsType os = Parameters.biz_GoodsType.QueryAll();
            if (os == null || os.objs == null) return -1;
            foreach (Parameters.o_GoodsType o in os.objs)
                if (o.分类编号 == str_分类编号) return o.分类ID;
            return -1;
        }
    }
}

// Layout of Frm_LoadExcel_顾客资料: its designer code (InitializeComponent) is missing from the sources; this
// one builds the controls the form declares, puts them in the base frame's panel_Main and joins
// the handlers the form's pieces define to their controls' events.
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Frame;
using Common;

namespace ItemsSetting
{
    public partial class Frm_LoadExcel_顾客资料
    {
        /// <summary>
        /// Builds every declared control, but the 27 grid column objects created here are only
        /// named and added to dgv_Main by InitGirdTitle. Docking in panel_Main works in reverse
        /// order of adding. bar (Top) is placed first, then txt_合计 and txt_Excel文件路径 stack up from
        /// the bottom, and tabControl1 fills what is left. tabControl1 can fill the rest only
        /// because it is added first with Fill, so it must stay first. The toolbar is the local
        /// FlowLayoutPanel bar, which wraps its twelve controls onto more rows when the form is
        /// narrow.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btn_选择Excel文件位置 = new DevComponents.DotNetBar.ButtonX();
            this.btn_导入数据 = new DevComponents.DotNetBar.ButtonX();
            this.cb_ExcelWorkSheet = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_Excel文件路径 = new Frame.TextBoxLine();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_上一步 = new DevComponents.DotNetBar.ButtonX();
            this.btn_下一步 = new DevComponents.DotNetBar.ButtonX();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_第一步 = new DevComponents.DotNetBar.TabItem();
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem_第二步 = new DevComponents.DotNetBar.TabItem();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.txt_合计 = new Frame.TextBoxLine();
            this.lb_合计 = new System.Windows.Forms.Label();
            this.dgv_Main = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.chk_自动添加顾客类型 = new System.Windows.Forms.CheckBox();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.btn_查看模板 = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.顾客名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.顾客类型 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.选定价格 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.积分 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.期初应收额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.期初预收额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.所属区域 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.是否允许欠款 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.是否正式会员 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.默认业务员 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.已停用 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.拼音码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.条码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.生日 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.开户日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.证件号码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.联系电话 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.顾客地址 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.联系人 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.传真 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.联系电话2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.顾客备注 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.分类ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.顾客分类 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.分类编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.FlowLayoutPanel bar = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            this.btn_选择Excel文件位置.Name = "btn_选择Excel文件位置";
            this.btn_选择Excel文件位置.Text = "选择Excel文件位置";
            this.btn_选择Excel文件位置.AutoSize = true;
            this.btn_导入数据.Name = "btn_导入数据";
            this.btn_导入数据.Text = "导入数据";
            this.btn_导入数据.AutoSize = true;
            this.cb_ExcelWorkSheet.Name = "cb_ExcelWorkSheet";
            this.cb_ExcelWorkSheet.Width = 120; this.cb_ExcelWorkSheet.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.label3.Name = "label3";
            this.label3.Text = "";
            this.label3.AutoSize = true; this.label3.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.txt_Excel文件路径.Name = "txt_Excel文件路径";
            this.label4.Name = "label4";
            this.label4.Text = "";
            this.label4.AutoSize = true; this.label4.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.btn_上一步.Name = "btn_上一步";
            this.btn_上一步.Text = "上一步";
            this.btn_上一步.AutoSize = true;
            this.btn_下一步.Name = "btn_下一步";
            this.btn_下一步.Text = "下一步";
            this.btn_下一步.AutoSize = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabItem_第一步.Name = "tabItem_第一步";
            this.tabItem_第一步.Text = "第一步";
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabItem_第二步.Name = "tabItem_第二步";
            this.tabItem_第二步.Text = "第二步";
            this.labelX4.Name = "labelX4";
            this.labelX4.Text = "";
            this.labelX4.AutoSize = true; this.labelX4.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.txt_合计.Name = "txt_合计";
            this.lb_合计.Name = "lb_合计";
            this.lb_合计.Text = "合计";
            this.lb_合计.AutoSize = true; this.lb_合计.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.dgv_Main.Name = "dgv_Main";
            this.chk_自动添加顾客类型.Name = "chk_自动添加顾客类型";
            this.chk_自动添加顾客类型.Text = "自动添加顾客类型";
            this.chk_自动添加顾客类型.AutoSize = true; this.chk_自动添加顾客类型.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.panelEx1.Name = "panelEx1";
            this.btn_查看模板.Name = "btn_查看模板";
            this.btn_查看模板.Text = "查看模板";
            this.btn_查看模板.AutoSize = true;
            this.labelX1.Name = "labelX1";
            this.labelX1.Text = "";
            this.labelX1.AutoSize = true; this.labelX1.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.dgv_Main.Dock = System.Windows.Forms.DockStyle.Fill; this.dgv_Main.AllowUserToAddRows = false; this.dgv_Main.ReadOnly = true;
            this.dgv_Main.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect; this.dgv_Main.RowHeadersWidth = 25;
            this.txt_Excel文件路径.Dock = System.Windows.Forms.DockStyle.Bottom; this.txt_Excel文件路径.ReadOnly = true;
            this.txt_合计.Dock = System.Windows.Forms.DockStyle.Bottom; this.txt_合计.ReadOnly = true;
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Tabs.Add(this.tabItem_第一步);
            this.tabItem_第一步.AttachedControl = this.tabControlPanel2;
            this.tabControl1.Tabs.Add(this.tabItem_第二步);
            this.tabItem_第二步.AttachedControl = this.tabControlPanel3;
            this.tabControlPanel2.Controls.Add(this.dgv_Main);
            bar.Dock = System.Windows.Forms.DockStyle.Top; bar.AutoSize = true; bar.WrapContents = true;
            bar.Controls.AddRange(new System.Windows.Forms.Control[] { this.btn_选择Excel文件位置, this.btn_导入数据, this.cb_ExcelWorkSheet, this.label3, this.label4, this.btn_上一步, this.btn_下一步, this.labelX4, this.lb_合计, this.chk_自动添加顾客类型, this.btn_查看模板, this.labelX1 });
            this.panel_Main.Controls.Add(this.tabControl1);
            this.panel_Main.Controls.Add(this.txt_Excel文件路径);
            this.panel_Main.Controls.Add(this.txt_合计);
            this.panel_Main.Controls.Add(bar);
            this.Load += new System.EventHandler(this.Frm_LoadExcel_顾客资料_Load);
            this.btn_选择Excel文件位置.Click += new System.EventHandler(this.btn_选择Excel文件位置_Click);
            this.btn_下一步.Click += new System.EventHandler(this.btn_下一步_Click);
            this.btn_上一步.Click += new System.EventHandler(this.btn_上一步_Click);
            this.btn_查看模板.Click += new System.EventHandler(this.btn_查看模板_Click);
            this.btn_导入数据.Click += new System.EventHandler(this.btn_导入数据_Click);
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Name = "Frm_LoadExcel_顾客资料";
            this.Text = "从Excel导入顾客资料";
            this.lb_Caption.Text = "从Excel导入顾客资料";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>The import grid's columns (named as tb_Customer's), which the sheet's columns of the same names fill.</summary>
        private void InitGirdTitle()
        {
            // Each column uses one string as its Name, HeaderText and DataPropertyName. The
            // DataPropertyName is what binds it: a DataTable column of exactly that name, such as
            // 顾客名称, fills it when the table is the grid's DataSource. The Name is what CellText
            // uses to look up the cell during the import.
            this.顾客名称.Name = "顾客名称"; this.顾客名称.HeaderText = "顾客名称"; this.顾客名称.DataPropertyName = "顾客名称";
            this.顾客类型.Name = "顾客类型"; this.顾客类型.HeaderText = "顾客类型"; this.顾客类型.DataPropertyName = "顾客类型";
            this.选定价格.Name = "选定价格"; this.选定价格.HeaderText = "选定价格"; this.选定价格.DataPropertyName = "选定价格";
            this.积分.Name = "积分"; this.积分.HeaderText = "积分"; this.积分.DataPropertyName = "积分";
            this.期初应收额.Name = "期初应收额"; this.期初应收额.HeaderText = "期初应收额"; this.期初应收额.DataPropertyName = "期初应收额";
            this.期初预收额.Name = "期初预收额"; this.期初预收额.HeaderText = "期初预收额"; this.期初预收额.DataPropertyName = "期初预收额";
            this.所属区域.Name = "所属区域"; this.所属区域.HeaderText = "所属区域"; this.所属区域.DataPropertyName = "所属区域";
            this.是否允许欠款.Name = "是否允许欠款"; this.是否允许欠款.HeaderText = "是否允许欠款"; this.是否允许欠款.DataPropertyName = "是否允许欠款";
            this.是否正式会员.Name = "是否正式会员"; this.是否正式会员.HeaderText = "是否正式会员"; this.是否正式会员.DataPropertyName = "是否正式会员";
            this.默认业务员.Name = "默认业务员"; this.默认业务员.HeaderText = "默认业务员"; this.默认业务员.DataPropertyName = "默认业务员";
            this.已停用.Name = "已停用"; this.已停用.HeaderText = "已停用"; this.已停用.DataPropertyName = "已停用";
            this.拼音码.Name = "拼音码"; this.拼音码.HeaderText = "拼音码"; this.拼音码.DataPropertyName = "拼音码";
            this.条码.Name = "条码"; this.条码.HeaderText = "条码"; this.条码.DataPropertyName = "条码";
            this.生日.Name = "生日"; this.生日.HeaderText = "生日"; this.生日.DataPropertyName = "生日";
            this.开户日期.Name = "开户日期"; this.开户日期.HeaderText = "开户日期"; this.开户日期.DataPropertyName = "开户日期";
            this.证件号码.Name = "证件号码"; this.证件号码.HeaderText = "证件号码"; this.证件号码.DataPropertyName = "证件号码";
            this.联系电话.Name = "联系电话"; this.联系电话.HeaderText = "联系电话"; this.联系电话.DataPropertyName = "联系电话";
            this.顾客地址.Name = "顾客地址"; this.顾客地址.HeaderText = "顾客地址"; this.顾客地址.DataPropertyName = "顾客地址";
            this.联系人.Name = "联系人"; this.联系人.HeaderText = "联系人"; this.联系人.DataPropertyName = "联系人";
            this.传真.Name = "传真"; this.传真.HeaderText = "传真"; this.传真.DataPropertyName = "传真";
            this.Email.Name = "Email"; this.Email.HeaderText = "Email"; this.Email.DataPropertyName = "Email";
            this.联系电话2.Name = "联系电话2"; this.联系电话2.HeaderText = "联系电话2"; this.联系电话2.DataPropertyName = "联系电话2";
            this.QQ.Name = "QQ"; this.QQ.HeaderText = "QQ"; this.QQ.DataPropertyName = "QQ";
            this.顾客备注.Name = "顾客备注"; this.顾客备注.HeaderText = "顾客备注"; this.顾客备注.DataPropertyName = "顾客备注";
            this.分类ID.Name = "分类ID"; this.分类ID.HeaderText = "分类ID"; this.分类ID.DataPropertyName = "分类ID";
            this.顾客分类.Name = "顾客分类"; this.顾客分类.HeaderText = "顾客分类"; this.顾客分类.DataPropertyName = "顾客分类";
            this.分类编号.Name = "分类编号"; this.分类编号.HeaderText = "分类编号"; this.分类编号.DataPropertyName = "分类编号";
            // AddRange sets the display order to the order listed here. The column objects are
            // fields created once in InitializeComponent. A second call of this method would try
            // to add columns that already belong to dgv_Main, which DataGridView rejects with an
            // InvalidOperationException.
            this.dgv_Main.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.顾客名称, this.顾客类型, this.选定价格, this.积分, this.期初应收额, this.期初预收额, this.所属区域, this.是否允许欠款, this.是否正式会员, this.默认业务员, this.已停用, this.拼音码, this.条码, this.生日, this.开户日期, this.证件号码, this.联系电话, this.顾客地址, this.联系人, this.传真, this.Email, this.联系电话2, this.QQ, this.顾客备注, this.分类ID, this.顾客分类, this.分类编号 });
        }
    }
}

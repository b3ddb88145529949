// Layout of FrmQ_查询异常应收: its designer code (InitializeComponent) is missing from the sources; this one builds the
// controls the form declares, places them plainly in the base form's panel_Main and joins the handlers its
// pieces define to their controls' events.
using Frame;
using System.Data;
using System.Windows.Forms;

namespace Finance
{
    public partial class FrmQ_查询异常应收
    {
        /// <summary>
        /// This mirrors the 应付 layout, but here both difference grids also get SelectionChanged
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pl_进度条 = new DevComponents.DotNetBar.PanelEx();
            this.lb_检索位置 = new DevComponents.DotNetBar.LabelX();
            this.btn_控制进度条 = new Button();
            this.label1 = new Label();
            this.txt_顾客ID = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.progressBar = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem();
            this.dgv_往来 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dgv_应收差异 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem();
            this.dgv_往来2 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dgv_应收差异2 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.pl_进度条2 = new DevComponents.DotNetBar.PanelEx();
            this.lb_检索位置2 = new DevComponents.DotNetBar.LabelX();
            this.btn_控制进度条2 = new Button();
            this.label2 = new Label();
            this.txt_顾客ID2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.progressBar2 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.btn_票检查 = new Button();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            this.pl_进度条.Name = "pl_进度条";
            this.lb_检索位置.Name = "lb_检索位置"; this.lb_检索位置.Text = ""; this.lb_检索位置.AutoSize = true; this.lb_检索位置.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.btn_控制进度条.Name = "btn_控制进度条"; this.btn_控制进度条.Text = "开始"; this.btn_控制进度条.AutoSize = true;
            this.label1.Name = "label1"; this.label1.Text = "起始顾客ID"; this.label1.AutoSize = true; this.label1.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.txt_顾客ID.Name = "txt_顾客ID"; this.txt_顾客ID.Width = 140;
            this.progressBar.Name = "progressBar";
            this.tabControl1.Name = "tabControl1";
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabItem1.Name = "tabItem1"; this.tabItem1.Text = "应收与收款记录";
            this.dgv_往来.Name = "dgv_往来";
            this.dgv_应收差异.Name = "dgv_应收差异";
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabItem2.Name = "tabItem2"; this.tabItem2.Text = "应收与票";
            this.dgv_往来2.Name = "dgv_往来2";
            this.dgv_应收差异2.Name = "dgv_应收差异2";
            this.pl_进度条2.Name = "pl_进度条2";
            this.lb_检索位置2.Name = "lb_检索位置2"; this.lb_检索位置2.Text = ""; this.lb_检索位置2.AutoSize = true; this.lb_检索位置2.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.btn_控制进度条2.Name = "btn_控制进度条2"; this.btn_控制进度条2.Text = "开始进度"; this.btn_控制进度条2.AutoSize = true;
            this.label2.Name = "label2"; this.label2.Text = "起始顾客ID"; this.label2.AutoSize = true; this.label2.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.txt_顾客ID2.Name = "txt_顾客ID2"; this.txt_顾客ID2.Width = 140;
            this.progressBar2.Name = "progressBar2";
            this.btn_票检查.Name = "btn_票检查"; this.btn_票检查.Text = "检查票"; this.btn_票检查.AutoSize = true;
            this.tabControl1.Tabs.Add(this.tabItem1); this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabControl1.Tabs.Add(this.tabItem2); this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Main.Controls.Add(this.tabControl1);
            this.dgv_往来.Dock = System.Windows.Forms.DockStyle.Fill;
            System.Windows.Forms.FlowLayoutPanel bar1 = new System.Windows.Forms.FlowLayoutPanel();
            bar1.Dock = System.Windows.Forms.DockStyle.Left; bar1.AutoSize = true; bar1.WrapContents = true;
            bar1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            bar1.Controls.AddRange(new System.Windows.Forms.Control[] { this.dgv_应收差异 });
            this.pl_进度条.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControlPanel1.Controls.Add(this.dgv_往来);
            this.tabControlPanel1.Controls.Add(bar1);
            this.tabControlPanel1.Controls.Add(this.pl_进度条);
            System.Windows.Forms.FlowLayoutPanel bar2 = new System.Windows.Forms.FlowLayoutPanel();
            bar2.Dock = System.Windows.Forms.DockStyle.Top; bar2.AutoSize = true; bar2.WrapContents = true;
            bar2.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.txt_顾客ID, this.btn_控制进度条, this.progressBar, this.lb_检索位置 });
            this.pl_进度条.Controls.Add(bar2);
            this.dgv_往来2.Dock = System.Windows.Forms.DockStyle.Fill;
            System.Windows.Forms.FlowLayoutPanel bar3 = new System.Windows.Forms.FlowLayoutPanel();
            bar3.Dock = System.Windows.Forms.DockStyle.Left; bar3.AutoSize = true; bar3.WrapContents = true;
            bar3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            bar3.Controls.AddRange(new System.Windows.Forms.Control[] { this.dgv_应收差异2 });
            this.pl_进度条2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControlPanel2.Controls.Add(this.dgv_往来2);
            this.tabControlPanel2.Controls.Add(bar3);
            this.tabControlPanel2.Controls.Add(this.pl_进度条2);
            System.Windows.Forms.FlowLayoutPanel bar4 = new System.Windows.Forms.FlowLayoutPanel();
            bar4.Dock = System.Windows.Forms.DockStyle.Top; bar4.AutoSize = true; bar4.WrapContents = true;
            bar4.Controls.AddRange(new System.Windows.Forms.Control[] { this.label2, this.txt_顾客ID2, this.btn_控制进度条2, this.progressBar2, this.lb_检索位置2, this.btn_票检查 });
            this.pl_进度条2.Controls.Add(bar4);
            this.pl_进度条.Height = this.pl_进度条2.Height = 36;
            this.dgv_应收差异.Size = this.dgv_应收差异2.Size = new System.Drawing.Size(420, 400);
            this.dgv_往来.ReadOnly = this.dgv_往来2.ReadOnly = this.dgv_应收差异.ReadOnly = this.dgv_应收差异2.ReadOnly = true;
            this.dgv_往来.AllowUserToAddRows = this.dgv_往来2.AllowUserToAddRows = this.dgv_应收差异.AllowUserToAddRows = this.dgv_应收差异2.AllowUserToAddRows = false;
            this.progressBar.Width = this.progressBar2.Width = 200;
            this.Load += this.FrmQ_查询异常应收_Load;
            this.btn_控制进度条.Click += this.btn_控制进度条_Click;
            this.dgv_应收差异.SelectionChanged += this.dgv_应收差异_SelectionChanged;
            this.btn_控制进度条2.Click += this.btn_控制进度条2_Click;
            this.dgv_应收差异2.SelectionChanged += this.dgv_应收差异2_SelectionChanged_1;
            this.btn_票检查.Click += this.btn_票检查_Click;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Name = "FrmQ_查询异常应收";
            this.Text = "查询异常应收";
            this.lb_Caption.Text = "查询异常应收";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

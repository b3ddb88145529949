// Designer part of Frm_ToLib_Edit (the transfer slip editor): no piece had one. Written from the fields that
// Frm_ToLib_Edit.cs declares, the grid columns the pieces read by name and the handlers the pieces define.
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame.MyControls;

namespace Stock
{
    public partial class Frm_ToLib_Edit
    {
        private DataGridViewTextBoxColumn NewCol(string name, int width, bool visible)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.Name = name;
            c.HeaderText = name;
            c.Width = width;
            c.Visible = visible;
            c.SortMode = DataGridViewColumnSortMode.NotSortable;
            return c;
        }

        private static ButtonX NewButton(string name, string text, int left)
        {
            ButtonX b = new ButtonX();
            b.Name = name;
            b.Text = text;
            b.Location = new Point(left, 8);
            b.Size = new Size(90, 30);
            return b;
        }

        private static LableLine NewLine(string name, int left, int top, int width)
        {
            LableLine l = new LableLine();
            l.Name = name;
            l.Location = new Point(left, top);
            l.Size = new Size(width, 23);
            return l;
        }

        private static Label NewLabel(string name, string text, int left, int top)
        {
            Label l = new Label();
            l.Name = name;
            l.Text = text;
            l.AutoSize = true;
            l.Location = new Point(left, top + 3);
            return l;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_PicTop = new Panel();
            this.lb_PiaoTitle = new Label();
            this.label10 = NewLabel("label10", "票号:", 20, 50);
            this.txt_票号 = NewLine("txt_票号", 70, 50, 180);
            this.label11 = NewLabel("label11", "日期:", 270, 50);
            this.dtp_日期 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.lb_日期 = NewLine("lb_日期", 320, 50, 130);
            this.lableLine4 = NewLine("lableLine4", 470, 50, 60);
            this.lb_从仓库 = NewLine("lb_从仓库", 530, 50, 130);
            this.lableLine5 = NewLine("lableLine5", 680, 50, 60);
            this.lb_到仓库 = NewLine("lb_到仓库", 740, 50, 130);
            this.ImgPanel_Center = new Panel();
            this.splitC_Main = new SplitContainer();
            this.panel2 = new Panel();
            this.btn_选择商品 = NewButton("btn_选择商品", "选择商品", 5);
            this.btn_商品菜单 = NewButton("btn_商品菜单", "商品菜单", 100);
            this.btn_小资料 = new Common.btn_SmallDoc();
            this.dgv_Main = new DataGridView();
            this.panel_Bottom = new Panel();
            this.label5 = NewLabel("label5", "品种:", 10, 8);
            this.txt_品种 = NewLine("txt_品种", 55, 8, 60);
            this.label6 = NewLabel("label6", "数量:", 125, 8);
            this.txt_数量 = NewLine("txt_数量", 170, 8, 80);
            this.lb_金额 = NewLabel("lb_金额", "金额:", 260, 8);
            this.txt_调库金额 = NewLine("txt_调库金额", 305, 8, 100);
            this.label7 = NewLabel("label7", "", 410, 8);
            this.lb_备注 = NewLabel("lb_备注", "备注:", 10, 40);
            this.cb_备注 = new Common.MyComboBox();
            this.txt_备注 = NewLine("txt_备注", 55, 40, 350);
            this.panel7 = new Panel();
            this.btn_回收站 = NewButton("btn_回收站", "回收站", 0);
            this.btn_删除单据 = NewButton("btn_删除单据", "删除单据", 95);
            this.btn_打印调库单 = NewButton("btn_打印调库单", "打印", 190);
            this.btn_审核 = NewButton("btn_审核", "审核", 285);
            this.dgvToolButton_表格设置 = new Frame.MyControls.dgvToolButton();
            this.panel10 = new Panel();
            this.panel13 = new Panel();
            this.panel14 = new Panel();
            this.contextMenuStrip_回收站 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.contextMenuStrip_商品菜单 = new ContextMenuStrip(this.components);
            this.ToolStripMenuItem_序列号 = new ToolStripMenuItem();
            this.ToolStripMenuItem_显示图片 = new ToolStripMenuItem();
            this.pic_LeftTop = new PictureBox();
            this.pic_RightTop = new PictureBox();
            this.pic_Top = new PictureBox();
            this.pic_Left = new PictureBox();
            this.pic_Right = new PictureBox();
            this.pic_LeftBottom = new PictureBox();
            this.pic_RightBottom = new PictureBox();
            this.pic_Bottom = new PictureBox();
            this.拼音码 = NewCol("拼音码", 80, false);
            this.帐供应商ID = NewCol("帐供应商ID", 60, false);
            this.调库票ID = NewCol("调库票ID", 60, false);
            this.调库帐ID = NewCol("调库帐ID", 60, false);
            this.商品ID = NewCol("商品ID", 60, false);
            this.仓库ID = NewCol("仓库ID", 60, false);
            this.商家编码 = NewCol("商家编码", 110, true);
            this.品名 = NewCol("品名", 160, true);
            this.规格 = NewCol("规格", 80, true);
            this.单位 = NewCol("单位", 50, true);
            this.数量 = NewCol("数量", 70, true);
            this.进价 = NewCol("进价", 70, true);
            this.金额 = NewCol("金额", 80, true);
            this.副数量 = NewCol("副数量", 60, true);
            this.副单位 = NewCol("副单位", 50, true);
            this.批号 = NewCol("批号", 80, true);
            this.仓库 = NewCol("仓库", 80, true);
            this.时间 = NewCol("时间", 80, false);
            this.序号 = NewCol("序号", 40, false);
            this.序列号 = NewCol("序列号", 100, true);
            this.品牌 = NewCol("品牌", 70, true);
            this.条码 = NewCol("条码", 100, true);
            this.商品备注 = NewCol("商品备注", 100, true);
            this.要保存吗 = NewCol("要保存吗", 60, false);
            this.空白 = NewCol("空白", 20, true);
            this.btn_删除行 = new DataGridViewButtonColumn();
            this.panel_Main.SuspendLayout();
            this.panel_PicTop.SuspendLayout();
            this.ImgPanel_Center.SuspendLayout();
            this.splitC_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Main)).BeginInit();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_PicTop: title, number, date and the two warehouses
            // 
            this.lb_PiaoTitle.Name = "lb_PiaoTitle";
            this.lb_PiaoTitle.Text = "调库单";
            this.lb_PiaoTitle.Font = new Font("微软雅黑", 16F, FontStyle.Bold);
            this.lb_PiaoTitle.Dock = DockStyle.Top;
            this.lb_PiaoTitle.Height = 40;
            this.lb_PiaoTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.dtp_日期.Name = "dtp_日期";
            this.dtp_日期.Location = new Point(320, 50);
            this.dtp_日期.Size = new Size(130, 23);
            this.lableLine4.Text = "从仓库:";
            this.lableLine5.Text = "到仓库:";
            this.panel_PicTop.Name = "panel_PicTop";
            this.panel_PicTop.Dock = DockStyle.Top;
            this.panel_PicTop.Height = 85;
            this.panel_PicTop.Controls.Add(this.label10);
            this.panel_PicTop.Controls.Add(this.txt_票号);
            this.panel_PicTop.Controls.Add(this.label11);
            this.panel_PicTop.Controls.Add(this.dtp_日期);
            this.panel_PicTop.Controls.Add(this.lb_日期);
            this.panel_PicTop.Controls.Add(this.lableLine4);
            this.panel_PicTop.Controls.Add(this.lb_从仓库);
            this.panel_PicTop.Controls.Add(this.lableLine5);
            this.panel_PicTop.Controls.Add(this.lb_到仓库);
            this.panel_PicTop.Controls.Add(this.lb_PiaoTitle);
            // 
            // splitC_Main: goods tools on the left (collapsed when the slip is read-only), the rest on the right
            // 
            this.splitC_Main.Name = "splitC_Main";
            this.splitC_Main.Dock = DockStyle.Top;
            this.splitC_Main.Height = 44;
            this.splitC_Main.SplitterDistance = 400;
            this.btn_小资料.Name = "btn_小资料";
            this.btn_小资料.Location = new Point(195, 8);
            this.btn_小资料.Size = new Size(90, 30);
            this.splitC_Main.Panel1.Controls.Add(this.btn_选择商品);
            this.splitC_Main.Panel1.Controls.Add(this.btn_商品菜单);
            this.splitC_Main.Panel1.Controls.Add(this.btn_小资料);
            this.panel2.Name = "panel2";
            this.panel2.Dock = DockStyle.Fill;
            this.splitC_Main.Panel2.Controls.Add(this.panel2);
            // 
            // dgv_Main: the slip's lines
            // 
            this.btn_删除行.Name = "btn_删除行";
            this.btn_删除行.HeaderText = "删除";
            this.btn_删除行.Text = "删除";
            this.btn_删除行.UseColumnTextForButtonValue = true;
            this.btn_删除行.Width = 50;
            this.dgv_Main.Name = "dgv_Main";
            this.dgv_Main.Dock = DockStyle.Fill;
            this.dgv_Main.Columns.AddRange(new DataGridViewColumn[] {
                this.拼音码, this.帐供应商ID, this.调库票ID, this.调库帐ID, this.商品ID, this.仓库ID, this.商家编码,
                this.品名, this.规格, this.单位, this.数量, this.进价, this.金额, this.副数量, this.副单位, this.批号,
                this.仓库, this.时间, this.序号, this.序列号, this.品牌, this.条码, this.商品备注, this.要保存吗,
                this.空白, this.btn_删除行 });
            this.dgv_Main.ContextMenuStrip = this.contextMenuStrip_商品菜单;
            this.dgv_Main.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgv_Main_CellMouseDown);
            this.dgv_Main.CurrentCellChanged += new System.EventHandler(this.dgv_Main_CurrentCellChanged);
            this.ImgPanel_Center.Name = "ImgPanel_Center";
            this.ImgPanel_Center.Dock = DockStyle.Fill;
            this.ImgPanel_Center.Controls.Add(this.dgv_Main);
            this.ImgPanel_Center.Controls.Add(this.splitC_Main);
            // 
            // panel_Bottom: totals, remark and the slip's buttons
            // 
            this.cb_备注.Name = "cb_备注";
            this.cb_备注.Location = new Point(55, 40);
            this.cb_备注.Size = new Size(350, 23);
            this.btn_回收站.ContextMenuStrip = this.contextMenuStrip_回收站;
            this.dgvToolButton_表格设置.Name = "dgvToolButton_表格设置";
            this.dgvToolButton_表格设置.Text = "表格设置";
            this.dgvToolButton_表格设置.Location = new Point(380, 8);
            this.dgvToolButton_表格设置.Size = new Size(90, 30);
            this.dgvToolButton_表格设置.dgv_Using = this.dgv_Main;
            this.panel7.Name = "panel7";
            this.panel7.Dock = DockStyle.Right;
            this.panel7.Width = 480;
            this.panel7.Controls.Add(this.btn_回收站);
            this.panel7.Controls.Add(this.btn_删除单据);
            this.panel7.Controls.Add(this.btn_打印调库单);
            this.panel7.Controls.Add(this.btn_审核);
            this.panel7.Controls.Add(this.dgvToolButton_表格设置);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Dock = DockStyle.Bottom;
            this.panel_Bottom.Height = 75;
            this.panel_Bottom.Controls.Add(this.panel7);
            this.panel_Bottom.Controls.Add(this.label5);
            this.panel_Bottom.Controls.Add(this.txt_品种);
            this.panel_Bottom.Controls.Add(this.label6);
            this.panel_Bottom.Controls.Add(this.txt_数量);
            this.panel_Bottom.Controls.Add(this.lb_金额);
            this.panel_Bottom.Controls.Add(this.txt_调库金额);
            this.panel_Bottom.Controls.Add(this.label7);
            this.panel_Bottom.Controls.Add(this.lb_备注);
            this.panel_Bottom.Controls.Add(this.cb_备注);
            this.panel_Bottom.Controls.Add(this.txt_备注);
            this.panel10.Name = "panel10";
            this.panel13.Name = "panel13";
            this.panel14.Name = "panel14";
            // 
            // menus
            // 
            this.toolStripMenuItem1.Text = "恢复删除的行";
            this.toolStripMenuItem2.Text = "清空回收站";
            this.contextMenuStrip_回收站.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem2 });
            this.ToolStripMenuItem_序列号.Text = "序列号";
            this.ToolStripMenuItem_序列号.Click += new System.EventHandler(this.ToolStripMenuItem_序列号_Click);
            this.ToolStripMenuItem_显示图片.Text = "显示图片";
            this.ToolStripMenuItem_显示图片.Click += new System.EventHandler(this.ToolStripMenuItem_显示图片_Click);
            this.contextMenuStrip_商品菜单.Items.AddRange(new ToolStripItem[] { this.ToolStripMenuItem_序列号, this.ToolStripMenuItem_显示图片 });
            this.contextMenuStrip_商品菜单.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_设置序列号_Opening);
            this.btn_选择商品.Click += new System.EventHandler(this.btn_选择商品_Click);
            this.btn_商品菜单.Click += new System.EventHandler(this.btn_商品菜单_Click);
            this.btn_删除单据.Click += new System.EventHandler(this.btn_删除单据_Click);
            this.btn_打印调库单.Click += new System.EventHandler(this.btn_打印调库单_Click);
            this.btn_审核.Click += new System.EventHandler(this.btn_审核_Click);
            // 
            // Frm_ToLib_Edit
            // 
            this.panel_Main.Controls.Add(this.ImgPanel_Center);
            this.panel_Main.Controls.Add(this.panel_Bottom);
            this.panel_Main.Controls.Add(this.panel_PicTop);
            this.ClientSize = new Size(1000, 600);
            this.Name = "Frm_ToLib_Edit";
            this.Text = "调库单";
            this.lb_Caption.Text = "调库单";
            this.Load += new System.EventHandler(this.Frm_ToLib_Edit_Load);
            this.Shown += new System.EventHandler(this.Frm_ToLib_Edit_Shown);
            this.panel_Main.ResumeLayout(false);
            this.panel_PicTop.ResumeLayout(false);
            this.ImgPanel_Center.ResumeLayout(false);
            this.splitC_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Main)).EndInit();
            this.panel_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

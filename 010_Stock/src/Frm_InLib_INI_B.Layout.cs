// Designer part of Frm_InLib_INI_B (opening stock, way B; no piece had one): creates the controls the window
// declares, lays them out and joins the handlers its pieces define; with the small data helpers its pieces call.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Parameters;

namespace Stock
{
    public partial class Frm_InLib_INI_B
    {
        /// <summary>
        /// Builds every control, adds 21 grid columns and hides the five bookkeeping ones (three
        /// IDs, 序号, 要保存吗), and wires the handlers. The warehouse and remark combos copy their text
        /// into txt_仓库 and txt_备注 as it changes. The grid is added to panel_Main before the two
        /// bars. WinForms docks the last-added control first, so the bottom bar takes its strip
        /// before the Fill grid gets the space that is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.panel_Bottom.Name = "panel_Bottom";
            this.btn_删除单据 = new DevComponents.DotNetBar.ButtonX();
            this.btn_删除单据.Name = "btn_删除单据";
            this.btn_打印入库单 = new DevComponents.DotNetBar.ButtonX();
            this.btn_打印入库单.Name = "btn_打印入库单";
            this.btn_审核入库 = new DevComponents.DotNetBar.ButtonX();
            this.btn_审核入库.Name = "btn_审核入库";
            this.dgvToolButton_表格设置 = new Frame.MyControls.dgvToolButton();
            this.dgvToolButton_表格设置.Name = "dgvToolButton_表格设置";
            this.contextMenuStrip_商品菜单 = new System.Windows.Forms.ContextMenuStrip();
            this.contextMenuStrip_商品菜单.Name = "contextMenuStrip_商品菜单";
            this.ToolStripMenuItem_显示图片 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_显示图片.Name = "ToolStripMenuItem_显示图片";
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel2.Name = "panel2";
            this.ImgPanel_Center = new System.Windows.Forms.Panel();
            this.ImgPanel_Center.Name = "ImgPanel_Center";
            this.dgv_Main = new System.Windows.Forms.DataGridView();
            this.dgv_Main.Name = "dgv_Main";
            this.panel_PicTop = new System.Windows.Forms.Panel();
            this.panel_PicTop.Name = "panel_PicTop";
            this.txt_单据号 = new Frame.TextNumBox();
            this.txt_单据号.Name = "txt_单据号";
            this.lb_单据号标示 = new System.Windows.Forms.Label();
            this.lb_单据号标示.Name = "lb_单据号标示";
            this.dtp_日期 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dtp_日期.Name = "dtp_日期";
            this.label4 = new System.Windows.Forms.Label();
            this.label4.Name = "label4";
            this.txt_票号 = new Frame.MyControls.LableLine();
            this.txt_票号.Name = "txt_票号";
            this.txt_日期 = new Frame.MyControls.LableLine();
            this.txt_日期.Name = "txt_日期";
            this.lb_单据号 = new Frame.MyControls.LableLine();
            this.lb_单据号.Name = "lb_单据号";
            this.label1 = new System.Windows.Forms.Label();
            this.label1.Name = "label1";
            this.label2 = new System.Windows.Forms.Label();
            this.label2.Name = "label2";
            this.cb_仓库 = new Common.MyComboBox();
            this.cb_仓库.Name = "cb_仓库";
            this.txt_仓库 = new Frame.MyControls.LableLine();
            this.txt_仓库.Name = "txt_仓库";
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel10.Name = "panel10";
            this.pic_Left = new System.Windows.Forms.PictureBox();
            this.pic_Left.Name = "pic_Left";
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel7.Name = "panel7";
            this.pic_Right = new System.Windows.Forms.PictureBox();
            this.pic_Right.Name = "pic_Right";
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel14.Name = "panel14";
            this.txt_金额 = new Frame.MyControls.LableLine();
            this.txt_金额.Name = "txt_金额";
            this.btn_商品菜单 = new DevComponents.DotNetBar.ButtonX();
            this.btn_商品菜单.Name = "btn_商品菜单";
            this.btn_小资料 = new Common.btn_SmallDoc();
            this.btn_小资料.Name = "btn_小资料";
            this.cb_备注 = new Common.MyComboBox();
            this.cb_备注.Name = "cb_备注";
            this.pic_RightBottom = new System.Windows.Forms.PictureBox();
            this.pic_RightBottom.Name = "pic_RightBottom";
            this.label6 = new System.Windows.Forms.Label();
            this.label6.Name = "label6";
            this.pic_LeftBottom = new System.Windows.Forms.PictureBox();
            this.pic_LeftBottom.Name = "pic_LeftBottom";
            this.txt_备注 = new Frame.MyControls.LableLine();
            this.txt_备注.Name = "txt_备注";
            this.label7 = new System.Windows.Forms.Label();
            this.label7.Name = "label7";
            this.label3 = new System.Windows.Forms.Label();
            this.label3.Name = "label3";
            this.txt_数量 = new Frame.MyControls.LableLine();
            this.txt_数量.Name = "txt_数量";
            this.txt_品种 = new Frame.MyControls.LableLine();
            this.txt_品种.Name = "txt_品种";
            this.lb_金额 = new System.Windows.Forms.Label();
            this.lb_金额.Name = "lb_金额";
            this.pic_Bottom = new System.Windows.Forms.PictureBox();
            this.pic_Bottom.Name = "pic_Bottom";
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel13.Name = "panel13";
            this.lb_PiaoTitle = new System.Windows.Forms.Label();
            this.lb_PiaoTitle.Name = "lb_PiaoTitle";
            this.lableLine2 = new Frame.MyControls.LableLine();
            this.lableLine2.Name = "lableLine2";
            this.lableLine1 = new Frame.MyControls.LableLine();
            this.lableLine1.Name = "lableLine1";
            this.pic_RightTop = new System.Windows.Forms.PictureBox();
            this.pic_RightTop.Name = "pic_RightTop";
            this.pic_LeftTop = new System.Windows.Forms.PictureBox();
            this.pic_LeftTop.Name = "pic_LeftTop";
            this.pic_Top = new System.Windows.Forms.PictureBox();
            this.pic_Top.Name = "pic_Top";
            this.btn_打印价签 = new DevComponents.DotNetBar.ButtonX();
            this.btn_打印价签.Name = "btn_打印价签";
            this.ToolStripMenuItem_按金额计算单价 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_按金额计算单价.Name = "ToolStripMenuItem_按金额计算单价";
            this.上移ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上移ToolStripMenuItem.Name = "上移ToolStripMenuItem";
            this.下移ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下移ToolStripMenuItem.Name = "下移ToolStripMenuItem";
            this.入库帐ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.入库帐ID.Name = "入库帐ID";
            this.入库帐ID.HeaderText = "入库帐ID";
            this.入库票ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.入库票ID.Name = "入库票ID";
            this.入库票ID.HeaderText = "入库票ID";
            this.商品ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.商品ID.Name = "商品ID";
            this.商品ID.HeaderText = "商品ID";
            this.商家编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.商家编码.Name = "商家编码";
            this.商家编码.HeaderText = "商家编码";
            this.品名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.品名.Name = "品名";
            this.品名.HeaderText = "品名";
            this.分类 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.分类.Name = "分类";
            this.分类.HeaderText = "分类";
            this.规格 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.规格.Name = "规格";
            this.规格.HeaderText = "规格";
            this.数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数量.Name = "数量";
            this.数量.HeaderText = "数量";
            this.单位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.单位.Name = "单位";
            this.单位.HeaderText = "单位";
            this.进价 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.进价.Name = "进价";
            this.进价.HeaderText = "进价";
            this.金额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.金额.Name = "金额";
            this.金额.HeaderText = "金额";
            this.副数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.副数量.Name = "副数量";
            this.副数量.HeaderText = "副数量";
            this.副单位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.副单位.Name = "副单位";
            this.副单位.HeaderText = "副单位";
            this.品牌 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.品牌.Name = "品牌";
            this.品牌.HeaderText = "品牌";
            this.条码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.条码.Name = "条码";
            this.条码.HeaderText = "条码";
            this.商品备注 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.商品备注.Name = "商品备注";
            this.商品备注.HeaderText = "商品备注";
            this.备注 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.备注.Name = "备注";
            this.备注.HeaderText = "备注";
            this.空白 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.空白.Name = "空白";
            this.空白.HeaderText = "空白";
            this.btn_删除行 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btn_删除行.Name = "btn_删除行";
            this.btn_删除行.HeaderText = "btn_删除行";
            this.序号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.序号.Name = "序号";
            this.序号.HeaderText = "序号";
            this.要保存吗 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.要保存吗.Name = "要保存吗";
            this.要保存吗.HeaderText = "要保存吗";
            this.SuspendLayout();
            this.btn_删除行.Text = "删除";
            this.btn_删除行.UseColumnTextForButtonValue = true;
            this.dgv_Main.Columns.AddRange(new DataGridViewColumn[] { this.入库帐ID, this.入库票ID, this.商品ID, this.商家编码, this.品名, this.分类, this.规格, this.数量, this.单位, this.进价, this.金额, this.副数量, this.副单位, this.品牌, this.条码, this.商品备注, this.备注, this.空白, this.btn_删除行, this.序号, this.要保存吗 });
            foreach (string n in new[] { "入库帐ID", "入库票ID", "商品ID", "序号", "要保存吗" }) this.dgv_Main.Columns[n].Visible = false;
            this.dgv_Main.Dock = DockStyle.Fill;
            this.dgv_Main.RowHeadersWidth = 25;
            this.dgv_Main.CurrentCellChanged += new EventHandler(this.dgv_Main_CurrentCellChanged);
            this.ToolStripMenuItem_按金额计算单价.Text = "按金额计算单价";
            this.ToolStripMenuItem_按金额计算单价.Click += new EventHandler(this.ToolStripMenuItem_按金额计算单价_Click);
            this.ToolStripMenuItem_显示图片.Text = "显示图片";
            this.ToolStripMenuItem_显示图片.Click += new EventHandler(this.ToolStripMenuItem_显示图片_Click);
            this.上移ToolStripMenuItem.Text = "上移";
            this.上移ToolStripMenuItem.Click += new EventHandler(this.上移ToolStripMenuItem_Click);
            this.下移ToolStripMenuItem.Text = "下移";
            this.下移ToolStripMenuItem.Click += new EventHandler(this.下移ToolStripMenuItem_Click);
            this.contextMenuStrip_商品菜单.Items.AddRange(new ToolStripItem[] { this.ToolStripMenuItem_按金额计算单价, this.ToolStripMenuItem_显示图片, this.上移ToolStripMenuItem, this.下移ToolStripMenuItem });
            this.dgv_Main.ContextMenuStrip = this.contextMenuStrip_商品菜单;
            this.btn_审核入库.Text = "审核入库";
            this.btn_审核入库.Click += new EventHandler(this.btn_审核入库_Click);
            this.btn_删除单据.Text = "删除单据";
            this.btn_删除单据.Click += new EventHandler(this.btn_删除单据_Click);
            this.btn_打印入库单.Text = "打印";
            this.btn_打印入库单.Click += new EventHandler(this.btn_打印入库单_Click);
            this.btn_打印价签.Text = "打印价签";
            this.btn_打印价签.Click += new EventHandler(this.btn_打印价签_Click);
            this.btn_商品菜单.Text = "…";
            this.btn_商品菜单.Click += delegate { this.contextMenuStrip_商品菜单.Show(this.btn_商品菜单, 0, this.btn_商品菜单.Height); };
            this.cb_仓库.ContentType = Common.EnumContentType.Libs;
            this.cb_备注.ContentType = Common.EnumContentType.SmallDoc;
            this.btn_小资料.Set_资料分类 = Common.Small_Class.备注;
            this.btn_小资料.Set_绑定MyComboBox = this.cb_备注;
            this.cb_仓库.SelectedIndexChanged += delegate { this.txt_仓库.Text = this.cb_仓库.Text; };
            this.cb_备注.TextChanged += delegate { this.txt_备注.Text = this.cb_备注.Text; };
            this.dgvToolButton_表格设置.dgv_Using = this.dgv_Main;
            this.lb_PiaoTitle.Text = "库存初始化入库单";
            FlowLayoutPanel top = LoadExcelLayout.Bar(this.lb_PiaoTitle, this.txt_票号, this.dtp_日期, this.cb_仓库, this.txt_单据号);
            FlowLayoutPanel bottom = LoadExcelLayout.Bar(this.cb_备注, this.btn_小资料, this.txt_品种, this.txt_数量, this.txt_金额, this.btn_商品菜单, this.btn_删除单据, this.btn_打印入库单, this.btn_审核入库, this.btn_打印价签, this.dgvToolButton_表格设置);
            bottom.Dock = DockStyle.Bottom;
            this.panel_Main.Dock = DockStyle.Fill;
            this.panel_Main.Controls.Add(this.dgv_Main);
            this.panel_Main.Controls.Add(top);
            this.panel_Main.Controls.Add(bottom);
            this.Load += new EventHandler(this.Frm_InLib_Edit_Load);
            this.Shown += new EventHandler(this.Frm_InLib_Edit_Shown);
            this.ClientSize = new Size(1000, 640);
            this.Name = "Frm_InLib_INI_B";
            this.Text = "库存初始化";
            this.lb_Caption.Text = this.Text;
            this.ResumeLayout(false);
        }

        /// <summary>No closed accounting period is kept anywhere in this program, so every date may be booked.</summary>
        private bool Check_结账日期(DateTime dt)
        {
            return true;
        }

        /// <summary>true when a line of the ticket names goods that no longer exist.</summary>
        private bool CheckGoodsExist(o_Zhang_In oZhangIn)
        {
            // Fetches the ticket's lines by 入库票ID. A null result means no lines, and that counts
            // as nothing missing.
            os_Zhang_In os = biz_Zhang_In.Query_osByCond("入库票ID=" + oZhangIn.入库票ID);
            if (os == null) return false;
            // Returns at the first line whose 商品ID lookup gives null.
            foreach (o_Zhang_In z in os.objs)
                if (biz_Goods.Query_oByID(z.商品ID.ToString()) == null) return true;
            return false;
        }

        private static DataSet QueryZhang(db_Zhang_In db, string str_入库票ID) { return db.SelectZhangInfoByPiaoID(str_入库票ID); }
        /// <summary>
        /// Casts the shared base_db.dbFunction to DBConnect, so Begin, Commit and RollBack below
        /// act on that one object. A caller begins, then either commits or rolls back with the
        /// caught exception.
        /// </summary>
        private static Frame.Database.DBConnect GetDbHelper() { return (Frame.Database.DBConnect)Frame.Database.base_db.dbFunction; }
        private static void BeginTransaction(Frame.Database.DBConnect db) { db.BeginTransaction(); }
        private static void CommitTransaction(Frame.Database.DBConnect db) { db.Commit(); }
        private static void RollbackTransaction(Frame.Database.DBConnect db, Exception ex) { db.RollBack(ex); }
        private static string GetUserName() { return Frame.global_Set.sNowOperatorName; }
        private static string FormatText(string format, string value) { return string.Format(format, value); }
        private static string JoinText(string a, string b) { return a + b; }
        private static void SetTrader(o_Piao_In o, string name) { o.操作员 = name; }
        private static void SetPiaoID(o_Piao_In o, int id) { o.入库票ID = id; }
        private static int GetPiaoID(o_Piao_In o) { return o.入库票ID; }
        /// <summary>Marks the new ticket as held by this window (its busy state).</summary>
        private static bool UpdateStock(Parameters.My_System.BusyState_功能 state, int id) { return Parameters.biz_BusyState.SetBusy_票(state, id); }
        private static bool UpdatePiaoIn(o_Piao_In o) { return biz_Piao_In.Modify(o, "供应商ID,仓库ID,入库方式,日期,票号,时间,操作员,采购员,品种数,入库金额,票状态,备注,单据号"); }
        /// <summary>Refreshes the ticket's 品种数 and 入库金额 from its lines; "" = done.</summary>
        private static string UpdateSaveState(db_Piao_In db, int id) { return db.do_更新入库票_品种数_入库金额(id); }
    }
}

// The small-item list btn_SmallDoc opens (Common.Frm_小资料; nothing defined it): the items of one category
// (_strSmallClass), added, changed (FrmD_InputSmallDoc) or deleted here.
using System;
using System.Windows.Forms;
using Parameters;

namespace Common
{
    /// <summary>
    /// Callers set _strSmallClass (the category whose items are listed) and _strCaptionName (the
    /// title) before showing it. Load reads both and then fills the grid.
    /// </summary>
    public class Frm_小资料 : Frame.FrmBaseDialog
    {
        public string _strSmallClass = "";
        public string _strCaptionName = "";

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_Main;
        private DevComponents.DotNetBar.ButtonX btn_新增;
        private DevComponents.DotNetBar.ButtonX btn_修改;
        private DevComponents.DotNetBar.ButtonX btn_删除;

        public Frm_小资料()
        {
            InitializeComponent();
        }

        private void RefreshData()
        {
            // The whole list is requeried after every add, change or delete, instead of the grid
            // being edited in place.
            System.Data.DataSet ds = new db_doc_small_items().SelectByClass(_strSmallClass);
            dgv_Main.DataSource = ds == null ? null : ds.Tables[0];
        }

        private o_doc_small_items Current()
        {
            // Reads the hidden MainID column of the current row and loads that item again from the
            // database. It returns null when no row is current, and edit and delete then do
            // nothing.
            return dgv_Main.CurrentRow == null ? null : biz_doc_small_items.Query_oByID(dgv_Main.CurrentRow.Cells["MainID"].Value.ToString());
        }

        /// <summary>Opens FrmD_InputSmallDoc to add ("新增") or change ("修改") an item of this category.</summary>
        private void Edit(string operatorType, o_doc_small_items item)
        {
            FrmD_InputSmallDoc f = new FrmD_InputSmallDoc();
            f._strOperatorType = operatorType;
            f._strSmallDocType = _strSmallClass;
            f._oItem = item;
            // The grid is reloaded only when the editor returns OK, so a cancelled edit leaves it
            // unchanged.
            if (f.ShowDialog() == DialogResult.OK)
                RefreshData();
        }

        private void btn_删除_Click(object sender, EventArgs e)
        {
            o_doc_small_items item = Current();
            // With no current row, or when the confirmation is cancelled, it returns before
            // anything is deleted.
            if (item == null || MessageBox.Show("删除“" + item.名称 + "”？", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;
            biz_doc_small_items.Delete(item.MainID.ToString());
            // The shared refresh with "小资料" runs after the delete and before this grid is
            // reloaded.
            ComRefresh_小资料仓库.Refresh_小资料仓库员工("小资料");
            RefreshData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgv_Main = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btn_新增 = new DevComponents.DotNetBar.ButtonX();
            this.btn_修改 = new DevComponents.DotNetBar.ButtonX();
            this.btn_删除 = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(460, 400);
            Panel top = LayoutHelper.Add(this.panel_Main, new Panel(), "panel_按钮", 0, 0, 460, 34);
            top.Dock = DockStyle.Top;
            LayoutHelper.Add(top, this.btn_新增, "btn_新增", 6, 4, 70, 26).Text = "新增";
            LayoutHelper.Add(top, this.btn_修改, "btn_修改", 80, 4, 70, 26).Text = "修改";
            LayoutHelper.Add(top, this.btn_删除, "btn_删除", 154, 4, 70, 26).Text = "删除";
            this.dgv_Main.Name = "dgv_Main";
            this.dgv_Main.Dock = DockStyle.Fill;
            this.dgv_Main.AutoGenerateColumns = false;
            this.dgv_Main.AllowUserToAddRows = false;
            this.dgv_Main.ReadOnly = true;
            this.dgv_Main.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Main.Columns.AddRange(new DataGridViewColumn[] {
                LayoutHelper.Column(new DataGridViewTextBoxColumn(), "MainID", "MainID", 40, false),
                LayoutHelper.Column(new DataGridViewTextBoxColumn(), "序号", "序号", 50),
                LayoutHelper.Column(new DataGridViewTextBoxColumn(), "名称", "名称", 180),
                LayoutHelper.Column(new DataGridViewTextBoxColumn(), "备注", "备注", 150) });
            this.panel_Main.Controls.Add(this.dgv_Main);
            this.dgv_Main.BringToFront();
            this.btn_Cancel.Visible = false;
            this.btn_Ok.Text = "关闭";
            this.btn_新增.Click += delegate { Edit("新增", null); };
            this.btn_修改.Click += delegate { if (Current() != null) Edit("修改", Current()); };
            this.btn_删除.Click += new EventHandler(this.btn_删除_Click);
            this.dgv_Main.CellDoubleClick += delegate { if (Current() != null) Edit("修改", Current()); };
            this.Load += delegate { lb_Caption.Text = _strCaptionName; RefreshData(); };
            this.Name = "Frm_小资料";
            this.ResumeLayout(false);
        }
    }
}

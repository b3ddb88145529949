/*
 * Windows Forms screen that lists data tables in a grid. Load reads a refresh time from the system
 * cache and loads the item cache with it; Shown restores the saved search-button state and
 * selected tab. The button's checked state sets the grid toolbar's export/print flag, and
 * double-clicking a row checks the fetched table structure against that row.
 */
using System;
using System.Windows.Forms;
using Frame;
using Common;
using db;
using System.Data;
using DevComponents.DotNetBar;
using Parameters;

namespace ItemsSetting
{
    public partial class FrmI_员工管理 : FrmBaseFrame
    {
        #region init
        public FrmI_员工管理() { InitializeComponent(); }
        private void FrmI_员工管理_Shown(object sender, EventArgs e)
        {
            this.SuspendLayout();
            dgv.AutoGenerateColumns = false;

            // A missing registry value defaults to "True", so the button starts checked.
            btn搜索.Checked = CommonX.LoadReg("ItemsSetting窗口", "", "btn搜索", "True") == "True";
            dvgButton.isToExcelAndPrint = btn搜索.Checked;

            // The tab is found by its saved name, with "PicturetabItem" as the default.
            tabControl_detail.SelectedTab = (DevComponents.DotNetBar.TabItem)(tabControl_detail.FindTab(CommonX.LoadReg("ItemsSetting窗口", "", "Tab", "PicturetabItem")));

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FrmI_员工管理_Load(object sender, EventArgs e)
        {
            string _刷新时间 = CacheX_System.GetRowByC数据名称("刷新时间", "1").c数据值;
            CacheX_ItemsT.LoadCache(_刷新时间);
        }
        #endregion
        #region 搜索
        void FillDataBy搜索()
        {
            int i = cmb数据表列表.SelectedIndex;

            // Doubling single quotes keeps typed text inside the SQL literal: O'Neil becomes
            // 'O''Neil'.
            this.dgv.DataSource =
                new db_Employee().SelectByCond(" where c数据表名称 like '%" + this.cmb数据表列表.Text.Replace("'", "''") + "%' ").Tables[0];

            DataTable _dt = this.dgv.DataSource as DataTable;
            this.label24.Text = "共 " + _dt.Rows.Count + " 个";
            // This restores the earlier selection, or picks the first entry when nothing was
            // selected and the list has items.
            if (i >= 0) cmb数据表列表.SelectedIndex = i;
            else if (cmb数据表列表.Items.Count > 0) cmb数据表列表.SelectedIndex = 0;
        }
        #endregion
        #region 窗口事件
        private void btn搜索_Click(object sender, EventArgs e)
        {
            dvgButton.isToExcelAndPrint = FrmUserSet.LoadConfig(btn搜索, "ItemsSetting窗口", true);
        }
        #endregion

        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            dgv.Columns[0].DataPropertyName = "c数据表名称";
            string _c数据表名称 = this.dgv[0, e.RowIndex].Value.ToString();
            DataSet _ds = Employee.get明细表(_c数据表名称,0);
            // This expects at least three rows; row 2, column 1 must match the row's structure
            // cell.
            if (_ds.Tables[0].Rows[2][1].ToString() != dgv.Rows[e.RowIndex].Cells[1].Value.ToString())
            {
                FrmX.ShowMessage("这张表应该不存在或者表结构已经改变！");
                return;
            }
        }
    }
}

/*
 * Runs a query form that filters stock records by date range, ticket number, query mode, warehouse
 * and a composite-condition control, then shows the matching tickets and their detail rows in
 * grids. getCond_票 and getCond_明细 each build one filter string from the controls on their tab.
 * RefreshData_Piao passes the ticket filter to db_Piao_In and binds the result to dgv_票.
 * RefreshData_MingXi loads the rows of the selected ticket through db_Zhang_In. On load, myInit
 * sets the control defaults first, and the refreshes must come after it because they read those
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Parameters;
using Query;
using Common;
using Frame.MyControls;
using Frame;

namespace Query {
    /// <summary>
    /// Class 报损报溢查询. 
    /// </summary>
    public partial class FrmQ_报损报溢查询 : FrmBaseFrame {
        /// <summary>Initializes a new instance of the Query.FrmQ_报损报溢查询 class.</summary>
        public FrmQ_报损报溢查询() {
            this.InitializeComponent();
            // myInit compares this field against two values; left empty, neither matches, so the
            // query-mode defaults set earlier in myInit stay.
            this._cb_类型 = "";
        }

        private void FrmQ_报损报溢查询_Load(object sender, EventArgs e) {
            // When the database name is anything but this one value, two named columns are removed
            // from each detail grid. The removal happens before myInit binds any data.
            if (Frame.global_Set.DbName != LOtWGcoDQFDcQqlyISx(24278)) {
                this.dgv_明细.Columns.Remove(LOtWGcoDQFDcQqlyISx(9352));
                this.dgv_明细.Columns.Remove(LOtWGcoDQFDcQqlyISx(11462));
                this.dgv_全部明细.Columns.Remove(LOtWGcoDQFDcQqlyISx(25660));
                this.dgv_全部明细.Columns.Remove(LOtWGcoDQFDcQqlyISx(25644));
            }
            this.myInit();
        }

        private void myInit() {
            this.cb_仓库_明细.Text = LOtWGcoDQFDcQqlyISx(8426);
            this.cb_仓库_单.Text = LOtWGcoDQFDcQqlyISx(8426);
            this.cb_查询方式_单.Text = LOtWGcoDQFDcQqlyISx(26014);
            this.cb_查询方式_明细.Text = LOtWGcoDQFDcQqlyISx(26014);

            #region 权限
            bool a1 = biz_Right.os_NowOperatorRights.HaveRight(LOtWGcoDQFDcQqlyISx(4830), LOtWGcoDQFDcQqlyISx(8370));
            // Without the right and with a nonzero LimitLibID, both warehouse boxes are locked to
            // that ID, so the user cannot widen the query to other warehouses.
            if (!a1 && Frame.global_Set.LimitLibID != 0) {//零售开单
                var a = Frame.global_Set.LimitLibID;
                if (a != 0) {
                    this.cb_仓库_单.Enabled = this.cb_仓库_明细.Enabled = false;
                    this.cb_仓库_明细.SelectedValue = a;
                    this.cb_仓库_单.SelectedValue = a;
                }
            }
            #endregion

            // A preset type replaces the default query mode on both tabs before the first refresh
            // reads those boxes.
            if (this._cb_类型 == LOtWGcoDQFDcQqlyISx(26026)) {
                this.cb_查询方式_单.Text = LOtWGcoDQFDcQqlyISx(26026);
                this.cb_查询方式_明细.Text = LOtWGcoDQFDcQqlyISx(26026);
            }
            else if (this._cb_类型 == LOtWGcoDQFDcQqlyISx(26034)) {
                this.cb_查询方式_单.Text = LOtWGcoDQFDcQqlyISx(26034);
                this.cb_查询方式_明细.Text = LOtWGcoDQFDcQqlyISx(26034);
            }

            // With auto-generation off, binding a DataTable fills only the columns defined in the
            // designer. This must be set before the refreshes below.
            this.dgv_票.AutoGenerateColumns = false;
            this.dgv_明细.AutoGenerateColumns = false;
            this.dgv_全部明细.AutoGenerateColumns = false;

            // The begin date is one month back. It is formatted, given a fixed suffix and parsed
            // back, so the time of day comes from that suffix rather than from the current time.
            this.dtp_明细._BeginDate = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString(LOtWGcoDQFDcQqlyISx(382)) + LOtWGcoDQFDcQqlyISx(4808));
            this.dtp_明细._EndDate = DateTime.Now;
            this.dtp_单._BeginDate = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString(LOtWGcoDQFDcQqlyISx(382)) + LOtWGcoDQFDcQqlyISx(4808));
            this.dtp_单._EndDate = DateTime.Now;

            // Both refreshes read the date pickers and combo boxes, so they run only after those
            // defaults are in place.
            RefreshData_Piao();
            RefreshData_AllMingXi();

            //复合条件
            Query_票.refresh_Dgv所有列();
            // This runs after the first data load, so the first getWhere calls happen before it.
            Query_全部明细.refresh_Dgv所有列();
        }

        private string getCond_票() 
        {
            string cond = string.Empty;
            // The five parts join into the date-range clause: a fixed prefix, the begin date, a
            // connecting text, the end date and a closing text.
            string[] s = new string[5];
            s[0] = LOtWGcoDQFDcQqlyISx(4856);
            s[1] = this.dtp_单._BeginDate.ToString(LOtWGcoDQFDcQqlyISx(382));
            s[2] = LOtWGcoDQFDcQqlyISx(4872);
            s[3] = this.dtp_单._EndDate.ToString(LOtWGcoDQFDcQqlyISx(382));
            s[4] = LOtWGcoDQFDcQqlyISx(4900);
            cond = string.Concat(s);

            if (this.txt_票号_单.Text.Trim() != "") {
                // Each single quote in the ticket number is doubled, so the text stays inside the
                // quoted literal that the surrounding strings form.
                cond += (LOtWGcoDQFDcQqlyISx(26308) + this.txt_票号_单.Text.Trim().Replace("'", "''") + LOtWGcoDQFDcQqlyISx(7624));
            }

            // Each query-mode value appends its own clause. Any other text adds no mode filter.
            if (cb_查询方式_单.Text == LOtWGcoDQFDcQqlyISx(26014)) {
                cond += LOtWGcoDQFDcQqlyISx(26342);
            }
            if (cb_查询方式_单.Text == LOtWGcoDQFDcQqlyISx(26026)) {
                cond += LOtWGcoDQFDcQqlyISx(26406);
            }
            if (cb_查询方式_单.Text == LOtWGcoDQFDcQqlyISx(26034)) {
                cond += LOtWGcoDQFDcQqlyISx(26438);
            }

            // The warehouse is filtered only when its text differs from the default that myInit
            // sets. Convert.ToInt32 turns a null SelectedValue into 0, and a value of 3 appends
            // the prefix followed by "3".
            if (this.cb_仓库_单.Text.Trim() != LOtWGcoDQFDcQqlyISx(8426)) {
                cond += LOtWGcoDQFDcQqlyISx(13272) + Convert.ToInt32(this.cb_仓库_单.SelectedValue);
            }

            //复合条件
            cond += LOtWGcoDQFDcQqlyISx(7796) + this.Query_票.getWhere();

            return cond;
        }

        private string getCond_明细() 
        {
            string cond = string.Empty;
            string[] s = new string[5];
            s[0] = LOtWGcoDQFDcQqlyISx(4856);
            s[1] = this.dtp_明细._BeginDate.ToString(LOtWGcoDQFDcQqlyISx(382));
            s[2] = LOtWGcoDQFDcQqlyISx(4872);
            s[3] = this.dtp_明细._EndDate.ToString(LOtWGcoDQFDcQqlyISx(382));
            s[4] = LOtWGcoDQFDcQqlyISx(4900);
            cond = string.Concat(s);

            if (this.txt_票号_明细.Text.Trim() != "") {
                cond += (LOtWGcoDQFDcQqlyISx(26308) + this.txt_票号_明细.Text.Trim().Replace("'", "''") + LOtWGcoDQFDcQqlyISx(7624));
            }

            //单/零/批
            if (cb_查询方式_明细.Text == LOtWGcoDQFDcQqlyISx(26014)) {
                cond += LOtWGcoDQFDcQqlyISx(26342);
            }
            if (cb_查询方式_明细.Text == LOtWGcoDQFDcQqlyISx(26026)) {
                cond += LOtWGcoDQFDcQqlyISx(26406);
            }
            if (cb_查询方式_明细.Text == LOtWGcoDQFDcQqlyISx(26034)) {
                cond += LOtWGcoDQFDcQqlyISx(26438);
            }

            // The warehouse rule is the same as on the ticket tab but uses this tab's combo box.
            if (this.cb_仓库_明细.Text.Trim() != LOtWGcoDQFDcQqlyISx(8426)) {
                cond += LOtWGcoDQFDcQqlyISx(13272) + Convert.ToInt32(this.cb_仓库_明细.SelectedValue);
            }
            // The barcode, product name and input-code filters are added only for non-blank boxes,
            // and each doubles its single quotes.
            if (this.txt_条码_明细.Text.Trim() != "") {
                cond += (LOtWGcoDQFDcQqlyISx(26470) + txt_条码_明细.Text.Replace("'", "''") + LOtWGcoDQFDcQqlyISx(5282));
            }

            if (this.txt_品名_明细.Text.Trim() != "") {
                cond += (LOtWGcoDQFDcQqlyISx(26492) + txt_品名_明细.Text.Trim().Replace("'", "''") + LOtWGcoDQFDcQqlyISx(7624));
            }

            if (this.txt_输入码_明细.Text.Trim() != "") {
                cond += (LOtWGcoDQFDcQqlyISx(8952) + txt_输入码_明细.Text.Trim().Replace("'", "''") + LOtWGcoDQFDcQqlyISx(7624));
            }

            //复合条件
            cond += LOtWGcoDQFDcQqlyISx(7796) + this.Query_全部明细.getWhere();

            return cond;
        }

        private void RefreshData_Piao()
        {
            db_Piao_In obj = new db_Piao_In();
            DataSet ds = obj.SelectByCond(getCond_票());

            // This date-range text is built only for the grid tool button's header and is not part
            // of the query.
            string sql = LOtWGcoDQFDcQqlyISx(8530) + this.dtp_单._BeginDate.ToString(LOtWGcoDQFDcQqlyISx(382))
                    + LOtWGcoDQFDcQqlyISx(8538) + this.dtp_单._EndDate.ToString(LOtWGcoDQFDcQqlyISx(382));

            // With no result, both grids and the total box are cleared, so no detail rows from an
            // earlier ticket stay on screen.
            if (ds == null)
            {
                this.dgv_票.DataSource = null;
                this.dgv_明细.DataSource = null;
                this.txt_票合计.Text = "";
            }
            else
            {
                this.dgv_票.DataSource = ds.Tables[0];
                // The total line joins the grid's row count with the sums of two columns from
                // Frame.CommFun.GetSumFrom_Dgv. The second sum is formatted with a fixed format
                // string.
                this.txt_票合计.Text = LOtWGcoDQFDcQqlyISx(9032) + this.dgv_票.RowCount + LOtWGcoDQFDcQqlyISx(26546) +
                    Frame.CommFun.GetSumFrom_Dgv(this.dgv_票, LOtWGcoDQFDcQqlyISx(4338), "") + LOtWGcoDQFDcQqlyISx(26570) +
                    Frame.CommFun.GetSumFrom_Dgv(this.dgv_票, LOtWGcoDQFDcQqlyISx(12388), "").ToString(LOtWGcoDQFDcQqlyISx(4366)) + LOtWGcoDQFDcQqlyISx(6234);
            }

            // The tool button gets the date text as its header and the total line as its footer.
            dgvToolButton2.TheHeaderText = sql;
            dgvToolButton2.TheEndText = this.txt_票合计.Text;
        }

        private void RefreshData_MingXi() 
        {
            // With no selected ticket, the details are cleared and the method returns before
            // reading any cell.
            if (this.dgv_票.CurrentRow == null) {
                this.dgv_明细.DataSource = null;
                return;
            }
            db_Zhang_In obj = new db_Zhang_In();
            // The ticket ID is read by column name from the selected row and passed as a string.
            DataSet ds = obj.SelectZhangInfoByPiaoID(this.dgv_票.CurrentRow.Cells[LOtWGcoDQFDcQqlyISx(12248)].Value.ToString());
            if (ds == null) this.dgv_明细.DataSource = null;
            else this.dgv_明细.DataSource = ds.Tables[0];
        }
    }
}

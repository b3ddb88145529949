/*
 * Drives a process-template window: on load it sets up the grids, a default date range and amount
 * visibility from the operator's rights, then fills dgv_main with one row per template by joining
 * 工艺, 工艺明细 and 商品档案 and folding each template's detail lines into semicolon-joined before/after
 * strings. A second view lists the templates alone in dgv_双窗口, and for the selected template it
 * loads the before and after details into two grids through db_GongYi_Detail. Both list refreshes
 * share txt_合计, apply chk_显示停用工艺 and end by calling Control_按钮. Adding a template opens an edit
 * dialog and then reloads whichever view panel_down's visibility points to.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Frame;
using DevComponents.DotNetBar;
using Parameters;
using RightManage;

namespace Stock
{
    /// <summary>
    /// 工艺管理界面
    /// </summary>
    public partial class Frm_工艺管理 : FrmBaseFrame
    {
        public Frm_工艺管理()
        {
            // Allocates a 2-by-8 string table before the designer controls are built.
            Array_明细 = new string[2, 8];
            InitializeComponent();
        }
        private void Frm_工艺管理_Load(object sender, EventArgs e)
        {
            // With automatic columns off, bound tables only fill the designer-defined columns and
            // add none of their own.
            dgv_加工记录.AutoGenerateColumns = dgv_main.AutoGenerateColumns = false;
            dgv_双窗口.AutoGenerateColumns = dgv_加工前明细.AutoGenerateColumns = dgv_加工后明细.AutoGenerateColumns = false;
            dgv_双窗口.Dock = DockStyle.Fill;
            // The start is midnight seven days back: at 15:30 on any day, the begin date becomes
            // 00:00:00 of the date a week earlier, while the end stays at the current moment.
            dtp_日期._BeginDate = DateTime.Parse(DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd") + " 00:00:00");
            dtp_日期._EndDate = DateTime.Now;
            dgv_加工记录.AddSpanHeader(2, 8, "加工前物料");
            dgv_加工记录.AddSpanHeader(10, 8, "加工后物料");
            dgv_main.AddSpanHeader(2, 3, "加工前物料");
            dgv_main.AddSpanHeader(5, 3, "加工后物料");
            dgv_加工前明细.AddSpanHeader(0, 4, "加工前物料");
            dgv_加工后明细.AddSpanHeader(0, 4, "加工后物料");
            // Operators without the 查看金额 business right get the price and amount columns hidden
            // and lose export and print on dgvToolButton2.
            bool bl_权限 = biz_Right.os_NowOperatorRights.HaveRight("业务权限", "查看金额");
            if (!bl_权限)
            {
                dgv_加工记录.Columns["单价"].Visible = false;
                dgv_加工记录.Columns["金额"].Visible = false;
                dgvToolButton2.isToExcelAndPrint = false;
            }
            refreshDgv_工艺模板();
        }
        //获取生产模板
        private void refreshDgv_工艺模板()
        {
            //清空
            dgv_main.Rows.Clear();
            // Each result row is one detail line of a template; the CASE maps raw-material lines
            // to 加工前 and every other kind to 加工后.
            string str = @"select 工艺.工艺ID as GongyiId,工艺.是否停用 as MingXi,工艺.工艺名称 as 品名,case when 工艺明细.原料或产品='原料Tag' then '加工前' else '加工后' end as Pagename,商品档案.品名 as Name,isnull(商品档案.规格,'') as GuiGe,工艺明细.数量 as Num,商品档案.单位 as DanWei,工艺.备注 as 备注 from 工艺,工艺明细,商品档案 where 工艺明细.工艺ID=工艺.工艺ID and 商品档案.商品ID=工艺明细.商品ID";
            if (txt_品名.Text.Trim() != "")
            {
                // Single quotes are doubled before the name is placed inside the quoted literal,
                // so a name such as a'b becomes a''b.
                str += " and 工艺.工艺名称='" + txt_品名.Text.Trim().Replace("'", "''") + "'";
            }
            if(!chk_显示停用工艺.Checked)
            {
                // Without the checkbox, disabled templates (是否停用 "0") are left out.
                str += " and isnull(工艺.是否停用,'')<>'0'";
            }
            // Ordering by template ID is required, because the loop below starts a new grid row
            // whenever the ID changes, so unsorted rows would split one template across several
            // rows.
            str += " order by 工艺.工艺ID,工艺明细.工艺明细ID";
            DataSet ds = Frame.Database.base_db.dbFunction.GetDataSet(str);
            if (ds != null)
            {
                // int_序号 holds the template ID of the row being built; starting at 0 lets the
                // first record open a row.
                int int_序号 = 0;
                DataGridViewRow row = null;
                // Index 0 gathers names, index 1 quantities and index 2 units for one side of the
                // current template.
                string[] ar_加工前 = new string[3];
                string[] ar_加工后 = new string[3];
                foreach (DataRow r in ds.Tables[0].Rows)
                {
                    //序号共用
                    if (Convert.ToInt32(r["GongyiId"]) != int_序号)
                    {
                        // Before a new row is started, the previous template's gathered strings
                        // are written into its row.
                        if (row != null)
                        {
                            row.Cells["加工前_品名"].Value = ar_加工前[0];
                            row.Cells["加工后_品名"].Value = ar_加工后[0];
                            row.Cells["加工前_数量"].Value = ar_加工前[1];
                            row.Cells["加工后_数量"].Value = ar_加工后[1];
                            row.Cells["加工前_单位"].Value = ar_加工前[2];
                            row.Cells["加工后_单位"].Value = ar_加工后[2];
                        }
                        dgv_main.Rows.Add();
                        row = dgv_main.Rows[dgv_main.RowCount - 1];
                        row.Cells["GongyiId"].Value = r["GongyiId"];
                        row.Cells["col_品名"].Value = r["品名"];
                        row.Cells["MingXi"].Value = r["MingXi"];
                        ar_加工前[0] = ar_加工前[1] = ar_加工前[2] = "";
                        ar_加工后[0] = ar_加工后[1] = ar_加工后[2] = "";
                        int_序号 = Convert.ToInt32(r["GongyiId"]);
                    }
                    if (r["Pagename"].ToString() == "加工前")
                    {
                        // Separators are added to all three fields at once so the nth name,
                        // quantity and unit line up; two materials give, for example, 'A*x;B*y',
                        // '1.00;2.50' and 'kg;pcs'.
                        if (ar_加工前[0] != "")
                        {
                            ar_加工前[0] += ";";
                            ar_加工前[1] += ";";
                            ar_加工前[2] += ";";
                        }
                        ar_加工前[0] = ar_加工前[0] + r["Name"].ToString() + "*" + r["GuiGe"].ToString();
                        ar_加工前[1] += Convert.ToDecimal(r["Num"]).ToString("F2");
                        ar_加工前[2] += r["DanWei"].ToString();
                    }
                    else
                    {
                        if (ar_加工后[0] != "")
                        {
                            ar_加工后[0] += ";";
                            ar_加工后[1] += ";";
                            ar_加工后[2] += ";";
                        }
                        ar_加工后[0] = ar_加工后[0] + r["Name"].ToString() + r["GuiGe"].ToString();
                        ar_加工后[1] += Convert.ToDecimal(r["Num"]).ToString("F2");
                        ar_加工后[2] += r["DanWei"].ToString();
                    }
                }
                // The last template has no following ID change to trigger its write, so its
                // strings are flushed here.
                if (row != null)
                {
                    row.Cells["加工前_品名"].Value = ar_加工前[0];
                    row.Cells["加工后_品名"].Value = ar_加工后[0];
                    row.Cells["加工前_数量"].Value = ar_加工前[1];
                    row.Cells["加工后_数量"].Value = ar_加工后[1];
                    row.Cells["加工前_单位"].Value = ar_加工前[2];
                    row.Cells["加工后_单位"].Value = ar_加工后[2];
                }
                // The count is grid rows, that is templates, not detail lines.
                txt_合计.Text = "合计: " + dgv_main.Rows.Count.ToString() + "种";
            }
            else
            {
                txt_合计.Text = "";
            }
            Control_按钮();
        }
        private void refreshDgv_工艺模板_双窗口()
        {
            // The 1=1 clause lets the optional filter be appended with a leading and.
            string str = @"select 工艺.工艺ID as GongyiId,工艺.是否停用 as MingXi,工艺.工艺名称 as 品名,工艺.备注 as 备注 from 工艺 where 1=1";
            if (!chk_显示停用工艺.Checked)
            {
                str += " and isnull(工艺.是否停用,'')<>'0'";
            }

            DataSet ds = Frame.Database.base_db.dbFunction.GetDataSet(str);
            if (ds != null)
            {
                dgv_双窗口.DataSource = ds.Tables[0];
                txt_合计.Text = "合计: " + dgv_双窗口.Rows.Count.ToString() + "种";
            }
            else
            {
                dgv_双窗口.DataSource = null;
                txt_合计.Text = "";
            }
            Control_按钮();
        }

        //获取加工明细
        private void refreshDgv_加工明细()
        {            
            DataSet ds;
            // Both detail grids are cleared first, so they stay empty when no template list is
            // bound or no row is selected.
            dgv_加工前明细.DataSource = dgv_加工后明细.DataSource = null;
            if(dgv_双窗口.DataSource == null)
            {
               return;
            }
            if (dgv_双窗口.CurrentRow == null)
            {
                return;
            }
            string str = dgv_双窗口.CurrentRow.Cells["col_GongyiId"].Value.ToString();
            // The same template ID is queried twice, once with the raw-material tag for the before
            // grid and once with the product tag for the after grid.
            ds = new db_GongYi_Detail().Get_明细(str, "原料Tag");
            if (ds == null)
            {
               dgv_加工前明细.DataSource = null;
            }
            else
            {
                dgv_加工前明细.DataSource = ds.Tables[0];
            }
            ds = new db_GongYi_Detail().Get_明细(str, "产品Tag");

            if (ds == null)
            {
                dgv_加工后明细.DataSource = null;
            }
            else
            {
                dgv_加工后明细.DataSource = ds.Tables[0];
            }
        }

        private void btn_新增模板_Click(object sender, EventArgs e)
        {
            // The view is captured before the dialog opens: a visible panel_down means the
            // two-window view is active, so that list is reloaded instead of the main grid.
            bool XinZengorXiuGai = true;
            if (panel_down.Visible)
            {
                XinZengorXiuGai = false;
            }
            FrmD_工艺模板编辑 frmD = new FrmD_工艺模板编辑();
            frmD._str_新增或修改 = "新增";
            // Nothing is refreshed when the dialog is closed without OK.
            if (frmD.ShowDialog() == DialogResult.OK)
            {
                if (XinZengorXiuGai)
                {
                    refreshDgv_工艺模板();
                }
                else
                {
                    refreshDgv_工艺模板_双窗口();
                }
            }
        }
    }
}

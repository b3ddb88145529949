using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Frame;
using DtBase = Parameters.db_FinanceRecord;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Common;


namespace Finance
{
    public partial class Frm_FinanceRecord : FrmBaseFrame
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetCond()
        {
            string cond = "";
            if (tabControl_查账.SelectedTab == tabItem_资产)
            {
                if (tree_资产.SelectedNode == null || tree_资产.SelectedNode.Tag.ToString() == "?")
                    cond = cond + "";
                else if (tree_资产.SelectedNode.Tag.ToString() == "B")
                    cond = cond + "";
                else if (tree_资产.SelectedNode.Tag.ToString() == "A5")
                    cond = cond + "";
                else if (tree_资产.SelectedNode.Tag.ToString() == "")
                    cond = cond + "";
                else if (tree_资产.SelectedNode.Tag != null)
                    cond = cond + "" + Convert.ToInt32(tree_资产.SelectedNode.Tag);

                string[] A = new string[6];
                A[0] = cond;
                A[1] = "";
                A[2] = date_日期资产.StartDate;
                A[3] = "";
                A[4] = date_日期资产.EndDate;
                A[5] = "";
                cond = string.Concat(A);
                cond = cond + (chk_显示作废项资产.Checked ? "" : "");
                if (Query_资产查询.Text != "")
                    cond = cond + "" + Query_资产查询.Text;
            }
            else
            {
                if (tree_经营.SelectedNode != null && tree_经营.SelectedNode.Tag.ToString() != "BE")
                {
                    if (tree_经营.SelectedNode.Tag.ToString() == "A3")
                        cond = cond + "";
                    else if (tree_经营.SelectedNode.Tag.ToString() == "A2")
                        cond = cond + "";
                    else if (tree_经营.SelectedNode.Tag.ToString() == "H")
                        cond = cond + "";
                    else if (tree_经营.SelectedNode.Tag != null)
                        cond = cond + "" + Convert.ToInt32(tree_经营.SelectedNode.Tag);
                }

                string[] A = new string[6];
                A[0] = cond;
                A[1] = "";
                A[2] = date_日期经营.StartDate;
                A[3] = "";
                A[4] = date_日期经营.EndDate;
                A[5] = "";
                cond = string.Concat(A);
                cond = cond + (chk_显示作废项经营.Checked ? "" : "");
                if (Query_经营查询.Text != "")
                    cond = cond + "" + Query_经营查询.Text;
            }
            cond = cond + "";
            return cond;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshData()
        {
            string Cond = GetCond();
            System.Data.DataSet ds;
            ds = (System.Data.DataSet)new DtBase().Select(Cond, 0);
            if (ds != null && ds.Tables[0].Rows.Count > _BigDgvCount)
            {
                FrmD_CommonDialog frmD_CommonDialog = new FrmD_CommonDialog();
                frmD_CommonDialog.ShowTop("脱密中");
            }

            if (tabControl_查账.SelectedTab == tabItem_资产)
            {
                dgv_资产.DataSource = ((ds == null) ? null : ds.Tables[0]);
                txt_资产合计.Text = (ds != null) ? ("共计：" + dgv_资产.RowCount.ToString() + "个 合计：" + ds.Tables[0].Compute("Sum(填列数额)", "").ToString()) : "";
                this.RowPrintColor("!strike", dgv_资产);
                do_Dgv填充流转字段_资产(ds);
            }
            else
            {
                dgv_经营.DataSource = ((ds == null) ? null : ds.Tables[0]);
                txt_经营合计.Text = (ds != null) ? ("共计：" + dgv_经营.RowCount.ToString() + "个 合计：" + ds.Tables[0].Compute("Sum(填列数额)", "").ToString()) : "";
                this.RowPrintColor("!strike", dgv_经营);
                do_Dgv填充流转字段_经营(ds);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void do_Dgv填充流转字段_资产(System.Data.DataSet ds)
        {
            if (dgv_资产.Rows.Count < 1)
                return;
            if (dgv_资产.Rows.Count > _BigDgvCount)
                return;
            if (ds == null)
                return;

            for (int i = 0; i < dgv_资产.Rows.Count; i = i + 1)
            {
                string organType = dgv_资产.Rows[i].Cells["collectDepID"].Value.ToString();
                if (organType != "H")
                    continue;

                int rowIndex = Convert.ToInt32(dgv_资产.Rows[i].Cells[""].Value);
                decimal sum = Convert.ToDecimal(dgv_资产.Rows[i].Cells["灰码_填列数额"].Value);
                bool subTotal = (sum == 0);
                rowIndex = subTotal ? rowIndex + 1 : rowIndex - 1;

                System.Data.DataView dv = new System.Data.DataView(ds.Tables[0]);
                dv.RowFilter = "" + rowIndex.ToString();
                if (dv.Count < 1)
                    continue;

                string fieldname = subTotal ? "" : "";
                fieldname = fieldname + dv[0][""].ToString();
                dgv_资产.Rows[i].Cells[""].Value = fieldname;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void do_Dgv填充流转字段_经营(System.Data.DataSet ds)
        {
            if (dgv_经营.Rows.Count < 1)
                return;
            if (dgv_经营.Rows.Count > _BigDgvCount)
                return;
            if (ds == null)
                return;

            for (int i = 0; i < dgv_经营.Rows.Count; i = i + 1)
            {
                string organType = dgv_经营.Rows[i].Cells["collectDepID"].Value.ToString();
                if (organType != "H")
                    continue;

                int rowIndex = Convert.ToInt32(dgv_经营.Rows[i].Cells[""].Value);
                decimal sum = Convert.ToDecimal(dgv_经营.Rows[i].Cells["汇总_填列数额"].Value);
                bool subTotal = (sum == 0);
                rowIndex = subTotal ? rowIndex + 1 : rowIndex - 1;

                System.Data.DataView dv = new System.Data.DataView(ds.Tables[0]);
                dv.RowFilter = "" + rowIndex.ToString();
                if (dv.Count < 1)
                    continue;

                string fieldname = subTotal ? "" : "";
                fieldname = fieldname + dv[0][""].ToString();
                dgv_经营.Rows[i].Cells[""].Value = fieldname;
            }
        }
    }
}

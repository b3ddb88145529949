/*
 * Builds a side-by-side processing-record grid. It queries v_加工记录 for a date range and an optional
 * part name/code filter, then takes the distinct FID values. For each FID, the FKind=0 rows and
 * FKind=1 rows are paired by position into one output row, with the first kind in the "1" columns
 * and the second kind in the "2" columns. The result is bound to dgv_加工记录, a row total is shown,
 * and set_加工记录_背景色 is called last.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Stock
{
    public partial class Frm_工艺管理 : Frame.FrmBaseFrame
    {
        private void btn_查找_Click(object sender, EventArgs e)
        {
            #region  全局方法定义
            string sql = null;  //sql语句
            DataSet ds = null;  //返回数据
            DataTable dt_Right_body = null;
            DataTable dt_编号 = null;
            #endregion

            // Unbinding first means an empty query result leaves the grid blank rather than
            // showing the previous search.
            dgv_加工记录.DataSource = null;

            #region SQL语句
            string[] str = new string[5];
            str[0] = "select a.* from v_加工记录 a where a.FDate >= '";
            // Only the date part of each picker is used, and fixed 00:00:00 and 23:59:59 bounds
            // are appended, so every record on the end day is included.
            str[1] = dtp_日期._BeginDate.ToString("yyyy-MM-dd");
            str[2] = " 00:00:00' and a.FDate <= '";
            str[3] = dtp_日期._EndDate.ToString("yyyy-MM-dd");
            str[4] = " 23:59:59'";
            sql = string.Concat(str);
            // The always-true clause lets the optional filter below be appended with a plain "
            // and".
            sql += " and 1=1";
            #endregion

            #region 检查控件
            if (txt_品名或拼音码.Text.Trim() != "")
            {
                // Doubling single quotes keeps the typed text inside the SQL string literal, so a
                // name such as O'Brien still matches.
                string describe = txt_品名或拼音码.Text.Replace("'", "''");
                sql += " and (a.FPartName like '%" + describe + "%' or a.FPartCode like '%" + describe + "%') ";
            }
            #endregion

            ds = Frame.Database.base_db.dbFunction.GetDataSet(sql);


            #region 返回数据集判断
            // A null dataset clears the total and returns, leaving the grid unbound.
            if (ds == null)
            {
                txt_加工记录合计.Text = "";
                return;
            }
            #endregion

            #region 表格
            dt_Right_body = new DataTable();
            dt_Right_body.Columns.Add("FID", typeof(int));
            dt_Right_body.Columns.Add("FDate", typeof(DateTime));
            dt_Right_body.Columns.Add("FBarCode1", typeof(string));
            dt_Right_body.Columns.Add("部门1", typeof(string));
            dt_Right_body.Columns.Add("操作员1", typeof(string));
            dt_Right_body.Columns.Add("FCount1", typeof(decimal));
            dt_Right_body.Columns.Add("FHour1", typeof(decimal));
            dt_Right_body.Columns.Add("备注1", typeof(string));
            dt_Right_body.Columns.Add("审核人1", typeof(string));
            dt_Right_body.Columns.Add("操作人1", typeof(string));
            dt_Right_body.Columns.Add("FBarCode2", typeof(string));
            dt_Right_body.Columns.Add("部门2", typeof(string));
            dt_Right_body.Columns.Add("操作员2", typeof(string));
            dt_Right_body.Columns.Add("FCount2", typeof(decimal));
            dt_Right_body.Columns.Add("FHour2", typeof(decimal));
            dt_Right_body.Columns.Add("备注2", typeof(string));
            dt_Right_body.Columns.Add("审核人2", typeof(string));
            dt_Right_body.Columns.Add("操作人2", typeof(string));
            dt_Right_body.Columns.Add("批号", typeof(string));
            dt_Right_body.Columns.Add("FPartCode", typeof(string));
            dt_Right_body.Columns.Add("FPartName", typeof(string));
            #endregion

            // Passing true to ToTable keeps one row per distinct FID, so each id is processed
            // once.
            dt_编号 = ds.Tables[0].DefaultView.ToTable(true, new string[] { "FID" });

            #region 填充表格内数据
            foreach (DataRow dr_row in dt_编号.Rows)
            {
                int m_id = int.Parse(dr_row["FID"].ToString());

                // Both views are the same DefaultView object, so each filter is copied out with
                // ToTable before the next RowFilter replaces it.
                DataView dv_first = ds.Tables[0].DefaultView;
                dv_first.RowFilter = "FKind=0 and FID=" + m_id;
                DataTable dt_first = dv_first.ToTable();

                DataView dv_second = ds.Tables[0].DefaultView;
                dv_second.RowFilter = "FKind=1 and FID=" + m_id;
                DataTable dt_second = dv_second.ToTable();

                // An FID is skipped unless it has at least one row of each kind, so unpaired ids
                // never appear in the grid.
                if (dt_first == null || dt_first.Rows.Count == 0 || dt_second == null || dt_second.Rows.Count == 0)
                {
                    continue;
                }

                // The output gets as many rows as the longer side. For example, 3 FKind=0 rows and
                // 1 FKind=1 row give 3 rows, and rows 2 and 3 leave every "2" column as DBNull.
                int m_count = dt_first.Rows.Count > dt_second.Rows.Count ? dt_first.Rows.Count : dt_second.Rows.Count;

                for (int i = 0; i < m_count; i++)
                {
                    // These shared values are defaulted here and overwritten below, because at
                    // least one side always has a row at index i.
                    DateTime m_dateTime = DateTime.MinValue;
                    int m_编号 = 0;
                    string m_批号 = "";
                    string m_FPartCode = "";
                    string m_FPartName = "";
                    DataRow dr = dt_Right_body.NewRow();

                    if (i < dt_first.Rows.Count)
                    {
                        DataRow dr_first = dt_first.Rows[i];
                        m_编号 = Convert.ToInt32(dr_first["FID"]);
                        m_dateTime = Convert.ToDateTime(dr_first["FDate"]);
                        m_批号 = Convert.ToString(dr_first["FPiHao"]);
                        m_FPartCode = Convert.ToString(dr_first["FPartCode"]);
                        m_FPartName = Convert.ToString(dr_first["FPartName"]);

                        dr["FBarCode1"] = Convert.ToString(dr_first["FBarCode"]);
                        dr["部门1"] = Convert.ToString(dr_first["部门"]);
                        dr["操作员1"] = Convert.ToString(dr_first["操作员"]);
                        dr["FCount1"] = Convert.ToDecimal(dr_first["FCount"]);
                        dr["FHour1"] = Convert.ToDecimal(dr_first["FHour"]);
                        dr["备注1"] = Convert.ToString(dr_first["备注"]);
                        dr["操作人1"] = Convert.ToString(dr_first["操作人"]);
                        dr["审核人1"] = Convert.ToString(dr_first["审核人"]);
                    }

                    if (i < dt_second.Rows.Count)
                    {
                        DataRow dr_second = dt_second.Rows[i];
                        // A zero id means no FKind=0 row exists at this index, so the id, date,
                        // batch and part fields come from the FKind=1 row. When both rows exist,
                        // the first side's values are kept.
                        if (m_编号 == 0)
                        {
                            m_编号 = Convert.ToInt32(dr_second["FID"]);
                            m_dateTime = Convert.ToDateTime(dr_second["FDate"]);
                            m_批号 = Convert.ToString(dr_second["FPiHao"]);
                            m_FPartCode = Convert.ToString(dr_second["FPartCode"]);
                            m_FPartName = Convert.ToString(dr_second["FPartName"]);
                        }

                        dr["FBarCode2"] = Convert.ToString(dr_second["FBarCode"]);
                        dr["部门2"] = Convert.ToString(dr_second["部门"]);
                        dr["操作员2"] = Convert.ToString(dr_second["操作员"]);
                        dr["FCount2"] = Convert.ToDecimal(dr_second["FCount"]);
                        dr["FHour2"] = Convert.ToDecimal(dr_second["FHour"]);
                        dr["备注2"] = Convert.ToString(dr_second["备注"]);
                        dr["操作人2"] = Convert.ToString(dr_second["操作人"]);
                        dr["审核人2"] = Convert.ToString(dr_second["审核人"]);
                    }

                    // The shared columns are set after both sides have been read, so they hold
                    // whichever side supplied them.
                    dr["FID"] = m_编号;
                    dr["FDate"] = m_dateTime;
                    dr["批号"] = m_批号;
                    dr["FPartCode"] = m_FPartCode;
                    dr["FPartName"] = m_FPartName;

                    dt_Right_body.Rows.Add(dr);
                }
            }
            #endregion

            dgv_加工记录.DataSource = dt_Right_body;
            // The total counts paired output rows, not distinct FIDs. In the 3-and-1 example
            // above, one FID adds 3 to the count.
            txt_加工记录合计.Text = "合计:" + ((DataTable)dgv_加工记录.DataSource).Rows.Count.ToString() + "条";
            set_加工记录_背景色();
        }
    }
}

// Members the goods import's pieces call that no file defines: the grid as a table of texts (with the row's
// RowIndex, which the duplicate checks filter on) and a row test on that table.
using System;
using System.Data;
using System.Windows.Forms;

namespace ItemsSetting
{
    public partial class Frm_LoadExcel_商品资料
    {
        private static DataTable GetDataTable(DataGridView dgv, bool withRowIndex)
        {
            DataTable dt = new DataTable();
            foreach (DataGridViewColumn col in dgv.Columns)
                dt.Columns.Add(col.Name, typeof(string));
            if (withRowIndex)
                dt.Columns.Add("RowIndex", typeof(int));
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (row.IsNewRow)
                    continue;
                DataRow dr = dt.NewRow();
                foreach (DataGridViewColumn col in dgv.Columns)
                    dr[col.Name] = Convert.ToString(row.Cells[col.Index].Value);
                if (withRowIndex)
                    dr["RowIndex"] = row.Index;
                dt.Rows.Add(dr);
            }
            return dt;
        }

        private static bool IsExist(DataTable dt, string filter)
        {
            return dt.Select(filter).Length > 0;
        }
    }
}

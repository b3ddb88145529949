using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Stock
{
    /// <summary>
    /// Helpers the Stock windows call on their controls as if they were members (written from the callers;
    /// no part defined them). Calls from a worker thread go through the control's Invoke.
    /// </summary>
    internal static class ControlHelpers
    {
        private static void Run(Control c, Action a)
        {
            if (c.InvokeRequired) c.Invoke(a); else a();
        }

        public static void SetEnabled(this Control c, bool value) { Run(c, () => c.Enabled = value); }

        public static void SetVisible(this Control c, bool value) { Run(c, () => c.Visible = value); }

        public static void SetFocus(this Control c) { Run(c, () => c.Focus()); }

        /// <summary>Read-only state of an input box (true = read-only).</summary>
        public static void Set只读状态(this TextBoxBase c, bool value) { Run(c, () => c.ReadOnly = value); }

        /// <summary>The text a query takes from an input control.</summary>
        public static string QueryValue(this Control c) { return c.Text.Trim(); }

        public static string GetCellStr(this DataGridView dgv, int row, string col)
        {
            object v = dgv.Rows[row].Cells[col].Value;
            return v == null || v == DBNull.Value ? "" : v.ToString();
        }

        public static void SetCellValue(this DataGridView dgv, int row, string col, object value)
        {
            dgv.Rows[row].Cells[col].Value = value;
        }

        /// <summary>The cell as a number; 0 when the row is missing or the cell is empty or not a number.</summary>
        public static double SafeGetFloat(this DataGridView dgv, int row, string col)
        {
            if (row < 0 || row >= dgv.Rows.Count) return 0;
            double d;
            return double.TryParse(dgv.GetCellStr(row, col), out d) ? d : 0;
        }

        /// <summary>Shows the table's rows in the grid (null empties the grid).</summary>
        public static void SafeSetRows(this DataGridView dgv, DataTable table)
        {
            Run(dgv, () => dgv.DataSource = table);
        }

        /// <summary>The column's cell texts joined by commas, leaving out cells whose text is <paramref name="except"/>.</summary>
        public static string Get_Column_Values_To_Array(this DataGridView dgv, string col, string except)
        {
            List<string> values = new List<string>();
            foreach (DataGridViewRow r in dgv.Rows)
            {
                if (r.IsNewRow) continue;
                string s = r.Cells[col].Value == null ? "" : r.Cells[col].Value.ToString();
                if (s != except) values.Add(s);
            }
            return string.Join(",", values.ToArray());
        }

        /// <summary>Hides the rows whose cell in <paramref name="col"/> shows <paramref name="value"/>.</summary>
        public static void SetRowVisibleByCells(this DataGridView dgv, string col, string value)
        {
            CurrencyManager cm = dgv.DataSource == null ? null : (CurrencyManager)dgv.BindingContext[dgv.DataSource, dgv.DataMember];
            if (cm != null) cm.SuspendBinding();
            foreach (DataGridViewRow r in dgv.Rows)
            {
                if (r.IsNewRow) continue;
                object v = r.Cells[col].Value;
                if ((v == null ? "" : v.ToString()) == value) r.Visible = false;
            }
            if (cm != null) cm.ResumeBinding();
        }

        /// <summary>Moves the current cell <paramref name="step"/> visible columns left or right; past the row's
        /// end it goes on in the next/previous row when <paramref name="nextRow"/> is set.</summary>
        public static void A_MoveCell(this DataGridView dgv, int step, bool nextRow)
        {
            if (dgv.CurrentCell == null) return;
            if (dgv.IsCurrentCellInEditMode) dgv.EndEdit();
            List<DataGridViewColumn> cols = new List<DataGridViewColumn>();
            for (DataGridViewColumn c = dgv.Columns.GetFirstColumn(DataGridViewElementStates.Visible); c != null;
                 c = dgv.Columns.GetNextColumn(c, DataGridViewElementStates.Visible, DataGridViewElementStates.None))
                cols.Add(c);
            int col = cols.IndexOf(dgv.CurrentCell.OwningColumn) + step;
            int row = dgv.CurrentCell.RowIndex;
            if (col < 0 || col >= cols.Count)
            {
                if (!nextRow) return;
                row += step > 0 ? 1 : -1;
                if (row < 0 || row >= dgv.Rows.Count) return;
                col = step > 0 ? 0 : cols.Count - 1;
            }
            dgv.CurrentCell = dgv.Rows[row].Cells[cols[col].Index];
        }
    }
}

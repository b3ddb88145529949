// Small classes Query's windows use that no part reachable from Query defines (each says what calls it).
using System;

namespace Query
{
    /// <summary>
    /// Cross table (the turnover and slow-seller charts' G_功能.Get_交叉表 / convertColumnRowForDataTable / ToCrossTable,
    /// which nothing defines): one row per value of keyColumn, one column per value of headerColumn holding the sum
    /// of valueColumn, and keyColumn last (the charts read the series from the first columns, the group from the last).
    /// </summary>
    internal static class CrossTable
    {
        internal static System.Data.DataTable Make(System.Data.DataTable table, string keyColumn, string headerColumn, string valueColumn)
        {
            // no columns named (the profit chart's call): its query already gives the values first and the group last
            if (keyColumn == "" && headerColumn == "" && valueColumn == "")
                return table;
            System.Data.DataTable result = new System.Data.DataTable();
            foreach (System.Data.DataRow r in table.Rows)
            {
                string h = Convert.ToString(r[headerColumn]);
                if (!result.Columns.Contains(h))
                    result.Columns.Add(h, typeof(decimal));
            }
            result.Columns.Add(keyColumn, table.Columns[keyColumn].DataType);
            var rows = new System.Collections.Generic.Dictionary<string, System.Data.DataRow>();
            foreach (System.Data.DataRow r in table.Rows)
            {
                string k = Convert.ToString(r[keyColumn]);
                System.Data.DataRow row;
                if (!rows.TryGetValue(k, out row))
                {
                    row = result.NewRow();
                    row[keyColumn] = r[keyColumn];
                    foreach (System.Data.DataColumn c in result.Columns)
                        if (c.ColumnName != keyColumn) row[c] = 0m;
                    result.Rows.Add(row);
                    rows[k] = row;
                }
                string h = Convert.ToString(r[headerColumn]);
                row[h] = (decimal)row[h] + Frame.DataType.decimal_from_obj(r[valueColumn]);
            }
            return result;
        }
    }

    /// <summary>Query's copy of the runtime type-token hook (a token means something only in its caller's module); it does nothing.</summary>
    internal class JIeEb4un8IMKPGyRAi
    {
        internal class M3rVYw9C4dON5ByYfI
        {
            internal static RuntimeTypeHandle mudqM2pVTrmC3(int token) { return default(RuntimeTypeHandle); }
        }
    }
}

/*
 * Static helpers that take loosely typed object arguments, cast each one to a concrete grid, data,
 * database or form type, and forward a single call, returning its result. They keep no state and
 * need no call order, so a caller can chain them: GetCurrentRow, then GetCells, GetCell and
 * GetCellValue reads one cell. An argument of the wrong type throws InvalidCastException at the
 * cast.
 */
using System.Data;
using System.Windows.Forms;
using grproLib;

namespace Query
{
    public partial class FrmQ_网店销售查询 : Frame.FrmBaseFrame
    {
        internal static object GetTable(object tables, int index)
        {
            return ((DataTableCollection)tables)[index];
        }

        internal static void SetDataSource(object grid, object dataSource)
        {
            ((DataGridView)grid).DataSource = dataSource;
        }

        internal static int GetRowCount(object grid)
        {
            return ((DataGridView)grid).RowCount;
        }

        internal static decimal GetSumFromGrid(object grid, object columnName, object condition)
        {
            // Sums the named column over the grid through the shared Frame helper, passing the
            // condition string through unchanged.
            return Frame.CommFun.GetSumFrom_Dgv((DataGridView)grid, (string)columnName, (string)condition);
        }

        internal static object GetCurrentRow(object grid)
        {
            return ((DataGridView)grid).CurrentRow;
        }

        internal static bool IsNewRow(object row)
        {
            // Checks for the grid's trailing placeholder row for new entries.
            return ((DataGridViewRow)row).IsNewRow;
        }

        internal static object GetCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        internal static object GetCell(object cells, object columnName)
        {
            return ((DataGridViewCellCollection)cells)[(string)columnName];
        }

        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        internal static object SelectZhangInfoByPiaoID(object zhangDb, object piaoId)
        {
            return ((Parameters.db_Zhang_Out)zhangDb).SelectZhangInfoByPiaoID((string)piaoId);
        }

        internal static object SelectPiaoZhangByCond(object piaoDb, object condition)
        {
            return ((Parameters.db_Piao_Out)piaoDb).selectPiaoZhangByCond((string)condition);
        }

        internal static object ConcatValues(object values)
        {
            // Joins the array elements into one string, so values must be an object array.
            return string.Concat((object[])values);
        }

        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        internal static object FilterSpecialChars(object text)
        {
            return Common.CommonBiz.To_过滤特殊字符((string)text);
        }
    }
}

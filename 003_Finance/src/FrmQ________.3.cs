/*
 * Provides FrmQ_往来记录_应付 with static helpers that each take their arguments as object, cast them to
 * one concrete type and make a single call or property access. A wrong argument type fails at the
 * cast with InvalidCastException before any work is done. NoInlining keeps each helper as its own
 * call frame. The helpers share no state; only GetNowOperatorRights reads a static value, and it
 * does so on every call. The order that matters is in the enumerator helpers: GetEnumeratorOf,
 * then MoveNext, then GetCurrent only after MoveNext has returned true.
 */
namespace Finance
{
    using Common;
    using Frame;
    using Parameters;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class FrmQ_往来记录_应付 : FrmBaseFrame
    {
        /// <summary>
        /// With performLayout true, ResumeLayout runs any layout work held back since SuspendLayout
        /// right away. With false, that work waits for the next layout pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control) control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// EndInit closes a BeginInit batch, so the component applies the property values set
        /// between the two calls in one step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void 对象初始化完毕(object initializable)
        {
            ((ISupportInitialize) initializable).EndInit();
        }

        /// <summary>
        /// The cast is to the DotNetBar TabControl, so a standard WinForms TabControl passed here
        /// throws instead of resuming.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeTabControlLayout(object tabControl, bool performLayout)
        {
            ((DevComponents.DotNetBar.TabControl) tabControl).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Forces a layout pass now rather than waiting for one to be queued.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((Control) control).PerformLayout();
        }

        /// <summary>
        /// Has the same body as ResumeControlLayout, so either helper gives the same result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutOf(object control, bool performLayout)
        {
            ((Control) control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Delegates are immutable, so the caller must store the returned value back into its
        /// handler field for the change to take effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object 连接(object source, object value)
        {
            // If either argument is null, the other is returned. Combining A with B gives the
            // invocation list A, B.
            return Delegate.Combine((Delegate) source, (Delegate) value);
        }

        /// <summary>
        /// As with 连接, the caller must keep the returned delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object 移除(object source, object value)
        {
            // Takes out the last occurrence of value's invocation list. It returns source
            // unchanged if value is not found, and null if nothing remains.
            return Delegate.Remove((Delegate) source, (Delegate) value);
        }

        /// <summary>
        /// With false, the grid does not add a column for each property of the bound source, so
        /// only columns defined beforehand are shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoGenerateColumns(object dataGridView, bool value)
        {
            ((DataGridView) dataGridView).AutoGenerateColumns = value;
        }

        /// <summary>
        /// Local time, not UTC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// text must be a string or null, or the cast throws before AddSpanHeader is reached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSpanHeader(object dataGridViewEx, int columnIndex, int count, object text)
        {
            ((DataGridViewEx) dataGridViewEx).AddSpanHeader(columnIndex, count, (string) text);
        }

        /// <summary>
        /// Assigning a new source rebuilds the grid's rows from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataSource(object dataGridView, object dataSource)
        {
            ((DataGridView) dataGridView).DataSource = dataSource;
        }

        /// <summary>
        /// id must already be a string; a boxed number throws at the cast instead of being
        /// converted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QuerySupplierByID(object id)
        {
            return biz_Supplier.Query_oByID((string) id);
        }

        /// <summary>
        /// Reads the _BeginDate field directly, with no check against _EndDate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetBeginDate(object dateInterval)
        {
            return ((DateInterval) dateInterval)._BeginDate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetEndDate(object dateInterval)
        {
            return ((DateInterval) dateInterval)._EndDate;
        }

        /// <summary>
        /// Null elements count as empty text, so {"a", null, "b"} gives "ab".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatArray(object values)
        {
            return string.Concat((string[]) values);
        }

        /// <summary>
        /// Null parts count as empty text, so ("x", null, "y") gives "xy".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat3(object first, object second, object third)
        {
            return string.Concat((string) first, (string) second, (string) third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat2(object first, object second)
        {
            return string.Concat((string) first, (string) second);
        }

        /// <summary>
        /// Reads only Checked, not CheckState, so an indeterminate box reports its Checked value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object checkBox)
        {
            return ((CheckBox) checkBox).Checked;
        }

        /// <summary>
        /// The result is returned as object; callers cast it, for example with GetTables when it is
        /// a DataSet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectLaiWangRecordIn(object db, object condition)
        {
            return ((db_YingSF_rec) db).SelectLaiWangRecord_In((string) condition);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTables(object dataSet)
        {
            return ((DataSet) dataSet).Tables;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTable(object tables, int index)
        {
            // An index outside the collection throws rather than returning null.
            return ((DataTableCollection) tables)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRows(object dataGridView)
        {
            return ((DataGridView) dataGridView).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRow(object rows, int index)
        {
            // An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
            return ((DataGridViewRowCollection) rows)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCells(object row)
        {
            return ((DataGridViewRow) row).Cells;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellByName(object cells, object columnName)
        {
            // Throws ArgumentException if the grid has no column with that name.
            return ((DataGridViewCellCollection) cells)[(string) columnName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell)
        {
            // Value can be null or DBNull. Passing it to TrimString or StringEquals works only
            // when it is a string or null.
            return ((DataGridViewCell) cell).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimString(object text)
        {
            // Removes leading and trailing white space; a null argument throws
            // NullReferenceException.
            return ((string) text).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object left, object right)
        {
            // Ordinal, case-sensitive comparison of values. "A" and "a" are unequal, and two nulls
            // are equal.
            return ((string) left == (string) right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellByIndex(object cells, int index)
        {
            return ((DataGridViewCellCollection) cells)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellStyle(object cell)
        {
            // Style is the cell's own style object, so a change such as BackColor affects only
            // this cell.
            return ((DataGridViewCell) cell).Style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetLightGray()
        {
            return Color.LightGray;
        }

        /// <summary>
        /// The value is stored as given; any conversion happens when the grid formats or validates
        /// the cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object cell, object value)
        {
            ((DataGridViewCell) cell).Value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int SelectDetailCount(object db, object id)
        {
            return ((db_YingSF_rec) db).Select_Detail数目((string) id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectIn票号By付款记录ID(object db, object id)
        {
            return ((db_YingSF_rec) db).Select_In票号By付款记录ID((string) id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object rows)
        {
            // When the grid lets users add rows, the count includes the empty new-row line at the
            // bottom.
            return ((DataGridViewRowCollection) rows).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetSumFromDgv(object dataGridView, object columnName, object condition)
        {
            // Forwards the grid, column name and condition unchanged; the decimal result comes
            // straight from CommFun.GetSumFrom_Dgv.
            return CommFun.GetSumFrom_Dgv((DataGridView) dataGridView, (string) columnName, (string) condition);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetText(object control)
        {
            return ((Control) control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRows(object dataGridView)
        {
            // DataGridViewSelectedRowCollection derives from BaseCollection, so its count can be
            // read with GetCollectionCount; the count is 0 when nothing is selected.
            return ((DataGridView) dataGridView).SelectedRows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection)
        {
            return ((BaseCollection) collection).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRow(object selectedRows, int index)
        {
            return ((DataGridViewSelectedRowCollection) selectedRows)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text)
        {
            // Blocks until the user closes the box, which offers only an OK button.
            return MessageBox.Show((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryRecordByID(object id)
        {
            return biz_YingSF_rec.Query_oByID((string) id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNowOperatorRights()
        {
            // Read again on each call, so the result reflects the operator rights current at that
            // moment.
            return biz_Right.os_NowOperatorRights;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasRight(object rights, object module, object right)
        {
            return ((os_Right) rights).HaveRight((string) module, (string) right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object IsKillRecord(object record)
        {
            // The result is handed back as object and left for the caller to cast.
            return Parameters.CaiWu.付款记录.isKillRecord((o_YingSF_rec) record);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object left, object right)
        {
            return ((string) left != (string) right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageWithButtons(object text, object caption, MessageBoxButtons buttons)
        {
            // The return value tells which of the offered buttons closed the box, for example
            // DialogResult.Yes for YesNo.
            return MessageBox.Show((string) text, (string) caption, buttons);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSource(object record)
        {
            return ((o_YingSF_rec) record).来源;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object KillRecordPayable(object record)
        {
            // Forwards the record cast to o_YingSF_rec; the result is returned as object.
            return Parameters.CaiWu.付款记录.KillRecord_付款_应收应付((o_YingSF_rec) record);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object KillRecordOpening(object record)
        {
            // Forwards the record cast to o_YingSF_rec, like KillRecordPayable, but through
            // KillRecord_付款_期初.
            return Parameters.CaiWu.付款记录.KillRecord_付款_期初((o_YingSF_rec) record);
        }

        /// <summary>
        /// Invoking a null handler throws NullReferenceException, so callers must check for null
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeBoiledEventHandler(object handler, object sender)
        {
            ((BoiledEventHandler) handler).Invoke(sender);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMouseRowIndex(object eventArgs)
        {
            // RowIndex is -1 when the column header was clicked.
            return ((DataGridViewCellMouseEventArgs) eventArgs).RowIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form)
        {
            // Modal: returns only after the form closes, giving the form's DialogResult.
            return ((Form) form).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowIndex(object eventArgs)
        {
            // -1 for the column header row.
            return ((DataGridViewCellEventArgs) eventArgs).RowIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnIndex(object eventArgs)
        {
            // -1 for the row header column.
            return ((DataGridViewCellEventArgs) eventArgs).ColumnIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumn(object columns, int index)
        {
            return ((DataGridViewColumnCollection) columns)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object column)
        {
            return ((DataGridViewColumn) column).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentRow(object dataGridView)
        {
            // Null when the grid has no current cell, for example while it is empty.
            return ((DataGridView) dataGridView).CurrentRow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryRecordsByCond(object condition)
        {
            return biz_YingSF_rec.Query_osByCond((string) condition);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int Get付款记录ID(object record)
        {
            return ((o_YingSF_rec) record).付款记录ID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int StrToInt(object text)
        {
            return DataType.strToInt((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorOf(object enumerable)
        {
            // The enumerator starts before the first element, so MoveNext must be called before
            // GetCurrent.
            return ((IEnumerable) enumerable).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object enumerator)
        {
            // Valid only after MoveNext has returned true. Before that, or after it returns false,
            // the result is undefined or throws.
            return ((IEnumerator) enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IntFromObj(object value)
        {
            // Unlike StrToInt, this takes the value as it is without a string cast, so a boxed
            // number or a cell value can be passed directly.
            return DataType.int_from_obj(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurrentCell(object dataGridView, object cell)
        {
            ((DataGridView) dataGridView).CurrentCell = (DataGridViewCell) cell;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNext(object enumerator)
        {
            // Returns false once the sequence is exhausted, and also for an empty sequence on the
            // first call.
            return ((IEnumerator) enumerator).MoveNext();
        }

        /// <summary>
        /// Carries only the sender, with no event-args object, and is invoked through
        /// InvokeBoiledEventHandler.
        /// </summary>
        public delegate void BoiledEventHandler(object sender);
    }
}

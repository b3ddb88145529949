/*
 * Static helpers for the FrmQ_日报表 form, each marked NoInlining so it remains a real call. Most
 * take loosely typed object arguments, cast them to a WinForms, ADO.NET, DotNetBar, report or
 * db_NowLib type, and forward to a single member of that type. Their targets cover a sequence of
 * steps: suspending layout and styling panels, setting date pickers and combo items, querying
 * db_NowLib with strings, and reading the returned DataSet tables into grids or Frm_PrintBase
 * reports. They also cover embedding report forms as child controls. No state is held here: each
 * helper reads only its arguments or static members such as DateTime.Now and global_Set.str_成本核算.
 * Passing an object of the wrong type throws InvalidCastException at the cast, while a null passed
 * for a string parameter stays null through it.
 */
namespace Query
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using Common;
    using Frame;
    using Query;
    using Parameters;
    using Finance;

    public partial class FrmQ_日报表 : FrmBaseFrame
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            // Runs the static OZeqM2mzP48gc of cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT and returns
            // nothing, so any effect lies in that callee.
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.OZeqM2mzP48gc();
        }

        /// <summary>
        /// Returns, as an object, whatever ol99ukmDA yields for the integer key e; a caller needing
        /// text must cast it to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int e)
        {
            return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(e);
        }

        /// <summary>
        /// Constant true and false, kept as non-inlined calls so the value comes from a method call
        /// rather than a literal at the call site.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse()
        {
            return false;
        }

        /// <summary>
        /// With false, the grid keeps only the columns already defined on it instead of adding one
        /// per field of a later DataSource, so it must be set before SetGridDataSource for that
        /// binding to follow it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoGenerateColumns(object e, bool i)
        {
            ((DataGridView)e).AutoGenerateColumns = i;
        }

        /// <summary>
        /// A value of -1 clears the selection; any value below -1, or at or past the item count,
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(object e, int i)
        {
            ((ListControl)e).SelectedIndex = i;
        }

        /// <summary>
        /// Local wall-clock time including the time of day, not UTC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when i lies outside the picker's MinDate to MaxDate
        /// range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPickerValue(object e, DateTime i)
        {
            ((DateTimePicker)e).Value = i;
        }

        /// <summary>
        /// String + treats a null operand as empty, so Concat2("A", null) returns "A".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat2(object e, object i)
        {
            return ((string)e + (string)i);
        }

        /// <summary>
        /// Parses with the current culture: a null string yields DateTime.MinValue, and text that
        /// is not a date throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime ToDateTime(object e)
        {
            return Convert.ToDateTime((string)e);
        }

        /// <summary>
        /// Writes the _BeginDate field of a DateInterval directly; nothing here checks that begin
        /// precedes end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBeginDate(object e, DateTime i)
        {
            ((DateInterval)e)._BeginDate = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEndDate(object e, DateTime i)
        {
            ((DateInterval)e)._EndDate = i;
        }

        /// <summary>
        /// GetGridColumns, GetColumnByName and SetBandVisible chain together: the grid's column
        /// collection, then one column looked up by its Name, then showing or hiding it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object e)
        {
            return ((DataGridView)e).Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnByName(object e, object i)
        {
            return ((DataGridViewColumnCollection)e)[(string)i];
        }

        /// <summary>
        /// Hiding a column leaves it and its values in the grid, so only the display changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandVisible(object e, bool i)
        {
            ((DataGridViewBand)e).Visible = i;
        }

        /// <summary>
        /// Delegates to DataType.strToInt, which decides how empty or non-numeric text is treated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int StrToInt(object e)
        {
            return DataType.strToInt((string)e);
        }

        /// <summary>
        /// ComboBoxEx derives from ComboBox, so its Items is a ComboBox.ObjectCollection, which is
        /// the type AddComboItems casts to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboBoxExItems(object e)
        {
            return ((DevComponents.DotNetBar.Controls.ComboBoxEx)e).Items;
        }

        /// <summary>
        /// Appends the whole array after any existing items without clearing first, so filling
        /// twice repeats entries; a null array throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object e, object i)
        {
            ((ComboBox.ObjectCollection)e).AddRange((object[])i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object e, object i)
        {
            ((Control)e).Text = (string)i;
        }

        /// <summary>
        /// GetTypeFromClsid and CreateInstance form a two-step COM creation. An unregistered CLSID
        /// still yields a Type here, and the failure only surfaces as a COMException in
        /// CreateInstance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromClsid(Guid e)
        {
            return Type.GetTypeFromCLSID(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateInstance(Type e)
        {
            return Activator.CreateInstance(e);
        }

        /// <summary>
        /// ResolveTypeHandle maps an integer token to a RuntimeTypeHandle through mudqM2pVTrmC3,
        /// and GetTypeFromHandle turns such a handle into a Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return JIeEb4un8IMKPGyRAi.M3rVYw9C4dON5ByYfI.mudqM2pVTrmC3(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle e)
        {
            return Type.GetTypeFromHandle(e);
        }

        /// <summary>
        /// ComAwareEventInfo routes the subscription of delegate o through COM connection points
        /// when target i is a COM object, which a plain EventInfo cannot do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComEventHandler(object e, object i, object o)
        {
            ((ComAwareEventInfo)e).AddEventHandler(i, (Delegate)o);
        }

        /// <summary>
        /// Generated ActiveX wrappers forward this property to the hosted control, so calling it
        /// before that control is created throws InvalidActiveXStateException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetResizeToFit(object e, bool i)
        {
            ((AxgrproLib.AxGRDisplayViewer)e).ResizeToFit = i;
        }

        /// <summary>
        /// Raises the item's Click as if the user clicked it, running its handlers synchronously on
        /// the calling thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformItemClick(object e)
        {
            ((PopupItemControl)e).PerformClick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(object e)
        {
            return ((RadioButton)e).Checked;
        }

        /// <summary>
        /// Daily and monthly forms of Select_分库详细统计 and Select_汇总统计, each taking one string. When
        /// the untyped result is a DataSet, GetDataSetTables and GetTableAt reach its tables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectBranchDetailDaily(object e, object i)
        {
            return ((db_NowLib)e).Select_分库详细统计_日((string)i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectBranchDetailMonthly(object e, object i)
        {
            return ((db_NowLib)e).Select_分库详细统计_月((string)i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectSummaryDaily(object e, object i)
        {
            return ((db_NowLib)e).Select_汇总统计_日((string)i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectSummaryMonthly(object e, object i)
        {
            return ((db_NowLib)e).Select_汇总统计_月((string)i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataSetTables(object e)
        {
            return ((DataSet)e).Tables;
        }

        /// <summary>
        /// Indexes by position, so 0 is the first table; an index at or past the count throws
        /// IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableAt(object e, int i)
        {
            return ((DataTableCollection)e)[i];
        }

        /// <summary>
        /// Assigning a new source replaces the previous binding, and null unbinds and empties the
        /// grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridDataSource(object e, object i)
        {
            ((DataGridView)e).DataSource = i;
        }

        /// <summary>
        /// RowCount includes the new-row placeholder when AllowUserToAddRows is true, so a grid
        /// bound to 3 rows then reports 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGridRowCount(object e)
        {
            return ((DataGridView)e).RowCount;
        }

        /// <summary>
        /// Sums through CommFun.GetSumFrom_Dgv; both strings are passed on unchanged, and their
        /// meaning lies in that method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetGridColumnSum(object e, object i, object o)
        {
            return CommFun.GetSumFrom_Dgv((DataGridView)e, (string)i, (string)o);
        }

        /// <summary>
        /// Null elements count as empty, so {"a", null, "b"} gives "ab"; a null array throws
        /// ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatArray(object e)
        {
            return string.Concat((string[])e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object e)
        {
            return ((Control)e).Text;
        }

        /// <summary>
        /// Read back the range written by SetBeginDate and SetEndDate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetBeginDate(object e)
        {
            return ((DateInterval)e)._BeginDate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetEndDate(object e)
        {
            return ((DateInterval)e)._EndDate;
        }

        /// <summary>
        /// GetStringLength and SubstringOf cut text: SubstringOf("abcdef", 2, 3) returns "cde",
        /// while ("abc", 2, 3) runs past Length and throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object e)
        {
            return ((string)e).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringOf(object e, int i, int o)
        {
            return ((string)e).Substring(i, o);
        }

        /// <summary>
        /// Both results are whatever DateFun.getFirstDate and DateFun.getLastDate compute for e.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetFirstDateOfMonth(DateTime e)
        {
            return DateFun.getFirstDate(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetLastDateOfMonth(DateTime e)
        {
            return DateFun.getLastDate(e);
        }

        /// <summary>
        /// Hiding a control also hides its children, and it stays in its parent's Controls
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object e, bool i)
        {
            ((Control)e).Visible = i;
        }

        /// <summary>
        /// Reads the static field at call time, so a later change to it shows on the next call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCostAccountingSetting()
        {
            return global_Set.str_成本核算;
        }

        /// <summary>
        /// String == compares values ordinally and case-sensitively and accepts null on either
        /// side: two nulls are equal, but null and "" are not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object e, object i)
        {
            return ((string)e == (string)i);
        }

        /// <summary>
        /// Checked is also true for a three-state box in the Indeterminate state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object e)
        {
            return ((CheckBox)e).Checked;
        }

        /// <summary>
        /// Returns null when nothing is selected; for a data-bound combo the item is the bound
        /// object, not its displayed text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboSelectedItem(object e)
        {
            return ((ComboBox)e).SelectedItem;
        }

        /// <summary>
        /// Query_前台收款统计 and Query_后台收付款统计 take two strings, and Query_前后台收款统计 a string, a bool and
        /// a string; each has a daily and a monthly form, and the result is returned untyped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryFrontReceiptsDaily(object e, object i, object o)
        {
            return ((db_NowLib)e).Query_前台收款统计_日((string)i, (string)o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryFrontReceiptsMonthly(object e, object i, object o)
        {
            return ((db_NowLib)e).Query_前台收款统计_月((string)i, (string)o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryBackPaymentsDaily(object e, object i, object o)
        {
            return ((db_NowLib)e).Query_后台收付款统计_日((string)i, (string)o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryBackPaymentsMonthly(object e, object i, object o)
        {
            return ((db_NowLib)e).Query_后台收付款统计_月((string)i, (string)o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryCombinedReceiptsDaily(object e, object i, bool o, object v)
        {
            return ((db_NowLib)e).Query_前后台收款统计_日((string)i, o, (string)v);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryCombinedReceiptsMonthly(object e, object i, bool o, object v)
        {
            return ((db_NowLib)e).Query_前后台收款统计_月((string)i, o, (string)v);
        }

        /// <summary>
        /// As with Concat2, nulls count as empty, so Concat4("a", null, "b", "c") gives "abc".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat3(object e, object i, object o)
        {
            return ((string)e + (string)i + (string)o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat4(object e, object i, object o, object v)
        {
            return ((string)e + (string)i + (string)o + (string)v);
        }

        /// <summary>
        /// GetGridRows, GetGridRowAt, GetRowCells, GetCellByName and GetCellValue walk from a grid
        /// to one cell value by row index and column name. The value may be null or DBNull, so it
        /// must be a string before StringEquals or StringContains cast it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object e)
        {
            return ((DataGridView)e).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRowAt(object e, int i)
        {
            return ((DataGridViewRowCollection)e)[i];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object e)
        {
            return ((DataGridViewRow)e).Cells;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellByName(object e, object i)
        {
            return ((DataGridViewCellCollection)e)[(string)i];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object e)
        {
            return ((DataGridViewCell)e).Value;
        }

        /// <summary>
        /// Unlike StringEquals, this calls Equals on e, so a null e throws NullReferenceException
        /// while a null i just returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEqualsInstance(object e, object i)
        {
            return ((string)e).Equals((string)i);
        }

        /// <summary>
        /// Like GetGridRowCount, this count includes any new-row placeholder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGridRowCollectionCount(object e)
        {
            return ((DataGridViewRowCollection)e).Count;
        }

        /// <summary>
        /// Ordinal, case-sensitive search: an empty i returns true and a null i throws
        /// ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringContains(object e, object i)
        {
            return ((string)e).Contains((string)i);
        }

        /// <summary>
        /// Returns the full DateTime, including any time of day the picker holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetPickerValue(object e)
        {
            return ((DateTimePicker)e).Value;
        }

        /// <summary>
        /// Same four select calls as the first set, with identical casts and results.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectBranchDetailDaily2(object e, object i)
        {
            return ((db_NowLib)e).Select_分库详细统计_日((string)i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectBranchDetailMonthly2(object e, object i)
        {
            return ((db_NowLib)e).Select_分库详细统计_月((string)i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectSummaryDaily2(object e, object i)
        {
            return ((db_NowLib)e).Select_汇总统计_日((string)i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectSummaryMonthly2(object e, object i)
        {
            return ((db_NowLib)e).Select_汇总统计_月((string)i);
        }

        /// <summary>
        /// Same combined-receipts calls as QueryCombinedReceiptsDaily and
        /// QueryCombinedReceiptsMonthly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryCombinedReceiptsDaily2(object e, object i, bool o, object v)
        {
            return ((db_NowLib)e).Query_前后台收款统计_日((string)i, o, (string)v);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryCombinedReceiptsMonthly2(object e, object i, bool o, object v)
        {
            return ((db_NowLib)e).Query_前后台收款统计_月((string)i, o, (string)v);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object e)
        {
            return ((Control)e).Controls;
        }

        /// <summary>
        /// Clear detaches every child without disposing it, so removed controls keep their
        /// resources until disposed elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearControls(object e)
        {
            ((Control.ControlCollection)e).Clear();
        }

        /// <summary>
        /// With FormBorderStyle None and Dock Fill, an embedded form fills its host without a frame
        /// of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object e, FormBorderStyle i)
        {
            ((Form)e).FormBorderStyle = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object e, DockStyle i)
        {
            ((Control)e).Dock = i;
        }

        /// <summary>
        /// TopLevel must be false before a form goes into another control's Controls collection, or
        /// AddControl throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTopLevel(object e, bool i)
        {
            ((Form)e).TopLevel = i;
        }

        /// <summary>
        /// Passes a name and a value, both strings, to set_控件赋值 of a Frm_PrintBase report.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReportControlValue(object e, object i, object o)
        {
            ((Frm_PrintBase)e).set_控件赋值((string)i, (string)o);
        }

        /// <summary>
        /// GetTableRows, GetCollectionCount and GetDataRowAt walk a DataTable. GetCollectionCount
        /// accepts any collection deriving from InternalDataCollectionBase, such as rows, tables or
        /// columns, and a row loop runs from 0 to Count minus 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object e)
        {
            return ((DataTable)e).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object e)
        {
            return ((InternalDataCollectionBase)e).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataRowAt(object e, int i)
        {
            return ((DataRowCollection)e)[i];
        }

        /// <summary>
        /// A missing column name throws ArgumentException, and a database null comes back as
        /// DBNull.Value, not null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowField(object e, object i)
        {
            return ((DataRow)e)[(string)i];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillReportFromTable(object e, object i)
        {
            ((Frm_PrintBase)e).fill_From_DataTable((DataTable)i);
        }

        /// <summary>
        /// Attaches report i to report e under name o and returns set_子报表's own bool result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetSubReport(object e, object i, object o)
        {
            return ((Frm_PrintBase)e).set_子报表((Frm_PrintBase)i, (string)o);
        }

        /// <summary>
        /// Blocks until the user closes the box; this form shows only an OK button and no caption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object e)
        {
            return MessageBox.Show((string)e);
        }

        /// <summary>
        /// Passes two strings to Query_净利润 and returns its result untyped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryNetProfit(object e, object i, object o)
        {
            return ((db_NowLib)e).Query_净利润((string)i, (string)o);
        }

        /// <summary>
        /// For a form embedded with TopLevel false, Show makes it visible inside its host.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object e)
        {
            ((Control)e).Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridppReport(object e)
        {
            return ((Frm_PrintBase)e).GridppReport;
        }

        /// <summary>
        /// Reads the DotNetBar TabControl's SelectedTab, typed as object for the caller to cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedTab(object e)
        {
            return ((DevComponents.DotNetBar.TabControl)e).SelectedTab;
        }

        /// <summary>
        /// Adding a control already parented elsewhere moves it into this collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object e, object i)
        {
            ((Control.ControlCollection)e).Add((Control)i);
        }

        /// <summary>
        /// Returns the button that closed the box, e.g. DialogResult.Yes or No for
        /// MessageBoxButtons.YesNo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageWithButtons(object e, object i, MessageBoxButtons o)
        {
            return MessageBox.Show((string)e, (string)i, o);
        }

        /// <summary>
        /// Refresh invalidates the viewer and repaints it synchronously.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshViewer(object e)
        {
            ((AxgrproLib.AxGRDisplayViewer)e).Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object e)
        {
            return ((DataTable)e).Columns;
        }

        /// <summary>
        /// A name not in the table throws ArgumentException, and a column that a constraint or
        /// expression depends on cannot be removed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveColumn(object e, object i)
        {
            ((DataColumnCollection)e).Remove((string)i);
        }

        /// <summary>
        /// Parses with the current culture: null gives 0 and non-numeric text throws
        /// FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToDouble(object e)
        {
            return Convert.ToDouble((string)e);
        }

        /// <summary>
        /// Math.Round rounds half to even by default, so RoundTo(2.5, 0) is 2 and RoundTo(3.5, 0)
        /// is 4; i must be 0 to 15.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundTo(double e, int i)
        {
            return Math.Round(e, i);
        }

        /// <summary>
        /// Any object can be passed, but one not implementing IDisposable throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object e)
        {
            ((IDisposable)e).Dispose();
        }

        /// <summary>
        /// Disposing the frame also disposes its child controls and releases its window handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeFrame(object e, bool i)
        {
            ((FrmBaseFrame)e).Dispose();
        }

        /// <summary>
        /// Layout stays suspended until ResumeLayout is called on the same control, and suspensions
        /// nest, so each call needs its own ResumeLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object e)
        {
            ((Control)e).SuspendLayout();
        }

        /// <summary>
        /// Defers the component's initialization until the matching EndInit is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitComponent(object e)
        {
            ((ISupportInitialize)e).BeginInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout2(object e)
        {
            ((Control)e).SuspendLayout();
        }

        /// <summary>
        /// A docked control can have this size overridden by its Dock setting on the next layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object e, Size i)
        {
            ((Control)e).Size = i;
        }

        /// <summary>
        /// GetPanelStyle yields the PanelEx ItemStyle, whose BackColor1, BackColor2 and BorderColor
        /// getters return ColorEx objects that SetColorExColor or SetColorSchemePart then set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPanelStyle(object e)
        {
            return ((PanelEx)e).Style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleAlignment(object e, StringAlignment i)
        {
            ((ItemStyle)e).Alignment = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleBackColor1(object e)
        {
            return ((ItemStyle)e).BackColor1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhite()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorExColor(object e, Color i)
        {
            ((ColorEx)e).Color = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleBackColor2(object e)
        {
            return ((ItemStyle)e).BackColor2;
        }

        /// <summary>
        /// Three-component FromArgb gives an opaque color, and each value must be 0 to 255 or
        /// ArgumentException is thrown. ColorFromRgb(255, 255, 255) matches GetWhite in components
        /// but is not equal to it, because Color.White is a named color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromRgb(int e, int i, int o)
        {
            return Color.FromArgb(e, i, o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleBorderColor(object e)
        {
            return ((ItemStyle)e).BorderColor;
        }

        /// <summary>
        /// Sets the ColorEx to take its color from a DotNetBar color scheme part instead of a fixed
        /// Color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorSchemePart(object e, DevComponents.DotNetBar.eColorSchemePart i)
        {
            ((ColorEx)e).ColorSchemePart = i;
        }
    }
}

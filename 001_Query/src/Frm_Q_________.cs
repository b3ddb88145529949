/*
 * Static helpers for the 商品进销情况报表 report form: each takes its operands as object, casts them to
 * the concrete WinForms, ADO.NET, DevComponents or project type, and performs a single read, write
 * or call. The helpers keep no fields, so call order comes from the caller. For example, RowFilter
 * and Sort must be set before ToTable, Maximum and Step before PerformStep or Value, IsBusy
 * checked before RunWorker, and ContainsColumn checked before AddColumn. A cast to the wrong type
 * throws InvalidCastException, so the argument types are preconditions. A (string) cast lets null
 * through unchanged.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Query
{
    public partial class FrmQ_商品进销情况报表 : Frame.FrmBaseFrame
    {
        internal static void InitializeModule()
        {
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.OZeqM2mzP48gc();
        }

        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        internal static bool ReturnTrue()
        {
            return true;
        }

        internal static bool ReturnFalse()
        {
            return false;
        }

        /// <summary>
        /// Passing false stops the grid from building columns out of its DataSource, so only
        /// columns already defined on the grid are shown.
        /// </summary>
        internal static void SetAutoGenerateColumns(object grid, bool value)
        {
            ((DataGridView)grid).AutoGenerateColumns = value;
        }

        /// <summary>
        /// Writes the _BeginDate field directly; GetBeginDate reads the same field back, and
        /// SetEndDate/GetEndDate do the same for _EndDate.
        /// </summary>
        internal static void SetBeginDate(object interval, DateTime value)
        {
            ((Common.DateInterval)interval)._BeginDate = value;
        }

        internal static void SetEndDate(object interval, DateTime value)
        {
            ((Common.DateInterval)interval)._EndDate = value;
        }

        internal static void SetDock(object control, DockStyle value)
        {
            ((Control)control).Dock = value;
        }

        /// <summary>
        /// Returns whatever btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA yields for index, as
        /// object. Helpers such as SetText and SetHeaderText cast their argument to string, so the
        /// result must be a string or null before it is passed to them.
        /// </summary>
        internal static object GetEncodedValue(int index)
        {
            return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(index);
        }

        /// <summary>
        /// The value must be a string or null; any other type throws InvalidCastException before
        /// Text is assigned.
        /// </summary>
        internal static void SetText(object control, object value)
        {
            ((Control)control).Text = (string)value;
        }

        internal static void RefreshTree(object tree)
        {
            ((Common.GoodsTree)tree).Refresh_Tree();
        }

        internal static object GetNowOperatorRights()
        {
            return Parameters.biz_Right.os_NowOperatorRights;
        }

        /// <summary>
        /// Both menu and right are cast to string and passed to HaveRight on the rights object,
        /// usually the one from GetNowOperatorRights.
        /// </summary>
        internal static bool HasRight(object rights, object menu, object right)
        {
            return ((Parameters.os_Right)rights).HaveRight((string)menu, (string)right);
        }

        /// <summary>
        /// The flag comes back boxed as object, so the caller has to cast it before testing it.
        /// </summary>
        internal static object GetIsSubUnitEnabled()
        {
            return Frame.global_Set.Is_启用副单位;
        }

        /// <summary>
        /// Uses string equality, which compares by value: two nulls are equal, but null and "" are
        /// not.
        /// </summary>
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        internal static object GetColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        /// <summary>
        /// Remove by name throws ArgumentException when no column has that name; GetColumn returns
        /// null instead, so it can be used to test first.
        /// </summary>
        internal static void RemoveColumn(object columns, object name)
        {
            ((DataGridViewColumnCollection)columns).Remove((string)name);
        }

        internal static void AddSpanHeader(object grid, int column, int count, object text)
        {
            ((Frame.DataGridViewEx)grid).AddSpanHeader(column, count, (string)text);
        }

        /// <summary>
        /// Returns null when no column has that name, so passing the result to SetHeaderText would
        /// then throw NullReferenceException.
        /// </summary>
        internal static object GetColumn(object columns, object name)
        {
            return ((DataGridViewColumnCollection)columns)[(string)name];
        }

        internal static void SetHeaderText(object column, object text)
        {
            ((DataGridViewColumn)column).HeaderText = (string)text;
        }

        internal static void SetVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        internal static DateTime GetBeginDate(object interval)
        {
            return ((Common.DateInterval)interval)._BeginDate;
        }

        internal static DateTime GetEndDate(object interval)
        {
            return ((Common.DateInterval)interval)._EndDate;
        }

        /// <summary>
        /// Null elements count as empty, so {"a", null, "b"} gives "ab". A null array throws
        /// ArgumentNullException.
        /// </summary>
        internal static object ConcatArray(object values)
        {
            return string.Concat((string[])values);
        }

        internal static object GetText(object control)
        {
            return ((Control)control).Text;
        }

        internal static bool StringNotEquals(object left, object right)
        {
            return (string)left != (string)right;
        }

        internal static object GetCategoryNo(object goodsType)
        {
            return ((Parameters.o_GoodsType)goodsType).分类编号;
        }

        /// <summary>
        /// As in Concat2 and Concat4, a null part is treated as an empty string rather than
        /// throwing.
        /// </summary>
        internal static object Concat3(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object SelectGoodsByCond(object db, object cond)
        {
            return ((Parameters.db_Goods)db).SelectInfByCond((string)cond);
        }

        internal static object Concat2(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Calls the two-string overload of Select_商品进销情况报表; SelectReport calls the one-string
        /// overload.
        /// </summary>
        internal static object SelectReportByRange(object db, object first, object second)
        {
            return ((Parameters.db_Goods)db).Select_商品进销情况报表((string)first, (string)second);
        }

        internal static object SelectReport(object db, object cond)
        {
            return ((Parameters.db_Goods)db).Select_商品进销情况报表((string)cond);
        }

        internal static object GetTables(object dataSet)
        {
            return ((DataSet)dataSet).Tables;
        }

        internal static object GetTable(object tables, int index)
        {
            return ((DataTableCollection)tables)[index];
        }

        internal static void SetDataSource(object grid, object source)
        {
            ((DataGridView)grid).DataSource = source;
        }

        /// <summary>
        /// Forwards to Frame.CommFun.GetSumFromDataTable, passing the column name as a string.
        /// </summary>
        internal static decimal GetColumnSum(object table, object column)
        {
            return Frame.CommFun.GetSumFromDataTable((DataTable)table, (string)column);
        }

        internal static object Concat4(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static object SelectReportGoodsList(object db, object cond)
        {
            return ((Parameters.db_Goods)db).Select_商品进销情况报表_商品列表((string)cond);
        }

        internal static int GetRowCount(object grid)
        {
            return ((DataGridView)grid).RowCount;
        }

        internal static bool IsChecked(object radioButton)
        {
            return ((RadioButton)radioButton).Checked;
        }

        /// <summary>
        /// CurrentRow is null when the grid has no current cell, and GetCells on that null throws
        /// NullReferenceException.
        /// </summary>
        internal static object GetCurrentRow(object grid)
        {
            return ((DataGridView)grid).CurrentRow;
        }

        internal static object GetCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        /// <summary>
        /// Looks up the cell by column name; a name the grid does not have throws
        /// ArgumentException.
        /// </summary>
        internal static object GetCell(object cells, object name)
        {
            return ((DataGridViewCellCollection)cells)[(string)name];
        }

        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        internal static object QueryGoodsById(object id)
        {
            return Parameters.biz_Goods.Query_oByID((string)id);
        }

        internal static int GetGoodsId(object goods)
        {
            return ((Parameters.o_Goods)goods).商品ID;
        }

        /// <summary>
        /// Value must stay within Minimum..Maximum or it throws ArgumentOutOfRangeException, so
        /// Maximum is set before SetProgressValue moves the bar.
        /// </summary>
        internal static void SetMaximum(object progressBar, int value)
        {
            ((ProgressBar)progressBar).Maximum = value;
        }

        internal static void SetStep(object progressBar, int value)
        {
            ((ProgressBar)progressBar).Step = value;
        }

        internal static void SetProgressValue(object progressBar, int value)
        {
            ((ProgressBar)progressBar).Value = value;
        }

        internal static object GetRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        internal static object GetRow(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }

        /// <summary>
        /// True only for the blank placeholder row a grid shows for user entry; rows loops use it
        /// to skip that row.
        /// </summary>
        internal static bool IsNewRow(object row)
        {
            return ((DataGridViewRow)row).IsNewRow;
        }

        /// <summary>
        /// The filter and the Sort from SetSort only reach a table when ToTable runs afterwards.
        /// </summary>
        internal static void SetRowFilter(object view, object filter)
        {
            ((DataView)view).RowFilter = (string)filter;
        }

        internal static void SetSort(object view, object sort)
        {
            ((DataView)view).Sort = (string)sort;
        }

        /// <summary>
        /// Builds a new DataTable holding just the rows that pass the current RowFilter, in the
        /// current Sort order.
        /// </summary>
        internal static object ToTable(object view)
        {
            return ((DataView)view).ToTable();
        }

        /// <summary>
        /// Decimal arithmetic throws OverflowException instead of wrapping; Add behaves the same
        /// way.
        /// </summary>
        internal static decimal Subtract(decimal left, decimal right)
        {
            return left - right;
        }

        internal static decimal StrToDecimal(object value)
        {
            return Frame.DataType.strToDecimal((string)value);
        }

        internal static decimal Add(decimal left, decimal right)
        {
            return left + right;
        }

        internal static void SetCellValue(object cell, object value)
        {
            ((DataGridViewCell)cell).Value = value;
        }

        internal static object GetDataRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        internal static object GetDataRow(object rows, int index)
        {
            return ((DataRowCollection)rows)[index];
        }

        /// <summary>
        /// Writing to a column name the row's table lacks throws ArgumentException, hence the
        /// ContainsColumn/AddColumn pair below.
        /// </summary>
        internal static void SetRowValue(object row, object column, object value)
        {
            ((DataRow)row)[(string)column] = value;
        }

        internal static decimal DecimalFromObject(object value)
        {
            return Frame.DataType.decimal_from_obj(value);
        }

        /// <summary>
        /// Adds Step to Value and stops at Maximum, so extra calls after the bar is full do not
        /// throw.
        /// </summary>
        internal static void PerformStep(object progressBar)
        {
            ((ProgressBar)progressBar).PerformStep();
        }

        /// <summary>
        /// Gives the same count as GetRowCount, but reads it from a row collection instead of the
        /// grid.
        /// </summary>
        internal static int GetRowsCount(object rows)
        {
            return ((DataGridViewRowCollection)rows).Count;
        }

        internal static object GetWaitCursor()
        {
            return Cursors.WaitCursor;
        }

        internal static void SetCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        internal static void FillFromDataTable(object printForm, object table)
        {
            ((Common.Frm_PrintBase)printForm).fill_From_DataTable((DataTable)table);
        }

        internal static void SetControlValue(object printForm, object name, object value)
        {
            ((Common.Frm_PrintBase)printForm).set_控件赋值((string)name, (string)value);
        }

        /// <summary>
        /// Blocks until the form closes and returns the DialogResult it was closed with.
        /// </summary>
        internal static DialogResult ShowDialogOf(object form)
        {
            return ((Form)form).ShowDialog();
        }

        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        /// <summary>
        /// Returns null when no node is selected.
        /// </summary>
        internal static object GetSelectedNode(object tree)
        {
            return ((TreeView)tree).SelectedNode;
        }

        /// <summary>
        /// Root nodes are level 0, their children level 1, and so on.
        /// </summary>
        internal static int GetNodeLevel(object node)
        {
            return ((TreeNode)node).Level;
        }

        internal static object GetNodeTag(object node)
        {
            return ((TreeNode)node).Tag;
        }

        /// <summary>
        /// Works for DataTableCollection, DataRowCollection and DataColumnCollection, since each
        /// derives from InternalDataCollectionBase.
        /// </summary>
        internal static int GetCollectionCount(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        internal static DialogResult ShowMessageWithCaption(object text, object caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show((string)text, (string)caption, buttons);
        }

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException while the worker is busy, so this check
        /// goes before RunWorker.
        /// </summary>
        internal static bool IsBusy(object worker)
        {
            return ((BackgroundWorker)worker).IsBusy;
        }

        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        /// <summary>
        /// A null text throws NullReferenceException.
        /// </summary>
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// Copy returns a new table with the same columns and rows, so later edits to it leave the
        /// source table alone.
        /// </summary>
        internal static object CopyTable(object table)
        {
            return ((DataTable)table).Copy();
        }

        internal static void RunWorker(object worker)
        {
            ((BackgroundWorker)worker).RunWorkerAsync();
        }

        /// <summary>
        /// Reads the percent passed to ReportProgress on the worker.
        /// </summary>
        internal static int GetProgressPercentage(object args)
        {
            return ((ProgressChangedEventArgs)args).ProgressPercentage;
        }

        internal static object SelectHistoryStatistics(object db, object cond)
        {
            return ((Parameters.db_Goods)db).Select_商品进销情况报表_历史进销数据统计((string)cond);
        }

        internal static object GetTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        /// <summary>
        /// Column names are matched case-insensitively. AddColumn throws DuplicateNameException for
        /// a name that already exists, so this check goes first.
        /// </summary>
        internal static bool ContainsColumn(object columns, object name)
        {
            return ((DataColumnCollection)columns).Contains((string)name);
        }

        /// <summary>
        /// Returns the new DataColumn, created with the default string data type.
        /// </summary>
        internal static object AddColumn(object columns, object name)
        {
            return ((DataColumnCollection)columns).Add((string)name);
        }

        internal static object GetRowValueByName(object row, object column)
        {
            return ((DataRow)row)[(string)column];
        }

        internal static object GetRowValueByIndex(object row, int index)
        {
            return ((DataRow)row)[index];
        }

        /// <summary>
        /// Throws InvalidOperationException unless the worker's WorkerReportsProgress is true;
        /// state reaches the ProgressChanged handler as UserState.
        /// </summary>
        internal static void ReportProgress(object worker, int percent, object state)
        {
            ((BackgroundWorker)worker).ReportProgress(percent, state);
        }

        internal static void DisposeObject(object item)
        {
            ((IDisposable)item).Dispose();
        }

        /// <summary>
        /// Calls the protected Dispose(bool), which is reachable here because the helper is inside
        /// the form's class; passing true also releases managed resources.
        /// </summary>
        internal static void DisposeForm(object form, bool disposing)
        {
            ((FrmQ_商品进销情况报表)form).Dispose(disposing);
        }

        /// <summary>
        /// Layout is held off until ResumeLayout is called on the same control; SuspendPanelLayout
        /// does exactly the same.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Defers initialization until EndInit is called on the same component.
        /// </summary>
        internal static void BeginInitOf(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        internal static void SuspendPanelLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        internal static object GetPanelStyle(object panel)
        {
            return ((DevComponents.DotNetBar.PanelEx)panel).Style;
        }

        internal static void SetAlignment(object style, StringAlignment value)
        {
            ((DevComponents.DotNetBar.ItemStyle)style).Alignment = value;
        }

        /// <summary>
        /// Returns the style's BackColor1 ColorEx so that SetColor or SetColorSchemePart can be
        /// applied to it; BackColor2, BorderColor and ForeColor work the same way.
        /// </summary>
        internal static object GetBackColor1(object style)
        {
            return ((DevComponents.DotNetBar.ItemStyle)style).BackColor1;
        }

        internal static Color GetWhite()
        {
            return Color.White;
        }

        internal static void SetColor(object color, Color value)
        {
            ((DevComponents.DotNetBar.ColorEx)color).Color = value;
        }

        internal static object GetBackColor2(object style)
        {
            return ((DevComponents.DotNetBar.ItemStyle)style).BackColor2;
        }

        /// <summary>
        /// Each part must be 0–255 or ArgumentException is thrown; alpha is fully opaque.
        /// </summary>
        internal static Color FromArgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static object GetBorderColor(object style)
        {
            return ((DevComponents.DotNetBar.ItemStyle)style).BorderColor;
        }

        internal static void SetColorSchemePart(object color, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ColorEx)color).ColorSchemePart = value;
        }

        internal static object GetForeColor(object style)
        {
            return ((DevComponents.DotNetBar.ItemStyle)style).ForeColor;
        }

        internal static void SetGradientAngle(object style, int value)
        {
            ((DevComponents.DotNetBar.ItemStyle)style).GradientAngle = value;
        }

        internal static void SetLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adding the control makes the owner of the collection its parent.
        /// </summary>
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetAccessibleRole(object control, AccessibleRole value)
        {
            ((Control)control).AccessibleRole = value;
        }

        internal static void SetAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }

        /// <summary>
        /// Assigns the grid to the tool button's dgv_Using property; SetExcelCaption sets the same
        /// button's ExcelCaption.
        /// </summary>
        internal static void SetToolButtonGrid(object toolButton, object grid)
        {
            ((Frame.MyControls.dgvToolButton)toolButton).dgv_Using = (DataGridView)grid;
        }

        internal static void SetExcelCaption(object toolButton, object caption)
        {
            ((Frame.MyControls.dgvToolButton)toolButton).ExcelCaption = (string)caption;
        }
    }
}

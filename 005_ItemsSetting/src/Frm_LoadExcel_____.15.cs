/*
 * Static helpers for the customer-data import form, each taking its arguments as object and
 * casting them to a concrete WinForms, ADO.NET, DevComponents or project type before one property
 * set, read or call. The groups line up with the form's work: styling and building the grid,
 * picking a file and listing its sheets in a combo box, walking DataTable rows, reading and
 * testing grid cell text, and filling customer objects. No helper keeps any state. Call order
 * matters only where the wrapped API needs it, such as BeginInit before EndInitialize,
 * SuspendLayout before ResumeControlLayout, and MoveEnumeratorNext before GetEnumeratorCurrent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections;


using RightManage;
using System.IO;
using Parameters;
using Frame;

namespace ItemsSetting
{
    public partial class Frm_LoadExcel_顾客资料 : FrmBaseFrame
    {
        /// <summary>
        /// Like every helper here, the argument is cast directly: a wrong type throws
        /// InvalidCastException and a null style throws NullReferenceException when the property is
        /// set.
        /// </summary>
        internal static void SetCellStyleBackColor(object style, System.Drawing.Color color)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).BackColor = color;
        }

        /// <summary>
        /// A null font passes the cast and leaves the style without its own font, so the cell
        /// inherits the font from the grid.
        /// </summary>
        internal static void SetCellStyleFont(object style, object font)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).Font = (System.Drawing.Font)font;
        }

        internal static System.Drawing.Color GetWindowTextColor()
        {
            // Returns the theme-dependent system color, not a fixed RGB value, so grid colors
            // follow the user's Windows settings.
            return System.Drawing.SystemColors.WindowText;
        }

        internal static void SetCellStyleForeColor(object style, System.Drawing.Color color)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).ForeColor = color;
        }

        internal static System.Drawing.Color GetHighlightColor()
        {
            return System.Drawing.SystemColors.Highlight;
        }

        /// <summary>
        /// Normally paired with GetHighlightColor and GetHighlightTextColor so selected cells use
        /// the system selection colors.
        /// </summary>
        internal static void SetCellStyleSelectionBackColor(object style, System.Drawing.Color color)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).SelectionBackColor = color;
        }

        internal static System.Drawing.Color GetHighlightTextColor()
        {
            return System.Drawing.SystemColors.HighlightText;
        }

        internal static void SetCellStyleSelectionForeColor(object style, System.Drawing.Color color)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).SelectionForeColor = color;
        }

        /// <summary>
        /// True wraps long text inside the cell; NotSet defers to the inherited style.
        /// </summary>
        internal static void SetCellStyleWrapMode(object style, System.Windows.Forms.DataGridViewTriState mode)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).WrapMode = mode;
        }

        /// <summary>
        /// Replaces the whole header style object, so the style should be fully configured through
        /// the SetCellStyle* helpers before it is assigned.
        /// </summary>
        internal static void SetColumnHeadersDefaultCellStyle(object grid, object style)
        {
            ((System.Windows.Forms.DataGridView)grid).ColumnHeadersDefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)style;
        }

        /// <summary>
        /// With AutoSize, the header height follows its content, which matters when the header
        /// style wraps text.
        /// </summary>
        internal static void SetColumnHeadersHeightSizeMode(object grid, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode mode)
        {
            ((System.Windows.Forms.DataGridView)grid).ColumnHeadersHeightSizeMode = mode;
        }

        internal static object GetGridColumns(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).Columns;
        }

        /// <summary>
        /// The range must really be a DataGridViewColumn[]; an object[] holding columns still fails
        /// the cast.
        /// </summary>
        internal static void AddColumnRange(object columns, object range)
        {
            ((System.Windows.Forms.DataGridViewColumnCollection)columns).AddRange((System.Windows.Forms.DataGridViewColumn[])range);
        }

        internal static System.Drawing.Color GetWindowColor()
        {
            return System.Drawing.SystemColors.Window;
        }

        internal static System.Drawing.Color GetControlTextColor()
        {
            return System.Drawing.SystemColors.ControlText;
        }

        internal static void SetGridDefaultCellStyle(object grid, object style)
        {
            ((System.Windows.Forms.DataGridView)grid).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)style;
        }

        internal static void SetGridColor(object grid, System.Drawing.Color color)
        {
            ((System.Windows.Forms.DataGridView)grid).GridColor = color;
        }

        /// <summary>
        /// Unlike the other grid helpers, this one needs a DataGridViewX; a plain DataGridView
        /// throws InvalidCastException here.
        /// </summary>
        internal static void SetHighlightSelectedColumnHeaders(object grid, bool value)
        {
            ((DevComponents.DotNetBar.Controls.DataGridViewX)grid).HighlightSelectedColumnHeaders = value;
        }

        internal static void SetGridMultiSelect(object grid, bool value)
        {
            ((System.Windows.Forms.DataGridView)grid).MultiSelect = value;
        }

        internal static void SetGridReadOnly(object grid, bool value)
        {
            ((System.Windows.Forms.DataGridView)grid).ReadOnly = value;
        }

        /// <summary>
        /// DataGridView rejects widths below 4 with ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetRowHeadersWidth(object grid, int width)
        {
            ((System.Windows.Forms.DataGridView)grid).RowHeadersWidth = width;
        }

        /// <summary>
        /// Changing the template, for example through SetRowHeight, only affects rows created
        /// afterwards, not rows already in the grid.
        /// </summary>
        internal static object GetRowTemplate(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).RowTemplate;
        }

        internal static void SetRowHeight(object row, int height)
        {
            ((System.Windows.Forms.DataGridViewRow)row).Height = height;
        }

        internal static void SetGridSelectionMode(object grid, System.Windows.Forms.DataGridViewSelectionMode mode)
        {
            ((System.Windows.Forms.DataGridView)grid).SelectionMode = mode;
        }

        internal static void SetControlVisible(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).Visible = value;
        }

        internal static void SetLabelTextAlign(object label, System.Drawing.ContentAlignment alignment)
        {
            ((System.Windows.Forms.Label)label).TextAlign = alignment;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((System.Windows.Forms.ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// When auto-generation is off, this name must match a DataTable column name for the column
        /// to show bound data.
        /// </summary>
        internal static void SetColumnDataPropertyName(object column, object name)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).DataPropertyName = (string)name;
        }

        internal static void SetColumnHeaderText(object column, object text)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).HeaderText = (string)text;
        }

        /// <summary>
        /// Name is the key later used by GetCellByName, and it is separate from the header text the
        /// user sees.
        /// </summary>
        internal static void SetColumnName(object column, object name)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).Name = (string)name;
        }

        /// <summary>
        /// DataGridViewBand is the base of both rows and columns, so this accepts either.
        /// </summary>
        internal static void SetBandReadOnly(object band, bool value)
        {
            ((System.Windows.Forms.DataGridViewBand)band).ReadOnly = value;
        }

        internal static void SetColumnWidth(object column, int width)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).Width = width;
        }

        internal static void SetBandDefaultCellStyle(object band, object style)
        {
            ((System.Windows.Forms.DataGridViewBand)band).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)style;
        }

        /// <summary>
        /// The format string applies only when the cell value is formattable, for example a
        /// DateTime formatted with yyyy-MM-dd; plain strings display unchanged.
        /// </summary>
        internal static void SetCellStyleFormat(object style, object format)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).Format = (string)format;
        }

        internal static void SetBandResizable(object band, System.Windows.Forms.DataGridViewTriState value)
        {
            ((System.Windows.Forms.DataGridViewBand)band).Resizable = value;
        }

        /// <summary>
        /// A hidden column still has cells, so its values remain readable through GetCellByName.
        /// </summary>
        internal static void SetBandVisible(object band, bool value)
        {
            ((System.Windows.Forms.DataGridViewBand)band).Visible = value;
        }

        internal static void SetFormClientSize(object form, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Form)form).ClientSize = size;
        }

        internal static void SetControlFont(object control, object font)
        {
            ((System.Windows.Forms.Control)control).Font = (System.Drawing.Font)font;
        }

        /// <summary>
        /// Uses +=, so each call adds one more subscription and the handler would then run once per
        /// call.
        /// </summary>
        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler;
        }

        /// <summary>
        /// Ends a SuspendLayout block; passing true runs the pending layout at once.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }

        /// <summary>
        /// Must match an earlier BeginInit on the same component.
        /// </summary>
        internal static void EndInitialize(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Same as ResumeControlLayout, but the cast demands the DevComponents TabControl.
        /// </summary>
        internal static void ResumeTabControlLayout(object tabControl, bool performLayout)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).ResumeLayout(performLayout);
        }

        internal static void ResumeContainerLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Setting false stops the grid from adding a column for every DataTable column, leaving
        /// only the columns added through AddColumnRange.
        /// </summary>
        internal static void SetAutoGenerateColumns(object grid, bool value)
        {
            ((System.Windows.Forms.DataGridView)grid).AutoGenerateColumns = value;
        }

        internal static void SetDialogInitialDirectory(object dialog, object directory)
        {
            ((System.Windows.Forms.FileDialog)dialog).InitialDirectory = (string)directory;
        }

        internal static void SetDialogFilter(object dialog, object filter)
        {
            ((System.Windows.Forms.FileDialog)dialog).Filter = (string)filter;
        }

        /// <summary>
        /// FilterIndex is one-based: with a filter of two description/pattern pairs, 1 picks the
        /// first pair and 2 the second.
        /// </summary>
        internal static void SetDialogFilterIndex(object dialog, int index)
        {
            ((System.Windows.Forms.FileDialog)dialog).FilterIndex = index;
        }

        /// <summary>
        /// True puts the process's current directory back after the dialog closes.
        /// </summary>
        internal static void SetDialogRestoreDirectory(object dialog, bool value)
        {
            ((System.Windows.Forms.FileDialog)dialog).RestoreDirectory = value;
        }

        /// <summary>
        /// Modal; it returns OK only when the user confirms a file, so the result should be checked
        /// before GetDialogFileName is used.
        /// </summary>
        internal static System.Windows.Forms.DialogResult ShowFileDialog(object dialog)
        {
            return ((System.Windows.Forms.CommonDialog)dialog).ShowDialog();
        }

        internal static object GetDialogFileName(object dialog)
        {
            return ((System.Windows.Forms.FileDialog)dialog).FileName;
        }

        internal static void SetComboBoxDataSource(object comboBox, object dataSource)
        {
            ((System.Windows.Forms.ComboBox)comboBox).DataSource = dataSource;
        }

        /// <summary>
        /// Returns the combo box's item list for ClearComboBoxItems and AddComboBoxItem.
        /// </summary>
        internal static object GetComboBoxItems(object comboBox)
        {
            return ((DevComponents.DotNetBar.Controls.ComboBoxEx)comboBox).Items;
        }

        /// <summary>
        /// WinForms throws ArgumentException when Items changes while DataSource is set, so the
        /// data source must be null first.
        /// </summary>
        internal static void ClearComboBoxItems(object items)
        {
            ((System.Windows.Forms.ComboBox.ObjectCollection)items).Clear();
        }

        /// <summary>
        /// Returns the zero-based position of the new item, for example 0 for the first add after a
        /// clear.
        /// </summary>
        internal static int AddComboBoxItem(object items, object item)
        {
            return ((System.Windows.Forms.ComboBox.ObjectCollection)items).Add(item);
        }

        /// <summary>
        /// -1 clears the selection, and an index at or past the item count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetSelectedIndex(object listControl, int index)
        {
            ((System.Windows.Forms.ListControl)listControl).SelectedIndex = index;
        }

        /// <summary>
        /// Blocks until the user closes the box, which shows only an OK button.
        /// </summary>
        internal static System.Windows.Forms.DialogResult ShowMessage(object text)
        {
            return System.Windows.Forms.MessageBox.Show((string)text);
        }

        internal static object GetControlText(object control)
        {
            return ((System.Windows.Forms.Control)control).Text;
        }

        /// <summary>
        /// The sheet list from the frame helper is handed back as object, and the caller must know
        /// its concrete type.
        /// </summary>
        internal static object GetSheetNames(object fileName)
        {
            return Frame.CommFun.GetExcelSheetNames((string)fileName);
        }

        internal static object GetTableRows(object table)
        {
            return ((System.Data.DataTable)table).Rows;
        }

        /// <summary>
        /// InternalDataCollectionBase is the base of both DataRowCollection and
        /// DataTableCollection, so one helper can walk rows or tables.
        /// </summary>
        internal static object GetCollectionEnumerator(object collection)
        {
            return ((System.Data.InternalDataCollectionBase)collection).GetEnumerator();
        }

        /// <summary>
        /// Valid only after MoveEnumeratorNext has returned true; before that, or after it returns
        /// false, Current is undefined.
        /// </summary>
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// The column index is zero-based, and empty fields come back as DBNull.Value rather than
        /// null.
        /// </summary>
        internal static object GetRowItem(object row, int index)
        {
            return ((System.Data.DataRow)row)[index];
        }

        /// <summary>
        /// Returns the zero-based index at which the item was stored.
        /// </summary>
        internal static int AddToArrayList(object list, object item)
        {
            return ((System.Collections.ArrayList)list).Add(item);
        }

        internal static bool MoveEnumeratorNext(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// string.Concat treats null as empty, so ConcatThree("a", null, "b") gives "ab", but a
        /// non-string argument fails the cast.
        /// </summary>
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object GetDataSetTables(object dataSet)
        {
            return ((System.Data.DataSet)dataSet).Tables;
        }

        /// <summary>
        /// Zero-based, so an index equal to the table count throws.
        /// </summary>
        internal static object GetTableAt(object tables, int index)
        {
            return ((System.Data.DataTableCollection)tables)[index];
        }

        internal static object GetSelectedTab(object tabControl)
        {
            return ((DevComponents.DotNetBar.TabControl)tabControl).SelectedTab;
        }

        /// <summary>
        /// Returns false for a missing file and also for a null path, instead of throwing.
        /// </summary>
        internal static bool FileExists(object fileName)
        {
            return System.IO.File.Exists((string)fileName);
        }

        internal static int GetSelectedIndex(object listControl)
        {
            return ((System.Windows.Forms.ListControl)listControl).SelectedIndex;
        }

        internal static object DeleteNullRecords(object dtExcel)
        {
            return Frame.CommFun.DeleteNullRecord((System.Data.DataTable)dtExcel);
        }

        internal static void SetGridDataSource(object grid, object dataSource)
        {
            ((System.Windows.Forms.DataGridView)grid).DataSource = dataSource;
        }

        /// <summary>
        /// Counts rows or tables, whichever collection is passed.
        /// </summary>
        internal static int GetCollectionCount(object collection)
        {
            return ((System.Data.InternalDataCollectionBase)collection).Count;
        }

        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static object GetGridRows(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).Rows;
        }

        /// <summary>
        /// When AllowUserToAddRows is true, this count includes the blank new-row placeholder at
        /// the end, whose cell values are null.
        /// </summary>
        internal static int GetGridRowCount(object rows)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)rows).Count;
        }

        internal static void ShowControl(object control)
        {
            ((System.Windows.Forms.Control)control).Show();
        }

        /// <summary>
        /// Repaints immediately rather than waiting for the message loop, which keeps the screen
        /// current during a long synchronous loop.
        /// </summary>
        internal static void RefreshControl(object control)
        {
            ((System.Windows.Forms.Control)control).Refresh();
        }

        internal static object GetGridRowAt(object rows, int index)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)rows)[index];
        }

        internal static object GetRowCells(object row)
        {
            return ((System.Windows.Forms.DataGridViewRow)row).Cells;
        }

        /// <summary>
        /// Looks up the cell by column Name, as set by SetColumnName, not by header text; an
        /// unknown name throws ArgumentException.
        /// </summary>
        internal static object GetCellByName(object cells, object columnName)
        {
            return ((System.Windows.Forms.DataGridViewCellCollection)cells)[(string)columnName];
        }

        internal static object GetCellValue(object cell)
        {
            // Can be null, for example in the new-row placeholder, or DBNull.Value for bound empty
            // fields.
            return ((System.Windows.Forms.DataGridViewCell)cell).Value;
        }

        /// <summary>
        /// Throws NullReferenceException for null and InvalidCastException for any non-string
        /// value, such as a numeric cell value.
        /// </summary>
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        internal static bool TextEquals(object left, object right)
        {
            // The string == operator compares by value and ordinally: two nulls are equal, while
            // null and "" are not.
            return (string)left == (string)right;
        }

        internal static bool TextNotEquals(object left, object right)
        {
            return (string)left != (string)right;
        }

        /// <summary>
        /// Runs Visual Basic's IsNumeric on the text and only returns a yes or no answer; the
        /// number itself still has to be converted separately.
        /// </summary>
        internal static bool IsNumberText(object text)
        {
            return Microsoft.VisualBasic.Information.IsNumeric((string)text);
        }

        internal static object QueryEmployees(object condition)
        {
            return Parameters.biz_Employee.Query_oByCond((string)condition);
        }

        /// <summary>
        /// Close raises FormClosing, and a handler can cancel it, so the form may stay open.
        /// </summary>
        internal static void CloseForm(object form)
        {
            ((System.Windows.Forms.Form)form).Close();
        }

        internal static object StringFromObject(object value)
        {
            return Frame.DataType.string_from_obj(value);
        }

        /// <summary>
        /// Parses with the current culture, throwing FormatException for unreadable text and
        /// ArgumentNullException for null.
        /// </summary>
        internal static System.DateTime ParseDateTime(object text)
        {
            return System.DateTime.Parse((string)text);
        }

        /// <summary>
        /// Accepts only List&lt;string&gt;; any other list type fails the cast.
        /// </summary>
        internal static int GetListCount(object list)
        {
            return ((System.Collections.Generic.List<string>)list).Count;
        }

        /// <summary>
        /// Forwards the value and total unchanged to the progress form's AddValue.
        /// </summary>
        internal static void AddProgressValue(object progressForm, int value, int total)
        {
            ((Frame.Frm_进度条)progressForm).AddValue(value, total);
        }

        internal static object SelectAllCustomerTypes(object customerTypes)
        {
            return ((Parameters.db_CustomerType)customerTypes).SelectAll();
        }

        /// <summary>
        /// Uses DataView expression syntax, where a quoted text value must double any single quote
        /// it contains; the filter takes effect as soon as it is set.
        /// </summary>
        internal static void SetRowFilter(object view, object filter)
        {
            ((System.Data.DataView)view).RowFilter = (string)filter;
        }

        /// <summary>
        /// Counts only the rows that pass the current RowFilter, so 0 means no row matched.
        /// </summary>
        internal static int GetDataViewCount(object view)
        {
            return ((System.Data.DataView)view).Count;
        }

        /// <summary>
        /// Zero-based position of the active tab.
        /// </summary>
        internal static int GetSelectedTabIndex(object tabControl)
        {
            return ((DevComponents.DotNetBar.TabControl)tabControl).SelectedTabIndex;
        }

        internal static int GetCollectionBaseCount(object collection)
        {
            return ((System.Collections.CollectionBase)collection).Count;
        }

        /// <summary>
        /// The customer setters store each value directly, with no trimming or validation.
        /// </summary>
        internal static void SetCustomerName(object customer, object value)
        {
            ((Parameters.o_Customer)customer).顾客名称 = (string)value;
        }

        internal static void SetCustomerRegion(object customer, object value)
        {
            ((Parameters.o_Customer)customer).所属区域 = (string)value;
        }

        /// <summary>
        /// The int flag is stored as given, and nothing here checks its range.
        /// </summary>
        internal static void SetCustomerAllowDebt(object customer, int value)
        {
            ((Parameters.o_Customer)customer).是否允许欠款 = value;
        }

        internal static void SetCustomerIsMember(object customer, int value)
        {
            ((Parameters.o_Customer)customer).是否正式会员 = value;
        }

        internal static void SetCustomerDisabled(object customer, int value)
        {
            ((Parameters.o_Customer)customer).已停用 = value;
        }

        /// <summary>
        /// DateTime cannot be null, so an empty birthday must be handled before this is called, for
        /// example before calling ParseDateTime.
        /// </summary>
        internal static void SetCustomerBirthday(object customer, System.DateTime value)
        {
            ((Parameters.o_Customer)customer).生日 = value;
        }

        internal static void SetCustomerOpenDate(object customer, System.DateTime value)
        {
            ((Parameters.o_Customer)customer).开户日期 = value;
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((System.Exception)exception).Message;
        }

        internal static void SetCustomerBarcode(object customer, object value)
        {
            ((Parameters.o_Customer)customer).条码 = (string)value;
        }

        /// <summary>
        /// A null value passes the cast and is stored as null.
        /// </summary>
        internal static void SetCustomerIdNumber(object customer, object value)
        {
            ((Parameters.o_Customer)customer).证件号码 = (string)value;
        }
    }
}

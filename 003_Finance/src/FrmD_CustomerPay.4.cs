/*
 * Static one-step helpers for the customer payment dialog: each takes its operands typed as
 * object, casts them to a concrete control, data or business type, and does one thing (a property
 * read or write, an operator, or a single framework or library call). The class part declares no
 * fields, so the helpers share no state; GetOperatorRights is the one that reads static data, the
 * operator rights object current at call time. A wrong runtime type makes the cast throw
 * InvalidCastException before any work is done, while a null where a string is expected passes
 * through the cast as null. Some helpers only work in order, such as GetEnumerator, MoveNext,
 * GetCurrent and DisposeObject to walk a collection, or SetAutoGenerateColumns before
 * SetDataSource.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using System.Data.SqlClient;

using Parameters;
using Frame;
using Parameters;

namespace Finance
{
    public partial class FrmD_CustomerPay : Frame.FrmBaseDialog
    {
        internal static object QueryAllAssets()
        {
            return Parameters.biz_Finance_ZiChan.QueryAll();
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// The string cast accepts null, so a null text reaches MessageBox.Show unchanged; the call
        /// blocks until the user closes the box.
        /// </summary>
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        /// <summary>
        /// All three string arguments are cast from object; any non-string throws
        /// InvalidCastException. defaultValue is handed to Frame.CommonX.LoadReg as is.
        /// </summary>
        internal static int LoadRegistryValue(object section, object key, object name, int defaultValue)
        {
            return Frame.CommonX.LoadReg((string)section, (string)key, (string)name, defaultValue);
        }

        internal static void SetChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        /// <summary>
        /// Returns the decimal that biz_Operator.GetMaxYouHuiJinE gives for the operator name;
        /// operatorName must be a string or null.
        /// </summary>
        internal static decimal GetMaxDiscountAmount(object operatorName)
        {
            return Parameters.biz_Operator.GetMaxYouHuiJinE((string)operatorName);
        }

        /// <summary>
        /// Only sets the option string on the Common.MyComboBox; the items are reloaded separately
        /// by RefreshComboData, so that call comes after this one.
        /// </summary>
        internal static void SetComboOption(object comboBox, object option)
        {
            ((Common.MyComboBox)comboBox).option = (string)option;
        }

        internal static void RefreshComboData(object comboBox)
        {
            ((Common.MyComboBox)comboBox).Refresh_Items();

        }

        internal static int GetBusinessCategoryId(Common.Type_JingYing type)
        {
            return Common.CommonBiz.get_经营分类ID(type);
        }

        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        internal static void SetText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// Reads the static os_NowOperatorRights each time, so callers get whatever rights object
        /// is current at the moment of the call; pass the result to HasRight.
        /// </summary>
        internal static object GetOperatorRights()
        {
            return Parameters.biz_Right.os_NowOperatorRights;
        }

        /// <summary>
        /// rights must be the Parameters.os_Right returned by GetOperatorRights; module and right
        /// are passed to HaveRight as strings.
        /// </summary>
        internal static bool HasRight(object rights, object module, object right)
        {
            return ((Parameters.os_Right)rights).HaveRight((string)module, (string)right);
        }

        internal static void SetEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        internal static object GetCustomerName(object customer)
        {
            return ((Parameters.o_Customer)customer).顾客名称;
        }

        internal static int GetDefaultAssetCategoryId(object customer)
        {
            return ((Parameters.o_Customer)customer).默认资产分类ID;
        }

        /// <summary>
        /// Setting SelectedValue only selects an item when the list control has a data source with
        /// a ValueMember and the value matches one of its items.
        /// </summary>
        internal static void SetSelectedValue(object listControl, object value)
        {
            ((ListControl)listControl).SelectedValue = value;
        }

        internal static object GetText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Uses string value equality after casting, so two nulls compare equal and a null never
        /// equals an empty string.
        /// </summary>
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        /// <summary>
        /// Must run before SetDataSource; once a data source is bound with this left true, the grid
        /// adds generated columns for the source's fields.
        /// </summary>
        internal static void SetAutoGenerateColumns(object grid, bool value)
        {
            ((DataGridView)grid).AutoGenerateColumns = value;
        }

        internal static int GetRowCount(object grid)
        {
            return ((DataGridView)grid).RowCount;
        }

        /// <summary>
        /// Delegates the column sum, filtered by the condition string, to
        /// Frame.CommFun.GetSumFrom_Dgv; the grid must be a DataGridView.
        /// </summary>
        internal static decimal SumGridColumn(object grid, object columnName, object condition)
        {
            return Frame.CommFun.GetSumFrom_Dgv((DataGridView)grid, (string)columnName, (string)condition);
        }

        /// <summary>
        /// Goes through Frame.DataType.strToDecimal, unlike DecimalParse further down, which uses
        /// decimal.Parse and throws FormatException on text it cannot read.
        /// </summary>
        internal static decimal ParseDecimal(object text)
        {
            return Frame.DataType.strToDecimal((string)text);
        }

        internal static bool DecimalNotEquals(decimal left, decimal right)
        {
            return left != right;
        }

        /// <summary>
        /// Throws OverflowException only when the result lies outside the decimal range; for
        /// example 10.50 minus 3.25 gives 7.25 exactly.
        /// </summary>
        internal static decimal SubtractDecimal(decimal left, decimal right)
        {
            return left - right;
        }

        internal static object GetGridRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        /// <summary>
        /// Starts a walk over any IEnumerable; per the IEnumerator contract MoveNext must return
        /// true before GetCurrent is read, and DisposeObject can release the enumerator if it is
        /// IDisposable.
        /// </summary>
        internal static object GetEnumerator(object enumerable)
        {
            return ((IEnumerable)enumerable).GetEnumerator();
        }

        internal static object GetCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        internal static object GetCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        /// <summary>
        /// The DataGridViewCellCollection name indexer throws ArgumentException when the grid has
        /// no column with that name.
        /// </summary>
        internal static object GetCellByName(object cells, object columnName)
        {
            return ((DataGridViewCellCollection)cells)[(string)columnName];
        }

        /// <summary>
        /// May be null, or DBNull for a bound grid, so callers convert it before treating it as a
        /// number.
        /// </summary>
        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        internal static bool MoveNext(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// Throws InvalidCastException if the object does not implement IDisposable, so only pass
        /// enumerators or objects known to be disposable.
        /// </summary>
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        internal static object GetSelectedValue(object listControl)
        {
            return ((ListControl)listControl).SelectedValue;
        }

        /// <summary>
        /// Converts through Frame.DataType.int_from_obj, which lets callers pass a raw cell or
        /// SelectedValue object straight in.
        /// </summary>
        internal static int IntFromObject(object value)
        {
            return Frame.DataType.int_from_obj(value);
        }

        internal static bool DecimalLessThan(decimal left, decimal right)
        {
            return left < right;
        }

        internal static int GetCustomerId(object customer)
        {
            return ((Parameters.o_Customer)customer).顾客ID;
        }

        /// <summary>
        /// Reads the Value of a DevComponents DateTimeInput, so dateInput must be that editor type,
        /// not a standard DateTimePicker.
        /// </summary>
        internal static DateTime GetDateValue(object dateInput)
        {
            return ((DevComponents.Editors.DateTimeAdv.DateTimeInput)dateInput).Value;
        }

        /// <summary>
        /// A shared DataGridView row reports -1 here, so the index is only a valid row position for
        /// unshared rows.
        /// </summary>
        internal static int GetBandIndex(object band)
        {
            return ((DataGridViewBand)band).Index;
        }

        /// <summary>
        /// parts must be a string array; null elements add nothing, while a null array throws
        /// ArgumentNullException.
        /// </summary>
        internal static object ConcatStrings(object parts)
        {
            return string.Concat((string[])parts);
        }

        internal static bool DecimalGreaterThan(decimal left, decimal right)
        {
            return left > right;
        }

        internal static decimal AddDecimal(decimal left, decimal right)
        {
            return left + right;
        }

        internal static void SelectControl(object control)
        {
            ((Control)control).Select();
        }

        internal static object GetRowAt(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }

        /// <summary>
        /// Setting a cell in a hidden row or column throws InvalidOperationException; setting null
        /// clears the current cell.
        /// </summary>
        internal static void SetCurrentCell(object grid, object cell)
        {
            ((DataGridView)grid).CurrentCell = (DataGridViewCell)cell;
        }

        internal static object GetCurrentCell(object grid)
        {
            return ((DataGridView)grid).CurrentCell;
        }

        internal static void SetCellSelected(object cell, bool selected)
        {
            ((DataGridViewCell)cell).Selected = selected;
        }

        internal static bool DecimalEquals(decimal left, decimal right)
        {
            return left == right;
        }

        internal static int ParseInt(object text)
        {
            return Frame.DataType.strToInt((string)text);
        }

        /// <summary>
        /// ToArray returns a new array, so later adds or removes on the list do not change what was
        /// returned.
        /// </summary>
        internal static object PaymentListToArray(object list)
        {
            return ((List<Parameters.stru_单票付款信息>)list).ToArray();
        }

        internal static bool IsChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show((string)text, (string)caption, buttons);
        }

        /// <summary>
        /// On a form shown with ShowDialog, setting any value other than None closes the form and
        /// makes ShowDialog return that value.
        /// </summary>
        internal static void SetDialogResult(object form, DialogResult result)
        {
            ((Form)form).DialogResult = result;
        }

        /// <summary>
        /// Throws NullReferenceException on a null string, so the input must be known to be
        /// non-null.
        /// </summary>
        internal static object TrimString(object text)
        {
            return ((string)text).Trim();
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static Keys GetKeyCode(object args)
        {
            return ((KeyEventArgs)args).KeyCode;
        }

        /// <summary>
        /// Triggers the DevComponents item's click as if the user pressed it, which lets a key
        /// handler reuse the button's click logic.
        /// </summary>
        internal static void PerformButtonClick(object button)
        {
            ((DevComponents.DotNetBar.PopupItemControl)button).PerformClick();
        }

        internal static void ClearRows(object rows)
        {
            ((DataGridViewRowCollection)rows).Clear();
        }

        /// <summary>
        /// Null parts are treated as empty strings, so ConcatStrings("a", null, "b") yields "ab".
        /// </summary>
        internal static object ConcatStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object SelectTicketInfo(object db, object condition)
        {
            return ((Parameters.db_Piao_Out)db).SelectPiaoInfoByCond((string)condition);
        }

        internal static object GetTables(object dataSet)
        {
            return ((DataSet)dataSet).Tables;
        }

        /// <summary>
        /// Throws IndexOutOfRangeException when the DataSet holds fewer tables than index plus one.
        /// </summary>
        internal static object GetTableAt(object tables, int index)
        {
            return ((DataTableCollection)tables)[index];
        }

        internal static object GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        /// <summary>
        /// Works for DataTableCollection and DataRowCollection alike, since both derive from
        /// InternalDataCollectionBase.
        /// </summary>
        internal static int GetCollectionCount(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        internal static void SetDataSource(object grid, object dataSource)
        {
            ((DataGridView)grid).DataSource = dataSource;
        }

        internal static object GetCollectionEnumerator(object collection)
        {
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }

        /// <summary>
        /// The name indexer throws ArgumentException for an unknown column and returns DBNull.Value
        /// rather than null for an empty field.
        /// </summary>
        internal static object GetRowField(object row, object columnName)
        {
            return ((DataRow)row)[(string)columnName];
        }

        /// <summary>
        /// A null string gives DateTime.MinValue; text that is not a date throws FormatException,
        /// and the current culture decides the accepted format.
        /// </summary>
        internal static DateTime ToDateTime(object text)
        {
            return Convert.ToDateTime((string)text);
        }

        internal static void SetCellValue(object cell, object value)
        {
            ((DataGridViewCell)cell).Value = value;
        }

        internal static int GetEventColumnIndex(object args)
        {
            return ((DataGridViewCellEventArgs)args).ColumnIndex;
        }

        internal static object GetCurrentRow(object grid)
        {
            return ((DataGridView)grid).CurrentRow;
        }

        internal static object GetColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        internal static object GetColumnAt(object columns, int index)
        {
            return ((DataGridViewColumnCollection)columns)[index];
        }

        internal static object GetColumnName(object column)
        {
            return ((DataGridViewColumn)column).Name;
        }

        /// <summary>
        /// Decimal Abs and negation cannot overflow, because the decimal range is symmetric around
        /// zero; Abs(-12.5) gives 12.5.
        /// </summary>
        internal static decimal AbsDecimal(decimal value)
        {
            return Math.Abs(value);
        }

        internal static decimal NegateDecimal(decimal value)
        {
            return -value;
        }

        internal static int GetCellRowIndex(object cell)
        {
            return ((DataGridViewCell)cell).RowIndex;
        }

        /// <summary>
        /// Blocks until the form closes and returns the DialogResult set by the form or one of its
        /// buttons.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        internal static void SetVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        internal static decimal GetPrepayment(object customer)
        {
            return ((Parameters.o_Customer)customer).预收款;
        }

        internal static int GetRowsCount(object rows)
        {
            return ((DataGridViewRowCollection)rows).Count;
        }

        internal static object GetDataSource(object grid)
        {
            return ((DataGridView)grid).DataSource;
        }

        internal static object GetDefaultView(object table)
        {
            return ((DataTable)table).DefaultView;
        }

        /// <summary>
        /// The sort string uses DataView syntax, a column name followed by ASC or DESC; ViewToTable
        /// then copies the rows in that order into a new DataTable.
        /// </summary>
        internal static void SetSort(object view, object sort)
        {
            ((DataView)view).Sort = (string)sort;
        }

        internal static object ViewToTable(object view)
        {
            return ((DataView)view).ToTable();
        }

        internal static object GetDataRowAt(object rows, int index)
        {
            return ((DataRowCollection)rows)[index];
        }

        internal static bool StringNotEquals(object left, object right)
        {
            return (string)left != (string)right;
        }

        /// <summary>
        /// Uses the current culture and throws FormatException on unreadable text and
        /// ArgumentNullException on null, unlike ParseDecimal.
        /// </summary>
        internal static decimal DecimalParse(object text)
        {
            return decimal.Parse((string)text);
        }

        internal static bool DecimalLessOrEqual(decimal left, decimal right)
        {
            return left <= right;
        }

        internal static void SetRowField(object row, object columnName, object value)
        {
            ((DataRow)row)[(string)columnName] = value;
        }

        internal static bool DecimalGreaterOrEqual(decimal left, decimal right)
        {
            return left >= right;
        }

        internal static bool SaveRegistryValue(object section, object key, object name, int value)
        {
            return Frame.CommonX.SaveReg((string)section, (string)key, (string)name, value);
        }

        /// <summary>
        /// Returns the editing control the grid is about to show for the cell being edited; it is
        /// the place to attach AddKeyPressHandler.
        /// </summary>
        internal static object GetEditingControl(object args)
        {
            return ((DataGridViewEditingControlShowingEventArgs)args).Control;
        }

        internal static object GetMemberName(object member)
        {
            return ((MemberInfo)member).Name;
        }

        /// <summary>
        /// Each call adds another subscription, and the same handler added twice runs twice per key
        /// press.
        /// </summary>
        internal static void AddKeyPressHandler(object control, object handler)
        {
            ((Control)control).KeyPress += (KeyPressEventHandler)handler;
        }

        internal static int GetCellColumnIndex(object cell)
        {
            return ((DataGridViewCell)cell).ColumnIndex;
        }

        /// <summary>
        /// Forwards the key event to Frame.CommFun.KeyPress_只允许数字录入 with the grid and mode
        /// unchanged; mode is passed through as given.
        /// </summary>
        internal static void AllowDigitsOnly(object grid, object args, int mode)
        {
            Frame.CommFun.KeyPress_只允许数字录入((DataGridView)grid, (KeyPressEventArgs)args, mode);
        }

        /// <summary>
        /// Layout stays suspended until ResumeLayout is called on the same control, the same as for
        /// SuspendPanelLayout.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// The component stays in initialization mode until EndInit is called on it.
        /// </summary>
        internal static void BeginInitComponent(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        internal static void SuspendPanelLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetButtonDialogResult(object button, DialogResult result)
        {
            ((DevComponents.DotNetBar.ButtonX)button).DialogResult = result;
        }

        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adding a control that already has another parent moves it from that parent's collection
        /// into this one.
        /// </summary>
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }
    }
}

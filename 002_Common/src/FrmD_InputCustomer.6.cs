/*
 * Wraps single operations on Windows Forms controls, customer entities, message boxes and
 * business-layer calls behind internal static helpers that take loosely typed object arguments.
 * Each helper casts its arguments to the concrete type it needs, then does exactly one call,
 * property read or property write, and returns the result unchanged. The helpers cover reading
 * control text and selections, parsing text to numbers and dates, filling customer and
 * customer-append fields, and passing entities or condition strings to query, add, modify and
 * delete calls. None of them keeps state, so they can be called in any order; a wrong runtime type
 * at a cast throws InvalidCastException before the wrapped operation runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Parameters;

using Frame;    //调用控件事件处理类
namespace Common
{
    public partial class FrmD_InputCustomer : Frame.FrmBaseDialog
    {
        /// <summary>
        /// A null text casts to a null string, and the Contains call then throws
        /// NullReferenceException; a null value makes string.Contains throw ArgumentNullException
        /// instead.
        /// </summary>
        internal static bool StringContains(object text, object value)
        {
            return ((string)text).Contains((string)value);
        }

        /// <summary>
        /// Returns local time; IsEarlierThan compares ticks only and ignores Kind, so this value
        /// compares directly with dates from ParseDate or ConvertToDate.
        /// </summary>
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// SelectedValue is null when nothing is selected, and the boxed value is returned
        /// unconverted, so the caller picks the cast or conversion.
        /// </summary>
        internal static object GetSelectedValue(object control)
        {
            return ((ListControl)control).SelectedValue;
        }

        /// <summary>
        /// The id is cast, not converted, so passing a boxed int here throws InvalidCastException
        /// rather than querying by its text.
        /// </summary>
        internal static object QueryCustomerTypeById(object id)
        {
            return biz_CustomerType.Query_oByID((string)id);
        }

        /// <summary>
        /// If the type lookup returned null, the cast still succeeds and the property read throws
        /// NullReferenceException.
        /// </summary>
        internal static decimal GetDiscountRate(object customerType)
        {
            return ((o_CustomerType)customerType).折扣;
        }

        /// <summary>
        /// Decimal arithmetic keeps scale, so 100 × 0.85 gives 85.00, and a product beyond decimal
        /// range throws OverflowException instead of wrapping.
        /// </summary>
        internal static decimal Multiply(decimal left, decimal right)
        {
            return left * right;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static DialogResult ShowMessageWithIcon(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        /// <summary>
        /// Focus returns false when the control cannot take focus, for example while it is hidden
        /// or disabled, so the result tells whether focus actually moved.
        /// </summary>
        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        internal static object QueryCustomersByCondition(object condition)
        {
            return biz_Customer.Query_osByCond((string)condition);
        }

        /// <summary>
        /// Uses ordinal string inequality, so a change only in case or trailing spaces still counts
        /// as different, while two nulls count as equal.
        /// </summary>
        internal static bool IsNotEqualText(object left, object right)
        {
            return (string)left != (string)right;
        }

        internal static int GetAppendCount(object appends)
        {
            return ((List<o_CustomerAppend>)appends).Count;
        }

        internal static bool IsChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        /// <summary>
        /// The flag is stored as an int, not a bool, so a checkbox state from IsChecked has to be
        /// mapped to a number before it is passed here.
        /// </summary>
        internal static void SetIsFormalMember(object customer, int value)
        {
            ((o_Customer)customer).是否正式会员 = value;
        }

        /// <summary>
        /// int.Parse throws FormatException on empty or non-numeric text and OverflowException
        /// outside the Int32 range; ParseIntValue goes through DataType.strToInt instead.
        /// </summary>
        internal static int ParseInt(object text)
        {
            return int.Parse((string)text);
        }

        internal static void SetCustomerId(object customer, int value)
        {
            ((o_Customer)customer).顾客ID = value;
        }

        internal static void SetCustomerName(object customer, object value)
        {
            ((o_Customer)customer).顾客名称 = (string)value;
        }

        internal static object ToInputCode(object text)
        {
            return My_数据转换.ShuRuMa((string)text);
        }

        internal static object ToHalfWidth(object text)
        {
            return My_数据转换.str_转换全角为半角((string)text);
        }

        internal static void SetPinyinCode(object customer, object value)
        {
            ((o_Customer)customer).拼音码 = (string)value;
        }

        internal static void SetBarcode(object customer, object value)
        {
            ((o_Customer)customer).条码 = (string)value;
        }

        internal static void SetIdNumber(object customer, object value)
        {
            ((o_Customer)customer).证件号码 = (string)value;
        }

        internal static int ParseIntValue(object text)
        {
            return DataType.strToInt((string)text);
        }

        internal static void SetCustomerTypeId(object customer, int value)
        {
            ((o_Customer)customer).顾客类型ID = value;
        }

        internal static void SetRegion(object customer, object value)
        {
            ((o_Customer)customer).所属区域 = (string)value;
        }

        /// <summary>
        /// DateTime.Parse reads the text with the current culture's formats and throws
        /// FormatException when none matches.
        /// </summary>
        internal static DateTime ParseDate(object text)
        {
            return DateTime.Parse((string)text);
        }

        internal static void SetBirthday(object customer, DateTime value)
        {
            ((o_Customer)customer).生日 = value;
        }

        /// <summary>
        /// Convert.ToDateTime parses a string with the current culture like ParseDate, but a null
        /// string gives DateTime.MinValue instead of throwing.
        /// </summary>
        internal static DateTime ConvertToDate(object text)
        {
            return Convert.ToDateTime((string)text);
        }

        /// <summary>
        /// Strict comparison, so two equal instants return false.
        /// </summary>
        internal static bool IsEarlierThan(DateTime left, DateTime right)
        {
            return left < right;
        }

        internal static void SetOpenDate(object customer, DateTime value)
        {
            ((o_Customer)customer).开户日期 = value;
        }

        internal static void SetPhoneNumber(object customer, object value)
        {
            ((o_Customer)customer).联系电话 = (string)value;
        }

        internal static void SetAddress(object customer, object value)
        {
            ((o_Customer)customer).顾客地址 = (string)value;
        }

        internal static decimal ParseDecimal(object text)
        {
            return DataType.strToDecimal((string)text);
        }

        internal static void SetInitialReceivable(object customer, decimal value)
        {
            ((o_Customer)customer).期初应收额 = value;
        }

        internal static void SetInitialPrepaid(object customer, decimal value)
        {
            ((o_Customer)customer).期初预收额 = value;
        }

        internal static void SetPrepayment(object customer, decimal value)
        {
            ((o_Customer)customer).预收款 = value;
        }

        internal static void SetCreditLimit(object customer, decimal value)
        {
            ((o_Customer)customer).欠款限额 = value;
        }

        internal static void SetAllowCredit(object customer, int value)
        {
            ((o_Customer)customer).是否允许欠款 = value;
        }

        internal static void SetCustomerNote(object customer, object value)
        {
            ((o_Customer)customer).顾客备注 = (string)value;
        }

        internal static void SetDisabled(object customer, int value)
        {
            ((o_Customer)customer).已停用 = value;
        }

        internal static void SetCategoryCode(object customer, object value)
        {
            ((o_Customer)customer).分类编号 = (string)value;
        }

        /// <summary>
        /// SelectedItem is the list item object itself, while GetSelectedValue returns the value
        /// taken through the control's value member; both are null with no selection.
        /// </summary>
        internal static object GetSelectedItem(object comboBox)
        {
            return ((ComboBox)comboBox).SelectedItem;
        }

        internal static void SetSelectedPrice(object customer, object value)
        {
            ((o_Customer)customer).选定价格 = (string)value;
        }

        internal static void SetFaxNumber(object customer, object value)
        {
            ((o_Customer)customer).传真号 = (string)value;
        }

        internal static void SetEmail(object customer, object value)
        {
            ((o_Customer)customer).Email = (string)value;
        }

        internal static void SetQq(object customer, object value)
        {
            ((o_Customer)customer).QQ = (string)value;
        }

        internal static void SetContactTwo(object customer, object value)
        {
            ((o_Customer)customer).联系方式2 = (string)value;
        }

        /// <summary>
        /// The only conversion helper that takes its argument without a cast, so any boxed value
        /// reaches DataType.int_from_obj as is.
        /// </summary>
        internal static int ConvertObjectToInt(object value)
        {
            return DataType.int_from_obj(value);
        }

        internal static void SetDefaultSalesmanId(object customer, int value)
        {
            ((o_Customer)customer).默认业务员ID = value;
        }

        internal static void SetDefaultAssetCategoryId(object customer, int value)
        {
            ((o_Customer)customer).默认资产分类ID = value;
        }

        internal static void SetContactPerson(object customer, object value)
        {
            ((o_Customer)customer).联系人 = (string)value;
        }

        internal static DialogResult ShowMessageText(object text)
        {
            return MessageBox.Show((string)text);
        }

        internal static void SetReceivable(object customer, decimal value)
        {
            ((o_Customer)customer).应收额 = value;
        }

        internal static void SetInitialDebt(object customer, decimal value)
        {
            ((o_Customer)customer).期初欠款额 = value;
        }

        internal static void SetAppendCustomerId(object append, int value)
        {
            ((o_CustomerAppend)append).顾客ID = value;
        }

        internal static bool AddAppend(object append)
        {
            return biz_CustomerAppend.Add((o_CustomerAppend)append);
        }

        internal static bool ModifyCustomer(object customer, object condition)
        {
            return biz_Customer.Modify((o_Customer)customer, (string)condition);
        }

        internal static object FilterSpecialCharacters(object text)
        {
            return CommonBiz.To_过滤特殊字符((string)text);
        }

        /// <summary>
        /// On a form shown with ShowDialog, setting a value other than None closes it and makes
        /// ShowDialog return that value.
        /// </summary>
        internal static void SetDialogResult(object form, DialogResult value)
        {
            ((Form)form).DialogResult = value;
        }

        /// <summary>
        /// Blocks until the form closes; closing it with the window's close box returns Cancel
        /// unless a DialogResult was set first.
        /// </summary>
        internal static DialogResult ShowDialogForm(object form)
        {
            return ((Form)form).ShowDialog();
        }

        internal static void SetGridDataSource(object grid, object dataSource)
        {
            ((DataGridView)grid).DataSource = dataSource;
        }

        /// <summary>
        /// CurrentRow is null when the grid has no current cell, as when it is empty; GetRowIndex
        /// and GetRowCells would then throw NullReferenceException on it.
        /// </summary>
        internal static object GetCurrentRow(object grid)
        {
            return ((DataGridView)grid).CurrentRow;
        }

        /// <summary>
        /// Takes a DataGridViewBand so rows and columns both work; a row's Index is its position in
        /// the grid, and a shared row reports -1.
        /// </summary>
        internal static int GetRowIndex(object band)
        {
            return ((DataGridViewBand)band).Index;
        }

        internal static object GetRowCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        /// <summary>
        /// Indexing by name throws ArgumentException when no column in the grid has that name.
        /// </summary>
        internal static object GetCellByColumnName(object cells, object columnName)
        {
            return ((DataGridViewCellCollection)cells)[(string)columnName];
        }

        /// <summary>
        /// Value is the raw cell object and may be null, or DBNull for a data-bound cell with no
        /// data.
        /// </summary>
        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        internal static void SetAppendName(object append, object value)
        {
            ((o_CustomerAppend)append).名称 = (string)value;
        }

        internal static void SetAppendInfo(object append, object value)
        {
            ((o_CustomerAppend)append).信息 = (string)value;
        }

        internal static object GetAppendName(object append)
        {
            return ((o_CustomerAppend)append).名称;
        }

        internal static object GetAppendInfo(object append)
        {
            return ((o_CustomerAppend)append).信息;
        }

        internal static object QueryAppendById(object id)
        {
            return biz_CustomerAppend.Query_oByID((string)id);
        }

        internal static DialogResult ShowMessageWithButtons(object text, object caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show((string)text, (string)caption, buttons);
        }

        /// <summary>
        /// RemoveAt shifts every later item down by one and throws ArgumentOutOfRangeException when
        /// the index is negative or not less than Count.
        /// </summary>
        internal static void RemoveAppendAt(object appends, int index)
        {
            ((List<o_CustomerAppend>)appends).RemoveAt(index);
        }

        internal static bool DeleteAppend(object condition)
        {
            return biz_CustomerAppend.Delete((string)condition);
        }

        internal static object QueryAppendsByCondition(object condition)
        {
            return biz_CustomerAppend.Query_osByCond((string)condition);
        }

        /// <summary>
        /// Takes any TextBoxBase, so it works on both TextBox and RichTextBox.
        /// </summary>
        internal static void SelectAllText(object textBox)
        {
            ((TextBoxBase)textBox).SelectAll();
        }

        internal static object GetTreeName(object tree)
        {
            return ((o_CustomerTree)tree).名称;
        }

        internal static object GetTreeCategoryCode(object tree)
        {
            return ((o_CustomerTree)tree).分类编号;
        }

        /// <summary>
        /// Joins the array in order and treats null entries as empty, so {"a", null, "b"} gives
        /// "ab"; a null array throws ArgumentNullException.
        /// </summary>
        internal static object ConcatStrings(object parts)
        {
            return string.Concat((string[])parts);
        }

        /// <summary>
        /// RowCount includes the new-row placeholder while AllowUserToAddRows is true, so an empty
        /// editable grid reports 1.
        /// </summary>
        internal static int GetRowCount(object grid)
        {
            return ((DataGridView)grid).RowCount;
        }

        /// <summary>
        /// KeyCode holds the key without the Shift, Ctrl or Alt flags, so Ctrl+Enter and Enter both
        /// give Keys.Enter.
        /// </summary>
        internal static Keys GetKeyCode(object e)
        {
            return ((KeyEventArgs)e).KeyCode;
        }
    }
}

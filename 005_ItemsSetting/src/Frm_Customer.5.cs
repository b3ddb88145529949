/*
 * Static helpers that each take their inputs typed as object, cast them to a concrete type and
 * perform one step. The steps are parsing and comparing decimals, reading and writing customer
 * balance fields, forwarding calls to business and database classes, and driving WinForms controls
 * such as ListView groups and items, DataGridView selection, image lists, combo boxes and
 * drop-downs. No state is kept between calls, so each helper stands alone. A wrong argument type
 * throws InvalidCastException at the cast. A null argument passes the cast but then throws
 * NullReferenceException when a member is used, unless the value is only forwarded.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Parameters;
using Common;
namespace ItemsSetting
{
    /// <summary>
    /// 基本设置-->顾客信息窗口部分
    /// </summary>
    public partial class Frm_Customer : Frame.FrmBaseFrame
    {
        /// <summary>
        /// 将文本转换为金额
        /// </summary>
        internal static decimal ParseDecimal(object value)
        {
            // Parses with the current culture, so "12.50" gives 12.50m where '.' is the decimal
            // separator. A null string throws ArgumentNullException, and text that is not a number
            // throws FormatException.
            return decimal.Parse((string)value);
        }

        /// <summary>
        /// Decimal equality compares value and ignores scale, so 1.0m and 1.00m are equal.
        /// </summary>
        internal static bool DecimalEquals(decimal left, decimal right)
        {
            return left == right;
        }

        internal static decimal Get期初已收额(object customer)
        {
            return ((o_Customer)customer).期初已收额;
        }

        internal static decimal Get期初优惠额(object customer)
        {
            return ((o_Customer)customer).期初优惠额;
        }

        /// <summary>
        /// Decimal addition throws OverflowException past the decimal range instead of wrapping,
        /// and SubtractDecimal below behaves the same way.
        /// </summary>
        internal static decimal AddDecimal(decimal left, decimal right)
        {
            return left + right;
        }

        internal static bool DecimalLessThan(decimal left, decimal right)
        {
            return left < right;
        }

        internal static decimal SubtractDecimal(decimal left, decimal right)
        {
            return left - right;
        }

        internal static decimal Get期初欠款额(object customer)
        {
            return ((o_Customer)customer).期初欠款额;
        }

        internal static decimal Get应收额(object customer)
        {
            return ((o_Customer)customer).应收额;
        }

        /// <summary>
        /// The cast target must be a reference type for this assignment to compile, so the new
        /// amount is written to the caller's own customer object.
        /// </summary>
        internal static void Set应收额(object customer, decimal value)
        {
            ((o_Customer)customer).应收额 = value;
        }

        /// <summary>
        /// 保存修改后的顾客
        /// </summary>
        internal static bool ModifyCustomer(object customer, object operatorName)
        {
            // The operator name is cast to string and passed along with the customer, and the
            // caller receives Modify's result unchanged.
            return biz_Customer.Modify((o_Customer)customer, (string)operatorName);
        }

        /// <summary>
        /// 获取图标
        /// </summary>
        internal static object GetImageResource(object keyName)
        {
            return CommonBiz.GetImageResource((string)keyName);
        }

        internal static object GetImages(object imageList)
        {
            // Returns the image list's own live collection, so images added to it through AddImage
            // appear in that list.
            return ((ImageList)imageList).Images;
        }

        /// <summary>
        /// Adds the image under a string key, and SetItemImageKey can then select it by the same
        /// key.
        /// </summary>
        internal static void AddImage(object images, object keyName, object image)
        {
            ((ImageList.ImageCollection)images).Add((string)keyName, (Image)image);
        }

        internal static void SetTabItemImage(object tabItem, object image)
        {
            ((DevComponents.DotNetBar.TabItem)tabItem).Image = (Image)image;
        }

        internal static object QueryAllCustomerTypes()
        {
            return biz_CustomerType.QueryAll();
        }

        internal static void ClearGroups(object groups)
        {
            ((ListViewGroupCollection)groups).Clear();
        }

        internal static object Get类型名称(object customerType)
        {
            return ((o_CustomerType)customerType).类型名称;
        }

        internal static int Get顾客类型ID(object customerType)
        {
            return ((o_CustomerType)customerType).顾客类型ID;
        }

        /// <summary>
        /// GetGroupsEnumerator, MoveNext and GetCurrent together make a manual foreach. Call
        /// MoveNext first and read Current only while MoveNext has returned true.
        /// </summary>
        internal static object GetGroupsEnumerator(object groups)
        {
            return ((ListViewGroupCollection)groups).GetEnumerator();
        }

        internal static object GetCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        internal static object GetGroupTag(object group)
        {
            return ((ListViewGroup)group).Tag;
        }

        internal static bool MoveNext(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// 保存到注册表
        /// </summary>
        internal static bool SaveRegistry(object first, object second, object third, object fourth)
        {
            // All four arguments are cast to string and forwarded, and the caller gets SaveReg's
            // result back.
            return Frame.CommonX.SaveReg((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static void ClearItems(object items)
        {
            ((ListView.ListViewItemCollection)items).Clear();
        }

        internal static void SetVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        internal static object GetDataRow(object rows, int index)
        {
            // The index must lie between 0 and Count-1, or the collection throws.
            return ((DataRowCollection)rows)[index];
        }

        internal static object GetField(object row, object columnName)
        {
            // Looks the column up by name, throws ArgumentException if the row's table has no such
            // column, and returns DBNull.Value for an empty field rather than null.
            return ((DataRow)row)[(string)columnName];
        }

        internal static int ToInt(object value)
        {
            return Frame.DataType.int_from_obj(value);
        }

        internal static void SetItemTag(object item, object tag)
        {
            ((ListViewItem)item).Tag = tag;
        }

        internal static void SetItemImageKey(object item, object imageKey)
        {
            ((ListViewItem)item).ImageKey = (string)imageKey;
        }

        internal static void SetItemGroup(object item, object group)
        {
            ((ListViewItem)item).Group = (ListViewGroup)group;
        }

        internal static object AddItem(object items, object item)
        {
            // Returns the ListViewItem that the collection actually added, boxed as object.
            return ((ListView.ListViewItemCollection)items).Add((ListViewItem)item);
        }

        internal static bool FocusControl(object control)
        {
            // Focus returns false when the control cannot take focus, for example while it is
            // hidden or disabled.
            return ((Control)control).Focus();
        }

        internal static Point GetLocation(object control)
        {
            return ((Control)control).Location;
        }

        internal static int GetWidth(object control)
        {
            return ((Control)control).Width;
        }

        internal static void SetWidth(object control, int width)
        {
            ((Control)control).Width = width;
        }

        internal static object GetGridRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        internal static object GetGridRow(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }

        internal static object Concat(object first, object second, object third)
        {
            // string.Concat treats null arguments as empty and calls ToString on the others, so
            // ("No.", null, 3) gives "No.3".
            return string.Concat(first, second, third);
        }

        internal static int GetRowCount(object rows)
        {
            return ((DataGridViewRowCollection)rows).Count;
        }

        internal static object TrimChars(object text, object chars)
        {
            // Removes any of the given characters from both ends only, so "--12--" trimmed with
            // {'-'} gives "12". A null or empty array trims whitespace instead.
            return ((string)text).Trim((char[])chars);
        }

        internal static int GetMouseRowIndex(object e)
        {
            // RowIndex is -1 when the column header row is clicked.
            return ((DataGridViewCellMouseEventArgs)e).RowIndex;
        }

        internal static int GetMouseColumnIndex(object e)
        {
            // ColumnIndex is -1 when the row header is clicked.
            return ((DataGridViewCellMouseEventArgs)e).ColumnIndex;
        }

        /// <summary>
        /// Calling this before SetBandSelected leaves only the band selected afterwards.
        /// </summary>
        internal static void ClearGridSelection(object grid)
        {
            ((DataGridView)grid).ClearSelection();
        }

        internal static void SetBandSelected(object band, bool selected)
        {
            ((DataGridViewBand)band).Selected = selected;
        }

        internal static object GetCell(object cells, int index)
        {
            return ((DataGridViewCellCollection)cells)[index];
        }

        /// <summary>
        /// Setting CurrentCell moves the focus cell and scrolls it into view, and it throws if the
        /// cell is in a hidden row or column.
        /// </summary>
        internal static void SetCurrentCell(object grid, object cell)
        {
            ((DataGridView)grid).CurrentCell = (DataGridViewCell)cell;
        }

        internal static MouseButtons GetMouseButton(object e)
        {
            return ((MouseEventArgs)e).Button;
        }

        internal static Point GetCursorPosition()
        {
            // Cursor.Position is in screen coordinates, and PointToClient converts it into a
            // control's client area for ShowDropDown.
            return Cursor.Position;
        }

        internal static Point PointToClient(object control, Point point)
        {
            return ((Control)control).PointToClient(point);
        }

        /// <summary>
        /// The position is read relative to the given control's client area, which is why
        /// PointToClient comes first.
        /// </summary>
        internal static void ShowDropDown(object dropDown, object control, Point position)
        {
            ((ToolStripDropDown)dropDown).Show((Control)control, position);
        }

        /// <summary>
        /// 取默认顾客
        /// </summary>
        internal static object GetDefaultCustomer()
        {
            return biz_Customer.GetDefaultCustomer();
        }

        /// <summary>
        /// Same as the overload above, but the direction chooses which side of the point the
        /// drop-down opens toward.
        /// </summary>
        internal static void ShowDropDown(object dropDown, object control, Point position, ToolStripDropDownDirection direction)
        {
            ((ToolStripDropDown)dropDown).Show((Control)control, position, direction);
        }

        internal static object SelectByCond_销售收款对话框(object finance, object condition, bool flag)
        {
            // The condition text and the flag are passed through unchanged to the finance object's
            // query.
            return ((db_Finance_ZiChan)finance).SelectByCond_销售收款对话框((string)condition, flag);
        }

        internal static void SetComboDataSource(object comboBox, object dataSource)
        {
            ((ComboBox)comboBox).DataSource = dataSource;
        }

        internal static void SetValueMember(object listControl, object valueMember)
        {
            ((ListControl)listControl).ValueMember = (string)valueMember;
        }

        internal static object GetSelectedValue(object listControl)
        {
            // Returns the ValueMember field of the selected item, or null when nothing is
            // selected.
            return ((ListControl)listControl).SelectedValue;
        }

        internal static bool Update付款方式(object customerDb, object first, object second)
        {
            // Both arguments are cast to string and passed to the update in order, and its bool
            // result is returned.
            return ((db_Customer)customerDb).update_付款方式((string)first, (string)second);
        }

        internal static bool Update业务员(object customerDb, object first, object second)
        {
            // Same pass-through pattern as Update付款方式, but it calls the salesperson update.
            return ((db_Customer)customerDb).update_业务员((string)first, (string)second);
        }

        internal static char GetKeyChar(object e)
        {
            // KeyChar is the character of the pressed key after keyboard layout and modifiers are
            // applied.
            return ((KeyPressEventArgs)e).KeyChar;
        }

        internal static decimal Get期初预收额(object customer)
        {
            return ((o_Customer)customer).期初预收额;
        }

        internal static decimal Get预收款(object customer)
        {
            return ((o_Customer)customer).预收款;
        }

        /// <summary>
        /// Writes the new opening advance-receipt amount directly onto the given customer object.
        /// </summary>
        internal static void Set期初预收额(object customer, decimal value)
        {
            ((o_Customer)customer).期初预收额 = value;
        }
    }
}

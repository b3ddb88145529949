/*
 * Static helpers for the batch product dialog, each taking its arguments as object, casting them
 * to one concrete type (stock records, grid cells and rows, text boxes, enumerators, delegates)
 * and forwarding to a single member. An argument of the wrong type throws InvalidCastException at
 * the cast, not a false result. The enumerator helpers follow the IEnumerator order: call
 * AdvanceEnumerator before each GetCurrentItem, and stop once it returns false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Frame;
using Parameters;
using DevComponents.DotNetBar;
using RightManage;

namespace Common
{
    public partial class FrmD_批量添加商品 : FrmBaseDialog
    {
        internal static DateTime GetExpiryDate(object item)
        {
            return ((o_NowLib)item).有效期;
        }

        /// <summary>
        /// DateTime inequality compares ticks only, so two values that differ only in Kind still
        /// count as equal.
        /// </summary>
        internal static bool IsDateDifferent(DateTime first, DateTime second)
        {
            return first != second;
        }

        internal static object QueryById(object id)
        {
            return biz_Lib.Query_oByID((string)id);
        }

        internal static object GetWarehouseName(object item)
        {
            return ((o_Lib)item).仓库名称;
        }

        internal static decimal GetStockQuantity(object db, object condition)
        {
            // The condition string is handed unchanged to the db_NowLib query, which produces the
            // decimal.
            return ((db_NowLib)db).SelectByCond_库存数量((string)condition);
        }

        internal static object GetItemEnumerator(object items)
        {
            return ((IEnumerable)items).GetEnumerator();
        }

        internal static object GetCurrentItem(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        /// <summary>
        /// Returns false once the items are used up, after which Current must not be read.
        /// </summary>
        internal static bool AdvanceEnumerator(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        internal static object QueryAllRecords()
        {
            return biz_Lib.QueryAll();
        }

        internal static int GetWarehouseId(object item)
        {
            return ((o_Lib)item).仓库ID;
        }

        internal static DialogResult ShowMessageDialog(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        internal static void SelectAllText(object textBox)
        {
            ((TextBoxBase)textBox).SelectAll();
        }

        internal static DialogResult ShowConfirmDialog(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // Same as ShowMessageDialog, but also chooses which button has focus when the box
            // opens.
            return MessageBox.Show((string)text, (string)caption, buttons, icon, defaultButton);
        }

        internal static int GetTextLength(object text)
        {
            // A null text throws NullReferenceException rather than returning zero.
            return ((string)text).Length;
        }

        /// <summary>
        /// Passing the result of GetTextLength puts the caret after the last character; a negative
        /// start throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetSelectionStart(object textBox, int start)
        {
            ((TextBoxBase)textBox).SelectionStart = start;
        }

        internal static bool TextContains(object text, object value)
        {
            // The match is ordinal and case-sensitive; a null value throws ArgumentNullException.
            return ((string)text).Contains((string)value);
        }

        internal static Keys GetKeyCode(object e)
        {
            return ((KeyEventArgs)e).KeyCode;
        }

        internal static bool IsControlVisible(object control)
        {
            return ((Control)control).Visible;
        }

        internal static bool IsControlEnabled(object control)
        {
            return ((Control)control).Enabled;
        }

        /// <summary>
        /// Raises the item's Click handlers as if the user had clicked it.
        /// </summary>
        internal static void ClickPopupItem(object item)
        {
            ((PopupItemControl)item).PerformClick();
        }

        internal static int GetRowCount(object rows)
        {
            return ((DataGridViewRowCollection)rows).Count;
        }

        /// <summary>
        /// True for the grid's trailing row for new entries; passing that row to RemoveGridRow
        /// throws InvalidOperationException.
        /// </summary>
        internal static bool IsPlaceholderRow(object row)
        {
            return ((DataGridViewRow)row).IsNewRow;
        }

        internal static int ToInt(object value)
        {
            return DataType.int_from_obj(value);
        }

        internal static void RemoveGridRow(object rows, object row)
        {
            ((DataGridViewRowCollection)rows).Remove((DataGridViewRow)row);
        }

        /// <summary>
        /// Returns a new delegate and leaves both inputs unchanged, so the caller must store the
        /// result; if either input is null the other is returned.
        /// </summary>
        internal static object CombineDelegates(object first, object second)
        {
            return Delegate.Combine((Delegate)first, (Delegate)second);
        }

        internal static object RemoveDelegate(object source, object value)
        {
            // Returns null once the last handler is removed, so callers must allow for a null
            // result.
            return Delegate.Remove((Delegate)source, (Delegate)value);
        }

        public delegate void BoiledEventHandler();
        /// <summary>
        /// Values start at 1, so a default of 0 matches no member.
        /// </summary>
        public enum en_操作类型
        {
            采购入库 = 1,
            采购退货 = 2,
            报损 = 3,
            报溢 = 4,
            销售出库 = 5,
            销售退货 = 6,
            调库 = 7,
            采购订单 = 8,
            销售订单 = 9,
            加工模板 = 10
        }
    }
}

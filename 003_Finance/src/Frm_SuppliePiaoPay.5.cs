using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Parameters.CaiWu;
using Parameters;
using Frame;
using Common;

namespace Finance
{
    public partial class Frm_SuppliePiaoPay : Frame.FrmBaseSizeFrame
    {
        internal static object GetRows(object grid)
        {
            // Each helper takes object and casts it back, so a wrong argument type fails with
            // InvalidCastException at run time, not at compile time.
            return ((DataGridView)grid).Rows;
        }

        internal static object GetRowAt(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }

        internal static object GetCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        internal static object GetCellByName(object cells, object columnName)
        {
            // An unknown column name throws ArgumentException instead of returning null.
            return ((DataGridViewCellCollection)cells)[(string)columnName];
        }

        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        internal static void SetCellValue(object cell, object value)
        {
            ((DataGridViewCell)cell).Value = value;
        }

        internal static int ParseInt(object text)
        {
            // Throws on null, on text such as "12a", and on values outside the int range; no
            // default is returned.
            return int.Parse((string)text);
        }

        /// <summary>
        /// Compares string contents, not references, so two nulls are equal.
        /// </summary>
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }

        internal static object GetSubstring(object text, int start, int length)
        {
            // Throws ArgumentOutOfRangeException unless start + length is at most the text length;
            // for "ABCDE", start 3 with length 3 fails.
            return ((string)text).Substring(start, length);
        }

        internal static bool IsChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        internal static DateTime GetBeginDate(object interval)
        {
            return ((DateInterval)interval)._BeginDate;
        }

        internal static DateTime GetEndDate(object interval)
        {
            return ((DateInterval)interval)._EndDate;
        }

        /// <summary>
        /// A null element counts as empty, but a null array throws ArgumentNullException.
        /// </summary>
        internal static object ConcatAll(object parts)
        {
            return string.Concat((string[])parts);
        }

        internal static object GetSelectedItem(object comboBox)
        {
            return ((ComboBox)comboBox).SelectedItem;
        }

        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            // Null arguments add nothing to the result.
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static object GetText(object control)
        {
            return ((Control)control).Text;
        }

        internal static object SelectYingFuByCond(object db, object condition, bool flag, object extra)
        {
            return ((db_YingSF_rec)db).SelectYingFuByCond((string)condition, flag, (string)extra);
        }

        internal static object GetTables(object dataSet)
        {
            return ((DataSet)dataSet).Tables;
        }

        internal static object GetTableAt(object tables, int index)
        {
            return ((DataTableCollection)tables)[index];
        }

        internal static object GetDataRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        /// <summary>
        /// Serves both DataRowCollection and DataTableCollection, since both derive from
        /// InternalDataCollectionBase.
        /// </summary>
        internal static int GetDataCount(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        internal static void SetDataSource(object grid, object source)
        {
            ((DataGridView)grid).DataSource = source;
        }

        internal static decimal SumFromGrid(object grid, object columnName, object condition)
        {
            return CommFun.GetSumFrom_Dgv((DataGridView)grid, (string)columnName, (string)condition);
        }

        internal static object QueryPiaoInByCond(object condition)
        {
            return biz_Piao_In.Query_osByCond((string)condition);
        }

        internal static decimal GetDebtAmount(object piao)
        {
            return ((o_Piao_In)piao).欠款额;
        }

        /// <summary>
        /// Decimal addition is always checked, so a total beyond decimal's range throws
        /// OverflowException instead of wrapping.
        /// </summary>
        internal static decimal AddDecimal(decimal left, decimal right)
        {
            return left + right;
        }

        internal static object SavePayment(object paymentParameters)
        {
            return 采购付款.Save_Transact_供应商_对采购票收款((stru_付款参数集)paymentParameters);
        }

        internal static object GetParent(object control)
        {
            return ((Control)control).Parent;
        }

        internal static object GetSelectedRows(object grid)
        {
            return ((DataGridView)grid).SelectedRows;
        }

        /// <summary>
        /// DataGridViewSelectedRowCollection derives from BaseCollection, so this can count the
        /// result of GetSelectedRows.
        /// </summary>
        internal static int GetCount(object collection)
        {
            return ((BaseCollection)collection).Count;
        }

        internal static object GetSelectedRowAt(object selectedRows, int index)
        {
            return ((DataGridViewSelectedRowCollection)selectedRows)[index];
        }

        internal static void PerformClick(object item)
        {
            ((DevComponents.DotNetBar.PopupItemControl)item).PerformClick();
        }

        internal static void PrintPurchaseList(object condition)
        {
            ToPrint.print_采购清单打印((string)condition);
        }

        internal static object SelectPiaoDetails(object db, object piaoNumbers)
        {
            return ((db_YingSF_rec)db).SelectPiaoDetailBy多采购票((string)piaoNumbers);
        }

        internal static DialogResult ShowDialogOf(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        internal static object GetFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }

        internal static bool WriteExcel(object grid, object fileName, object title, object extra)
        {
            return dgvToExcel.writeExcelFile((DataGridView)grid, (string)fileName, (string)title, (string)extra);
        }

        internal static void ShowDropDown(object dropDown, object control, Point position, ToolStripDropDownDirection direction)
        {
            ((ToolStripDropDown)dropDown).Show((Control)control, position, direction);
        }
    }
}

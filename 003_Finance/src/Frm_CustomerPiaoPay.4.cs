/*
 * Static helpers that each take untyped object arguments, cast them to one concrete WinForms,
 * ADO.NET, DevComponents or project type, and forward a single member access or call. Callers
 * chain them to walk data, for example GetGridRows, then GetRowAt, GetRowCells, GetCellByName and
 * GetCellValue to read one grid cell. The helpers keep no state and need no call order. A wrong
 * argument type fails at the cast with InvalidCastException, and NoInlining keeps each helper a
 * separate call.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Frame;
using Parameters;
using Common;
using DevComponents.DotNetBar.Controls;
using ItemsSetting;

namespace Finance
{
    public partial class Frm_CustomerPiaoPay : FrmBaseSizeFrame
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PrintReceipt(object record, printType type) {
			// The record must be an o_YingSF_rec, and the print type is passed through unchanged.
			ToPrint.print_收付款((o_YingSF_rec)record, type);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetGridRowCount(object grid) {
			return ((DataGridView)grid).RowCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridRows(object grid) {
			return ((DataGridView)grid).Rows;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowAt(object rows, int index) {
			return ((DataGridViewRowCollection)rows)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowCells(object row) {
			return ((DataGridViewRow)row).Cells;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellByName(object cells, object columnName) {
			return ((DataGridViewCellCollection)cells)[(string)columnName];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellValue(object cell) {
			return ((DataGridViewCell)cell).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellValue(object cell, object value) {
			((DataGridViewCell)cell).Value = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt(object text) {
			return int.Parse((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimString(object text) {
			return ((string)text).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object left, object right) {
			return (string)left == (string)right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text) {
			return ((string)text).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringOf(object text, int start, int length) {
			return ((string)text).Substring(start, length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsChecked(object checkBox) {
			return ((CheckBox)checkBox).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetBeginDate(object interval) {
			return ((DateInterval)interval)._BeginDate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetEndDate(object interval) {
			return ((DateInterval)interval)._EndDate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object parts) {
			return string.Concat((string[])parts);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedItem(object comboBox) {
			return ((ComboBox)comboBox).SelectedItem;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFour(object first, object second, object third, object fourth) {
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control) {
			return ((Control)control).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SelectYingShouByCond(object db, object condition, bool flag, object extra) {
			return ((db_YingSF_rec)db).SelectYingShouByCond((string)condition, flag, (string)extra);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTables(object dataSet) {
			return ((DataSet)dataSet).Tables;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableAt(object tables, int index) {
			return ((DataTableCollection)tables)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableRows(object table) {
			return ((DataTable)table).Rows;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDataCollectionCount(object collection) {
			return ((InternalDataCollectionBase)collection).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataSource(object grid, object source) {
			((DataGridView)grid).DataSource = source;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal GetColumnSum(object grid, object columnName, object condition) {
			return CommFun.GetSumFrom_Dgv((DataGridView)grid, (string)columnName, (string)condition);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object QueryPiaoOutByCond(object condition) {
			return biz_Piao_Out.Query_osByCond((string)condition);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal GetArrears(object piao) {
			return ((o_Piao_Out)piao).欠款额;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal AddDecimal(decimal left, decimal right) {
			return left + right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SavePiaoPayment(object parameters) {
			return Parameters.CaiWu.销售收款.Save_Transact_顾客_对销售票付款((stru_付款参数集)parameters);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetParent(object control) {
			return ((Control)control).Parent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedRows(object grid) {
			return ((DataGridView)grid).SelectedRows;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCollectionCount(object collection) {
			return ((BaseCollection)collection).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedRowAt(object rows, int index) {
			return ((DataGridViewSelectedRowCollection)rows)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformButtonClick(object button) {
			((DevComponents.DotNetBar.PopupItemControl)button).PerformClick();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowDropDown(object dropDown, object control, Point position, ToolStripDropDownDirection direction) {
			((ToolStripDropDown)dropDown).Show((Control)control, position, direction);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PrintSalesList(object ticketNumbers) {
			ToPrint.print_销售清单打印((string)ticketNumbers);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SelectPiaoDetails(object db, object ticketNumbers) {
			return ((db_YingSF_rec)db).SelectPiaoDetailBy多销售票((string)ticketNumbers);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowDialogOf(object dialog) {
			return ((CommonDialog)dialog).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFileName(object dialog) {
			return ((FileDialog)dialog).FileName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool WriteExcelFile(object grid, object fileName, object title, object extra) {
			return dgvToExcel.writeExcelFile((DataGridView)grid, (string)fileName, (string)title, (string)extra);
		}
    }
}

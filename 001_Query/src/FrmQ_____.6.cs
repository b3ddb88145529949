/*
 * Static helpers on the sales query form, each forwarding its arguments to a single grid, control,
 * form, message box, string, date, query or bill member and returning that result unchanged. None
 * of them keeps state, so they can be called in any order. They are meant to be chained. For
 * example, reading a field of the selected row goes through GetCurrentRow, IsNewRow, GetCells,
 * GetCell and GetCellValue in that order. Any checking or fallback is left to the callee or the
 * caller.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using Common;
using Frame;
using Parameters;

#endregion

namespace Query
{
    public partial class FrmQ_销售查询 : FrmBaseFrame
    {
        #region 表格设置

        internal static void ReadToolButtonSetting(Frame.MyControls.dgvToolButton button)
        {
            button.Read_RegSetting();
        }

        internal static void RefreshAllColumns(MagicQuery query)
        {
            query.refresh_Dgv所有列();
        }

        internal static void SetAutoGenerateColumns(DataGridView gv, bool value)
        {
            gv.AutoGenerateColumns = value;
        }

        internal static void SetDataSource(DataGridView gv, object source)
        {
            gv.DataSource = source;
        }

        /// <summary>
        /// The count includes the placeholder new row when the grid lets users add rows, so callers
        /// that want only data rows check IsNewRow.
        /// </summary>
        internal static int GetRowCount(DataGridView gv)
        {
            return gv.RowCount;
        }

        internal static DataGridViewColumn GetColumn(DataGridViewColumnCollection columns, string name)
        {
            return columns[name];
        }

        internal static bool IsBandVisible(DataGridViewBand band)
        {
            return band.Visible;
        }

        /// <summary>
        /// The totalling is done in CommFun.GetSumFrom_Dgv; the column name and filter pass through
        /// untouched.
        /// </summary>
        internal static decimal GetColumnSum(DataGridView gv, string columnName, string filter)
        {
            return CommFun.GetSumFrom_Dgv(gv, columnName, filter);
        }

        /// <summary>
        /// CurrentRow is null when the grid has no current cell, so check for null before calling
        /// IsNewRow or GetCells.
        /// </summary>
        internal static DataGridViewRow GetCurrentRow(DataGridView gv)
        {
            return gv.CurrentRow;
        }

        /// <summary>
        /// The new row is the empty editing row at the bottom; its cells hold no saved data.
        /// </summary>
        internal static bool IsNewRow(DataGridViewRow row)
        {
            return row.IsNewRow;
        }

        internal static DataGridViewCellCollection GetCells(DataGridViewRow row)
        {
            return row.Cells;
        }

        internal static DataGridViewCell GetCell(DataGridViewCellCollection cells, string name)
        {
            return cells[name];
        }

        internal static object GetCellValue(DataGridViewCell cell)
        {
            return cell.Value;
        }

        #endregion

        #region 控件

        internal static void SetControlEnabled(Control control, bool enabled)
        {
            control.Enabled = enabled;
        }

        internal static void SetSelectedValue(ListControl list, object value)
        {
            list.SelectedValue = value;
        }

        internal static object GetSelectedValue(ListControl list)
        {
            return list.SelectedValue;
        }

        internal static object GetSelectedItem(ComboBox comboBox)
        {
            return comboBox.SelectedItem;
        }

        internal static bool IsChecked(CheckBox checkBox)
        {
            return checkBox.Checked;
        }

        internal static string GetText(Control control)
        {
            return control.Text;
        }

        internal static bool IsControlVisible(Control control)
        {
            return control.Visible;
        }

        internal static void PerformItemClick(DevComponents.DotNetBar.PopupItemControl item)
        {
            item.PerformClick();
        }

        #endregion

        #region 窗体与消息

        /// <summary>
        /// ShowDialog blocks until the form closes and returns how it was closed.
        /// </summary>
        internal static DialogResult ShowFormDialog(Form form)
        {
            return form.ShowDialog();
        }

        internal static Form FindParentForm(Control control)
        {
            return control.FindForm();
        }

        /// <summary>
        /// An owned form is minimized and closed along with its owner and stays in front of it.
        /// </summary>
        internal static void AddOwnedFormTo(Form owner, Form owned)
        {
            owner.AddOwnedForm(owned);
        }

        internal static void ShowPicture(FrmD_商品图片 form, string path)
        {
            form.Show_图片(path);
        }

        internal static void ActivateForm(Form form)
        {
            form.Activate();
        }

        internal static DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// A box with only an OK button and no caption or icon, for plain notices.
        /// </summary>
        internal static DialogResult ShowMessage(string text)
        {
            return MessageBox.Show(text);
        }

        #endregion

        #region 日期

        internal static int GetLimitLibId()
        {
            return global_Set.LimitLibID;
        }

        /// <summary>
        /// Local time, not UTC, so values compare directly with local dates typed into the form.
        /// </summary>
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Convert.ToDateTime returns DateTime.MinValue for a null string and throws
        /// FormatException for text that is not a date.
        /// </summary>
        internal static DateTime ToDateTime(string text)
        {
            return Convert.ToDateTime(text);
        }

        internal static DateTime GetBeginDate(DateInterval interval)
        {
            return interval._BeginDate;
        }

        internal static DateTime GetEndDate(DateInterval interval)
        {
            return interval._EndDate;
        }

        #endregion

        #region 字符串

        /// <summary>
        /// Trim on a null string throws NullReferenceException, so callers must pass text from a
        /// control or another non-null source.
        /// </summary>
        internal static string TrimText(string text)
        {
            return text.Trim();
        }

        /// <summary>
        /// int.Parse throws FormatException for text like "12a" or an empty string, and
        /// OverflowException above int.MaxValue, so trim and validate first.
        /// </summary>
        internal static int ParseInt(string text)
        {
            return int.Parse(text);
        }

        /// <summary>
        /// string.Concat treats null arguments as empty, so ConcatText("a", null) gives "a" and not
        /// an exception.
        /// </summary>
        internal static string ConcatText(string first, string second)
        {
            return string.Concat(first, second);
        }

        internal static string ConcatText(string first, string second, string third)
        {
            return string.Concat(first, second, third);
        }

        internal static string ConcatText(string first, string second, string third, string fourth)
        {
            return string.Concat(first, second, third, fourth);
        }

        internal static string ConcatText(string[] parts)
        {
            return string.Concat(parts);
        }

        /// <summary>
        /// Each object is turned to text with ToString, and null counts as empty:
        /// ConcatObjects("a", 5, null) gives "a5".
        /// </summary>
        internal static string ConcatObjects(object first, object second, object third)
        {
            return string.Concat(first, second, third);
        }

        /// <summary>
        /// Contains is case-sensitive and ordinal; a null value argument throws
        /// ArgumentNullException.
        /// </summary>
        internal static bool ContainsText(string text, string value)
        {
            return text.Contains(value);
        }

        /// <summary>
        /// The == operator compares string contents ordinally, so two null strings are equal and
        /// "A" differs from "a".
        /// </summary>
        internal static bool TextEquals(string first, string second)
        {
            return first == second;
        }

        internal static int GetLength(string text)
        {
            return text.Length;
        }

        /// <summary>
        /// Keeps only the characters before startIndex: RemoveFrom("a,b,", 3) gives "a,b", which
        /// drops a trailing separator. An index equal to the length returns the text unchanged, and
        /// a larger one throws ArgumentOutOfRangeException.
        /// </summary>
        internal static string RemoveFrom(string text, int startIndex)
        {
            return text.Remove(startIndex);
        }

        internal static object FilterSpecialChars(string text)
        {
            return CommonBiz.To_过滤特殊字符(text);
        }

        internal static int IntFromObject(object value)
        {
            return DataType.int_from_obj(value);
        }

        #endregion

        #region 数据查询

        internal static object GetWhere(MagicQuery query)
        {
            return query.getWhere();
        }

        /// <summary>
        /// A fresh db_Zhang_Out is created for each call, so no instance is shared between lookups.
        /// </summary>
        internal static object GetPiaoIdsByCond(string condition, string extra)
        {
            return new db_Zhang_Out().GetPiaoIDs(condition, extra);
        }

        internal static object SelectPiaoInfo(db_Piao_Out db, string condition)
        {
            return db.SelectPiaoInfoByCond(condition);
        }

        internal static object SelectPiaoZhang(db_Piao_Out db, string condition)
        {
            return db.selectPiaoZhangByCond(condition);
        }

        internal static object SelectZhangInfo(db_Zhang_Out db, string piaoId)
        {
            return db.SelectZhangInfoByPiaoID(piaoId);
        }

        internal static DataTableCollection GetTables(DataSet dataSet)
        {
            return dataSet.Tables;
        }

        /// <summary>
        /// Indexing by position throws when the set holds fewer tables than index + 1.
        /// </summary>
        internal static DataTable GetTable(DataTableCollection tables, int index)
        {
            return tables[index];
        }

        #endregion

        #region 销售单与顾客

        internal static int GetCustomerId(o_Customer customer)
        {
            return customer.顾客ID;
        }

        internal static object GetCustomerName(o_Customer customer)
        {
            return customer.顾客名称;
        }

        internal static object QueryBillByCond(string condition)
        {
            return biz_Piao_Out.Query_oByCond(condition);
        }

        internal static object QueryBillById(string id)
        {
            return biz_Piao_Out.Query_oByID(id);
        }

        internal static string GetEvaluation(o_Piao_Out bill)
        {
            return bill.评价;
        }

        /// <summary>
        /// Only changes the object in memory; ModifyBill is what writes it back with the given
        /// condition.
        /// </summary>
        internal static void SetEvaluation(o_Piao_Out bill, string evaluation)
        {
            bill.评价 = evaluation;
        }

        internal static bool ModifyBill(o_Piao_Out bill, string condition)
        {
            return biz_Piao_Out.Modify(bill, condition);
        }

        internal static void PrintSalesBill(int billId, string option)
        {
            ToPrint.print_销售单(billId, option);
        }

        #endregion
    }
}

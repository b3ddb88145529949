/*
 * Static helpers that take each argument as object, cast it to the concrete type and forward to
 * one call on db_Goods, ADO.NET tables, rows and views, CrossTable, DotNetBar controls or key
 * events. An argument of the wrong type throws InvalidCastException at the cast.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Frame;
using DevComponents.DotNetBar;
using Common;
using Parameters;


namespace Query
{
    public partial class FrmQ_进销存统计 : Frame.FrmBaseFrame
    {
        internal static object SelectMonthlyInOut(object goods, object condition)
        {
            // The condition string goes unchanged to Select_分月进销, and its result is returned as
            // object.
            return ((Parameters.db_Goods)goods).Select_分月进销((string)condition);
        }

        internal static object SelectStock(object goods, object condition, DateTime date)
        {
            return ((Parameters.db_Goods)goods).Select_库存((string)condition, date);
        }

        internal static object NewRow(object table)
        {
            // The row gets the table's columns but is not yet in the table; AddRow inserts it.
            return ((DataTable)table).NewRow();
        }

        internal static decimal StrToDecimal(object text)
        {
            return Frame.DataType.strToDecimal((string)text);
        }

        internal static void SetRowValue(object row, object column, object value)
        {
            ((DataRow)row)[(string)column] = value;
        }

        internal static object GetRowValue(object row, object column)
        {
            return ((DataRow)row)[(string)column];
        }

        internal static decimal DecimalFromObject(object value)
        {
            return Frame.DataType.decimal_from_obj(value);
        }

        internal static void AddRow(object rows, object row)
        {
            ((DataRowCollection)rows).Add((DataRow)row);
        }

        internal static bool IsOnOrBefore(DateTime first, DateTime second)
        {
            // Inclusive: two equal DateTime values return true.
            return first <= second;
        }

        internal static void SetSort(object view, object sort)
        {
            ((DataView)view).Sort = (string)sort;
        }

        internal static object ViewToTable(object view)
        {
            return ((DataView)view).ToTable();
        }

        internal static object ConvertColumnRow(object table, object keyColumn, object headerColumn, object valueColumn)
        {
            return CrossTable.Make((DataTable)table, (string)keyColumn, (string)headerColumn, (string)valueColumn);
        }

        internal static void PerformClick(object item)
        {
            ((PopupItemControl)item).PerformClick();
        }

        internal static object GetSelectedTab(object tabControl)
        {
            return ((DevComponents.DotNetBar.TabControl)tabControl).SelectedTab;
        }

        internal static Keys GetKeyCode(object args)
        {
            // KeyCode drops modifier flags, so Ctrl+F gives Keys.F.
            return ((KeyEventArgs)args).KeyCode;
        }
    }
}

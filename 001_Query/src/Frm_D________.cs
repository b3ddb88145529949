/*
 * Gathers one-line static forwarding helpers for this form. The helpers cover operator rights,
 * global settings, goods lookup and fields, string and decimal handling, WinForms and DotNetBar
 * controls, progress bars, grids, ADO.NET tables and print forms. Every method does exactly one
 * call or property access and adds no checks, so null, missing-name and range behaviour come
 * straight from the wrapped member. Several return object where the underlying value is typed, so
 * callers must cast or convert the result before passing it to the typed helpers in this class.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Frame;
using Frame.MyControls;
using Parameters;
using Common;

namespace Query
{
    public partial class FrmQ_单品流通表 : FrmBaseFrame
    {
        #region 权限与全局设置

        /// <summary>
        /// Returns the rights object as object, so it has to be cast to os_Right before it can be
        /// given to HasFunctionRight.
        /// </summary>
        internal static object GetOperatorRights()
        {
            return biz_Right.os_NowOperatorRights;
        }

        internal static bool HasFunctionRight(os_Right rights, string function, string right)
        {
            return rights.HaveRight(function, right);
        }

        internal static string GetCostAccounting()
        {
            return global_Set.str_成本核算;
        }

        internal static bool IsChainMode()
        {
            return global_Set.is_连锁模式;
        }

        #endregion

        #region 商品

        /// <summary>
        /// The window comes back as object and must be cast to FrmD_SelectGoodsX before
        /// SetSelectGoodsType can configure it.
        /// </summary>
        internal static object GetSelectGoodsWindow()
        {
            return CommonBiz.GetWindows_SelectGoods();
        }

        internal static void SetSelectGoodsType(FrmD_SelectGoodsX window, enum_选择商品类型 type)
        {
            window.set_窗口功能类型(type);
        }

        /// <summary>
        /// The text fields of o_Goods are returned as object, so callers run them through
        /// StringFromObject or DecimalFromObject when they need a typed value.
        /// </summary>
        internal static object GetGoodsName(o_Goods goods)
        {
            return goods.品名;
        }

        internal static object GetGoodsUnit(o_Goods goods)
        {
            return goods.单位;
        }

        internal static object GetGoodsSubUnit(o_Goods goods)
        {
            return goods.副单位;
        }

        internal static object GetGoodsSpec(o_Goods goods)
        {
            return goods.规格;
        }

        internal static object GetGoodsBrand(o_Goods goods)
        {
            return goods.品牌;
        }

        internal static object GetGoodsBarcode(o_Goods goods)
        {
            return goods.条码;
        }

        internal static int GetGoodsId(o_Goods goods)
        {
            return goods.商品ID;
        }

        /// <summary>
        /// The flag is an int rather than a bool, so callers compare it with a value instead of
        /// testing it directly.
        /// </summary>
        internal static int GetNoStockFlag(o_Goods goods)
        {
            return goods.不计算库存;
        }

        internal static int GetSerialNumberFlag(o_Goods goods)
        {
            return goods.启用序列号;
        }

        /// <summary>
        /// Takes the id as a string while GetGoodsId yields an int, so an id read from a goods
        /// object has to be converted before it is looked up again.
        /// </summary>
        internal static object QueryGoodsById(string id)
        {
            return biz_Goods.Query_oByID(id);
        }

        internal static object QueryGoodsByCond(string cond)
        {
            return biz_Goods.Query_oByCond(cond);
        }

        internal static decimal GetStockQuantity(db_NowLib lib, string cond)
        {
            return lib.SelectByCond_库存数量(cond);
        }

        internal static object SelectCirculation(db_Piao_Change db, int goodsId, string cond, int type)
        {
            return db.Select_单品流通报表(goodsId, cond, type);
        }

        internal static object GetCurrentGoodsStock()
        {
            return CheckData.Get_当前商品库存();
        }

        #endregion

        #region 字符串与数值

        /// <summary>
        /// C# string == compares contents ordinally, so two nulls are equal but null and "" are
        /// not.
        /// </summary>
        internal static bool StringEquals(string a, string b)
        {
            return a == b;
        }

        internal static bool StringNotEquals(string a, string b)
        {
            return a != b;
        }

        /// <summary>
        /// string.Concat treats a null argument as an empty string, so Concat2(null, "x") gives "x"
        /// rather than throwing.
        /// </summary>
        internal static string Concat2(string a, string b)
        {
            return string.Concat(a, b);
        }

        /// <summary>
        /// The object overload calls ToString on each non-null argument and skips nulls. For
        /// example, Concat3("a", 5, null) gives "a5".
        /// </summary>
        internal static string Concat3(object a, object b, object c)
        {
            return string.Concat(a, b, c);
        }

        internal static string Concat4(string a, string b, string c, string d)
        {
            return string.Concat(a, b, c, d);
        }

        /// <summary>
        /// Throws NullReferenceException when text is null, so values read from cells or rows need
        /// converting first.
        /// </summary>
        internal static string TrimText(string text)
        {
            return text.Trim();
        }

        /// <summary>
        /// String.Replace throws when oldValue is null or empty, and a null newValue removes every
        /// match. For example, ReplaceText("a-b-c", "-", "") gives "abc".
        /// </summary>
        internal static string ReplaceText(string text, string oldValue, string newValue)
        {
            return text.Replace(oldValue, newValue);
        }

        internal static int ToInt(string text)
        {
            return DataType.strToInt(text);
        }

        internal static decimal ToDecimal(string text)
        {
            return DataType.strToDecimal(text);
        }

        internal static int IntFromObject(object value)
        {
            return DataType.int_from_obj(value);
        }

        internal static string StringFromObject(object value)
        {
            return DataType.string_from_obj(value);
        }

        internal static decimal DecimalFromObject(object value)
        {
            return DataType.decimal_from_obj(value);
        }

        /// <summary>
        /// Decimal equality ignores scale, so 1.0m and 1.00m compare equal here.
        /// </summary>
        internal static bool DecimalEquals(decimal a, decimal b)
        {
            return a == b;
        }

        internal static bool DecimalNotEquals(decimal a, decimal b)
        {
            return a != b;
        }

        /// <summary>
        /// Decimal subtraction throws OverflowException when the result leaves the decimal range
        /// instead of wrapping.
        /// </summary>
        internal static decimal Subtract(decimal a, decimal b)
        {
            return a - b;
        }

        /// <summary>
        /// Type.GetType returns null when the name cannot be resolved. Only types in the calling
        /// assembly or mscorlib resolve without an assembly-qualified name, so "System.Decimal"
        /// works but most third-party types do not.
        /// </summary>
        internal static Type GetTypeByName(string name)
        {
            return Type.GetType(name);
        }

        #endregion

        #region 控件

        internal static void SetText(Control control, string text)
        {
            control.Text = text;
        }

        internal static string GetText(Control control)
        {
            return control.Text;
        }

        internal static bool IsChecked(CheckBox box)
        {
            return box.Checked;
        }

        internal static void SetChecked(CheckBox box, bool value)
        {
            box.Checked = value;
        }

        internal static object GetSelectedValue(ListControl list)
        {
            return list.SelectedValue;
        }

        internal static void SetBackColor(Control control, Color color)
        {
            control.BackColor = color;
        }

        internal static void SetForeColor(Control control, Color color)
        {
            control.ForeColor = color;
        }

        internal static void SetEnabled(Control control, bool value)
        {
            control.Enabled = value;
        }

        internal static void SetVisible(Control control, bool value)
        {
            control.Visible = value;
        }

        internal static void SetSize(Control control, Size size)
        {
            control.Size = size;
        }

        internal static void SetLocation(Control control, Point location)
        {
            control.Location = location;
        }

        /// <summary>
        /// Layout changes on the control are deferred until ResumeLayout is called on that same
        /// control.
        /// </summary>
        internal static void SuspendLayoutOf(Control control)
        {
            control.SuspendLayout();
        }

        internal static void SuspendPanelLayout(Control control)
        {
            control.SuspendLayout();
        }

        internal static Control.ControlCollection GetChildControls(Control control)
        {
            return control.Controls;
        }

        /// <summary>
        /// Adding a control that already has a parent moves it out of its old parent's collection.
        /// </summary>
        internal static void AddChildControl(Control.ControlCollection controls, Control control)
        {
            controls.Add(control);
        }

        internal static void PerformPopupClick(DevComponents.DotNetBar.PopupItemControl item)
        {
            item.PerformClick();
        }

        /// <summary>
        /// Button.PerformClick raises Click only when the button can be selected, so a disabled or
        /// hidden button does nothing.
        /// </summary>
        internal static void PerformButtonClick(Button button)
        {
            button.PerformClick();
        }

        internal static Keys GetKeyCode(KeyEventArgs e)
        {
            return e.KeyCode;
        }

        /// <summary>
        /// Blocks until the form closes. A form shown modally is not disposed when it closes, so
        /// the caller should release it with DisposeObject once its results are read.
        /// </summary>
        internal static DialogResult ShowDialogOf(Form form)
        {
            return form.ShowDialog();
        }

        internal static DialogResult ShowMessage(string text)
        {
            return MessageBox.Show(text);
        }

        /// <summary>
        /// Processes queued window messages, including user input, before returning. This lets a
        /// progress bar repaint during a long loop, but it also means other event handlers may run
        /// in the middle of that loop.
        /// </summary>
        internal static void DoEvents()
        {
            Application.DoEvents();
        }

        internal static void DisposeObject(IDisposable value)
        {
            value.Dispose();
        }

        /// <summary>
        /// Dispose(bool) is protected, and only a member of this class can call it on another
        /// instance. Passing true also releases managed components.
        /// </summary>
        internal static void DisposeForm(FrmQ_单品流通表 form, bool disposing)
        {
            form.Dispose(disposing);
        }

        /// <summary>
        /// Each BeginInit must later be matched by EndInit on the same object, or its pending
        /// initialisation is never completed.
        /// </summary>
        internal static void BeginInitOf(System.ComponentModel.ISupportInitialize value)
        {
            value.BeginInit();
        }

        internal static void SetNoShowColumns(dgvToolButton button, string columns)
        {
            button.NoShowColumns = columns;
        }

        #endregion

        #region 颜色与样式

        internal static Color GetYellow()
        {
            return Color.Yellow;
        }

        internal static Color GetRed()
        {
            return Color.Red;
        }

        internal static Color GetWhite()
        {
            return Color.White;
        }

        /// <summary>
        /// The alpha channel is fixed at 255, and each component outside 0–255 makes Color.FromArgb
        /// throw ArgumentException.
        /// </summary>
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static DevComponents.DotNetBar.ItemStyle GetPanelStyle(DevComponents.DotNetBar.PanelEx panel)
        {
            return panel.Style;
        }

        internal static void SetStyleAlignment(DevComponents.DotNetBar.ItemStyle style, StringAlignment alignment)
        {
            style.Alignment = alignment;
        }

        internal static DevComponents.DotNetBar.ColorEx GetStyleBackColor1(DevComponents.DotNetBar.ItemStyle style)
        {
            return style.BackColor1;
        }

        internal static DevComponents.DotNetBar.ColorEx GetStyleBackColor2(DevComponents.DotNetBar.ItemStyle style)
        {
            return style.BackColor2;
        }

        internal static DevComponents.DotNetBar.ColorEx GetStyleBorderColor(DevComponents.DotNetBar.ItemStyle style)
        {
            return style.BorderColor;
        }

        internal static DevComponents.DotNetBar.ColorEx GetStyleForeColor(DevComponents.DotNetBar.ItemStyle style)
        {
            return style.ForeColor;
        }

        internal static void SetColorExColor(DevComponents.DotNetBar.ColorEx colorEx, Color color)
        {
            colorEx.Color = color;
        }

        internal static void SetColorSchemePart(DevComponents.DotNetBar.ColorEx colorEx, DevComponents.DotNetBar.eColorSchemePart part)
        {
            colorEx.ColorSchemePart = part;
        }

        internal static void SetGradientAngle(DevComponents.DotNetBar.ItemStyle style, int angle)
        {
            style.GradientAngle = angle;
        }

        #endregion

        #region 进度条

        /// <summary>
        /// Set Minimum and Maximum before Value so that the value is judged against the final
        /// range.
        /// </summary>
        internal static void SetProgressMinimum(DevComponents.DotNetBar.Controls.ProgressBarX bar, int value)
        {
            bar.Minimum = value;
        }

        internal static void SetProgressMaximum(DevComponents.DotNetBar.Controls.ProgressBarX bar, int value)
        {
            bar.Maximum = value;
        }

        /// <summary>
        /// Step is the amount added on each PerformStep call, not a new value for Value.
        /// </summary>
        internal static void SetProgressStep(DevComponents.DotNetBar.Controls.ProgressBarX bar, int value)
        {
            bar.Step = value;
        }

        internal static void SetProgressValue(DevComponents.DotNetBar.Controls.ProgressBarX bar, int value)
        {
            bar.Value = value;
        }

        internal static int GetProgressValue(DevComponents.DotNetBar.Controls.ProgressBarX bar)
        {
            return bar.Value;
        }

        internal static int GetProgressMaximum(DevComponents.DotNetBar.Controls.ProgressBarX bar)
        {
            return bar.Maximum;
        }

        #endregion

        #region 表格

        /// <summary>
        /// With false, setting DataSource fills only the columns already defined, matched through
        /// their DataPropertyName, and adds none for the other table fields.
        /// </summary>
        internal static void SetAutoGenerateColumns(DataGridView grid, bool value)
        {
            grid.AutoGenerateColumns = value;
        }

        internal static DataGridViewColumnCollection GetColumns(DataGridView grid)
        {
            return grid.Columns;
        }

        /// <summary>
        /// The name indexer of DataGridViewColumnCollection returns null when no column has that
        /// name, so hiding a missing column fails in SetBandVisible rather than here.
        /// </summary>
        internal static DataGridViewColumn GetColumn(DataGridViewColumnCollection columns, string name)
        {
            return columns[name];
        }

        internal static void SetBandVisible(DataGridViewBand band, bool visible)
        {
            band.Visible = visible;
        }

        internal static void SetDataSource(DataGridView grid, object source)
        {
            grid.DataSource = source;
        }

        internal static decimal GetSumFromGrid(DataGridView grid, string column, string cond)
        {
            return CommFun.GetSumFrom_Dgv(grid, column, cond);
        }

        /// <summary>
        /// RowCount includes the placeholder row for new entries when the grid allows adding rows.
        /// That is why loops over rows check IsNewRow before reading cells.
        /// </summary>
        internal static int GetRowCount(DataGridView grid)
        {
            return grid.RowCount;
        }

        internal static DataGridViewRowCollection GetRows(DataGridView grid)
        {
            return grid.Rows;
        }

        internal static int GetRowsCount(DataGridViewRowCollection rows)
        {
            return rows.Count;
        }

        internal static DataGridViewRow GetRow(DataGridViewRowCollection rows, int index)
        {
            return rows[index];
        }

        internal static bool IsNewRow(DataGridViewRow row)
        {
            return row.IsNewRow;
        }

        internal static DataGridViewCellCollection GetCells(DataGridViewRow row)
        {
            return row.Cells;
        }

        /// <summary>
        /// Unlike the column lookup, the cell indexer throws ArgumentException when no column has
        /// the given name.
        /// </summary>
        internal static DataGridViewCell GetCell(DataGridViewCellCollection cells, string name)
        {
            return cells[name];
        }

        internal static void SetCellValue(DataGridViewCell cell, object value)
        {
            cell.Value = value;
        }

        internal static object GetCellValue(DataGridViewCell cell)
        {
            return cell.Value;
        }

        /// <summary>
        /// CurrentRow is null when the grid has no current cell, for example after it is bound to
        /// an empty source.
        /// </summary>
        internal static DataGridViewRow GetCurrentRow(DataGridView grid)
        {
            return grid.CurrentRow;
        }

        #endregion

        #region 数据表

        internal static DataTableCollection GetTables(DataSet set)
        {
            return set.Tables;
        }

        internal static DataTable GetTable(DataTableCollection tables, int index)
        {
            return tables[index];
        }

        internal static DataRowCollection GetDataRows(DataTable table)
        {
            return table.Rows;
        }

        /// <summary>
        /// Accepts InternalDataCollectionBase, so the same helper counts tables, columns or rows.
        /// </summary>
        internal static int GetCollectionCount(InternalDataCollectionBase collection)
        {
            return collection.Count;
        }

        internal static DataColumnCollection GetDataColumns(DataTable table)
        {
            return table.Columns;
        }

        /// <summary>
        /// Without a type the new column holds strings, so numeric sums and sorting over it compare
        /// text.
        /// </summary>
        internal static DataColumn AddColumn(DataColumnCollection columns, string name)
        {
            return columns.Add(name);
        }

        /// <summary>
        /// The type must not be null, so a name that GetTypeByName could not resolve has to be
        /// handled before this call.
        /// </summary>
        internal static DataColumn AddTypedColumn(DataColumnCollection columns, string name, Type type)
        {
            return columns.Add(name, type);
        }

        internal static DataRow GetDataRow(DataRowCollection rows, int index)
        {
            return rows[index];
        }

        /// <summary>
        /// Throws ArgumentException for an unknown column name and returns DBNull.Value, not null,
        /// for an empty field.
        /// </summary>
        internal static object GetRowField(DataRow row, string name)
        {
            return row[name];
        }

        /// <summary>
        /// The value must be convertible to the column's type, otherwise the row indexer throws
        /// ArgumentException.
        /// </summary>
        internal static void SetRowField(DataRow row, string name, object value)
        {
            row[name] = value;
        }

        /// <summary>
        /// NewRow only creates a row with the table's schema. The row stays detached, and absent
        /// from Rows and from any grid bound to the table, until AddDataRow adds it.
        /// </summary>
        internal static DataRow NewDataRow(DataTable table)
        {
            return table.NewRow();
        }

        internal static void AddDataRow(DataRowCollection rows, DataRow row)
        {
            rows.Add(row);
        }

        #endregion

        #region 打印

        internal static void FillPrintFromTable(Frm_PrintBase print, DataTable table)
        {
            print.fill_From_DataTable(table);
        }

        internal static void SetPrintControlValue(Frm_PrintBase print, string name, string value)
        {
            print.set_控件赋值(name, value);
        }

        #endregion
    }
}

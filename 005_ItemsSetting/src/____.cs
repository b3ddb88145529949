/*
 * Holds the form's static internal helpers, each taking untyped object arguments, casting them to
 * a concrete Windows Forms, DotNetBar, ADO.NET or project type, and doing one thing: a property
 * write, event hookup, method call or lookup. The helpers never call one another and share no
 * state, so every value enters through parameters and leaves through the return value. One group
 * configures controls: number boxes, buttons, the tree, tabs, grid columns, form size and layout
 * resumption. The other does data work: lookups chain from a DataSet down to one field and from a
 * grid down to one cell, and commission and employee records are fetched, edited and saved. Each
 * helper carries NoInlining, so the JIT keeps it as a separate call.
 */
namespace ItemsSetting
{
    using Common;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using Frame;
    using Parameters;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class Frm_提成设置 : FrmBaseFrame
    {
        /// <summary>
        /// A target of the wrong type throws InvalidCastException and a null target throws
        /// NullReferenceException; the same holds for the other cast-and-use helpers below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDecimalPlaces(object target, int value)
        {
            ((TextNumBox) target).DecimalPlaces = value;
        }

        /// <summary>
        /// The cast is to the DotNetBar TextBoxX type, so any control derived from it is accepted
        /// too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFocusHighlightEnabled(object target, bool value)
        {
            ((TextBoxX) target).FocusHighlightEnabled = value;
        }

        /// <summary>
        /// ImeMode is declared on the base Control class, so this works for any control on the
        /// form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImeMode(object target, ImeMode value)
        {
            ((Control) target).ImeMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetInputCharControl(object target, TextNumBox.enum_字符输入控制 value)
        {
            ((TextNumBox) target).Input_字符输入控制 = value;
        }

        /// <summary>
        /// The value is already strongly typed, so only the target needs converting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetInputType(object target, TextNumBox.enumInputType value)
        {
            ((TextNumBox) target).InputType = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonColorTable(object target, eButtonColor value)
        {
            ((ButtonX) target).ColorTable = value;
        }

        /// <summary>
        /// The cast is to the PopupItemControl base rather than a concrete control, so one setter
        /// serves every DotNetBar control of that base type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPopupStyle(object target, eDotNetBarStyle value)
        {
            ((PopupItemControl) target).Style = value;
        }

        /// <summary>
        /// A (string) cast turns a null argument into null but throws InvalidCastException for any
        /// non-string, so the column name must arrive as a real string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckAllColumnName(object target, object value)
        {
            ((Check_All) target).dgv_ColumnName = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckAllGrid(object target, object value)
        {
            ((Check_All) target).dgv_Using = (DataGridView) value;
        }

        /// <summary>
        /// ButtonBase is the shared base of Button, CheckBox and RadioButton, so any of them is
        /// accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object target, bool value)
        {
            ((System.Windows.Forms.ButtonBase) target).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Subscribes rather than replaces, so calling this twice with the same delegate makes the
        /// handler run twice per change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckedChanged(object target, object handler)
        {
            ((CheckBox) target).CheckedChanged += (EventHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCanEditTree(object target, bool value)
        {
            ((GoodsTree) target).canEditTree = value;
        }

        /// <summary>
        /// When value is false, the selected node stays highlighted after the tree loses focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHideSelection(object target, bool value)
        {
            ((TreeView) target).HideSelection = value;
        }

        /// <summary>
        /// The height is in pixels and applies to every node in the tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemHeight(object target, int value)
        {
            ((TreeView) target).ItemHeight = value;
        }

        /// <summary>
        /// AfterSelect fires after SelectedNode has already changed, so a handler reading the
        /// selection sees the new node.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddAfterSelect(object target, object handler)
        {
            ((TreeView) target).AfterSelect += (TreeViewEventHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabAttachedControl(object target, object value)
        {
            ((TabItem) target).AttachedControl = (Control) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabItemName(object target, object value)
        {
            ((TabItem) target).Name = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabItemText(object target, object value)
        {
            ((TabItem) target).Text = (string) value;
        }

        /// <summary>
        /// Names the data-source field this column reads when the grid is bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataPropertyName(object target, object value)
        {
            ((DataGridViewColumn) target).DataPropertyName = (string) value;
        }

        /// <summary>
        /// DataGridViewBand is the common base of rows and columns, so this helper and the ReadOnly
        /// and Visible setters below accept either.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDefaultCellStyle(object target, object value)
        {
            ((DataGridViewBand) target).DefaultCellStyle = (DataGridViewCellStyle) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderText(object target, object value)
        {
            ((DataGridViewColumn) target).HeaderText = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object target, object value)
        {
            ((DataGridViewColumn) target).Name = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandReadOnly(object target, bool value)
        {
            ((DataGridViewBand) target).ReadOnly = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandVisible(object target, bool value)
        {
            ((DataGridViewBand) target).Visible = value;
        }

        /// <summary>
        /// The width is in pixels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object target, int value)
        {
            ((DataGridViewColumn) target).Width = value;
        }

        /// <summary>
        /// The format string is applied when a cell is displayed; for example, "N2" shows a value
        /// of 3.5 as "3.50".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleFormat(object target, object value)
        {
            ((DataGridViewCellStyle) target).Format = (string) value;
        }

        /// <summary>
        /// Limits how many characters a user can type into a cell of this column; the WinForms
        /// default is 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaxInputLength(object target, int value)
        {
            ((DataGridViewTextBoxColumn) target).MaxInputLength = value;
        }

        /// <summary>
        /// TextBoxBase covers both TextBox and RichTextBox.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxReadOnly(object target, bool value)
        {
            ((TextBoxBase) target).ReadOnly = value;
        }

        /// <summary>
        /// The value is stored without a cast, so any object type works; with FalseValue 0 and
        /// TrueValue 1, unchecking a cell commits 0 and checking it commits 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxFalseValue(object target, object value)
        {
            ((DataGridViewCheckBoxColumn) target).FalseValue = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxTrueValue(object target, object value)
        {
            ((DataGridViewCheckBoxColumn) target).TrueValue = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnToolTipText(object target, object value)
        {
            ((DataGridViewColumn) target).ToolTipText = (string) value;
        }

        /// <summary>
        /// ClientSize excludes the border and title bar, so the outer window ends up larger than
        /// this size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object target, System.Drawing.Size value)
        {
            ((Form) target).ClientSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object target, object value)
        {
            ((Control) target).Name = (string) value;
        }

        /// <summary>
        /// Load fires once, before the form is first shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormLoad(object target, object handler)
        {
            ((Form) target).Load += (EventHandler) handler;
        }

        /// <summary>
        /// With performLayout true, any layout suspended earlier runs immediately; with false it is
        /// deferred to the next layout pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object target, bool performLayout)
        {
            ((Control) target).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Under the ISupportInitialize contract, EndInit closes a BeginInit block opened earlier
        /// on the same object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInit(object target)
        {
            ((ISupportInitialize) target).EndInit();
        }

        /// <summary>
        /// The type is fully qualified because the usings import both System.Windows.Forms and
        /// DevComponents.DotNetBar, which each define a TabControl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeTabControlLayout(object target, bool performLayout)
        {
            ((DevComponents.DotNetBar.TabControl) target).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Forces a layout pass now, whether or not one is pending.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object target)
        {
            ((Control) target).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object target, bool performLayout)
        {
            ((Control) target).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnByName(object columns, object name)
        {
            // The string indexer matches the column's Name property, not its HeaderText.
            return ((DataGridViewColumnCollection) columns)[(string) name];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            // Turns a runtime type handle into a Type object of the kind SetColumnValueType
            // accepts.
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// ValueType decides how a cell's text is parsed and formatted, such as decimal rather than
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnValueType(object target, Type value)
        {
            ((DataGridViewColumn) target).ValueType = value;
        }

        /// <summary>
        /// When false, binding a data source adds no columns beyond the ones already defined on the
        /// grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoGenerateColumns(object target, bool value)
        {
            ((DataGridView) target).AutoGenerateColumns = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshTree(object target)
        {
            ((GoodsTree) target).Refresh_Tree();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshAllColumns(object target)
        {
            ((MagicQuery) target).refresh_Dgv所有列();
        }

        /// <summary>
        /// Raises the control's click as though the user had clicked it, running its attached
        /// handlers synchronously.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformButtonClick(object target)
        {
            ((PopupItemControl) target).PerformClick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Returns the button the user pressed, for example DialogResult.Yes or DialogResult.No
            // when buttons is YesNo.
            return MessageBox.Show((string) text, (string) caption, buttons, icon);
        }

        /// <summary>
        /// Removing a delegate that is not subscribed does nothing; while the handler is detached,
        /// cell writes through SetCellValue do not reach it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveCellValueChanged(object target, object handler)
        {
            ((DataGridView) target).CellValueChanged -= (DataGridViewCellEventHandler) handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedNode(object target)
        {
            // SelectedNode is null when nothing is selected, and GetNodeLevel or GetNodeTag would
            // then throw NullReferenceException on it.
            return ((TreeView) target).SelectedNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNodeLevel(object node)
        {
            // Level is zero-based: a root node gives 0 and its child gives 1.
            return ((TreeNode) node).Level;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeTag(object node)
        {
            // Tag comes back as a plain object; the two goods-type helpers below cast it to
            // o_GoodsType.
            return ((TreeNode) node).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGoodsTypeId(object goodsType)
        {
            // 分类ID comes back as an int, while 分类编号 below is returned untyped.
            return ((o_GoodsType) goodsType).分类ID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGoodsTypeCode(object goodsType)
        {
            return ((o_GoodsType) goodsType).分类编号;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            // Every argument is cast to string first, so a non-string throws, while string.Concat
            // treats a null as empty: "a", null, "c", "d" gives "acd".
            return string.Concat(new object[] { (string) first, (string) second, (string) third, (string) fourth });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object target)
        {
            return ((Control) target).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimString(object text)
        {
            // Trim removes leading and trailing whitespace, so "  12 " becomes "12"; a null text
            // throws NullReferenceException.
            return ((string) text).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringsDiffer(object left, object right)
        {
            // The string operator compares by value and ordinally, so "a" and "A" differ while two
            // nulls count as equal.
            return ((string) left != (string) right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWhere(object target)
        {
            // The query condition from MagicQuery is passed on untyped, for use with the
            // concatenation helpers and the select helpers.
            return ((MagicQuery) target).getWhere();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third)
        {
            // Follows the same rules as ConcatFour, with three parts.
            return string.Concat(new object[] { (string) first, (string) second, (string) third });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object target)
        {
            return ((CheckBox) target).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat(new object[] { (string) first, (string) second });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectGoodsCommission(object db, object condition)
        {
            // The condition string goes unchanged to Select_商品提成信息, and the result is returned as
            // object for the caller to cast.
            return ((db_TiCheng_Setting) db).Select_商品提成信息((string) condition);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object grid)
        {
            // The returned row collection feeds ClearGridRows, AddGridRow, GetGridRowAt and
            // GetGridRowsCount.
            return ((DataGridView) grid).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearGridRows(object rows)
        {
            ((DataGridViewRowCollection) rows).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddGridRow(object rows)
        {
            // Returns the zero-based index of the new row; on a data-bound grid, Add throws
            // InvalidOperationException instead.
            return ((DataGridViewRowCollection) rows).Add();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGridRowCount(object grid)
        {
            // RowCount includes the new-row placeholder when AllowUserToAddRows is true, and
            // matches Rows.Count from GetGridRowsCount.
            return ((DataGridView) grid).RowCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRowAt(object rows, int index)
        {
            // The index is zero-based, and one outside the collection throws
            // ArgumentOutOfRangeException.
            return ((DataGridViewRowCollection) rows)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object row)
        {
            return ((DataGridViewRow) row).Cells;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellByName(object cells, object name)
        {
            // Looks a cell up by the Name of its column, so grid code can address cells by column
            // name instead of position.
            return ((DataGridViewCellCollection) cells)[(string) name];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTables(object dataSet)
        {
            // The chain GetTables, GetTableAt, GetTableRows, GetDataRowAt and GetDataRowField
            // reaches one field, as in Tables[0].Rows[i]["column"].
            return ((DataSet) dataSet).Tables;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableAt(object tables, int index)
        {
            return ((DataTableCollection) tables)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object table)
        {
            return ((DataTable) table).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataRowAt(object rows, int index)
        {
            return ((DataRowCollection) rows)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataRowField(object row, object column)
        {
            // An empty field comes back as DBNull.Value rather than null, and an unknown column
            // name throws ArgumentException.
            return ((DataRow) row)[(string) column];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object cell, object value)
        {
            ((DataGridViewCell) cell).Value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDataCollectionCount(object collection)
        {
            // InternalDataCollectionBase is the base of both DataTableCollection and
            // DataRowCollection, so one helper counts tables as well as rows.
            return ((InternalDataCollectionBase) collection).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGridRowsCount(object rows)
        {
            return ((DataGridViewRowCollection) rows).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object first, object second, object third)
        {
            // Unlike the other concatenators it casts nothing, so each argument is turned to text
            // and a null becomes empty: "Row ", 3, "" gives "Row 3".
            return string.Concat(new object[] { first, second, third });
        }

        /// <summary>
        /// Select activates the control without reporting success, whereas FocusControl returns
        /// whether focus was taken.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectControl(object target)
        {
            ((Control) target).Select();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumerator(object enumerable)
        {
            // Paired with MoveNext and GetCurrent, this gives a manual foreach: Current is valid
            // only after MoveNext has returned true.
            return ((IEnumerable) enumerable).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object enumerator)
        {
            return ((IEnumerator) enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell) cell).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringsEqual(object left, object right)
        {
            // Uses the same value-based, ordinal rules as StringsDiffer.
            return ((string) left == (string) right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryCommissionById(object id)
        {
            return biz_TiCheng_Setting.Query_oByID((string) id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal DecimalFromObject(object value)
        {
            // Conversion from a loosely typed value, such as a cell value or a DataRow field, is
            // left to DataType.decimal_from_obj.
            return DataType.decimal_from_obj(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemCommission(object setting, decimal value)
        {
            ((o_TiCheng_Setting) setting).单品提成 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StringFromObject(object value)
        {
            return DataType.string_from_obj(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCommissionRemark(object setting, object value)
        {
            ((o_TiCheng_Setting) setting).备注 = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPercentCommission(object setting, decimal value)
        {
            ((o_TiCheng_Setting) setting).百分比提成 = value;
        }

        /// <summary>
        /// Returns the bool from biz_TiCheng_Setting.Modify, so the caller can tell whether the
        /// update was accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ModifyCommission(object setting, object id)
        {
            return biz_TiCheng_Setting.Modify((o_TiCheng_Setting) setting, (string) id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int StringToInt(object text)
        {
            return DataType.strToInt((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCommissionGoodsId(object setting, int value)
        {
            ((o_TiCheng_Setting) setting).商品ID = value;
        }

        /// <summary>
        /// Returns the bool from biz_TiCheng_Setting.Add for the new record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AddCommission(object setting)
        {
            return biz_TiCheng_Setting.Add((o_TiCheng_Setting) setting);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNext(object enumerator)
        {
            // Returns false once the sequence is exhausted, after which Current must not be read.
            return ((IEnumerator) enumerator).MoveNext();
        }

        /// <summary>
        /// Discards the dialog result, unlike ShowMessage below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowCommonMessage(object text)
        {
            MessageBox.Show((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string) text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditingControl(object grid)
        {
            // EditingControl is null when no cell is in edit mode.
            return ((DataGridView) grid).EditingControl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object target)
        {
            // Returns false when the control cannot take focus, for example when it is hidden or
            // disabled.
            return ((Control) target).Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetEventRowIndex(object args)
        {
            // RowIndex is -1 when the event comes from the column header row.
            return ((DataGridViewCellEventArgs) args).RowIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetEventColumnIndex(object args)
        {
            // ColumnIndex is -1 when the event comes from the row header column.
            return ((DataGridViewCellEventArgs) args).ColumnIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAt(object columns, int index)
        {
            // Combined with GetColumnNameOf, this maps an event's ColumnIndex to the column's
            // Name.
            return ((DataGridViewColumnCollection) columns)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnNameOf(object column)
        {
            return ((DataGridViewColumn) column).Name;
        }

        /// <summary>
        /// The condition string goes unchanged to SelectByCond, and the result is returned untyped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectEmployees(object db, object condition)
        {
            return ((db_Employee) db).SelectByCond((string) condition);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryEmployeeById(object id)
        {
            return biz_Employee.Query_oByID((string) id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEmployeeCommissionRate(object employee, decimal value)
        {
            ((o_Employee) employee).提成比例 = value;
        }

        /// <summary>
        /// Returns the bool from biz_Employee.Modify after 提成比例 has been set on the record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ModifyEmployee(object employee, object id)
        {
            return biz_Employee.Modify((o_Employee) employee, (string) id);
        }

        /// <summary>
        /// NotSortable stops a header click from sorting by that column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSortMode(object column, DataGridViewColumnSortMode value)
        {
            ((DataGridViewColumn) column).SortMode = value;
        }
    }
}

/*
 * Gathers static pass-through helpers for the FrmQ_业务员报表 form. Each one takes its target as a
 * plain object, casts it to a concrete WinForms, DotNetBar, ADO.NET or data-access type, and
 * reads, writes or calls one member. Callers chain the helpers so that one step's return value
 * becomes the next step's argument, for example a grid's Rows, then a row, its Cells, a cell by
 * column name and finally its Value. No helper keeps state. A target of the wrong runtime type
 * throws InvalidCastException at the cast, and a null target throws NullReferenceException when
 * its member is used. Every method is marked NoInlining, so each stays a separate call.
 */
namespace Query
{
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Parameters;
    using Frame;
    using System.Drawing;
    using Common;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.Editors;
    using System.ComponentModel;

    public partial class FrmQ_业务员报表 : FrmBaseFrame
    {
        /// <summary>
        /// Writes one property of a DotNetBar ExpandableSplitter. The splitter setters down to
        /// SetHotGripLightColorSchemePart follow the same shape, and each Color setter among them
        /// has a matching eColorSchemePart setter for the same element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGripLightColor(object e, Color i)
        {
            ((ExpandableSplitter) e).GripLightColor = i;
        }

        /// <summary>
        /// Takes an eColorSchemePart instead of a Color and names a scheme entry for the same
        /// grip-light element that SetGripLightColor assigns directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGripLightColorSchemePart(object e, eColorSchemePart i)
        {
            ((ExpandableSplitter) e).GripLightColorSchemePart = i;
        }

        /// <summary>
        /// The Hot-prefixed setters from here on assign ExpandableSplitter's Hot properties. The
        /// first argument must be an ExpandableSplitter, or the cast throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotBackColor(object e, Color i)
        {
            ((ExpandableSplitter) e).HotBackColor = i;
        }

        /// <summary>
        /// HotBackColor2 is a separate property from HotBackColor, so setting one leaves the other
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotBackColor2(object e, Color i)
        {
            ((ExpandableSplitter) e).HotBackColor2 = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotBackColor2SchemePart(object e, eColorSchemePart i)
        {
            ((ExpandableSplitter) e).HotBackColor2SchemePart = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotBackColorSchemePart(object e, eColorSchemePart i)
        {
            ((ExpandableSplitter) e).HotBackColorSchemePart = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotExpandFillColor(object e, Color i)
        {
            ((ExpandableSplitter) e).HotExpandFillColor = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotExpandFillColorSchemePart(object e, eColorSchemePart i)
        {
            ((ExpandableSplitter) e).HotExpandFillColorSchemePart = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotExpandLineColor(object e, Color i)
        {
            ((ExpandableSplitter) e).HotExpandLineColor = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotExpandLineColorSchemePart(object e, eColorSchemePart i)
        {
            ((ExpandableSplitter) e).HotExpandLineColorSchemePart = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotGripDarkColor(object e, Color i)
        {
            ((ExpandableSplitter) e).HotGripDarkColor = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotGripDarkColorSchemePart(object e, eColorSchemePart i)
        {
            ((ExpandableSplitter) e).HotGripDarkColorSchemePart = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotGripLightColor(object e, Color i)
        {
            ((ExpandableSplitter) e).HotGripLightColor = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotGripLightColorSchemePart(object e, eColorSchemePart i)
        {
            ((ExpandableSplitter) e).HotGripLightColorSchemePart = i;
        }

        /// <summary>
        /// Assigns an eSplitterStyle. This is not the eDotNetBarStyle that SetComboStyle uses for
        /// combo boxes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterStyle(object e, eSplitterStyle i)
        {
            ((ExpandableSplitter) e).Style = i;
        }

        /// <summary>
        /// Casts to the WinForms Splitter type rather than ExpandableSplitter, so it accepts any
        /// control derived from Splitter. TabStop false keeps the control out of Tab-key
        /// navigation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterTabStop(object e, bool i)
        {
            ((System.Windows.Forms.Splitter) e).TabStop = i;
        }

        /// <summary>
        /// The cast targets the DotNetBar TabControl, not the WinForms one; SetSelectedTab and
        /// ResumeTabControlLayout use the same type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFixedTabSize(object e, Size i)
        {
            ((DevComponents.DotNetBar.TabControl) e).FixedTabSize = i;
        }

        /// <summary>
        /// Returns Color.Red; no argument or state affects the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        /// <summary>
        /// The MyComboBox setters that follow only forward a value to a member of MyComboBox; what
        /// each member changes is decided inside that class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAddSpace(object e, bool i)
        {
            ((MyComboBox) e).Add_Space = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowDown(object e, bool i)
        {
            ((MyComboBox) e).allowDown = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowEnter(object e, bool i)
        {
            ((MyComboBox) e).allowEnter = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUp(object e, bool i)
        {
            ((MyComboBox) e).allowUp = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContentType(object e, EnumContentType i)
        {
            ((MyComboBox) e).ContentType = i;
        }

        /// <summary>
        /// ListControl is the shared base of ComboBox and ListBox, so this works on either. The
        /// value is cast to string, so a non-string object throws InvalidCastException while null
        /// passes the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDisplayMember(object e, object i)
        {
            ((ListControl) e).DisplayMember = (string) i;
        }

        /// <summary>
        /// DrawMode decides whether items are painted by the control or through owner-draw events.
        /// ItemHeight, set by SetItemHeight, matters for the owner-draw modes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDrawMode(object e, DrawMode i)
        {
            ((ComboBox) e).DrawMode = i;
        }

        /// <summary>
        /// DropDownList restricts the text to listed items, while DropDown allows free typing; this
        /// helper only assigns the style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownStyle(object e, ComboBoxStyle i)
        {
            ((ComboBox) e).DropDownStyle = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object e, bool i)
        {
            ((ListControl) e).FormattingEnabled = i;
        }

        /// <summary>
        /// WinForms rejects a height below 1 with ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemHeight(object e, int i)
        {
            ((ComboBox) e).ItemHeight = i;
        }

        /// <summary>
        /// Returns the ComboBoxEx item collection as an object. AddComboItemRange and
        /// RemoveComboItemAt cast their first argument to ComboBox.ObjectCollection, which this
        /// value is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object e)
        {
            return ((ComboBoxEx) e).Items;
        }

        /// <summary>
        /// The second argument must be an object array. For example, three ComboItem objects are
        /// appended after the existing items in array order. A null array throws
        /// ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItemRange(object e, object i)
        {
            ((ComboBox.ObjectCollection) e).AddRange((object[]) i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboOption(object e, object i)
        {
            ((MyComboBox) e).option = (string) i;
        }

        /// <summary>
        /// Picks the DotNetBar visual style of a ComboBoxEx.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboStyle(object e, eDotNetBarStyle i)
        {
            ((ComboBoxEx) e).Style = i;
        }

        /// <summary>
        /// Uses +=, so each call adds another subscription. Calling it twice with the same
        /// EventHandler makes that handler run twice for each change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectedValueChangedHandler(object e, object i)
        {
            ((ListControl) e).SelectedValueChanged += (EventHandler) i;
        }

        /// <summary>
        /// Sets the caption of a DotNetBar ComboItem; the value must be a string or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboItemText(object e, object i)
        {
            ((ComboItem) e).Text = (string) i;
        }

        /// <summary>
        /// The DateInterval setters and getters reach its underscore fields directly. No helper
        /// checks that _BeginDate falls before _EndDate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBeginDate(object e, DateTime i)
        {
            ((DateInterval) e)._BeginDate = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurrentDate(object e, DateTime i)
        {
            ((DateInterval) e)._CurrentDate = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEndDate(object e, DateTime i)
        {
            ((DateInterval) e)._EndDate = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsHorizontal(object e, bool i)
        {
            ((DateInterval) e)._IsHorizontal = i;
        }

        /// <summary>
        /// A Size of 0 by 0 means no limit in WinForms, so passing Size.Empty removes the maximum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximumSize(object e, Size i)
        {
            ((Control) e).MaximumSize = i;
        }

        /// <summary>
        /// The same rule as SetMaximumSize applies: Size.Empty leaves the control with no minimum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimumSize(object e, Size i)
        {
            ((Control) e).MinimumSize = i;
        }

        /// <summary>
        /// ClientSize excludes the border and title bar, so the form's outer size ends up larger
        /// than the given value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object e, Size i)
        {
            ((Form) e).ClientSize = i;
        }

        /// <summary>
        /// Load fires once before the form is first shown, and Shown fires after it first appears.
        /// Both helpers use +=, so repeated calls stack handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object e, object i)
        {
            ((Form) e).Load += (EventHandler) i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddShownHandler(object e, object i)
        {
            ((Form) e).Shown += (EventHandler) i;
        }

        /// <summary>
        /// Passing true lays out pending changes at once. Passing false defers them until
        /// PerformControlLayout or the next layout event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object e, bool i)
        {
            ((Control) e).ResumeLayout(i);
        }

        /// <summary>
        /// Calls EndInit on any ISupportInitialize component, such as a DataGridView, so settings
        /// deferred since BeginInit take effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object e)
        {
            ((ISupportInitialize) e).EndInit();
        }

        /// <summary>
        /// Does the same as ResumeControlLayout, but the cast requires the DotNetBar TabControl
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeTabControlLayout(object e, bool i)
        {
            ((DevComponents.DotNetBar.TabControl) e).ResumeLayout(i);
        }

        /// <summary>
        /// Forces an immediate layout pass, which is needed after a ResumeLayout(false).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object e)
        {
            ((Control) e).PerformLayout();
        }

        /// <summary>
        /// Has the same body as ResumeControlLayout; the cast accepts any Control, including a
        /// Form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object e, bool i)
        {
            ((Control) e).ResumeLayout(i);
        }

        /// <summary>
        /// Calls a parameterless static method on cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT and passes
        /// no state from this form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.OZeqM2mzP48gc();
        }

        /// <summary>
        /// Set this before SetDataSource. With true, binding creates a column for each data column;
        /// with false, no columns are generated from the data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoGenerateColumns(object e, bool i)
        {
            ((System.Windows.Forms.DataGridView) e).AutoGenerateColumns = i;
        }

        /// <summary>
        /// DateTime.Now is local time and is read anew on each call, so two calls can return
        /// different values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Both arguments must be strings or null. String + treats null as empty, so "a" and null
        /// yield "a".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object e, object i)
        {
            return ((string) e + (string) i);
        }

        /// <summary>
        /// Convert.ToDateTime parses with the current culture. Null gives DateTime.MinValue, and
        /// text that does not parse throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime ToDateTime(object e)
        {
            return Convert.ToDateTime((string) e);
        }

        /// <summary>
        /// A change of selection raises the combo's selection events, so a handler added through
        /// AddSelectedValueChangedHandler can run inside this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedItem(object e, object i)
        {
            ((ComboBox) e).SelectedItem = i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedTab(object e, object i)
        {
            ((DevComponents.DotNetBar.TabControl) e).SelectedTab = (TabItem) i;
        }

        /// <summary>
        /// Reads the static biz_Right.os_NowOperatorRights at call time. HasRight casts its first
        /// argument to os_Right, so this value can feed HasRight only if it is an os_Right.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOperatorRights()
        {
            return biz_Right.os_NowOperatorRights;
        }

        /// <summary>
        /// Passes the two strings to os_Right.HaveRight and returns its answer unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasRight(object e, object i, object o)
        {
            return ((os_Right) e).HaveRight((string) i, (string) o);
        }

        /// <summary>
        /// Removes by position, and an index outside 0 to Count-1 throws
        /// ArgumentOutOfRangeException. Later items shift down by one, so several removals by index
        /// have to run from the highest index down.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveComboItemAt(object e, int i)
        {
            ((ComboBox.ObjectCollection) e).RemoveAt(i);
        }

        /// <summary>
        /// Removes a grid column by Name, and WinForms throws ArgumentException when no column has
        /// that name. ContainsColumn can check for the column first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveColumn(object e, object i)
        {
            ((DataGridViewColumnCollection)e).Remove((string)i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReadToolButtonSetting(object e)
        {
            ((Frame.MyControls.dgvToolButton) e).Read_RegSetting();
        }

        /// <summary>
        /// PerformClick raises Click as if the user clicked, so the button's handlers run inside
        /// this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformButtonClick(object e)
        {
            ((PopupItemControl) e).PerformClick();
        }

        /// <summary>
        /// Returns null when the combo has no selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedItem(object e)
        {
            return ((ComboBox) e).SelectedItem;
        }

        /// <summary>
        /// Returns the same _BeginDate field that SetBeginDate writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetBeginDate(object e)
        {
            return ((DateInterval) e)._BeginDate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetEndDate(object e)
        {
            return ((DateInterval) e)._EndDate;
        }

        /// <summary>
        /// string.Concat over an array treats null elements as empty, so {"a", null, "b"} gives
        /// "ab". A null array throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatArray(object e)
        {
            return string.Concat((string[]) e);
        }

        /// <summary>
        /// Forwards one string unchanged to db_TiCheng_Setting.Select_单品提成金额 and returns its result
        /// untyped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectItemCommission(object e, object i)
        {
            return ((db_TiCheng_Setting) e).Select_单品提成金额((string) i);
        }

        /// <summary>
        /// The argument must be a DataSet. GetTable then picks a table from the returned
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTables(object e)
        {
            return ((DataSet) e).Tables;
        }

        /// <summary>
        /// Throws IndexOutOfRangeException for an index outside the collection, for example index 0
        /// on a set with no tables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTable(object e, int i)
        {
            return ((DataTableCollection) e)[i];
        }

        /// <summary>
        /// Binding uses the SetAutoGenerateColumns value in force at this moment to decide whether
        /// columns are created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataSource(object e, object i)
        {
            ((System.Windows.Forms.DataGridView) e).DataSource = i;
        }

        /// <summary>
        /// Feeds the chain GetGridRow, GetRowCells, GetCell and GetCellValue, which walks down to
        /// one cell's value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object e)
        {
            return ((System.Windows.Forms.DataGridView) e).Rows;
        }

        /// <summary>
        /// The count includes the placeholder new row when the grid allows adding rows; GetRowCount
        /// gives the same figure through the grid itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGridRowCount(object e)
        {
            return ((DataGridViewRowCollection) e).Count;
        }

        /// <summary>
        /// This overload takes objects, so non-strings become text through ToString and nulls count
        /// as empty. ConcatFour differs: it casts each argument to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object e, object i, object o)
        {
            return string.Concat(e, i, o);
        }

        /// <summary>
        /// This and the three wrappers after it call single-string query methods on db_Piao_Out,
        /// pass the string through and return the result untyped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectSalesmanSales(object e, object i)
        {
            return ((db_Piao_Out) e).Select_业务员销售((string) i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectSalesmanSalesReceived(object e, object i)
        {
            return ((db_Piao_Out) e).Select_业务员销售已收款((string) i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectSalesmanLimitPrice(object e, object i)
        {
            return ((db_Piao_Out) e).Select_业务员普通限价((string) i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectProfitAfterReceipt(object e, object i)
        {
            return ((db_Piao_Out) e).Select_按收款后单据的利润((string) i);
        }

        /// <summary>
        /// An index outside 0 to Count-1 makes the row collection throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRow(object e, int i)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection) e)[i];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object e)
        {
            return ((DataGridViewRow) e).Cells;
        }

        /// <summary>
        /// A column name missing from the grid throws ArgumentException, so ContainsColumn on the
        /// grid's Columns can guard this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCell(object e, object i)
        {
            return ((DataGridViewCellCollection) e)[(string) i];
        }

        /// <summary>
        /// Value can be null or DBNull.Value for empty cells; ToDecimal accepts any object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object e)
        {
            return ((DataGridViewCell) e).Value;
        }

        /// <summary>
        /// Delegates to DataType.decimal_from_obj, which decides how null, DBNull and text are
        /// treated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal ToDecimal(object e)
        {
            return DataType.decimal_from_obj(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsColumn(object e, object i)
        {
            return ((DataGridViewColumnCollection) e).Contains((string) i);
        }

        /// <summary>
        /// Decimal equality ignores trailing zeros, so 1.5m equals 1.50m. Comparing against 0m
        /// shows when DivideDecimal would throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DecimalEquals(decimal e, decimal i)
        {
            return (e == i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object e, object i)
        {
            ((DataGridViewCell) e).Value = i;
        }

        /// <summary>
        /// The result's scale is the sum of the operands' scales, so 2.5m times 4m is 10.0m. A
        /// product beyond the decimal range throws OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal MultiplyDecimal(decimal e, decimal i)
        {
            return (e * i);
        }

        /// <summary>
        /// 10m divided by 4m gives 2.5m. A zero divisor throws DivideByZeroException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal DivideDecimal(decimal e, decimal i)
        {
            return (e / i);
        }

        /// <summary>
        /// Returns null when the grid has no current cell, as on an empty grid, so the result must
        /// be tested before it goes to GetRowCells.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentRow(object e)
        {
            return ((System.Windows.Forms.DataGridView) e).CurrentRow;
        }

        /// <summary>
        /// Each argument is cast to string, so a boxed number throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object e, object i, object o, object v)
        {
            return string.Concat((string) e, (string) i, (string) o, (string) v);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectItemCommissionDetail(object e, object i)
        {
            return ((db_TiCheng_Setting) e).Select_单品明细提成金额((string) i);
        }

        /// <summary>
        /// DataRowCollection derives from InternalDataCollectionBase, which GetCollectionCount
        /// casts to, so passing this result to GetCollectionCount gives a table's row count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object e)
        {
            return ((System.Data.DataTable) e).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object e)
        {
            return ((InternalDataCollectionBase) e).Count;
        }

        /// <summary>
        /// Hands the grid and two strings to CommFun.GetSumFrom_Dgv; the summing rule lives there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetColumnSum(object e, object i, object o)
        {
            return CommFun.GetSumFrom_Dgv((System.Windows.Forms.DataGridView) e, (string) i, (string) o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectInvoiceInfo(object e, object i)
        {
            return ((db_Piao_Out) e).SelectPiaoInfoByCond((string) i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object e)
        {
            return ((System.Windows.Forms.DataGridView) e).RowCount;
        }

        /// <summary>
        /// Control.Text of a combo can differ from GetSelectedItem's result when the user has typed
        /// into it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetText(object e)
        {
            return ((Control) e).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectInvoiceProfitAfterReceipt(object e, object i)
        {
            return ((db_Piao_Out) e).SelectPiao_按收款后单据的利润((string) i);
        }

        /// <summary>
        /// Unlike the other data wrappers, this one passes a second, bool argument through to
        /// db_YingSF_rec.SelectPiaoDetail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectReceivableDetail(object e, object i, bool o)
        {
            return ((db_YingSF_rec) e).SelectPiaoDetail((string) i, o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectReceiptDetail(object e, object i)
        {
            return ((db_Piao_Out) e).Select_收款明细_业务员((string) i);
        }

        /// <summary>
        /// SelectedRows holds only rows selected as whole rows. Under cell selection it can be
        /// empty even while cells are highlighted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRows(object e)
        {
            return ((System.Windows.Forms.DataGridView) e).SelectedRows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRow(object e, int i)
        {
            return ((DataGridViewSelectedRowCollection) e)[i];
        }

        /// <summary>
        /// A null input throws NullReferenceException; Trim removes only leading and trailing white
        /// space.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object e)
        {
            return ((string) e).Trim();
        }

        /// <summary>
        /// String == is ordinal and case-sensitive, so two nulls compare equal but "A" and "a" do
        /// not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TextEquals(object e, object i)
        {
            return ((string) e == (string) i);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object e)
        {
            return MessageBox.Show((string) e);
        }

        /// <summary>
        /// ShowDialog blocks until the form closes and then returns that form's DialogResult.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object e)
        {
            return ((Form) e).ShowDialog();
        }

        /// <summary>
        /// Returns false when the control cannot take focus, for example when it is hidden or
        /// disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object e)
        {
            return ((Control) e).Focus();
        }

        /// <summary>
        /// The index-based counterpart to GetCell's name lookup; an index outside 0 to Count-1
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumn(object e, int i)
        {
            return ((DataGridViewColumnCollection) e)[i];
        }
    }
}

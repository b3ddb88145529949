/*
 * Helper methods for the customer input dialog, each of which takes its target as a plain object,
 * casts it to one concrete type and performs a single step: reading or writing one property,
 * adding an event handler, or making one call. Together they cover building the dialog's controls
 * and form, filling combo boxes from query results, checking operator rights and global settings,
 * and reading fields of an o_Customer record. Each helper is marked NoInlining, so each stays a
 * separate call. A helper given an object of the wrong type throws InvalidCastException at its
 * cast, and one given a null target throws NullReferenceException when it touches the member.
 */
using Frame;
using Parameters;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Common
{
    public partial class FrmD_InputCustomer : FrmBaseDialog
    {
        /// <summary>
        /// Returns the calendar of a DateTimeInput as an object; the marked-date setters below
        /// expect a MonthCalendarItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMonthCalendar(object b)
        {
            return ((DevComponents.Editors.DateTimeAdv.DateTimeInput) b).MonthCalendar;
        }

        /// <summary>
        /// The array is cast to DateTime[] before assignment, so passing any other array type
        /// throws InvalidCastException, while passing null casts without error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnnuallyMarkedDates(object b, object c)
        {
            ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem) b).AnnuallyMarkedDates =
                (DateTime[]) c;
        }

        /// <summary>
        /// Returns the calendar's background style as an object, ready to pass to
        /// SetElementBackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCalendarBackgroundStyle(object b)
        {
            return ((DevComponents.Editors.DateTimeAdv.CalendarBase) b).BackgroundStyle;
        }

        /// <summary>
        /// Color is a struct, so the value passed in is copied into the style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementBackColor(object b, Color c)
        {
            ((DevComponents.DotNetBar.ElementStyle) b).BackColor = c;
        }

        /// <summary>
        /// Returns the style object for the calendar's command area, which SetElementBackColor can
        /// then recolour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCommandsBackgroundStyle(object b)
        {
            return ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem) b).CommandsBackgroundStyle;
        }

        /// <summary>
        /// Sets which month the calendar item shows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDisplayMonth(object b, DateTime c)
        {
            ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem) b).DisplayMonth = c;
        }

        /// <summary>
        /// Takes the dates as an object and casts them to DateTime[], as the annual and monthly
        /// setters do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMarkedDates(object b, object c)
        {
            ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem) b).MarkedDates = (DateTime[]) c;
        }

        /// <summary>
        /// Same cast pattern as SetMarkedDates, applied to the monthly marks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMonthlyMarkedDates(object b, object c)
        {
            ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem) b).MonthlyMarkedDates =
                (DateTime[]) c;
        }

        /// <summary>
        /// Returns the navigation area's style object, which callers can then pass to
        /// SetElementBackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNavigationBackgroundStyle(object b)
        {
            return ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem) b)
                .NavigationBackgroundStyle;
        }

        /// <summary>
        /// Unlike the date setters, this one casts to DayOfWeek[], so it expects days of the week
        /// rather than dates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeeklyMarkedDays(object b, object c)
        {
            ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem) b).WeeklyMarkedDays =
                (DayOfWeek[]) c;
        }

        /// <summary>
        /// Sets the visual style of a PopupItemControl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPopupStyle(object b,
            DevComponents.DotNetBar.eDotNetBarStyle c)
        {
            ((DevComponents.DotNetBar.PopupItemControl) b).Style = c;
        }

        /// <summary>
        /// Hides or shows any Control, whatever its concrete type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object b, bool c)
        {
            ((Control) b).Visible = c;
        }

        /// <summary>
        /// The control is cast to Control; a null argument casts without error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabAttachedControl(object b, object c)
        {
            ((DevComponents.DotNetBar.TabItem) b).AttachedControl = (Control) c;
        }

        /// <summary>
        /// Sets the tab item's Name, not the Text shown on the tab; SetTabText sets the caption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabName(object b, object c)
        {
            ((DevComponents.DotNetBar.TabItem) b).Name = (string) c;
        }

        /// <summary>
        /// Sets the caption shown on the tab.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabText(object b, object c)
        {
            ((DevComponents.DotNetBar.TabItem) b).Text = (string) c;
        }

        /// <summary>
        /// Writes the Add_Space setting of a MyComboBox, with no effect on other ComboBox types,
        /// which fail the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboAddSpace(object b, bool value)
        {
            ((MyComboBox) b).Add_Space = value;
        }

        /// <summary>
        /// Writes the allowDown member of the MyComboBox.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboAllowDown(object b, bool value)
        {
            ((MyComboBox) b).allowDown = value;
        }

        /// <summary>
        /// Writes allowEnter, one of the three navigation members set by these helpers along with
        /// allowDown and allowUp.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboAllowEnter(object b, bool value)
        {
            ((MyComboBox) b).allowEnter = value;
        }

        /// <summary>
        /// Writes allowUp on the MyComboBox.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboAllowUp(object b, bool value)
        {
            ((MyComboBox) b).allowUp = value;
        }

        /// <summary>
        /// Sets the EnumContentType value on the MyComboBox.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboContentType(object b, EnumContentType value)
        {
            ((MyComboBox) b).ContentType = value;
        }

        /// <summary>
        /// DisplayMember names the column or property of the DataSource whose value is shown for
        /// each item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListDisplayMember(object b, object c)
        {
            ((ListControl) b).DisplayMember = (string) c;
        }

        /// <summary>
        /// Choosing an owner-draw mode here means items are painted by the control's draw handler
        /// rather than by default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboDrawMode(object b, DrawMode c)
        {
            ((ComboBox) b).DrawMode = c;
        }

        /// <summary>
        /// Sets how the combo's text and list are presented.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboDropDownStyle(object b, ComboBoxStyle c)
        {
            ((ComboBox) b).DropDownStyle = c;
        }

        /// <summary>
        /// Turns formatting of displayed item values on or off.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListFormattingEnabled(object b, bool c)
        {
            ((ListControl) b).FormattingEnabled = c;
        }

        /// <summary>
        /// When true, the drop-down height snaps to a whole number of items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboIntegralHeight(object b, bool c)
        {
            ((ComboBox) b).IntegralHeight = c;
        }

        /// <summary>
        /// Item height in pixels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboItemHeight(object b, int c)
        {
            ((ComboBox) b).ItemHeight = c;
        }

        /// <summary>
        /// Stores a string in the MyComboBox option member.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboOption(object b, object c)
        {
            ((MyComboBox) b).option = (string) c;
        }

        /// <summary>
        /// Casts to ComboBoxEx rather than ComboBox, so it only fits the extended combo type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboExStyle(object b,
            DevComponents.DotNetBar.eDotNetBarStyle c)
        {
            ((DevComponents.DotNetBar.Controls.ComboBoxEx) b).Style = c;
        }

        /// <summary>
        /// Every call adds another subscription, so adding the same handler twice makes it run
        /// twice on each selection change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboSelectedIndexChanged(object b, object c)
        {
            ((ComboBox) b).SelectedIndexChanged += (EventHandler) c;
        }

        /// <summary>
        /// Returns the item collection as an object for use with AddComboItems.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboExItems(object b)
        {
            return ((DevComponents.DotNetBar.Controls.ComboBoxEx) b).Items;
        }

        /// <summary>
        /// AddRange appends every element of the object[] in order, after any items already
        /// present.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object b, object c)
        {
            ((ComboBox.ObjectCollection) b).AddRange((object[]) c);
        }

        /// <summary>
        /// Sets the display text of one ComboItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboItemText(object b, object c)
        {
            ((DevComponents.Editors.ComboItem) b).Text = (string) c;
        }

        /// <summary>
        /// Binds a MyComboBox to the btn_SmallDoc button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSmallDocComboBox(object b, object c)
        {
            ((btn_SmallDoc) b).Set_绑定MyComboBox = (MyComboBox) c;
        }

        /// <summary>
        /// Passes a Small_Class value to the button's Set_资料分类 member.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSmallDocCategory(object b, Small_Class value)
        {
            ((btn_SmallDoc) b).Set_资料分类 = value;
        }

        /// <summary>
        /// The argument must implement IButtonControl; once set, pressing Enter on the form clicks
        /// that button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormAcceptButton(object b, object c)
        {
            ((Form) b).AcceptButton = (IButtonControl) c;
        }

        /// <summary>
        /// Together with SetAutoScaleMode this sets the design-time scale that WinForms compares
        /// with the current one to resize controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object b, SizeF c)
        {
            ((ContainerControl) b).AutoScaleDimensions = c;
        }

        /// <summary>
        /// Chooses the basis, such as font or DPI, used to scale the container.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object b, AutoScaleMode c)
        {
            ((ContainerControl) b).AutoScaleMode = c;
        }

        /// <summary>
        /// Sets the inner size of the form, excluding borders and title bar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object b, Size c)
        {
            ((Form) b).ClientSize = c;
        }

        /// <summary>
        /// Sets the form's border style, which also controls whether the user can resize it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object b, FormBorderStyle c)
        {
            ((Form) b).FormBorderStyle = c;
        }

        /// <summary>
        /// With KeyPreview true the form gets key events before the focused control does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormKeyPreview(object b, bool c)
        {
            ((Form) b).KeyPreview = c;
        }

        /// <summary>
        /// Shows or hides the form's maximize button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormMaximizeBox(object b, bool c)
        {
            ((Form) b).MaximizeBox = c;
        }

        /// <summary>
        /// Sets the Control's Name, which is separate from any visible text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName2(object b, object c)
        {
            ((Control) b).Name = (string) c;
        }

        /// <summary>
        /// Adds a handler to Load, which runs before the form is first shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormLoadHandler(object b, object c)
        {
            ((Form) b).Load += (EventHandler) c;
        }

        /// <summary>
        /// Shown fires after the form is first displayed, so a handler added here runs after the
        /// Load handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormShownHandler(object b, object c)
        {
            ((Form) b).Shown += (EventHandler) c;
        }

        /// <summary>
        /// Must follow a matching SuspendLayout; passing true performs any pending layout right
        /// away.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object b, bool c)
        {
            ((Control) b).ResumeLayout(c);
        }

        /// <summary>
        /// Forces an immediate layout pass on the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object b)
        {
            ((Control) b).PerformLayout();
        }

        /// <summary>
        /// Ends an initialization begun with BeginInit, and the component applies the properties
        /// set in between.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitialization(object b)
        {
            ((System.ComponentModel.ISupportInitialize) b).EndInit();
        }

        /// <summary>
        /// Casts to the DotNetBar TabControl before resuming its layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeTabLayout(object b, bool c)
        {
            ((DevComponents.DotNetBar.TabControl) b).ResumeLayout(c);
        }

        /// <summary>
        /// Has the same effect as ResumeControlLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutAfterBatch(object b, bool c)
        {
            ((Control) b).ResumeLayout(c);
        }

        /// <summary>
        /// Takes no arguments and returns nothing; it only forwards to the static method below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartupSequence()
        {
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.jnSRsHSz202RL();
        }

        /// <summary>
        /// Returns the current operator's rights object, read from biz_Right each time it is
        /// called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentOperatorRights()
        {
            return biz_Right.os_NowOperatorRights;
        }

        /// <summary>
        /// Both names are cast to string before being passed to HaveRight, whose bool result is
        /// returned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasOperatorRight(object b, object c, object e)
        {
            return ((os_Right) b).HaveRight((string) c, (string) e);
        }

        /// <summary>
        /// Reads global_Set.is_售价方案 afresh on each call, so changes to the setting are seen at
        /// once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSalePriceSchemeFlag()
        {
            return global_Set.is_售价方案;
        }

        /// <summary>
        /// Casting both sides to string selects string equality, which compares contents ordinally
        /// and case-sensitively; compared as objects, == would test references. Two nulls are
        /// equal, but null and an empty string are not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object b, object c)
        {
            return (((string) b) == ((string) c));
        }

        /// <summary>
        /// An index of -1 clears the selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListSelectedIndex(object b, int c)
        {
            ((ListControl) b).SelectedIndex = c;
        }

        /// <summary>
        /// With false, the grid builds no columns from its DataSource, so only the columns already
        /// defined are shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridAutoGenerateColumns(object b, bool c)
        {
            ((DataGridView) b).AutoGenerateColumns = c;
        }

        /// <summary>
        /// Returns the global_Set flag is_启用顾客积分自定义, read at call time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCustomerPointsEnabled()
        {
            return global_Set.is_启用顾客积分自定义;
        }

        /// <summary>
        /// The flag is an int, not a bool, on o_Customer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetIsDefaultCustomer(object b)
        {
            return ((o_Customer) b).是否默认顾客;
        }

        /// <summary>
        /// Disabling a container also disables the controls inside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object b, bool c)
        {
            ((Control) b).Enabled = c;
        }

        /// <summary>
        /// String concatenation treats a null operand as empty, so "A" with null gives "A" and the
        /// result is never null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwoStrings(object b, object c)
        {
            return (((string) b) + ((string) c));
        }

        /// <summary>
        /// Returns an enumerator over a layout element collection, such as a control's child
        /// controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetArrangedElementEnumerator(object b)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection) b).GetEnumerator();
        }

        /// <summary>
        /// Valid only after MoveEnumeratorNext has returned true; before the first move or after
        /// the end, Current is not defined.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object b)
        {
            return ((IEnumerator) b).Current;
        }

        /// <summary>
        /// Returns the member's simple name without its declaring type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMemberName(object b)
        {
            return ((MemberInfo) b).Name;
        }

        /// <summary>
        /// Turns the ComboBoxEx focus highlight on or off.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboExFocusHighlight(object b, bool c)
        {
            ((DevComponents.DotNetBar.Controls.ComboBoxEx) b).FocusHighlightEnabled = c;
        }

        /// <summary>
        /// Moves to the next element and returns false once the collection is exhausted; call this
        /// before each GetEnumeratorCurrent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveEnumeratorNext(object b)
        {
            return ((IEnumerator) b).MoveNext();
        }

        /// <summary>
        /// Reads the WeChat Pay switch of a MobilePayMent object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsWeChatPayEnabled(object b)
        {
            return ((MobilePayMent) b).wx_启用微信支付;
        }

        /// <summary>
        /// Returns the static PayMentString.to_微信支付 value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWeChatPayString()
        {
            return PayMentString.to_微信支付;
        }

        /// <summary>
        /// Concatenates left to right, with nulls treated as empty; for example "a", null, "b", "c"
        /// gives "abc".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFourStrings(object b, object c, object e, object g)
        {
            return (((string) b) + ((string) c) + ((string) e) + ((string) g));
        }

        /// <summary>
        /// Reads the Alipay switch of a MobilePayMent object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAlipayEnabled(object b)
        {
            return ((MobilePayMent) b).ali_启用支付宝支付;
        }

        /// <summary>
        /// Returns the static PayMentString.to_支付宝支付 value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAlipayPayString()
        {
            return PayMentString.to_支付宝支付;
        }

        /// <summary>
        /// Passes the condition string and flag to the db_Finance_ZiChan query and returns the
        /// result untyped; GetDataSetTables casts it to DataSet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QuerySalesReceiptsByCondition(object b, object c, bool e)
        {
            return ((db_Finance_ZiChan) b).SelectByCond_销售收款对话框((string) c, e);
        }

        /// <summary>
        /// Returns the DataSet's table collection for indexing with GetTableByIndex.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataSetTables(object b)
        {
            return ((DataSet) b).Tables;
        }

        /// <summary>
        /// Looks up a table by position, starting at zero; an index with no table throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableByIndex(object b, int c)
        {
            return ((DataTableCollection) b)[c];
        }

        /// <summary>
        /// The bound list supplies the items, and DisplayMember and ValueMember pick its columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboDataSource(object b, object c)
        {
            ((ComboBox) b).DataSource = c;
        }

        /// <summary>
        /// ValueMember names the column that SelectedValue reads and matches against.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListValueMember(object b, object c)
        {
            ((ListControl) b).ValueMember = (string) c;
        }

        /// <summary>
        /// Removes leading and trailing white space; a null string throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimString(object b)
        {
            return ((string) b).Trim();
        }

        /// <summary>
        /// Same null handling as ConcatTwoStrings, so the result is never null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object b, object c, object e)
        {
            return (((string) b) + ((string) c) + ((string) e));
        }

        /// <summary>
        /// The only setter for o_Customer here; the other customer helpers only read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsDefaultCustomer(object b, int c)
        {
            ((o_Customer) b).是否默认顾客 = c;
        }

        /// <summary>
        /// Like the other o_Customer flags, this one is returned as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetIsFormalMember(object b)
        {
            return ((o_Customer) b).是否正式会员;
        }

        /// <summary>
        /// Returns the customer's ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCustomerId(object b)
        {
            return ((o_Customer) b).顾客ID;
        }

        /// <summary>
        /// Returns the name field as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCustomerName(object b)
        {
            return ((o_Customer) b).顾客名称;
        }

        /// <summary>
        /// Returns the 拼音码 field as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPinyinCode(object b)
        {
            return ((o_Customer) b).拼音码;
        }

        /// <summary>
        /// Returns the 条码 field as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBarcode(object b)
        {
            return ((o_Customer) b).条码;
        }

        /// <summary>
        /// Returns the 证件号码 field as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIdCardNumber(object b)
        {
            return ((o_Customer) b).证件号码;
        }

        /// <summary>
        /// Returns the customer type ID as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCustomerTypeId(object b)
        {
            return ((o_Customer) b).顾客类型ID;
        }

        /// <summary>
        /// Selects the item whose ValueMember value equals the argument; WinForms requires
        /// ValueMember to be set first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListSelectedValue(object b, object c)
        {
            ((ListControl) b).SelectedValue = c;
        }

        /// <summary>
        /// Returns the 所属区域 field as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBelongingRegion(object b)
        {
            return ((o_Customer) b).所属区域;
        }

        /// <summary>
        /// DateTime is a value type, so the caller gets a copy, and changing it does not alter the
        /// customer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetBirthday(object b)
        {
            return ((o_Customer) b).生日;
        }

        /// <summary>
        /// Returned by value, like GetBirthday.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetAccountOpenDate(object b)
        {
            return ((o_Customer) b).开户日期;
        }

        /// <summary>
        /// Returns the contact phone field as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetContactPhone(object b)
        {
            return ((o_Customer) b).联系电话;
        }

        /// <summary>
        /// Returns the address field as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCustomerAddress(object b)
        {
            return ((o_Customer) b).顾客地址;
        }

        /// <summary>
        /// Amounts such as points are decimal, which avoids binary rounding error in money and
        /// point totals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetPoints(object b)
        {
            return ((o_Customer) b).积分;
        }

        /// <summary>
        /// Returns the 期初应收额 amount as a decimal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetOpeningReceivable(object b)
        {
            return ((o_Customer) b).期初应收额;
        }

        /// <summary>
        /// Returns the 期初预收额 amount as a decimal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetOpeningPrepayment(object b)
        {
            return ((o_Customer) b).期初预收额;
        }

        /// <summary>
        /// Returns the 欠款限额 amount as a decimal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetCreditLimit(object b)
        {
            return ((o_Customer) b).欠款限额;
        }

        /// <summary>
        /// Returns the 累计积分 amount as a decimal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetAccumulatedPoints(object b)
        {
            return ((o_Customer) b).累计积分;
        }

        /// <summary>
        /// Returns the 累计消费金额 amount as a decimal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetAccumulatedSpending(object b)
        {
            return ((o_Customer) b).累计消费金额;
        }

        /// <summary>
        /// Returns the 应收额 amount as a decimal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetReceivable(object b)
        {
            return ((o_Customer) b).应收额;
        }

        /// <summary>
        /// Returns the 预收款 amount as a decimal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetPrepayment(object b)
        {
            return ((o_Customer) b).预收款;
        }

        /// <summary>
        /// Returns the 是否允许欠款 flag as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAllowsCredit(object b)
        {
            return ((o_Customer) b).是否允许欠款;
        }

        /// <summary>
        /// Returns the 已停用 flag as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetIsDisabled(object b)
        {
            return ((o_Customer) b).已停用;
        }

        /// <summary>
        /// Returns the note field as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCustomerNote(object b)
        {
            return ((o_Customer) b).顾客备注;
        }

        /// <summary>
        /// Returns the 选定价格 field as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedPrice(object b)
        {
            return ((o_Customer) b).选定价格;
        }

        /// <summary>
        /// Returns the Email field as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEmail(object b)
        {
            return ((o_Customer) b).Email;
        }

        /// <summary>
        /// Returns the QQ field as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQq(object b)
        {
            return ((o_Customer) b).QQ;
        }

        /// <summary>
        /// Returns the 传真号 field as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFaxNumber(object b)
        {
            return ((o_Customer) b).传真号;
        }

        /// <summary>
        /// Returns the 联系方式2 field as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSecondaryContact(object b)
        {
            return ((o_Customer) b).联系方式2;
        }

        /// <summary>
        /// Returns the salesman ID field as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDefaultSalesmanId(object b)
        {
            return ((o_Customer) b).默认业务员ID;
        }

        /// <summary>
        /// Returns the asset category ID field as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDefaultAssetCategoryId(object b)
        {
            return ((o_Customer) b).默认资产分类ID;
        }

        /// <summary>
        /// Returns the 联系人 field as an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetContactPerson(object b)
        {
            return ((o_Customer) b).联系人;
        }
    }
}

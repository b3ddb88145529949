/*
 * Wraps single property assignments, event subscriptions and getters of WinForms and DevComponents
 * controls in static helpers that take the target as object, cast it to the expected control,
 * column, style or collection type, and touch exactly one member. NoInlining keeps each helper as
 * its own call instead of being merged into the caller by the JIT. The getters return nested
 * objects: a tool strip's item collection, a text box border, a date input's month calendar and
 * drop-down button, and several background styles. Their types match what the matching setters
 * cast to, so setup code reads one and configures it with the other. A null target throws
 * NullReferenceException, and a target of the wrong type throws InvalidCastException. None of the
 * helpers holds state of its own.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Stock
{
    public partial class Frm_InOrder_Edit : Frame.FrmBaseSizeFrame
    {
      /// <summary>
      /// The delegate cast needs the exact handler type, so a differently typed delegate with the
      /// same signature throws InvalidCastException. Once any DataError handler is attached, the
      /// grid stops showing its default error dialog for formatting, parsing and commit failures.
      /// Calling this twice with the same delegate subscribes it twice, so it runs twice per error,
      /// and the same holds for every Add helper below.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddDataErrorHandler(object e, object o)
{
((System.Windows.Forms.DataGridView)e).DataError += (System.Windows.Forms.DataGridViewDataErrorEventHandler)o;
}
/// <summary>
/// The grid raises EditingControlShowing each time a cell enters edit mode, before the editing
/// control is displayed.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddEditingControlShowingHandler(object e, object o)
{
((System.Windows.Forms.DataGridView)e).EditingControlShowing += (System.Windows.Forms.DataGridViewEditingControlShowingEventHandler)o;
}
/// <summary>
/// Scroll fires for both horizontal and vertical scrolling, and ScrollEventArgs.ScrollOrientation
/// tells the handler which one occurred.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddScrollHandler(object e, object o)
{
((System.Windows.Forms.DataGridView)e).Scroll += (System.Windows.Forms.ScrollEventHandler)o;
}
/// <summary>
/// DataPropertyName binds the column to a field or property of the grid's data source, while Name
/// (set by SetColumnName) is only the key for Columns["..."] lookups, so the two can differ.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetColumnDataPropertyName(object e, object o)
{
((System.Windows.Forms.DataGridViewColumn)e).DataPropertyName = (string)o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetColumnHeaderText(object e, object o)
{
((System.Windows.Forms.DataGridViewColumn)e).HeaderText = (string)o;
}
/// <summary>
/// MaxInputLength caps how many characters can be typed into the column's editing text box.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetTextColumnMaxInputLength(object e, int o)
{
((System.Windows.Forms.DataGridViewTextBoxColumn)e).MaxInputLength = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetColumnName(object e, object o)
{
((System.Windows.Forms.DataGridViewColumn)e).Name = (string)o;
}
/// <summary>
/// Automatic sorts on a header click, NotSortable disables header sorting, and Programmatic leaves
/// sorting to code.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetTextColumnSortMode(object e, System.Windows.Forms.DataGridViewColumnSortMode o)
{
((System.Windows.Forms.DataGridViewTextBoxColumn)e).SortMode = o;
}
/// <summary>
/// The grid throws ArgumentOutOfRangeException when Width is below MinimumWidth. For example, after
/// SetColumnMinimumWidth(col, 80), SetColumnWidth(col, 60) throws. The other order, Width 60 then
/// MinimumWidth 80, ends with a width of 80.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetColumnWidth(object e, int o)
{
((System.Windows.Forms.DataGridViewColumn)e).Width = o;
}
/// <summary>
/// DataGridViewBand is the base of both columns and rows, so the three band helpers accept either.
/// A band's DefaultCellStyle overrides the grid default and is itself overridden by a cell's own
/// Style.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetBandDefaultCellStyle(object e, object o)
{
((System.Windows.Forms.DataGridViewBand)e).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)o;
}
/// <summary>
/// ReadOnly true on a column stops the user from editing any of its cells, but code can still write
/// their values.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetBandReadOnly(object e, bool o)
{
((System.Windows.Forms.DataGridViewBand)e).ReadOnly = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetBandVisible(object e, bool o)
{
((System.Windows.Forms.DataGridViewBand)e).Visible = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetColumnMinimumWidth(object e, int o)
{
((System.Windows.Forms.DataGridViewColumn)e).MinimumWidth = o;
}
/// <summary>
/// Format is a .NET format string applied to IFormattable cell values when they are displayed. For
/// example, "N2" shows 1234.5 as "1,234.50" under an en-US culture.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetCellStyleFormat(object e, object o)
{
((System.Windows.Forms.DataGridViewCellStyle)e).Format = (string)o;
}
/// <summary>
/// With any mode other than None or NotSet, the grid computes the width itself and overrides a
/// width set by SetColumnWidth. Fill shares the leftover width by FillWeight, and NotSet inherits
/// the grid's AutoSizeColumnsMode.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetColumnAutoSizeMode(object e, System.Windows.Forms.DataGridViewAutoSizeColumnMode o)
{
((System.Windows.Forms.DataGridViewColumn)e).AutoSizeMode = o;
}
/// <summary>
/// NotSet falls back to the grid's AllowUserToResizeColumns setting, while True or False overrides
/// it for this band.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetBandResizable(object e, System.Windows.Forms.DataGridViewTriState o)
{
((System.Windows.Forms.DataGridViewBand)e).Resizable = o;
}
/// <summary>
/// The column Text appears on the buttons only while UseColumnTextForButtonValue is true. Otherwise
/// each button shows its own cell value.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetButtonColumnText(object e, object o)
{
((System.Windows.Forms.DataGridViewButtonColumn)e).Text = (string)o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetColumnToolTipText(object e, object o)
{
((System.Windows.Forms.DataGridViewColumn)e).ToolTipText = (string)o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetButtonColumnUseColumnText(object e, bool o)
{
((System.Windows.Forms.DataGridViewButtonColumn)e).UseColumnTextForButtonValue = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetPopupItemControlStyle(object e, DevComponents.DotNetBar.eDotNetBarStyle o)
{
((DevComponents.DotNetBar.PopupItemControl)e).Style = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetButtonXTooltip(object e, object o)
{
((DevComponents.DotNetBar.ButtonX)e).Tooltip = (string)o;
}
/// <summary>
/// Returns the tool strip's live ToolStripItemCollection typed as object, which
/// AddToolStripItemRange casts back.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetToolStripItems(object e)
{
return ((System.Windows.Forms.ToolStrip)e).Items;
}
/// <summary>
/// Array covariance lets a ToolStripButton[] or ToolStripMenuItem[] pass the ToolStripItem[] cast,
/// but an object[] throws InvalidCastException even if every element is a ToolStripItem.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddToolStripItemRange(object e, object o)
{
((System.Windows.Forms.ToolStripItemCollection)e).AddRange((System.Windows.Forms.ToolStripItem[])o);
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetToolStripItemName(object e, object o)
{
((System.Windows.Forms.ToolStripItem)e).Name = (string)o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetToolStripItemSize(object e, System.Drawing.Size o)
{
((System.Windows.Forms.ToolStripItem)e).Size = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetToolStripItemText(object e, object o)
{
((System.Windows.Forms.ToolStripItem)e).Text = (string)o;
}
/// <summary>
/// Color.Transparent has alpha 0. Assigning it through SetControlBackColor to a control that does
/// not support transparent back colors throws ArgumentException.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetTransparentColor()
{
return System.Drawing.Color.Transparent;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlBackColor(object e, System.Drawing.Color o)
{
((System.Windows.Forms.Control)e).BackColor = o;
}
/// <summary>
/// GetObject returns null when no resource of that name exists for the current UI culture or its
/// fallbacks. SetControlBackgroundImage then accepts that null and clears the image without error.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetResourceObject(object e, object o)
{
return ((System.Resources.ResourceManager)e).GetObject((string)o);
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlBackgroundImage(object e, object o)
{
((System.Windows.Forms.Control)e).BackgroundImage = (System.Drawing.Image)o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlBackgroundImageLayout(object e, System.Windows.Forms.ImageLayout o)
{
((System.Windows.Forms.Control)e).BackgroundImageLayout = o;
}
/// <summary>
/// Enter fires when the control gains focus, by keyboard or by code, unlike MouseEnter, which
/// follows the pointer.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddEnterHandler(object e, object o)
{
((System.Windows.Forms.Control)e).Enter += (System.EventHandler)o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddMouseLeaveHandler(object e, object o)
{
((System.Windows.Forms.Control)e).MouseLeave += (System.EventHandler)o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetComboAddSpace(object e, bool o)
{
((Common.MyComboBox)e).Add_Space = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetComboAllowDown(object e, bool o)
{
((Common.MyComboBox)e).allowDown = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetComboAllowEnter(object e, bool o)
{
((Common.MyComboBox)e).allowEnter = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetComboAllowUp(object e, bool o)
{
((Common.MyComboBox)e).allowUp = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetComboContentType(object e, Common.EnumContentType o)
{
((Common.MyComboBox)e).ContentType = o;
}
/// <summary>
/// In the owner-draw modes, items are painted only by DrawItem handlers, and ItemHeight
/// (SetComboItemHeight) sets the row height for OwnerDrawFixed. ComboBox rejects an ItemHeight
/// below 1 with ArgumentOutOfRangeException.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetComboDrawMode(object e, System.Windows.Forms.DrawMode o)
{
((System.Windows.Forms.ComboBox)e).DrawMode = o;
}
/// <summary>
/// FormattingEnabled true routes each item's displayed text through the Format event and
/// FormatString instead of plain ToString.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetListFormattingEnabled(object e, bool o)
{
((System.Windows.Forms.ListControl)e).FormattingEnabled = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetComboItemHeight(object e, int o)
{
((System.Windows.Forms.ComboBox)e).ItemHeight = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetComboOption(object e, object o)
{
((Common.MyComboBox)e).option = (string)o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlVisible(object e, bool o)
{
((System.Windows.Forms.Control)e).Visible = o;
}
/// <summary>
/// SelectedIndexChanged also fires when code or a data-source change moves the selection, not only
/// when the user picks an item.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddSelectedIndexChangedHandler(object e, object o)
{
((System.Windows.Forms.ComboBox)e).SelectedIndexChanged += (System.EventHandler)o;
}
/// <summary>
/// KeyDown is raised before KeyPress and repeats while a key is held down.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddKeyDownHandler(object e, object o)
{
((System.Windows.Forms.Control)e).KeyDown += (System.Windows.Forms.KeyEventHandler)o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddLeaveHandler(object e, object o)
{
((System.Windows.Forms.Control)e).Leave += (System.EventHandler)o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetNumBoxAllowDown(object e, bool o)
{
((Frame.TextNumBox)e).allowDown = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetNumBoxAllowEnter(object e, bool o)
{
((Frame.TextNumBox)e).allowEnter = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetNumBoxAllowNegative(object e, bool o)
{
((Frame.TextNumBox)e).AllowNegative = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetNumBoxAllowUp(object e, bool o)
{
((Frame.TextNumBox)e).allowUp = o;
}
/// <summary>
/// Border is a DevComponents ElementStyle, which is the type that SetElementStyleClass and the
/// SetStyle helpers cast to.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetTextBoxBorder(object e)
{
return ((DevComponents.DotNetBar.Controls.TextBoxX)e).Border;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetElementStyleClass(object e, object o)
{
((DevComponents.DotNetBar.ElementStyle)e).Class = (string)o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetNumBoxDecimalPlaces(object e, int o)
{
((Frame.TextNumBox)e).DecimalPlaces = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetTextBoxFocusHighlight(object e, bool o)
{
((DevComponents.DotNetBar.Controls.TextBoxX)e).FocusHighlightEnabled = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetNumBoxCharInputControl(object e, Frame.TextNumBox.enum_字符输入控制 o)
{
((Frame.TextNumBox)e).Input_字符输入控制 = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetNumBoxInputType(object e, Frame.TextNumBox.enumInputType o)
{
((Frame.TextNumBox)e).InputType = o;
}
/// <summary>
/// MaxLength limits typing and pasting only, so Text assigned in code can be longer. A negative
/// value throws ArgumentOutOfRangeException.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetTextBoxMaxLength(object e, int o)
{
((System.Windows.Forms.TextBoxBase)e).MaxLength = o;
}
/// <summary>
/// TextChanged also fires when code assigns Text, so handlers attached here run during programmatic
/// updates too.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddTextChangedHandler(object e, object o)
{
((System.Windows.Forms.Control)e).TextChanged += (System.EventHandler)o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetControlAutoSize(object e, bool o)
{
((System.Windows.Forms.Control)e).AutoSize = o;
}
/// <summary>
/// Like the other BackgroundStyle getters, this returns an ElementStyle object that the SetStyle
/// helpers can configure.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetItemControlBackgroundStyle(object e)
{
return ((DevComponents.DotNetBar.BaseItemControl)e).BackgroundStyle;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetStyleBorderBottom(object e, DevComponents.DotNetBar.eStyleBorderType o)
{
((DevComponents.DotNetBar.ElementStyle)e).BorderBottom = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetBlueColor()
{
return System.Drawing.Color.Blue;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetStyleBorderBottomColor(object e, System.Drawing.Color o)
{
((DevComponents.DotNetBar.ElementStyle)e).BorderBottomColor = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetStyleBorderBottomWidth(object e, int o)
{
((DevComponents.DotNetBar.ElementStyle)e).BorderBottomWidth = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetLableLineColor(object e, System.Drawing.Color o)
{
((Frame.MyControls.LableLine)e).LineColor = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddMouseEnterHandler(object e, object o)
{
((System.Windows.Forms.Control)e).MouseEnter += (System.EventHandler)o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetDateInputAllowEmptyState(object e, bool o)
{
((DevComponents.Editors.DateTimeAdv.DateTimeInput)e).AllowEmptyState = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetVisualControlBackgroundStyle(object e)
{
return ((DevComponents.Editors.VisualControlBase)e).BackgroundStyle;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetStyleBackColor(object e, System.Drawing.Color o)
{
((DevComponents.DotNetBar.ElementStyle)e).BackColor = o;
}
/// <summary>
/// ButtonDropDown returns the InputButtonSettings object that SetInputButtonShortcut casts to.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetDateInputDropDownButton(object e)
{
return ((DevComponents.Editors.DateTimeAdv.DateTimeInput)e).ButtonDropDown;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetInputButtonShortcut(object e, DevComponents.DotNetBar.eShortcut o)
{
((DevComponents.Editors.InputButtonSettings)e).Shortcut = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetDateInputCustomFormat(object e, object o)
{
((DevComponents.Editors.DateTimeAdv.DateTimeInput)e).CustomFormat = (string)o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetVisualControlFocusHighlight(object e, bool o)
{
((DevComponents.Editors.VisualControlBase)e).FocusHighlightEnabled = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetDateInputFormat(object e, DevComponents.Editors.eDateTimePickerFormat o)
{
((DevComponents.Editors.DateTimeAdv.DateTimeInput)e).Format = o;
}
/// <summary>
/// MonthCalendar returns the MonthCalendarItem that the SetCalendar helpers cast to.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetDateInputMonthCalendar(object e)
{
return ((DevComponents.Editors.DateTimeAdv.DateTimeInput)e).MonthCalendar;
}
/// <summary>
/// The cast needs a real DateTime[] and throws for an object[] holding dates. A null array passes
/// through as null.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetCalendarAnnuallyMarkedDates(object e, object o)
{
((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)e).AnnuallyMarkedDates = (System.DateTime[])o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetCalendarBackgroundStyle(object e)
{
return ((DevComponents.Editors.DateTimeAdv.CalendarBase)e).BackgroundStyle;
}
/// <summary>
/// SystemColors.Window follows the user's Windows colour scheme and is read when called, unlike the
/// fixed Color.Blue and Color.Transparent.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetWindowColor()
{
return System.Drawing.SystemColors.Window;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetCalendarCommandsBackgroundStyle(object e)
{
return ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)e).CommandsBackgroundStyle;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetStyleBackColor2SchemePart(object e, DevComponents.DotNetBar.eColorSchemePart o)
{
((DevComponents.DotNetBar.ElementStyle)e).BackColor2SchemePart = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetStyleBackColorGradientAngle(object e, int o)
{
((DevComponents.DotNetBar.ElementStyle)e).BackColorGradientAngle = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetStyleBackColorSchemePart(object e, DevComponents.DotNetBar.eColorSchemePart o)
{
((DevComponents.DotNetBar.ElementStyle)e).BackColorSchemePart = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetStyleBorderTop(object e, DevComponents.DotNetBar.eStyleBorderType o)
{
((DevComponents.DotNetBar.ElementStyle)e).BorderTop = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetStyleBorderTopColorSchemePart(object e, DevComponents.DotNetBar.eColorSchemePart o)
{
((DevComponents.DotNetBar.ElementStyle)e).BorderTopColorSchemePart = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetStyleBorderTopWidth(object e, int o)
{
((DevComponents.DotNetBar.ElementStyle)e).BorderTopWidth = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetCalendarDisplayMonth(object e, System.DateTime o)
{
((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)e).DisplayMonth = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetCalendarMarkedDates(object e, object o)
{
((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)e).MarkedDates = (System.DateTime[])o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetCalendarMonthlyMarkedDates(object e, object o)
{
((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)e).MonthlyMarkedDates = (System.DateTime[])o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetCalendarNavigationBackgroundStyle(object e)
{
return ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)e).NavigationBackgroundStyle;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetCalendarTodayButtonVisible(object e, bool o)
{
((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)e).TodayButtonVisible = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetCalendarWeeklyMarkedDays(object e, object o)
{
((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)e).WeeklyMarkedDays = (System.DayOfWeek[])o;
}
/// <summary>
/// DropDownList stops typing, so only listed items can be chosen, and MaxLength then has nothing to
/// limit.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetComboDropDownStyle(object e, System.Windows.Forms.ComboBoxStyle o)
{
((System.Windows.Forms.ComboBox)e).DropDownStyle = o;
}
/// <summary>
/// The value must be a Common.MyComboBox, so passing a plain ComboBox throws InvalidCastException.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetSmallDocBoundComboBox(object e, object o)
{
((Common.btn_SmallDoc)e).Set_绑定MyComboBox = (Common.MyComboBox)o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetSmallDocCategory(object e, Common.Small_Class o)
{
((Common.btn_SmallDoc)e).Set_资料分类 = o;
}
/// <summary>
/// DisplayMember names the property shown for each bound item. If it is empty or not found, the
/// item's ToString is shown.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetListDisplayMember(object e, object o)
{
((System.Windows.Forms.ListControl)e).DisplayMember = (string)o;
}
/// <summary>
/// For ComboBox, a MaxLength of 0 means no limit on typed text, and a negative value throws
/// ArgumentOutOfRangeException.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetComboMaxLength(object e, int o)
{
((System.Windows.Forms.ComboBox)e).MaxLength = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetComboBoxExStyle(object e, DevComponents.DotNetBar.eDotNetBarStyle o)
{
((DevComponents.DotNetBar.Controls.ComboBoxEx)e).Style = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetBalloonTipAntiAlias(object e, bool o)
{
((DevComponents.DotNetBar.BalloonTip)e).AntiAlias = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetBalloonTipInitialDelay(object e, int o)
{
((DevComponents.DotNetBar.BalloonTip)e).InitialDelay = o;
}
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetBalloonTipShowCloseButton(object e, bool o)
{
((DevComponents.DotNetBar.BalloonTip)e).ShowCloseButton = o;
}
/// <summary>
/// ClientSize excludes the title bar and borders, so the form's outer Size becomes larger than the
/// value passed here.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetFormClientSize(object e, System.Drawing.Size o)
{
((System.Windows.Forms.Form)e).ClientSize = o;
}
    }
}

/*
 * Static helpers that take controls, styles, collections and handlers as plain object, cast each
 * one to its WinForms or DotNetBar type, and then do one thing: assign a property, subscribe an
 * event, append to a collection or return a member. They hold no state and need no call order.
 * Several getters, such as GetGridColumns, GetRowTemplate, GetButtonDropDown, GetMonthCalendar and
 * the background-style getters, return live objects that can be passed to the matching setters or
 * AddRange helpers. Every cast is direct, so an argument of the wrong runtime type throws
 * InvalidCastException, while a null reference passes the cast and fails only when its member is
 * used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Frame;
using System.Resources;
using System.Net.NetworkInformation;
using Parameters;
using System.Data.SqlClient;
using Common;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using Stock;

namespace Stock
{
    /// <summary>
    /// 出库单入口兼查询
    /// </summary>
    public partial class Frm_OutLib : Frame.FrmBaseFrame
    {
        internal static void SetColumnHeadersHeightSizeMode(object control, DataGridViewColumnHeadersHeightSizeMode value)
        {
            ((DataGridView)control).ColumnHeadersHeightSizeMode = value;
        }

        /// <summary>
        /// Returns the grid's own column collection, so columns added to the result through
        /// AddGridColumnRange appear in that grid.
        /// </summary>
        internal static object GetGridColumns(object control)
        {
            return ((DataGridView)control).Columns;
        }

        /// <summary>
        /// Appends the columns after any already present, in array order. Array covariance lets a
        /// DataGridViewTextBoxColumn[] pass the cast to DataGridViewColumn[], but an object[]
        /// holding columns fails it.
        /// </summary>
        internal static void AddGridColumnRange(object collection, object columns)
        {
            ((DataGridViewColumnCollection)collection).AddRange((DataGridViewColumn[])columns);
        }

        /// <summary>
        /// Reads SystemColors at call time, so the result follows the current Windows color scheme
        /// rather than a fixed RGB value.
        /// </summary>
        internal static Color GetWindowColor()
        {
            return SystemColors.Window;
        }

        internal static Color GetControlTextColor()
        {
            return SystemColors.ControlText;
        }

        /// <summary>
        /// Assigns the style object itself as the grid-wide default; columns, rows and cells
        /// without their own settings inherit from it.
        /// </summary>
        internal static void SetGridDefaultCellStyle(object control, object value)
        {
            ((DataGridView)control).DefaultCellStyle = (DataGridViewCellStyle)value;
        }

        internal static void SetGridColor(object control, Color value)
        {
            ((DataGridView)control).GridColor = value;
        }

        internal static void SetGridReadOnly(object control, bool value)
        {
            ((DataGridView)control).ReadOnly = value;
        }

        internal static void SetRowHeadersWidth(object control, int value)
        {
            ((DataGridView)control).RowHeadersWidth = value;
        }

        /// <summary>
        /// The template row is the model the grid copies for rows it creates later, so a height set
        /// on it through SetRowHeight affects later rows and not rows already in the grid.
        /// </summary>
        internal static object GetRowTemplate(object control)
        {
            return ((DataGridView)control).RowTemplate;
        }

        /// <summary>
        /// Accepts any DataGridViewRow, so the same helper sizes either the template from
        /// GetRowTemplate or an existing row.
        /// </summary>
        internal static void SetRowHeight(object row, int value)
        {
            ((DataGridViewRow)row).Height = value;
        }

        internal static void SetGridSelectionMode(object control, DataGridViewSelectionMode value)
        {
            ((DataGridView)control).SelectionMode = value;
        }

        internal static void SetShowCellToolTips(object control, bool value)
        {
            ((DataGridView)control).ShowCellToolTips = value;
        }

        /// <summary>
        /// Subscribes with +=, which adds a handler and does not replace one; calling this twice
        /// with the same handler makes it run twice per double click. The handler must be a
        /// DataGridViewCellEventHandler, since a delegate of any other type fails the cast.
        /// </summary>
        internal static void AddCellDoubleClick(object control, object handler)
        {
            ((DataGridView)control).CellDoubleClick += (DataGridViewCellEventHandler)handler;
        }

        internal static void SetDataPropertyName(object column, object value)
        {
            ((DataGridViewColumn)column).DataPropertyName = (string)value;
        }

        internal static void SetColumnHeaderText(object column, object value)
        {
            ((DataGridViewColumn)column).HeaderText = (string)value;
        }

        internal static void SetColumnName(object column, object value)
        {
            ((DataGridViewColumn)column).Name = (string)value;
        }

        /// <summary>
        /// DataGridViewBand is the common base of rows and columns, so SetBandReadOnly,
        /// SetBandVisible and SetBandDefaultCellStyle accept either kind of band, unlike the
        /// column-only setters around them.
        /// </summary>
        internal static void SetBandReadOnly(object band, bool value)
        {
            ((DataGridViewBand)band).ReadOnly = value;
        }

        internal static void SetBandVisible(object band, bool value)
        {
            ((DataGridViewBand)band).Visible = value;
        }

        internal static void SetColumnToolTipText(object column, object value)
        {
            ((DataGridViewColumn)column).ToolTipText = (string)value;
        }

        internal static void SetCellStyleFormat(object style, object value)
        {
            ((DataGridViewCellStyle)style).Format = (string)value;
        }

        internal static void SetBandDefaultCellStyle(object band, object value)
        {
            ((DataGridViewBand)band).DefaultCellStyle = (DataGridViewCellStyle)value;
        }

        internal static void SetColumnWidth(object column, int value)
        {
            ((DataGridViewColumn)column).Width = value;
        }

        /// <summary>
        /// The value is stored without a cast, so any object, such as a string or an Image, becomes
        /// what the style displays for a null cell value.
        /// </summary>
        internal static void SetCellStyleNullValue(object style, object value)
        {
            ((DataGridViewCellStyle)style).NullValue = value;
        }

        internal static void SetListViewBorderStyle(object control, BorderStyle value)
        {
            ((ListView)control).BorderStyle = value;
        }

        /// <summary>
        /// Returns the list view's live header collection, which AddColumnHeaderRange fills.
        /// </summary>
        internal static object GetListViewColumns(object control)
        {
            return ((ListView)control).Columns;
        }

        internal static void AddColumnHeaderRange(object collection, object headers)
        {
            ((ListView.ColumnHeaderCollection)collection).AddRange((ColumnHeader[])headers);
        }

        internal static void SetGroupHeader(object group, object value)
        {
            ((ListViewGroup)group).Header = (string)value;
        }

        internal static void SetGroupName(object group, object value)
        {
            ((ListViewGroup)group).Name = (string)value;
        }

        /// <summary>
        /// Appends the groups in array order; headers and names set earlier through SetGroupHeader
        /// and SetGroupName stay on each group object.
        /// </summary>
        internal static void AddGroupRange(object collection, object groups)
        {
            ((ListViewGroupCollection)collection).AddRange((ListViewGroup[])groups);
        }

        internal static void SetHideSelection(object control, bool value)
        {
            ((ListView)control).HideSelection = value;
        }

        internal static void SetLargeImageList(object control, object value)
        {
            ((ListView)control).LargeImageList = (ImageList)value;
        }

        internal static void SetShowItemToolTips(object control, bool value)
        {
            ((ListView)control).ShowItemToolTips = value;
        }

        internal static void SetTileSize(object control, Size value)
        {
            ((ListView)control).TileSize = value;
        }

        internal static void SetUseCompatibleStateImageBehavior(object control, bool value)
        {
            ((ListView)control).UseCompatibleStateImageBehavior = value;
        }

        internal static void SetListViewView(object control, View value)
        {
            ((ListView)control).View = value;
        }

        /// <summary>
        /// Casts to the base Control class, so this helper and the other Control-typed ones (mouse,
        /// click and visibility events, colors, anchor, font, auto size) accept any WinForms
        /// control. Like every event helper here, it adds a subscription with +=.
        /// </summary>
        internal static void AddKeyDown(object control, object handler)
        {
            ((Control)control).KeyDown += (KeyEventHandler)handler;
        }

        internal static void AddMouseDoubleClick(object control, object handler)
        {
            ((Control)control).MouseDoubleClick += (MouseEventHandler)handler;
        }

        internal static void AddMouseUp(object control, object handler)
        {
            ((Control)control).MouseUp += (MouseEventHandler)handler;
        }

        internal static void SetColumnHeaderWidth(object header, int value)
        {
            ((ColumnHeader)header).Width = value;
        }

        internal static void SetImageSize(object imageList, Size value)
        {
            ((ImageList)imageList).ImageSize = value;
        }

        /// <summary>
        /// Color.Transparent is a predefined color with zero alpha, returned by value like the
        /// other color getters.
        /// </summary>
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static void SetImageListTransparentColor(object imageList, Color value)
        {
            ((ImageList)imageList).TransparentColor = value;
        }

        internal static void SetBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        /// <summary>
        /// The cast is to Panel, so only Panel and its subclasses work here; ListView borders go
        /// through SetListViewBorderStyle instead.
        /// </summary>
        internal static void SetPanelBorderStyle(object control, BorderStyle value)
        {
            ((Panel)control).BorderStyle = value;
        }

        internal static void SetAccessibleRole(object control, AccessibleRole value)
        {
            ((Control)control).AccessibleRole = value;
        }

        internal static void SetAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }

        /// <summary>
        /// The ButtonX, PopupItemControl, BalloonTip, DateTimeInput and calendar types used from
        /// here on come from DotNetBar. These helpers follow the same pattern as the WinForms ones:
        /// a direct cast, then one assignment.
        /// </summary>
        internal static void SetButtonColorTable(object control, eButtonColor value)
        {
            ((ButtonX)control).ColorTable = value;
        }

        internal static void SetPopupStyle(object control, eDotNetBarStyle value)
        {
            ((PopupItemControl)control).Style = value;
        }

        internal static void AddClick(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        /// <summary>
        /// Stores the grid reference on the dgvToolButton without checking it. A null control
        /// passes the cast and then throws NullReferenceException on the assignment, as in every
        /// setter here.
        /// </summary>
        internal static void SetToolButtonGrid(object control, object value)
        {
            ((Frame.MyControls.dgvToolButton)control).dgv_Using = (DataGridView)value;
        }

        internal static void SetToolButtonExcelCaption(object control, object value)
        {
            ((Frame.MyControls.dgvToolButton)control).ExcelCaption = (string)value;
        }

        internal static void SetToolButtonToExcelAndPrint(object control, bool value)
        {
            ((Frame.MyControls.dgvToolButton)control).isToExcelAndPrint = value;
        }

        internal static void SetToolButtonMenuLocation(object control, ToolStripDropDownDirection value)
        {
            ((Frame.MyControls.dgvToolButton)control).menuLocation = value;
        }

        internal static void SetToolButtonNoShowColumns(object control, object value)
        {
            ((Frame.MyControls.dgvToolButton)control).NoShowColumns = (string)value;
        }

        internal static void SetToolButtonEndText(object control, object value)
        {
            ((Frame.MyControls.dgvToolButton)control).TheEndText = (string)value;
        }

        internal static void SetToolButtonHeaderText(object control, object value)
        {
            ((Frame.MyControls.dgvToolButton)control).TheHeaderText = (string)value;
        }

        /// <summary>
        /// The caption is registered on the BalloonTip keyed by the given control, so one
        /// BalloonTip can hold different captions for several controls.
        /// </summary>
        internal static void SetBalloonCaption(object balloonTip, object control, object caption)
        {
            ((BalloonTip)balloonTip).SetBalloonCaption((Control)control, (string)caption);
        }

        internal static void SetBalloonText(object balloonTip, object control, object text)
        {
            ((BalloonTip)balloonTip).SetBalloonText((Control)control, (string)text);
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has the given name. That null
        /// passes the cast in SetButtonImage and leaves the button without an image instead of
        /// failing.
        /// </summary>
        internal static object GetResourceObject(object resources, object name)
        {
            return ((ResourceManager)resources).GetObject((string)name);
        }

        internal static void SetButtonImage(object control, object value)
        {
            ((ButtonX)control).Image = (Image)value;
        }

        internal static void SetButtonImageFixedSize(object control, Size value)
        {
            ((ButtonX)control).ImageFixedSize = value;
        }

        internal static void AddCellMouseDoubleClick(object control, object handler)
        {
            ((DataGridView)control).CellMouseDoubleClick += (DataGridViewCellMouseEventHandler)handler;
        }

        internal static void SetButtonTooltip(object control, object value)
        {
            ((ButtonX)control).Tooltip = (string)value;
        }

        internal static void SetAllowEmptyState(object control, bool value)
        {
            ((DateTimeInput)control).AllowEmptyState = value;
        }

        /// <summary>
        /// Returns the ElementStyle owned by the input control, so SetStyleClass and the other
        /// style setters change that control's look directly through it.
        /// </summary>
        internal static object GetInputBackgroundStyle(object control)
        {
            return ((VisualControlBase)control).BackgroundStyle;
        }

        internal static void SetStyleClass(object style, object value)
        {
            ((ElementStyle)style).Class = (string)value;
        }

        /// <summary>
        /// Returns the drop-down button settings of the date input, the object that
        /// SetInputButtonShortcut and SetInputButtonVisible expect.
        /// </summary>
        internal static object GetButtonDropDown(object control)
        {
            return ((DateTimeInput)control).ButtonDropDown;
        }

        internal static void SetInputButtonShortcut(object settings, eShortcut value)
        {
            ((InputButtonSettings)settings).Shortcut = value;
        }

        internal static void SetInputButtonVisible(object settings, bool value)
        {
            ((InputButtonSettings)settings).Visible = value;
        }

        internal static void SetCustomFormat(object control, object value)
        {
            ((DateTimeInput)control).CustomFormat = (string)value;
        }

        internal static void SetFont(object control, object value)
        {
            ((Control)control).Font = (Font)value;
        }

        internal static void SetDateTimeFormat(object control, eDateTimePickerFormat value)
        {
            ((DateTimeInput)control).Format = value;
        }

        /// <summary>
        /// Returns the calendar item inside the date input; the marked-date, display-month,
        /// today-button and calendar style helpers below take that object.
        /// </summary>
        internal static object GetMonthCalendar(object control)
        {
            return ((DateTimeInput)control).MonthCalendar;
        }

        /// <summary>
        /// The marked-date setters assign the arrays as given, and the runtime type must match
        /// exactly. Value-type arrays have no covariance, so an object[] of dates fails the cast to
        /// DateTime[].
        /// </summary>
        internal static void SetAnnuallyMarkedDates(object calendar, object value)
        {
            ((MonthCalendarItem)calendar).AnnuallyMarkedDates = (DateTime[])value;
        }

        /// <summary>
        /// Casts to CalendarBase rather than MonthCalendarItem, so it also accepts other objects
        /// derived from CalendarBase.
        /// </summary>
        internal static object GetCalendarBackgroundStyle(object calendar)
        {
            return ((CalendarBase)calendar).BackgroundStyle;
        }

        internal static void SetStyleBackColor(object style, Color value)
        {
            ((ElementStyle)style).BackColor = value;
        }

        internal static object GetCommandsBackgroundStyle(object calendar)
        {
            return ((MonthCalendarItem)calendar).CommandsBackgroundStyle;
        }

        /// <summary>
        /// The scheme-part setters take a named part of the DotNetBar color scheme as an enum
        /// instead of a concrete Color.
        /// </summary>
        internal static void SetBackColor2SchemePart(object style, eColorSchemePart value)
        {
            ((ElementStyle)style).BackColor2SchemePart = value;
        }

        internal static void SetBackColorGradientAngle(object style, int value)
        {
            ((ElementStyle)style).BackColorGradientAngle = value;
        }

        internal static void SetBackColorSchemePart(object style, eColorSchemePart value)
        {
            ((ElementStyle)style).BackColorSchemePart = value;
        }

        internal static void SetBorderTop(object style, eStyleBorderType value)
        {
            ((ElementStyle)style).BorderTop = value;
        }

        internal static void SetBorderTopColorSchemePart(object style, eColorSchemePart value)
        {
            ((ElementStyle)style).BorderTopColorSchemePart = value;
        }

        internal static void SetBorderTopWidth(object style, int value)
        {
            ((ElementStyle)style).BorderTopWidth = value;
        }

        internal static void SetDisplayMonth(object calendar, DateTime value)
        {
            ((MonthCalendarItem)calendar).DisplayMonth = value;
        }

        internal static void SetMarkedDates(object calendar, object value)
        {
            ((MonthCalendarItem)calendar).MarkedDates = (DateTime[])value;
        }

        internal static void SetMonthlyMarkedDates(object calendar, object value)
        {
            ((MonthCalendarItem)calendar).MonthlyMarkedDates = (DateTime[])value;
        }

        internal static object GetNavigationBackgroundStyle(object calendar)
        {
            return ((MonthCalendarItem)calendar).NavigationBackgroundStyle;
        }

        internal static void SetTodayButtonVisible(object calendar, bool value)
        {
            ((MonthCalendarItem)calendar).TodayButtonVisible = value;
        }

        internal static void SetWeeklyMarkedDays(object calendar, object value)
        {
            ((MonthCalendarItem)calendar).WeeklyMarkedDays = (DayOfWeek[])value;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        /// <summary>
        /// Casts to RadioButton, so passing a CheckBox throws InvalidCastException even though
        /// CheckBox also has TabStop.
        /// </summary>
        internal static void SetRadioTabStop(object control, bool value)
        {
            ((RadioButton)control).TabStop = value;
        }

        /// <summary>
        /// Casts to ButtonBase, so Button, CheckBox and RadioButton all work here.
        /// </summary>
        internal static void SetUseVisualStyleBackColor(object control, bool value)
        {
            ((ButtonBase)control).UseVisualStyleBackColor = value;
        }

        internal static void AddVisibleChanged(object control, object handler)
        {
            ((Control)control).VisibleChanged += (EventHandler)handler;
        }

        /// <summary>
        /// Returns the strip's item collection; AddToolStripItemRange appends to it in array order.
        /// </summary>
        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        internal static void AddToolStripItemRange(object collection, object items)
        {
            ((ToolStripItemCollection)collection).AddRange((ToolStripItem[])items);
        }

        /// <summary>
        /// Casts to ToolStripDropDownItem, so menu items, drop-down buttons and split buttons all
        /// work; their sub-items live in this collection.
        /// </summary>
        internal static object GetDropDownItems(object item)
        {
            return ((ToolStripDropDownItem)item).DropDownItems;
        }

        internal static void SetToolStripItemName(object item, object value)
        {
            ((ToolStripItem)item).Name = (string)value;
        }

        internal static void SetToolStripItemSize(object item, Size value)
        {
            ((ToolStripItem)item).Size = value;
        }

        /// <summary>
        /// Sets the displayed text of any ToolStripItem; a null value passes the cast and is
        /// assigned unchanged.
        /// </summary>
        internal static void SetToolStripItemText(object item, object value)
        {
            ((ToolStripItem)item).Text = (string)value;
        }
    }
}

/*
 * Wraps single WinForms and DotNetBar operations in static methods of the form class: property
 * writes, a few property reads, event subscriptions and collection additions. Methods that take a
 * target receive it as object, cast it to one concrete type and touch one member, so a caller can
 * build a control tree step by step: read a collection with GetControls or GetColumns, then pass
 * that object to AddControl or AddColumnRange. No method keeps state between calls, and the only
 * ordering is whatever order the caller uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Drawing;

#region 存儲與載入佈版參數
using System.Windows.Forms;
#endregion
using System.Resources;
using System.Runtime.CompilerServices;
using Frame.MyControls;
using Common;

namespace Query {
    public partial class FrmQ_NowLib : Frame.FrmBaseFrame {
        /// <summary>
        /// NoInlining keeps each helper as its own call that the JIT does not fold into the caller,
        /// so every property write shows up as a separate frame in a stack trace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromRgb(int red, int green, int blue) {
            // The three-argument overload gives a fully opaque colour with alpha 255; each
            // component must be 0 to 255 or ArgumentException is thrown, so (255, 0, 0) gives
            // opaque red while (256, 0, 0) fails.
            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// Returns the border colour object as object, so a caller can pass it straight to
        /// SetColorSchemePart without naming the DotNetBar type; a style that is not an ItemStyle
        /// fails at the cast with InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBorderColor(object style) {
            // A null style passes the cast and then throws NullReferenceException here; every
            // cast-and-access helper below behaves the same way.
            return ((ItemStyle)style).BorderColor;
        }

        /// <summary>
        /// Takes the colour object that GetBorderColor or GetForeColor returned and mutates it in
        /// place, so the change lands on whatever style still holds that object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorSchemePart(object color, eColorSchemePart part) {
            ((ColorEx)color).ColorSchemePart = part;
        }

        /// <summary>
        /// Same pattern as GetBorderColor, but for the foreground colour of the style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetForeColor(object style) {
            return ((ItemStyle)style).ForeColor;
        }

        /// <summary>
        /// Writes the angle straight through with no range check of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGradientAngle(object style, int angle) {
            ((ItemStyle)style).GradientAngle = angle;
        }

        /// <summary>
        /// The control is cast to Control, so any WinForms or DotNetBar control works; the point is
        /// relative to the parent's client area.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, Point location) {
            ((Control)control).Location = location;
        }

        /// <summary>
        /// The text argument is cast to string, so passing a non-string object throws
        /// InvalidCastException, while a null reference passes the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object text) {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// Returns the live child collection as object; adding to it through AddControl changes the
        /// control's children directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control) {
            // Controls is read each time, so repeated calls give the same collection instance of
            // that control, not a snapshot.
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adding a control that already has a parent moves it out of the old parent's collection,
        /// because WinForms allows only one parent per control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control) {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        /// <summary>
        /// The target must be a SplitContainer; a plain Control fails the cast even though Control
        /// also has Dock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitDock(object splitContainer, DockStyle dock) {
            ((SplitContainer)splitContainer).Dock = dock;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object name) {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// SplitContainer rejects a distance outside the range its panel minimum sizes allow with
        /// ArgumentOutOfRangeException, so the container should already be sized and docked before
        /// this is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterDistance(object splitContainer, int distance) {
            ((SplitContainer)splitContainer).SplitterDistance = distance;
        }

        /// <summary>
        /// A negative tab index throws ArgumentOutOfRangeException; equal indexes on siblings are
        /// allowed and are then ordered by z-order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int tabIndex) {
            ((Control)control).TabIndex = tabIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, DockStyle dock) {
            ((Control)control).Dock = dock;
        }

        /// <summary>
        /// With hide set to false the selected node stays highlighted after the tree loses focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHideSelection(object treeView, bool hide) {
            ((TreeView)treeView).HideSelection = hide;
        }

        /// <summary>
        /// TreeView rejects heights below 1 with ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemHeight(object treeView, int height) {
            ((TreeView)treeView).ItemHeight = height;
        }

        /// <summary>
        /// The handler is added with +=, so calling this twice with the same delegate makes
        /// AfterSelect run it twice; nothing here removes a handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddAfterSelect(object treeView, object handler) {
            ((TreeView)treeView).AfterSelect += (TreeViewEventHandler)handler;
        }

        /// <summary>
        /// Same += rule as AddAfterSelect: each call adds one more subscription to Resize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddResize(object control, object handler) {
            ((Control)control).Resize += (EventHandler)handler;
        }

        /// <summary>
        /// With false the grid shows no blank new-row line at the bottom.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToAddRows(object grid, bool allow) {
            ((DataGridView)grid).AllowUserToAddRows = allow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToOrderColumns(object grid, bool allow) {
            ((DataGridView)grid).AllowUserToOrderColumns = allow;
        }

        /// <summary>
        /// The cell style is cast to DataGridViewCellStyle; the same style object can then be
        /// assigned to a grid, a column header or a column through the setters below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellAlignment(object cellStyle, DataGridViewContentAlignment alignment) {
            ((DataGridViewCellStyle)cellStyle).Alignment = alignment;
        }

        /// <summary>
        /// Reads the current system colour each time it is called; the colour getters take no
        /// target, so they cannot fail on a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlColor() {
            return SystemColors.Control;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellBackColor(object cellStyle, Color color) {
            ((DataGridViewCellStyle)cellStyle).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellFont(object cellStyle, object font) {
            ((DataGridViewCellStyle)cellStyle).Font = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWindowTextColor() {
            return SystemColors.WindowText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellForeColor(object cellStyle, Color color) {
            ((DataGridViewCellStyle)cellStyle).ForeColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetHighlightColor() {
            return SystemColors.Highlight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellSelectionBackColor(object cellStyle, Color color) {
            ((DataGridViewCellStyle)cellStyle).SelectionBackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetHighlightTextColor() {
            return SystemColors.HighlightText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellSelectionForeColor(object cellStyle, Color color) {
            ((DataGridViewCellStyle)cellStyle).SelectionForeColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellWrapMode(object cellStyle, DataGridViewTriState wrapMode) {
            ((DataGridViewCellStyle)cellStyle).WrapMode = wrapMode;
        }

        /// <summary>
        /// Assigns the style object passed in as the grid's header style, so build the style with
        /// the cell-style setters first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersDefaultCellStyle(object grid, object cellStyle) {
            ((DataGridView)grid).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)cellStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersHeightSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode mode) {
            ((DataGridView)grid).ColumnHeadersHeightSizeMode = mode;
        }

        /// <summary>
        /// Returns the grid's live column collection for AddColumnRange.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumns(object grid) {
            return ((DataGridView)grid).Columns;
        }

        /// <summary>
        /// The array must really be typed as DataGridViewColumn[] or a subtype array such as
        /// DataGridViewTextBoxColumn[] (array covariance); columns are added in array order, and a
        /// column already in another grid makes AddRange throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColumnRange(object columns, object columnArray) {
            ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])columnArray);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWindowColor() {
            return SystemColors.Window;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlTextColor() {
            return SystemColors.ControlText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridDefaultCellStyle(object grid, object cellStyle) {
            ((DataGridView)grid).DefaultCellStyle = (DataGridViewCellStyle)cellStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColor(object grid, Color color) {
            ((DataGridView)grid).GridColor = color;
        }

        /// <summary>
        /// Needs the DotNetBar DataGridViewX type; a plain DataGridView has no such property and
        /// fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHighlightSelectedColumnHeaders(object grid, bool highlight) {
            ((DataGridViewX)grid).HighlightSelectedColumnHeaders = highlight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridReadOnly(object grid, bool readOnly) {
            ((DataGridView)grid).ReadOnly = readOnly;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersWidth(object grid, int width) {
            ((DataGridView)grid).RowHeadersWidth = width;
        }

        /// <summary>
        /// The row template is the pattern for rows the grid creates, so changes made through it
        /// apply to rows added afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowTemplate(object grid) {
            return ((DataGridView)grid).RowTemplate;
        }

        /// <summary>
        /// Typically used on the object returned by GetRowTemplate to give new rows a fixed height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object row, int height) {
            ((DataGridViewRow)row).Height = height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectionMode(object grid, DataGridViewSelectionMode mode) {
            ((DataGridView)grid).SelectionMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowCellToolTips(object grid, bool show) {
            ((DataGridView)grid).ShowCellToolTips = show;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisible(object control, bool visible) {
            ((Control)control).Visible = visible;
        }

        /// <summary>
        /// Same += rule: each call adds another CurrentCellChanged subscription.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCurrentCellChanged(object grid, object handler) {
            ((DataGridView)grid).CurrentCellChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToDeleteRows(object grid, bool allow) {
            ((DataGridView)grid).AllowUserToDeleteRows = allow;
        }

        /// <summary>
        /// The bound data source field whose value fills this column; a null name passes the string
        /// cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataPropertyName(object column, object propertyName) {
            ((DataGridViewColumn)column).DataPropertyName = (string)propertyName;
        }

        /// <summary>
        /// The format string goes to standard .NET formatting, so "N2" shows 1234.5 as 1,234.50 in
        /// an en-US culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellFormat(object cellStyle, object format) {
            ((DataGridViewCellStyle)cellStyle).Format = (string)format;
        }

        /// <summary>
        /// DataGridViewBand is the base of both rows and columns, so this helper and the other band
        /// setters accept either one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandDefaultCellStyle(object band, object cellStyle) {
            ((DataGridViewBand)band).DefaultCellStyle = (DataGridViewCellStyle)cellStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderText(object column, object headerText) {
            ((DataGridViewColumn)column).HeaderText = (string)headerText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object name) {
            ((DataGridViewColumn)column).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandReadOnly(object band, bool readOnly) {
            ((DataGridViewBand)band).ReadOnly = readOnly;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandVisible(object band, bool visible) {
            ((DataGridViewBand)band).Visible = visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnToolTipText(object column, object toolTipText) {
            ((DataGridViewColumn)column).ToolTipText = (string)toolTipText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object column, int width) {
            ((DataGridViewColumn)column).Width = width;
        }

        /// <summary>
        /// The null value is stored without a cast, so any object, such as an empty string or an
        /// image, can be what a null cell shows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellNullValue(object cellStyle, object nullValue) {
            ((DataGridViewCellStyle)cellStyle).NullValue = nullValue;
        }

        /// <summary>
        /// Requires a DataGridViewTextBoxColumn specifically; another column type fails the cast
        /// even though SortMode exists on every DataGridViewColumn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSortMode(object column, DataGridViewColumnSortMode sortMode) {
            ((DataGridViewTextBoxColumn)column).SortMode = sortMode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAccessibleRole(object control, AccessibleRole role) {
            ((Control)control).AccessibleRole = role;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, AnchorStyles anchor) {
            ((Control)control).Anchor = anchor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor() {
            return Color.Transparent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, Color color) {
            ((Control)control).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonColorTable(object button, eButtonColor colorTable) {
            ((ButtonX)button).ColorTable = colorTable;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object control, object font) {
            ((Control)control).Font = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPopupStyle(object popupControl, eDotNetBarStyle style) {
            ((PopupItemControl)popupControl).Style = style;
        }

        /// <summary>
        /// Same += rule as the other event helpers; each call adds one Click subscription.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClick(object control, object handler) {
            ((Control)control).Click += (EventHandler)handler;
        }

        /// <summary>
        /// Links the tool button to the grid it works on; the grid argument must be a DataGridView
        /// or a subtype such as DataGridViewX.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolGrid(object toolButton, object grid) {
            ((dgvToolButton)toolButton).dgv_Using = (DataGridView)grid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolExcelCaption(object toolButton, object caption) {
            ((dgvToolButton)toolButton).ExcelCaption = (string)caption;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolToExcelAndPrint(object toolButton, bool enabled) {
            ((dgvToolButton)toolButton).isToExcelAndPrint = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolMenuLocation(object toolButton, ToolStripDropDownDirection direction) {
            ((dgvToolButton)toolButton).menuLocation = direction;
        }

        /// <summary>
        /// The column list is passed as one string; its expected format is decided by
        /// dgvToolButton, not here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolNoShowColumns(object toolButton, object columns) {
            ((dgvToolButton)toolButton).NoShowColumns = (string)columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolEndText(object toolButton, object text) {
            ((dgvToolButton)toolButton).TheEndText = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolHeaderText(object toolButton, object text) {
            ((dgvToolButton)toolButton).TheHeaderText = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool autoSize) {
            ((Control)control).AutoSize = autoSize;
        }

        /// <summary>
        /// The resources argument must be a ResourceManager; GetObject returns null when no
        /// resource of that name exists, so a misspelled name shows up as a missing image rather
        /// than an exception here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resources, object name) {
            // The name is cast to string before lookup, so a non-string name throws
            // InvalidCastException.
            return ((ResourceManager)resources).GetObject((string)name);
        }

        /// <summary>
        /// Casting a null image from GetResourceObject to Image succeeds, so the button simply ends
        /// up with no image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object button, object image) {
            ((ButtonItem)button).Image = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImagePosition(object button, eImagePosition position) {
            ((ButtonItem)button).ImagePosition = position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemName(object item, object name) {
            ((BaseItem)item).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonOptionGroup(object button, object group) {
            ((ButtonItem)button).OptionGroup = (string)group;
        }

        /// <summary>
        /// BaseItem is the DotNetBar item base, so this and the other item setters work on any
        /// item, not only ButtonItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemText(object item, object text) {
            ((BaseItem)item).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemThemeAware(object item, bool themeAware) {
            ((BaseItem)item).ThemeAware = themeAware;
        }

        /// <summary>
        /// The panel must be a DotNetBar PanelEx; a standard Panel fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelCanvasColor(object panel, Color color) {
            ((PanelEx)panel).CanvasColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelColorSchemeStyle(object panel, eDotNetBarStyle style) {
            ((PanelEx)panel).ColorSchemeStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleBorder(object style, eBorderType border) {
            ((ItemStyle)style).Border = border;
        }

        /// <summary>
        /// Returns the text box's border style as object for the ElementStyle setters that follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextBoxBorder(object textBox) {
            return ((TextBoxX)textBox).Border;
        }

        /// <summary>
        /// The bottom border type, colour and width are set separately; each setter touches only
        /// its own property of the style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderBottom(object style, eStyleBorderType borderType) {
            ((ElementStyle)style).BorderBottom = borderType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderBottomColor(object style, Color color) {
            ((ElementStyle)style).BorderBottomColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderBottomWidth(object style, int width) {
            ((ElementStyle)style).BorderBottomWidth = width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleClass(object style, object className) {
            ((ElementStyle)style).Class = (string)className;
        }

        /// <summary>
        /// The target must be the Frame.TextBoxLine control; other text boxes fail the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLineColor(object textBox, Color color) {
            ((Frame.TextBoxLine)textBox).LineColor = color;
        }

        /// <summary>
        /// TextBoxBase covers TextBox and RichTextBox alike, so this works for either.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxReadOnly(object textBox, bool readOnly) {
            ((TextBoxBase)textBox).ReadOnly = readOnly;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSelectAttachedControl(object tabStrip, bool autoSelect) {
            ((TabStrip)tabStrip).AutoSelectAttachedControl = autoSelect;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCanReorderTabs(object tabStrip, bool canReorder) {
            ((TabStrip)tabStrip).CanReorderTabs = canReorder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCloseButtonOnTabsAlwaysDisplayed(object tabStrip, bool displayed) {
            ((TabStrip)tabStrip).CloseButtonOnTabsAlwaysDisplayed = displayed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCloseButtonVisible(object tabStrip, bool visible) {
            ((TabStrip)tabStrip).CloseButtonVisible = visible;
        }

        /// <summary>
        /// The tab is cast to TabItem; a null tab passes the cast and goes to the tab strip as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedTab(object tabStrip, object tab) {
            ((TabStrip)tabStrip).SelectedTab = (TabItem)tab;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedTabFont(object tabStrip, object font) {
            ((TabStrip)tabStrip).SelectedTabFont = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabStripStyle(object tabStrip, eTabStripStyle style) {
            ((TabStrip)tabStrip).Style = style;
        }

        /// <summary>
        /// The last tab strip helper; like the others it only writes the value and leaves any
        /// layout change to the TabStrip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabAlignment(object tabStrip, eTabStripAlignment alignment) {
            ((TabStrip)tabStrip).TabAlignment = alignment;
        }
    }
}

/*
 * Small static adapters that accept controls, grids, styles and tab objects typed as object, cast
 * each to its WinForms or DotNetBar type, and then read or write one member or subscribe one
 * event. Callers pass results from the getters, such as a control collection, grid column
 * collection, row template, tab collection or colour scheme, into the matching setters or Add
 * methods. So a getter has to run before the adder that fills what it returns. No method keeps
 * state, and a wrong argument type fails at the cast with InvalidCastException rather than at
 * compile time.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Frame;
using Frame.MyControls;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace Query
{
    public partial class FrmQ_采购查询 : FrmBaseFrame
    {
        /// <summary>
        /// Color.FromArgb with three components sets alpha to 255, so (255, 0, 0) gives opaque red.
        /// Any component outside 0–255 throws ArgumentException.
        /// </summary>
        internal static Color ColorFromArgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// The border colour is returned boxed as object, so a caller has to cast it back before
        /// using it as a colour.
        /// </summary>
        internal static object GetItemStyleBorderColor(object style)
        {
            return ((ItemStyle)style).BorderColor;
        }

        /// <summary>
        /// The color argument must really be a ColorEx. A scheme part set here ties the colour to
        /// the DotNetBar colour scheme instead of to a fixed value.
        /// </summary>
        internal static void SetColorSchemePart(object color, eColorSchemePart part)
        {
            ((ColorEx)color).ColorSchemePart = part;
        }

        internal static object GetItemStyleForeColor(object style)
        {
            return ((ItemStyle)style).ForeColor;
        }

        /// <summary>
        /// The casts here and in the other ItemStyle helpers accept only ItemStyle, not the
        /// ElementStyle used by SetStyleClass and the border-bottom setters.
        /// </summary>
        internal static void SetGradientAngle(object style, int angle)
        {
            ((ItemStyle)style).GradientAngle = angle;
        }

        /// <summary>
        /// Every Control-typed helper below accepts any control, from a plain Label to a DotNetBar
        /// control, because the cast targets the common base class.
        /// </summary>
        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        /// <summary>
        /// The cast to string lets null through unchanged, but any non-string object, such as a
        /// number, throws InvalidCastException.
        /// </summary>
        internal static void SetText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// The returned collection is what AddControl expects. Fetch it from the parent, then add
        /// each child to it.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// A control added here gets the parent whose collection was fetched. Adding it to a second
        /// collection moves it there.
        /// </summary>
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        /// <summary>
        /// The border object is the TextBoxX's own style instance, so class or bottom-border
        /// changes made on it affect that text box directly.
        /// </summary>
        internal static object GetTextBoxBorder(object textBox)
        {
            return ((TextBoxX)textBox).Border;
        }

        /// <summary>
        /// ElementStyle.Class names a predefined DotNetBar style class. Setting it makes the style
        /// draw from that class's values.
        /// </summary>
        internal static void SetStyleClass(object style, object styleClass)
        {
            ((ElementStyle)style).Class = (string)styleClass;
        }

        internal static void SetFocusHighlightEnabled(object textBox, bool enabled)
        {
            ((TextBoxX)textBox).FocusHighlightEnabled = enabled;
        }

        internal static void SetImeMode(object control, ImeMode mode)
        {
            ((Control)control).ImeMode = mode;
        }

        internal static void SetName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        /// <summary>
        /// The handler must already be an EventHandler delegate. Each call adds another
        /// subscription, so registering the same handler twice makes it run twice per text change.
        /// </summary>
        internal static void AddTextChanged(object control, object handler)
        {
            ((Control)control).TextChanged += (EventHandler)handler;
        }

        /// <summary>
        /// With AutoSize on, the control sizes itself to its content, so a Size set earlier can be
        /// overridden.
        /// </summary>
        internal static void SetAutoSize(object control, bool autoSize)
        {
            ((Control)control).AutoSize = autoSize;
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// The colour is passed as a Color struct, not as object, so only the control needs a cast.
        /// GetTransparentColor supplies Color.Transparent for this, which works only on controls
        /// that support transparent backgrounds.
        /// </summary>
        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static void SetAccessibleRole(object control, AccessibleRole role)
        {
            ((Control)control).AccessibleRole = role;
        }

        /// <summary>
        /// Anchor and Dock share layout state in WinForms, so setting Dock through SetDock after
        /// this call replaces the anchoring.
        /// </summary>
        internal static void SetAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        /// <summary>
        /// These dgvToolButton setters fill the button's fields one by one. Only the casts are
        /// checked, so the grid must be a DataGridView and the caption, column and text arguments
        /// must be strings or null.
        /// </summary>
        internal static void SetToolButtonGrid(object button, object grid)
        {
            ((dgvToolButton)button).dgv_Using = (DataGridView)grid;
        }

        internal static void SetExcelCaption(object button, object caption)
        {
            ((dgvToolButton)button).ExcelCaption = (string)caption;
        }

        internal static void SetToExcelAndPrint(object button, bool value)
        {
            ((dgvToolButton)button).isToExcelAndPrint = value;
        }

        internal static void SetMenuLocation(object button, ToolStripDropDownDirection direction)
        {
            ((dgvToolButton)button).menuLocation = direction;
        }

        internal static void SetNoShowColumns(object button, object columns)
        {
            ((dgvToolButton)button).NoShowColumns = (string)columns;
        }

        internal static void SetEndText(object button, object text)
        {
            ((dgvToolButton)button).TheEndText = (string)text;
        }

        internal static void SetToolButtonHeaderText(object button, object text)
        {
            ((dgvToolButton)button).TheHeaderText = (string)text;
        }

        /// <summary>
        /// Turning off AllowUserToAddRows also removes the trailing new-row placeholder line from
        /// the grid.
        /// </summary>
        internal static void SetAllowUserToAddRows(object grid, bool allow)
        {
            ((DataGridView)grid).AllowUserToAddRows = allow;
        }

        internal static void SetAllowUserToDeleteRows(object grid, bool allow)
        {
            ((DataGridView)grid).AllowUserToDeleteRows = allow;
        }

        internal static void SetAllowUserToOrderColumns(object grid, bool allow)
        {
            ((DataGridView)grid).AllowUserToOrderColumns = allow;
        }

        internal static void SetCellStyleBackColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).BackColor = color;
        }

        /// <summary>
        /// The alternating style is applied to odd-indexed rows, on top of DefaultCellStyle, so it
        /// only needs to set what differs, usually BackColor.
        /// </summary>
        internal static void SetAlternatingRowsStyle(object grid, object style)
        {
            ((DataGridView)grid).AlternatingRowsDefaultCellStyle = (DataGridViewCellStyle)style;
        }

        internal static void SetCellStyleAlignment(object style, DataGridViewContentAlignment alignment)
        {
            ((DataGridViewCellStyle)style).Alignment = alignment;
        }

        /// <summary>
        /// These getters read SystemColors when they are called, so the result follows the Windows
        /// theme active at that moment.
        /// </summary>
        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        internal static void SetCellStyleFont(object style, object font)
        {
            ((DataGridViewCellStyle)style).Font = (Font)font;
        }

        internal static Color GetWindowTextColor()
        {
            return SystemColors.WindowText;
        }

        internal static void SetCellStyleForeColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).ForeColor = color;
        }

        internal static Color GetHighlightColor()
        {
            return SystemColors.Highlight;
        }

        internal static void SetCellStyleSelectionBackColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).SelectionBackColor = color;
        }

        internal static Color GetHighlightTextColor()
        {
            return SystemColors.HighlightText;
        }

        internal static void SetCellStyleSelectionForeColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).SelectionForeColor = color;
        }

        internal static void SetCellStyleWrapMode(object style, DataGridViewTriState wrapMode)
        {
            ((DataGridViewCellStyle)style).WrapMode = wrapMode;
        }

        internal static void SetColumnHeadersStyle(object grid, object style)
        {
            ((DataGridView)grid).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)style;
        }

        /// <summary>
        /// AutoSize mode makes the grid compute header height from content. With that mode set, a
        /// fixed ColumnHeadersHeight is not used.
        /// </summary>
        internal static void SetColumnHeadersHeightSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode mode)
        {
            ((DataGridView)grid).ColumnHeadersHeightSizeMode = mode;
        }

        internal static object GetGridColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        /// <summary>
        /// The range must be an actual DataGridViewColumn array. Columns are appended in array
        /// order, which becomes their display order unless DisplayIndex is changed.
        /// </summary>
        internal static void AddGridColumns(object columns, object range)
        {
            ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])range);
        }

        internal static Color GetWindowColor()
        {
            return SystemColors.Window;
        }

        internal static Color GetControlTextColor()
        {
            return SystemColors.ControlText;
        }

        internal static void SetGridDefaultCellStyle(object grid, object style)
        {
            ((DataGridView)grid).DefaultCellStyle = (DataGridViewCellStyle)style;
        }

        internal static void SetGridColor(object grid, Color color)
        {
            ((DataGridView)grid).GridColor = color;
        }

        internal static void SetMultiSelect(object grid, bool multiSelect)
        {
            ((DataGridView)grid).MultiSelect = multiSelect;
        }

        internal static void SetGridReadOnly(object grid, bool readOnly)
        {
            ((DataGridView)grid).ReadOnly = readOnly;
        }

        /// <summary>
        /// DataGridView rejects row-header widths below 4 pixels with ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetRowHeadersWidth(object grid, int width)
        {
            ((DataGridView)grid).RowHeadersWidth = width;
        }

        /// <summary>
        /// The row template only affects rows created after it is changed. Setting its height
        /// through SetRowHeight therefore does not resize rows the grid already shows.
        /// </summary>
        internal static object GetRowTemplate(object grid)
        {
            return ((DataGridView)grid).RowTemplate;
        }

        internal static void SetRowHeight(object row, int height)
        {
            ((DataGridViewRow)row).Height = height;
        }

        /// <summary>
        /// FullColumnSelect or ColumnHeaderSelect throws InvalidOperationException while any column
        /// still has automatic sorting. SetColumnSortMode must first move those columns off
        /// Automatic.
        /// </summary>
        internal static void SetSelectionMode(object grid, DataGridViewSelectionMode mode)
        {
            ((DataGridView)grid).SelectionMode = mode;
        }

        internal static void SetShowCellToolTips(object grid, bool show)
        {
            ((DataGridView)grid).ShowCellToolTips = show;
        }

        /// <summary>
        /// The handler is added, not replaced, so repeated calls stack subscriptions.
        /// SelectionChanged also fires while the grid is being filled.
        /// </summary>
        internal static void AddSelectionChanged(object grid, object handler)
        {
            ((DataGridView)grid).SelectionChanged += (EventHandler)handler;
        }

        internal static void SetLabelTextAlign(object label, ContentAlignment alignment)
        {
            ((Label)label).TextAlign = alignment;
        }

        /// <summary>
        /// These three setters work on an ElementStyle, such as the TextBoxX border returned by
        /// GetTextBoxBorder. A bottom border shows only if its type is not None and its width is
        /// greater than zero.
        /// </summary>
        internal static void SetBorderBottom(object style, eStyleBorderType borderType)
        {
            ((ElementStyle)style).BorderBottom = borderType;
        }

        internal static void SetBorderBottomColor(object style, Color color)
        {
            ((ElementStyle)style).BorderBottomColor = color;
        }

        internal static void SetBorderBottomWidth(object style, int width)
        {
            ((ElementStyle)style).BorderBottomWidth = width;
        }

        internal static void SetTextBoxLineColor(object textBox, Color color)
        {
            ((TextBoxLine)textBox).LineColor = color;
        }

        internal static void SetTextBoxReadOnly(object textBox, bool readOnly)
        {
            ((TextBoxBase)textBox).ReadOnly = readOnly;
        }

        /// <summary>
        /// DataPropertyName binds the column to the source field of that name. An empty name leaves
        /// the column unbound.
        /// </summary>
        internal static void SetDataPropertyName(object column, object propertyName)
        {
            ((DataGridViewColumn)column).DataPropertyName = (string)propertyName;
        }

        internal static void SetColumnHeaderText(object column, object text)
        {
            ((DataGridViewColumn)column).HeaderText = (string)text;
        }

        internal static void SetColumnName(object column, object name)
        {
            ((DataGridViewColumn)column).Name = (string)name;
        }

        /// <summary>
        /// Columns and rows both derive from DataGridViewBand, so this helper and the next two
        /// accept either. A band marked read-only blocks editing even if the grid itself allows it.
        /// </summary>
        internal static void SetBandReadOnly(object band, bool readOnly)
        {
            ((DataGridViewBand)band).ReadOnly = readOnly;
        }

        internal static void SetBandVisible(object band, bool visible)
        {
            ((DataGridViewBand)band).Visible = visible;
        }

        internal static void SetBandDefaultCellStyle(object band, object style)
        {
            ((DataGridViewBand)band).DefaultCellStyle = (DataGridViewCellStyle)style;
        }

        /// <summary>
        /// Widths below the column's MinimumWidth throw ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetColumnWidth(object column, int width)
        {
            ((DataGridViewColumn)column).Width = width;
        }

        /// <summary>
        /// The format string is applied at display time. For example, "N2" shows 1234.5 as 1,234.50
        /// under a culture that groups with commas. The stored value is not changed.
        /// </summary>
        internal static void SetCellStyleFormat(object style, object format)
        {
            ((DataGridViewCellStyle)style).Format = (string)format;
        }

        /// <summary>
        /// NullValue is stored as object without a cast, and it is what the cell shows when its
        /// value is null or DBNull.
        /// </summary>
        internal static void SetCellStyleNullValue(object style, object nullValue)
        {
            ((DataGridViewCellStyle)style).NullValue = nullValue;
        }

        internal static void SetColumnToolTipText(object column, object text)
        {
            ((DataGridViewColumn)column).ToolTipText = (string)text;
        }

        /// <summary>
        /// The cast targets DataGridViewTextBoxColumn, so check-box or combo-box columns passed
        /// here throw InvalidCastException even though they have SortMode too.
        /// </summary>
        internal static void SetColumnSortMode(object column, DataGridViewColumnSortMode sortMode)
        {
            ((DataGridViewTextBoxColumn)column).SortMode = sortMode;
        }

        /// <summary>
        /// The returned style is the control's live background style, so changes made on it take
        /// effect directly.
        /// </summary>
        internal static object GetBackgroundStyle(object control)
        {
            return ((BaseItemControl)control).BackgroundStyle;
        }

        internal static void SetLableLineColor(object label, Color color)
        {
            ((LableLine)label).LineColor = color;
        }

        /// <summary>
        /// A click handler added here stacks with any already attached, the same as the other Add
        /// helpers.
        /// </summary>
        internal static void AddClick(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        /// <summary>
        /// Setting Checked also updates CheckState, and setting CheckState updates Checked. When
        /// both are set, the last call wins, and Indeterminate reads back as Checked being true.
        /// </summary>
        internal static void SetChecked(object checkBox, bool isChecked)
        {
            ((CheckBox)checkBox).Checked = isChecked;
        }

        internal static void SetCheckState(object checkBox, CheckState state)
        {
            ((CheckBox)checkBox).CheckState = state;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void SetCanReorderTabs(object tabControl, bool canReorder)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).CanReorderTabs = canReorder;
        }

        /// <summary>
        /// The scheme returned here is handed to the TabBackground setters and the blend getters.
        /// AddColorBlends then fills the blend collections those getters return.
        /// </summary>
        internal static object GetTabColorScheme(object tabControl)
        {
            return ((DevComponents.DotNetBar.TabControl)tabControl).ColorScheme;
        }

        internal static void SetTabBackground(object scheme, Color color)
        {
            ((TabColorScheme)scheme).TabBackground = color;
        }

        internal static void SetTabBackground2(object scheme, Color color)
        {
            ((TabColorScheme)scheme).TabBackground2 = color;
        }

        internal static object GetTabItemBackgroundBlend(object scheme)
        {
            return ((TabColorScheme)scheme).TabItemBackgroundColorBlend;
        }

        /// <summary>
        /// Blends are added in array order, and that order sets where each gradient stop falls.
        /// </summary>
        internal static void AddColorBlends(object blends, object range)
        {
            ((BackgroundColorBlendCollection)blends).AddRange((BackgroundColorBlend[])range);
        }

        internal static object GetTabItemHotBackgroundBlend(object scheme)
        {
            return ((TabColorScheme)scheme).TabItemHotBackgroundColorBlend;
        }

        internal static object GetTabItemSelectedBackgroundBlend(object scheme)
        {
            return ((TabColorScheme)scheme).TabItemSelectedBackgroundColorBlend;
        }

        internal static void SetSelectedTabFont(object tabControl, object font)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).SelectedTabFont = (Font)font;
        }

        internal static void SetSelectedTabIndex(object tabControl, int index)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).SelectedTabIndex = index;
        }

        internal static void SetTabStyle(object tabControl, eTabStripStyle style)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).Style = style;
        }

        internal static void SetTabLayoutType(object tabControl, eTabLayoutType layoutType)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).TabLayoutType = layoutType;
        }

        internal static object GetTabs(object tabControl)
        {
            return ((DevComponents.DotNetBar.TabControl)tabControl).Tabs;
        }

        /// <summary>
        /// This passes back the int that TabsCollection.Add returns for the new tab item.
        /// </summary>
        internal static int AddTab(object tabs, object tab)
        {
            return ((TabsCollection)tabs).Add((TabItem)tab);
        }

        internal static void SetColorSchemeStyle(object panel, eDotNetBarStyle style)
        {
            ((PanelEx)panel).ColorSchemeStyle = style;
        }

        /// <summary>
        /// A Dock value other than None overrides any Anchor set through SetAnchor. The order in
        /// which controls are added to their parent decides which docked control claims an edge
        /// first.
        /// </summary>
        internal static void SetDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static void SetPadding(object control, Padding padding)
        {
            ((Control)control).Padding = padding;
        }

        internal static void SetItemStyleBorder(object style, eBorderType border)
        {
            ((ItemStyle)style).Border = border;
        }

        internal static void SetItemStyleBorderSide(object style, eBorderSide side)
        {
            ((ItemStyle)style).BorderSide = side;
        }

        /// <summary>
        /// Linking the panel to a tab item makes that panel the content shown when the item is
        /// selected. Both objects should belong to the same tab control.
        /// </summary>
        internal static void SetPanelTabItem(object panel, object tabItem)
        {
            ((TabControlPanel)panel).TabItem = (TabItem)tabItem;
        }
    }
}

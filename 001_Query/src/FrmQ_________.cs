/*
 * Static helpers on this report form's partial class each read or write one member of a WinForms
 * or DotNetBar object that is passed in as object. The objects covered are tab controls and tab
 * items, DataGridView grids, columns, bands and cell styles, panels, buttons, text boxes, labels,
 * splitters and the dgvToolButton. Every setter casts its target, and any reference-typed value,
 * to a concrete type and assigns a single property. Each getter returns a property or a colour, so
 * a caller can build a layout from a chain of calls: fetch a sub-object such as the Columns
 * collection, the row template or a border style with a getter, then pass it to the matching
 * setter. Nothing is kept between calls, and a target of the wrong type throws
 * InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame;
using Frame.MyControls;
namespace Query
{
    /// <summary>
    /// 这个是报表代码
    /// </summary>
    public partial class FrmQ_业务员报表 : FrmBaseFrame
    {
        /// <summary>
        /// Returns the selected-tab background blend of a TabColorScheme, typed as object; a scheme
        /// of any other type fails the cast.
        /// </summary>
        internal static object GetTabItemSelectedBackgroundColorBlend(object scheme)
        {
            return ((TabColorScheme)scheme).TabItemSelectedBackgroundColorBlend;
        }

        /// <summary>
        /// Enum-typed parameters like this DockStyle need no cast, so only the target can fail;
        /// with Fill the control takes whatever client area of its parent is left after the docked
        /// siblings.
        /// </summary>
        internal static void SetControlDock(object target, DockStyle value)
        {
            ((Control)target).Dock = value;
        }

        /// <summary>
        /// The value goes through a (string) cast, so null passes through while any non-string
        /// object throws InvalidCastException; the other string-valued helpers below behave the
        /// same way.
        /// </summary>
        internal static void SetControlName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        internal static void SetTabControlSelectedTabFont(object target, object value)
        {
            ((DevComponents.DotNetBar.TabControl)target).SelectedTabFont = (Font)value;
        }

        /// <summary>
        /// SelectedTabIndex refers to a position in the Tabs collection, which GetTabControlTabs
        /// and AddTab fill, so it relates to the order in which tabs were added.
        /// </summary>
        internal static void SetTabControlSelectedTabIndex(object target, int value)
        {
            ((DevComponents.DotNetBar.TabControl)target).SelectedTabIndex = value;
        }

        internal static void SetTabControlStyle(object target, eTabStripStyle value)
        {
            ((DevComponents.DotNetBar.TabControl)target).Style = value;
        }

        internal static void SetControlTabIndex(object target, int value)
        {
            ((Control)target).TabIndex = value;
        }

        internal static void SetTabControlTabLayoutType(object target, eTabLayoutType value)
        {
            ((DevComponents.DotNetBar.TabControl)target).TabLayoutType = value;
        }

        /// <summary>
        /// Returns Tabs as object so it can be handed straight to AddTab, which casts it back to
        /// TabsCollection.
        /// </summary>
        internal static object GetTabControlTabs(object target)
        {
            return ((DevComponents.DotNetBar.TabControl)target).Tabs;
        }

        /// <summary>
        /// Passes back the int that TabsCollection.Add returns; the item must be a TabItem or the
        /// cast throws.
        /// </summary>
        internal static int AddTab(object tabs, object item)
        {
            return ((TabsCollection)tabs).Add((TabItem)item);
        }

        internal static void SetControlPadding(object target, Padding value)
        {
            ((Control)target).Padding = value;
        }

        internal static void SetItemStyleBorder(object target, eBorderType value)
        {
            ((ItemStyle)target).Border = value;
        }

        internal static void SetItemStyleBorderSide(object target, eBorderSide value)
        {
            ((ItemStyle)target).BorderSide = value;
        }

        /// <summary>
        /// Links a panel to its tab item; SetTabItemAttachedControl sets the opposite link from the
        /// tab item to its control, so a tab and its panel are joined through both helpers.
        /// </summary>
        internal static void SetTabPanelTabItem(object target, object value)
        {
            ((TabControlPanel)target).TabItem = (TabItem)value;
        }

        internal static void SetGridAllowUserToAddRows(object target, bool value)
        {
            ((DataGridView)target).AllowUserToAddRows = value;
        }

        internal static void SetGridAllowUserToDeleteRows(object target, bool value)
        {
            ((DataGridView)target).AllowUserToDeleteRows = value;
        }

        /// <summary>
        /// The cell-style setters change a DataGridViewCellStyle that takes effect on a grid only
        /// once it is handed over through SetGridDefaultCellStyle,
        /// SetGridAlternatingRowsDefaultCellStyle, SetGridColumnHeadersDefaultCellStyle or
        /// SetBandDefaultCellStyle.
        /// </summary>
        internal static void SetCellStyleBackColor(object target, Color value)
        {
            ((DataGridViewCellStyle)target).BackColor = value;
        }

        /// <summary>
        /// The alternating style applies to every second row and is layered over the grid's
        /// DefaultCellStyle, so only the properties set on it differ from the other rows.
        /// </summary>
        internal static void SetGridAlternatingRowsDefaultCellStyle(object target, object value)
        {
            ((DataGridView)target).AlternatingRowsDefaultCellStyle = (DataGridViewCellStyle)value;
        }

        internal static void SetCellStyleAlignment(object target, DataGridViewContentAlignment value)
        {
            ((DataGridViewCellStyle)target).Alignment = value;
        }

        /// <summary>
        /// SystemColors values follow the user's Windows colour settings; the fixed colours from
        /// GetTransparentColor and GetBlackColor do not.
        /// </summary>
        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        internal static void SetCellStyleFont(object target, object value)
        {
            ((DataGridViewCellStyle)target).Font = (Font)value;
        }

        internal static Color GetWindowTextColor()
        {
            return SystemColors.WindowText;
        }

        internal static void SetCellStyleForeColor(object target, Color value)
        {
            ((DataGridViewCellStyle)target).ForeColor = value;
        }

        internal static Color GetHighlightColor()
        {
            return SystemColors.Highlight;
        }

        internal static void SetCellStyleSelectionBackColor(object target, Color value)
        {
            ((DataGridViewCellStyle)target).SelectionBackColor = value;
        }

        internal static Color GetHighlightTextColor()
        {
            return SystemColors.HighlightText;
        }

        internal static void SetCellStyleSelectionForeColor(object target, Color value)
        {
            ((DataGridViewCellStyle)target).SelectionForeColor = value;
        }

        /// <summary>
        /// With True, cell text wraps onto several lines; with NotSet the value is inherited from
        /// the enclosing style.
        /// </summary>
        internal static void SetCellStyleWrapMode(object target, DataGridViewTriState value)
        {
            ((DataGridViewCellStyle)target).WrapMode = value;
        }

        internal static void SetGridColumnHeadersDefaultCellStyle(object target, object value)
        {
            ((DataGridView)target).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)value;
        }

        /// <summary>
        /// Under AutoSize the grid sizes the header row itself, so a height given through
        /// SetGridColumnHeadersHeight holds only under DisableResizing or EnableResizing.
        /// </summary>
        internal static void SetGridColumnHeadersHeightSizeMode(object target, DataGridViewColumnHeadersHeightSizeMode value)
        {
            ((DataGridView)target).ColumnHeadersHeightSizeMode = value;
        }

        /// <summary>
        /// Returns Columns as object so it can be passed to AddColumnRange.
        /// </summary>
        internal static object GetGridColumns(object target)
        {
            return ((DataGridView)target).Columns;
        }

        /// <summary>
        /// Through array covariance the cast also accepts arrays of derived columns, such as a
        /// DataGridViewTextBoxColumn[]; the columns are added in array order.
        /// </summary>
        internal static void AddColumnRange(object columns, object value)
        {
            ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])value);
        }

        internal static Color GetWindowColor()
        {
            return SystemColors.Window;
        }

        internal static Color GetControlTextColor()
        {
            return SystemColors.ControlText;
        }

        internal static void SetGridDefaultCellStyle(object target, object value)
        {
            ((DataGridView)target).DefaultCellStyle = (DataGridViewCellStyle)value;
        }

        internal static void SetGridGridColor(object target, Color value)
        {
            ((DataGridView)target).GridColor = value;
        }

        internal static void SetGridMultiSelect(object target, bool value)
        {
            ((DataGridView)target).MultiSelect = value;
        }

        internal static void SetGridReadOnly(object target, bool value)
        {
            ((DataGridView)target).ReadOnly = value;
        }

        /// <summary>
        /// RowHeadersWidth has a minimum and a maximum, and a value outside that range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetGridRowHeadersWidth(object target, int value)
        {
            ((DataGridView)target).RowHeadersWidth = value;
        }

        /// <summary>
        /// Returns the grid's RowTemplate; a height set on it through SetRowHeight applies to rows
        /// that are added afterwards.
        /// </summary>
        internal static object GetGridRowTemplate(object target)
        {
            return ((DataGridView)target).RowTemplate;
        }

        internal static void SetRowHeight(object target, int value)
        {
            ((DataGridViewRow)target).Height = value;
        }

        /// <summary>
        /// FullColumnSelect and ColumnHeaderSelect do not work with columns whose SortMode is
        /// Automatic, so this setting must fit the values passed to SetTextBoxColumnSortMode.
        /// </summary>
        internal static void SetGridSelectionMode(object target, DataGridViewSelectionMode value)
        {
            ((DataGridView)target).SelectionMode = value;
        }

        /// <summary>
        /// The handler is cast to EventHandler, so a delegate of any other type throws; each call
        /// adds one more subscription, and the same handler added twice runs twice per event.
        /// </summary>
        internal static void AddControlDoubleClick(object target, object handler)
        {
            ((Control)target).DoubleClick += (EventHandler)handler;
        }

        internal static void SetPanelCanvasColor(object target, Color value)
        {
            ((PanelEx)target).CanvasColor = value;
        }

        internal static void SetPanelColorSchemeStyle(object target, eDotNetBarStyle value)
        {
            ((PanelEx)target).ColorSchemeStyle = value;
        }

        internal static void SetControlAccessibleRole(object target, AccessibleRole value)
        {
            ((Control)target).AccessibleRole = value;
        }

        /// <summary>
        /// Anchor keeps each chosen edge of the control at a fixed distance from the same edge of
        /// its parent when the parent resizes.
        /// </summary>
        internal static void SetControlAnchor(object target, AnchorStyles value)
        {
            ((Control)target).Anchor = value;
        }

        internal static void SetButtonColorTable(object target, eButtonColor value)
        {
            ((ButtonX)target).ColorTable = value;
        }

        internal static void SetPopupItemControlStyle(object target, eDotNetBarStyle value)
        {
            ((PopupItemControl)target).Style = value;
        }

        internal static void AddControlClick(object target, object handler)
        {
            ((Control)target).Click += (EventHandler)handler;
        }

        /// <summary>
        /// Returns the text box's Border style typed as object; the SetElement* helpers below cast
        /// their target to ElementStyle.
        /// </summary>
        internal static object GetTextBoxBorder(object target)
        {
            return ((DevComponents.DotNetBar.Controls.TextBoxX)target).Border;
        }

        internal static void SetElementBorderBottom(object target, eStyleBorderType value)
        {
            ((ElementStyle)target).BorderBottom = value;
        }

        internal static void SetElementBorderBottomColor(object target, Color value)
        {
            ((ElementStyle)target).BorderBottomColor = value;
        }

        internal static void SetElementBorderBottomWidth(object target, int value)
        {
            ((ElementStyle)target).BorderBottomWidth = value;
        }

        /// <summary>
        /// Class is a style class name given as a string, under the same null and cast rules as the
        /// other string-valued helpers.
        /// </summary>
        internal static void SetElementClass(object target, object value)
        {
            ((ElementStyle)target).Class = (string)value;
        }

        internal static void SetTextBoxLineColor(object target, Color value)
        {
            ((TextBoxLine)target).LineColor = value;
        }

        /// <summary>
        /// The cast goes to TextBoxBase, so any TextBoxBase-derived box is accepted, not only one
        /// specific text box type.
        /// </summary>
        internal static void SetTextBoxReadOnly(object target, bool value)
        {
            ((TextBoxBase)target).ReadOnly = value;
        }

        /// <summary>
        /// For a Label, AutoSize true sizes the label to its text, so the TextAlign set through
        /// SetLabelTextAlign shows only when the label is larger than its text.
        /// </summary>
        internal static void SetControlAutoSize(object target, bool value)
        {
            ((Control)target).AutoSize = value;
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static void SetLabelTextAlign(object target, ContentAlignment value)
        {
            ((Label)target).TextAlign = value;
        }

        /// <summary>
        /// Each dgvToolButton helper sets one member of that button; this one stores the grid in
        /// dgv_Using.
        /// </summary>
        internal static void SetToolButtonGrid(object target, object value)
        {
            ((dgvToolButton)target).dgv_Using = (DataGridView)value;
        }

        internal static void SetToolButtonExcelCaption(object target, object value)
        {
            ((dgvToolButton)target).ExcelCaption = (string)value;
        }

        internal static void SetToolButtonToExcelAndPrint(object target, bool value)
        {
            ((dgvToolButton)target).isToExcelAndPrint = value;
        }

        internal static void SetToolButtonMenuLocation(object target, ToolStripDropDownDirection value)
        {
            ((dgvToolButton)target).menuLocation = value;
        }

        /// <summary>
        /// NoShowColumns takes a single string, not a list of column objects.
        /// </summary>
        internal static void SetToolButtonNoShowColumns(object target, object value)
        {
            ((dgvToolButton)target).NoShowColumns = (string)value;
        }

        internal static void SetToolButtonEndText(object target, object value)
        {
            ((dgvToolButton)target).TheEndText = (string)value;
        }

        internal static void SetToolButtonHeaderText(object target, object value)
        {
            ((dgvToolButton)target).TheHeaderText = (string)value;
        }

        /// <summary>
        /// Sets the tab-to-control link, the counterpart of SetTabPanelTabItem.
        /// </summary>
        internal static void SetTabItemAttachedControl(object target, object value)
        {
            ((TabItem)target).AttachedControl = (Control)value;
        }

        internal static void SetTabItemName(object target, object value)
        {
            ((TabItem)target).Name = (string)value;
        }

        internal static void SetTabItemText(object target, object value)
        {
            ((TabItem)target).Text = (string)value;
        }

        /// <summary>
        /// When the grid has a DataSource, the column shows the data member whose name matches
        /// DataPropertyName.
        /// </summary>
        internal static void SetColumnDataPropertyName(object target, object value)
        {
            ((DataGridViewColumn)target).DataPropertyName = (string)value;
        }

        /// <summary>
        /// Format is a .NET format string applied to each cell value; for example "N2" shows 1234.5
        /// as 1,234.50 under an en-US culture.
        /// </summary>
        internal static void SetCellStyleFormat(object target, object value)
        {
            ((DataGridViewCellStyle)target).Format = (string)value;
        }

        /// <summary>
        /// DataGridViewBand is the base of both rows and columns, so the band helpers accept either
        /// kind.
        /// </summary>
        internal static void SetBandDefaultCellStyle(object target, object value)
        {
            ((DataGridViewBand)target).DefaultCellStyle = (DataGridViewCellStyle)value;
        }

        internal static void SetColumnHeaderText(object target, object value)
        {
            ((DataGridViewColumn)target).HeaderText = (string)value;
        }

        internal static void SetColumnName(object target, object value)
        {
            ((DataGridViewColumn)target).Name = (string)value;
        }

        internal static void SetBandReadOnly(object target, bool value)
        {
            ((DataGridViewBand)target).ReadOnly = value;
        }

        internal static void SetColumnWidth(object target, int value)
        {
            ((DataGridViewColumn)target).Width = value;
        }

        /// <summary>
        /// NullValue is taken as object without a cast and is displayed in cells whose value is
        /// null or DBNull.
        /// </summary>
        internal static void SetCellStyleNullValue(object target, object value)
        {
            ((DataGridViewCellStyle)target).NullValue = value;
        }

        /// <summary>
        /// A hidden column stays in Columns and keeps its bound data; it is only not drawn.
        /// </summary>
        internal static void SetBandVisible(object target, bool value)
        {
            ((DataGridViewBand)target).Visible = value;
        }

        internal static void SetControlVisible(object target, bool value)
        {
            ((Control)target).Visible = value;
        }

        /// <summary>
        /// When true, users can drag column headers to change the display order without changing
        /// the order in Columns.
        /// </summary>
        internal static void SetGridAllowUserToOrderColumns(object target, bool value)
        {
            ((DataGridView)target).AllowUserToOrderColumns = value;
        }

        internal static void SetColumnToolTipText(object target, object value)
        {
            ((DataGridViewColumn)target).ToolTipText = (string)value;
        }

        /// <summary>
        /// Casts to DataGridViewTextBoxColumn in particular, so columns of any other type throw
        /// InvalidCastException here.
        /// </summary>
        internal static void SetTextBoxColumnSortMode(object target, DataGridViewColumnSortMode value)
        {
            ((DataGridViewTextBoxColumn)target).SortMode = value;
        }

        /// <summary>
        /// Leave fires when focus moves out of the control; the handler follows the same cast and
        /// repeat rules as AddControlDoubleClick.
        /// </summary>
        internal static void AddControlLeave(object target, object handler)
        {
            ((Control)target).Leave += (EventHandler)handler;
        }

        /// <summary>
        /// Returns the control's BackgroundStyle typed as object, ready for the ElementStyle
        /// setters above.
        /// </summary>
        internal static object GetItemControlBackgroundStyle(object target)
        {
            return ((BaseItemControl)target).BackgroundStyle;
        }

        internal static void SetControlFont(object target, object value)
        {
            ((Control)target).Font = (Font)value;
        }

        internal static void SetControlAllowDrop(object target, bool value)
        {
            ((Control)target).AllowDrop = value;
        }

        internal static void SetGridAllowUserToResizeRows(object target, bool value)
        {
            ((DataGridView)target).AllowUserToResizeRows = value;
        }

        internal static Color GetGradientActiveCaptionColor()
        {
            return SystemColors.GradientActiveCaption;
        }

        /// <summary>
        /// Whether this height stays depends on the mode set through
        /// SetGridColumnHeadersHeightSizeMode.
        /// </summary>
        internal static void SetGridColumnHeadersHeight(object target, int value)
        {
            ((DataGridView)target).ColumnHeadersHeight = value;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        internal static void SetBandResizable(object target, DataGridViewTriState value)
        {
            ((DataGridViewBand)target).Resizable = value;
        }

        /// <summary>
        /// Subscribes a SelectionChanged handler, with the same cast and repeat rules as the other
        /// event helpers.
        /// </summary>
        internal static void AddGridSelectionChanged(object target, object handler)
        {
            ((DataGridView)target).SelectionChanged += (EventHandler)handler;
        }

        /// <summary>
        /// Each splitter colour has a matching SchemePart setter; ExpandableSplitter decides which
        /// of the two it draws with.
        /// </summary>
        internal static void SetSplitterBackColor2(object target, Color value)
        {
            ((ExpandableSplitter)target).BackColor2 = value;
        }

        internal static void SetSplitterBackColor2SchemePart(object target, eColorSchemePart value)
        {
            ((ExpandableSplitter)target).BackColor2SchemePart = value;
        }

        internal static void SetSplitterBackColorSchemePart(object target, eColorSchemePart value)
        {
            ((ExpandableSplitter)target).BackColorSchemePart = value;
        }

        internal static void SetSplitterExpandFillColor(object target, Color value)
        {
            ((ExpandableSplitter)target).ExpandFillColor = value;
        }

        internal static void SetSplitterExpandFillColorSchemePart(object target, eColorSchemePart value)
        {
            ((ExpandableSplitter)target).ExpandFillColorSchemePart = value;
        }

        internal static void SetSplitterExpandLineColor(object target, Color value)
        {
            ((ExpandableSplitter)target).ExpandLineColor = value;
        }

        internal static void SetSplitterExpandLineColorSchemePart(object target, eColorSchemePart value)
        {
            ((ExpandableSplitter)target).ExpandLineColorSchemePart = value;
        }

        internal static void SetSplitterGripDarkColor(object target, Color value)
        {
            ((ExpandableSplitter)target).GripDarkColor = value;
        }

        internal static void SetSplitterGripDarkColorSchemePart(object target, eColorSchemePart value)
        {
            ((ExpandableSplitter)target).GripDarkColorSchemePart = value;
        }
	}
}

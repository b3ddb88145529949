/*
 * Static helpers that each cast an object-typed target to one WinForms, DevComponents DotNetBar or
 * project control type, then set one property, attach one event handler, or return a sub-object or
 * collection. The getters hand back parts of a control, such as combo items, a tab color scheme
 * and its blend collections, the tab list, list view columns and groups, or a text box border.
 * Callers pass these back as the target of a matching adder or setter, so building those parts
 * runs as get, then add or set. The helpers keep no state, and each is marked NoInlining so the
 * JIT keeps it as a separate call. Apart from GetBlueColor, which takes nothing, a target of the
 * wrong type throws InvalidCastException, and a null target throws NullReferenceException at the
 * member access.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using Frame;
using System.Web.Services.Protocols;
using DevComponents.DotNetBar;


namespace ItemsSetting
{
    public partial class Frm_Customer : FrmBaseFrame
    {
        /// <summary>
        /// The target must be a DataGridViewRow, such as an item of a grid's Rows collection; any
        /// other object fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object target, int value)
        {
            ((DataGridViewRow)target).Height = value;
        }

        /// <summary>
        /// If any column still has SortMode Automatic, WinForms rejects FullColumnSelect or
        /// ColumnHeaderSelect with InvalidOperationException, so SetTextBoxColumnSortMode must run
        /// on those columns before this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridSelectionMode(object target, DataGridViewSelectionMode value)
        {
            ((DataGridView)target).SelectionMode = value;
        }

        /// <summary>
        /// With true, the grid shows each cell's ToolTipText, or the column's, when the pointer
        /// rests on the cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridShowCellToolTips(object target, bool value)
        {
            ((DataGridView)target).ShowCellToolTips = value;
        }

        /// <summary>
        /// The handler arrives as object and is cast to DataGridViewCellEventHandler, so a delegate
        /// of another type throws. A null handler casts to null and += with null leaves the event
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridCellDoubleClick(object target, object handler)
        {
            ((DataGridView)target).CellDoubleClick += (DataGridViewCellEventHandler)handler;
        }

        /// <summary>
        /// This is the same pattern as AddGridCellDoubleClick, but the handler must be a
        /// DataGridViewCellMouseEventHandler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridCellMouseDown(object target, object handler)
        {
            ((DataGridView)target).CellMouseDown += (DataGridViewCellMouseEventHandler)handler;
        }

        /// <summary>
        /// The value must be a string or null; it names the data-source field the bound column
        /// reads, and null clears the binding name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnDataPropertyName(object target, object value)
        {
            ((DataGridViewColumn)target).DataPropertyName = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderText(object target, object value)
        {
            ((DataGridViewColumn)target).HeaderText = (string)value;
        }

        /// <summary>
        /// The Name set here is the key used by lookups like grid.Columns["name"], so it differs
        /// from the visible HeaderText set above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object target, object value)
        {
            ((DataGridViewColumn)target).Name = (string)value;
        }

        /// <summary>
        /// The cast is to DataGridViewBand, the common base of rows and columns, so this setter and
        /// the three other band setters below work on both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandReadOnly(object target, bool value)
        {
            ((DataGridViewBand)target).ReadOnly = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandVisible(object target, bool value)
        {
            ((DataGridViewBand)target).Visible = value;
        }

        /// <summary>
        /// The width is in pixels and applies to a DataGridViewColumn only; rows use SetRowHeight.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object target, int value)
        {
            ((DataGridViewColumn)target).Width = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnToolTipText(object target, object value)
        {
            ((DataGridViewColumn)target).ToolTipText = (string)value;
        }

        /// <summary>
        /// The style object is assigned, not copied, so a style later changed through
        /// SetCellStyleFormat or SetCellStyleNullValue changes it everywhere it is assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandDefaultCellStyle(object target, object value)
        {
            ((DataGridViewBand)target).DefaultCellStyle = (DataGridViewCellStyle)value;
        }

        /// <summary>
        /// This is a .NET format string applied to cell values; for example "N2" shows 1234.5 as
        /// 1,234.50 under an en-US culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleFormat(object target, object value)
        {
            ((DataGridViewCellStyle)target).Format = (string)value;
        }

        /// <summary>
        /// Returns the fixed known color Blue (ARGB 255, 0, 0, 255) for use as an argument to the
        /// color setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        /// <summary>
        /// The value is stored as object with no cast, so any object, or null, is accepted. The
        /// grid displays it in cells whose value is DBNull or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleNullValue(object target, object value)
        {
            ((DataGridViewCellStyle)target).NullValue = value;
        }

        /// <summary>
        /// DataGridViewTriState has three states: True and False force resizing on or off, and
        /// NotSet inherits the grid's setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandResizable(object target, DataGridViewTriState value)
        {
            ((DataGridViewBand)target).Resizable = value;
        }

        /// <summary>
        /// This helper takes DataGridViewTextBoxColumn, not the DataGridViewColumn base, so other
        /// column kinds fail the cast here even though they have SortMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxColumnSortMode(object target, DataGridViewColumnSortMode value)
        {
            ((DataGridViewTextBoxColumn)target).SortMode = value;
        }

        /// <summary>
        /// This and the next four setters cast to the project's Common.MyComboBox and write one
        /// member each. A plain ComboBox fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboAddSpace(object target, bool value)
        {
            ((Common.MyComboBox)target).Add_Space = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboAllowDown(object target, bool value)
        {
            ((Common.MyComboBox)target).allowDown = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboAllowEnter(object target, bool value)
        {
            ((Common.MyComboBox)target).allowEnter = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboAllowUp(object target, bool value)
        {
            ((Common.MyComboBox)target).allowUp = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboContentType(object target, Common.EnumContentType value)
        {
            ((Common.MyComboBox)target).ContentType = value;
        }

        /// <summary>
        /// The cast is to ListControl, so this accepts ComboBox, ListBox and their subclasses; the
        /// string names the property of each item to display.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListDisplayMember(object target, object value)
        {
            ((ListControl)target).DisplayMember = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboDrawMode(object target, DrawMode value)
        {
            ((ComboBox)target).DrawMode = value;
        }

        /// <summary>
        /// With ComboBoxStyle.DropDownList, the user can only pick from the list and cannot type
        /// free text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboDropDownStyle(object target, ComboBoxStyle value)
        {
            ((ComboBox)target).DropDownStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListFormattingEnabled(object target, bool value)
        {
            ((ListControl)target).FormattingEnabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboItemHeight(object target, int value)
        {
            ((ComboBox)target).ItemHeight = value;
        }

        /// <summary>
        /// ComboBoxEx derives from ComboBox, so the returned Items is a ComboBox.ObjectCollection,
        /// the type AddComboItemsRange expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboExItems(object target)
        {
            return ((DevComponents.DotNetBar.Controls.ComboBoxEx)target).Items;
        }

        /// <summary>
        /// Array covariance lets any reference-type array pass the object[] cast. For example, a
        /// string[] { "A", "B" } adds two items in that order. An int[] fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItemsRange(object target, object items)
        {
            ((ComboBox.ObjectCollection)target).AddRange((object[])items);
        }

        /// <summary>
        /// The value must be a string or null, and it is written to the combo's option member as it
        /// stands.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboOption(object target, object value)
        {
            ((Common.MyComboBox)target).option = (string)value;
        }

        /// <summary>
        /// This sets the DotNetBar visual style of a ComboBoxEx; SetPopupItemStyle and
        /// SetComboExStyle take the same eDotNetBarStyle enum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboExStyle(object target, eDotNetBarStyle value)
        {
            ((DevComponents.DotNetBar.Controls.ComboBoxEx)target).Style = value;
        }

        /// <summary>
        /// The target is a DevComponents.Editors.ComboItem, an item object that is added to a
        /// combo's Items, not the combo itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboItemText(object target, object value)
        {
            ((DevComponents.Editors.ComboItem)target).Text = (string)value;
        }

        /// <summary>
        /// This is a Label alignment flag such as MiddleLeft, combining a vertical and a horizontal
        /// position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelTextAlign(object target, ContentAlignment value)
        {
            ((Label)target).TextAlign = value;
        }

        /// <summary>
        /// This and the other TextNumBox setters cast to the project's TextNumBox and assign one
        /// member each without checking the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumBoxAllowDown(object target, bool value)
        {
            ((TextNumBox)target).allowDown = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumBoxAllowEnter(object target, bool value)
        {
            ((TextNumBox)target).allowEnter = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumBoxAllowNegative(object target, bool value)
        {
            ((TextNumBox)target).AllowNegative = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumBoxAllowUp(object target, bool value)
        {
            ((TextNumBox)target).allowUp = value;
        }

        /// <summary>
        /// Returns the TextBoxX border style object as object. The ElementStyle setters below
        /// accept it only if it is an ElementStyle; otherwise their cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextBoxXBorder(object target)
        {
            return ((DevComponents.DotNetBar.Controls.TextBoxX)target).Border;
        }

        /// <summary>
        /// The value must be a string or null and is stored in the element style's Class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementStyleClass(object target, object value)
        {
            ((ElementStyle)target).Class = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumBoxDecimalPlaces(object target, int value)
        {
            ((TextNumBox)target).DecimalPlaces = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxXFocusHighlightEnabled(object target, bool value)
        {
            ((DevComponents.DotNetBar.Controls.TextBoxX)target).FocusHighlightEnabled = value;
        }

        /// <summary>
        /// The value is the TextNumBox nested enum named in the parameter type; it is written to
        /// Input_字符输入控制 as it stands.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumBoxCharInputControl(object target, TextNumBox.enum_字符输入控制 value)
        {
            ((TextNumBox)target).Input_字符输入控制 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumBoxInputType(object target, TextNumBox.enumInputType value)
        {
            ((TextNumBox)target).InputType = value;
        }

        /// <summary>
        /// The cast is to TextBoxBase, so this serves TextBox and RichTextBox alike. WinForms
        /// throws ArgumentOutOfRangeException for a negative length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxMaxLength(object target, int value)
        {
            ((TextBoxBase)target).MaxLength = value;
        }

        /// <summary>
        /// The handler must be a KeyPressEventHandler. Setting e.Handled to true in the handler
        /// drops the typed character.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlKeyPress(object target, object handler)
        {
            ((Control)target).KeyPress += (KeyPressEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlImeMode(object target, ImeMode value)
        {
            ((Control)target).ImeMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAccessibleRole(object target, AccessibleRole value)
        {
            ((Control)target).AccessibleRole = value;
        }

        /// <summary>
        /// Anchor flags combine. For example, Top | Left | Right keeps the control's distance to
        /// those three parent edges, so it widens as the parent grows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAnchor(object target, AnchorStyles value)
        {
            ((Control)target).Anchor = value;
        }

        /// <summary>
        /// This works on any Control. TabItem is not a Control, so its clicks go through
        /// AddTabItemClick instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlClick(object target, object handler)
        {
            ((Control)target).Click += (EventHandler)handler;
        }

        /// <summary>
        /// The second argument is cast to DataGridView and stored in dgv_Using, so a null grid is
        /// stored as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolButtonGrid(object target, object grid)
        {
            ((Frame.MyControls.dgvToolButton)target).dgv_Using = (DataGridView)grid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolButtonExcelCaption(object target, object value)
        {
            ((Frame.MyControls.dgvToolButton)target).ExcelCaption = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolButtonToExcelAndPrint(object target, bool value)
        {
            ((Frame.MyControls.dgvToolButton)target).isToExcelAndPrint = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolButtonMenuLocation(object target, ToolStripDropDownDirection value)
        {
            ((Frame.MyControls.dgvToolButton)target).menuLocation = value;
        }

        /// <summary>
        /// The value must be a string or null and is assigned to NoShowColumns unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolButtonNoShowColumns(object target, object value)
        {
            ((Frame.MyControls.dgvToolButton)target).NoShowColumns = (string)value;
        }

        /// <summary>
        /// The cast is to PopupItemControl, the DotNetBar base type, so one helper styles any
        /// control derived from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPopupItemStyle(object target, eDotNetBarStyle value)
        {
            ((PopupItemControl)target).Style = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolButtonEndText(object target, object value)
        {
            ((Frame.MyControls.dgvToolButton)target).TheEndText = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolButtonHeaderText(object target, object value)
        {
            ((Frame.MyControls.dgvToolButton)target).TheHeaderText = (string)value;
        }

        /// <summary>
        /// This and the next two setters set the style, color and width of the bottom border, so an
        /// underline-only border needs all three on the same ElementStyle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementBorderBottom(object target, eStyleBorderType value)
        {
            ((ElementStyle)target).BorderBottom = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementBorderBottomColor(object target, Color value)
        {
            ((ElementStyle)target).BorderBottomColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementBorderBottomWidth(object target, int value)
        {
            ((ElementStyle)target).BorderBottomWidth = value;
        }

        /// <summary>
        /// The target is the project's TextBoxLine, and the color is written to its LineColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxLineColor(object target, Color value)
        {
            ((TextBoxLine)target).LineColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxReadOnly(object target, bool value)
        {
            ((TextBoxBase)target).ReadOnly = value;
        }

        /// <summary>
        /// CanvasColor and ColorSchemeStyle belong to DotNetBar's PanelEx; a plain Panel fails the
        /// cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelCanvasColor(object target, Color value)
        {
            ((PanelEx)target).CanvasColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelColorSchemeStyle(object target, eDotNetBarStyle value)
        {
            ((PanelEx)target).ColorSchemeStyle = value;
        }

        /// <summary>
        /// ItemStyle is a DotNetBar style object, not a control, so the target must be fetched from
        /// the owning control first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemStyleBorder(object target, eBorderType value)
        {
            ((ItemStyle)target).Border = value;
        }

        /// <summary>
        /// The eBorderSide value selects which sides of the ItemStyle get a border.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemStyleBorderSide(object target, eBorderSide value)
        {
            ((ItemStyle)target).BorderSide = value;
        }

        /// <summary>
        /// eButtonColor picks one of ButtonX's predefined color tables instead of setting colors
        /// one by one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonColorTable(object target, eButtonColor value)
        {
            ((ButtonX)target).ColorTable = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabCanReorderTabs(object target, bool value)
        {
            ((DevComponents.DotNetBar.TabControl)target).CanReorderTabs = value;
        }

        /// <summary>
        /// Returns the TabControl's color scheme as object; SetTabBackground, SetTabBackground2 and
        /// the blend getters below take it as their target.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabColorScheme(object target)
        {
            return ((DevComponents.DotNetBar.TabControl)target).ColorScheme;
        }

        /// <summary>
        /// Together with SetTabBackground2, this sets the two background colors of the tab strip on
        /// the scheme returned by GetTabColorScheme.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabBackground(object target, Color value)
        {
            ((TabColorScheme)target).TabBackground = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabBackground2(object target, Color value)
        {
            ((TabColorScheme)target).TabBackground2 = value;
        }

        /// <summary>
        /// Returns the blend collection for normal tab items; callers fill it with AddBlendRange.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabItemBackgroundBlend(object target)
        {
            return ((TabColorScheme)target).TabItemBackgroundColorBlend;
        }

        /// <summary>
        /// The blends must be a BackgroundColorBlend[] (or an array of a derived type). The whole
        /// array is added in order to the collection passed as target.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBlendRange(object target, object blends)
        {
            ((BackgroundColorBlendCollection)target).AddRange((BackgroundColorBlend[])blends);
        }

        /// <summary>
        /// The hot and selected variants return their own blend collections, so each tab state is
        /// filled with its own AddBlendRange call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabItemHotBackgroundBlend(object target)
        {
            return ((TabColorScheme)target).TabItemHotBackgroundColorBlend;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabItemSelectedBackgroundBlend(object target)
        {
            return ((TabColorScheme)target).TabItemSelectedBackgroundColorBlend;
        }

        /// <summary>
        /// The Size gives width and height in pixels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabFixedTabSize(object target, Size value)
        {
            ((DevComponents.DotNetBar.TabControl)target).FixedTabSize = value;
        }

        /// <summary>
        /// The font arrives as object and is cast to Font, so a null font is assigned as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabSelectedTabFont(object target, object font)
        {
            ((DevComponents.DotNetBar.TabControl)target).SelectedTabFont = (Font)font;
        }

        /// <summary>
        /// The index is passed to the DotNetBar TabControl unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabSelectedTabIndex(object target, int value)
        {
            ((DevComponents.DotNetBar.TabControl)target).SelectedTabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabStyle(object target, eTabStripStyle value)
        {
            ((DevComponents.DotNetBar.TabControl)target).Style = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabLayoutType(object target, eTabLayoutType value)
        {
            ((DevComponents.DotNetBar.TabControl)target).TabLayoutType = value;
        }

        /// <summary>
        /// Returns the TabsCollection that AddTab expects as its target.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabs(object target)
        {
            return ((DevComponents.DotNetBar.TabControl)target).Tabs;
        }

        /// <summary>
        /// The tab must be a TabItem, and the int that TabsCollection.Add gives back is passed
        /// through to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddTab(object target, object tab)
        {
            return ((TabsCollection)target).Add((TabItem)tab);
        }

        /// <summary>
        /// Padding is space inside the control's bounds around its content, unlike Margin, which is
        /// outside.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object target, Padding value)
        {
            ((Control)target).Padding = value;
        }

        /// <summary>
        /// A panel and its tab are linked from both sides by separate setters, this one and
        /// SetTabItemAttachedControl, so a caller sets each side on its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPanelTabItem(object target, object tab)
        {
            ((TabControlPanel)target).TabItem = (TabItem)tab;
        }

        /// <summary>
        /// The control is cast to Control and stored as the tab's AttachedControl; null passes the
        /// cast as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabItemAttachedControl(object target, object control)
        {
            ((TabItem)target).AttachedControl = (Control)control;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabItemName(object target, object value)
        {
            ((TabItem)target).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabItemText(object target, object value)
        {
            ((TabItem)target).Text = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTabItemClick(object target, object handler)
        {
            ((TabItem)target).Click += (EventHandler)handler;
        }

        /// <summary>
        /// BorderStyle here is the WinForms enum with the values None, FixedSingle and Fixed3D.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewBorderStyle(object target, BorderStyle value)
        {
            ((ListView)target).BorderStyle = value;
        }

        /// <summary>
        /// Returns the ListView's ColumnHeaderCollection, the target AddColumnHeaderRange expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListViewColumns(object target)
        {
            return ((ListView)target).Columns;
        }

        /// <summary>
        /// The headers must be a ColumnHeader[] and are appended in array order, which becomes the
        /// column order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColumnHeaderRange(object target, object headers)
        {
            ((ListView.ColumnHeaderCollection)target).AddRange((ColumnHeader[])headers);
        }

        /// <summary>
        /// This and the next two helpers set a ListViewGroup's header, name and tag. Tag takes any
        /// object with no cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupHeader(object target, object value)
        {
            ((ListViewGroup)target).Header = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupName(object target, object value)
        {
            ((ListViewGroup)target).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupTag(object target, object value)
        {
            ((ListViewGroup)target).Tag = value;
        }

        /// <summary>
        /// Returns the ListViewGroupCollection, which AddGroupRange fills.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListViewGroups(object target)
        {
            return ((ListView)target).Groups;
        }

        /// <summary>
        /// The groups must be a ListViewGroup[] and are added in array order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGroupRange(object target, object groups)
        {
            ((ListViewGroupCollection)target).AddRange((ListViewGroup[])groups);
        }

        /// <summary>
        /// With true, the selection highlight is hidden while the ListView does not have focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewHideSelection(object target, bool value)
        {
            ((ListView)target).HideSelection = value;
        }

        /// <summary>
        /// The ImageList is used in LargeIcon view, with images picked by each item's image index
        /// or key; a null list is assigned as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewLargeImageList(object target, object images)
        {
            ((ListView)target).LargeImageList = (ImageList)images;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewShowItemToolTips(object target, bool value)
        {
            ((ListView)target).ShowItemToolTips = value;
        }

        /// <summary>
        /// TileSize takes effect when the ListView is in Tile view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewTileSize(object target, Size value)
        {
            ((ListView)target).TileSize = value;
        }

        /// <summary>
        /// This is the WinForms ListView flag for state-image behavior; the value is assigned as
        /// given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewUseCompatibleStateImageBehavior(object target, bool value)
        {
            ((ListView)target).UseCompatibleStateImageBehavior = value;
        }
    }
}

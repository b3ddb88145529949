/*
 * Static helpers that each cast an untyped target to a Windows Forms or DevComponents type and
 * then set one property, add one event handler, add a range of items, or read one value.
 * Value-typed settings (Color, int, bool, float, Size, enums) arrive strongly typed, while
 * reference-typed ones (strings, styles, arrays, delegates, fonts, images) arrive as object and
 * are cast back. The getters return nested objects as object, such as a grid's row template or a
 * control's style, so a caller reads one of them and passes it as the target of a matching setter.
 * A target of the wrong type makes the cast throw InvalidCastException, and a null target makes
 * the member access throw NullReferenceException. NoInlining keeps each helper as its own call
 * frame instead of letting the JIT merge it into the caller.
 */
namespace Stock
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

    public partial class Frm_InLib_EditNew : Frame.FrmBaseSizeFrame
    {
        /// <summary>
        /// Reads SystemColors on every call instead of caching, so the result follows the current
        /// Windows color scheme.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetHighlightTextColor() => 
            SystemColors.HighlightText;

        /// <summary>
        /// Sets the text color used for selected cells with this style; pairs with
        /// GetHighlightTextColor for the system selection color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleSelectionForeColor(object target, Color value)
        {
            ((DataGridViewCellStyle) target).SelectionForeColor = value;
        }

        /// <summary>
        /// NotSet makes the style take the wrap setting from the style it inherits from, while True
        /// lets cell text break onto several lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleWrapMode(object target, DataGridViewTriState value)
        {
            ((DataGridViewCellStyle) target).WrapMode = value;
        }

        /// <summary>
        /// The header style object is cast from object, so a null value passes the cast unchanged
        /// and reaches the grid property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeadersDefaultCellStyle(object target, object value)
        {
            ((DataGridView) target).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle) value;
        }

        /// <summary>
        /// Header height is in pixels; the grid rejects values outside its allowed range with
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeadersHeight(object target, int value)
        {
            ((DataGridView) target).ColumnHeadersHeight = value;
        }

        /// <summary>
        /// With an AutoSize mode the grid computes header height from its content, so a height set
        /// through SetGridColumnHeadersHeight may not be the height shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeadersHeightSizeMode(object target, DataGridViewColumnHeadersHeightSizeMode value)
        {
            ((DataGridView) target).ColumnHeadersHeightSizeMode = value;
        }

        /// <summary>
        /// Target must be the grid's Columns collection and value a DataGridViewColumn array;
        /// AddRange adds the columns in array order, which fixes their initial display order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridColumns(object target, object value)
        {
            ((DataGridViewColumnCollection) target).AddRange((DataGridViewColumn[]) value);
        }

        /// <summary>
        /// Attaches a shortcut menu to any control; the same helper serves grids, text boxes and
        /// other controls because it casts only to Control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlContextMenuStrip(object target, object value)
        {
            ((Control) target).ContextMenuStrip = (ContextMenuStrip) value;
        }

        /// <summary>
        /// Live system text color, read fresh on each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlTextColor() => 
            SystemColors.ControlText;

        /// <summary>
        /// Live system color for disabled or dimmed text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGrayTextColor() => 
            SystemColors.GrayText;

        /// <summary>
        /// Sets the grid-wide base cell style that column, row and cell styles inherit from when
        /// their own values are unset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridDefaultCellStyle(object target, object value)
        {
            ((DataGridView) target).DefaultCellStyle = (DataGridViewCellStyle) value;
        }

        /// <summary>
        /// Decides what starts editing in a cell, such as a keystroke, F2 or a programmatic call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridEditMode(object target, DataGridViewEditMode value)
        {
            ((DataGridView) target).EditMode = value;
        }

        /// <summary>
        /// Color of the lines drawn between cells.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColor(object target, Color value)
        {
            ((DataGridView) target).GridColor = value;
        }

        /// <summary>
        /// Input method editor mode for the control; works on any Control, grid included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlImeMode(object target, ImeMode value)
        {
            ((Control) target).ImeMode = value;
        }

        /// <summary>
        /// When false, the user can select only one cell, row or column at a time, depending on
        /// SetGridSelectionMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridMultiSelect(object target, bool value)
        {
            ((DataGridView) target).MultiSelect = value;
        }

        /// <summary>
        /// Style for the row header cells at the grid's left edge.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridRowHeadersDefaultCellStyle(object target, object value)
        {
            ((DataGridView) target).RowHeadersDefaultCellStyle = (DataGridViewCellStyle) value;
        }

        /// <summary>
        /// Width in pixels of the row header column; out-of-range values make the grid throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridRowHeadersWidth(object target, int value)
        {
            ((DataGridView) target).RowHeadersWidth = value;
        }

        /// <summary>
        /// Returns the row the grid uses as the template for new rows, as object, so it can be
        /// handed to SetRowHeight or SetBandDefaultCellStyle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRowTemplate(object target) => 
            ((DataGridView) target).RowTemplate;

        /// <summary>
        /// Applied to the row template from GetGridRowTemplate, the height affects rows the grid
        /// creates afterwards, not rows it already holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object target, int value)
        {
            ((DataGridViewRow) target).Height = value;
        }

        /// <summary>
        /// Switching to full column selection while any column's sort mode is Automatic makes the
        /// grid throw InvalidOperationException, so sort modes set through SetTextBoxColumnSortMode
        /// must allow it first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridSelectionMode(object target, DataGridViewSelectionMode value)
        {
            ((DataGridView) target).SelectionMode = value;
        }

        /// <summary>
        /// Turns cell tooltips on or off for the whole grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridShowCellToolTips(object target, bool value)
        {
            ((DataGridView) target).ShowCellToolTips = value;
        }

        /// <summary>
        /// Adds, never replaces, a handler raised after a cell leaves edit mode; calling twice with
        /// the same delegate makes it run twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridCellEndEdit(object target, object value)
        {
            ((DataGridView) target).CellEndEdit += (DataGridViewCellEventHandler) value;
        }

        /// <summary>
        /// Handler runs each time the current cell changes to a new cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridCellEnter(object target, object value)
        {
            ((DataGridView) target).CellEnter += (DataGridViewCellEventHandler) value;
        }

        /// <summary>
        /// Handler runs as focus moves off the current cell, before CellEnter fires for the next
        /// one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridCellLeave(object target, object value)
        {
            ((DataGridView) target).CellLeave += (DataGridViewCellEventHandler) value;
        }

        /// <summary>
        /// Mouse handler variant: its arguments carry button, click count and cell coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridCellMouseDoubleClick(object target, object value)
        {
            ((DataGridView) target).CellMouseDoubleClick += (DataGridViewCellMouseEventHandler) value;
        }

        /// <summary>
        /// Raised when a mouse button goes down over a cell, before any selection change from that
        /// click is finished.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridCellMouseDown(object target, object value)
        {
            ((DataGridView) target).CellMouseDown += (DataGridViewCellMouseEventHandler) value;
        }

        /// <summary>
        /// Raised when the mouse button is released over a cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridCellMouseUp(object target, object value)
        {
            ((DataGridView) target).CellMouseUp += (DataGridViewCellMouseEventHandler) value;
        }

        /// <summary>
        /// Raised after a cell's value has passed validation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridCellValidated(object target, object value)
        {
            ((DataGridView) target).CellValidated += (DataGridViewCellEventHandler) value;
        }

        /// <summary>
        /// The handler receives a cancelable event; setting Cancel keeps focus in the cell and
        /// holds back the new value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridCellValidating(object target, object value)
        {
            ((DataGridView) target).CellValidating += (DataGridViewCellValidatingEventHandler) value;
        }

        /// <summary>
        /// Raised when a cell value is committed, including changes made from code, so a handler
        /// that writes cells can trigger itself again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridCellValueChanged(object target, object value)
        {
            ((DataGridView) target).CellValueChanged += (DataGridViewCellEventHandler) value;
        }

        /// <summary>
        /// Raised after a column's width changes, whether by the user or by code such as
        /// SetColumnWidth.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridColumnWidthChanged(object target, object value)
        {
            ((DataGridView) target).ColumnWidthChanged += (DataGridViewColumnEventHandler) value;
        }

        /// <summary>
        /// Without any DataError handler the grid shows its own error dialog for formatting or
        /// parsing failures; adding one lets the form handle them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridDataError(object target, object value)
        {
            ((DataGridView) target).DataError += (DataGridViewDataErrorEventHandler) value;
        }

        /// <summary>
        /// Raised when the grid creates or reuses its hosted editing control; the event arguments
        /// expose that control so handlers can attach to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridEditingControlShowing(object target, object value)
        {
            ((DataGridView) target).EditingControlShowing += (DataGridViewEditingControlShowingEventHandler) value;
        }

        /// <summary>
        /// Raised for both horizontal and vertical scrolling of the grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridScroll(object target, object value)
        {
            ((DataGridView) target).Scroll += (ScrollEventHandler) value;
        }

        /// <summary>
        /// Binds the column to the data source member with this name; an empty name leaves the
        /// column unbound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnDataPropertyName(object target, object value)
        {
            ((DataGridViewColumn) target).DataPropertyName = (string) value;
        }

        /// <summary>
        /// Works on columns and rows alike, because both derive from DataGridViewBand.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandDefaultCellStyle(object target, object value)
        {
            ((DataGridViewBand) target).DefaultCellStyle = (DataGridViewCellStyle) value;
        }

        /// <summary>
        /// Text shown in the column header; separate from the Name set by SetColumnName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderText(object target, object value)
        {
            ((DataGridViewColumn) target).HeaderText = (string) value;
        }

        /// <summary>
        /// Name is the key for looking up the column in the Columns collection by string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object target, object value)
        {
            ((DataGridViewColumn) target).Name = (string) value;
        }

        /// <summary>
        /// A read-only band blocks editing of its cells even if the grid allows editing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandReadOnly(object target, bool value)
        {
            ((DataGridViewBand) target).ReadOnly = value;
        }

        /// <summary>
        /// Applies only to text box columns; Automatic lets header clicks sort and conflicts with
        /// full column selection in SetGridSelectionMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxColumnSortMode(object target, DataGridViewColumnSortMode value)
        {
            ((DataGridViewTextBoxColumn) target).SortMode = value;
        }

        /// <summary>
        /// Width in pixels; with a Fill auto-size mode the grid recomputes width from FillWeight.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object target, int value)
        {
            ((DataGridViewColumn) target).Width = value;
        }

        /// <summary>
        /// Caps how many characters can be typed into a cell of this text box column while editing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxColumnMaxInputLength(object target, int value)
        {
            ((DataGridViewTextBoxColumn) target).MaxInputLength = value;
        }

        /// <summary>
        /// Lower bound for the width the user or the grid can set; values below the grid's minimum
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnMinimumWidth(object target, int value)
        {
            ((DataGridViewColumn) target).MinimumWidth = value;
        }

        /// <summary>
        /// Fill columns share leftover width by weight: two fill columns with weights 100 and 50
        /// sharing 300 pixels get 200 and 100. Zero or negative weights throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnFillWeight(object target, float value)
        {
            ((DataGridViewColumn) target).FillWeight = value;
        }

        /// <summary>
        /// Controls whether the combo box column draws its drop-down button all the time, only
        /// while editing, or not at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboBoxColumnDisplayStyle(object target, DataGridViewComboBoxDisplayStyle value)
        {
            ((DataGridViewComboBoxColumn) target).DisplayStyle = value;
        }

        /// <summary>
        /// NotSet makes the band follow the grid-wide user resize setting; True or False overrides
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandResizable(object target, DataGridViewTriState value)
        {
            ((DataGridViewBand) target).Resizable = value;
        }

        /// <summary>
        /// Format string used when a cell value is converted to display text, for example a numeric
        /// or date pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleFormat(object target, object value)
        {
            ((DataGridViewCellStyle) target).Format = (string) value;
        }

        /// <summary>
        /// Hidden bands keep their data and stay in the collection; they are only skipped when
        /// drawing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandVisible(object target, bool value)
        {
            ((DataGridViewBand) target).Visible = value;
        }

        /// <summary>
        /// Fill mode ties the column's width to SetColumnFillWeight; other modes size the column
        /// from its content or header.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnAutoSizeMode(object target, DataGridViewAutoSizeColumnMode value)
        {
            ((DataGridViewColumn) target).AutoSizeMode = value;
        }

        /// <summary>
        /// This text appears on the buttons only when SetButtonColumnUseColumnTextForButtonValue is
        /// true; otherwise each cell shows its own value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonColumnText(object target, object value)
        {
            ((DataGridViewButtonColumn) target).Text = (string) value;
        }

        /// <summary>
        /// Tooltip for the column's header cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnToolTipText(object target, object value)
        {
            ((DataGridViewColumn) target).ToolTipText = (string) value;
        }

        /// <summary>
        /// True makes every button in the column show the column's Text instead of the cell value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonColumnUseColumnTextForButtonValue(object target, bool value)
        {
            ((DataGridViewButtonColumn) target).UseColumnTextForButtonValue = value;
        }

        /// <summary>
        /// Returns the strip's item collection as object so it can be the target of
        /// AddToolStripItems.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object target) => 
            ((ToolStrip) target).Items;

        /// <summary>
        /// Expects the collection from GetToolStripItems and an array of items, added in array
        /// order, which sets menu order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object target, object value)
        {
            ((ToolStripItemCollection) target).AddRange((ToolStripItem[]) value);
        }

        /// <summary>
        /// Raised before a drop-down opens; a handler that sets Cancel keeps the menu closed, for
        /// example when nothing applies to the clicked spot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDropDownOpening(object target, object value)
        {
            ((ToolStripDropDown) target).Opening += (CancelEventHandler) value;
        }

        /// <summary>
        /// Item name, used for finding the item in its collection by key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object target, object value)
        {
            ((ToolStripItem) target).Name = (string) value;
        }

        /// <summary>
        /// Explicit item size; in a menu that lays items out automatically the drawn size may still
        /// differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object target, Size value)
        {
            ((ToolStripItem) target).Size = value;
        }

        /// <summary>
        /// Visible caption of the menu or strip item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object target, object value)
        {
            ((ToolStripItem) target).Text = (string) value;
        }

        /// <summary>
        /// Adds one Click handler per call; repeated calls add the handler again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItemClick(object target, object value)
        {
            ((ToolStripItem) target).Click += (EventHandler) value;
        }

        /// <summary>
        /// Sets the drawing style of a DotNetBar popup control, such as a ButtonX.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPopupItemControlStyle(object target, DevComponents.DotNetBar.eDotNetBarStyle value)
        {
            ((DevComponents.DotNetBar.PopupItemControl) target).Style = value;
        }

        /// <summary>
        /// Hover text for a DotNetBar ButtonX, held on the button itself and not on a shared
        /// tooltip component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonXTooltip(object target, object value)
        {
            ((DevComponents.DotNetBar.ButtonX) target).Tooltip = (string) value;
        }

        /// <summary>
        /// Color.Transparent works as a BackColor only on controls that support transparent
        /// backgrounds; others throw ArgumentException when it is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor() => 
            Color.Transparent;

        /// <summary>
        /// Background color for any Control, including DotNetBar controls derived from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object target, Color value)
        {
            ((Control) target).BackColor = value;
        }

        /// <summary>
        /// Looks up a resource by name; ResourceManager.GetObject returns null when no resource has
        /// that name, and that null then passes on through SetControlBackgroundImage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object target, object value) => 
            ((System.Resources.ResourceManager) target).GetObject((string) value);

        /// <summary>
        /// Value is cast to Image, so a resource of another type throws InvalidCastException here,
        /// while null clears the background image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackgroundImage(object target, object value)
        {
            ((Control) target).BackgroundImage = (Image) value;
        }

        /// <summary>
        /// Decides whether the background image is tiled, centered, stretched or zoomed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackgroundImageLayout(object target, ImageLayout value)
        {
            ((Control) target).BackgroundImageLayout = value;
        }

        /// <summary>
        /// Raised when the control receives focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlEnter(object target, object value)
        {
            ((Control) target).Enter += (EventHandler) value;
        }

        /// <summary>
        /// Raised when the mouse pointer leaves the control's area.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlMouseLeave(object target, object value)
        {
            ((Control) target).MouseLeave += (EventHandler) value;
        }

        /// <summary>
        /// Writes the lowercase allowDown member of Frame.TextNumBox directly; its effect is
        /// defined in that class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumBoxAllowDown(object target, bool value)
        {
            ((Frame.TextNumBox) target).allowDown = value;
        }

        /// <summary>
        /// Writes the allowEnter member of Frame.TextNumBox.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumBoxAllowEnter(object target, bool value)
        {
            ((Frame.TextNumBox) target).allowEnter = value;
        }

        /// <summary>
        /// Sets the AllowNegative property of Frame.TextNumBox.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumBoxAllowNegative(object target, bool value)
        {
            ((Frame.TextNumBox) target).AllowNegative = value;
        }

        /// <summary>
        /// Writes the allowUp member of Frame.TextNumBox.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumBoxAllowUp(object target, bool value)
        {
            ((Frame.TextNumBox) target).allowUp = value;
        }

        /// <summary>
        /// Returns the TextBoxX Border style object, as object, so the ElementStyle setters here
        /// can change the border.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextBoxXBorder(object target) => 
            ((DevComponents.DotNetBar.Controls.TextBoxX) target).Border;

        /// <summary>
        /// Sets DecimalPlaces on Frame.TextNumBox; how input is checked against it belongs to that
        /// class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumBoxDecimalPlaces(object target, int value)
        {
            ((Frame.TextNumBox) target).DecimalPlaces = value;
        }

        /// <summary>
        /// Turns on or off the DotNetBar highlight drawn around a TextBoxX while it has focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxXFocusHighlightEnabled(object target, bool value)
        {
            ((DevComponents.DotNetBar.Controls.TextBoxX) target).FocusHighlightEnabled = value;
        }

        /// <summary>
        /// Sets Input_字符输入控制 on Frame.TextNumBox using its own enum type of the same name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumBoxCharInputControl(object target, Frame.TextNumBox.enum_字符输入控制 value)
        {
            ((Frame.TextNumBox) target).Input_字符输入控制 = value;
        }

        /// <summary>
        /// Sets InputType on Frame.TextNumBox using its enumInputType enum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumBoxInputType(object target, Frame.TextNumBox.enumInputType value)
        {
            ((Frame.TextNumBox) target).InputType = value;
        }

        /// <summary>
        /// Cast to TextBoxBase, so it applies to any text box derived from it; zero means no limit
        /// other than the system's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxMaxLength(object target, int value)
        {
            ((TextBoxBase) target).MaxLength = value;
        }

        /// <summary>
        /// Hides or shows any control; hidden controls stay in the form's control tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object target, bool value)
        {
            ((Control) target).Visible = value;
        }

        /// <summary>
        /// Raised on every change to Text, from typing or from code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlTextChanged(object target, object value)
        {
            ((Control) target).TextChanged += (EventHandler) value;
        }

        /// <summary>
        /// Raised when focus moves off the control, paired with the Enter handler from
        /// AddControlEnter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlLeave(object target, object value)
        {
            ((Control) target).Leave += (EventHandler) value;
        }

        /// <summary>
        /// When true, the DateTimeInput can show no date instead of always holding a value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDateTimeInputAllowEmptyState(object target, bool value)
        {
            ((DevComponents.Editors.DateTimeAdv.DateTimeInput) target).AllowEmptyState = value;
        }

        /// <summary>
        /// Returns the background ElementStyle of a DevComponents editor, as object, for
        /// SetElementStyleBackColor and the other ElementStyle setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVisualControlBackgroundStyle(object target) => 
            ((DevComponents.Editors.VisualControlBase) target).BackgroundStyle;

        /// <summary>
        /// Sets the first background color of a DotNetBar ElementStyle, such as the one from
        /// GetVisualControlBackgroundStyle or GetTextBoxXBorder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBackColor(object target, Color value)
        {
            ((DevComponents.DotNetBar.ElementStyle) target).BackColor = value;
        }

        /// <summary>
        /// Returns the settings of the drop-down button of a DateTimeInput, as object, for
        /// SetInputButtonShortcut.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDateTimeInputButtonDropDown(object target) => 
            ((DevComponents.Editors.DateTimeAdv.DateTimeInput) target).ButtonDropDown;

        /// <summary>
        /// Binds a keyboard shortcut to the input button settings read by
        /// GetDateTimeInputButtonDropDown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetInputButtonShortcut(object target, DevComponents.DotNetBar.eShortcut value)
        {
            ((DevComponents.Editors.InputButtonSettings) target).Shortcut = value;
        }

        /// <summary>
        /// Custom format string for showing the date; it takes effect only with the matching custom
        /// Format value set through SetDateTimeInputFormat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDateTimeInputCustomFormat(object target, object value)
        {
            ((DevComponents.Editors.DateTimeAdv.DateTimeInput) target).CustomFormat = (string) value;
        }

        /// <summary>
        /// Focus highlight switch for DevComponents editor controls, separate from the TextBoxX
        /// version above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisualControlFocusHighlightEnabled(object target, bool value)
        {
            ((DevComponents.Editors.VisualControlBase) target).FocusHighlightEnabled = value;
        }

        /// <summary>
        /// Font is cast from object; DevComponents controls derived from Control accept it the same
        /// way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object target, object value)
        {
            ((Control) target).Font = (Font) value;
        }

        /// <summary>
        /// Chooses how the DateTimeInput shows its value, including the custom mode that uses
        /// SetDateTimeInputCustomFormat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDateTimeInputFormat(object target, DevComponents.Editors.eDateTimePickerFormat value)
        {
            ((DevComponents.Editors.DateTimeAdv.DateTimeInput) target).Format = value;
        }

        /// <summary>
        /// Returns the calendar shown in the DateTimeInput's drop-down, as object, for the
        /// MonthCalendarItem helpers below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDateTimeInputMonthCalendar(object target) => 
            ((DevComponents.Editors.DateTimeAdv.DateTimeInput) target).MonthCalendar;

        /// <summary>
        /// Dates in this array are marked every year on the same month and day; the array cast lets
        /// null through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMonthCalendarAnnuallyMarkedDates(object target, object value)
        {
            ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem) target).AnnuallyMarkedDates = (DateTime[]) value;
        }

        /// <summary>
        /// Returns the background ElementStyle of a DevComponents calendar, as object, for the
        /// ElementStyle setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCalendarBackgroundStyle(object target) => 
            ((DevComponents.Editors.DateTimeAdv.CalendarBase) target).BackgroundStyle;

        /// <summary>
        /// Live system window background color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWindowColor() => 
            SystemColors.Window;

        /// <summary>
        /// Returns the style of the calendar's command area, as object, for the ElementStyle
        /// setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMonthCalendarCommandsBackgroundStyle(object target) => 
            ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem) target).CommandsBackgroundStyle;

        /// <summary>
        /// Picks the second gradient color from the DotNetBar color scheme instead of a fixed
        /// color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBackColor2SchemePart(object target, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ElementStyle) target).BackColor2SchemePart = value;
        }

        /// <summary>
        /// Angle in degrees of the gradient between the two background colors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBackColorGradientAngle(object target, int value)
        {
            ((DevComponents.DotNetBar.ElementStyle) target).BackColorGradientAngle = value;
        }

        /// <summary>
        /// Picks the first background color from the color scheme, so it follows scheme changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBackColorSchemePart(object target, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ElementStyle) target).BackColorSchemePart = value;
        }

        /// <summary>
        /// Sets only the top border line type of the ElementStyle; the other sides keep their own
        /// settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBorderTop(object target, DevComponents.DotNetBar.eStyleBorderType value)
        {
            ((DevComponents.DotNetBar.ElementStyle) target).BorderTop = value;
        }
    }
}

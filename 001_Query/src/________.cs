/*
 * Static helpers on the report form. Each one takes an untyped target, and usually a value, casts
 * the target to one concrete WinForms, DevComponents, Frame or BackgroundWorker type, then does a
 * single thing: sets one property, appends a range, attaches one event handler, or finishes
 * initialization or layout. The Get* methods instead return a system or named color, or a
 * sub-object of the target that other helpers here can cast and modify. The setters keep no state
 * of their own, so their whole effect lands on the object passed in, and the caller decides in
 * what order a grid, its columns, styles, controls and the form get configured. A target of the
 * wrong type throws InvalidCastException at the cast, and a null target throws
 * NullReferenceException. Values typed as object are cast too, so a mismatched value fails there,
 * while null passes through unchanged. Every method carries NoInlining, so the JIT never inlines
 * it and each call keeps its own stack frame.
 */
using System.Runtime.CompilerServices;
using Frame;

namespace Query {
    public partial class FrmQ_商品进销情况报表 : FrmBaseFrame {
        /// <summary>
        /// Assigns isToExcelAndPrint on the dgvToolButton. Together with the other SetToolButton*
        /// helpers it configures one tool button a field at a time, and each call overwrites only
        /// its own property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolButtonExportAndPrint(object target, bool value) {
            ((Frame.MyControls.dgvToolButton)target).isToExcelAndPrint = value;
        }

        /// <summary>
        /// ToolStripDropDownDirection is the WinForms enum for where a drop-down opens relative to
        /// its owner, for example BelowLeft or AboveRight. It is stored in menuLocation unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolButtonMenuLocation(object target, System.Windows.Forms.ToolStripDropDownDirection value) {
            ((Frame.MyControls.dgvToolButton)target).menuLocation = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object target, object value) {
            ((System.Windows.Forms.Control)target).Name = (string)value;
        }

        /// <summary>
        /// NoShowColumns receives one string that is only cast, not split or checked here, so
        /// whatever format dgvToolButton expects must already be in the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolButtonNoShowColumns(object target, object value) {
            ((Frame.MyControls.dgvToolButton)target).NoShowColumns = (string)value;
        }

        /// <summary>
        /// TabIndex orders Tab focus among siblings in the same container. A negative value throws
        /// ArgumentOutOfRangeException, and siblings with equal values fall back to z-order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object target, int value) {
            ((System.Windows.Forms.Control)target).TabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolButtonEndText(object target, object value) {
            ((Frame.MyControls.dgvToolButton)target).TheEndText = (string)value;
        }

        /// <summary>
        /// Works like SetToolButtonEndText: each stores one string on the same dgvToolButton, and
        /// setting one leaves the other untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolButtonHeaderText(object target, object value) {
            ((Frame.MyControls.dgvToolButton)target).TheHeaderText = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAllowDrop(object target, bool value) {
            ((System.Windows.Forms.Control)target).AllowDrop = value;
        }

        /// <summary>
        /// With AllowUserToAddRows true the grid shows an extra empty row at the bottom for new
        /// entries. That row counts in Rows.Count, so code that loops over rows must skip it via
        /// IsNewRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridAllowUserToAddRows(object target, bool value) {
            ((System.Windows.Forms.DataGridView)target).AllowUserToAddRows = value;
        }

        /// <summary>
        /// Governs only deletion by the user with the Delete key; rows removed from code are not
        /// affected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridAllowUserToDeleteRows(object target, bool value) {
            ((System.Windows.Forms.DataGridView)target).AllowUserToDeleteRows = value;
        }

        /// <summary>
        /// Controls only dragging of row header borders; row heights set in code still apply.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridAllowUserToResizeRows(object target, bool value) {
            ((System.Windows.Forms.DataGridView)target).AllowUserToResizeRows = value;
        }

        /// <summary>
        /// DataGridViewContentAlignment combines vertical and horizontal placement, for example
        /// MiddleRight. NotSet leaves the value to be inherited from the style underneath.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleAlignment(object target, System.Windows.Forms.DataGridViewContentAlignment value) {
            ((System.Windows.Forms.DataGridViewCellStyle)target).Alignment = value;
        }

        /// <summary>
        /// SystemColors values follow the current Windows color scheme, so this and the other
        /// SystemColors getters give colors that depend on the theme rather than fixed ARGB values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetGradientActiveCaptionColor() {
            return System.Drawing.SystemColors.GradientActiveCaption;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleBackColor(object target, System.Drawing.Color value) {
            ((System.Windows.Forms.DataGridViewCellStyle)target).BackColor = value;
        }

        /// <summary>
        /// A null Font in a cell style means not set, so the cell takes its font from the next
        /// style in the inheritance chain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleFont(object target, object value) {
            ((System.Windows.Forms.DataGridViewCellStyle)target).Font = (System.Drawing.Font)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetWindowTextColor() {
            return System.Drawing.SystemColors.WindowText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleForeColor(object target, System.Drawing.Color value) {
            ((System.Windows.Forms.DataGridViewCellStyle)target).ForeColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetHighlightColor() {
            return System.Drawing.SystemColors.Highlight;
        }

        /// <summary>
        /// SelectionBackColor and SelectionForeColor apply only to selected cells. The Highlight
        /// and HighlightText getters next to them give the system's matching pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleSelectionBackColor(object target, System.Drawing.Color value) {
            ((System.Windows.Forms.DataGridViewCellStyle)target).SelectionBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetHighlightTextColor() {
            return System.Drawing.SystemColors.HighlightText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleSelectionForeColor(object target, System.Drawing.Color value) {
            ((System.Windows.Forms.DataGridViewCellStyle)target).SelectionForeColor = value;
        }

        /// <summary>
        /// The header style applies to column header cells only. While EnableHeadersVisualStyles is
        /// true and visual styles are active, its back color is not drawn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeadersDefaultCellStyle(object target, object value) {
            ((System.Windows.Forms.DataGridView)target).ColumnHeadersDefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)value;
        }

        /// <summary>
        /// ColumnHeadersHeight must lie between 4 and 32768, otherwise the setter throws
        /// ArgumentOutOfRangeException. Under the AutoSize size mode the grid computes the height
        /// itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeadersHeight(object target, int value) {
            ((System.Windows.Forms.DataGridView)target).ColumnHeadersHeight = value;
        }

        /// <summary>
        /// DisableResizing fixes the header height at ColumnHeadersHeight, EnableResizing lets the
        /// user drag it, and AutoSize fits it to the header content.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeadersHeightSizeMode(object target, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode value) {
            ((System.Windows.Forms.DataGridView)target).ColumnHeadersHeightSizeMode = value;
        }

        /// <summary>
        /// AddRange appends the columns in array order, which becomes their initial display order.
        /// A null array throws ArgumentNullException, and a column that already belongs to a grid
        /// cannot be added again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridColumns(object target, object value) {
            ((System.Windows.Forms.DataGridViewColumnCollection)target).AddRange((System.Windows.Forms.DataGridViewColumn[])value);
        }

        /// <summary>
        /// Window is the system background for text-entry areas; ControlText and Control, returned
        /// below, are the text and face colors of standard controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetWindowColor() {
            return System.Drawing.SystemColors.Window;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetControlTextColor() {
            return System.Drawing.SystemColors.ControlText;
        }

        /// <summary>
        /// True wraps text within the cell width, False keeps it on one line, and NotSet inherits
        /// the setting from the enclosing style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleWrapMode(object target, System.Windows.Forms.DataGridViewTriState value) {
            ((System.Windows.Forms.DataGridViewCellStyle)target).WrapMode = value;
        }

        /// <summary>
        /// DefaultCellStyle is the base of the grid's style inheritance. Column, row and cell
        /// styles override only the properties they set themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridDefaultCellStyle(object target, object value) {
            ((System.Windows.Forms.DataGridView)target).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColor(object target, System.Drawing.Color value) {
            ((System.Windows.Forms.DataGridView)target).GridColor = value;
        }

        /// <summary>
        /// With MultiSelect false, only one cell, row or column can be selected at a time,
        /// depending on SelectionMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridMultiSelect(object target, bool value) {
            ((System.Windows.Forms.DataGridView)target).MultiSelect = value;
        }

        /// <summary>
        /// With the grid ReadOnly, the user cannot edit any cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridReadOnly(object target, bool value) {
            ((System.Windows.Forms.DataGridView)target).ReadOnly = value;
        }

        /// <summary>
        /// RowHeadersWidth must be between 4 and 32768, otherwise ArgumentOutOfRangeException is
        /// thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridRowHeadersWidth(object target, int value) {
            ((System.Windows.Forms.DataGridView)target).RowHeadersWidth = value;
        }

        /// <summary>
        /// Returns the grid's RowTemplate row itself, a DataGridViewRow and therefore a band, so
        /// SetRowHeight and SetBandResizable accept it. Changes made to it apply to rows the grid
        /// creates afterwards, not to rows already present.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRowTemplate(object target) {
            return ((System.Windows.Forms.DataGridView)target).RowTemplate;
        }

        /// <summary>
        /// A height below the row's MinimumHeight or above 65536 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object target, int value) {
            ((System.Windows.Forms.DataGridViewRow)target).Height = value;
        }

        /// <summary>
        /// Resizable is declared on DataGridViewBand, the common base of rows and columns, so this
        /// accepts either. NotSet defers to the grid's AllowUserToResize* setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandResizable(object target, System.Windows.Forms.DataGridViewTriState value) {
            ((System.Windows.Forms.DataGridViewBand)target).Resizable = value;
        }

        /// <summary>
        /// Setting FullColumnSelect or ColumnHeaderSelect while any column's SortMode is Automatic
        /// throws InvalidOperationException, so sort modes must be set to something else first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridSelectionMode(object target, System.Windows.Forms.DataGridViewSelectionMode value) {
            ((System.Windows.Forms.DataGridView)target).SelectionMode = value;
        }

        /// <summary>
        /// DataPropertyName binds the column to the DataSource property or table column with that
        /// name; an empty name leaves the column unbound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnDataPropertyName(object target, object value) {
            ((System.Windows.Forms.DataGridViewColumn)target).DataPropertyName = (string)value;
        }

        /// <summary>
        /// The column Name is the key used by Columns[name] lookups, separate from the header text
        /// the user sees.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object target, object value) {
            ((System.Windows.Forms.DataGridViewColumn)target).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandReadOnly(object target, bool value) {
            ((System.Windows.Forms.DataGridViewBand)target).ReadOnly = value;
        }

        /// <summary>
        /// Format is a .NET format string applied to values that implement IFormattable. For
        /// example, "N2" turns 1234.5 into "1,234.50" under an en-US culture. Values that are not
        /// formattable ignore it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleFormat(object target, object value) {
            ((System.Windows.Forms.DataGridViewCellStyle)target).Format = (string)value;
        }

        /// <summary>
        /// Assigning a band's DefaultCellStyle replaces the whole style object. Properties left
        /// unset in it fall back to the grid's DefaultCellStyle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandDefaultCellStyle(object target, object value) {
            ((System.Windows.Forms.DataGridViewBand)target).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)value;
        }

        /// <summary>
        /// A width below MinimumWidth or above 65536 throws ArgumentOutOfRangeException. With
        /// AutoSizeMode set to Fill, the grid recomputes the width from FillWeight instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object target, int value) {
            ((System.Windows.Forms.DataGridViewColumn)target).Width = value;
        }

        /// <summary>
        /// NotSortable disables sorting by header click, Automatic sorts on click, and Programmatic
        /// shows sort glyphs only when code sorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxColumnSortMode(object target, System.Windows.Forms.DataGridViewColumnSortMode value) {
            ((System.Windows.Forms.DataGridViewTextBoxColumn)target).SortMode = value;
        }

        /// <summary>
        /// A hidden band keeps its data and can still be read from code; only its display is
        /// suppressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandVisible(object target, bool value) {
            ((System.Windows.Forms.DataGridViewBand)target).Visible = value;
        }

        /// <summary>
        /// NullValue is what a cell displays for null or DBNull values, for example a 0 or a dash.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleNullValue(object target, object value) {
            ((System.Windows.Forms.DataGridViewCellStyle)target).NullValue = value;
        }

        /// <summary>
        /// With AutoSize true, the control sizes itself to its content within MinimumSize and
        /// MaximumSize, so Width and Height set in code do not stick.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object target, bool value) {
            ((System.Windows.Forms.Control)target).AutoSize = value;
        }

        /// <summary>
        /// Color.Transparent has alpha 0. As a BackColor it is accepted only by controls that
        /// support transparent back colors, such as Label; other controls throw ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetTransparentColor() {
            return System.Drawing.Color.Transparent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object target, System.Drawing.Color value) {
            ((System.Windows.Forms.Control)target).BackColor = value;
        }

        /// <summary>
        /// ContentAlignment places the text in one of nine positions inside the label's bounds,
        /// which is visible only when the label is larger than its text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelTextAlign(object target, System.Drawing.ContentAlignment value) {
            ((System.Windows.Forms.Label)target).TextAlign = value;
        }

        /// <summary>
        /// Returns the TextBoxX Border object, whose type is the ElementStyle that the SetStyle*
        /// helpers below cast to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextBoxBorder(object target) {
            return ((DevComponents.DotNetBar.Controls.TextBoxX)target).Border;
        }

        /// <summary>
        /// eStyleBorderType chooses the line kind for the bottom edge; its color and width are
        /// separate properties set by the next two helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderBottom(object target, DevComponents.DotNetBar.eStyleBorderType value) {
            ((DevComponents.DotNetBar.ElementStyle)target).BorderBottom = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderBottomColor(object target, System.Drawing.Color value) {
            ((DevComponents.DotNetBar.ElementStyle)target).BorderBottomColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderBottomWidth(object target, int value) {
            ((DevComponents.DotNetBar.ElementStyle)target).BorderBottomWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleClass(object target, object value) {
            ((DevComponents.DotNetBar.ElementStyle)target).Class = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxLineColor(object target, System.Drawing.Color value) {
            ((Frame.TextBoxLine)target).LineColor = value;
        }

        /// <summary>
        /// A read-only text box still lets the user select and copy text and can still take focus;
        /// only editing is blocked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxReadOnly(object target, bool value) {
            ((System.Windows.Forms.TextBoxBase)target).ReadOnly = value;
        }

        /// <summary>
        /// DropDownList limits the box to its items with no free text, DropDown allows typing, and
        /// Simple keeps the list always open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboBoxDropDownStyle(object target, System.Windows.Forms.ComboBoxStyle value) {
            ((System.Windows.Forms.ComboBox)target).DropDownStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListFormattingEnabled(object target, bool value) {
            ((System.Windows.Forms.ListControl)target).FormattingEnabled = value;
        }

        /// <summary>
        /// Returns the combo box's live ObjectCollection, so items added through AddComboBoxItems
        /// change the box's list directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboBoxItems(object target) {
            return ((System.Windows.Forms.ComboBox)target).Items;
        }

        /// <summary>
        /// AddRange appends the items in array order, or keeps them sorted if the combo box's
        /// Sorted is true. A null array throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboBoxItems(object target, object value) {
            ((System.Windows.Forms.ComboBox.ObjectCollection)target).AddRange((object[])value);
        }

        /// <summary>
        /// A Font set on a container is inherited by child controls that have not set their own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object target, object value) {
            ((System.Windows.Forms.Control)target).Font = (System.Drawing.Font)value;
        }

        /// <summary>
        /// Azure is a fixed named color with the same ARGB on every machine, unlike the
        /// SystemColors getters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetAzureColor() {
            return System.Drawing.Color.Azure;
        }

        /// <summary>
        /// ForeColor is inherited like Font: children without their own value take the parent's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object target, System.Drawing.Color value) {
            ((System.Windows.Forms.Control)target).ForeColor = value;
        }

        /// <summary>
        /// Each += adds one more subscription. Attaching the same handler twice makes it run twice
        /// per click, and none of these helpers removes handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlClick(object target, object value) {
            ((System.Windows.Forms.Control)target).Click += (System.EventHandler)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonColorTable(object target, DevComponents.DotNetBar.eButtonColor value) {
            ((DevComponents.DotNetBar.ButtonX)target).ColorTable = value;
        }

        /// <summary>
        /// The DateTime is assigned as passed, including its time of day and Kind; nothing here
        /// trims it to a date.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDateIntervalCurrentDate(object target, System.DateTime value) {
            ((Common.DateInterval)target)._CurrentDate = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDateIntervalHorizontal(object target, bool value) {
            ((Common.DateInterval)target)._IsHorizontal = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlMaximumSize(object target, System.Drawing.Size value) {
            ((System.Windows.Forms.Control)target).MaximumSize = value;
        }

        /// <summary>
        /// Setting a MinimumSize larger than the current MaximumSize raises MaximumSize to match.
        /// In MaximumSize, a dimension of 0 means that dimension has no limit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlMinimumSize(object target, System.Drawing.Size value) {
            ((System.Windows.Forms.Control)target).MinimumSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxFocusHighlight(object target, bool value) {
            ((DevComponents.DotNetBar.Controls.TextBoxX)target).FocusHighlightEnabled = value;
        }

        /// <summary>
        /// ImeMode sets the input method editor state when the control gets focus; Inherit takes
        /// the parent's mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlImeMode(object target, System.Windows.Forms.ImeMode value) {
            ((System.Windows.Forms.Control)target).ImeMode = value;
        }

        /// <summary>
        /// The watermark shows only while the text box is empty and never becomes part of Text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxWatermark(object target, object value) {
            ((DevComponents.DotNetBar.Controls.TextBoxX)target).WatermarkText = (string)value;
        }

        /// <summary>
        /// When users drag headers to reorder columns, DisplayIndex changes but the Index used by
        /// Columns[i] does not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridAllowUserToOrderColumns(object target, bool value) {
            ((System.Windows.Forms.DataGridView)target).AllowUserToOrderColumns = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetControlColor() {
            return System.Drawing.SystemColors.Control;
        }

        /// <summary>
        /// Hiding row headers removes the selector column, so RowHeadersWidth then has no visible
        /// effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridRowHeadersVisible(object target, bool value) {
            ((System.Windows.Forms.DataGridView)target).RowHeadersVisible = value;
        }

        /// <summary>
        /// CurrentCell can be null when this event fires, for example after rows are cleared, so a
        /// handler should check for null before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridCurrentCellChanged(object target, object value) {
            ((System.Windows.Forms.DataGridView)target).CurrentCellChanged += (System.EventHandler)value;
        }

        /// <summary>
        /// With Fill, the column shares the width left over by non-fill columns in proportion to
        /// its FillWeight.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnAutoSizeMode(object target, System.Windows.Forms.DataGridViewAutoSizeColumnMode value) {
            ((System.Windows.Forms.DataGridViewColumn)target).AutoSizeMode = value;
        }

        /// <summary>
        /// FillWeight must be above 0 and at most 65535, and the sum over all columns may not
        /// exceed 65535, otherwise InvalidOperationException is thrown. For example, Fill columns
        /// weighted 100 and 300 split 400 free pixels into 100 and 300.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnFillWeight(object target, float value) {
            ((System.Windows.Forms.DataGridViewColumn)target).FillWeight = value;
        }

        /// <summary>
        /// With UseVisualStyleBackColor true and visual styles on, the background comes from the
        /// visual style and BackColor is not seen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonUseVisualStyleBackColor(object target, bool value) {
            ((System.Windows.Forms.ButtonBase)target).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// If this handler is attached before Checked is set, the assignment raises CheckedChanged
        /// at once, so the order of these two calls decides whether the handler runs during setup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRadioCheckedChanged(object target, object value) {
            ((System.Windows.Forms.RadioButton)target).CheckedChanged += (System.EventHandler)value;
        }

        /// <summary>
        /// With AutoCheck on, checking one radio button unchecks the others in the same container,
        /// and each of them also raises CheckedChanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(object target, bool value) {
            ((System.Windows.Forms.RadioButton)target).Checked = value;
        }

        /// <summary>
        /// TabStop false takes the button out of the Tab order; it stays clickable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object target, bool value) {
            ((System.Windows.Forms.RadioButton)target).TabStop = value;
        }

        /// <summary>
        /// HideSelection false keeps the selected node highlighted after the tree loses focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeHideSelection(object target, bool value) {
            ((System.Windows.Forms.TreeView)target).HideSelection = value;
        }

        /// <summary>
        /// ItemHeight must be at least 1 and below Int16.MaxValue, otherwise
        /// ArgumentOutOfRangeException is thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeItemHeight(object target, int value) {
            ((System.Windows.Forms.TreeView)target).ItemHeight = value;
        }

        /// <summary>
        /// AfterSelect fires for selections made by the user and for SelectedNode set from code;
        /// e.Action tells which kind occurred.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTreeAfterSelect(object target, object value) {
            ((System.Windows.Forms.TreeView)target).AfterSelect += (System.Windows.Forms.TreeViewEventHandler)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterTabStop(object target, bool value) {
            ((System.Windows.Forms.Splitter)target).TabStop = value;
        }

        /// <summary>
        /// ReportProgress throws InvalidOperationException unless WorkerReportsProgress is true, so
        /// this must be set before DoWork reports anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWorkerReportsProgress(object target, bool value) {
            ((System.ComponentModel.BackgroundWorker)target).WorkerReportsProgress = value;
        }

        /// <summary>
        /// DoWork handlers run on a thread-pool thread and must not touch controls directly; they
        /// hand their result back through e.Result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddWorkerDoWork(object target, object value) {
            ((System.ComponentModel.BackgroundWorker)target).DoWork += (System.ComponentModel.DoWorkEventHandler)value;
        }

        /// <summary>
        /// ProgressChanged is raised through the synchronization context captured by
        /// RunWorkerAsync. When that call is made on the UI thread, this handler runs there and may
        /// update controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddWorkerProgressChanged(object target, object value) {
            ((System.ComponentModel.BackgroundWorker)target).ProgressChanged += (System.ComponentModel.ProgressChangedEventHandler)value;
        }

        /// <summary>
        /// RunWorkerCompleted is raised the same way. An exception thrown in DoWork arrives in
        /// e.Error, and reading e.Result then throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddWorkerRunWorkerCompleted(object target, object value) {
            ((System.ComponentModel.BackgroundWorker)target).RunWorkerCompleted += (System.ComponentModel.RunWorkerCompletedEventHandler)value;
        }

        /// <summary>
        /// ClientSize excludes the title bar and borders, so the form's outer Size ends up larger
        /// than the value given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object target, System.Drawing.Size value) {
            ((System.Windows.Forms.Form)target).ClientSize = value;
        }

        /// <summary>
        /// Uses the same cast to Control as SetControlName, so it accepts the form or any other
        /// control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object target, object value) {
            ((System.Windows.Forms.Control)target).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormLoad(object target, object value) {
            ((System.Windows.Forms.Form)target).Load += (System.EventHandler)value;
        }

        /// <summary>
        /// Shown fires once, after the form is first displayed, whereas Load fires before the form
        /// appears.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormShown(object target, object value) {
            ((System.Windows.Forms.Form)target).Shown += (System.EventHandler)value;
        }

        /// <summary>
        /// ResumeLayout(true) runs any pending layout at once, while false only ends the
        /// suspension. Each call pairs with a SuspendLayout on the same control, and layout stays
        /// suspended until the counts match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object target, bool value) {
            ((System.Windows.Forms.Control)target).ResumeLayout(value);
        }

        /// <summary>
        /// EndInit completes an initialization that BeginInit started on the same object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object target) {
            ((System.ComponentModel.ISupportInitialize)target).EndInit();
        }

        /// <summary>
        /// PerformLayout forces a layout pass now, but while layout is suspended the pass is only
        /// recorded as pending.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object target) {
            ((System.Windows.Forms.Control)target).PerformLayout();
        }

        /// <summary>
        /// The body matches ResumeControlLayout; both cast to Control, so either one releases the
        /// form's suspended layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object target, bool value) {
            ((System.Windows.Forms.Control)target).ResumeLayout(value);
        }
    }
}

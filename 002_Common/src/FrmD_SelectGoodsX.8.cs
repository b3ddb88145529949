/*
 * Gives the dialog's setup code a set of small static helpers. Each one takes an object-typed
 * target, casts it to one WinForms, DevComponents or Frame type, and then sets one property, adds
 * one event handler, or returns a colour or a child collection. The getters (GetComboBoxExItems,
 * GetToolStripItems, GetGridRowTemplate, GetTextBoxBorder, GetBaseItemBackgroundStyle) return
 * objects that a matching Add or Set helper casts again, so these calls come in pairs. The file
 * ends with lookup helpers that route text ids to StringCommon, settings to Frame.IniSetting,
 * rights checks to the operator's rights, and record queries to the Parameters business classes.
 * Every wrapper carries NoInlining, so each call keeps its own stack frame, and a target of the
 * wrong type throws InvalidCastException at the cast.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Frame;
using Parameters;

namespace Common
{
    public partial class FrmD_SelectGoodsX : FrmBaseDialog
    {
        /// <summary>
        /// Casts target to ComboBox before setting ItemHeight, so any other kind of object throws
        /// InvalidCastException; the same cast-then-assign shape repeats in each wrapper below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboBoxItemHeight(object target, int value)
        {
            ((ComboBox)target).ItemHeight = value;
        }

        /// <summary>
        /// ComboBoxEx derives from ComboBox, so the returned object is a ComboBox.ObjectCollection
        /// and can be passed straight to AddComboBoxItems.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboBoxExItems(object target)
        {
            return ((DevComponents.DotNetBar.Controls.ComboBoxEx)target).Items;
        }

        /// <summary>
        /// value must be an object array; a string[] also passes the cast through array covariance.
        /// AddRange appends the items in array order after any items already in the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboBoxItems(object target, object value)
        {
            ((ComboBox.ObjectCollection)target).AddRange((object[])value);
        }

        /// <summary>
        /// A null value casts to a null string without error and is stored as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboOption(object target, object value)
        {
            ((MyComboBox)target).option = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboBoxExStyle(object target, DevComponents.DotNetBar.eDotNetBarStyle value)
        {
            ((DevComponents.DotNetBar.Controls.ComboBoxEx)target).Style = value;
        }

        /// <summary>
        /// Uses +=, so calling this twice with the same delegate subscribes it twice, and the
        /// handler then runs twice per selection change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboSelectedIndexChangedHandler(object target, object value)
        {
            ((ComboBox)target).SelectedIndexChanged += (EventHandler)value;
        }

        /// <summary>
        /// The target is a DevComponents.Editors.ComboItem, an item object rather than a control,
        /// so the Control-based helpers do not apply to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboItemText(object target, object value)
        {
            ((DevComponents.Editors.ComboItem)target).Text = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object target, bool value)
        {
            ((Control)target).AutoSize = value;
        }

        /// <summary>
        /// The colour getters wrap one fixed or system colour each, so the value can be handed to a
        /// Color setter such as SetControlBackColor or SetGridCellStyleBackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// Control.BackColor throws ArgumentException for a partly transparent colour, such as the
        /// one from GetTransparentColor, on a control that does not support transparent
        /// backgrounds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object target, Color value)
        {
            ((Control)target).BackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object target, object value)
        {
            ((Control)target).Font = (Font)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object target, Color value)
        {
            ((Control)target).ForeColor = value;
        }

        /// <summary>
        /// Links the Frame dgvToolButton to the grid it works on; the other SetToolButton helpers
        /// set captions, header and end text, and menu direction on the same button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolButtonGridView(object target, object value)
        {
            ((Frame.MyControls.dgvToolButton)target).dgv_Using = (DataGridView)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolButtonExcelCaption(object target, object value)
        {
            ((Frame.MyControls.dgvToolButton)target).ExcelCaption = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolButtonExcelAndPrint(object target, bool value)
        {
            ((Frame.MyControls.dgvToolButton)target).isToExcelAndPrint = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolButtonMenuLocation(object target, ToolStripDropDownDirection value)
        {
            ((Frame.MyControls.dgvToolButton)target).menuLocation = value;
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
        /// With AllowUserToAddRows true, the grid shows an extra new-row line at the bottom that is
        /// counted in Rows.Count, so this switch changes the row counts other code sees.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridAllowAddRows(object target, bool value)
        {
            ((DataGridView)target).AllowUserToAddRows = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridAllowDeleteRows(object target, bool value)
        {
            ((DataGridView)target).AllowUserToDeleteRows = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridAllowColumnReorder(object target, bool value)
        {
            ((DataGridView)target).AllowUserToOrderColumns = value;
        }

        /// <summary>
        /// Works on a DataGridViewCellStyle object that is built up first and then assigned by a
        /// grid setter such as SetGridColumnHeaderDefaultStyle or SetGridDefaultCellStyle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridCellStyleAlignment(object target, DataGridViewContentAlignment value)
        {
            ((DataGridViewCellStyle)target).Alignment = value;
        }

        /// <summary>
        /// SystemColors values follow the user's Windows colour scheme, so these getters can return
        /// different colours on different machines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetSystemControlColor()
        {
            return SystemColors.Control;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridCellStyleBackColor(object target, Color value)
        {
            ((DataGridViewCellStyle)target).BackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridCellStyleFont(object target, object value)
        {
            ((DataGridViewCellStyle)target).Font = (Font)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWindowTextColor()
        {
            return SystemColors.WindowText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridCellStyleSelectionBackColor(object target, Color value)
        {
            ((DataGridViewCellStyle)target).SelectionBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetHighlightTextColor()
        {
            return SystemColors.HighlightText;
        }

        /// <summary>
        /// True wraps long text inside the cell, False cuts it off, and NotSet takes the mode from
        /// the next style up the inheritance chain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridCellStyleWrapMode(object target, DataGridViewTriState value)
        {
            ((DataGridViewCellStyle)target).WrapMode = value;
        }

        /// <summary>
        /// Header colours from this style show under Windows visual styles only when
        /// EnableHeadersVisualStyles is false (see SetGridHeadersVisualStyles); otherwise the theme
        /// draws the headers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeaderDefaultStyle(object target, object value)
        {
            ((DataGridView)target).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeaderSizeMode(object target, DataGridViewColumnHeadersHeightSizeMode value)
        {
            ((DataGridView)target).ColumnHeadersHeightSizeMode = value;
        }

        /// <summary>
        /// AddRange appends the columns in array order, so the array order becomes the
        /// left-to-right display order unless DisplayIndex is changed later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridColumns(object target, object value)
        {
            ((DataGridViewColumnCollection)target).AddRange((DataGridViewColumn[])value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlContextMenu(object target, object value)
        {
            ((Control)target).ContextMenuStrip = (ContextMenuStrip)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetSystemWindowColor()
        {
            return SystemColors.Window;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetSystemControlTextColor()
        {
            return SystemColors.ControlText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetSystemHighlightColor()
        {
            return SystemColors.Highlight;
        }

        /// <summary>
        /// The grid's DefaultCellStyle is the lowest level of style inheritance; column, row and
        /// cell styles all override it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridDefaultCellStyle(object target, object value)
        {
            ((DataGridView)target).DefaultCellStyle = (DataGridViewCellStyle)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridLineColor(object target, Color value)
        {
            ((DataGridView)target).GridColor = value;
        }

        /// <summary>
        /// DataGridViewX derives from DataGridView, so the same grid object can also go to every
        /// DataGridView helper here, but only this helper needs the derived type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridHighlightSelectedHeaders(object target, bool value)
        {
            ((DevComponents.DotNetBar.Controls.DataGridViewX)target).HighlightSelectedColumnHeaders = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridMultiSelect(object target, bool value)
        {
            ((DataGridView)target).MultiSelect = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridRowHeaderDefaultStyle(object target, object value)
        {
            ((DataGridView)target).RowHeadersDefaultCellStyle = (DataGridViewCellStyle)value;
        }

        /// <summary>
        /// RowHeadersWidth below the grid's minimum of 4 throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridRowHeaderWidth(object target, int value)
        {
            ((DataGridView)target).RowHeadersWidth = value;
        }

        /// <summary>
        /// RowsDefaultCellStyle overrides column and grid defaults but is itself overridden by the
        /// alternating-rows style, a row's own DefaultCellStyle and a cell's Style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridRowsDefaultStyle(object target, object value)
        {
            ((DataGridView)target).RowsDefaultCellStyle = (DataGridViewCellStyle)value;
        }

        /// <summary>
        /// RowTemplate is a DataGridViewRow, so the result fits SetGridRowHeight. Rows already in
        /// the grid keep their height; only rows created afterwards copy the template.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRowTemplate(object target)
        {
            return ((DataGridView)target).RowTemplate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridRowHeight(object target, int value)
        {
            ((DataGridViewRow)target).Height = value;
        }

        /// <summary>
        /// FullColumnSelect or ColumnHeaderSelect throws InvalidOperationException while any
        /// column's SortMode is Automatic, so in that case SetTextColumnSortMode has to run on
        /// those columns first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridSelectionMode(object target, DataGridViewSelectionMode value)
        {
            ((DataGridView)target).SelectionMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridCellDoubleClickHandler(object target, object value)
        {
            ((DataGridView)target).CellDoubleClick += (DataGridViewCellEventHandler)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridCellMouseDownHandler(object target, object value)
        {
            ((DataGridView)target).CellMouseDown += (DataGridViewCellMouseEventHandler)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridCurrentCellChangedHandler(object target, object value)
        {
            ((DataGridView)target).CurrentCellChanged += (EventHandler)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridScrollHandler(object target, object value)
        {
            ((DataGridView)target).Scroll += (ScrollEventHandler)value;
        }

        /// <summary>
        /// SelectionChanged and CurrentCellChanged can both fire for one move of the current cell;
        /// handlers added through these helpers run in the order they were subscribed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridSelectionChangedHandler(object target, object value)
        {
            ((DataGridView)target).SelectionChanged += (EventHandler)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlEnterHandler(object target, object value)
        {
            ((Control)target).Enter += (EventHandler)value;
        }

        /// <summary>
        /// DataPropertyName binds the column to a data-source field by name. A name that matches no
        /// field leaves the column's cells empty rather than throwing.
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
        /// Name is the key that Columns.Contains and the string indexer in Set_列可见 match against;
        /// it is separate from the HeaderText the user sees.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object target, object value)
        {
            ((DataGridViewColumn)target).Name = (string)value;
        }

        /// <summary>
        /// DataGridViewBand is the base class of both rows and columns, so this one helper sets
        /// ReadOnly on either kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandReadOnly(object target, bool value)
        {
            ((DataGridViewBand)target).ReadOnly = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object target, int value)
        {
            ((DataGridViewColumn)target).Width = value;
        }

        /// <summary>
        /// The format applies when a cell value is formattable; for example, "N2" shows 1234.5 as
        /// 1,234.50 under an English culture, and the separators follow the current culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleFormat(object target, object value)
        {
            ((DataGridViewCellStyle)target).Format = (string)value;
        }

        /// <summary>
        /// A column's DefaultCellStyle overrides the grid default, but row-level and cell styles
        /// still win over it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandDefaultCellStyle(object target, object value)
        {
            ((DataGridViewBand)target).DefaultCellStyle = (DataGridViewCellStyle)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object target)
        {
            // Returns the ToolStrip's ToolStripItemCollection for AddToolStripItems, which casts
            // it back.
            return ((ToolStrip)target).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object target, object value)
        {
            ((ToolStripItemCollection)target).AddRange((ToolStripItem[])value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object target, object value)
        {
            ((ToolStripItem)target).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object target, Size value)
        {
            ((ToolStripItem)target).Size = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object target, object value)
        {
            ((ToolStripItem)target).Text = (string)value;
        }

        /// <summary>
        /// Like the other Add helpers, this uses +=, so repeated calls stack the same handler and
        /// each click then runs it once per subscription.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItemClickHandler(object target, object value)
        {
            ((ToolStripItem)target).Click += (EventHandler)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonColor(object target, Color value)
        {
            ((MyButton)target).ButtonColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonText(object target, object value)
        {
            ((MyButton)target).ButtonText = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetLightPinkColor()
        {
            return Color.LightPink;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonGlowColor(object target, Color value)
        {
            ((MyButton)target).GlowColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImageAlign(object target, ContentAlignment value)
        {
            ((MyButton)target).ImageAlign = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonClickRoule(object target, bool value)
        {
            ((MyButton)target).isClickRoule = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonRoule(object target, bool value)
        {
            ((MyButton)target).isRoule = value;
        }

        /// <summary>
        /// Assigns with = instead of the +=, so a second call replaces the earlier delegate instead
        /// of adding to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonLabelClickHandler(object target, object value)
        {
            ((MyButton)target).labelClickHanderl = (EventHandler)value;
        }

        /// <summary>
        /// The only wrapper that does not cast value: Tag accepts any object, including null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object target, object value)
        {
            ((Control)target).Tag = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonTextAlign(object target, ContentAlignment value)
        {
            ((MyButton)target).TextAlign = value;
        }

        /// <summary>
        /// Both balloon helpers take the BalloonTip first and the control second; the caption and
        /// text are set for that control, so one BalloonTip can carry different text for several
        /// controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBalloonTipCaption(object balloonTip, object control, object text)
        {
            ((DevComponents.DotNetBar.BalloonTip)balloonTip).SetBalloonCaption((Control)control, (string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBalloonTipText(object balloonTip, object control, object text)
        {
            ((DevComponents.DotNetBar.BalloonTip)balloonTip).SetBalloonText((Control)control, (string)text);
        }

        /// <summary>
        /// With UseVisualStyleBackColor true, the theme draws the button background instead of any
        /// BackColor set on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonBaseVisualStyle(object target, bool value)
        {
            ((ButtonBase)target).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// CheckedChanged fires for the radio button being cleared as well as the one being
        /// checked, so a handler shared in a group runs twice per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRadioButtonCheckedChangedHandler(object target, object value)
        {
            ((RadioButton)target).CheckedChanged += (EventHandler)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextBoxBorder(object target)
        {
            // Border is a DevComponents ElementStyle, which SetElementStyleClass and the
            // bottom-border setters can work on.
            return ((DevComponents.DotNetBar.Controls.TextBoxX)target).Border;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementStyleClass(object target, object value)
        {
            ((DevComponents.DotNetBar.ElementStyle)target).Class = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxFocusHighlight(object target, bool value)
        {
            ((DevComponents.DotNetBar.Controls.TextBoxX)target).FocusHighlightEnabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlImeMode(object target, ImeMode value)
        {
            ((Control)target).ImeMode = value;
        }

        /// <summary>
        /// A MaxLength of 0 removes the limit down to the system maximum rather than blocking all
        /// input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxMaxLength(object target, int value)
        {
            ((TextBoxBase)target).MaxLength = value;
        }

        /// <summary>
        /// TextChanged also fires when code assigns Text, not only when the user types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlTextChangedHandler(object target, object value)
        {
            ((Control)target).TextChanged += (EventHandler)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelTextAlign(object target, ContentAlignment value)
        {
            ((Label)target).TextAlign = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBaseItemBackgroundStyle(object target)
        {
            // BackgroundStyle is an ElementStyle, so the result goes to the
            // SetElementStyleBorderBottom helpers that follow.
            return ((DevComponents.DotNetBar.BaseItemControl)target).BackgroundStyle;
        }

        /// <summary>
        /// Border type, colour and width are three separate setters on the same ElementStyle, so
        /// each has to be called to style the bottom edge fully.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBorderBottom(object target, DevComponents.DotNetBar.eStyleBorderType value)
        {
            ((DevComponents.DotNetBar.ElementStyle)target).BorderBottom = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBorderBottomColor(object target, Color value)
        {
            ((DevComponents.DotNetBar.ElementStyle)target).BorderBottomColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBorderBottomWidth(object target, int value)
        {
            ((DevComponents.DotNetBar.ElementStyle)target).BorderBottomWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLableLineColor(object target, Color value)
        {
            ((Frame.MyControls.LableLine)target).LineColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridHeadersVisualStyles(object target, bool value)
        {
            ((DataGridView)target).EnableHeadersVisualStyles = value;
        }

        /// <summary>
        /// RowPostPaint fires after each visible row is painted, so the handler runs once per row
        /// on every repaint and should stay cheap.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridRowPostPaintHandler(object target, object value)
        {
            ((DataGridView)target).RowPostPaint += (DataGridViewRowPostPaintEventHandler)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextColumnSortMode(object target, DataGridViewColumnSortMode value)
        {
            ((DataGridViewTextBoxColumn)target).SortMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelCanvasColor(object target, Color value)
        {
            ((DevComponents.DotNetBar.PanelEx)target).CanvasColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelColorSchemeStyle(object target, DevComponents.DotNetBar.eDotNetBarStyle value)
        {
            ((DevComponents.DotNetBar.PanelEx)target).ColorSchemeStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemStyleBorderWidth(object target, int value)
        {
            ((DevComponents.DotNetBar.ItemStyle)target).BorderWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGoodsTreeEditable(object target, bool value)
        {
            ((GoodsTree)target).canEditTree = value;
        }

        /// <summary>
        /// HideSelection false keeps the selected node highlighted while the tree does not have
        /// focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeViewHideSelection(object target, bool value)
        {
            ((TreeView)target).HideSelection = value;
        }

        /// <summary>
        /// TreeView.ItemHeight rejects values below 1 with ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeViewItemHeight(object target, int value)
        {
            ((TreeView)target).ItemHeight = value;
        }

        // The window's own lookups (nothing defined them): strings by number go to StringCommon, settings to
        // Frame.IniSetting (group "section/group", the key as name), rights to the operator's rights, goods, stock
        // rows and warehouses to Parameters by their IDs.
        enum Dictionary_主控件 { 商品资料, dgv_NowLib, 分类树 }

        /// <summary>
        /// Its single member has the explicit value 3, so (int)EnumgdvProcurePsDetail.check is 3.
        /// </summary>
        enum EnumgdvProcurePsDetail { check = 3 }

        /// <summary>
        /// Passes the number through unchanged; the text comes from StringCommon.GetString.
        /// </summary>
        static string Get_文本(int n) { return StringCommon.GetString(n); }

        /// <summary>
        /// Joins section and group with a slash into one group path; for example, section "A",
        /// group "B" and key "K" are read from group "A/B" under name "K".
        /// </summary>
        static string Read_配置(string section, string group, string key, string def)
        {
            return Frame.IniSetting.LoadGlobalSet(section + "/" + group, key, def);
        }

        /// <summary>
        /// Builds the group path the same way Read_配置 does, so a value written with a section,
        /// group and key triple is read back by the same triple.
        /// </summary>
        static void Write_配置(string section, string group, string key, string value)
        {
            Frame.IniSetting.SaveGlobalSet(section + "/" + group, key, value);
        }

        /// <summary>
        /// def is turned into text and used as the read default. The result then goes through
        /// int.TryParse, so stored "12" gives 12, while "abc" or "99999999999" (too large for int)
        /// gives def.
        /// </summary>
        static int Read_配置整数(string section, string group, string key, int def)
        {
            int i;
            return int.TryParse(Read_配置(section, group, key, def.ToString()), out i) ? i : def;
        }

        /// <summary>
        /// bool.TryParse accepts "True" or "false" in any case, with surrounding spaces; null, "1",
        /// "yes" and any other text fail the parse and give false.
        /// </summary>
        static bool Get_布尔值(string s)
        {
            bool b;
            return bool.TryParse(s, out b) && b;
        }

        /// <summary>
        /// Returns the rights as object; Is_有权限 casts them back to Parameters.os_Right.
        /// </summary>
        static object Get_当前权限() { return Parameters.biz_Right.os_NowOperatorRights; }

        /// <summary>
        /// Null rights give false without a call; a non-null object that is not an os_Right throws
        /// InvalidCastException at the cast.
        /// </summary>
        static bool Is_有权限(object rights, string module, string right)
        {
            return rights != null && ((Parameters.os_Right)rights).HaveRight(module, right);
        }

        /// <summary>
        /// Returns the ToString text of Frame.global_Set.en_版本名称.
        /// </summary>
        static string Get_版本标识() { return Frame.global_Set.en_版本名称.ToString(); }

        /// <summary>
        /// The read default is "True", but the stored text still goes through Get_布尔值, so any
        /// stored value that fails to parse turns the switch off.
        /// </summary>
        static bool Get_列显示设置() { return Get_布尔值(Read_配置(Get_文本(40338), Get_文本(40352), Get_文本(40790), "True")); }

        /// <summary>
        /// Unlike Get_商品 and Get_库存, which return object, this keeps the typed o_Lib result from
        /// biz_Lib.Query_oByID.
        /// </summary>
        static o_Lib Get_仓库(string id) { return biz_Lib.Query_oByID(id); }

        static object Get_商品(string id) { return biz_Goods.Query_oByID(id); }

        static object Get_库存(string id) { return biz_NowLib.Query_oByID(id); }

        /// <summary>
        /// Instance rather than static because it reads the window's own _queryStyle field.
        /// </summary>
        int Get_编码查询方式() { return _queryStyle; }

        /// <summary>
        /// Same pattern as Get_列显示设置: the default is "True", and any stored text that fails to
        /// parse gives false.
        /// </summary>
        static bool Is_拼音码查询() { return Get_布尔值(Read_配置(Get_文本(40338), Get_文本(40352), Get_文本(41134), "True")); }

        /// <summary>
        /// Returns its input unchanged; null stays null.
        /// </summary>
        static string Format_查询文本(string s) { return s; }

        /// <summary>Columns named by hidden strings that the grid has no column for are left as they are.</summary>
        static void Set_列可见(DataGridView dgv, string name, bool visible)
        {
            // The string indexer returns null for an unknown column name, so without the Contains
            // check a missing column would throw NullReferenceException when Visible is set.
            if (dgv.Columns.Contains(name))
                dgv.Columns[name].Visible = visible;
        }
    }
}

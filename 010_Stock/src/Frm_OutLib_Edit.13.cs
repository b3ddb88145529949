/*
 * Static adapters that take a control, grid, column, cell style, tool strip item or style element
 * typed as object, cast it to the concrete WinForms or DotNetBar type, and then set one property,
 * read one property or subscribe one event handler. Strings, fonts, styles, arrays and delegates
 * also arrive as object and are cast inside, while enums, colors, sizes and numbers arrive already
 * typed. The getters hand back live collections and style objects, so passing their result on to
 * AddColumnRange, AddToolStripItemRange, SetRowHeight or a border setter changes the original
 * object. No state is kept between calls; a wrongly typed target throws InvalidCastException and a
 * null target throws NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Frame;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Common;
using DevComponents.DotNetBar;
using Parameters;
using Frame.MyControls;

namespace Stock
{
    public partial class Frm_OutLib_Edit : Frame.FrmBaseSizeFrame
    {
        internal static void SetAutoSize(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).AutoSize = value;
        }

        /// <summary>
        /// Only controls whose style allows a transparent back color accept Color.Transparent, as
        /// returned by GetTransparent; other controls throw ArgumentException from this setter.
        /// </summary>
        internal static void SetBackColor(object control, Color value)
        {
            ((System.Windows.Forms.Control)control).BackColor = value;
        }

        /// <summary>
        /// The value is cast, not converted: null gives a null name, while any non-string object
        /// throws InvalidCastException. The same rule applies to every helper here that takes its
        /// value as object, such as fonts, styles and texts.
        /// </summary>
        internal static void SetName(object control, object value)
        {
            ((System.Windows.Forms.Control)control).Name = (string)value;
        }

        internal static void SetTabIndex(object control, int value)
        {
            ((System.Windows.Forms.Control)control).TabIndex = value;
        }

        internal static void SetDock(object control, DockStyle value)
        {
            ((System.Windows.Forms.Control)control).Dock = value;
        }

        internal static void SetAccessibleRole(object control, AccessibleRole value)
        {
            ((System.Windows.Forms.Control)control).AccessibleRole = value;
        }

        /// <summary>
        /// The target must be a DotNetBar ButtonX, and the same holds for the other button helpers.
        /// A plain WinForms Button fails the cast even though it is a Control.
        /// </summary>
        internal static void SetButtonColorTable(object button, eButtonColor value)
        {
            ((ButtonX)button).ColorTable = value;
        }

        internal static void SetFont(object control, object value)
        {
            ((System.Windows.Forms.Control)control).Font = (Font)value;
        }

        /// <summary>
        /// This cast needs a DotNetBar PopupItemControl, so it accepts a narrower set of targets
        /// than the Control-based setters around it.
        /// </summary>
        internal static void SetPopupStyle(object control, eDotNetBarStyle value)
        {
            ((PopupItemControl)control).Style = value;
        }

        internal static void SetButtonTextAlignment(object button, eButtonTextAlignment value)
        {
            ((ButtonX)button).TextAlignment = value;
        }

        internal static void SetButtonTooltip(object button, object value)
        {
            ((ButtonX)button).Tooltip = (string)value;
        }

        internal static void SetVisible(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).Visible = value;
        }

        /// <summary>
        /// Because += adds the handler to any already attached, subscribing the same delegate twice
        /// makes it run twice per click. This stacking applies to every Add helper in this class.
        /// </summary>
        internal static void AddClick(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).Click += (EventHandler)handler;
        }

        /// <summary>
        /// The grid value is cast with a reference cast, so null passes through unchanged while any
        /// object that is not a DataGridView throws.
        /// </summary>
        internal static void SetDgvUsing(object button, object value)
        {
            ((dgvToolButton)button).dgv_Using = (DataGridView)value;
        }

        internal static void SetExcelCaption(object button, object value)
        {
            ((dgvToolButton)button).ExcelCaption = (string)value;
        }

        internal static void SetIsToExcelAndPrint(object button, bool value)
        {
            ((dgvToolButton)button).isToExcelAndPrint = value;
        }

        /// <summary>
        /// This helper and the neighbouring dgvToolButton setters each assign one member directly
        /// and check nothing. Any combination of values is accepted here, in any order.
        /// </summary>
        internal static void SetMenuLocation(object button, ToolStripDropDownDirection value)
        {
            ((dgvToolButton)button).menuLocation = value;
        }

        internal static void SetNoShowColumns(object button, object value)
        {
            ((dgvToolButton)button).NoShowColumns = (string)value;
        }

        internal static void SetTheEndText(object button, object value)
        {
            ((dgvToolButton)button).TheEndText = (string)value;
        }

        internal static void SetTheHeaderText(object button, object value)
        {
            ((dgvToolButton)button).TheHeaderText = (string)value;
        }

        internal static void SetAllowDrop(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).AllowDrop = value;
        }

        internal static void SetAllowUserToOrderColumns(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToOrderColumns = value;
        }

        internal static void SetBackgroundColor(object grid, Color value)
        {
            ((DataGridView)grid).BackgroundColor = value;
        }

        internal static void SetClipboardCopyMode(object grid, DataGridViewClipboardCopyMode value)
        {
            ((DataGridView)grid).ClipboardCopyMode = value;
        }

        internal static void SetCellStyleAlignment(object style, DataGridViewContentAlignment value)
        {
            ((DataGridViewCellStyle)style).Alignment = value;
        }

        internal static Color GetWhiteSmoke()
        {
            return Color.WhiteSmoke;
        }

        internal static void SetCellStyleBackColor(object style, Color value)
        {
            ((DataGridViewCellStyle)style).BackColor = value;
        }

        internal static void SetCellStyleFont(object style, object value)
        {
            ((DataGridViewCellStyle)style).Font = (Font)value;
        }

        internal static Color GetWindowText()
        {
            // SystemColors values follow the current Windows color scheme, unlike the fixed Color
            // values returned by GetWhiteSmoke, GetBlue and GetTransparent.
            return SystemColors.WindowText;
        }

        internal static void SetCellStyleForeColor(object style, Color value)
        {
            ((DataGridViewCellStyle)style).ForeColor = value;
        }

        internal static Color GetGrayText()
        {
            return SystemColors.GrayText;
        }

        internal static void SetCellStyleSelectionBackColor(object style, Color value)
        {
            ((DataGridViewCellStyle)style).SelectionBackColor = value;
        }

        internal static Color GetHighlightText()
        {
            return SystemColors.HighlightText;
        }

        internal static void SetCellStyleSelectionForeColor(object style, Color value)
        {
            ((DataGridViewCellStyle)style).SelectionForeColor = value;
        }

        internal static void SetCellStyleWrapMode(object style, DataGridViewTriState value)
        {
            ((DataGridViewCellStyle)style).WrapMode = value;
        }

        internal static void SetColumnHeadersDefaultCellStyle(object grid, object value)
        {
            ((DataGridView)grid).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)value;
        }

        /// <summary>
        /// When SetColumnHeadersHeightSizeMode has chosen AutoSize, the grid computes the header
        /// height itself. A height set here only holds under EnableResizing or DisableResizing.
        /// </summary>
        internal static void SetColumnHeadersHeight(object grid, int value)
        {
            ((DataGridView)grid).ColumnHeadersHeight = value;
        }

        internal static void SetColumnHeadersHeightSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode value)
        {
            ((DataGridView)grid).ColumnHeadersHeightSizeMode = value;
        }

        internal static object GetColumns(object grid)
        {
            // The collection returned is the grid's own live column collection, typed as object so
            // that AddColumnRange can take it back and append to it.
            return ((DataGridView)grid).Columns;
        }

        /// <summary>
        /// The value must be an actual DataGridViewColumn array; a list or any other sequence
        /// throws InvalidCastException. New columns are appended after any already present.
        /// </summary>
        internal static void AddColumnRange(object columns, object value)
        {
            ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])value);
        }

        internal static Color GetControlText()
        {
            return SystemColors.ControlText;
        }

        internal static void SetGridDefaultCellStyle(object grid, object value)
        {
            ((DataGridView)grid).DefaultCellStyle = (DataGridViewCellStyle)value;
        }

        /// <summary>
        /// The edit mode decides what starts editing a cell, such as a keystroke, F2 or entering
        /// the cell. It therefore affects when the CellEnter, EditingControlShowing and CellEndEdit
        /// handlers below run.
        /// </summary>
        internal static void SetEditMode(object grid, DataGridViewEditMode value)
        {
            ((DataGridView)grid).EditMode = value;
        }

        internal static void SetGridColor(object grid, Color value)
        {
            ((DataGridView)grid).GridColor = value;
        }

        internal static void SetImeMode(object control, ImeMode value)
        {
            ((System.Windows.Forms.Control)control).ImeMode = value;
        }

        internal static void SetMultiSelect(object grid, bool value)
        {
            ((DataGridView)grid).MultiSelect = value;
        }

        internal static Color GetHighlight()
        {
            return SystemColors.Highlight;
        }

        internal static void SetRowHeadersDefaultCellStyle(object grid, object value)
        {
            ((DataGridView)grid).RowHeadersDefaultCellStyle = (DataGridViewCellStyle)value;
        }

        /// <summary>
        /// DataGridView rejects row header widths below 4 with ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetRowHeadersWidth(object grid, int value)
        {
            ((DataGridView)grid).RowHeadersWidth = value;
        }

        internal static object GetRowTemplate(object grid)
        {
            // The row template only shapes rows the grid creates afterwards. A height set on it
            // through SetRowHeight does not reach rows that already exist.
            return ((DataGridView)grid).RowTemplate;
        }

        internal static void SetRowHeight(object row, int value)
        {
            ((DataGridViewRow)row).Height = value;
        }

        internal static void SetShowCellToolTips(object grid, bool value)
        {
            ((DataGridView)grid).ShowCellToolTips = value;
        }

        internal static void AddCellEndEdit(object grid, object handler)
        {
            ((DataGridView)grid).CellEndEdit += (DataGridViewCellEventHandler)handler;
        }

        internal static void AddCellEnter(object grid, object handler)
        {
            ((DataGridView)grid).CellEnter += (DataGridViewCellEventHandler)handler;
        }

        internal static void AddCellLeave(object grid, object handler)
        {
            ((DataGridView)grid).CellLeave += (DataGridViewCellEventHandler)handler;
        }

        internal static void AddCellMouseDown(object grid, object handler)
        {
            ((DataGridView)grid).CellMouseDown += (DataGridViewCellMouseEventHandler)handler;
        }

        internal static void AddCellMouseUp(object grid, object handler)
        {
            ((DataGridView)grid).CellMouseUp += (DataGridViewCellMouseEventHandler)handler;
        }

        internal static void AddCellValidated(object grid, object handler)
        {
            ((DataGridView)grid).CellValidated += (DataGridViewCellEventHandler)handler;
        }

        /// <summary>
        /// Handlers get DataGridViewCellValidatingEventArgs. Setting Cancel there keeps the user in
        /// the cell, and CellValidated, subscribed through AddCellValidated, follows only when
        /// validation was not cancelled.
        /// </summary>
        internal static void AddCellValidating(object grid, object handler)
        {
            ((DataGridView)grid).CellValidating += (DataGridViewCellValidatingEventHandler)handler;
        }

        internal static void AddCellValueChanged(object grid, object handler)
        {
            ((DataGridView)grid).CellValueChanged += (DataGridViewCellEventHandler)handler;
        }

        internal static void AddColumnWidthChanged(object grid, object handler)
        {
            ((DataGridView)grid).ColumnWidthChanged += (DataGridViewColumnEventHandler)handler;
        }

        internal static void AddCurrentCellChanged(object grid, object handler)
        {
            ((DataGridView)grid).CurrentCellChanged += (EventHandler)handler;
        }

        /// <summary>
        /// Without a DataError handler, the grid shows its own error dialog when a cell value
        /// cannot be formatted, parsed or committed. Subscribing here lets the handler deal with
        /// those failures instead.
        /// </summary>
        internal static void AddDataError(object grid, object handler)
        {
            ((DataGridView)grid).DataError += (DataGridViewDataErrorEventHandler)handler;
        }

        /// <summary>
        /// The grid reuses its editing control across cells, so anything a handler attaches to
        /// e.Control stays attached for later cells unless it is detached.
        /// </summary>
        internal static void AddEditingControlShowing(object grid, object handler)
        {
            ((DataGridView)grid).EditingControlShowing += (DataGridViewEditingControlShowingEventHandler)handler;
        }

        internal static void AddRowsAdded(object grid, object handler)
        {
            ((DataGridView)grid).RowsAdded += (DataGridViewRowsAddedEventHandler)handler;
        }

        internal static void AddScroll(object grid, object handler)
        {
            ((DataGridView)grid).Scroll += (ScrollEventHandler)handler;
        }

        internal static void SetDataPropertyName(object column, object value)
        {
            ((DataGridViewColumn)column).DataPropertyName = (string)value;
        }

        internal static void SetHeaderText(object column, object value)
        {
            ((DataGridViewColumn)column).HeaderText = (string)value;
        }

        /// <summary>
        /// The column must be a DataGridViewTextBoxColumn; button or other column types throw
        /// InvalidCastException here and in SetTextBoxSortMode.
        /// </summary>
        internal static void SetMaxInputLength(object column, int value)
        {
            ((DataGridViewTextBoxColumn)column).MaxInputLength = value;
        }

        internal static void SetColumnName(object column, object value)
        {
            ((DataGridViewColumn)column).Name = (string)value;
        }

        internal static void SetTextBoxSortMode(object column, DataGridViewColumnSortMode value)
        {
            ((DataGridViewTextBoxColumn)column).SortMode = value;
        }

        internal static void SetColumnWidth(object column, int value)
        {
            ((DataGridViewColumn)column).Width = value;
        }

        internal static void SetBandDefaultCellStyle(object band, object value)
        {
            ((DataGridViewBand)band).DefaultCellStyle = (DataGridViewCellStyle)value;
        }

        internal static void SetBandReadOnly(object band, bool value)
        {
            ((DataGridViewBand)band).ReadOnly = value;
        }

        internal static void SetBandVisible(object band, bool value)
        {
            ((DataGridViewBand)band).Visible = value;
        }

        /// <summary>
        /// DataGridView rejects minimum widths below 2 with ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetMinimumWidth(object column, int value)
        {
            ((DataGridViewColumn)column).MinimumWidth = value;
        }

        internal static void SetAutoSizeMode(object column, DataGridViewAutoSizeColumnMode value)
        {
            ((DataGridViewColumn)column).AutoSizeMode = value;
        }

        /// <summary>
        /// The weight matters only for columns whose AutoSizeMode is Fill, where free width is
        /// shared in proportion to weight. For example, weights 100 and 50 split 300 pixels into
        /// 200 and 100. Weights must be greater than zero.
        /// </summary>
        internal static void SetFillWeight(object column, float value)
        {
            ((DataGridViewColumn)column).FillWeight = value;
        }

        /// <summary>
        /// The format string is applied when the cell value is displayed. For example, "N2" shows
        /// the number 1234.5 as 1,234.50 under an English culture.
        /// </summary>
        internal static void SetCellStyleFormat(object style, object value)
        {
            ((DataGridViewCellStyle)style).Format = (string)value;
        }

        /// <summary>
        /// NotSet lets the column take its resizability from the grid, while True or False
        /// overrides the grid for this band only.
        /// </summary>
        internal static void SetBandResizable(object band, DataGridViewTriState value)
        {
            ((DataGridViewBand)band).Resizable = value;
        }

        internal static void SetButtonColumnText(object column, object value)
        {
            ((DataGridViewButtonColumn)column).Text = (string)value;
        }

        internal static void SetToolTipText(object column, object value)
        {
            ((DataGridViewColumn)column).ToolTipText = (string)value;
        }

        /// <summary>
        /// The column's Text from SetButtonColumnText is shown on each button cell only when this
        /// is true; otherwise every cell shows its own value.
        /// </summary>
        internal static void SetUseColumnTextForButtonValue(object column, bool value)
        {
            ((DataGridViewButtonColumn)column).UseColumnTextForButtonValue = value;
        }

        internal static object GetToolStripItems(object strip)
        {
            // The collection returned is the strip's live item collection. AddToolStripItemRange
            // appends to it, and its argument must be an actual ToolStripItem array.
            return ((ToolStrip)strip).Items;
        }

        internal static void AddToolStripItemRange(object items, object value)
        {
            ((ToolStripItemCollection)items).AddRange((ToolStripItem[])value);
        }

        /// <summary>
        /// The handler receives CancelEventArgs, and setting Cancel keeps the drop-down from
        /// opening.
        /// </summary>
        internal static void AddOpening(object dropDown, object handler)
        {
            ((ToolStripDropDown)dropDown).Opening += (CancelEventHandler)handler;
        }

        internal static void SetToolStripItemName(object item, object value)
        {
            ((ToolStripItem)item).Name = (string)value;
        }

        internal static void SetToolStripItemSize(object item, Size value)
        {
            ((ToolStripItem)item).Size = value;
        }

        internal static void SetToolStripItemText(object item, object value)
        {
            ((ToolStripItem)item).Text = (string)value;
        }

        internal static void AddToolStripItemClick(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        internal static object GetDropDownItems(object item)
        {
            // The cast requires a ToolStripDropDownItem such as a menu item or split button; a
            // plain ToolStripButton throws InvalidCastException.
            return ((ToolStripDropDownItem)item).DropDownItems;
        }

        internal static object GetBackgroundStyle(object control)
        {
            // The object returned is the control's live ElementStyle, the object the border and
            // class setters below cast back to ElementStyle, so their changes apply to the control
            // directly.
            return ((BaseItemControl)control).BackgroundStyle;
        }

        internal static void SetBorderBottom(object style, eStyleBorderType value)
        {
            ((ElementStyle)style).BorderBottom = value;
        }

        internal static void SetBorderBottomColor(object style, Color value)
        {
            ((ElementStyle)style).BorderBottomColor = value;
        }

        internal static void SetBorderBottomWidth(object style, int value)
        {
            ((ElementStyle)style).BorderBottomWidth = value;
        }

        internal static void SetStyleClass(object style, object value)
        {
            ((ElementStyle)style).Class = (string)value;
        }

        /// <summary>
        /// The cast requires a LableLine; any other control throws InvalidCastException.
        /// </summary>
        internal static void SetLineColor(object line, Color value)
        {
            ((LableLine)line).LineColor = value;
        }

        internal static Color GetBlue()
        {
            return Color.Blue;
        }

        /// <summary>
        /// The mouse-enter handler stacks like the other event adders, so subscribing twice runs
        /// the handler twice each time the pointer enters the control.
        /// </summary>
        internal static void AddMouseEnter(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).MouseEnter += (EventHandler)handler;
        }

        internal static Color GetTransparent()
        {
            return Color.Transparent;
        }
    }
}

/*
 * Gathers one-line static helpers for the dialog FrmD_加工, each of which does a single thing to the
 * object passed in: sets a property, reads a property, subscribes an event handler or calls a
 * collection method. None of them keeps state or checks its arguments, so a null target fails
 * inside the call just as the direct statement would. Together they cover the steps needed to
 * build the dialog's controls, from suspending layout and starting initialization, through panel
 * styling, table layout and grid setup, to configuring the custom numeric boxes and combo boxes.
 * Because every helper is internal and static, any code in the assembly can call them without an
 * instance of the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Stock
{
    public partial class FrmD_加工 : Frame.FrmBaseDialog
    {
        /// <summary>
        /// Starts batched initialization on the target; ISupportInitialize expects a matching
        /// EndInit call once all properties are set, and this helper only begins the batch.
        /// </summary>
        internal static void BeginInitOf(ISupportInitialize target)
        {
            target.BeginInit();
        }

        /// <summary>
        /// Stops layout logic from running on every property change until the caller resumes layout
        /// on the same control, which keeps a long sequence of size and location changes from
        /// reflowing repeatedly.
        /// </summary>
        internal static void SuspendLayoutOf(Control target)
        {
            target.SuspendLayout();
        }

        /// <summary>
        /// Once DialogResult is set, clicking the button on a modally shown form closes it and
        /// returns that result from ShowDialog.
        /// </summary>
        internal static void SetButtonDialogResult(DevComponents.DotNetBar.ButtonX button, DialogResult result)
        {
            button.DialogResult = result;
        }

        /// <summary>
        /// Uses +=, so calling this twice with the same handler makes that handler run twice per
        /// click.
        /// </summary>
        internal static void AddClickHandler(Control target, EventHandler handler)
        {
            target.Click += handler;
        }

        internal static void SetLocation(Control target, Point location)
        {
            target.Location = location;
        }

        internal static void SetSize(Control target, Size size)
        {
            target.Size = size;
        }

        /// <summary>
        /// Returns the panel's ItemStyle so that the alignment, colour and gradient helpers below
        /// can each change one part of it.
        /// </summary>
        internal static DevComponents.DotNetBar.ItemStyle GetPanelStyle(DevComponents.DotNetBar.PanelEx panel)
        {
            return panel.Style;
        }

        internal static void SetStyleAlignment(DevComponents.DotNetBar.ItemStyle style, StringAlignment alignment)
        {
            style.Alignment = alignment;
        }

        internal static DevComponents.DotNetBar.ColorEx GetStyleBackColor1(DevComponents.DotNetBar.ItemStyle style)
        {
            return style.BackColor1;
        }

        internal static Color GetWhite()
        {
            return Color.White;
        }

        internal static void SetColorExColor(DevComponents.DotNetBar.ColorEx colorEx, Color color)
        {
            colorEx.Color = color;
        }

        internal static DevComponents.DotNetBar.ColorEx GetStyleBackColor2(DevComponents.DotNetBar.ItemStyle style)
        {
            return style.BackColor2;
        }

        /// <summary>
        /// Alpha is always 255 here, so the colour is fully opaque; each component must be from 0
        /// to 255 or Color.FromArgb throws ArgumentException, e.g. (255, 255, 255) is white while
        /// 256 fails.
        /// </summary>
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static DevComponents.DotNetBar.ColorEx GetStyleBorderColor(DevComponents.DotNetBar.ItemStyle style)
        {
            return style.BorderColor;
        }

        /// <summary>
        /// Assigns a scheme part to the ColorEx; how that part turns into a colour is decided by
        /// the DotNetBar type.
        /// </summary>
        internal static void SetColorSchemePart(DevComponents.DotNetBar.ColorEx colorEx, DevComponents.DotNetBar.eColorSchemePart part)
        {
            colorEx.ColorSchemePart = part;
        }

        internal static DevComponents.DotNetBar.ColorEx GetStyleForeColor(DevComponents.DotNetBar.ItemStyle style)
        {
            return style.ForeColor;
        }

        internal static void SetGradientAngle(DevComponents.DotNetBar.ItemStyle style, int angle)
        {
            style.GradientAngle = angle;
        }

        internal static Control.ControlCollection GetControls(Control target)
        {
            return target.Controls;
        }

        /// <summary>
        /// Adds to the end of the collection, which also places the control at the back of the
        /// z-order until SetChildIndex moves it.
        /// </summary>
        internal static void AddControl(Control.ControlCollection controls, Control control)
        {
            controls.Add(control);
        }

        /// <summary>
        /// Index 0 is the front of the z-order; docked controls are laid out in reverse z-order, so
        /// changing this index also changes which docked control claims its edge first.
        /// </summary>
        internal static void SetChildIndex(Control.ControlCollection controls, Control control, int index)
        {
            controls.SetChildIndex(control, index);
        }

        /// <summary>
        /// An anchored control keeps its distance to the chosen parent edges when the parent
        /// resizes; anchoring both left and right makes it stretch horizontally.
        /// </summary>
        internal static void SetAnchor(Control target, AnchorStyles anchor)
        {
            target.Anchor = anchor;
        }

        /// <summary>
        /// With false, moving focus into this control does not raise Validating on the control that
        /// loses focus.
        /// </summary>
        internal static void SetCausesValidation(Control target, bool value)
        {
            target.CausesValidation = value;
        }

        internal static void SetColumnCount(TableLayoutPanel panel, int count)
        {
            panel.ColumnCount = count;
        }

        internal static TableLayoutColumnStyleCollection GetColumnStyles(TableLayoutPanel panel)
        {
            return panel.ColumnStyles;
        }

        /// <summary>
        /// Passes on the int returned by the collection's Add, which is the position the new style
        /// takes among the existing column styles.
        /// </summary>
        internal static int AddColumnStyle(TableLayoutColumnStyleCollection styles, ColumnStyle style)
        {
            return styles.Add(style);
        }

        internal static TableLayoutControlCollection GetTableControls(TableLayoutPanel panel)
        {
            return panel.Controls;
        }

        /// <summary>
        /// Places the control in the given column and row of the table rather than in the next free
        /// cell.
        /// </summary>
        internal static void AddTableControl(TableLayoutControlCollection controls, Control control, int column, int row)
        {
            controls.Add(control, column, row);
        }

        internal static void SetName(Control target, string name)
        {
            target.Name = name;
        }

        internal static void SetRowCount(TableLayoutPanel panel, int count)
        {
            panel.RowCount = count;
        }

        internal static TableLayoutRowStyleCollection GetRowStyles(TableLayoutPanel panel)
        {
            return panel.RowStyles;
        }

        /// <summary>
        /// Like AddColumnStyle, passes on the index of the new row style.
        /// </summary>
        internal static int AddRowStyle(TableLayoutRowStyleCollection styles, RowStyle style)
        {
            return styles.Add(style);
        }

        internal static void SetTabIndex(Control target, int index)
        {
            target.TabIndex = index;
        }

        /// <summary>
        /// Setting DockStyle.Fill makes the control take whatever space is left after controls
        /// docked to the edges.
        /// </summary>
        internal static void SetDock(Control target, DockStyle dock)
        {
            target.Dock = dock;
        }

        internal static void SetAllowUserToAddRows(DataGridView grid, bool value)
        {
            grid.AllowUserToAddRows = value;
        }

        internal static void SetAllowUserToDeleteRows(DataGridView grid, bool value)
        {
            grid.AllowUserToDeleteRows = value;
        }

        internal static void SetCellAlignment(DataGridViewCellStyle style, DataGridViewContentAlignment alignment)
        {
            style.Alignment = alignment;
        }

        /// <summary>
        /// The SystemColors getters here return colours that follow the user's Windows theme rather
        /// than fixed values.
        /// </summary>
        internal static Color GetSystemControlColor()
        {
            return SystemColors.Control;
        }

        internal static void SetCellBackColor(DataGridViewCellStyle style, Color color)
        {
            style.BackColor = color;
        }

        internal static void SetCellFont(DataGridViewCellStyle style, Font font)
        {
            style.Font = font;
        }

        internal static Color GetSystemWindowTextColor()
        {
            return SystemColors.WindowText;
        }

        internal static void SetCellForeColor(DataGridViewCellStyle style, Color color)
        {
            style.ForeColor = color;
        }

        internal static Color GetSystemHighlightColor()
        {
            return SystemColors.Highlight;
        }

        internal static void SetCellSelectionBackColor(DataGridViewCellStyle style, Color color)
        {
            style.SelectionBackColor = color;
        }

        internal static Color GetSystemHighlightTextColor()
        {
            return SystemColors.HighlightText;
        }

        internal static void SetCellSelectionForeColor(DataGridViewCellStyle style, Color color)
        {
            style.SelectionForeColor = color;
        }

        internal static void SetCellWrapMode(DataGridViewCellStyle style, DataGridViewTriState mode)
        {
            style.WrapMode = mode;
        }

        /// <summary>
        /// Replaces the header style as a whole, so it should be fully configured by the Set-cell
        /// helpers before or after it is assigned.
        /// </summary>
        internal static void SetColumnHeadersStyle(DataGridView grid, DataGridViewCellStyle style)
        {
            grid.ColumnHeadersDefaultCellStyle = style;
        }

        internal static void SetColumnHeadersHeightSizeMode(DataGridView grid, DataGridViewColumnHeadersHeightSizeMode mode)
        {
            grid.ColumnHeadersHeightSizeMode = mode;
        }

        /// <summary>
        /// Adds all columns in array order, which becomes their left-to-right display order unless
        /// DisplayIndex is changed.
        /// </summary>
        internal static void AddGridColumns(DataGridViewColumnCollection columns, DataGridViewColumn[] range)
        {
            columns.AddRange(range);
        }

        internal static Color GetSystemWindowColor()
        {
            return SystemColors.Window;
        }

        internal static Color GetSystemControlTextColor()
        {
            return SystemColors.ControlText;
        }

        internal static void SetGridDefaultCellStyle(DataGridView grid, DataGridViewCellStyle style)
        {
            grid.DefaultCellStyle = style;
        }

        internal static void SetGridEditMode(DataGridView grid, DataGridViewEditMode mode)
        {
            grid.EditMode = mode;
        }

        internal static void SetGridColor(DataGridView grid, Color color)
        {
            grid.GridColor = color;
        }

        internal static void SetMultiSelect(DataGridView grid, bool value)
        {
            grid.MultiSelect = value;
        }

        internal static void SetRowHeadersWidth(DataGridView grid, int width)
        {
            grid.RowHeadersWidth = width;
        }

        internal static DataGridViewRow GetRowTemplate(DataGridView grid)
        {
            return grid.RowTemplate;
        }

        /// <summary>
        /// When applied to the grid's RowTemplate, the height applies to rows created afterwards.
        /// </summary>
        internal static void SetRowHeight(DataGridViewRow row, int height)
        {
            row.Height = height;
        }

        internal static void SetSelectionMode(DataGridView grid, DataGridViewSelectionMode mode)
        {
            grid.SelectionMode = mode;
        }

        /// <summary>
        /// CellEndEdit fires after a cell leaves edit mode, which is after CellValidating has
        /// accepted the value.
        /// </summary>
        internal static void AddCellEndEditHandler(DataGridView grid, DataGridViewCellEventHandler handler)
        {
            grid.CellEndEdit += handler;
        }

        /// <summary>
        /// A handler attached here can set e.Cancel to true to reject the typed value and keep the
        /// cell in edit mode.
        /// </summary>
        internal static void AddCellValidatingHandler(DataGridView grid, DataGridViewCellValidatingEventHandler handler)
        {
            grid.CellValidating += handler;
        }

        internal static void SetColumnHeaderText(DataGridViewColumn column, string text)
        {
            column.HeaderText = text;
        }

        internal static void SetColumnName(DataGridViewColumn column, string name)
        {
            column.Name = name;
        }

        /// <summary>
        /// DataPropertyName links the column to a field of the bound data source by name; a name
        /// that matches no field leaves the column unbound.
        /// </summary>
        internal static void SetColumnDataPropertyName(DataGridViewColumn column, string name)
        {
            column.DataPropertyName = name;
        }

        /// <summary>
        /// A DataGridViewBand is either a column or a row, so this helper and SetBandReadOnly serve
        /// both.
        /// </summary>
        internal static void SetBandDefaultCellStyle(DataGridViewBand band, DataGridViewCellStyle style)
        {
            band.DefaultCellStyle = style;
        }

        /// <summary>
        /// Read-only at band level stops editing of every cell in that column or row.
        /// </summary>
        internal static void SetBandReadOnly(DataGridViewBand band, bool value)
        {
            band.ReadOnly = value;
        }

        internal static void SetColumnWidth(DataGridViewColumn column, int width)
        {
            column.Width = width;
        }

        internal static void SetTextColumnSortMode(DataGridViewTextBoxColumn column, DataGridViewColumnSortMode mode)
        {
            column.SortMode = mode;
        }

        /// <summary>
        /// The format string is applied when a cell value is displayed, e.g. "N2" shows 1234.5 as
        /// 1,234.50 under an English culture.
        /// </summary>
        internal static void SetCellFormat(DataGridViewCellStyle style, string format)
        {
            style.Format = format;
        }

        /// <summary>
        /// Returns the control's BackgroundStyle so the border helpers below can set a bottom-only
        /// border on it.
        /// </summary>
        internal static DevComponents.DotNetBar.ElementStyle GetBackgroundStyle(DevComponents.DotNetBar.BaseItemControl control)
        {
            return control.BackgroundStyle;
        }

        internal static void SetBorderBottom(DevComponents.DotNetBar.ElementStyle style, DevComponents.DotNetBar.eStyleBorderType type)
        {
            style.BorderBottom = type;
        }

        internal static void SetBorderBottomColor(DevComponents.DotNetBar.ElementStyle style, Color color)
        {
            style.BorderBottomColor = color;
        }

        internal static void SetBorderBottomWidth(DevComponents.DotNetBar.ElementStyle style, int width)
        {
            style.BorderBottomWidth = width;
        }

        internal static void SetStyleClass(DevComponents.DotNetBar.ElementStyle style, string styleClass)
        {
            style.Class = styleClass;
        }

        /// <summary>
        /// Assigns LineColor as it stands; how the line is drawn is up to that control type.
        /// </summary>
        internal static void SetLineColor(Frame.MyControls.LableLine line, Color color)
        {
            line.LineColor = color;
        }

        internal static void SetAutoSize(Control target, bool value)
        {
            target.AutoSize = value;
        }

        internal static void SetFont(Control target, Font font)
        {
            target.Font = font;
        }

        internal static void SetAccessibleRole(Control target, AccessibleRole role)
        {
            target.AccessibleRole = role;
        }

        internal static void SetPopupStyle(DevComponents.DotNetBar.PopupItemControl control, DevComponents.DotNetBar.eDotNetBarStyle style)
        {
            control.Style = style;
        }

        internal static Color GetTransparent()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// Color.Transparent from GetTransparent is only accepted by controls that support a
        /// transparent back colour; on others the BackColor setter throws ArgumentException.
        /// </summary>
        internal static void SetBackColor(Control target, Color color)
        {
            target.BackColor = color;
        }

        /// <summary>
        /// CellValueChanged fires when a cell's value is committed, including changes made in code,
        /// not only those typed by a user.
        /// </summary>
        internal static void AddCellValueChangedHandler(DataGridView grid, DataGridViewCellEventHandler handler)
        {
            grid.CellValueChanged += handler;
        }

        /// <summary>
        /// EditingControlShowing fires each time a cell starts editing and exposes the editing
        /// control, so a handler attached here can attach key or text events to it.
        /// </summary>
        internal static void AddEditingControlShowingHandler(DataGridView grid, DataGridViewEditingControlShowingEventHandler handler)
        {
            grid.EditingControlShowing += handler;
        }

        internal static void SetLabelTextAlign(Label label, ContentAlignment alignment)
        {
            label.TextAlign = alignment;
        }

        /// <summary>
        /// The four allow flags, decimal places, input control and input type on Frame.TextNumBox
        /// are set directly; their effect on typing and key handling is defined by that type.
        /// </summary>
        internal static void SetNumBoxAllowDown(Frame.TextNumBox box, bool value)
        {
            box.allowDown = value;
        }

        internal static void SetNumBoxAllowEnter(Frame.TextNumBox box, bool value)
        {
            box.allowEnter = value;
        }

        internal static void SetNumBoxAllowNegative(Frame.TextNumBox box, bool value)
        {
            box.AllowNegative = value;
        }

        internal static void SetNumBoxAllowUp(Frame.TextNumBox box, bool value)
        {
            box.allowUp = value;
        }

        internal static DevComponents.DotNetBar.ElementStyle GetTextBoxBorder(DevComponents.DotNetBar.Controls.TextBoxX box)
        {
            return box.Border;
        }

        internal static void SetNumBoxDecimalPlaces(Frame.TextNumBox box, int places)
        {
            box.DecimalPlaces = places;
        }

        /// <summary>
        /// Takes the enum value as it stands and assigns it to Input_字符输入控制.
        /// </summary>
        internal static void SetNumBoxInputControl(Frame.TextNumBox box, Frame.TextNumBox.enum_字符输入控制 control)
        {
            box.Input_字符输入控制 = control;
        }

        internal static void SetNumBoxInputType(Frame.TextNumBox box, Frame.TextNumBox.enumInputType type)
        {
            box.InputType = type;
        }

        internal static void SetRightToLeft(Control target, RightToLeft value)
        {
            target.RightToLeft = value;
        }

        internal static Color GetRed()
        {
            return Color.Red;
        }

        internal static void SetForeColor(Control target, Color color)
        {
            target.ForeColor = color;
        }

        internal static Color GetBlue()
        {
            return Color.Blue;
        }

        /// <summary>
        /// Fires when the pointer enters the control's bounds; like the other event helpers it adds
        /// and never removes a handler.
        /// </summary>
        internal static void AddMouseEnterHandler(Control target, EventHandler handler)
        {
            target.MouseEnter += handler;
        }

        /// <summary>
        /// Assigns the combo box to the button's Set_绑定MyComboBox property; what the button then
        /// does with that combo box is defined by btn_SmallDoc.
        /// </summary>
        internal static void SetBoundComboBox(Common.btn_SmallDoc button, Common.MyComboBox comboBox)
        {
            button.Set_绑定MyComboBox = comboBox;
        }

        /// <summary>
        /// Sets Set_资料分类 on the button to the given Small_Class value.
        /// </summary>
        internal static void SetDocClass(Common.btn_SmallDoc button, Common.Small_Class docClass)
        {
            button.Set_资料分类 = docClass;
        }

        /// <summary>
        /// Assigns Add_Space on the MyComboBox; this and the three allow helpers that follow each
        /// set one flag of that type.
        /// </summary>
        internal static void SetComboAddSpace(Common.MyComboBox comboBox, bool value)
        {
            comboBox.Add_Space = value;
        }

        internal static void SetComboAllowDown(Common.MyComboBox comboBox, bool value)
        {
            comboBox.allowDown = value;
        }

        internal static void SetComboAllowEnter(Common.MyComboBox comboBox, bool value)
        {
            comboBox.allowEnter = value;
        }

        internal static void SetComboAllowUp(Common.MyComboBox comboBox, bool value)
        {
            comboBox.allowUp = value;
        }

        /// <summary>
        /// Sets the combo box's ContentType to the given EnumContentType value.
        /// </summary>
        internal static void SetComboContentType(Common.MyComboBox comboBox, Common.EnumContentType type)
        {
            comboBox.ContentType = type;
        }
    }
}

/*
 * Holds small static helpers the form's setup code can call to configure a DataGridView, with its
 * columns and cell styles, plus DotNetBar tab items, labels, panels and buttons, and the form
 * itself. Each helper takes its target as object, casts it to one concrete type and then does a
 * single thing: assign a property, subscribe a handler or run a layout call. Passing the wrong
 * type throws InvalidCastException at the cast, before anything changes. The getters return system
 * colors, a grid's row template, a control's background style or an embedded image, to be fed into
 * the setters. The ResumeLayout, PerformLayout and EndInit helpers belong at the end of setup,
 * after the matching SuspendLayout or BeginInit calls and after the property assignments.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Frame;

using ItemsSetting.Properties;

using System.Runtime.CompilerServices;


namespace ItemsSetting
{
    public partial class Frm_LoadExcel_商品资料 : FrmBaseFrame
    {
        /// <summary>
        /// NoInlining tells the JIT never to inline this helper, so it stays a separate frame in
        /// stack traces. Every helper below carries the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleAlignment(object target, DataGridViewContentAlignment value) { ((DataGridViewCellStyle)target).Alignment = value; }

        /// <summary>
        /// The SystemColors values follow the user's current Windows theme rather than fixed RGB
        /// values, so colors read here can differ between machines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlColor() { return SystemColors.Control; }

        /// <summary>
        /// A null value passes the Font cast and is assigned as null, so the style sets no font of
        /// its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleFont(object target, object value) { ((DataGridViewCellStyle)target).Font = (Font)value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWindowTextColor() { return SystemColors.WindowText; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleForeColor(object target, Color value) { ((DataGridViewCellStyle)target).ForeColor = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetHighlightColor() { return SystemColors.Highlight; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleSelectionBackColor(object target, Color value) { ((DataGridViewCellStyle)target).SelectionBackColor = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetHighlightTextColor() { return SystemColors.HighlightText; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleSelectionForeColor(object target, Color value) { ((DataGridViewCellStyle)target).SelectionForeColor = value; }

        /// <summary>
        /// The grid takes a DataGridViewCellStyle that the caller has built with the SetCellStyle
        /// helpers above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeadersStyle(object target, object value) { ((DataGridView)target).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeadersHeightSizeMode(object target, DataGridViewColumnHeadersHeightSizeMode value) { ((DataGridView)target).ColumnHeadersHeightSizeMode = value; }

        /// <summary>
        /// The value must be an array whose element type is DataGridViewColumn or a subclass, since
        /// array covariance lets a DataGridViewTextBoxColumn[] pass the cast. Columns are appended
        /// in array order, so element 0 becomes the leftmost column added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridColumns(object target, object value) { ((DataGridViewColumnCollection)target).AddRange((DataGridViewColumn[])value); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWindowColor() { return SystemColors.Window; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlTextColor() { return SystemColors.ControlText; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleWrapMode(object target, DataGridViewTriState value) { ((DataGridViewCellStyle)target).WrapMode = value; }

        /// <summary>
        /// Columns and cells that set no style of their own inherit from this default style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridDefaultCellStyle(object target, object value) { ((DataGridView)target).DefaultCellStyle = (DataGridViewCellStyle)value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridColor(object target, Color value) { ((DataGridView)target).GridColor = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridReadOnly(object target, bool value) { ((DataGridView)target).ReadOnly = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridRowHeadersWidth(object target, int value) { ((DataGridView)target).RowHeadersWidth = value; }

        /// <summary>
        /// Returns RowTemplate as object so it can go straight to SetRowHeight. Only rows created
        /// from the template after that call pick up the new height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRowTemplate(object target) { return ((DataGridView)target).RowTemplate; }

        /// <summary>
        /// The target is a DataGridViewRow, which in this file is normally the grid's row template.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object target, int value) { ((DataGridViewRow)target).Height = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridSelectionMode(object target, DataGridViewSelectionMode value) { ((DataGridView)target).SelectionMode = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridStandardTab(object target, bool value) { ((DataGridView)target).StandardTab = value; }

        /// <summary>
        /// Uses +=, so passing the same delegate twice subscribes it twice and the handler then
        /// runs twice for each painted row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddGridRowPostPaint(object target, object value) { ((DataGridView)target).RowPostPaint += (DataGridViewRowPostPaintEventHandler)value; }

        /// <summary>
        /// Binds the column to the data-source field with this name. A name that matches no field
        /// leaves the column's cells empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnDataPropertyName(object target, object value) { ((DataGridViewColumn)target).DataPropertyName = (string)value; }

        /// <summary>
        /// DataGridViewBand is the base of both rows and columns, so this helper, SetBandReadOnly
        /// and SetBandVisible accept either one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandDefaultCellStyle(object target, object value) { ((DataGridViewBand)target).DefaultCellStyle = (DataGridViewCellStyle)value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderText(object target, object value) { ((DataGridViewColumn)target).HeaderText = (string)value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object target, object value) { ((DataGridViewColumn)target).Name = (string)value; }

        /// <summary>
        /// A read-only band blocks editing of its cells even when the grid itself is editable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandReadOnly(object target, bool value) { ((DataGridViewBand)target).ReadOnly = value; }

        /// <summary>
        /// A hidden band keeps its data and stays in the collection; it is only left out of
        /// display.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandVisible(object target, bool value) { ((DataGridViewBand)target).Visible = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object target, int value) { ((DataGridViewColumn)target).Width = value; }

        /// <summary>
        /// Uses standard .NET format strings. For example, "N2" shows 1234.5 as 1,234.50 under an
        /// English culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleFormat(object target, object value) { ((DataGridViewCellStyle)target).Format = (string)value; }

        /// <summary>
        /// AttachedControl is the panel the tab item shows when it is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabItemAttachedControl(object target, object value) { ((DevComponents.DotNetBar.TabItem)target).AttachedControl = (System.Windows.Forms.Control)value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabItemName(object target, object value) { ((DevComponents.DotNetBar.TabItem)target).Name = (string)value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabItemText(object target, object value) { ((DevComponents.DotNetBar.TabItem)target).Text = (string)value; }

        /// <summary>
        /// Returns BackgroundStyle typed as object, for use as the target of
        /// SetItemStyleBackgroundImage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBackgroundStyle(object target) { return ((DevComponents.DotNetBar.BaseItemControl)target).BackgroundStyle; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelWordWrap(object target, bool value) { ((DevComponents.DotNetBar.LabelX)target).WordWrap = value; }

        /// <summary>
        /// CanvasColor is the color the DotNetBar panel paints outside its styled area.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelCanvasColor(object target, Color value) { ((DevComponents.DotNetBar.PanelEx)target).CanvasColor = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelColorSchemeStyle(object target, DevComponents.DotNetBar.eDotNetBarStyle value) { ((DevComponents.DotNetBar.PanelEx)target).ColorSchemeStyle = value; }

        /// <summary>
        /// Returns the project's embedded image resource as object, to be passed on to
        /// SetItemStyleBackgroundImage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExcelFormatImage() { return Resources.Excel商品资料格式; }

        /// <summary>
        /// A null value passes the Image cast and clears the background image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemStyleBackgroundImage(object target, object value) { ((DevComponents.DotNetBar.ItemStyle)target).BackgroundImage = (Image)value; }

        /// <summary>
        /// Uses System.Drawing.ContentAlignment, which is a different enum from the
        /// DataGridViewContentAlignment used by the grid helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelTextAlign(object target, ContentAlignment value) { ((System.Windows.Forms.Label)target).TextAlign = value; }

        /// <summary>
        /// ColorTable chooses one of DotNetBar's predefined button color sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonColorTable(object target, DevComponents.DotNetBar.eButtonColor value) { ((DevComponents.DotNetBar.ButtonX)target).ColorTable = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonTooltip(object target, object value) { ((DevComponents.DotNetBar.ButtonX)target).Tooltip = (string)value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object target, object value) { ((System.Windows.Forms.Control)target).Font = (Font)value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object target, Color value) { ((System.Windows.Forms.Control)target).ForeColor = value; }

        /// <summary>
        /// ClientSize excludes the border and title bar, so the outer window ends up larger than
        /// this value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object target, Size value) { ((System.Windows.Forms.Form)target).ClientSize = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object target, object value) { ((System.Windows.Forms.Control)target).Name = (string)value; }

        /// <summary>
        /// FormClosed fires after the form has closed, whereas FormClosing fires before the close
        /// and can cancel it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosed(object target, object value) { ((System.Windows.Forms.Form)target).FormClosed += (FormClosedEventHandler)value; }

        /// <summary>
        /// Load fires once, before the form is first shown and after the setup code has run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormLoad(object target, object value) { ((System.Windows.Forms.Form)target).Load += (EventHandler)value; }

        /// <summary>
        /// Passing true runs any pending layout at once; passing false only clears the suspension
        /// and leaves layout to a later PerformLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object target, bool value) { ((System.Windows.Forms.Control)target).ResumeLayout(value); }

        /// <summary>
        /// Forces a layout pass right away, typically after a ResumeLayout(false).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object target) { ((System.Windows.Forms.Control)target).PerformLayout(); }

        /// <summary>
        /// Completes a BeginInit batch, for example on a DataGridView, which holds back some
        /// initialization until this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitComponent(object target) { ((System.ComponentModel.ISupportInitialize)target).EndInit(); }

        /// <summary>
        /// Behaves like ResumeControlLayout, but the cast accepts only a DotNetBar TabControl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeTabControlLayout(object target, bool value) { ((DevComponents.DotNetBar.TabControl)target).ResumeLayout(value); }

        /// <summary>
        /// Has the same body as ResumeControlLayout. Because the cast is to Control, any control,
        /// not only a form, is accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object target, bool value) { ((System.Windows.Forms.Control)target).ResumeLayout(value); }
    }
}

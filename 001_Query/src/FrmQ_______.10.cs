/*
 * Collects static accessors for the query form's controls and their styles. Nearly all of them
 * take the target as object, cast it to the concrete WinForms or DotNetBar type, and then read or
 * write one member, so a caller can configure the UI without holding typed references. Getters
 * such as GetSplitPanel1, GetPanelStyle, GetTabs or GetBackgroundStyle return nested objects, and
 * those objects are passed back in as targets to the setters. The methods share no state. A target
 * of the wrong type throws InvalidCastException at the cast, and a null target throws
 * NullReferenceException when the member is accessed.
 */
using btFy13pd5uf4WC4h18;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame;

namespace Query
{
    public partial class FrmQ_费用登记查询 : FrmBaseFrame
    {
        /// <summary>
        /// Pauses layout logic on the control so that the later Size, Location, Dock and Anchor
        /// changes don't each trigger a relayout. WinForms resumes layout only when ResumeLayout is
        /// called on the same control.
        /// </summary>
        internal static void SuspendControlLayout(object target)
        {
            ((Control)target).SuspendLayout();
        }

        /// <summary>
        /// Tells the target through ISupportInitialize that its initialization is starting. The
        /// interface pairs this call with EndInit, and a target that doesn't implement the
        /// interface fails at the cast.
        /// </summary>
        internal static void BeginInitComponent(object target)
        {
            ((ISupportInitialize)target).BeginInit();
        }

        /// <summary>
        /// Returns Panel1 of the SplitContainer, which is the left pane or the top pane depending
        /// on Orientation. It is typed as object so it can go straight into AddControl,
        /// SetControlSize or SuspendPanelLayout.
        /// </summary>
        internal static object GetSplitPanel1(object target)
        {
            return ((SplitContainer)target).Panel1;
        }

        /// <summary>
        /// Gives the counterpart to GetSplitPanel1 for the right or bottom pane.
        /// </summary>
        internal static object GetSplitPanel2(object target)
        {
            return ((SplitContainer)target).Panel2;
        }

        /// <summary>
        /// Has the same body as SuspendControlLayout, so it accepts any Control and not only
        /// panels.
        /// </summary>
        internal static void SuspendPanelLayout(object target)
        {
            ((Control)target).SuspendLayout();
        }

        /// <summary>
        /// Assigning Size on a docked control can be overridden by its Dock setting at the next
        /// layout.
        /// </summary>
        internal static void SetControlSize(object target, Size value)
        {
            ((Control)target).Size = value;
        }

        /// <summary>
        /// Returns the PanelEx's ItemStyle. That object is the target for SetStyleAlignment,
        /// SetStyleGradientAngle, SetStyleBorder and the colour getters below.
        /// </summary>
        internal static object GetPanelStyle(object target)
        {
            return ((PanelEx)target).Style;
        }

        internal static void SetStyleAlignment(object target, StringAlignment value)
        {
            ((ItemStyle)target).Alignment = value;
        }

        /// <summary>
        /// Returns the ColorEx held in BackColor1. It goes on to SetColorExColor or
        /// SetColorSchemePart, for example as GetPanelStyle, then GetStyleBackColor1, then
        /// SetColorExColor with GetWhiteColor().
        /// </summary>
        internal static object GetStyleBackColor1(object target)
        {
            return ((ItemStyle)target).BackColor1;
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        /// <summary>
        /// Writes a fixed Color into a ColorEx taken from one of the ItemStyle colour getters.
        /// </summary>
        internal static void SetColorExColor(object target, Color value)
        {
            ((ColorEx)target).Color = value;
        }

        internal static object GetStyleBackColor2(object target)
        {
            return ((ItemStyle)target).BackColor2;
        }

        /// <summary>
        /// The three-argument Color.FromArgb makes a fully opaque colour, and each component must
        /// lie in 0–255 or it throws ArgumentException. For example, (255, 128, 0) yields alpha 255
        /// with those channels.
        /// </summary>
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static object GetStyleBorderColor(object target)
        {
            return ((ItemStyle)target).BorderColor;
        }

        /// <summary>
        /// Binds the ColorEx to a named part of the DotNetBar colour scheme as the alternative to a
        /// fixed Color from SetColorExColor.
        /// </summary>
        internal static void SetColorSchemePart(object target, eColorSchemePart value)
        {
            ((ColorEx)target).ColorSchemePart = value;
        }

        internal static object GetStyleForeColor(object target)
        {
            return ((ItemStyle)target).ForeColor;
        }

        /// <summary>
        /// Works only when the target is an ItemStyle, such as the one GetPanelStyle returns.
        /// </summary>
        internal static void SetStyleGradientAngle(object target, int value)
        {
            ((ItemStyle)target).GradientAngle = value;
        }

        internal static void SetControlLocation(object target, Point value)
        {
            ((Control)target).Location = value;
        }

        /// <summary>
        /// Returns whatever kgbOBx7BanbFa22Hp9.ol99ukmDA gives for id, typed as object. The text
        /// setters here cast their value to string, so for them the result must be a string or
        /// null.
        /// </summary>
        internal static object GetString(int id)
        {
            return kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
        }

        /// <summary>
        /// The (string) cast accepts null, but any non-string value throws InvalidCastException
        /// before Text is touched.
        /// </summary>
        internal static void SetControlText(object target, object value)
        {
            ((Control)target).Text = (string)value;
        }

        /// <summary>
        /// Returns the child collection, which AddControl takes as its target.
        /// </summary>
        internal static object GetControls(object target)
        {
            return ((Control)target).Controls;
        }

        /// <summary>
        /// Adding a control to this collection makes the owner its parent. WinForms removes the
        /// control from any earlier parent's collection first.
        /// </summary>
        internal static void AddControl(object target, object value)
        {
            ((Control.ControlCollection)target).Add((Control)value);
        }

        /// <summary>
        /// Name identifies the TabItem, while SetTabItemText sets the caption the user sees.
        /// </summary>
        internal static void SetTabItemName(object target, object value)
        {
            ((TabItem)target).Name = (string)value;
        }

        internal static void SetTabItemText(object target, object value)
        {
            ((TabItem)target).Text = (string)value;
        }

        internal static void SetControlBackColor(object target, Color value)
        {
            ((Control)target).BackColor = value;
        }

        /// <summary>
        /// Applies to DevComponents.DotNetBar.TabControl, which the full name separates from the
        /// WinForms TabControl.
        /// </summary>
        internal static void SetCanReorderTabs(object target, bool value)
        {
            ((DevComponents.DotNetBar.TabControl)target).CanReorderTabs = value;
        }

        internal static void SetControlDock(object target, DockStyle value)
        {
            ((Control)target).Dock = value;
        }

        internal static void SetControlName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        /// <summary>
        /// The value must be a Font or null, or the cast throws.
        /// </summary>
        internal static void SetSelectedTabFont(object target, object value)
        {
            ((DevComponents.DotNetBar.TabControl)target).SelectedTabFont = (Font)value;
        }

        /// <summary>
        /// The index refers to the tabs already added through AddTab.
        /// </summary>
        internal static void SetSelectedTabIndex(object target, int value)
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

        internal static void SetTabLayoutType(object target, eTabLayoutType value)
        {
            ((DevComponents.DotNetBar.TabControl)target).TabLayoutType = value;
        }

        /// <summary>
        /// Returns the TabsCollection that AddTab takes as its target.
        /// </summary>
        internal static object GetTabs(object target)
        {
            return ((DevComponents.DotNetBar.TabControl)target).Tabs;
        }

        /// <summary>
        /// Casts the value to TabItem, adds it, and passes back the int that Add returns.
        /// </summary>
        internal static int AddTab(object target, object value)
        {
            return ((TabsCollection)target).Add((TabItem)value);
        }

        internal static void SetThemeAware(object target, bool value)
        {
            ((DevComponents.DotNetBar.TabControl)target).ThemeAware = value;
        }

        internal static void SetControlPadding(object target, System.Windows.Forms.Padding value)
        {
            ((Control)target).Padding = value;
        }

        internal static void SetStyleBorder(object target, eBorderType value)
        {
            ((ItemStyle)target).Border = value;
        }

        internal static void SetStyleBorderSide(object target, eBorderSide value)
        {
            ((ItemStyle)target).BorderSide = value;
        }

        /// <summary>
        /// Links a TabControlPanel to the TabItem given as value through the panel's TabItem
        /// property.
        /// </summary>
        internal static void SetPanelTabItem(object target, object value)
        {
            ((TabControlPanel)target).TabItem = (TabItem)value;
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// Stores the grid in dgv_Using on Common.MagicQuery. The value must be a DataGridView or
        /// null.
        /// </summary>
        internal static void SetMagicQueryGrid(object target, object value)
        {
            ((Common.MagicQuery)target).dgv_Using = (DataGridView)value;
        }

        internal static void SetControlFont(object target, object value)
        {
            ((Control)target).Font = (Font)value;
        }

        /// <summary>
        /// Writes the is横向 flag on Common.MagicQuery.
        /// </summary>
        internal static void SetMagicQueryHorizontal(object target, bool value)
        {
            ((Common.MagicQuery)target).is横向 = value;
        }

        /// <summary>
        /// Stores the string as-is in NoShowColumns. Its format is not interpreted here.
        /// </summary>
        internal static void SetMagicQueryNoShowColumns(object target, object value)
        {
            ((Common.MagicQuery)target).NoShowColumns = (string)value;
        }

        /// <summary>
        /// Subscribes with +=. The value must be a Common.MagicQuery.NewCondQueryHanlder delegate,
        /// or the cast throws.
        /// </summary>
        internal static void AddMagicQueryHandler(object target, object value)
        {
            ((Common.MagicQuery)target).MagicQuery查询事件 += (Common.MagicQuery.NewCondQueryHanlder)value;
        }

        internal static void SetAllowUserToAddRows(object target, bool value)
        {
            ((DataGridView)target).AllowUserToAddRows = value;
        }

        internal static void SetAllowUserToDeleteRows(object target, bool value)
        {
            ((DataGridView)target).AllowUserToDeleteRows = value;
        }

        /// <summary>
        /// The target is a DataGridViewCellStyle built by the caller and later assigned through one
        /// of the grid style setters.
        /// </summary>
        internal static void SetCellWrapMode(object target, DataGridViewTriState value)
        {
            ((DataGridViewCellStyle)target).WrapMode = value;
        }

        /// <summary>
        /// Replaces the grid's alternating-row style with the given DataGridViewCellStyle object.
        /// </summary>
        internal static void SetAlternatingRowsStyle(object target, object value)
        {
            ((DataGridView)target).AlternatingRowsDefaultCellStyle = (DataGridViewCellStyle)value;
        }

        internal static void SetCellAlignment(object target, DataGridViewContentAlignment value)
        {
            ((DataGridViewCellStyle)target).Alignment = value;
        }

        /// <summary>
        /// The SystemColors values returned here and below follow the current Windows theme instead
        /// of fixed RGB values.
        /// </summary>
        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        internal static void SetCellBackColor(object target, Color value)
        {
            ((DataGridViewCellStyle)target).BackColor = value;
        }

        internal static void SetCellFont(object target, object value)
        {
            ((DataGridViewCellStyle)target).Font = (Font)value;
        }

        internal static Color GetWindowTextColor()
        {
            return SystemColors.WindowText;
        }

        internal static void SetCellForeColor(object target, Color value)
        {
            ((DataGridViewCellStyle)target).ForeColor = value;
        }

        internal static Color GetHighlightColor()
        {
            return SystemColors.Highlight;
        }

        internal static void SetCellSelectionBackColor(object target, Color value)
        {
            ((DataGridViewCellStyle)target).SelectionBackColor = value;
        }

        internal static Color GetHighlightTextColor()
        {
            return SystemColors.HighlightText;
        }

        internal static void SetCellSelectionForeColor(object target, Color value)
        {
            ((DataGridViewCellStyle)target).SelectionForeColor = value;
        }

        internal static void SetColumnHeadersStyle(object target, object value)
        {
            ((DataGridView)target).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)value;
        }

        internal static void SetColumnHeadersHeightSizeMode(object target, DataGridViewColumnHeadersHeightSizeMode value)
        {
            ((DataGridView)target).ColumnHeadersHeightSizeMode = value;
        }

        /// <summary>
        /// Returns the grid's column collection, which AddGridColumns takes as its target.
        /// </summary>
        internal static object GetGridColumns(object target)
        {
            return ((DataGridView)target).Columns;
        }

        /// <summary>
        /// Array covariance lets a DataGridViewTextBoxColumn[] pass the cast to
        /// DataGridViewColumn[]. An array of another element type, such as object[], throws.
        /// </summary>
        internal static void AddGridColumns(object target, object value)
        {
            ((DataGridViewColumnCollection)target).AddRange((DataGridViewColumn[])value);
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

        internal static void SetGridColor(object target, Color value)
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

        internal static void SetRowHeadersStyle(object target, object value)
        {
            ((DataGridView)target).RowHeadersDefaultCellStyle = (DataGridViewCellStyle)value;
        }

        internal static void SetRowHeadersWidth(object target, int value)
        {
            ((DataGridView)target).RowHeadersWidth = value;
        }

        internal static void SetRowsDefaultCellStyle(object target, object value)
        {
            ((DataGridView)target).RowsDefaultCellStyle = (DataGridViewCellStyle)value;
        }

        /// <summary>
        /// Returns the grid's RowTemplate, which is the target for SetRowHeight.
        /// </summary>
        internal static object GetRowTemplate(object target)
        {
            return ((DataGridView)target).RowTemplate;
        }

        /// <summary>
        /// Setting Height on the RowTemplate sets the height of rows the grid creates from that
        /// template.
        /// </summary>
        internal static void SetRowHeight(object target, int value)
        {
            ((DataGridViewRow)target).Height = value;
        }

        internal static void SetGridSelectionMode(object target, DataGridViewSelectionMode value)
        {
            ((DataGridView)target).SelectionMode = value;
        }

        internal static void SetShowCellToolTips(object target, bool value)
        {
            ((DataGridView)target).ShowCellToolTips = value;
        }

        /// <summary>
        /// Each call adds another subscription to the Control event, so passing the same handler
        /// twice makes it run twice per change.
        /// </summary>
        internal static void AddVisibleChangedHandler(object target, object value)
        {
            ((Control)target).VisibleChanged += (EventHandler)value;
        }

        internal static void SetControlAutoSize(object target, bool value)
        {
            ((Control)target).AutoSize = value;
        }

        internal static void SetControlForeColor(object target, Color value)
        {
            ((Control)target).ForeColor = value;
        }

        /// <summary>
        /// Casting to ButtonBase lets a Button, CheckBox or RadioButton all pass.
        /// </summary>
        internal static void SetUseVisualStyleBackColor(object target, bool value)
        {
            ((System.Windows.Forms.ButtonBase)target).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Only a CheckBox target passes the cast, even though SetUseVisualStyleBackColor accepts
        /// any ButtonBase.
        /// </summary>
        internal static void AddCheckedChangedHandler(object target, object value)
        {
            ((CheckBox)target).CheckedChanged += (EventHandler)value;
        }

        /// <summary>
        /// Returns the ElementStyle of any BaseItemControl. SetElementStyleClass and
        /// SetBorderBottom take it as their target.
        /// </summary>
        internal static object GetBackgroundStyle(object target)
        {
            return ((BaseItemControl)target).BackgroundStyle;
        }

        /// <summary>
        /// Stores the class name as-is. Any lookup by that name is left to DotNetBar.
        /// </summary>
        internal static void SetElementStyleClass(object target, object value)
        {
            ((ElementStyle)target).Class = (string)value;
        }

        internal static void SetControlAnchor(object target, AnchorStyles value)
        {
            ((Control)target).Anchor = value;
        }

        /// <summary>
        /// SplitterDistance is measured in pixels from the left or top edge, depending on the
        /// container's Orientation.
        /// </summary>
        internal static void SetSplitterDistance(object target, int value)
        {
            ((SplitContainer)target).SplitterDistance = value;
        }

        /// <summary>
        /// With HideSelection false, the selected node stays highlighted while the tree doesn't
        /// have focus.
        /// </summary>
        internal static void SetTreeHideSelection(object target, bool value)
        {
            ((TreeView)target).HideSelection = value;
        }

        internal static void SetTreeHotTracking(object target, bool value)
        {
            ((TreeView)target).HotTracking = value;
        }

        internal static void SetTreeItemHeight(object target, int value)
        {
            ((TreeView)target).ItemHeight = value;
        }

        internal static void SetTreeShowNodeToolTips(object target, bool value)
        {
            ((TreeView)target).ShowNodeToolTips = value;
        }

        /// <summary>
        /// Adds a TreeViewEventHandler that runs after a node becomes selected.
        /// </summary>
        internal static void AddAfterSelectHandler(object target, object value)
        {
            ((TreeView)target).AfterSelect += (TreeViewEventHandler)value;
        }

        internal static void SetPanelCanvasColor(object target, Color value)
        {
            ((PanelEx)target).CanvasColor = value;
        }

        internal static void SetPanelColorSchemeStyle(object target, eDotNetBarStyle value)
        {
            ((PanelEx)target).ColorSchemeStyle = value;
        }

        /// <summary>
        /// Sets the role that accessibility clients report for the control.
        /// </summary>
        internal static void SetAccessibleRole(object target, AccessibleRole value)
        {
            ((Control)target).AccessibleRole = value;
        }

        /// <summary>
        /// Stores the grid in dgv_Using on Frame.MyControls.dgvToolButton. This setter and the
        /// string setters that follow cast their value, so each needs the matching type or null.
        /// </summary>
        internal static void SetToolButtonGrid(object target, object value)
        {
            ((Frame.MyControls.dgvToolButton)target).dgv_Using = (DataGridView)value;
        }

        internal static void SetToolButtonExcelCaption(object target, object value)
        {
            ((Frame.MyControls.dgvToolButton)target).ExcelCaption = (string)value;
        }

        internal static void SetToolButtonToExcelAndPrint(object target, bool value)
        {
            ((Frame.MyControls.dgvToolButton)target).isToExcelAndPrint = value;
        }

        /// <summary>
        /// Writes the ToolStripDropDownDirection into menuLocation on the dgvToolButton.
        /// </summary>
        internal static void SetToolButtonMenuLocation(object target, ToolStripDropDownDirection value)
        {
            ((Frame.MyControls.dgvToolButton)target).menuLocation = value;
        }

        internal static void SetToolButtonNoShowColumns(object target, object value)
        {
            ((Frame.MyControls.dgvToolButton)target).NoShowColumns = (string)value;
        }

        /// <summary>
        /// Casts to PopupItemControl, not dgvToolButton, so any popup item control is accepted.
        /// </summary>
        internal static void SetPopupItemStyle(object target, eDotNetBarStyle value)
        {
            ((PopupItemControl)target).Style = value;
        }

        internal static void SetToolButtonEndText(object target, object value)
        {
            ((Frame.MyControls.dgvToolButton)target).TheEndText = (string)value;
        }

        internal static void SetToolButtonHeaderText(object target, object value)
        {
            ((Frame.MyControls.dgvToolButton)target).TheHeaderText = (string)value;
        }

        /// <summary>
        /// Returns the Border of a TextBoxX. SetBorderBottom casts it to ElementStyle, so it must
        /// be one.
        /// </summary>
        internal static object GetTextBoxBorder(object target)
        {
            return ((DevComponents.DotNetBar.Controls.TextBoxX)target).Border;
        }

        /// <summary>
        /// Takes its target from either GetBackgroundStyle or GetTextBoxBorder, since both supply
        /// an ElementStyle.
        /// </summary>
        internal static void SetBorderBottom(object target, eStyleBorderType value)
        {
            ((ElementStyle)target).BorderBottom = value;
        }
    }
}

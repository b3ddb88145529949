/*
 * Static helpers for the form FrmQ_销售查询. Each one takes controls, styles and handlers as object,
 * casts them to a concrete WinForms or DevComponents DotNetBar type, and then sets one property,
 * attaches one handler, reads one property or makes one call. Several helpers return objects that
 * other helpers here accept: GetRowTemplate, GetTabColorScheme, GetTabs, GetComboItems and the
 * three tab color-blend getters. Setup code can therefore chain them without naming the types. The
 * last helpers read global_Set and biz_Right or compare strings instead of touching controls. No
 * helper keeps state, and every cast throws InvalidCastException when an argument is not of the
 * expected type or one derived from it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Frame;
using Frame.MyControls;
using Common;
using Parameters;

namespace Query
{
    public partial class FrmQ_销售查询 : FrmBaseFrame
    {
        internal static void SetMultiSelect(object grid, bool value)
        {
            ((DataGridView)grid).MultiSelect = value;
        }

        internal static void SetGridReadOnly(object grid, bool value)
        {
            ((DataGridView)grid).ReadOnly = value;
        }

        internal static void SetRowHeadersWidth(object grid, int value)
        {
            ((DataGridView)grid).RowHeadersWidth = value;
        }

        /// <summary>
        /// Returns the grid's RowTemplate, which is a DataGridViewRow and so fits SetRowHeight. The
        /// grid builds new rows from this template, so a height set on it applies to rows added
        /// afterwards.
        /// </summary>
        internal static object GetRowTemplate(object grid)
        {
            return ((DataGridView)grid).RowTemplate;
        }

        /// <summary>
        /// Accepts any DataGridViewRow, including the template returned by GetRowTemplate.
        /// </summary>
        internal static void SetRowHeight(object row, int value)
        {
            ((DataGridViewRow)row).Height = value;
        }

        internal static void SetSelectionMode(object grid, DataGridViewSelectionMode value)
        {
            ((DataGridView)grid).SelectionMode = value;
        }

        internal static void SetShowCellToolTips(object grid, bool value)
        {
            ((DataGridView)grid).ShowCellToolTips = value;
        }

        /// <summary>
        /// The handler must be an EventHandler delegate. Each call adds another subscription, so
        /// calling this twice with the same handler makes it run twice per selection change.
        /// </summary>
        internal static void AddSelectionChanged(object grid, object handler)
        {
            ((DataGridView)grid).SelectionChanged += (EventHandler)handler;
        }

        /// <summary>
        /// The value is cast with (string), so null passes as a null string, while a number or any
        /// other non-string throws InvalidCastException. The same holds for every (string) cast
        /// below.
        /// </summary>
        internal static void SetDataPropertyName(object column, object value)
        {
            ((DataGridViewColumn)column).DataPropertyName = (string)value;
        }

        /// <summary>
        /// Format is a .NET format string applied when cells with this style are displayed; for
        /// example, "N2" shows 1234.5 as 1,234.50 under an en-US culture.
        /// </summary>
        internal static void SetCellStyleFormat(object style, object value)
        {
            ((DataGridViewCellStyle)style).Format = (string)value;
        }

        /// <summary>
        /// Casts to DataGridViewBand, the common base of DataGridViewRow and DataGridViewColumn, so
        /// one helper styles either a row or a column. SetBandReadOnly and SetBandVisible use the
        /// same base.
        /// </summary>
        internal static void SetDefaultCellStyle(object band, object value)
        {
            ((DataGridViewBand)band).DefaultCellStyle = (DataGridViewCellStyle)value;
        }

        internal static void SetHeaderText(object column, object value)
        {
            ((DataGridViewColumn)column).HeaderText = (string)value;
        }

        internal static void SetColumnName(object column, object value)
        {
            ((DataGridViewColumn)column).Name = (string)value;
        }

        internal static void SetBandReadOnly(object band, bool value)
        {
            ((DataGridViewBand)band).ReadOnly = value;
        }

        internal static void SetBandVisible(object band, bool value)
        {
            ((DataGridViewBand)band).Visible = value;
        }

        internal static void SetColumnWidth(object column, int value)
        {
            ((DataGridViewColumn)column).Width = value;
        }

        internal static void SetColumnToolTipText(object column, object value)
        {
            ((DataGridViewColumn)column).ToolTipText = (string)value;
        }

        /// <summary>
        /// NullValue is what the grid shows for a cell whose value is null or DBNull. The value is
        /// passed through as object with no cast, so any type is accepted here.
        /// </summary>
        internal static void SetNullValue(object style, object value)
        {
            ((DataGridViewCellStyle)style).NullValue = value;
        }

        /// <summary>
        /// Unlike the other column helpers, this casts to DataGridViewTextBoxColumn, so a column of
        /// another kind, such as a check box column, throws InvalidCastException.
        /// </summary>
        internal static void SetSortMode(object column, DataGridViewColumnSortMode value)
        {
            ((DataGridViewTextBoxColumn)column).SortMode = value;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        /// <summary>
        /// Supplies Color.Transparent for SetBackColor. WinForms throws ArgumentException when a
        /// transparent BackColor is set on a control that does not support a transparent
        /// background.
        /// </summary>
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static void SetBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        internal static void SetTextAlign(object label, ContentAlignment value)
        {
            ((Label)label).TextAlign = value;
        }

        /// <summary>
        /// This helper and the next two each set one part of the same bottom border on a DotNetBar
        /// ElementStyle: its type, its color and its width.
        /// </summary>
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

        internal static void SetTextBoxLineColor(object textBox, Color value)
        {
            ((TextBoxLine)textBox).LineColor = value;
        }

        internal static void SetTextBoxReadOnly(object textBox, bool value)
        {
            ((TextBoxBase)textBox).ReadOnly = value;
        }

        internal static void AddCurrentCellChanged(object grid, object handler)
        {
            ((DataGridView)grid).CurrentCellChanged += (EventHandler)handler;
        }

        /// <summary>
        /// DevComponents.DotNetBar.TabControl is written out in full because System.Windows.Forms
        /// also has a TabControl and both namespaces are imported. Every tab-control helper here
        /// does the same.
        /// </summary>
        internal static void SetCanReorderTabs(object tabControl, bool value)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).CanReorderTabs = value;
        }

        /// <summary>
        /// Returns the TabColorScheme as object, to be passed to SetTabBackground,
        /// SetTabBackground2 and the three color-blend getters.
        /// </summary>
        internal static object GetTabColorScheme(object tabControl)
        {
            return ((DevComponents.DotNetBar.TabControl)tabControl).ColorScheme;
        }

        internal static void SetTabBackground(object scheme, Color value)
        {
            ((TabColorScheme)scheme).TabBackground = value;
        }

        internal static void SetTabBackground2(object scheme, Color value)
        {
            ((TabColorScheme)scheme).TabBackground2 = value;
        }

        /// <summary>
        /// Returns a color-blend collection to be filled by AddColorBlendRange. The hot and
        /// selected getters below work the same way for the other tab states.
        /// </summary>
        internal static object GetTabItemBackgroundColorBlend(object scheme)
        {
            return ((TabColorScheme)scheme).TabItemBackgroundColorBlend;
        }

        /// <summary>
        /// The blends argument must be an actual BackgroundColorBlend[] array; a List, or an array
        /// with another element type, fails the cast.
        /// </summary>
        internal static void AddColorBlendRange(object collection, object blends)
        {
            ((BackgroundColorBlendCollection)collection).AddRange((BackgroundColorBlend[])blends);
        }

        internal static object GetTabItemHotBackgroundColorBlend(object scheme)
        {
            return ((TabColorScheme)scheme).TabItemHotBackgroundColorBlend;
        }

        internal static object GetTabItemSelectedBackgroundColorBlend(object scheme)
        {
            return ((TabColorScheme)scheme).TabItemSelectedBackgroundColorBlend;
        }

        internal static void SetSelectedTabFont(object tabControl, object font)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).SelectedTabFont = (Font)font;
        }

        internal static void SetSelectedTabIndex(object tabControl, int value)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).SelectedTabIndex = value;
        }

        internal static void SetTabStyle(object tabControl, eTabStripStyle value)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).Style = value;
        }

        internal static void SetTabLayoutType(object tabControl, eTabLayoutType value)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).TabLayoutType = value;
        }

        internal static object GetTabs(object tabControl)
        {
            return ((DevComponents.DotNetBar.TabControl)tabControl).Tabs;
        }

        /// <summary>
        /// Returns the int that TabsCollection.Add gives back for the added tab. The tabs argument
        /// is expected to come from GetTabs.
        /// </summary>
        internal static int AddTab(object tabs, object tab)
        {
            return ((TabsCollection)tabs).Add((TabItem)tab);
        }

        internal static void SetDock(object control, DockStyle value)
        {
            ((Control)control).Dock = value;
        }

        internal static void SetPadding(object control, Padding value)
        {
            ((Control)control).Padding = value;
        }

        internal static void SetItemBorder(object style, eBorderType value)
        {
            ((ItemStyle)style).Border = value;
        }

        internal static void SetItemBorderSide(object style, eBorderSide value)
        {
            ((ItemStyle)style).BorderSide = value;
        }

        /// <summary>
        /// Links a TabControlPanel to its TabItem. SetAttachedControl sets the link the other way,
        /// from the tab to the control it shows.
        /// </summary>
        internal static void SetPanelTabItem(object panel, object tab)
        {
            ((TabControlPanel)panel).TabItem = (TabItem)tab;
        }

        internal static void SetButtonColorTable(object button, eButtonColor value)
        {
            ((ButtonX)button).ColorTable = value;
        }

        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetPopupItemStyle(object control, eDotNetBarStyle value)
        {
            ((PopupItemControl)control).Style = value;
        }

        internal static void AddClick(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetDisplayMember(object listControl, object value)
        {
            ((ListControl)listControl).DisplayMember = (string)value;
        }

        internal static void SetDrawMode(object comboBox, DrawMode value)
        {
            ((ComboBox)comboBox).DrawMode = value;
        }

        internal static void SetDropDownStyle(object comboBox, ComboBoxStyle value)
        {
            ((ComboBox)comboBox).DropDownStyle = value;
        }

        internal static void SetFormattingEnabled(object listControl, bool value)
        {
            ((ListControl)listControl).FormattingEnabled = value;
        }

        internal static void SetItemHeight(object comboBox, int value)
        {
            ((ComboBox)comboBox).ItemHeight = value;
        }

        /// <summary>
        /// The collection returned here is what AddComboItemRange expects, and that helper casts it
        /// to ComboBox.ObjectCollection.
        /// </summary>
        internal static object GetComboItems(object comboBox)
        {
            return ((ComboBoxEx)comboBox).Items;
        }

        /// <summary>
        /// The values are cast to object[]. Array covariance lets a string[] pass, so new[] { "a",
        /// "b" } adds two items, but an int[] fails the cast because arrays of value types are not
        /// covariant.
        /// </summary>
        internal static void AddComboItemRange(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        internal static void SetComboBoxExStyle(object comboBox, eDotNetBarStyle value)
        {
            ((ComboBoxEx)comboBox).Style = value;
        }

        internal static void SetComboItemText(object item, object value)
        {
            ((ComboItem)item).Text = (string)value;
        }

        /// <summary>
        /// This helper and the four after it assign Add_Space, allowDown, allowEnter, allowUp and
        /// option on MyComboBox as given, with no checks here.
        /// </summary>
        internal static void SetAddSpace(object comboBox, bool value)
        {
            ((MyComboBox)comboBox).Add_Space = value;
        }

        internal static void SetAllowDown(object comboBox, bool value)
        {
            ((MyComboBox)comboBox).allowDown = value;
        }

        internal static void SetAllowEnter(object comboBox, bool value)
        {
            ((MyComboBox)comboBox).allowEnter = value;
        }

        internal static void SetAllowUp(object comboBox, bool value)
        {
            ((MyComboBox)comboBox).allowUp = value;
        }

        internal static void SetContentType(object comboBox, EnumContentType value)
        {
            ((MyComboBox)comboBox).ContentType = value;
        }

        internal static void SetOption(object comboBox, object value)
        {
            ((MyComboBox)comboBox).option = (string)value;
        }

        internal static void AddSelectedIndexChanged(object comboBox, object handler)
        {
            ((ComboBox)comboBox).SelectedIndexChanged += (EventHandler)handler;
        }

        internal static void SetChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        internal static void SetCheckState(object checkBox, CheckState value)
        {
            ((CheckBox)checkBox).CheckState = value;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static object GetBackgroundStyle(object control)
        {
            return ((BaseItemControl)control).BackgroundStyle;
        }

        internal static void SetLableLineColor(object label, Color value)
        {
            ((LableLine)label).LineColor = value;
        }

        /// <summary>
        /// The grid must be a DataGridView or a subclass; it is stored in dgv_Using for the
        /// MagicQuery to use.
        /// </summary>
        internal static void SetMagicQueryGrid(object query, object grid)
        {
            ((MagicQuery)query).dgv_Using = (DataGridView)grid;
        }

        internal static void SetMagicQueryHorizontal(object query, bool value)
        {
            ((MagicQuery)query).is横向 = value;
        }

        internal static void SetNoShowColumns(object query, object value)
        {
            ((MagicQuery)query).NoShowColumns = (string)value;
        }

        /// <summary>
        /// The handler must be a MagicQuery.NewCondQueryHanlder delegate; an EventHandler or any
        /// other delegate type fails the cast even when its signature matches.
        /// </summary>
        internal static void AddMagicQueryHandler(object query, object handler)
        {
            ((MagicQuery)query).MagicQuery查询事件 += (MagicQuery.NewCondQueryHanlder)handler;
        }

        /// <summary>
        /// The three date helpers assign _BeginDate, _CurrentDate and _EndDate separately, and each
        /// value is stored as given without comparing it with the others.
        /// </summary>
        internal static void SetBeginDate(object interval, DateTime value)
        {
            ((DateInterval)interval)._BeginDate = value;
        }

        internal static void SetCurrentDate(object interval, DateTime value)
        {
            ((DateInterval)interval)._CurrentDate = value;
        }

        internal static void SetEndDate(object interval, DateTime value)
        {
            ((DateInterval)interval)._EndDate = value;
        }

        internal static void SetIsHorizontal(object interval, bool value)
        {
            ((DateInterval)interval)._IsHorizontal = value;
        }

        internal static void SetMaximumSize(object control, Size value)
        {
            ((Control)control).MaximumSize = value;
        }

        internal static void SetMinimumSize(object control, Size value)
        {
            ((Control)control).MinimumSize = value;
        }

        internal static void SetAttachedControl(object tab, object control)
        {
            ((TabItem)tab).AttachedControl = (Control)control;
        }

        internal static void SetTabItemName(object tab, object value)
        {
            ((TabItem)tab).Name = (string)value;
        }

        internal static void SetTabItemText(object tab, object value)
        {
            ((TabItem)tab).Text = (string)value;
        }

        internal static void SetVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        /// <summary>
        /// ClientSize is the area inside the borders and title bar, so the form's outer size ends
        /// up larger than this value.
        /// </summary>
        internal static void SetClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        internal static void SetControlName(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }

        /// <summary>
        /// Load handlers run before the form is first displayed, and Shown handlers (next helper)
        /// run after it first appears.
        /// </summary>
        internal static void AddLoad(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static void AddShown(object form, object handler)
        {
            ((Form)form).Shown += (EventHandler)handler;
        }

        /// <summary>
        /// With performLayout true, layout requests queued since SuspendLayout run at once; with
        /// false, they wait for the next layout pass.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// The component must implement ISupportInitialize. EndInit closes the initialization that
        /// BeginInit opened on the same component.
        /// </summary>
        internal static void EndInit(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Makes the same ResumeLayout call as ResumeControlLayout, reached through the DotNetBar
        /// TabControl type.
        /// </summary>
        internal static void ResumeTabControlLayout(object tabControl, bool performLayout)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// The body is identical to ResumeControlLayout, so either can resume layout on a form.
        /// </summary>
        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// SelectedIndex -1 clears the selection. On a ComboBox, an index below -1 or at or past
        /// the item count throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetSelectedIndex(object listControl, int value)
        {
            ((ListControl)listControl).SelectedIndex = value;
        }

        /// <summary>
        /// Returns global_Set.Is_启用副单位 as object, unlike IsExpiryEnabled and IsChainMode, which
        /// return bool, so callers must cast the result.
        /// </summary>
        internal static object IsSecondaryUnitEnabled()
        {
            return global_Set.Is_启用副单位;
        }

        /// <summary>
        /// Compares contents, not references, because both values are cast to string before !=. For
        /// example, "abc" vs "abc" gives false, "abc" vs "ABC" gives true, null vs null gives false
        /// and null vs "" gives true.
        /// </summary>
        internal static bool StringsDiffer(object first, object second)
        {
            return (string)first != (string)second;
        }

        /// <summary>
        /// Removes a column by name. DataGridViewColumnCollection.Remove(string) throws
        /// ArgumentException when no column has that name.
        /// </summary>
        internal static void RemoveColumn(object columns, object name)
        {
            ((DataGridViewColumnCollection)columns).Remove((string)name);
        }

        internal static bool IsExpiryEnabled()
        {
            return global_Set.Is_启用有效期;
        }

        /// <summary>
        /// Returns biz_Right.os_NowOperatorRights as object, in the form HasRight accepts as its
        /// first argument.
        /// </summary>
        internal static object GetOperatorRights()
        {
            return biz_Right.os_NowOperatorRights;
        }

        /// <summary>
        /// The rights argument is expected to be the value from GetOperatorRights. The module and
        /// right values are cast to string and passed to os_Right.HaveRight, whose bool is returned
        /// unchanged.
        /// </summary>
        internal static bool HasRight(object rights, object module, object right)
        {
            return ((os_Right)rights).HaveRight((string)module, (string)right);
        }

        /// <summary>
        /// Returns global_Set.is_连锁模式 exactly as stored.
        /// </summary>
        internal static bool IsChainMode()
        {
            return global_Set.is_连锁模式;
        }
    }
}

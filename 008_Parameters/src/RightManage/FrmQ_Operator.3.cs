/*
 * Static helpers that take loosely typed object arguments, cast each to a specific Windows Forms,
 * DotNetBar or project control type, and then set one property, attach one handler, read one value
 * or call one method on it. Setup code can configure grids, list views, tab controls, image lists
 * and the form through plain object references, and later code reads selections, cells and tags
 * back the same way. The helpers keep no state; each touches only the objects passed in. A wrong
 * argument type fails with InvalidCastException at the cast, and a null target fails with
 * NullReferenceException once the member is used.
 */
namespace RightManage
{
    using Frame;
    using Frame.MyControls;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FrmQ_Operator : FrmBaseFrame
    {
        /// <summary>
        /// SystemColors is read at call time, so the color follows the current Windows theme
        /// instead of a fixed value.
        /// </summary>
        internal static Color GetHighlightTextColor()
        {
            return SystemColors.HighlightText;
        }

        /// <summary>
        /// The color affects only cells drawn as selected that use this style object.
        /// </summary>
        internal static void SetSelectionForeColor(object e, Color o)
        {
            ((DataGridViewCellStyle) e).SelectionForeColor = o;
        }

        internal static void SetWrapMode(object e, DataGridViewTriState o)
        {
            ((DataGridViewCellStyle) e).WrapMode = o;
        }

        /// <summary>
        /// The second argument must be a DataGridViewCellStyle; any other type fails at the cast
        /// before the grid is changed.
        /// </summary>
        internal static void SetColumnHeadersDefaultCellStyle(object e, object o)
        {
            ((DataGridView) e).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle) o;
        }

        internal static void SetColumnHeadersHeightSizeMode(object e, DataGridViewColumnHeadersHeightSizeMode o)
        {
            ((DataGridView) e).ColumnHeadersHeightSizeMode = o;
        }

        /// <summary>
        /// Returns the grid's live column collection typed as object, which is the type
        /// AddColumnRange expects as its first argument.
        /// </summary>
        internal static object GetColumns(object e)
        {
            return ((DataGridView) e).Columns;
        }

        /// <summary>
        /// An object[] holding columns fails the cast, while an array of a derived column type
        /// passes through array covariance.
        /// </summary>
        internal static void AddColumnRange(object e, object o)
        {
            ((DataGridViewColumnCollection) e).AddRange((DataGridViewColumn[]) o);
        }

        internal static Color GetWindowColor()
        {
            return SystemColors.Window;
        }

        internal static Color GetControlTextColor()
        {
            return SystemColors.ControlText;
        }

        /// <summary>
        /// Replaces the grid-wide default style that cells fall back to when they have no style of
        /// their own.
        /// </summary>
        internal static void SetDefaultCellStyle(object e, object o)
        {
            ((DataGridView) e).DefaultCellStyle = (DataGridViewCellStyle) o;
        }

        internal static void SetGridColor(object e, Color o)
        {
            ((DataGridView) e).GridColor = o;
        }

        internal static void SetMultiSelect(object e, bool o)
        {
            ((DataGridView) e).MultiSelect = o;
        }

        internal static void SetGridReadOnly(object e, bool o)
        {
            ((DataGridView) e).ReadOnly = o;
        }

        /// <summary>
        /// Returns the template row itself, so a height set on it through SetRowHeight applies to
        /// rows the grid creates afterward.
        /// </summary>
        internal static object GetRowTemplate(object e)
        {
            return ((DataGridView) e).RowTemplate;
        }

        internal static void SetRowHeight(object e, int o)
        {
            ((DataGridViewRow) e).Height = o;
        }

        internal static void SetSelectionMode(object e, DataGridViewSelectionMode o)
        {
            ((DataGridView) e).SelectionMode = o;
        }

        /// <summary>
        /// Uses +=, so calling this twice with the same handler attaches it twice and it then runs
        /// twice per double-click.
        /// </summary>
        internal static void AddCellDoubleClick(object e, object o)
        {
            ((DataGridView) e).CellDoubleClick += (DataGridViewCellEventHandler) o;
        }

        internal static void SetDataPropertyName(object e, object o)
        {
            ((DataGridViewColumn) e).DataPropertyName = (string) o;
        }

        internal static void SetHeaderText(object e, object o)
        {
            ((DataGridViewColumn) e).HeaderText = (string) o;
        }

        internal static void SetColumnName(object e, object o)
        {
            ((DataGridViewColumn) e).Name = (string) o;
        }

        /// <summary>
        /// Typed against DataGridViewBand, so the same helper works for both columns and rows.
        /// </summary>
        internal static void SetBandReadOnly(object e, bool o)
        {
            ((DataGridViewBand) e).ReadOnly = o;
        }

        /// <summary>
        /// Also takes any DataGridViewBand; a hidden column still keeps its cell values.
        /// </summary>
        internal static void SetBandVisible(object e, bool o)
        {
            ((DataGridViewBand) e).Visible = o;
        }

        internal static void SetColumnWidth(object e, int o)
        {
            ((DataGridViewColumn) e).Width = o;
        }

        /// <summary>
        /// The format string is applied when cell values are displayed and does not change the
        /// stored values.
        /// </summary>
        internal static void SetCellFormat(object e, object o)
        {
            ((DataGridViewCellStyle) e).Format = (string) o;
        }

        internal static void SetBandDefaultCellStyle(object e, object o)
        {
            ((DataGridViewBand) e).DefaultCellStyle = (DataGridViewCellStyle) o;
        }

        internal static void SetBackColor(object e, Color o)
        {
            ((Control) e).BackColor = o;
        }

        /// <summary>
        /// Targets a DotNetBar ElementStyle rather than a control; the width and color helpers
        /// below set the other parts of the same bottom border.
        /// </summary>
        internal static void SetBorderBottom(object e, DevComponents.DotNetBar.eStyleBorderType o)
        {
            ((DevComponents.DotNetBar.ElementStyle) e).BorderBottom = o;
        }

        internal static void SetBorderBottomColor(object e, Color o)
        {
            ((DevComponents.DotNetBar.ElementStyle) e).BorderBottomColor = o;
        }

        internal static void SetBorderBottomWidth(object e, int o)
        {
            ((DevComponents.DotNetBar.ElementStyle) e).BorderBottomWidth = o;
        }

        internal static void SetLineColor(object e, Color o)
        {
            ((TextBoxLine) e).LineColor = o;
        }

        internal static void SetTextBoxReadOnly(object e, bool o)
        {
            ((TextBoxBase) e).ReadOnly = o;
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// Only the cast to DataGridView is checked here; a null grid passes the cast unchanged.
        /// </summary>
        internal static void SetDgvUsing(object e, object o)
        {
            ((dgvToolButton) e).dgv_Using = (DataGridView) o;
        }

        internal static void SetExcelCaption(object e, object o)
        {
            ((dgvToolButton) e).ExcelCaption = (string) o;
        }

        internal static void SetIsToExcelAndPrint(object e, bool o)
        {
            ((dgvToolButton) e).isToExcelAndPrint = o;
        }

        /// <summary>
        /// The string is passed through as is, with no parsing or validation in this helper.
        /// </summary>
        internal static void SetNoShowColumns(object e, object o)
        {
            ((dgvToolButton) e).NoShowColumns = (string) o;
        }

        internal static void SetTheEndText(object e, object o)
        {
            ((dgvToolButton) e).TheEndText = (string) o;
        }

        internal static void SetTheHeaderText(object e, object o)
        {
            ((dgvToolButton) e).TheHeaderText = (string) o;
        }

        internal static void SetCanvasColor(object e, Color o)
        {
            ((DevComponents.DotNetBar.PanelEx) e).CanvasColor = o;
        }

        internal static void SetColorSchemeStyle(object e, DevComponents.DotNetBar.eDotNetBarStyle o)
        {
            ((DevComponents.DotNetBar.PanelEx) e).ColorSchemeStyle = o;
        }

        internal static void SetItemBorder(object e, DevComponents.DotNetBar.eBorderType o)
        {
            ((DevComponents.DotNetBar.ItemStyle) e).Border = o;
        }

        internal static void SetItemBorderSide(object e, DevComponents.DotNetBar.eBorderSide o)
        {
            ((DevComponents.DotNetBar.ItemStyle) e).BorderSide = o;
        }

        internal static void SetCanReorderTabs(object e, bool o)
        {
            ((DevComponents.DotNetBar.TabControl) e).CanReorderTabs = o;
        }

        internal static void SetFixedTabSize(object e, Size o)
        {
            ((DevComponents.DotNetBar.TabControl) e).FixedTabSize = o;
        }

        internal static void SetSelectedTabFont(object e, object o)
        {
            ((DevComponents.DotNetBar.TabControl) e).SelectedTabFont = (Font) o;
        }

        /// <summary>
        /// The index refers to the tab's position in the Tabs collection returned by GetTabs.
        /// </summary>
        internal static void SetSelectedTabIndex(object e, int o)
        {
            ((DevComponents.DotNetBar.TabControl) e).SelectedTabIndex = o;
        }

        internal static void SetTabStyle(object e, DevComponents.DotNetBar.eTabStripStyle o)
        {
            ((DevComponents.DotNetBar.TabControl) e).Style = o;
        }

        internal static void SetTabLayoutType(object e, DevComponents.DotNetBar.eTabLayoutType o)
        {
            ((DevComponents.DotNetBar.TabControl) e).TabLayoutType = o;
        }

        /// <summary>
        /// Returns the live tab collection typed as object, which AddTab expects as its first
        /// argument.
        /// </summary>
        internal static object GetTabs(object e)
        {
            return ((DevComponents.DotNetBar.TabControl) e).Tabs;
        }

        /// <summary>
        /// Returns the index that Add reports for the newly added tab.
        /// </summary>
        internal static int AddTab(object e, object o)
        {
            return ((DevComponents.DotNetBar.TabsCollection) e).Add((DevComponents.DotNetBar.TabItem) o);
        }

        internal static void SetPadding(object e, Padding o)
        {
            ((Control) e).Padding = o;
        }

        /// <summary>
        /// Links a panel to its tab; SetAttachedControl sets the link from the tab's side in a
        /// separate call.
        /// </summary>
        internal static void SetPanelTabItem(object e, object o)
        {
            ((DevComponents.DotNetBar.TabControlPanel) e).TabItem = (DevComponents.DotNetBar.TabItem) o;
        }

        internal static void SetAttachedControl(object e, object o)
        {
            ((DevComponents.DotNetBar.TabItem) e).AttachedControl = (Control) o;
        }

        internal static void SetTabItemName(object e, object o)
        {
            ((DevComponents.DotNetBar.TabItem) e).Name = (string) o;
        }

        internal static void SetTabItemText(object e, object o)
        {
            ((DevComponents.DotNetBar.TabItem) e).Text = (string) o;
        }

        internal static void SetListViewBorderStyle(object e, BorderStyle o)
        {
            ((ListView) e).BorderStyle = o;
        }

        internal static void SetGroupHeader(object e, object o)
        {
            ((ListViewGroup) e).Header = (string) o;
        }

        internal static void SetGroupName(object e, object o)
        {
            ((ListViewGroup) e).Name = (string) o;
        }

        /// <summary>
        /// Returns the live group collection, which AddGroupRange expects as its first argument.
        /// </summary>
        internal static object GetGroups(object e)
        {
            return ((ListView) e).Groups;
        }

        /// <summary>
        /// The array must cast to ListViewGroup[]; the groups are appended to those already
        /// present.
        /// </summary>
        internal static void AddGroupRange(object e, object o)
        {
            ((ListViewGroupCollection) e).AddRange((ListViewGroup[]) o);
        }

        internal static void SetHideSelection(object e, bool o)
        {
            ((ListView) e).HideSelection = o;
        }

        internal static void SetLargeImageList(object e, object o)
        {
            ((ListView) e).LargeImageList = (ImageList) o;
        }

        internal static void SetShowItemToolTips(object e, bool o)
        {
            ((ListView) e).ShowItemToolTips = o;
        }

        internal static void SetTileSize(object e, Size o)
        {
            ((ListView) e).TileSize = o;
        }

        internal static void SetUseCompatibleStateImageBehavior(object e, bool o)
        {
            ((ListView) e).UseCompatibleStateImageBehavior = o;
        }

        /// <summary>
        /// Declared on Control, so any control can take the handler; repeated calls stack the
        /// handler as with AddCellDoubleClick.
        /// </summary>
        internal static void AddMouseDoubleClick(object e, object o)
        {
            ((Control) e).MouseDoubleClick += (MouseEventHandler) o;
        }

        internal static void SetColorDepth(object e, ColorDepth o)
        {
            ((ImageList) e).ColorDepth = o;
        }

        internal static void SetImageSize(object e, Size o)
        {
            ((ImageList) e).ImageSize = o;
        }

        internal static void SetTransparentColor(object e, Color o)
        {
            ((ImageList) e).TransparentColor = o;
        }

        internal static void SetClientSize(object e, Size o)
        {
            ((Form) e).ClientSize = o;
        }

        internal static void SetControlName(object e, object o)
        {
            ((Control) e).Name = (string) o;
        }

        /// <summary>
        /// Handlers added here run when the form is loading, before Shown handlers.
        /// </summary>
        internal static void AddLoad(object e, object o)
        {
            ((Form) e).Load += (EventHandler) o;
        }

        internal static void AddShown(object e, object o)
        {
            ((Form) e).Shown += (EventHandler) o;
        }

        /// <summary>
        /// The bool argument decides whether layout requests held since SuspendLayout run
        /// immediately.
        /// </summary>
        internal static void ResumeControlLayout(object e, bool o)
        {
            ((Control) e).ResumeLayout(o);
        }

        internal static void PerformControlLayout(object e)
        {
            ((Control) e).PerformLayout();
        }

        /// <summary>
        /// Ends the batched initialization begun with BeginInit on components that implement
        /// ISupportInitialize.
        /// </summary>
        internal static void EndInitialization(object e)
        {
            ((System.ComponentModel.ISupportInitialize) e).EndInit();
        }

        /// <summary>
        /// Works like ResumeControlLayout, but the cast is to the DotNetBar TabControl.
        /// </summary>
        internal static void ResumeTabControlLayout(object e, bool o)
        {
            ((DevComponents.DotNetBar.TabControl) e).ResumeLayout(o);
        }

        /// <summary>
        /// Identical in effect to ResumeControlLayout.
        /// </summary>
        internal static void ResumePanelLayout(object e, bool o)
        {
            ((Control) e).ResumeLayout(o);
        }

        internal static void InitializeRuntime()
        {
            // Takes no input and returns nothing; its whole effect lies in the called static
            // member.
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.PD7pN2Mz7YEdO();
        }

        internal static void SetAutoGenerateColumns(object e, bool o)
        {
            ((DataGridView) e).AutoGenerateColumns = o;
        }

        /// <summary>
        /// All four arguments are cast to string, so null passes the casts and reaches LoadReg
        /// unchanged; the result is returned without checks.
        /// </summary>
        internal static object LoadRegistryValue(object e, object o, object t, object u)
        {
            return CommonX.LoadReg((string) e, (string) o, (string) t, (string) u);
        }

        /// <summary>
        /// String == compares contents ordinally, not references: two separately built "a" strings
        /// give true, two nulls give true, and null against "a" gives false.
        /// </summary>
        internal static bool StringEquals(object e, object o)
        {
            return ((string) e) == ((string) o);
        }

        internal static void SetButtonChecked(object e, bool o)
        {
            ((DevComponents.DotNetBar.ButtonX) e).Checked = o;
        }

        internal static void SetSelectedTab(object e, object o)
        {
            ((DevComponents.DotNetBar.TabControl) e).SelectedTab = (DevComponents.DotNetBar.TabItem) o;
        }

        internal static object GetSelectedTab(object e)
        {
            return ((DevComponents.DotNetBar.TabControl) e).SelectedTab;
        }

        internal static bool IsVisible(object e)
        {
            return ((Control) e).Visible;
        }

        internal static Point GetLocation(object e)
        {
            return ((Control) e).Location;
        }

        /// <summary>
        /// RowCount may include the grid's new-row placeholder row when adding rows is allowed.
        /// </summary>
        internal static int GetRowCount(object e)
        {
            return ((DataGridView) e).RowCount;
        }

        internal static object GetSelectedRows(object e)
        {
            return ((DataGridView) e).SelectedRows;
        }

        /// <summary>
        /// Takes a BaseCollection, so the DataGridViewSelectedRowCollection from GetSelectedRows
        /// can be counted here.
        /// </summary>
        internal static int GetCollectionCount(object e)
        {
            return ((System.Windows.Forms.BaseCollection) e).Count;
        }

        /// <summary>
        /// The index must lie from 0 to the count minus one; anything else makes the collection
        /// indexer throw.
        /// </summary>
        internal static object GetSelectedRow(object e, int o)
        {
            return ((DataGridViewSelectedRowCollection) e)[o];
        }

        internal static object GetCells(object e)
        {
            return ((DataGridViewRow) e).Cells;
        }

        /// <summary>
        /// String + treats null as empty, so ConcatTwo("Op", null) gives "Op" and two nulls give
        /// "".
        /// </summary>
        internal static object ConcatTwo(object e, object o)
        {
            return (((string) e) + ((string) o));
        }

        /// <summary>
        /// Looks a cell up by column name; a name with no matching column makes the indexer throw
        /// ArgumentException.
        /// </summary>
        internal static object GetCellByName(object e, object o)
        {
            return ((DataGridViewCellCollection) e)[(string) o];
        }

        /// <summary>
        /// The value is returned without conversion and may be null, so callers must check before
        /// casting.
        /// </summary>
        internal static object GetCellValue(object e)
        {
            return ((DataGridViewCell) e).Value;
        }

        internal static object GetListItems(object e)
        {
            return ((ListView) e).Items;
        }

        /// <summary>
        /// The first argument must be the collection from GetListItems, not the ListView itself.
        /// </summary>
        internal static int GetListItemCount(object e)
        {
            return ((System.Windows.Forms.ListView.ListViewItemCollection) e).Count;
        }

        internal static object GetSelectedItems(object e)
        {
            return ((ListView) e).SelectedItems;
        }

        /// <summary>
        /// Zero when nothing is selected; GetSelectedItem must not be called in that case.
        /// </summary>
        internal static int GetSelectedItemCount(object e)
        {
            return ((ListView.SelectedListViewItemCollection) e).Count;
        }

        /// <summary>
        /// Valid indexes run from 0 to GetSelectedItemCount minus one.
        /// </summary>
        internal static object GetSelectedItem(object e, int o)
        {
            return ((ListView.SelectedListViewItemCollection) e)[o];
        }

        /// <summary>
        /// Returns whatever object was stored in Tag when the item was set up, possibly null.
        /// </summary>
        internal static object GetItemTag(object e)
        {
            return ((ListViewItem) e).Tag;
        }

        /// <summary>
        /// The id is cast to string and forwarded; whatever the query returns, including null,
        /// comes back as object.
        /// </summary>
        internal static object QueryOperatorById(object e)
        {
            return Parameters.biz_Operator.Query_oByID((string) e);
        }

        /// <summary>
        /// Joins left to right with null read as empty, so ("a", null, "c") gives "ac".
        /// </summary>
        internal static object ConcatThree(object e, object o, object t)
        {
            return ((((string) e) + ((string) o)) + ((string) t));
        }

        /// <summary>
        /// With only text given, the box offers just an OK button, so the result is normally
        /// DialogResult.OK.
        /// </summary>
        internal static DialogResult ShowMessage(object e)
        {
            return MessageBox.Show((string) e);
        }

        /// <summary>
        /// ShowDialog blocks until the form closes, so the caller's following code runs only after
        /// that and receives the form's DialogResult.
        /// </summary>
        internal static DialogResult ShowFormDialog(object e)
        {
            return ((Form) e).ShowDialog();
        }
    }
}

/*
 * Static helpers that each make one WinForms, DotNetBar or ADO.NET call: they set a property,
 * subscribe a handler, read a collection or index, or pass arguments to a project query, and
 * return any result unchanged. None of them calls another or keeps state, so the order of use
 * comes entirely from the caller. Some calls do need an order. A DataView needs SetSort before
 * FindRows. EndInitialize and the Resume methods close BeginInit and SuspendLayout calls the
 * caller made earlier. Layout setters run before the Perform methods apply them in one pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace RightManage
{
    public partial class Frm_OperatorRight : Frame.FrmBaseFrame
    {
        /// <summary>
        /// The old DataGrid applies a column style only when MappingName equals a column name of
        /// the bound table; a name matching no column leaves the style unused.
        /// </summary>
        internal static void SetColumnStyleMappingName(DataGridColumnStyle style, string mappingName)
        {
            style.MappingName = mappingName;
        }

        internal static void SetColumnStyleWidth(DataGridColumnStyle style, int width)
        {
            style.Width = width;
        }

        /// <summary>
        /// The mode decides what a click selects. For example, FullRowSelect makes a click on any
        /// cell select its whole row, and that selection is what SelectionChanged handlers see.
        /// </summary>
        internal static void SetGridSelectionMode(DataGridView grid, DataGridViewSelectionMode mode)
        {
            grid.SelectionMode = mode;
        }

        /// <summary>
        /// Uses +=, so passing the same handler twice subscribes it twice and it then runs twice
        /// per change.
        /// </summary>
        internal static void AddGridSelectionChanged(DataGridView grid, EventHandler handler)
        {
            grid.SelectionChanged += handler;
        }

        /// <summary>
        /// A bound check box cell shows checked or unchecked by comparing its data with TrueValue
        /// and FalseValue. The values therefore need the data's type: a boxed int 1 does not equal
        /// the string "1".
        /// </summary>
        internal static void SetCheckBoxFalseValue(DataGridViewCheckBoxColumn column, object value)
        {
            column.FalseValue = value;
        }

        internal static void SetBandResizable(DataGridViewBand band, DataGridViewTriState resizable)
        {
            band.Resizable = resizable;
        }

        /// <summary>
        /// NotSortable means a header click leaves row order alone; Automatic sorts by that column
        /// on each click.
        /// </summary>
        internal static void SetColumnSortMode(DataGridViewColumn column, DataGridViewColumnSortMode sortMode)
        {
            column.SortMode = sortMode;
        }

        internal static void SetCheckBoxTrueValue(DataGridViewCheckBoxColumn column, object value)
        {
            column.TrueValue = value;
        }

        internal static void SetAccessibleRole(Control control, AccessibleRole role)
        {
            control.AccessibleRole = role;
        }

        /// <summary>
        /// SetToolTip maps the text to the control inside this ToolTip component; a later call for
        /// the same control replaces the text rather than adding a second tip.
        /// </summary>
        internal static void SetToolTipText(ToolTip toolTip, Control control, string text)
        {
            toolTip.SetToolTip(control, text);
        }

        /// <summary>
        /// Same += rule as the grid handler: repeated calls stack the handler.
        /// </summary>
        internal static void AddClick(Control control, EventHandler handler)
        {
            control.Click += handler;
        }

        /// <summary>
        /// With AutoEllipsis true, text that does not fit ends in an ellipsis and the full text
        /// appears as a tooltip on hover.
        /// </summary>
        internal static void SetLabelAutoEllipsis(Label label, bool autoEllipsis)
        {
            label.AutoEllipsis = autoEllipsis;
        }

        internal static void SetLabelBorderStyle(Label label, BorderStyle borderStyle)
        {
            label.BorderStyle = borderStyle;
        }

        internal static void SetLabelTextAlign(Label label, ContentAlignment alignment)
        {
            label.TextAlign = alignment;
        }

        /// <summary>
        /// A child control with a Transparent BackColor is drawn by painting its parent's
        /// background behind it, not by real see-through.
        /// </summary>
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static void SetBackColor(Control control, Color color)
        {
            control.BackColor = color;
        }

        internal static void SetTabCanReorder(DevComponents.DotNetBar.TabControl tabControl, bool canReorder)
        {
            tabControl.CanReorderTabs = canReorder;
        }

        internal static void SetFixedTabSize(DevComponents.DotNetBar.TabControl tabControl, Size size)
        {
            tabControl.FixedTabSize = size;
        }

        internal static void SetSelectedTabFont(DevComponents.DotNetBar.TabControl tabControl, Font font)
        {
            tabControl.SelectedTabFont = font;
        }

        internal static void SetSelectedTabIndex(DevComponents.DotNetBar.TabControl tabControl, int index)
        {
            tabControl.SelectedTabIndex = index;
        }

        internal static void SetTabStyle(DevComponents.DotNetBar.TabControl tabControl, eTabStripStyle style)
        {
            tabControl.Style = style;
        }

        internal static void SetTabLayoutType(DevComponents.DotNetBar.TabControl tabControl, eTabLayoutType layoutType)
        {
            tabControl.TabLayoutType = layoutType;
        }

        internal static TabsCollection GetTabs(DevComponents.DotNetBar.TabControl tabControl)
        {
            return tabControl.Tabs;
        }

        /// <summary>
        /// Add returns the new tab's position in the collection.
        /// </summary>
        internal static int AddTab(TabsCollection tabs, TabItem tab)
        {
            return tabs.Add(tab);
        }

        internal static void SetPadding(Control control, Padding padding)
        {
            control.Padding = padding;
        }

        internal static void SetStyleBorder(ItemStyle style, eBorderType border)
        {
            style.Border = border;
        }

        internal static void SetStyleBorderSide(ItemStyle style, eBorderSide borderSide)
        {
            style.BorderSide = borderSide;
        }

        /// <summary>
        /// This and SetTabAttachedControl link a panel and a tab in both directions; each side gets
        /// its own reference, so both setters are used for one pairing.
        /// </summary>
        internal static void SetPanelTabItem(TabControlPanel panel, TabItem tab)
        {
            panel.TabItem = tab;
        }

        internal static void SetTabAttachedControl(TabItem tab, Control control)
        {
            tab.AttachedControl = control;
        }

        internal static void SetTabItemName(TabItem tab, string name)
        {
            tab.Name = name;
        }

        internal static void SetTabItemText(TabItem tab, string text)
        {
            tab.Text = text;
        }

        internal static void SetListViewBorderStyle(ListView listView, BorderStyle borderStyle)
        {
            listView.BorderStyle = borderStyle;
        }

        internal static ListView.ColumnHeaderCollection GetListViewColumns(ListView listView)
        {
            return listView.Columns;
        }

        /// <summary>
        /// AddRange appends headers in array order, which is also their left-to-right column order
        /// in Details view.
        /// </summary>
        internal static void AddColumnHeaders(ListView.ColumnHeaderCollection columns, ColumnHeader[] headers)
        {
            columns.AddRange(headers);
        }

        internal static void SetGroupHeader(ListViewGroup group, string header)
        {
            group.Header = header;
        }

        internal static void SetGroupName(ListViewGroup group, string name)
        {
            group.Name = name;
        }

        internal static ListViewGroupCollection GetListViewGroups(ListView listView)
        {
            return listView.Groups;
        }

        /// <summary>
        /// Groups are appended in array order, so later GetGroup indexes follow it; into an empty
        /// collection the array's first group lands at index 0.
        /// </summary>
        internal static void AddGroups(ListViewGroupCollection groups, ListViewGroup[] newGroups)
        {
            groups.AddRange(newGroups);
        }

        /// <summary>
        /// With HideSelection true the highlight disappears whenever the list loses focus.
        /// </summary>
        internal static void SetListViewHideSelection(ListView listView, bool hideSelection)
        {
            listView.HideSelection = hideSelection;
        }

        /// <summary>
        /// Items find their ImageKey in this list when the view is LargeIcon or Tile.
        /// </summary>
        internal static void SetListViewLargeImageList(ListView listView, ImageList imageList)
        {
            listView.LargeImageList = imageList;
        }

        internal static void SetListViewShowItemToolTips(ListView listView, bool show)
        {
            listView.ShowItemToolTips = show;
        }

        /// <summary>
        /// TileSize has an effect only in Tile view.
        /// </summary>
        internal static void SetListViewTileSize(ListView listView, Size size)
        {
            listView.TileSize = size;
        }

        internal static void SetListViewCompatibleStateImageBehavior(ListView listView, bool value)
        {
            listView.UseCompatibleStateImageBehavior = value;
        }

        internal static void SetColumnHeaderWidth(ColumnHeader header, int width)
        {
            header.Width = width;
        }

        internal static void SetImageListColorDepth(ImageList imageList, ColorDepth colorDepth)
        {
            imageList.ColorDepth = colorDepth;
        }

        internal static void SetImageListImageSize(ImageList imageList, Size size)
        {
            imageList.ImageSize = size;
        }

        internal static void SetImageListTransparentColor(ImageList imageList, Color color)
        {
            imageList.TransparentColor = color;
        }

        internal static void SetButtonColorTable(ButtonX button, eButtonColor colorTable)
        {
            button.ColorTable = colorTable;
        }

        internal static Image GetGraphicImage()
        {
            // The generated resource property builds a new Image from the stored data on each
            // access, so every call returns a separate object.
            return Properties.Resources.图形;
        }

        internal static void SetButtonImage(ButtonX button, Image image)
        {
            button.Image = image;
        }

        internal static void SetPopupItemStyle(PopupItemControl control, eDotNetBarStyle style)
        {
            control.Style = style;
        }

        internal static Image GetTableImage()
        {
            // Same as GetGraphicImage: each call yields a new Image.
            return Properties.Resources.表格;
        }

        internal static void SetCheckAllColumnName(Frame.Check_All checkAll, string columnName)
        {
            // Assigns the dgv_ColumnName field of the given Check_All. SetCheckAllGrid assigns
            // dgv_Using. Nothing here checks that the column exists in that grid.
            checkAll.dgv_ColumnName = columnName;
        }

        internal static void SetCheckAllGrid(Frame.Check_All checkAll, DataGridView grid)
        {
            checkAll.dgv_Using = grid;
        }

        internal static void SetUseVisualStyleBackColor(ButtonBase button, bool value)
        {
            button.UseVisualStyleBackColor = value;
        }

        internal static void SetFormClientSize(Form form, Size size)
        {
            // ClientSize excludes borders and title bar, so the outer form comes out larger than
            // this size.
            form.ClientSize = size;
        }

        internal static void SetControlFont(Control control, Font font)
        {
            control.Font = font;
        }

        internal static void SetControlName(Control control, string name)
        {
            control.Name = name;
        }

        /// <summary>
        /// Load handlers run before the form is first displayed.
        /// </summary>
        internal static void AddFormLoad(Form form, EventHandler handler)
        {
            form.Load += handler;
        }

        /// <summary>
        /// Shown fires once, after the first display, so work put here happens with the form
        /// already visible.
        /// </summary>
        internal static void AddFormShown(Form form, EventHandler handler)
        {
            form.Shown += handler;
        }

        /// <summary>
        /// ResumeLayout(false) re-enables layout without running it; PerformControlLayout then runs
        /// a single pass.
        /// </summary>
        internal static void ResumeControlLayout(Control control, bool performLayout)
        {
            control.ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(Control control)
        {
            control.PerformLayout();
        }

        /// <summary>
        /// EndInit ends an initialization phase opened by BeginInit, letting components such as
        /// DataGridView apply settings they deferred.
        /// </summary>
        internal static void EndInitialize(ISupportInitialize component)
        {
            component.EndInit();
        }

        /// <summary>
        /// Same call as ResumeControlLayout, typed for the DotNetBar tab control.
        /// </summary>
        internal static void ResumeTabControlLayout(DevComponents.DotNetBar.TabControl tabControl, bool performLayout)
        {
            tabControl.ResumeLayout(performLayout);
        }

        internal static void ResumeLayoutOf(Control control, bool performLayout)
        {
            control.ResumeLayout(performLayout);
        }

        internal static void PerformLayoutOf(Control control)
        {
            control.PerformLayout();
        }

        internal static void SetAutoGenerateColumns(DataGridView grid, bool value)
        {
            // With AutoGenerateColumns false, setting DataSource creates no columns; only columns
            // already added, with a DataPropertyName, receive data.
            grid.AutoGenerateColumns = value;
        }

        internal static TreeNode GetTreeNode(TreeNodeCollection nodes, int index)
        {
            // The indexer throws ArgumentOutOfRangeException for a negative index or one at or
            // past the count, for example index 0 on an empty tree.
            return nodes[index];
        }

        internal static void ExpandNode(TreeNode node)
        {
            node.Expand();
        }

        internal static ResourceManager GetResourceManager()
        {
            return Properties.Resources.ResourceManager;
        }

        internal static object GetResourceObject(ResourceManager manager, string name)
        {
            // GetObject returns null when no resource has that name, so a caller casting the
            // result receives null.
            return manager.GetObject(name);
        }

        internal static ImageList.ImageCollection GetImages(ImageList imageList)
        {
            return imageList.Images;
        }

        internal static void AddImage(ImageList.ImageCollection images, string key, Image image)
        {
            // The key lets a ListViewItem refer to this image through ImageKey.
            images.Add(key, image);
        }

        internal static object LoadRegistryValue(string first, string second, string third, string fourth)
        {
            // Passes the four strings unchanged to Frame.CommonX.LoadReg and returns its result as
            // object.
            return Frame.CommonX.LoadReg(first, second, third, fourth);
        }

        internal static bool StringEquals(string left, string right)
        {
            // String == compares values ordinally and case-sensitively; two nulls are equal, while
            // null and an empty string are not.
            return left == right;
        }

        internal static void SetButtonChecked(ButtonX button, bool isChecked)
        {
            button.Checked = isChecked;
        }

        internal static void SetSelectedTab(DevComponents.DotNetBar.TabControl tabControl, TabItem tab)
        {
            tabControl.SelectedTab = tab;
        }

        internal static object QueryAllOperators()
        {
            // The result is handed back as object, so callers cast it to the type
            // biz_Operator.QueryAll really returns.
            return Parameters.biz_Operator.QueryAll();
        }

        internal static void SetGridDataSource(DataGridView grid, object dataSource)
        {
            grid.DataSource = dataSource;
        }

        internal static ListView.ListViewItemCollection GetListViewItems(ListView listView)
        {
            return listView.Items;
        }

        internal static void ClearItems(ListView.ListViewItemCollection items)
        {
            // Clearing first means a reload starts from an empty list instead of appending copies
            // of earlier items.
            items.Clear();
        }

        internal static object GetOperatorName(Parameters.o_Operator op)
        {
            // Returned as object, so a value-type property would arrive boxed; the gender and
            // disabled getters do the same.
            return op.姓名;
        }

        internal static object GetOperatorGender(Parameters.o_Operator op)
        {
            return op.性别;
        }

        internal static object GetOperatorDisabled(Parameters.o_Operator op)
        {
            return op.是否停用;
        }

        internal static int GetOperatorId(Parameters.o_Operator op)
        {
            // Unlike the other operator getters, the ID comes back as a plain int.
            return op.操作员ID;
        }

        internal static void SetItemTag(ListViewItem item, object tag)
        {
            // Tag holds any object, and later reads return that same reference.
            item.Tag = tag;
        }

        internal static void SetItemImageKey(ListViewItem item, string imageKey)
        {
            // If no image in the view's image list carries this key, the item is drawn without an
            // image.
            item.ImageKey = imageKey;
        }

        internal static ListViewGroup GetGroup(ListViewGroupCollection groups, int index)
        {
            // The indexer throws ArgumentOutOfRangeException outside 0 to Count minus 1.
            return groups[index];
        }

        internal static void SetItemGroup(ListViewItem item, ListViewGroup group)
        {
            // The group shows only if it belongs to the same ListView's Groups and grouping is in
            // effect.
            item.Group = group;
        }

        internal static ListViewItem AddItem(ListView.ListViewItemCollection items, ListViewItem item)
        {
            // Add returns the same item it was given, now owned by this collection.
            return items.Add(item);
        }

        internal static DataTableCollection GetTables(DataSet dataSet)
        {
            return dataSet.Tables;
        }

        internal static DataTable GetTable(DataTableCollection tables, int index)
        {
            return tables[index];
        }

        internal static DataView GetDefaultView(DataTable table)
        {
            return table.DefaultView;
        }

        internal static void SetRowFilter(DataView view, string filter)
        {
            // RowFilter uses DataColumn expression syntax; an empty string removes the filter, and
            // an invalid expression throws when assigned.
            view.RowFilter = filter;
        }

        internal static void SetSort(DataView view, string sort)
        {
            view.Sort = sort;
        }

        internal static DataRowView[] FindRows(DataView view, object key)
        {
            // FindRows matches the key against the view's Sort column, so Sort has to be set
            // first. With Sort on one column, FindRows(5) returns the rows where that column
            // equals 5, or an empty array when none match.
            return view.FindRows(key);
        }

        internal static DataRow GetRow(DataRowView rowView)
        {
            return rowView.Row;
        }

        internal static object GetField(DataRow row, string columnName)
        {
            // Indexing by a name the table lacks throws ArgumentException; a database NULL comes
            // back as DBNull.Value, not null.
            return row[columnName];
        }

        internal static bool StringContains(string text, string value)
        {
            // Contains is ordinal and case-sensitive: an empty value returns true, and a null
            // value throws ArgumentNullException.
            return text.Contains(value);
        }

        internal static TreeNodeCollection GetChildNodes(TreeNode node)
        {
            return node.Nodes;
        }

        internal static TreeNode AddNode(TreeNodeCollection nodes, string text)
        {
            // Add creates the node and returns it, so the caller sets Tag and Checked on the
            // returned node.
            return nodes.Add(text);
        }

        internal static void SetNodeTag(TreeNode node, object tag)
        {
            node.Tag = tag;
        }

        internal static void SetNodeChecked(TreeNode node, bool isChecked)
        {
            // Setting Checked raises BeforeCheck and AfterCheck with action Unknown, so check
            // handlers also run for changes made in code.
            node.Checked = isChecked;
        }

        internal static int GetItemCount(ListView.ListViewItemCollection items)
        {
            return items.Count;
        }

        internal static ListViewItem GetItem(ListView.ListViewItemCollection items, int index)
        {
            // Valid indexes run from 0 to GetItemCount minus 1; others throw
            // ArgumentOutOfRangeException.
            return items[index];
        }

        internal static void SetItemSelected(ListViewItem item, bool selected)
        {
            // Setting Selected from code raises the list's selection events, just as a click does.
            item.Selected = selected;
        }

        internal static object QueryRightsByOperator(string first, string second)
        {
            // Passes both strings unchanged to biz_Right.QueryByOperator and returns its result as
            // object.
            return Parameters.biz_Right.QueryByOperator(first, second);
        }
    }
}

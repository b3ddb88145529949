/*
 * Holds one-line static helpers, each forwarding to a single property, method or event of a
 * WinForms, ADO.NET, XML, DotNetBar or project type. None of them keeps state: the object to act
 * on is passed in, and the wrapped member's result comes back unchanged. Behaviour, exceptions and
 * null handling are therefore those of the wrapped member. The helpers cover reading goods and
 * goods-type fields, grid selection, loading a DataSet from XML and linking its tables, ArrayList
 * access, closing and owning forms, and designer-style layout setters. Order matters only where
 * the wrapped members need it, such as writing XML to a stream, rewinding it, and then reading a
 * DataSet from it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Frame;
using Common;
using Parameters;
using System.Collections.Generic;
using System.Data;

namespace ItemsSetting
{
    public partial class Frm_LoadExcel_商品资料 : FrmBaseFrame
    {
        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        /// <summary>
        /// Setting BackColor on a DataGridViewCellStyle changes every cell that shares that style
        /// object, so passing a shared column or default style recolours all of its cells, not just
        /// one.
        /// </summary>
        internal static void SetCellStyleBackColor(DataGridViewCellStyle style, Color color)
        {
            style.BackColor = color;
        }

        internal static int GetCollectionCount(BaseCollection collection)
        {
            return collection.Count;
        }

        internal static int GetGoodsCount(List<o_Goods> goodsList)
        {
            return goodsList.Count;
        }

        /// <summary>
        /// Close raises FormClosing, which a handler can cancel, so the form may still be open
        /// after this returns; CloseWindow below makes the same call.
        /// </summary>
        internal static void CloseForm(Form form)
        {
            form.Close();
        }

        /// <summary>
        /// For a form shown with ShowDialog, setting any value other than None hides it and makes
        /// ShowDialog return that value; setting None leaves it open.
        /// </summary>
        internal static void SetDialogResult(Form form, DialogResult result)
        {
            form.DialogResult = result;
        }

        internal static int GetUseMultiCode()
        {
            return global_Set.UseMultiCode;
        }

        internal static bool ConvertMoreCode()
        {
            return biz_Goods.toConvertMoreCode();
        }

        internal static void CloseWindow(Form form)
        {
            form.Close();
        }

        /// <summary>
        /// The goods field getters hand each field back typed as object, so callers must cast or
        /// convert it before using it as text or a number; a null goods argument throws
        /// NullReferenceException.
        /// </summary>
        internal static object GetGoodsName(o_Goods goods)
        {
            return goods.品名;
        }

        /// <summary>
        /// Length counts UTF-16 code units, so "ab中" gives 3 while a character outside the Basic
        /// Multilingual Plane counts as 2; a null string throws NullReferenceException.
        /// </summary>
        internal static int GetStringLength(string text)
        {
            return text.Length;
        }

        internal static object GetGoodsSpec(o_Goods goods)
        {
            return goods.规格;
        }

        internal static object GetGoodsUnit(o_Goods goods)
        {
            return goods.单位;
        }

        internal static object GetGoodsPinyinCode(o_Goods goods)
        {
            return goods.拼音码;
        }

        internal static object GetGoodsBrand(o_Goods goods)
        {
            return goods.品牌;
        }

        internal static object GetGoodsMerchantCode(o_Goods goods)
        {
            return goods.商家编码;
        }

        internal static object GetGoodsRemark(o_Goods goods)
        {
            return goods.商品备注;
        }

        internal static int StringToInt(string text)
        {
            return DataType.strToInt(text);
        }

        internal static object QueryAllGoodsTypes()
        {
            return biz_GoodsType.QueryAll();
        }

        internal static object GetGoodsTypeName(o_GoodsType goodsType)
        {
            return goodsType.名称;
        }

        /// <summary>
        /// Unlike the name and code getters, which return object, the ID comes back as an int and
        /// needs no conversion.
        /// </summary>
        internal static int GetGoodsTypeId(o_GoodsType goodsType)
        {
            return goodsType.分类ID;
        }

        internal static int GetGoodsTypeCount(List<o_GoodsType> goodsTypes)
        {
            return goodsTypes.Count;
        }

        internal static object GetGoodsTypeCode(o_GoodsType goodsType)
        {
            return goodsType.分类编号;
        }

        internal static object RemoveInvisibleChars(string text)
        {
            return DataType.Replace_看不见的字符(text);
        }

        internal static void SetCellSelected(DataGridViewCell cell, bool selected)
        {
            cell.Selected = selected;
        }

        internal static DataGridViewSelectedCellCollection GetSelectedCells(DataGridView grid)
        {
            return grid.SelectedCells;
        }

        /// <summary>
        /// The indexer throws ArgumentOutOfRangeException for an index below 0 or at or above the
        /// collection's Count, so loops should run from 0 to Count - 1.
        /// </summary>
        internal static DataGridViewCell GetSelectedCell(DataGridViewSelectedCellCollection cells, int index)
        {
            return cells[index];
        }

        /// <summary>
        /// Several selected cells in the same row give the same RowIndex, so code that collects
        /// rows from the selection must expect the same index more than once.
        /// </summary>
        internal static int GetCellRowIndex(DataGridViewCell cell)
        {
            return cell.RowIndex;
        }

        /// <summary>
        /// A disposed form cannot be shown again, so this check tells whether an existing instance
        /// can be reused or a new one must be created.
        /// </summary>
        internal static bool IsControlDisposed(Control control)
        {
            return control.IsDisposed;
        }

        /// <summary>
        /// With TopMost set, the form stays above all non-topmost windows even after it loses
        /// focus.
        /// </summary>
        internal static void SetTopMost(Form form, bool topMost)
        {
            form.TopMost = topMost;
        }

        /// <summary>
        /// Each call adds the handler once more, so attaching it twice runs it twice for every
        /// Boiled event.
        /// </summary>
        internal static void AddBoiledHandler(FrmD_SelectGoodsType form, FrmD_SelectGoodsType.BoiledEventHandler handler)
        {
            form.Boiled += handler;
        }

        /// <summary>
        /// An owned form is minimized and closed together with its owner and stays in front of it.
        /// </summary>
        internal static void AttachOwnedForm(Form owner, Form ownedForm)
        {
            owner.AddOwnedForm(ownedForm);
        }

        internal static bool IsControlVisible(Control control)
        {
            return control.Visible;
        }

        /// <summary>
        /// Load replaces the whole content of the document; malformed XML throws XmlException and a
        /// missing file throws an IO exception.
        /// </summary>
        internal static void LoadXmlDocument(XmlDocument document, string fileName)
        {
            document.Load(fileName);
        }

        internal static void SaveXmlDocument(XmlDocument document, Stream stream)
        {
            document.Save(stream);
        }

        /// <summary>
        /// Save leaves the stream positioned at its end, so the position must be set back to 0
        /// before ReadDataSetXml can read what was just written.
        /// </summary>
        internal static void SetStreamPosition(Stream stream, long position)
        {
            stream.Position = position;
        }

        /// <summary>
        /// ReadXml reads from the stream's current position and returns the XmlReadMode it used,
        /// for example InferSchema when the XML carries no inline schema.
        /// </summary>
        internal static XmlReadMode ReadDataSetXml(DataSet dataSet, Stream stream)
        {
            return dataSet.ReadXml(stream);
        }

        internal static DataRelationCollection GetRelations(DataSet dataSet)
        {
            return dataSet.Relations;
        }

        /// <summary>
        /// Clearing the relations first means a later AddRelation that reuses an existing name does
        /// not throw DuplicateNameException.
        /// </summary>
        internal static void ClearRelations(DataRelationCollection relations)
        {
            relations.Clear();
        }

        /// <summary>
        /// The string indexers for tables, columns and relations return null when nothing has that
        /// name, so a misspelled name only shows up later as a NullReferenceException.
        /// </summary>
        internal static DataTable GetTable(DataTableCollection tables, string name)
        {
            return tables[name];
        }

        internal static DataColumn GetColumn(DataColumnCollection columns, string name)
        {
            return columns[name];
        }

        /// <summary>
        /// Both columns must have the same data type. By default Add also creates a unique
        /// constraint on the parent column and a foreign key on the child column, so duplicate
        /// parent values make it throw.
        /// </summary>
        internal static DataRelation AddRelation(DataRelationCollection relations, string name, DataColumn parentColumn, DataColumn childColumn)
        {
            return relations.Add(name, parentColumn, childColumn);
        }

        /// <summary>
        /// Add(name) creates a string-typed column, and a name already in the table throws
        /// DuplicateNameException.
        /// </summary>
        internal static DataColumn AddColumn(DataColumnCollection columns, string name)
        {
            return columns.Add(name);
        }

        internal static DataRelation GetRelation(DataRelationCollection relations, string name)
        {
            return relations[name];
        }

        internal static DataTable GetParentTable(DataRelation relation)
        {
            return relation.ParentTable;
        }

        /// <summary>
        /// GetChildRows throws ArgumentException when no relation has that name, and returns an
        /// empty array for a parent row that has no children.
        /// </summary>
        internal static DataRow[] GetRowChildRows(DataRow row, string relationName)
        {
            return row.GetChildRows(relationName);
        }

        /// <summary>
        /// Values fill the columns in order. For example, two values added to a three-column table
        /// set the first two columns and leave the third at its default, while too many values
        /// throw ArgumentException.
        /// </summary>
        internal static DataRow AddRow(DataRowCollection rows, object[] values)
        {
            return rows.Add(values);
        }

        /// <summary>
        /// The filter uses DataColumn expression syntax and the sort is a column list such as "Name
        /// ASC". An empty filter matches every row, and when nothing matches the result is an empty
        /// array, not null.
        /// </summary>
        internal static DataRow[] SelectRows(DataTable table, string filter, string sort)
        {
            return table.Select(filter, sort);
        }

        /// <summary>
        /// int.Parse accepts surrounding whitespace and a sign, so " -12 " gives -12. It throws
        /// FormatException for "12a" or an empty string, OverflowException beyond the Int32 range,
        /// and ArgumentNullException for null.
        /// </summary>
        internal static int ParseInt(string text)
        {
            return int.Parse(text);
        }

        /// <summary>
        /// The ArrayList indexer throws ArgumentOutOfRangeException for an index below 0 or not
        /// less than Count, which GetListCount supplies.
        /// </summary>
        internal static object GetListItem(ArrayList list, int index)
        {
            return list[index];
        }

        internal static int GetListCount(ArrayList list)
        {
            return list.Count;
        }

        /// <summary>
        /// ToArray copies the current items into a new object[], so later changes to the list do
        /// not show in the array.
        /// </summary>
        internal static object[] ListToArray(ArrayList list)
        {
            return list.ToArray();
        }

        internal static void ClearList(ArrayList list)
        {
            list.Clear();
        }

        /// <summary>
        /// StartupPath is the executable's folder without a trailing separator, so a file name must
        /// be joined with Path.Combine or an added separator.
        /// </summary>
        internal static string GetStartupPath()
        {
            return Application.StartupPath;
        }

        /// <summary>
        /// A document or folder path is opened through the shell's file association, and the result
        /// can be null when no new process is started.
        /// </summary>
        internal static Process StartProcess(string fileName)
        {
            return Process.Start(fileName);
        }

        internal static int GetPaintRowIndex(DataGridViewRowPostPaintEventArgs e)
        {
            return e.RowIndex;
        }

        internal static int ObjectToInt(object value)
        {
            return DataType.int_from_obj(value);
        }

        internal static void DisposeForm(Frm_LoadExcel_商品资料 form, bool disposing)
        {
            form.Dispose(disposing);
        }

        /// <summary>
        /// SuspendLayout calls nest and need the same number of ResumeLayout calls before layout
        /// runs again; SuspendPanelLayout makes the same call.
        /// </summary>
        internal static void SuspendControlLayout(Control control)
        {
            control.SuspendLayout();
        }

        /// <summary>
        /// BeginInit holds back the component's initialization until its matching EndInit, so
        /// property values set in between are applied together.
        /// </summary>
        internal static void BeginInitialize(ISupportInitialize component)
        {
            component.BeginInit();
        }

        internal static void SuspendPanelLayout(Control control)
        {
            control.SuspendLayout();
        }

        internal static void SetControlSize(Control control, Size size)
        {
            control.Size = size;
        }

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

        internal static Color GetWhiteColor()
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
        /// The three-argument FromArgb gives an opaque colour with alpha 255, and throws
        /// ArgumentException if any component is outside 0 to 255.
        /// </summary>
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static DevComponents.DotNetBar.ColorEx GetStyleBorderColor(DevComponents.DotNetBar.ItemStyle style)
        {
            return style.BorderColor;
        }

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

        /// <summary>
        /// Anchor and Dock exclude each other, because setting one resets the other, so whichever
        /// of SetAnchor and SetDock runs last decides the layout.
        /// </summary>
        internal static void SetAnchor(Control control, AnchorStyles anchor)
        {
            control.Anchor = anchor;
        }

        internal static void SetDock(Control control, DockStyle dock)
        {
            control.Dock = dock;
        }

        internal static void SetLocation(Control control, Point location)
        {
            control.Location = location;
        }

        internal static Control.ControlCollection GetControls(Control control)
        {
            return control.Controls;
        }

        /// <summary>
        /// A control has only one parent, so adding a control that already belongs to another
        /// collection moves it.
        /// </summary>
        internal static void AddControl(Control.ControlCollection controls, Control control)
        {
            controls.Add(control);
        }

        internal static void SetAccessibleRole(Control control, AccessibleRole role)
        {
            control.AccessibleRole = role;
        }

        internal static void SetControlName(Control control, string name)
        {
            control.Name = name;
        }

        internal static void SetTabIndex(Control control, int tabIndex)
        {
            control.TabIndex = tabIndex;
        }

        /// <summary>
        /// As with the Boiled helper, repeated calls stack the handler, so one click runs it once
        /// per attachment.
        /// </summary>
        internal static void AddClickHandler(Control control, EventHandler handler)
        {
            control.Click += handler;
        }

        /// <summary>
        /// An empty DisplayMember makes the list show each item's ToString text.
        /// </summary>
        internal static void SetDisplayMember(ListControl listControl, string displayMember)
        {
            listControl.DisplayMember = displayMember;
        }

        internal static void SetDrawMode(ComboBox comboBox, DrawMode drawMode)
        {
            comboBox.DrawMode = drawMode;
        }

        internal static void SetDropDownStyle(ComboBox comboBox, ComboBoxStyle style)
        {
            comboBox.DropDownStyle = style;
        }

        internal static void SetFormattingEnabled(ListControl listControl, bool enabled)
        {
            listControl.FormattingEnabled = enabled;
        }

        /// <summary>
        /// ItemHeight only takes effect when DrawMode is an owner-draw mode, which is why it is set
        /// together with SetDrawMode.
        /// </summary>
        internal static void SetItemHeight(ComboBox comboBox, int itemHeight)
        {
            comboBox.ItemHeight = itemHeight;
        }

        internal static void SetComboBoxStyle(DevComponents.DotNetBar.Controls.ComboBoxEx comboBox, DevComponents.DotNetBar.eDotNetBarStyle style)
        {
            comboBox.Style = style;
        }

        internal static void SetAutoSize(Control control, bool autoSize)
        {
            control.AutoSize = autoSize;
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// A standard control whose style does not support transparent backgrounds throws
        /// ArgumentException when given the colour from GetTransparentColor.
        /// </summary>
        internal static void SetBackColor(Control control, Color color)
        {
            control.BackColor = color;
        }

        internal static DevComponents.DotNetBar.ElementStyle GetTextBoxBorder(DevComponents.DotNetBar.Controls.TextBoxX textBox)
        {
            return textBox.Border;
        }

        internal static void SetBorderBottom(DevComponents.DotNetBar.ElementStyle style, DevComponents.DotNetBar.eStyleBorderType borderType)
        {
            style.BorderBottom = borderType;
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

        internal static void SetLineColor(TextBoxLine textBox, Color color)
        {
            textBox.LineColor = color;
        }

        internal static void SetReadOnly(TextBoxBase textBox, bool readOnly)
        {
            textBox.ReadOnly = readOnly;
        }

        internal static void SetCanReorderTabs(DevComponents.DotNetBar.TabControl tabControl, bool canReorder)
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

        internal static void SetTabStripStyle(DevComponents.DotNetBar.TabControl tabControl, DevComponents.DotNetBar.eTabStripStyle style)
        {
            tabControl.Style = style;
        }

        internal static void SetTabLayoutType(DevComponents.DotNetBar.TabControl tabControl, DevComponents.DotNetBar.eTabLayoutType layoutType)
        {
            tabControl.TabLayoutType = layoutType;
        }

        internal static int AddTab(DevComponents.DotNetBar.TabsCollection tabs, DevComponents.DotNetBar.TabItem tab)
        {
            return tabs.Add(tab);
        }

        internal static void SetPadding(Control control, System.Windows.Forms.Padding padding)
        {
            control.Padding = padding;
        }

        internal static void SetStyleBorder(DevComponents.DotNetBar.ItemStyle style, DevComponents.DotNetBar.eBorderType borderType)
        {
            style.Border = borderType;
        }

        internal static void SetStyleBorderSide(DevComponents.DotNetBar.ItemStyle style, DevComponents.DotNetBar.eBorderSide borderSide)
        {
            style.BorderSide = borderSide;
        }

        internal static void SetPanelTabItem(DevComponents.DotNetBar.TabControlPanel panel, DevComponents.DotNetBar.TabItem tab)
        {
            panel.TabItem = tab;
        }

        /// <summary>
        /// When true, the grid shows an extra new-row placeholder at the bottom that counts in
        /// Rows.Count, so five data rows read as six; false removes it.
        /// </summary>
        internal static void SetAllowUserToAddRows(DataGridView grid, bool allow)
        {
            grid.AllowUserToAddRows = allow;
        }

        /// <summary>
        /// When false, the Delete key no longer removes selected rows, though code can still remove
        /// them.
        /// </summary>
        internal static void SetAllowUserToDeleteRows(DataGridView grid, bool allow)
        {
            grid.AllowUserToDeleteRows = allow;
        }
    }
}

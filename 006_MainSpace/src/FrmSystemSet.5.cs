/*
 * Static pass-through helpers on the settings form: each one takes loosely typed object arguments,
 * casts them to a concrete WinForms, DevComponents DotNetBar, Frame.Database or Parameters type,
 * and makes exactly one call or property access. A wrong runtime type throws InvalidCastException
 * at the cast, before anything else happens. The helpers fall into groups: committing or rolling
 * back a DBConnect; reading, rewriting and saving goods barcodes; string and regex tests; folder
 * and modal dialogs; keystroke filtering; and layout setters for controls, tabs, styles, numeric
 * inputs and event wiring. Several getters hand back untyped objects that other helpers here take
 * as input, such as a style's ColorEx or a control's Controls collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Frame.Database;

namespace MainSpace
{
    /// <summary>
    /// 系统设置界面
    /// </summary>
    public partial class FrmSystemSet : Frame.FrmBaseFrame
    {
        /// <summary>
        /// Returns the bool from Frame.global_Set.SaveAll_LocalSetting unchanged, so the caller
        /// decides what a false result means.
        /// </summary>
        internal static bool SaveAllLocalSettings() {
         return Frame.global_Set.SaveAll_LocalSetting();
        
        }

        /// <summary>
        /// The cast to DBConnect happens first, so an object of any other type throws
        /// InvalidCastException and nothing is committed.
        /// </summary>
        internal static void CommitConnection(object connection) {
        ((Frame.Database.DBConnect)connection).Commit();
        
        }

        /// <summary>
        /// Both arguments are cast, connection to DBConnect and error to Exception, and the
        /// exception is handed to RollBack. A null error casts without failing and is passed
        /// through as null.
        /// </summary>
        internal static void RollBackConnection(object connection, object error) {
        ((Frame.Database.DBConnect)connection).RollBack((System.Exception)error);
        
        }

        /// <summary>
        /// A null argument casts without failing, but reading Message on it then throws
        /// NullReferenceException.
        /// </summary>
        internal static object GetExceptionMessage(object error) {
         return ((System.Exception)error).Message;
        
        }

        /// <summary>
        /// Environment.Exit ends the whole process with this code, so nothing after the call in the
        /// caller runs, and finally blocks around the call do not execute.
        /// </summary>
        internal static void ExitProcess(int exitCode) {
        System.Environment.Exit(exitCode);
        
        }

        /// <summary>
        /// text and caption must be strings or null, or the cast throws. The returned DialogResult
        /// tells which button was pressed, which matters when buttons offers more than OK.
        /// </summary>
        internal static System.Windows.Forms.DialogResult
        ShowMessage(object text, object caption, System.Windows.Forms.MessageBoxButtons
                            buttons, System.Windows.Forms.MessageBoxIcon icon) {
         return System.Windows.Forms.MessageBox.Show((string)text, (string)caption, buttons, icon);
        
        }

        /// <summary>
        /// Environment.ExitCode is the code the process reports if it ends without an explicit one.
        /// It is 0 unless something has set it.
        /// </summary>
        internal static int GetExitCode() {
         return System.Environment.ExitCode;
        
        }

        /// <summary>
        /// Close raises FormClosing, and a handler can cancel that event, so the form may still be
        /// open after this returns.
        /// </summary>
        internal static void CloseForm(object form) {
        ((System.Windows.Forms.Form)form).Close();
        
        }

        /// <summary>
        /// Returns the Parameters.biz_Goods.QueryAll result as object, so callers must cast it back
        /// to whatever that call produces.
        /// </summary>
        internal static object QueryAllGoods() {
         return Parameters.biz_Goods.QueryAll();
        
        }

        /// <summary>
        /// Reads the 条码 property of an o_Goods item. SetGoodsBarcode and ModifyGoods complete the
        /// cycle of reading, rewriting and storing that value.
        /// </summary>
        internal static object GetGoodsBarcode(object goods) {
         return ((Parameters.o_Goods)goods).条码;
        
        }

        /// <summary>
        /// String.Contains is ordinal and case-sensitive, so "AB12" containing "b" is false. A null
        /// value throws ArgumentNullException.
        /// </summary>
        internal static bool StringContains(object text, object value) {
         return ((string)text).Contains((string)value);
        
        }

        /// <summary>
        /// separators must be a char[]. Consecutive separators produce empty entries: "1,,2" split
        /// on ',' gives three items, "1", "", "2".
        /// </summary>
        internal static object SplitString(object text, object separators) {
         return ((string)text).Split((char[])separators);
        
        }

        /// <summary>
        /// Changes only the in-memory o_Goods object. ModifyGoods must be called afterwards to pass
        /// it to biz_Goods.Modify.
        /// </summary>
        internal static void SetGoodsBarcode(object goods, object barcode) {
        ((Parameters.o_Goods)goods).条码 = (string)barcode;
        
        }

        /// <summary>
        /// The key string goes to biz_Goods.Modify together with the goods object, and the bool
        /// result comes straight back from that call.
        /// </summary>
        internal static bool ModifyGoods(object goods, object key) {
         return Parameters.biz_Goods.Modify((Parameters.o_Goods)goods, (string)key);
        
        }

        /// <summary>
        /// The condition text is passed unchanged to Query_osByCond, so whatever string the caller
        /// builds is exactly what that call receives.
        /// </summary>
        internal static object QueryPiaoToByCondition(object condition) {
         return Parameters.biz_Piao_To.Query_osByCond((string)condition);
        
        }

        /// <summary>
        /// Focus returns false when the control cannot take focus, for example while it is hidden
        /// or disabled.
        /// </summary>
        internal static bool FocusControl(object control) {
         return ((System.Windows.Forms.Control)control).Focus();
        
        }

        /// <summary>
        /// Returns the Biz_Common.Select_PiaoInOutTo_有草稿 result untyped.
        /// </summary>
        internal static object SelectDraftPiaoInOutTo() {
         return Parameters.Biz_Common.Select_PiaoInOutTo_有草稿();
        
        }

        /// <summary>
        /// Regex.IsMatch searches anywhere in the input unless the pattern is anchored, so "a12b"
        /// matches "\d+" but not "^\d+$". An invalid pattern throws ArgumentException, and a null
        /// input or pattern throws ArgumentNullException.
        /// </summary>
        internal static bool RegexIsMatch(object input, object pattern) {
         return System.Text.RegularExpressions.Regex.IsMatch((string)input, (string)pattern);
        
        }

        /// <summary>
        /// Calls check_切换商品重复规则的下拉框 on a db_Goods instance with the rule string and returns its
        /// result as object.
        /// </summary>
        internal static object CheckDuplicateRuleSwitch(object goodsDb, object rule) {
         return ((Parameters.db_Goods)goodsDb).check_切换商品重复规则的下拉框((string)rule);
        
        }

        /// <summary>
        /// Setting SelectedPath before showing the dialog makes the folder browser open at that
        /// folder.
        /// </summary>
        internal static void SetSelectedPath(object dialog, object path) {
        ((System.Windows.Forms.FolderBrowserDialog)dialog).SelectedPath = (string)path;
        
        }

        /// <summary>
        /// Accepts any CommonDialog, so it serves the folder browser and other common dialogs
        /// alike. ShowDialog blocks until the user closes the dialog.
        /// </summary>
        internal static System.Windows.Forms.DialogResult ShowCommonDialog(object dialog) {
         return ((System.Windows.Forms.CommonDialog)dialog).ShowDialog();
        
        }

        /// <summary>
        /// The path reflects the user's choice only when ShowCommonDialog returned OK. After Cancel
        /// it still holds the earlier value.
        /// </summary>
        internal static object GetSelectedPath(object dialog) {
         return ((System.Windows.Forms.FolderBrowserDialog)dialog).SelectedPath;
        
        }

        /// <summary>
        /// With no StringComparison given, EndsWith compares using the current culture. For
        /// example, "C:\data\" ends with "\" and gives true.
        /// </summary>
        internal static bool StringEndsWith(object text, object value) {
         return ((string)text).EndsWith((string)value);
        
        }

        /// <summary>
        /// Affects only one tab header of a DotNetBar tab control. The panel linked to that TabItem
        /// is not touched here.
        /// </summary>
        internal static void SetTabItemVisible(object tabItem, bool visible) {
        ((DevComponents.DotNetBar.TabItem)tabItem).Visible = visible;
        
        }

        /// <summary>
        /// items must be a ComboBox's Items collection and values an object[]. Elements are
        /// appended in order after existing entries, so calling this twice adds every value twice.
        /// </summary>
        internal static void AddComboItems(object items, object values) {
        ((System.Windows.Forms.ComboBox.ObjectCollection)items).AddRange((object[])values);
        
        }

        /// <summary>
        /// The result is untyped. If it is a DataSet, GetTables and then GetTableAt reach its
        /// individual tables.
        /// </summary>
        internal static object SelectNegativeCostGoods(object goodsDb) {
         return ((Parameters.db_Goods)goodsDb).Select_负进价及无数量存金额();
        
        }

        internal static object GetTables(object dataSet) {
         return ((System.Data.DataSet)dataSet).Tables;
        
        }

        /// <summary>
        /// The index is zero-based, and an index outside 0 to Count-1 throws.
        /// </summary>
        internal static object GetTableAt(object tables, int index) {
         return ((System.Data.DataTableCollection)tables)[index];
        
        }

        /// <summary>
        /// Blocks until the form closes. The result is the DialogResult of the clicking button (see
        /// SetButtonDialogResult), or Cancel when the form is closed from the title bar.
        /// </summary>
        internal static System.Windows.Forms.DialogResult ShowFormDialog(object form) {
         return ((System.Windows.Forms.Form)form).ShowDialog();
        
        }

        /// <summary>
        /// Used together with SetKeyHandled from a KeyPress handler to inspect each typed
        /// character.
        /// </summary>
        internal static char GetKeyChar(object args) {
         return ((System.Windows.Forms.KeyPressEventArgs)args).KeyChar;
        
        }

        /// <summary>
        /// Handled set to true stops the character from reaching the control, so rejected
        /// keystrokes never appear in the text.
        /// </summary>
        internal static void SetKeyHandled(object args, bool handled) {
        ((System.Windows.Forms.KeyPressEventArgs)args).Handled = handled;
        
        }

        /// <summary>
        /// Works for any IDisposable. The object must not be used after this call.
        /// </summary>
        internal static void DisposeObject(object disposable) {
        ((System.IDisposable)disposable).Dispose();
        
        }

        /// <summary>
        /// Reaches the protected Dispose(bool) on FrmSystemSet, which this static member of the
        /// same class is allowed to call. true releases managed and unmanaged resources, false only
        /// unmanaged ones.
        /// </summary>
        internal static void DisposeBaseFrame(object frame, bool disposing) {
        ((FrmSystemSet)frame).Dispose(disposing);
        
        }

        /// <summary>
        /// Per the WinForms contract, each SuspendLayout must later be matched by ResumeLayout on
        /// the same control, or layout stays suspended.
        /// </summary>
        internal static void SuspendControlLayout(object control) {
        ((System.Windows.Forms.Control)control).SuspendLayout();
        
        }

        /// <summary>
        /// Each BeginInit must be matched by EndInit on the same component before it is used.
        /// </summary>
        internal static void BeginInitComponent(object component) {
        ((System.ComponentModel.ISupportInitialize)component).BeginInit();
        
        }

        /// <summary>
        /// Same effect as SuspendControlLayout, and it accepts any Control, not only panels.
        /// </summary>
        internal static void SuspendPanelLayout(object control) {
        ((System.Windows.Forms.Control)control).SuspendLayout();
        
        }

        internal static void SetControlSize(object control, System.Drawing.Size size) {
        ((System.Windows.Forms.Control)control).Size = size;
        
        }

        internal static void SetStyleAlignment(object style, System.Drawing.StringAlignment
                                                alignment) {
        ((DevComponents.DotNetBar.ItemStyle)style).Alignment = alignment;
        
        }

        /// <summary>
        /// Returned untyped so it can be passed on to SetColorExColor or SetColorSchemePart.
        /// </summary>
        internal static object GetStyleBackColor1(object style) {
         return ((DevComponents.DotNetBar.ItemStyle)style).BackColor1;
        
        }

        internal static System.Drawing.Color GetWhiteColor() {
         return System.Drawing.Color.White;
        
        }

        internal static void
        SetColorExColor(object colorEx, System.Drawing.Color color) {
        ((DevComponents.DotNetBar.ColorEx)colorEx).Color = color;
        
        }

        internal static object GetStyleBackColor2(object style) {
         return ((DevComponents.DotNetBar.ItemStyle)style).BackColor2;
        
        }

        /// <summary>
        /// The three-argument FromArgb gives a fully opaque colour, so (0, 0, 255) is solid blue.
        /// Any component outside 0 to 255 throws ArgumentException.
        /// </summary>
        internal static System.Drawing.Color ColorFromRgb(int red, int green, int
                                                               blue) {
         return System.Drawing.Color.FromArgb(red, green, blue);
        
        }

        internal static object GetStyleBorderColor(object style) {
         return ((DevComponents.DotNetBar.ItemStyle)style).BorderColor;
        
        }

        /// <summary>
        /// Binds the colour to a part of the active DotNetBar colour scheme instead of a fixed
        /// value.
        /// </summary>
        internal static void SetColorSchemePart(object colorEx, DevComponents.DotNetBar.eColorSchemePart
                                                part) {
        ((DevComponents.DotNetBar.ColorEx)colorEx).ColorSchemePart = part;
        
        }

        internal static object GetStyleForeColor(object style) {
         return ((DevComponents.DotNetBar.ItemStyle)style).ForeColor;
        
        }

        internal static void SetStyleGradientAngle(object style, int angle) {
        ((DevComponents.DotNetBar.ItemStyle)style).GradientAngle = angle;
        
        }

        internal static void SetControlLocation(object control, System.Drawing.Point location) {
        ((System.Windows.Forms.Control)control).Location = location;
        
        }

        /// <summary>
        /// Returned untyped so that AddControl can take it.
        /// </summary>
        internal static object GetControls(object control) {
         return ((System.Windows.Forms.Control)control).Controls;
        
        }

        /// <summary>
        /// A control has only one parent, so adding it to this collection also removes it from any
        /// collection it was in before.
        /// </summary>
        internal static void AddControl(object controls, object control) {
        ((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
        
        }

        internal static object GetTextBoxBorder(object textBox) {
         return ((DevComponents.DotNetBar.Controls.TextBoxX)textBox).Border;
        
        }

        internal static void SetElementStyleClass(object style, object styleClass) {
        ((DevComponents.DotNetBar.ElementStyle)style).Class = (string)styleClass;
        
        }

        internal static void SetFocusHighlightEnabled(object textBox, bool enabled) {
        ((DevComponents.DotNetBar.Controls.TextBoxX)textBox).FocusHighlightEnabled = enabled;
        
        }

        internal static void SetControlName(object control, object name) {
        ((System.Windows.Forms.Control)control).Name = (string)name;
        
        }

        internal static void SetControlTabIndex(object control, int tabIndex) {
        ((System.Windows.Forms.Control)control).TabIndex = tabIndex;
        
        }

        internal static void SetAccessibleRole(object control, System.Windows.Forms.AccessibleRole
                                                role) {
        ((System.Windows.Forms.Control)control).AccessibleRole = role;
        
        }

        internal static void
        SetControlAnchor(object control, System.Windows.Forms.AnchorStyles anchor) {
        ((System.Windows.Forms.Control)control).Anchor = anchor;
        
        }

        /// <summary>
        /// += adds a subscription, so passing the same handler twice makes it run twice per click.
        /// The handler must be an EventHandler, or the cast throws.
        /// </summary>
        internal static void AddClickHandler(object control, object handler) {
        ((System.Windows.Forms.Control)control).Click += (System.EventHandler)handler;
        
        }

        /// <summary>
        /// When a ButtonX with a DialogResult is clicked on a modally shown form, that value
        /// becomes the ShowDialog result and the form closes.
        /// </summary>
        internal static void SetButtonDialogResult(object button, System.Windows.Forms.DialogResult
                                                result) {
        ((DevComponents.DotNetBar.ButtonX)button).DialogResult = result;
        
        }

        internal static void SetControlAutoSize(object control, bool autoSize) {
        ((System.Windows.Forms.Control)control).AutoSize = autoSize;
        
        }

        /// <summary>
        /// Assigning Transparent to BackColor throws ArgumentException on controls that do not
        /// support a transparent background colour.
        /// </summary>
        internal static System.Drawing.Color GetTransparentColor() {
         return System.Drawing.Color.Transparent;
        
        }

        internal static void
        SetControlBackColor(object control, System.Drawing.Color color) {
        ((System.Windows.Forms.Control)control).BackColor = color;
        
        }

        /// <summary>
        /// With the OwnerDraw modes the items are drawn only by a DrawItem handler.
        /// </summary>
        internal static void SetComboDrawMode(object comboBox, System.Windows.Forms.DrawMode
                                                drawMode) {
        ((System.Windows.Forms.ComboBox)comboBox).DrawMode = drawMode;
        
        }

        /// <summary>
        /// DropDownList stops the user from typing text that is not one of the items.
        /// </summary>
        internal static void SetComboDropDownStyle(object comboBox, System.Windows.Forms.ComboBoxStyle
                                                style) {
        ((System.Windows.Forms.ComboBox)comboBox).DropDownStyle = style;
        
        }

        internal static void SetFormattingEnabled(object listControl, bool enabled) {
        ((System.Windows.Forms.ListControl)listControl).FormattingEnabled = enabled;
        
        }

        /// <summary>
        /// ItemHeight below 1 throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetComboItemHeight(object comboBox, int height) {
        ((System.Windows.Forms.ComboBox)comboBox).ItemHeight = height;
        
        }

        internal static void SetComboBoxExStyle(object comboBox, DevComponents.DotNetBar.eDotNetBarStyle
                                                style) {
        ((DevComponents.DotNetBar.Controls.ComboBoxEx)comboBox).Style = style;
        
        }

        internal static void SetCanReorderTabs(object tabControl, bool canReorder) {
        ((DevComponents.DotNetBar.TabControl)tabControl).CanReorderTabs = canReorder;
        
        }

        internal static void SetSelectedTabFont(object tabControl, object font) {
        ((DevComponents.DotNetBar.TabControl)tabControl).SelectedTabFont = (System.Drawing.Font)font;
        
        }

        /// <summary>
        /// The index refers to the Tabs collection, so it is only valid once tabs have been added
        /// through AddTab.
        /// </summary>
        internal static void SetSelectedTabIndex(object tabControl, int index) {
        ((DevComponents.DotNetBar.TabControl)tabControl).SelectedTabIndex = index;
        
        }

        internal static void SetTabControlStyle(object tabControl, DevComponents.DotNetBar.eTabStripStyle
                                                style) {
        ((DevComponents.DotNetBar.TabControl)tabControl).Style = style;
        
        }

        internal static void SetTabLayoutType(object tabControl, DevComponents.DotNetBar.eTabLayoutType
                                                layoutType) {
        ((DevComponents.DotNetBar.TabControl)tabControl).TabLayoutType = layoutType;
        
        }

        internal static object GetTabs(object tabControl) {
         return ((DevComponents.DotNetBar.TabControl)tabControl).Tabs;
        
        }

        /// <summary>
        /// Returns the zero-based position of the added tab, which is the kind of value
        /// SetSelectedTabIndex takes.
        /// </summary>
        internal static int AddTab(object tabs, object tabItem) {
         return ((DevComponents.DotNetBar.TabsCollection)tabs).Add((DevComponents.DotNetBar.TabItem)tabItem);
        
        }

        internal static void SetControlDock(object control, System.Windows.Forms.DockStyle
                                                dock) {
        ((System.Windows.Forms.Control)control).Dock = dock;
        
        }

        internal static void SetControlPadding(object control, System.Windows.Forms.Padding
                                                padding) {
        ((System.Windows.Forms.Control)control).Padding = padding;
        
        }

        internal static void SetStyleBorder(object style, DevComponents.DotNetBar.eBorderType
                                                border) {
        ((DevComponents.DotNetBar.ItemStyle)style).Border = border;
        
        }

        internal static void SetStyleBorderSide(object style, DevComponents.DotNetBar.eBorderSide
                                                side) {
        ((DevComponents.DotNetBar.ItemStyle)style).BorderSide = side;
        
        }

        /// <summary>
        /// Connects a TabControlPanel to the TabItem whose selection shows it.
        /// </summary>
        internal static void SetPanelTabItem(object panel, object tabItem) {
        ((DevComponents.DotNetBar.TabControlPanel)panel).TabItem = (DevComponents.DotNetBar.TabItem)tabItem;
        
        }

        /// <summary>
        /// Indeterminate is a valid state here, unlike setting the Checked property.
        /// </summary>
        internal static void SetCheckState(object checkBox, System.Windows.Forms.CheckState
                                                state) {
        ((System.Windows.Forms.CheckBox)checkBox).CheckState = state;
        
        }

        internal static void SetUseVisualStyleBackColor(object button, bool useVisualStyle) {
        ((System.Windows.Forms.ButtonBase)button).UseVisualStyleBackColor = useVisualStyle;
        
        }

        /// <summary>
        /// font must be a Font or null. null makes the control fall back to its parent's font.
        /// </summary>
        internal static void
        SetControlFont(object control, object font) {
        ((System.Windows.Forms.Control)control).Font = (System.Drawing.Font)font;
        
        }

        internal static System.Drawing.Color GetGrayColor() {
         return System.Drawing.Color.Gray;
        
        }

        internal static void
        SetControlForeColor(object control, System.Drawing.Color color) {
        ((System.Windows.Forms.Control)control).ForeColor = color;
        
        }

        internal static void SetAllowEmptyState(object input, bool allow) {
        ((DevComponents.Editors.NumericInputBase)input).AllowEmptyState = allow;
        
        }

        internal static void SetAutoOverwrite(object input, bool autoOverwrite) {
        ((DevComponents.Editors.NumericInputBase)input).AutoOverwrite = autoOverwrite;
        
        }

        internal static object GetBackgroundStyle(object input) {
         return ((DevComponents.Editors.VisualControlBase)input).BackgroundStyle;
        
        }

        internal static object GetButtonFreeText(object input) {
         return ((DevComponents.Editors.NumericInputBase)input).ButtonFreeText;
        
        }

        internal static void SetInputButtonChecked(object settings, bool isChecked) {
        ((DevComponents.Editors.InputButtonSettings)settings).Checked = isChecked;
        
        }

        internal static void SetInputButtonShortcut(object settings, DevComponents.DotNetBar.eShortcut
                                                shortcut) {
        ((DevComponents.Editors.InputButtonSettings)settings).Shortcut = shortcut;
        
        }

        internal static void SetFreeTextEntryMode(object input, bool enabled) {
        ((DevComponents.Editors.NumericInputBase)input).FreeTextEntryMode = enabled;
        
        }

        internal static void SetIntegerIncrement(object input, int increment) {
        ((DevComponents.Editors.IntegerInput)input).Increment = increment;
        
        }

        internal static void SetIntegerMaxValue(object input, int maxValue) {
        ((DevComponents.Editors.IntegerInput)input).MaxValue = maxValue;
        
        }

        internal static void SetIntegerMinValue(object input, int minValue) {
        ((DevComponents.Editors.IntegerInput)input).MinValue = minValue;
        
        }

        internal static void SetShowUpDown(object input, bool show) {
        ((DevComponents.Editors.NumericInputBase)input).ShowUpDown = show;
        
        }

        internal static System.Drawing.Color GetRedColor() {
         return System.Drawing.Color.Red;
        
        }

        /// <summary>
        /// Names the item property shown in the list. An empty name falls back to each item's
        /// ToString.
        /// </summary>
        internal static void SetDisplayMember(object listControl, object member) {
        ((System.Windows.Forms.ListControl)listControl).DisplayMember = (string)member;
        
        }

        /// <summary>
        /// The handler must be an EventHandler. Each call adds one more subscription.
        /// </summary>
        internal static void
        AddSelectedIndexChangedHandler(object comboBox, object handler) {
        ((System.Windows.Forms.ComboBox)comboBox).SelectedIndexChanged += (System.EventHandler)handler;
        
        }

        internal static System.Drawing.Color GetBlueColor() {
         return System.Drawing.Color.Blue;
        
        }

        internal static void SetActiveLinkColor(object linkLabel, System.Drawing.Color color) {
        ((System.Windows.Forms.LinkLabel)linkLabel).ActiveLinkColor = color;
        
        }

        internal static void
        SetLinkBehavior(object linkLabel, System.Windows.Forms.LinkBehavior behavior) {
        ((System.Windows.Forms.LinkLabel)linkLabel).LinkBehavior = behavior;
        
        }

        internal static void SetLinkTabStop(object linkLabel, bool tabStop) {
        ((System.Windows.Forms.LinkLabel)linkLabel).TabStop = tabStop;
        
        }

        /// <summary>
        /// LinkClicked needs a LinkLabelLinkClickedEventHandler. A plain EventHandler fails the
        /// cast with InvalidCastException.
        /// </summary>
        internal static void AddLinkClickedHandler(object linkLabel, object handler) {
        ((System.Windows.Forms.LinkLabel)linkLabel).LinkClicked += (System.Windows.Forms.LinkLabelLinkClickedEventHandler)handler;
        
        }

        /// <summary>
        /// Fires whenever Checked changes, including changes made from code.
        /// </summary>
        internal static void AddCheckedChangedHandler(object checkBox, object handler) {
        ((System.Windows.Forms.CheckBox)checkBox).CheckedChanged += (System.EventHandler)handler;
        
        }

        internal static void SetButtonColorTable(object button, DevComponents.DotNetBar.eButtonColor
                                                colorTable) {
        ((DevComponents.DotNetBar.ButtonX)button).ColorTable = colorTable;
        
        }

        /// <summary>
        /// Sets the Add_Space field of a Common.MyComboBox as given.
        /// </summary>
        internal static void SetComboAddSpace(object comboBox, bool addSpace) {
        ((Common.MyComboBox)comboBox).Add_Space = addSpace;
        
        }

        /// <summary>
        /// Sets the allowDown field of a Common.MyComboBox as given.
        /// </summary>
        internal static void SetComboAllowDown(object comboBox, bool allowDown) {
        ((Common.MyComboBox)comboBox).allowDown = allowDown;
        
        }
    }
}

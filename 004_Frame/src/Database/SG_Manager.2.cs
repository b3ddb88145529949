/*
 * Static helpers for the SG_Manager form: each one casts arguments passed as object to a single
 * concrete type, then reads or writes one member, calls one method or attaches one event handler.
 * The results come back as object, or as a plain value type when the member returns one. The
 * helpers hold no state and never call each other, so their order only matters through the
 * controls and static objects they touch. A wrong argument type fails at the cast with
 * InvalidCastException, and a null control or object fails with NullReferenceException; neither is
 * checked here.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.Editors.DateTimeAdv;
using DevComponents.DotNetBar;
using Frame;
using System.Net.NetworkInformation;
using Frame.Database;
using Microsoft.SqlServer.Server;
using System.Data.SqlClient;
using System.Xml.Serialization;
using Frame.ServerRent.Web1;

namespace Frame.Database
{
    public partial class SG_Manager : FrmBaseFrame
    {
        /// <summary>
        /// Returns a fixed true so that a condition can be written as a method call; AlwaysFalse
        /// below is its fixed-false counterpart.
        /// </summary>
        static bool AlwaysTrue()
        {
           return true;
        }

        static bool AlwaysFalse()
        {
           return false;
        }

        /// <summary>
        /// Point is a struct, so the caller gets a copy; changing its X or Y does not move the
        /// control until the value is written back through SetLocation.
        /// </summary>
        static System.Drawing.Point GetLocation(object c)
        {
           return ((System.Windows.Forms.Control)c).Location;
        }

        static void SetLocation(object c, System.Drawing.Point e)
        {
           ((System.Windows.Forms.Control)c).Location = e;
        }

        /// <summary>
        /// Both arguments are cast to string first, so the overloaded string == compares contents,
        /// not references: two nulls are equal, and null compared with "" is not.
        /// </summary>
        static bool StringEquals(object c, object e)
        {
           return (string)c == (string)e;
        }

        /// <summary>
        /// Focus returns false when the control cannot take focus at that moment, for example while
        /// it is hidden or disabled, so the caller can test the result.
        /// </summary>
        static bool FocusControl(object c)
        {
           return ((System.Windows.Forms.Control)c).Focus();
        }

        static void SetRadioChecked(object c, bool e)
        {
           ((System.Windows.Forms.RadioButton)c).Checked = e;
        }

        /// <summary>
        /// A null value passes the cast, but any non-string value throws before the control is
        /// changed.
        /// </summary>
        static void SetText(object c, object e)
        {
           ((System.Windows.Forms.Control)c).Text = (string)e;
        }

        /// <summary>
        /// Returns whatever success flag Read_XML_File reports; the argument must be a ConnectMsg
        /// instance.
        /// </summary>
        static bool ReadConnectXml(object c)
        {
           return ((ConnectMsg)c).Read_XML_File();
        }

        /// <summary>
        /// Reads the static base_db.dbFunction each time it is called, so callers always see the
        /// current value rather than a cached one.
        /// </summary>
        static object GetDbFunction()
        {
           return base_db.dbFunction;
        }

        /// <summary>
        /// Shows a modal box with only an OK button and blocks until it is closed.
        /// </summary>
        static System.Windows.Forms.DialogResult ShowMessage(object c)
        {
           return System.Windows.Forms.MessageBox.Show((string)c);
        }

        static int GetExitCode()
        {
           return System.Environment.ExitCode;
        }

        /// <summary>
        /// Ends the whole process once called, so nothing after the call in the caller runs; a
        /// caller can pass GetExitCode() to keep the code already set.
        /// </summary>
        static void ExitProcess(int c)
        {
           System.Environment.Exit(c);
        }

        /// <summary>
        /// The first argument must be a DBConnect and the second a ConnectMsg; the boolean result
        /// of IniConnect is returned unchanged.
        /// </summary>
        static bool InitConnect(object c, object e)
        {
           return ((DBConnect)c).IniConnect((ConnectMsg)e);
        }

        static bool IsFocused(object c)
        {
           return ((System.Windows.Forms.Control)c).Focused;
        }

        static bool IsRadioChecked(object c)
        {
           return ((System.Windows.Forms.RadioButton)c).Checked;
        }

        static void SetVisible(object c, bool e)
        {
           ((System.Windows.Forms.Control)c).Visible = e;
        }

        static object GetText(object c)
        {
           return ((System.Windows.Forms.Control)c).Text;
        }

        static bool SaveAllLocalSettings()
        {
           return global_Set.SaveAll_LocalSetting();
        }

        /// <summary>
        /// Rules for text that is not a number, or is empty, belong to DataType.strToInt.
        /// </summary>
        static int StrToInt(object c)
        {
           return DataType.strToInt((string)c);
        }

        /// <summary>
        /// Same as InitConnect, but the extra flag goes through unchanged to the two-argument
        /// IniConnect overload.
        /// </summary>
        static bool InitConnectForceIp(object c, object e, bool is_强制获取IP)
        {
           return ((DBConnect)c).IniConnect((ConnectMsg)e, is_强制获取IP);
        }

        /// <summary>
        /// string.Concat treats null as empty, so Concat2("a", null) returns "a" instead of
        /// throwing.
        /// </summary>
        static object Concat2(object c, object e)
        {
           return string.Concat((string)c, (string)e);
        }

        static System.Windows.Forms.DialogResult ShowFormDialog(object c)
        {
           return ((System.Windows.Forms.Form)c).ShowDialog();
        }

        /// <summary>
        /// The exact negation of StringEquals, with the same null rules.
        /// </summary>
        static bool StringNotEquals(object c, object e)
        {
           return (string)c != (string)e;
        }

        static System.Windows.Forms.DialogResult ShowMessageWithCaption(object c, object e)
        {
           return System.Windows.Forms.MessageBox.Show((string)c, (string)e);
        }

        static object Concat3(object c, object e, object g)
        {
           return string.Concat((string)c, (string)e, (string)g);
        }

        /// <summary>
        /// The returned DialogResult tells the caller which button was pressed, for example
        /// DialogResult.Yes with MessageBoxButtons.YesNo.
        /// </summary>
        static System.Windows.Forms.DialogResult ShowMessageWithButtons(object c, object e, System.Windows.Forms.MessageBoxButtons g)
        {
           return System.Windows.Forms.MessageBox.Show((string)c, (string)e, g);
        }

        /// <summary>
        /// An int always fits in IntPtr on both 32-bit and 64-bit processes, so this conversion
        /// cannot overflow.
        /// </summary>
        static System.IntPtr ToIntPtr(int c)
        {
           return (System.IntPtr)c;
        }

        /// <summary>
        /// Replaces every occurrence with an ordinal match: ReplaceText("a.b.c", ".", "") gives
        /// "abc". An empty search string throws ArgumentException, and a null replacement removes
        /// the matches.
        /// </summary>
        static object ReplaceText(object c, object e, object g)
        {
           return ((string)c).Replace((string)e, (string)g);
        }

        /// <summary>
        /// This getter and the account, password and port getters below each read one o_WEBJxcInfo
        /// member and box it, so callers cast the result back to that member's type.
        /// </summary>
        static object GetDbAccountSet(object c)
        {
           return ((o_WEBJxcInfo)c).数据库帐套;
        }

        /// <summary>
        /// Lowercases with the current culture.
        /// </summary>
        static object ToLowerText(object c)
        {
           return ((string)c).ToLower();
        }

        /// <summary>
        /// Contains is ordinal and case-sensitive, so "SQL" does not match "sql" unless both sides
        /// are lowered first, for example with ToLowerText. An empty search string always matches.
        /// </summary>
        static bool ContainsText(object c, object e)
        {
           return ((string)c).Contains((string)e);
        }

        static object GetDbUser(object c)
        {
           return ((o_WEBJxcInfo)c).数据库帐号;
        }

        static object GetDbPassword(object c)
        {
           return ((o_WEBJxcInfo)c).数据库密码;
        }

        static object GetDbPort(object c)
        {
           return ((o_WEBJxcInfo)c).数据库端口;
        }

        /// <summary>
        /// Splits on any one of the given characters and keeps empty entries: "a,,b" split on ','
        /// gives {"a", "", "b"}. A null or empty array splits on whitespace.
        /// </summary>
        static object SplitText(object c, object e)
        {
           return ((string)c).Split((char[])e);
        }

        /// <summary>
        /// This helper and the three below call CommonX methods and return their boolean results
        /// unchanged.
        /// </summary>
        static bool EnableFirewall()
        {
           return CommonX.run_开启防火墙();
        }

        static bool FirewallAddDbPort()
        {
           return CommonX.run_防火墙添加数据库端口();
        }

        static bool FirewallRemoveDbPort()
        {
           return CommonX.run_防火墙删除数据库端口();
        }

        static bool DisableFirewall()
        {
           return CommonX.run_关闭防火墙();
        }

        /// <summary>
        /// The argument must implement IDisposable; the object must not be used after this call.
        /// </summary>
        static void DisposeObject(object c)
        {
           ((System.IDisposable)c).Dispose();
        }

        /// <summary>
        /// Turns a RuntimeTypeHandle back into its Type object, which is what a typeof expression
        /// does.
        /// </summary>
        static Type GetTypeFromHandle(RuntimeTypeHandle c)
        {
           return System.Type.GetTypeFromHandle(c);
        }

        /// <summary>
        /// Layout stays suspended until ResumeLayout is called on the same control;
        /// SuspendPanelLayout below does exactly the same thing.
        /// </summary>
        static void SuspendControlLayout(object c)
        {
           ((System.Windows.Forms.Control)c).SuspendLayout();
        }

        /// <summary>
        /// Must be matched by a later EndInit on the same component so that its initialisation
        /// completes.
        /// </summary>
        static void BeginInitComponent(object c)
        {
           ((System.ComponentModel.ISupportInitialize)c).BeginInit();
        }

        static void SuspendPanelLayout(object c)
        {
           ((System.Windows.Forms.Control)c).SuspendLayout();
        }

        static void SetSize(object c, System.Drawing.Size e)
        {
           ((System.Windows.Forms.Control)c).Size = e;
        }

        /// <summary>
        /// Style getters such as this one return the style object as object, and setters such as
        /// SetStyleAlignment cast it back to ItemStyle before changing it.
        /// </summary>
        static object GetPanelStyle(object c)
        {
           return ((DevComponents.DotNetBar.PanelEx)c).Style;
        }

        static void SetStyleAlignment(object c, System.Drawing.StringAlignment e)
        {
           ((DevComponents.DotNetBar.ItemStyle)c).Alignment = e;
        }

        /// <summary>
        /// The colour getters here return values that SetColorExColor and SetColorSchemePart cast
        /// to ColorEx before setting them.
        /// </summary>
        static object GetStyleBackColor1(object c)
        {
           return ((DevComponents.DotNetBar.ItemStyle)c).BackColor1;
        }

        static System.Drawing.Color GetWhite()
        {
           return System.Drawing.Color.White;
        }

        static void SetColorExColor(object c, System.Drawing.Color e)
        {
           ((DevComponents.DotNetBar.ColorEx)c).Color = e;
        }

        static object GetStyleBackColor2(object c)
        {
           return ((DevComponents.DotNetBar.ItemStyle)c).BackColor2;
        }

        /// <summary>
        /// Builds an opaque colour (alpha 255) from red, green and blue; each must be 0 to 255 or
        /// ArgumentException is thrown, so (255, 255, 255) gives opaque white.
        /// </summary>
        static System.Drawing.Color ColorFromRgb(int c, int e, int g)
        {
           return System.Drawing.Color.FromArgb(c, e, g);
        }

        static object GetStyleBorderColor(object c)
        {
           return ((DevComponents.DotNetBar.ItemStyle)c).BorderColor;
        }

        static void SetColorSchemePart(object c, DevComponents.DotNetBar.eColorSchemePart e)
        {
           ((DevComponents.DotNetBar.ColorEx)c).ColorSchemePart = e;
        }

        static object GetStyleForeColor(object c)
        {
           return ((DevComponents.DotNetBar.ItemStyle)c).ForeColor;
        }

        static void SetGradientAngle(object c, int e)
        {
           ((DevComponents.DotNetBar.ItemStyle)c).GradientAngle = e;
        }

        static object GetControls(object c)
        {
           return ((System.Windows.Forms.Control)c).Controls;
        }

        /// <summary>
        /// The first argument must be a Control.ControlCollection, such as the object GetControls
        /// returns, and the second a Control.
        /// </summary>
        static void AddControl(object c, object e)
        {
           ((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)e);
        }

        static void SetDock(object c, System.Windows.Forms.DockStyle e)
        {
           ((System.Windows.Forms.Control)c).Dock = e;
        }

        static void SetName(object c, object e)
        {
           ((System.Windows.Forms.Control)c).Name = (string)e;
        }

        static void SetPadding(object c, System.Windows.Forms.Padding e)
        {
           ((System.Windows.Forms.Control)c).Padding = e;
        }

        static void SetStyleBorder(object c, DevComponents.DotNetBar.eBorderType e)
        {
           ((DevComponents.DotNetBar.ItemStyle)c).Border = e;
        }

        static void SetStyleBorderSide(object c, DevComponents.DotNetBar.eBorderSide e)
        {
           ((DevComponents.DotNetBar.ItemStyle)c).BorderSide = e;
        }

        static void SetTabIndex(object c, int e)
        {
           ((System.Windows.Forms.Control)c).TabIndex = e;
        }

        static void SetAutoSize(object c, bool e)
        {
           ((System.Windows.Forms.Control)c).AutoSize = e;
        }

        static System.Drawing.Color GetTransparent()
        {
           return System.Drawing.Color.Transparent;
        }

        static void SetBackColor(object c, System.Drawing.Color e)
        {
           ((System.Windows.Forms.Control)c).BackColor = e;
        }

        static void SetAccessibleRole(object c, System.Windows.Forms.AccessibleRole e)
        {
           ((System.Windows.Forms.Control)c).AccessibleRole = e;
        }

        static void SetCanReorderTabs(object c, bool e)
        {
           ((DevComponents.DotNetBar.TabControl)c).CanReorderTabs = e;
        }

        static void SetSelectedTabFont(object c, object e)
        {
           ((DevComponents.DotNetBar.TabControl)c).SelectedTabFont = (System.Drawing.Font)e;
        }

        static void SetSelectedTabIndex(object c, int e)
        {
           ((DevComponents.DotNetBar.TabControl)c).SelectedTabIndex = e;
        }

        static void SetTabStyle(object c, DevComponents.DotNetBar.eTabStripStyle e)
        {
           ((DevComponents.DotNetBar.TabControl)c).Style = e;
        }

        static void SetTabLayoutType(object c, DevComponents.DotNetBar.eTabLayoutType e)
        {
           ((DevComponents.DotNetBar.TabControl)c).TabLayoutType = e;
        }

        static object GetTabs(object c)
        {
           return ((DevComponents.DotNetBar.TabControl)c).Tabs;
        }

        /// <summary>
        /// Returns the index at which the tab was added to the collection.
        /// </summary>
        static int AddTab(object c, object e)
        {
           return ((DevComponents.DotNetBar.TabsCollection)c).Add((DevComponents.DotNetBar.TabItem)e);
        }

        static void SetPanelTabItem(object c, object e)
        {
           ((DevComponents.DotNetBar.TabControlPanel)c).TabItem = (DevComponents.DotNetBar.TabItem)e;
        }

        static void SetFont(object c, object e)
        {
           ((System.Windows.Forms.Control)c).Font = (System.Drawing.Font)e;
        }

        /// <summary>
        /// Uses += to attach the handler, so attaching the same handler twice makes it run twice
        /// per click; the CheckedChanged and TextChanged helpers follow the same rule.
        /// </summary>
        static void AddClickHandler(object c, object e)
        {
           ((System.Windows.Forms.Control)c).Click += (System.EventHandler)e;
        }

        static void SetAnchor(object c, System.Windows.Forms.AnchorStyles e)
        {
           ((System.Windows.Forms.Control)c).Anchor = e;
        }

        static void SetAttachedControl(object c, object e)
        {
           ((DevComponents.DotNetBar.TabItem)c).AttachedControl = (System.Windows.Forms.Control)e;
        }

        static void SetTabItemName(object c, object e)
        {
           ((DevComponents.DotNetBar.TabItem)c).Name = (string)e;
        }

        static void SetTabItemText(object c, object e)
        {
           ((DevComponents.DotNetBar.TabItem)c).Text = (string)e;
        }

        static System.Drawing.Color GetControlColor()
        {
           return System.Drawing.SystemColors.Control;
        }

        static void SetCanvasColor(object c, System.Drawing.Color e)
        {
           ((DevComponents.DotNetBar.PanelEx)c).CanvasColor = e;
        }

        static void SetColorSchemeStyle(object c, DevComponents.DotNetBar.eDotNetBarStyle e)
        {
           ((DevComponents.DotNetBar.PanelEx)c).ColorSchemeStyle = e;
        }

        /// <summary>
        /// This setter and the TextNumBox setters below write straight to that control's own
        /// members, so the argument must be a TextNumBox or a type derived from it.
        /// </summary>
        static void SetAllowDown(object c, bool value)
        {
           ((TextNumBox)c).allowDown = value;
        }

        static void SetAllowEnter(object c, bool value)
        {
           ((TextNumBox)c).allowEnter = value;
        }

        static void SetAllowNegative(object c, bool value)
        {
           ((TextNumBox)c).AllowNegative = value;
        }

        static void SetAllowUp(object c, bool value)
        {
           ((TextNumBox)c).allowUp = value;
        }

        static object GetTextBoxBorder(object c)
        {
           return ((DevComponents.DotNetBar.Controls.TextBoxX)c).Border;
        }

        static void SetElementStyleClass(object c, object e)
        {
           ((DevComponents.DotNetBar.ElementStyle)c).Class = (string)e;
        }

        static void SetDecimalPlaces(object c, int value)
        {
           ((TextNumBox)c).DecimalPlaces = value;
        }

        static void SetFocusHighlightEnabled(object c, bool e)
        {
           ((DevComponents.DotNetBar.Controls.TextBoxX)c).FocusHighlightEnabled = e;
        }

        static void SetImeMode(object c, System.Windows.Forms.ImeMode e)
        {
           ((System.Windows.Forms.Control)c).ImeMode = e;
        }

        static void SetInputControl(object c, TextNumBox.enum_字符输入控制 value)
        {
           ((TextNumBox)c).Input_字符输入控制 = value;
        }

        static void SetInputType(object c, TextNumBox.enumInputType value)
        {
           ((TextNumBox)c).InputType = value;
        }

        /// <summary>
        /// Casts to TextBox, so any control derived from TextBox is accepted; the character '\0'
        /// turns masking off.
        /// </summary>
        static void SetPasswordChar(object c, char e)
        {
           ((System.Windows.Forms.TextBox)c).PasswordChar = e;
        }

        static object GetPanelStyleMouseDown(object c)
        {
           return ((DevComponents.DotNetBar.PanelEx)c).StyleMouseDown;
        }

        static void SetButtonColorTable(object c, DevComponents.DotNetBar.eButtonColor e)
        {
           ((DevComponents.DotNetBar.ButtonX)c).ColorTable = e;
        }

        static void SetRadioTabStop(object c, bool e)
        {
           ((System.Windows.Forms.RadioButton)c).TabStop = e;
        }

        /// <summary>
        /// Casts to ButtonBase, so buttons, check boxes and radio buttons are all accepted.
        /// </summary>
        static void SetUseVisualStyleBackColor(object c, bool e)
        {
           ((System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor = e;
        }

        static void AddCheckedChangedHandler(object c, object e)
        {
           ((System.Windows.Forms.RadioButton)c).CheckedChanged += (System.EventHandler)e;
        }

        static System.Drawing.Color GetWindowColor()
        {
           return System.Drawing.SystemColors.Window;
        }

        static void AddTextChangedHandler(object c, object e)
        {
           ((System.Windows.Forms.Control)c).TextChanged += (System.EventHandler)e;
        }

        static void SetLabelTextAlign(object c, System.Drawing.ContentAlignment e)
        {
           ((System.Windows.Forms.Label)c).TextAlign = e;
        }

        /// <summary>
        /// The first argument must be a ComboItem; a null text passes the cast.
        /// </summary>
        static void SetComboItemText(object c, object e)
        {
           ((DevComponents.Editors.ComboItem)c).Text = (string)e;
        }

    }
}

/*
 * Wraps single WinForms, DotNetBar, ADO.NET and business-layer calls in internal static helpers on
 * the Frm_EndWord dialog. Each helper takes its operands as object and casts them to a concrete
 * type before it forwards one property access or method call. No helper keeps state of its own;
 * everything read or changed lives in the passed control, style or data set, or in the called
 * library. Results also come back as object, so a value from one helper, such as a table
 * collection or a panel style, goes straight into another helper whose cast expects that type. A
 * mismatched argument shows up as an InvalidCastException at the cast, not as a compile error.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common;
using Frame;
using Parameters;

namespace Finance
{
    public partial class Frm_EndWord : FrmBaseDialog
    {
        /// <summary>
        /// Setting false stops the grid from creating a column for each field of a data source
        /// assigned later through SetGridDataSource. The flag is read when DataSource is assigned,
        /// so it has to be set before that binding.
        /// </summary>
        internal static void SetAutoGenerateColumns(object grid, bool value)
        {
            ((DataGridView)grid).AutoGenerateColumns = value;
        }

        /// <summary>
        /// Takes the date from Biz_Common.CurrentDate rather than from the local clock, unlike
        /// GetNow, which reads DateTime.Now on this machine.
        /// </summary>
        internal static DateTime GetCurrentDate()
        {
            return Biz_Common.CurrentDate();
        }

        /// <summary>
        /// Writes the _BeginDate field of the DateInterval directly. With SetEndDate, a caller can
        /// set each end of the range separately; GetBeginDateText and GetEndDateText read back the
        /// string fields.
        /// </summary>
        internal static void SetBeginDate(object interval, DateTime value)
        {
            ((DateInterval)interval)._BeginDate = value;
        }

        internal static void SetEndDate(object interval, DateTime value)
        {
            ((DateInterval)interval)._EndDate = value;
        }

        internal static void SelectControl(object control)
        {
            ((Control)control).Select();
        }

        /// <summary>
        /// Unlike SelectControl, this reports the outcome: Focus returns false when the control
        /// cannot take focus, for example while it is hidden or disabled.
        /// </summary>
        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        /// <summary>
        /// Returns global_Set.sNowOperatorName untyped, in the form that SetText and EndWork cast
        /// back to string.
        /// </summary>
        internal static object GetOperatorName()
        {
            return global_Set.sNowOperatorName;
        }

        /// <summary>
        /// The string cast lets null through to Text, while any non-string object throws
        /// InvalidCastException.
        /// </summary>
        internal static void SetText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Forwards the grid, a column name and a condition string to CommFun.GetSumFrom_Dgv, and
        /// returns its decimal total unchanged.
        /// </summary>
        internal static decimal GetSumFromGrid(object grid, object column, object condition)
        {
            return CommFun.GetSumFrom_Dgv((DataGridView)grid, (string)column, (string)condition);
        }

        /// <summary>
        /// Queries the db_ChangeGroup instance the caller passes in, in whatever state the caller
        /// left it, and returns its decimal result as is.
        /// </summary>
        internal static decimal SelectShiftDiscount(object changeGroup)
        {
            return ((db_ChangeGroup)changeGroup).Select_优惠额_交接班();
        }

        /// <summary>
        /// string.Concat treats null parts as empty, so ConcatThree("A", null, "B") gives "AB"; a
        /// non-string part throws at its cast.
        /// </summary>
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Passes the condition unchanged to biz_Operator.Query_osByCond and returns the result
        /// untyped, so it can go on to SetComboDataSource.
        /// </summary>
        internal static object QueryOperators(object condition)
        {
            return biz_Operator.Query_osByCond((string)condition);
        }

        /// <summary>
        /// DisplayMember and ValueMember are set by separate helpers. Each change to them after the
        /// data source is bound makes the list rebuild its items.
        /// </summary>
        internal static void SetComboDataSource(object combo, object source)
        {
            ((ComboBox)combo).DataSource = source;
        }

        internal static void SetDisplayMember(object list, object member)
        {
            ((ListControl)list).DisplayMember = (string)member;
        }

        internal static void SetValueMember(object list, object member)
        {
            ((ListControl)list).ValueMember = (string)member;
        }

        internal static object SelectStatReceiptsByOperator(object changeGroup)
        {
            return ((db_ChangeGroup)changeGroup).SelectStatShouKuanByOperator();
        }

        /// <summary>
        /// This helper, GetTable, GetRows and GetCollectionCount chain together.
        /// GetCollectionCount(GetRows(GetTable(GetTables(ds), 0))) counts the rows of the first
        /// table in ds.
        /// </summary>
        internal static object GetTables(object dataSet)
        {
            return ((DataSet)dataSet).Tables;
        }

        /// <summary>
        /// Index 0 is the first table. On a data set with no tables, the indexer throws instead of
        /// returning null.
        /// </summary>
        internal static object GetTable(object tables, int index)
        {
            return ((DataTableCollection)tables)[index];
        }

        internal static object GetRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        /// <summary>
        /// DataTableCollection and DataRowCollection both derive from InternalDataCollectionBase,
        /// so this one cast counts either tables or rows.
        /// </summary>
        internal static int GetCollectionCount(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        internal static void SetGridDataSource(object grid, object source)
        {
            ((DataGridView)grid).DataSource = source;
        }

        internal static object SelectReceiptsByOperator(object changeGroup)
        {
            return ((db_ChangeGroup)changeGroup).SelectShouKuanByOperator();
        }

        /// <summary>
        /// RowCount includes the blank new-row placeholder when the grid lets users add rows, so
        /// such a grid with no data reports 1.
        /// </summary>
        internal static int GetGridRowCount(object grid)
        {
            return ((DataGridView)grid).RowCount;
        }

        /// <summary>
        /// The argument must really be a string[]; an object[] that holds strings fails the cast.
        /// Null elements count as empty, but a null array makes Concat throw ArgumentNullException.
        /// </summary>
        internal static object ConcatAll(object parts)
        {
            return string.Concat((string[])parts);
        }

        /// <summary>
        /// Reads the _strBeginDate text field, which is separate from the _BeginDate value that
        /// SetBeginDate writes.
        /// </summary>
        internal static object GetBeginDateText(object interval)
        {
            return ((DateInterval)interval)._strBeginDate;
        }

        internal static object GetEndDateText(object interval)
        {
            return ((DateInterval)interval)._strEndDate;
        }

        /// <summary>
        /// Passes the condition unchanged to biz_ChangeGroup.Query_osByCond and returns the result
        /// untyped, suited to SetGridDataSource.
        /// </summary>
        internal static object QueryChangeGroups(object condition)
        {
            return biz_ChangeGroup.Query_osByCond((string)condition);
        }

        internal static object GetText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// String == compares content ordinally and case-sensitively. TextEquals("abc", "ABC") is
        /// false, two nulls are equal, and null never equals "".
        /// </summary>
        internal static bool TextEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        /// <summary>
        /// Blocks until the user closes the box. The returned DialogResult names the button
        /// pressed, for example Yes or No with MessageBoxButtons.YesNo.
        /// </summary>
        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show((string)text, (string)caption, buttons);
        }

        /// <summary>
        /// Trim removes leading and trailing whitespace, so "  12 " becomes "12"; a null text
        /// throws NullReferenceException after the cast.
        /// </summary>
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// The rules for empty or non-numeric text are those of Frame.DataType.strToDecimal; this
        /// helper adds no checks of its own.
        /// </summary>
        internal static decimal ToDecimal(object text)
        {
            return Frame.DataType.strToDecimal((string)text);
        }

        /// <summary>
        /// Arguments go to 交接班.EndWork in the order name, amount, note, otherAmount. The note sits
        /// between the two decimals, so swapping the amounts at a call site compiles without error.
        /// </summary>
        internal static object EndWork(object operatorName, decimal amount, object note, decimal otherAmount)
        {
            return Parameters.CaiWu.交接班.EndWork((string)operatorName, amount, (string)note, otherAmount);
        }

        /// <summary>
        /// Exact negation of TextEquals for the same two arguments, with the same null and case
        /// rules.
        /// </summary>
        internal static bool TextNotEquals(object left, object right)
        {
            return (string)left != (string)right;
        }

        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// This overload shows only an OK button with an empty caption, so the result is OK
        /// whenever the box is closed normally.
        /// </summary>
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        /// <summary>
        /// Assigning a value other than None to a form shown with ShowDialog closes it and makes
        /// ShowDialog return that value. By contrast, CloseForm on a modal form leaves the result
        /// as Cancel.
        /// </summary>
        internal static void SetFormDialogResult(object form, DialogResult result)
        {
            ((Form)form).DialogResult = result;
        }

        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        /// <summary>
        /// KeyCode strips the modifier flags, so Ctrl+Enter and plain Enter both yield Keys.Enter.
        /// </summary>
        internal static Keys GetKeyCode(object args)
        {
            return ((KeyEventArgs)args).KeyCode;
        }

        internal static void PerformButtonClick(object button)
        {
            ((PopupItemControl)button).PerformClick();
        }

        /// <summary>
        /// After this call the object must not be used again.
        /// </summary>
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// Calls SuspendLayout just as SuspendContainerLayout does. Suspensions are counted, and
        /// layout resumes only after ResumeLayout has been called as many times.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Puts the component into initialization mode, which lasts until a matching EndInit call
        /// on the same component.
        /// </summary>
        internal static void BeginInitialize(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).BeginInit();
        }

        internal static void SuspendContainerLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetButtonDialogResult(object button, DialogResult result)
        {
            ((DevComponents.DotNetBar.ButtonX)button).DialogResult = result;
        }

        /// <summary>
        /// += appends, so registering the same handler twice makes it run twice per click.
        /// </summary>
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        /// <summary>
        /// The returned ItemStyle is what the ItemStyle helpers below cast to. Its BackColor1,
        /// BackColor2, BorderColor and ForeColor come back through the getters as objects for
        /// SetColorExColor or SetColorSchemePart.
        /// </summary>
        internal static object GetPanelStyle(object panel)
        {
            return ((PanelEx)panel).Style;
        }

        internal static void SetStyleAlignment(object style, StringAlignment alignment)
        {
            ((ItemStyle)style).Alignment = alignment;
        }

        internal static object GetStyleBackColor1(object style)
        {
            return ((ItemStyle)style).BackColor1;
        }

        internal static Color GetWhite()
        {
            return Color.White;
        }

        internal static void SetColorExColor(object colorEx, Color color)
        {
            ((ColorEx)colorEx).Color = color;
        }

        internal static object GetStyleBackColor2(object style)
        {
            return ((ItemStyle)style).BackColor2;
        }

        /// <summary>
        /// Each component must be within 0 to 255, or Color.FromArgb throws ArgumentException.
        /// Alpha is fixed at 255, so the result is opaque, unlike GetTransparent.
        /// </summary>
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static object GetStyleBorderColor(object style)
        {
            return ((ItemStyle)style).BorderColor;
        }

        internal static void SetColorSchemePart(object colorEx, eColorSchemePart part)
        {
            ((ColorEx)colorEx).ColorSchemePart = part;
        }

        internal static object GetStyleForeColor(object style)
        {
            return ((ItemStyle)style).ForeColor;
        }

        internal static void SetGradientAngle(object style, int angle)
        {
            ((ItemStyle)style).GradientAngle = angle;
        }

        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adding a control that already belongs to another parent's collection moves it to this
        /// parent.
        /// </summary>
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        /// <summary>
        /// A negative index throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        /// <summary>
        /// Changes the z-order, with index 0 at the front. The control must already be in the
        /// collection, so AddControl has to run first.
        /// </summary>
        internal static void SetChildIndex(object controls, object control, int index)
        {
            ((Control.ControlCollection)controls).SetChildIndex((Control)control, index);
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static Color GetTransparent()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// Color.Transparent is accepted only by controls whose style supports transparent
        /// backgrounds; the others throw ArgumentException.
        /// </summary>
        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static void SetName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetNumBoxAllowDown(object box, bool value)
        {
            ((TextNumBox)box).allowDown = value;
        }

        internal static void SetNumBoxAllowEnter(object box, bool value)
        {
            ((TextNumBox)box).allowEnter = value;
        }

        internal static void SetNumBoxAllowNegative(object box, bool value)
        {
            ((TextNumBox)box).AllowNegative = value;
        }

        internal static void SetNumBoxAllowUp(object box, bool value)
        {
            ((TextNumBox)box).allowUp = value;
        }

        internal static object GetTextBoxBorder(object textBox)
        {
            return ((DevComponents.DotNetBar.Controls.TextBoxX)textBox).Border;
        }

        internal static void SetElementStyleClass(object style, object className)
        {
            ((ElementStyle)style).Class = (string)className;
        }

        internal static void SetDecimalPlaces(object box, int places)
        {
            ((TextNumBox)box).DecimalPlaces = places;
        }

        internal static void SetFocusHighlightEnabled(object textBox, bool value)
        {
            ((DevComponents.DotNetBar.Controls.TextBoxX)textBox).FocusHighlightEnabled = value;
        }

        internal static void SetImeMode(object control, ImeMode mode)
        {
            ((Control)control).ImeMode = mode;
        }

        internal static void SetCharInputControl(object box, TextNumBox.enum_字符输入控制 value)
        {
            ((TextNumBox)box).Input_字符输入控制 = value;
        }

        internal static void SetInputType(object box, TextNumBox.enumInputType value)
        {
            ((TextNumBox)box).InputType = value;
        }

        /// <summary>
        /// A negative length throws ArgumentOutOfRangeException; 0 leaves the text box at the
        /// system maximum.
        /// </summary>
        internal static void SetTextMaxLength(object textBox, int length)
        {
            ((TextBoxBase)textBox).MaxLength = length;
        }

        internal static void SetComboAddSpace(object combo, bool value)
        {
            ((MyComboBox)combo).Add_Space = value;
        }

        internal static void SetComboAllowDown(object combo, bool value)
        {
            ((MyComboBox)combo).allowDown = value;
        }

        internal static void SetComboAllowEnter(object combo, bool value)
        {
            ((MyComboBox)combo).allowEnter = value;
        }

        internal static void SetComboAllowUp(object combo, bool value)
        {
            ((MyComboBox)combo).allowUp = value;
        }

        internal static void SetComboContentType(object combo, EnumContentType type)
        {
            ((MyComboBox)combo).ContentType = type;
        }

        internal static void SetDrawMode(object combo, DrawMode mode)
        {
            ((ComboBox)combo).DrawMode = mode;
        }

        internal static void SetFormattingEnabled(object list, bool value)
        {
            ((ListControl)list).FormattingEnabled = value;
        }

        /// <summary>
        /// A height below 1 throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetItemHeight(object combo, int height)
        {
            ((ComboBox)combo).ItemHeight = height;
        }

        /// <summary>
        /// For a ComboBox, 0 means no limit and a negative length throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetComboMaxLength(object combo, int length)
        {
            ((ComboBox)combo).MaxLength = length;
        }

        internal static void SetComboOption(object combo, object option)
        {
            ((MyComboBox)combo).option = (string)option;
        }

        internal static void SetComboStyle(object combo, eDotNetBarStyle style)
        {
            ((DevComponents.DotNetBar.Controls.ComboBoxEx)combo).Style = style;
        }

        internal static void SetMultiline(object textBox, bool value)
        {
            ((TextBoxBase)textBox).Multiline = value;
        }

        /// <summary>
        /// Like AddClickHandler, this appends the handler, so duplicate registrations each run per
        /// key press.
        /// </summary>
        internal static void AddKeyDownHandler(object control, object handler)
        {
            ((Control)control).KeyDown += (KeyEventHandler)handler;
        }

        internal static void SetCanReorderTabs(object tabControl, bool value)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).CanReorderTabs = value;
        }

        internal static void SetDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static void SetSelectedTabFont(object tabControl, object font)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).SelectedTabFont = (Font)font;
        }

        internal static void SetSelectedTabIndex(object tabControl, int index)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).SelectedTabIndex = index;
        }

        internal static void SetTabStripStyle(object tabControl, eTabStripStyle style)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).Style = style;
        }

        internal static void SetTabLayoutType(object tabControl, eTabLayoutType layoutType)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).TabLayoutType = layoutType;
        }

        internal static object GetTabs(object tabControl)
        {
            return ((DevComponents.DotNetBar.TabControl)tabControl).Tabs;
        }

        /// <summary>
        /// Returns the index at which the tab item was inserted into the collection.
        /// </summary>
        internal static int AddTab(object tabs, object tab)
        {
            return ((TabsCollection)tabs).Add((TabItem)tab);
        }

        internal static void SetPadding(object control, Padding padding)
        {
            ((Control)control).Padding = padding;
        }

        internal static void SetStyleBorder(object style, eBorderType border)
        {
            ((ItemStyle)style).Border = border;
        }

        internal static void SetStyleBorderSide(object style, eBorderSide side)
        {
            ((ItemStyle)style).BorderSide = side;
        }

        /// <summary>
        /// Assigns the tab item to the panel. Together with AddTab, this lets a caller attach a
        /// panel's content to a tab of the tab control.
        /// </summary>
        internal static void SetPanelTabItem(object panel, object tab)
        {
            ((TabControlPanel)panel).TabItem = (TabItem)tab;
        }
    }
}

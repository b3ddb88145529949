/*
 * Static helpers for the FrmD_SetPos dialog that take loosely typed object arguments, cast them to
 * concrete WinForms, DotNetBar, drawing, printing, regex or string types, and forward exactly one
 * member access or call. They cover grid and column styling, input and tab setup, row and cell
 * access, printer enumeration, string and regex work, colour comparison, registry and key-store
 * access, and dialog results. No helper keeps state, so each result depends only on its arguments
 * and the target object. A wrong runtime type makes the cast throw InvalidCastException. A null
 * target makes the member access throw NullReferenceException.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.Editors;

namespace Stock {
    public partial class FrmD_SetPos : Frame.FrmBaseDialog {
        /// <summary>
        /// Returns the live system colour, so the value follows the user's current theme rather
        /// than a fixed ARGB.
        /// </summary>
        internal static Color WindowColor() {
            return SystemColors.Window;
        }
        internal static Color ControlTextColor() {
            return SystemColors.ControlText;
        }
        /// <summary>
        /// Assigns the style object by reference, so a later change to the same style instance
        /// affects the grid too.
        /// </summary>
        internal static void SetGridDefaultCellStyle(object grid, object style) {
            ((DataGridView)grid).DefaultCellStyle = (DataGridViewCellStyle)style;
        }
        internal static void SetGridColor(object grid, Color color) {
            ((DataGridView)grid).GridColor = color;
        }
        internal static void SetGridMultiSelect(object grid, bool value) {
            ((DataGridView)grid).MultiSelect = value;
        }
        internal static void SetRowHeadersWidth(object grid, int width) {
            ((DataGridView)grid).RowHeadersWidth = width;
        }
        /// <summary>
        /// Returns the grid's own template row, so a height set through SetRowHeight applies to
        /// rows the grid creates afterwards.
        /// </summary>
        internal static object GetRowTemplate(object grid) {
            return ((DataGridView)grid).RowTemplate;
        }
        internal static void SetRowHeight(object row, int height) {
            ((DataGridViewRow)row).Height = height;
        }
        internal static void SetSelectionMode(object grid, DataGridViewSelectionMode mode) {
            ((DataGridView)grid).SelectionMode = mode;
        }
        /// <summary>
        /// Sets the value a checkbox column stores in a cell when it is unchecked. It pairs with
        /// SetTrueValue; both should be set before cells are read so GetCellValue returns these
        /// values.
        /// </summary>
        internal static void SetFalseValue(object column, object value) {
            ((DataGridViewCheckBoxColumn)column).FalseValue = value;
        }
        /// <summary>
        /// A null text argument passes the string cast unchanged; only a non-string object throws.
        /// </summary>
        internal static void SetHeaderText(object column, object text) {
            ((DataGridViewColumn)column).HeaderText = (string)text;
        }
        internal static void SetColumnName(object column, object name) {
            ((DataGridViewColumn)column).Name = (string)name;
        }
        /// <summary>
        /// Takes a band, so the same helper works for a whole row or a whole column.
        /// </summary>
        internal static void SetResizable(object band, DataGridViewTriState state) {
            ((DataGridViewBand)band).Resizable = state;
        }
        internal static void SetSortMode(object column, DataGridViewColumnSortMode mode) {
            ((DataGridViewColumn)column).SortMode = mode;
        }
        internal static void SetTrueValue(object column, object value) {
            ((DataGridViewCheckBoxColumn)column).TrueValue = value;
        }
        internal static void SetAutoSizeMode(object column, DataGridViewAutoSizeColumnMode mode) {
            ((DataGridViewColumn)column).AutoSizeMode = mode;
        }
        /// <summary>
        /// Takes a band, so one style object can be shared by a row and a column.
        /// </summary>
        internal static void SetBandDefaultCellStyle(object band, object style) {
            ((DataGridViewBand)band).DefaultCellStyle = (DataGridViewCellStyle)style;
        }
        internal static void SetBandReadOnly(object band, bool value) {
            ((DataGridViewBand)band).ReadOnly = value;
        }
        internal static void SetBackgroundImageLayout(object control, ImageLayout layout) {
            ((Control)control).BackgroundImageLayout = layout;
        }
        internal static void SetColorTable(object button, eButtonColor color) {
            ((ButtonX)button).ColorTable = color;
        }
        internal static void SetDisplayMoreColors(object picker, bool value) {
            ((ColorPickerButton)picker).DisplayMoreColors = value;
        }
        /// <summary>
        /// Looks up a resource by name and returns null when the name is not present.
        /// SetButtonImage then casts that result to Image, which keeps the null.
        /// </summary>
        internal static object GetResourceObject(object resources, object name) {
            return ((ResourceManager)resources).GetObject((string)name);
        }
        internal static void SetButtonImage(object button, object image) {
            ((ButtonX)button).Image = (Image)image;
        }
        internal static void SetRightToLeft(object control, RightToLeft value) {
            ((Control)control).RightToLeft = value;
        }
        internal static void SetSelectedColorImageRectangle(object picker, Rectangle rectangle) {
            ((ColorPickerButton)picker).SelectedColorImageRectangle = rectangle;
        }
        internal static void SetTabAttachedControl(object tab, object control) {
            ((TabItem)tab).AttachedControl = (Control)control;
        }
        internal static void SetTabName(object tab, object name) {
            ((TabItem)tab).Name = (string)name;
        }
        internal static void SetTabText(object tab, object text) {
            ((TabItem)tab).Text = (string)text;
        }
        /// <summary>
        /// Uses the DotNetBar ComboBoxEx type explicitly because the method name would otherwise
        /// clash with the standard combo box.
        /// </summary>
        internal static void SetComboFocusHighlight(object combo, bool value) {
            ((DevComponents.DotNetBar.Controls.ComboBoxEx)combo).FocusHighlightEnabled = value;
        }
        internal static void SetAllowEmptyState(object input, bool value) {
            ((NumericInputBase)input).AllowEmptyState = value;
        }
        internal static void SetAutoOverwrite(object input, bool value) {
            ((NumericInputBase)input).AutoOverwrite = value;
        }
        /// <summary>
        /// Returns the control's BackgroundStyle object itself, so the caller can change it in
        /// place.
        /// </summary>
        internal static object GetBackgroundStyle(object input) {
            return ((VisualControlBase)input).BackgroundStyle;
        }
        /// <summary>
        /// Returns the free-text button settings object, which SetShortcut then changes in place.
        /// </summary>
        internal static object GetButtonFreeText(object input) {
            return ((NumericInputBase)input).ButtonFreeText;
        }
        internal static void SetShortcut(object settings, eShortcut shortcut) {
            ((InputButtonSettings)settings).Shortcut = shortcut;
        }
        internal static void SetEnabled(object control, bool value) {
            ((Control)control).Enabled = value;
        }
        internal static void SetInputFocusHighlight(object input, bool value) {
            ((VisualControlBase)input).FocusHighlightEnabled = value;
        }
        internal static void SetMaxValue(object input, int value) {
            ((IntegerInput)input).MaxValue = value;
        }
        internal static void SetMinValue(object input, int value) {
            ((IntegerInput)input).MinValue = value;
        }
        internal static void SetShowUpDown(object input, bool value) {
            ((NumericInputBase)input).ShowUpDown = value;
        }
        internal static Color GrayColor() {
            return Color.Gray;
        }
        internal static void SetForeColor(object control, Color color) {
            ((Control)control).ForeColor = color;
        }
        internal static void SetIntegerValue(object input, int value) {
            ((IntegerInput)input).Value = value;
        }
        /// <summary>
        /// Sets the caption the balloon shows for one specific control. SetBalloonText sets the
        /// body text for the same control key.
        /// </summary>
        internal static void SetBalloonCaption(object balloon, object control, object caption) {
            ((BalloonTip)balloon).SetBalloonCaption((Control)control, (string)caption);
        }
        internal static void SetBalloonText(object balloon, object control, object text) {
            ((BalloonTip)balloon).SetBalloonText((Control)control, (string)text);
        }
        /// <summary>
        /// Any IButtonControl works. Pressing Enter on the form then clicks this button.
        /// </summary>
        internal static void SetAcceptButton(object form, object button) {
            ((Form)form).AcceptButton = (IButtonControl)button;
        }
        internal static void SetClientSize(object form, Size size) {
            ((Form)form).ClientSize = size;
        }
        internal static void SetControlName(object control, object name) {
            ((Control)control).Name = (string)name;
        }
        /// <summary>
        /// Subscribes the handler to Load. Adding the same handler twice makes it run twice.
        /// </summary>
        internal static void AddLoadHandler(object form, object handler) {
            ((Form)form).Load += (EventHandler)handler;
        }
        /// <summary>
        /// Ends a SuspendLayout section; true runs the pending layout at once, false leaves it for
        /// the next layout pass.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout) {
            ((Control)control).ResumeLayout(performLayout);
        }
        /// <summary>
        /// Closes a BeginInit section on a component that supports batched initialisation.
        /// </summary>
        internal static void EndInit(object component) {
            ((System.ComponentModel.ISupportInitialize)component).EndInit();
        }
        /// <summary>
        /// Uses the DotNetBar tab control type, so this cast fails on a standard TabControl.
        /// </summary>
        internal static void ResumeTabControlLayout(object tabControl, bool performLayout) {
            ((DevComponents.DotNetBar.TabControl)tabControl).ResumeLayout(performLayout);
        }
        internal static void PerformControlLayout(object control) {
            ((Control)control).PerformLayout();
        }
        /// <summary>
        /// Same body as ResumeControlLayout, kept as a separate entry point for panels.
        /// </summary>
        internal static void ResumePanelLayout(object control, bool performLayout) {
            ((Control)control).ResumeLayout(performLayout);
        }
        /// <summary>
        /// Returns the names of the printers installed on this machine as a string collection.
        /// </summary>
        internal static object GetInstalledPrinters() {
            return PrinterSettings.InstalledPrinters;
        }
        /// <summary>
        /// Starts a walk over the printer names. The caller must call MoveNext and check for true
        /// before every GetCurrent; reading Current before the first MoveNext, or after it returns
        /// false, is invalid.
        /// </summary>
        internal static object GetPrinterEnumerator(object printers) {
            return ((PrinterSettings.StringCollection)printers).GetEnumerator();
        }
        internal static object GetCurrent(object enumerator) {
            return ((IEnumerator)enumerator).Current;
        }
        /// <summary>
        /// Returns the zero-based index of the added item; on a sorted combo box this is its sorted
        /// position.
        /// </summary>
        internal static int AddComboItem(object items, object item) {
            return ((ComboBox.ObjectCollection)items).Add(item);
        }
        internal static bool MoveNext(object enumerator) {
            return ((IEnumerator)enumerator).MoveNext();
        }
        internal static void SetChecked(object checkBox, bool value) {
            ((CheckBox)checkBox).Checked = value;
        }
        internal static bool GetChecked(object checkBox) {
            return ((CheckBox)checkBox).Checked;
        }
        /// <summary>
        /// Passing a null or empty separator array splits on white space instead.
        /// </summary>
        internal static object SplitString(object text, object separators) {
            return ((string)text).Split((char[])separators);
        }
        /// <summary>
        /// Hands a key string to the key store; GetKey, AddKey, ConvertKey and GetSaveString read
        /// or change the same store object afterwards.
        /// </summary>
        internal static void InitKeyDic(object keys, object keyStr) {
            ((POSGlobalKey)keys).initDic((string)keyStr);
        }
        internal static object GetKey(object keys, object name) {
            return ((POSGlobalKey)keys).getKey((string)name);
        }
        internal static void SetSelectedColor(object picker, Color color) {
            ((ColorPickerButton)picker).SelectedColor = color;
        }
        internal static object GetRows(object grid) {
            return ((DataGridView)grid).Rows;
        }
        /// <summary>
        /// Adds one empty row and returns its index, which GetRow then uses to reach that row's
        /// cells.
        /// </summary>
        internal static int AddRow(object rows) {
            return ((DataGridViewRowCollection)rows).Add();
        }
        internal static object GetRow(object rows, int index) {
            return ((DataGridViewRowCollection)rows)[index];
        }
        internal static object GetCells(object row) {
            return ((DataGridViewRow)row).Cells;
        }
        /// <summary>
        /// Looks a cell up by column Name, not HeaderText; a name with no matching column throws
        /// ArgumentException.
        /// </summary>
        internal static object GetCell(object cells, object columnName) {
            return ((DataGridViewCellCollection)cells)[(string)columnName];
        }
        internal static void SetCellValue(object cell, object value) {
            ((DataGridViewCell)cell).Value = value;
        }
        /// <summary>
        /// Every argument, including the default, must be a string or null, or the cast throws
        /// before the load runs.
        /// </summary>
        internal static object LoadRegValue(object path, object section, object key, object defaultValue) {
            return Frame.CommonX.LoadReg((string)path, (string)section, (string)key, (string)defaultValue);
        }
        /// <summary>
        /// Uses string value equality, so two nulls count as equal and null differs from an empty
        /// string.
        /// </summary>
        internal static bool StringsDiffer(object left, object right) {
            return (string)left != (string)right;
        }
        /// <summary>
        /// Each component must be in 0–255, or Color.FromArgb throws ArgumentException; for example
        /// (255, 0, 128, 0) gives opaque mid green.
        /// </summary>
        internal static Color ColorFromArgb(int alpha, int red, int green, int blue) {
            return Color.FromArgb(alpha, red, green, blue);
        }
        internal static object GetCellValue(object cell) {
            return ((DataGridViewCell)cell).Value;
        }
        internal static bool StringsEqual(object left, object right) {
            return (string)left == (string)right;
        }
        /// <summary>
        /// When the grid allows users to add rows, this count includes the uncommitted new row at
        /// the end.
        /// </summary>
        internal static int GetRowCount(object rows) {
            return ((DataGridViewRowCollection)rows).Count;
        }
        /// <summary>
        /// string.Concat treats a null argument as empty, so ConcatTwo(null, "x") gives "x".
        /// </summary>
        internal static object ConcatTwo(object first, object second) {
            return string.Concat((string)first, (string)second);
        }
        /// <summary>
        /// Returns the first match only; on no match the result's Success is false and its Value is
        /// an empty string.
        /// </summary>
        internal static object RegexMatch(object input, object pattern) {
            return Regex.Match((string)input, (string)pattern);
        }
        /// <summary>
        /// Accepts a Match or a Group, since both derive from Capture, and returns the matched
        /// text.
        /// </summary>
        internal static object GetCaptureValue(object capture) {
            return ((Capture)capture).Value;
        }
        /// <summary>
        /// Replaces every occurrence, not just the first; an empty oldValue throws
        /// ArgumentException.
        /// </summary>
        internal static object ReplaceString(object text, object oldValue, object newValue) {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }
        internal static int StringToInt(object text) {
            return Frame.DataType.strToInt((string)text);
        }
        /// <summary>
        /// Shows a modal box with only an OK button and blocks until it is closed.
        /// </summary>
        internal static DialogResult ShowMessage(object text) {
            return MessageBox.Show((string)text);
        }
        /// <summary>
        /// On a form shown with ShowDialog, setting any value other than None hides the form and
        /// ends the ShowDialog call with this value.
        /// </summary>
        internal static void SetDialogResult(object form, DialogResult result) {
            ((Form)form).DialogResult = result;
        }
        internal static object GetControlText(object control) {
            return ((Control)control).Text;
        }
        /// <summary>
        /// Returns false when the control cannot take focus, for example while it is hidden or
        /// disabled.
        /// </summary>
        internal static bool FocusControl(object control) {
            return ((Control)control).Focus();
        }
        internal static object ConcatThree(object first, object second, object third) {
            return string.Concat((string)first, (string)second, (string)third);
        }
        internal static void AddKey(object keys, object name, object value) {
            ((POSGlobalKey)keys).addkey((string)name, (string)value);
        }
        /// <summary>
        /// Returns whatever serialised form the key store produces; the caller decides where to
        /// save it.
        /// </summary>
        internal static object GetSaveString(object keys) {
            return ((POSGlobalKey)keys).getSaveStr();
        }
        internal static bool SaveAllLocalSettings() {
            return Frame.global_Set.SaveAll_LocalSetting();
        }
        internal static Color GetSelectedColor(object picker) {
            return ((ColorPickerButton)picker).SelectedColor;
        }
        /// <summary>
        /// Color equality also compares name and known-colour state, so Color.Red does not equal
        /// Color.FromArgb(255, 255, 0, 0) even though their ARGB values match.
        /// </summary>
        internal static bool ColorsEqual(Color left, Color right) {
            return left == right;
        }
        internal static bool SaveRegValue(object path, object section, object key, object value) {
            return Frame.CommonX.SaveReg((string)path, (string)section, (string)key, (string)value);
        }
        /// <summary>
        /// Uses the object overload, so each argument is turned into a string through ToString and
        /// nulls become empty; a number such as 5 therefore concatenates as "5".
        /// </summary>
        internal static object ConcatObjects(object first, object second, object third) {
            return string.Concat(first, second, third);
        }
        /// <summary>
        /// A null or empty character array trims white space instead of specific characters.
        /// </summary>
        internal static object TrimString(object text, object trimChars) {
            return ((string)text).Trim((char[])trimChars);
        }
        internal static void CloseForm(object form) {
            ((Form)form).Close();
        }
        /// <summary>
        /// Compares ordinally and case-sensitively; a null value throws ArgumentNullException.
        /// </summary>
        internal static bool StringContains(object text, object value) {
            return ((string)text).Contains((string)value);
        }
        internal static int StringLength(object text) {
            return ((string)text).Length;
        }
        internal static object ConvertKey(object keys, object name) {
            return ((POSGlobalKey)keys).keyConver((string)name);
        }
        internal static object GetExceptionMessage(object exception) {
            return ((Exception)exception).Message;
        }
        internal static object GetControlName(object control) {
            return ((Control)control).Name;
        }
        /// <summary>
        /// True only while the control itself holds keyboard focus, not when one of its children
        /// does.
        /// </summary>
        internal static bool IsFocused(object control) {
            return ((Control)control).Focused;
        }
        /// <summary>
        /// Blocks until the form closes and returns the DialogResult set on the form or on the
        /// button that closed it.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form) {
            return ((Form)form).ShowDialog();
        }
    }
}

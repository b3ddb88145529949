namespace Finance
{
    public partial class FrmD_CustomerPay : Frame.FrmBaseDialog
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlChildIndex(System.Object controls, System.Object child, System.Int32 index)
{
	((System.Windows.Forms.Control.ControlCollection)controls).SetChildIndex((System.Windows.Forms.Control)child, index);
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Object GetPanelStyle(System.Object panel)
{
	return ((DevComponents.DotNetBar.PanelEx)panel).Style;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetItemStyleAlignment(System.Object style, System.Drawing.StringAlignment value)
{
	((DevComponents.DotNetBar.ItemStyle)style).Alignment = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Object GetItemStyleBackColor1(System.Object style)
{
	return ((DevComponents.DotNetBar.ItemStyle)style).BackColor1;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Drawing.Color GetColorWhite()
{
	return System.Drawing.Color.White;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetColorExColor(System.Object colorEx, System.Drawing.Color value)
{
	((DevComponents.DotNetBar.ColorEx)colorEx).Color = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Object GetItemStyleBackColor2(System.Object style)
{
	return ((DevComponents.DotNetBar.ItemStyle)style).BackColor2;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Drawing.Color ColorFromRgb(System.Int32 red, System.Int32 green, System.Int32 blue)
{
	return System.Drawing.Color.FromArgb(red, green, blue);
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Object GetItemStyleBorderColor(System.Object style)
{
	return ((DevComponents.DotNetBar.ItemStyle)style).BorderColor;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetColorExSchemePart(System.Object colorEx, DevComponents.DotNetBar.eColorSchemePart value)
{
	((DevComponents.DotNetBar.ColorEx)colorEx).ColorSchemePart = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Object GetItemStyleForeColor(System.Object style)
{
	return ((DevComponents.DotNetBar.ItemStyle)style).ForeColor;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetItemStyleGradientAngle(System.Object style, System.Int32 value)
{
	((DevComponents.DotNetBar.ItemStyle)style).GradientAngle = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlAnchor(System.Object control, System.Windows.Forms.AnchorStyles value)
{
	((System.Windows.Forms.Control)control).Anchor = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlName(System.Object control, System.Object value)
{
	((System.Windows.Forms.Control)control).Name = (System.String)value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetLabelTextAlign(System.Object label, System.Drawing.ContentAlignment value)
{
	((System.Windows.Forms.Label)label).TextAlign = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetNumBoxAllowDown(System.Object box, System.Boolean value)
{
	((Frame.TextNumBox)box).allowDown = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetNumBoxAllowEnter(System.Object box, System.Boolean value)
{
	((Frame.TextNumBox)box).allowEnter = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetNumBoxAllowNegative(System.Object box, System.Boolean value)
{
	((Frame.TextNumBox)box).AllowNegative = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetNumBoxAllowUp(System.Object box, System.Boolean value)
{
	((Frame.TextNumBox)box).allowUp = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Object GetTextBoxBorder(System.Object textBox)
{
	return ((DevComponents.DotNetBar.Controls.TextBoxX)textBox).Border;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetElementStyleClass(System.Object style, System.Object value)
{
	((DevComponents.DotNetBar.ElementStyle)style).Class = (System.String)value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetNumBoxDecimalPlaces(System.Object box, System.Int32 value)
{
	((Frame.TextNumBox)box).DecimalPlaces = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetTextBoxFocusHighlight(System.Object textBox, System.Boolean value)
{
	((DevComponents.DotNetBar.Controls.TextBoxX)textBox).FocusHighlightEnabled = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetNumBoxInputControl(System.Object box, Frame.TextNumBox.enum_字符输入控制 value)
{
	((Frame.TextNumBox)box).Input_字符输入控制 = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetNumBoxInputType(System.Object box, Frame.TextNumBox.enumInputType value)
{
	((Frame.TextNumBox)box).InputType = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetTextBoxMaxLength(System.Object textBox, System.Int32 value)
{
	((System.Windows.Forms.TextBoxBase)textBox).MaxLength = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddControlKeyDown(System.Object control, System.Object handler)
{
	((System.Windows.Forms.Control)control).KeyDown += (System.Windows.Forms.KeyEventHandler)handler;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetComboAddSpace(System.Object combo, System.Boolean value)
{
	((Common.MyComboBox)combo).Add_Space = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetComboAllowDown(System.Object combo, System.Boolean value)
{
	((Common.MyComboBox)combo).allowDown = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetComboAllowEnter(System.Object combo, System.Boolean value)
{
	((Common.MyComboBox)combo).allowEnter = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetComboAllowUp(System.Object combo, System.Boolean value)
{
	((Common.MyComboBox)combo).allowUp = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetComboContentType(System.Object combo, Common.EnumContentType value)
{
	((Common.MyComboBox)combo).ContentType = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetComboDrawMode(System.Object combo, System.Windows.Forms.DrawMode value)
{
	((System.Windows.Forms.ComboBox)combo).DrawMode = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetComboDropDownHeight(System.Object combo, System.Int32 value)
{
	((System.Windows.Forms.ComboBox)combo).DropDownHeight = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetComboDropDownStyle(System.Object combo, System.Windows.Forms.ComboBoxStyle value)
{
	((System.Windows.Forms.ComboBox)combo).DropDownStyle = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetListFormattingEnabled(System.Object list, System.Boolean value)
{
	((System.Windows.Forms.ListControl)list).FormattingEnabled = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetComboIntegralHeight(System.Object combo, System.Boolean value)
{
	((System.Windows.Forms.ComboBox)combo).IntegralHeight = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetComboItemHeight(System.Object combo, System.Int32 value)
{
	((System.Windows.Forms.ComboBox)combo).ItemHeight = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddComboSelectedIndexChanged(System.Object combo, System.Object handler)
{
	((System.Windows.Forms.ComboBox)combo).SelectedIndexChanged += (System.EventHandler)handler;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetDateInputAllowEmptyState(System.Object input, System.Boolean value)
{
	((DevComponents.Editors.DateTimeAdv.DateTimeInput)input).AllowEmptyState = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Object GetVisualControlBackgroundStyle(System.Object control)
{
	return ((DevComponents.Editors.VisualControlBase)control).BackgroundStyle;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Object GetDateInputButtonDropDown(System.Object input)
{
	return ((DevComponents.Editors.DateTimeAdv.DateTimeInput)input).ButtonDropDown;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetInputButtonShortcut(System.Object button, DevComponents.DotNetBar.eShortcut value)
{
	((DevComponents.Editors.InputButtonSettings)button).Shortcut = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetInputButtonVisible(System.Object button, System.Boolean value)
{
	((DevComponents.Editors.InputButtonSettings)button).Visible = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetDateInputCustomFormat(System.Object input, System.Object value)
{
	((DevComponents.Editors.DateTimeAdv.DateTimeInput)input).CustomFormat = (System.String)value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetDateInputFormat(System.Object input, DevComponents.Editors.eDateTimePickerFormat value)
{
	((DevComponents.Editors.DateTimeAdv.DateTimeInput)input).Format = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::System.Object GetDateInputMonthCalendar(global::System.Object input) {
    return ((DevComponents.Editors.DateTimeAdv.DateTimeInput)input).MonthCalendar;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCalendarAnnuallyMarkedDates(global::System.Object calendar, global::System.Object value) {
    ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)calendar).AnnuallyMarkedDates = (System.DateTime[])value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::System.Object GetCalendarBackgroundStyle(global::System.Object calendar) {
    return ((DevComponents.Editors.DateTimeAdv.CalendarBase)calendar).BackgroundStyle;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::System.Drawing.Color GetSystemWindowColor() {
    return System.Drawing.SystemColors.Window;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetElementStyleBackColor(global::System.Object style, global::System.Drawing.Color value) {
    ((DevComponents.DotNetBar.ElementStyle)style).BackColor = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::System.Object GetCalendarCommandsBackgroundStyle(global::System.Object calendar) {
    return ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)calendar).CommandsBackgroundStyle;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetElementStyleBackColor2SchemePart(global::System.Object style, DevComponents.DotNetBar.eColorSchemePart value) {
    ((DevComponents.DotNetBar.ElementStyle)style).BackColor2SchemePart = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetElementStyleBackColorGradientAngle(global::System.Object style, global::System.Int32 value) {
    ((DevComponents.DotNetBar.ElementStyle)style).BackColorGradientAngle = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetElementStyleBackColorSchemePart(global::System.Object style, DevComponents.DotNetBar.eColorSchemePart value) {
    ((DevComponents.DotNetBar.ElementStyle)style).BackColorSchemePart = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetElementStyleBorderTop(global::System.Object style, DevComponents.DotNetBar.eStyleBorderType value) {
    ((DevComponents.DotNetBar.ElementStyle)style).BorderTop = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetElementStyleBorderTopColorSchemePart(global::System.Object style, DevComponents.DotNetBar.eColorSchemePart value) {
    ((DevComponents.DotNetBar.ElementStyle)style).BorderTopColorSchemePart = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetElementStyleBorderTopWidth(global::System.Object style, global::System.Int32 value) {
    ((DevComponents.DotNetBar.ElementStyle)style).BorderTopWidth = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCalendarDisplayMonth(global::System.Object calendar, global::System.DateTime value) {
    ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)calendar).DisplayMonth = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCalendarMarkedDates(global::System.Object calendar, global::System.Object value) {
    ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)calendar).MarkedDates = (System.DateTime[])value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCalendarMonthlyMarkedDates(global::System.Object calendar, global::System.Object value) {
    ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)calendar).MonthlyMarkedDates = (System.DateTime[])value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::System.Object GetCalendarNavigationBackgroundStyle(global::System.Object calendar) {
    return ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)calendar).NavigationBackgroundStyle;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCalendarTodayButtonVisible(global::System.Object calendar, global::System.Boolean value) {
    ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)calendar).TodayButtonVisible = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCalendarWeeklyMarkedDays(global::System.Object calendar, global::System.Object value) {
    ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)calendar).WeeklyMarkedDays = (System.DayOfWeek[])value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetPopupItemControlStyle(global::System.Object control, DevComponents.DotNetBar.eDotNetBarStyle value) {
    ((DevComponents.DotNetBar.PopupItemControl)control).Style = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::System.Object GetItemControlBackgroundStyle(global::System.Object control) {
    return ((DevComponents.DotNetBar.BaseItemControl)control).BackgroundStyle;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetElementStyleBorderBottom(global::System.Object style, DevComponents.DotNetBar.eStyleBorderType value) {
    ((DevComponents.DotNetBar.ElementStyle)style).BorderBottom = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetElementStyleBorderBottomColor(global::System.Object style, global::System.Drawing.Color value) {
    ((DevComponents.DotNetBar.ElementStyle)style).BorderBottomColor = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetElementStyleBorderBottomWidth(global::System.Object style, global::System.Int32 value) {
    ((DevComponents.DotNetBar.ElementStyle)style).BorderBottomWidth = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetLableLineColor(global::System.Object line, global::System.Drawing.Color value) {
    ((Frame.MyControls.LableLine)line).LineColor = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::System.Drawing.Color GetColorRed() {
    return System.Drawing.Color.Red;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlForeColor(global::System.Object control, global::System.Drawing.Color value) {
    ((System.Windows.Forms.Control)control).ForeColor = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetLabelXTextAlignment(global::System.Object label, global::System.Drawing.StringAlignment value) {
    ((DevComponents.DotNetBar.LabelX)label).TextAlignment = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetGridAllowUserToAddRows(global::System.Object grid, global::System.Boolean value) {
    ((System.Windows.Forms.DataGridView)grid).AllowUserToAddRows = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetGridAllowUserToDeleteRows(global::System.Object grid, global::System.Boolean value) {
    ((System.Windows.Forms.DataGridView)grid).AllowUserToDeleteRows = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCellStyleAlignment(global::System.Object cellStyle, global::System.Windows.Forms.DataGridViewContentAlignment value) {
    ((System.Windows.Forms.DataGridViewCellStyle)cellStyle).Alignment = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::System.Drawing.Color GetSystemControlColor() {
    return System.Drawing.SystemColors.Control;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCellStyleBackColor(global::System.Object cellStyle, global::System.Drawing.Color value) {
    ((System.Windows.Forms.DataGridViewCellStyle)cellStyle).BackColor = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCellStyleFont(global::System.Object cellStyle, global::System.Object value) {
    ((System.Windows.Forms.DataGridViewCellStyle)cellStyle).Font = (System.Drawing.Font)value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::System.Drawing.Color GetSystemWindowTextColor() {
    return System.Drawing.SystemColors.WindowText;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCellStyleForeColor(global::System.Object cellStyle, global::System.Drawing.Color value) {
    ((System.Windows.Forms.DataGridViewCellStyle)cellStyle).ForeColor = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::System.Drawing.Color GetSystemHighlightColor() {
    return System.Drawing.SystemColors.Highlight;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCellStyleSelectionBackColor(global::System.Object cellStyle, global::System.Drawing.Color value) {
    ((System.Windows.Forms.DataGridViewCellStyle)cellStyle).SelectionBackColor = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::System.Drawing.Color GetSystemHighlightTextColor() {
    return System.Drawing.SystemColors.HighlightText;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCellStyleSelectionForeColor(global::System.Object cellStyle, global::System.Drawing.Color value) {
    ((System.Windows.Forms.DataGridViewCellStyle)cellStyle).SelectionForeColor = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCellStyleWrapMode(global::System.Object cellStyle, global::System.Windows.Forms.DataGridViewTriState value) {
    ((System.Windows.Forms.DataGridViewCellStyle)cellStyle).WrapMode = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetGridColumnHeadersDefaultCellStyle(global::System.Object grid, global::System.Object value) {
    ((System.Windows.Forms.DataGridView)grid).ColumnHeadersDefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetGridColumnHeadersHeightSizeMode(global::System.Object grid, global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode value) {
    ((System.Windows.Forms.DataGridView)grid).ColumnHeadersHeightSizeMode = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddGridColumnRange(global::System.Object columns, global::System.Object range) {
    ((global::System.Windows.Forms.DataGridViewColumnCollection)columns).AddRange((global::System.Windows.Forms.DataGridViewColumn[])range);
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::System.Drawing.Color
GetSystemControlTextColor() {
    return System.Drawing.SystemColors.ControlText;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetGridDefaultCellStyle(global::System.Object grid, global::System.Object value) {
    ((System.Windows.Forms.DataGridView)grid).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetGridEditMode(global::System.Object grid, global::System.Windows.Forms.DataGridViewEditMode value) {
    ((System.Windows.Forms.DataGridView)grid).EditMode = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetGridColor(global::System.Object grid, global::System.Drawing.Color value) {
    ((System.Windows.Forms.DataGridView)grid).GridColor = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetGridMultiSelect(global::System.Object grid, global::System.Boolean value) {
    ((System.Windows.Forms.DataGridView)grid).MultiSelect = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetGridRowHeadersWidth(global::System.Object grid, global::System.Int32 value) {
    ((System.Windows.Forms.DataGridView)grid).RowHeadersWidth = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static global::System.Object GetGridRowTemplate(global::System.Object grid) {
    return ((System.Windows.Forms.DataGridView)grid).RowTemplate;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetRowHeight(global::System.Object row, global::System.Int32 value) {
    ((System.Windows.Forms.DataGridViewRow)row).Height = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetGridSelectionMode(global::System.Object grid, global::System.Windows.Forms.DataGridViewSelectionMode value) {
    ((System.Windows.Forms.DataGridView)grid).SelectionMode = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetGridStandardTab(global::System.Object grid, global::System.Boolean value) {
    ((System.Windows.Forms.DataGridView)grid).StandardTab = value;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddGridCellValidated(global::System.Object grid, global::System.Object handler) {
    ((System.Windows.Forms.DataGridView)grid).CellValidated += (System.Windows.Forms.DataGridViewCellEventHandler)handler;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddGridCellValueChanged(global::System.Object grid, global::System.Object handler) {
    ((System.Windows.Forms.DataGridView)grid).CellValueChanged += (System.Windows.Forms.DataGridViewCellEventHandler)handler;
}

    }
}

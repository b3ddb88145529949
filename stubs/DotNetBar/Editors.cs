// Stands in for DevComponents DotNetBar (namespaces DevComponents.Editors and .Editors.DateTimeAdv):
// combo items, integer and date inputs over NumericUpDown / DateTimePicker / MonthCalendar.
// Style-only members are stored and otherwise ignored.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    // An entry of ComboBoxEx.Items; the combo box shows its Text.
    public class ComboItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public StringAlignment TextLineAlignment { get; set; }
        public override string ToString() => Text;
    }

    public class InputButtonSettings
    {
        public eShortcut Shortcut { get; set; }
        public bool Visible { get; set; }
        public bool Checked { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    // In DotNetBar the base class of the input controls; here the parts' casts to it go through this interface.
    public interface VisualControlBase
    {
        ElementStyle BackgroundStyle { get; }
        bool FocusHighlightEnabled { get; set; }
    }

    public class NumericInputBase : NumericUpDown, VisualControlBase
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool AllowEmptyState { get; set; }
        public bool FocusHighlightEnabled { get; set; }
        public bool AutoOverwrite { get; set; }
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
        public bool FreeTextEntryMode { get; set; }
        public bool ShowUpDown { get; set; }
    }

    // Whole numbers over the full int range (NumericUpDown's default range is 0..100).
    public class IntegerInput : NumericInputBase
    {
        public IntegerInput() { Minimum = int.MinValue; Maximum = int.MaxValue; }

        public new int Value { get => (int)base.Value; set => base.Value = value; }
        public int MinValue { get => (int)Minimum; set => Minimum = value; }
        public int MaxValue { get => (int)Maximum; set => Maximum = value; }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    public delegate void DayPaintEventHandler(object sender, DayPaintEventArgs e);

    // Raised by DotNetBar's calendar for each day it draws; the WinForms calendar draws its days itself,
    // so the event is never raised here.
    public class DayPaintEventArgs : EventArgs
    {
        public eDayPaintParts RenderParts { get; set; }
        public void PaintBackground() { }
        public void PaintText(Color color) { }
    }

    public class DayLabel
    {
        public DateTime Date { get; set; }
        public bool TrackMouse { get; set; }
    }

    public class CalendarBase
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    // The drop-down calendar of DateTimeInput (its settings only).
    public class MonthCalendarItem : CalendarBase
    {
        public DateTime[] AnnuallyMarkedDates { get; set; }
        public DateTime[] MarkedDates { get; set; }
        public DateTime[] MonthlyMarkedDates { get; set; }
        public DayOfWeek[] WeeklyMarkedDays { get; set; }
        public DateTime DisplayMonth { get; set; }
        public bool TodayButtonVisible { get; set; }
        public ElementStyle CommandsBackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NavigationBackgroundStyle { get; } = new ElementStyle();
    }

    // A date input. A value before the picker's range (e.g. DateTime.MinValue) or a null ValueObject
    // leaves it empty: then ValueObject is null and Value is DateTime.MinValue.
    public class DateTimeInput : DateTimePicker, VisualControlBase, ISupportInitialize
    {
        bool empty;
        eDateTimePickerFormat format;

        // DotNetBar's input takes a transparent back colour (designers set one); DateTimePicker refuses it unless told.
        public DateTimeInput() { Format = eDateTimePickerFormat.Short; SetStyle(ControlStyles.SupportsTransparentBackColor, true); }

        public void BeginInit() { }
        public void EndInit() { }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonDropDown { get; } = new InputButtonSettings();
        public MonthCalendarItem MonthCalendar { get; } = new MonthCalendarItem();
        public eDotNetBarStyle Style { get; set; }
        public bool AllowEmptyState { get; set; }
        public bool FocusHighlightEnabled { get; set; }
        public bool AntiAlias { get; set; }
        public bool IsPopupCalendarOpen { get; set; }

        public new DateTime Value
        {
            get => empty ? DateTime.MinValue : base.Value;
            set
            {
                if (value < MinimumDateTime) { empty = true; return; }
                empty = false;
                base.Value = value < MinDate ? MinDate : value > MaxDate ? MaxDate : value;
            }
        }

        public object ValueObject
        {
            get => empty ? null : (object)base.Value;
            set { if (value == null) empty = true; else Value = Convert.ToDateTime(value); }
        }

        public new eDateTimePickerFormat Format
        {
            get => format;
            set
            {
                format = value;
                base.Format = value == eDateTimePickerFormat.Long ? DateTimePickerFormat.Long
                            : value == eDateTimePickerFormat.Short ? DateTimePickerFormat.Short : DateTimePickerFormat.Custom;
            }
        }

        // A date picked by the user fills the input.
        protected override void OnValueChanged(EventArgs e) { empty = false; base.OnValueChanged(e); }
    }

    public class MonthCalendarAdv : System.Windows.Forms.MonthCalendar
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle CommandsBackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NavigationBackgroundStyle { get; } = new ElementStyle();
        public DateTime[] AnnuallyMarkedDates { get; set; }
        public DateTime[] MarkedDates { get; set; }
        public DateTime[] MonthlyMarkedDates { get; set; }
        public DayOfWeek[] WeeklyMarkedDays { get; set; }
        public DateTime DisplayMonth { get; set; }
        public bool MultiSelect { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public event DayPaintEventHandler PaintLabel;
    }
}

/*
 * Static helpers that each take an untyped target, cast it to a WinForms or DotNetBar type, and
 * then set one property, attach one event handler, return a nested settings object, or finish
 * layout or initialization. The getters return nested objects such as a background style, a
 * drop-down button or a month calendar, and these can be passed back as targets to the matching
 * setters. No state is kept between calls. If the target or value has the wrong type, the cast
 * throws InvalidCastException, and a null target throws when the member is accessed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Frame;
using Parameters;
using System.Drawing;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors.DateTimeAdv;
using DevComponents.Editors;
using Common;
using System.Runtime.CompilerServices;
using RightManage;
namespace Stock
{
    public partial class FrmD_加工 : FrmBaseDialog
    {
        /// <summary>
        /// The cast is to ListControl, so both list boxes and combo boxes are accepted. The value
        /// must be a string or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDisplayMember(object target, object value)
        {
            ((ListControl) target).DisplayMember = (string) value;
        }

        /// <summary>
        /// This needs a ComboBox or a subclass of it, so a list box that SetDisplayMember accepts
        /// would fail the cast here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDrawMode(object target, DrawMode value)
        {
            ((ComboBox) target).DrawMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object target, bool value)
        {
            ((ListControl) target).FormattingEnabled = value;
        }

        /// <summary>
        /// ComboBox rejects item heights below 1, so a value of 0 throws instead of being clamped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemHeight(object target, int value)
        {
            ((ComboBox) target).ItemHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaxLength(object target, int value)
        {
            ((ComboBox) target).MaxLength = value;
        }

        /// <summary>
        /// This casts to MyComboBox and stores the value in its option field. A non-string value
        /// throws before anything is assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOption(object target, object value)
        {
            ((MyComboBox) target).option = (string) value;
        }

        /// <summary>
        /// Only ComboBoxEx has this DotNetBar style, so a plain ComboBox target fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboStyle(object target, eDotNetBarStyle value)
        {
            ((ComboBoxEx) target).Style = value;
        }

        /// <summary>
        /// The value must be an EventHandler, and another delegate type fails the cast. Each call
        /// adds one more subscription, so two calls with the same handler make it run twice per
        /// change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTextChanged(object target, object value)
        {
            ((Control) target).TextChanged += (EventHandler) value;
        }

        /// <summary>
        /// This subscribes in the same way as AddTextChanged, but to focus leaving the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLeave(object target, object value)
        {
            ((Control) target).Leave += (EventHandler) value;
        }

        /// <summary>
        /// This fires when the pointer exits the control's bounds, whatever the focus is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseLeave(object target, object value)
        {
            ((Control) target).MouseLeave += (EventHandler) value;
        }

        /// <summary>
        /// DropDownList stops free typing, while DropDown allows it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownStyle(object target, ComboBoxStyle value)
        {
            ((ComboBox) target).DropDownStyle = value;
        }

        /// <summary>
        /// This lets the date input hold no value instead of always showing a date.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowEmptyState(object target, bool value)
        {
            ((DateTimeInput) target).AllowEmptyState = value;
        }

        /// <summary>
        /// This returns the control's ElementStyle as an object, so it can be the target of the
        /// ElementStyle setters below, such as SetBackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBackgroundStyle(object target)
        {
            return ((VisualControlBase) target).BackgroundStyle;
        }

        /// <summary>
        /// This returns the InputButtonSettings of the drop-down button, which SetShortcut and
        /// SetButtonVisible then take as their target.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonDropDown(object target)
        {
            return ((DateTimeInput) target).ButtonDropDown;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShortcut(object target, eShortcut value)
        {
            ((InputButtonSettings) target).Shortcut = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonVisible(object target, bool value)
        {
            ((InputButtonSettings) target).Visible = value;
        }

        /// <summary>
        /// This pairs with SetFormat. The pattern string takes effect when the format enum selects
        /// the custom mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomFormat(object target, object value)
        {
            ((DateTimeInput) target).CustomFormat = (string) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormat(object target, eDateTimePickerFormat value)
        {
            ((DateTimeInput) target).Format = value;
        }

        /// <summary>
        /// This returns the MonthCalendarItem inside the date input, which is the target for the
        /// marked-date setters and the calendar style getters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMonthCalendar(object target)
        {
            return ((DateTimeInput) target).MonthCalendar;
        }

        /// <summary>
        /// Dates in this array are marked on the same day and month every year. A null value passes
        /// the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnnuallyMarkedDates(object target, object value)
        {
            ((MonthCalendarItem) target).AnnuallyMarkedDates = (DateTime[]) value;
        }

        /// <summary>
        /// The cast is to CalendarBase, unlike GetBackgroundStyle, so passing a DateTimeInput here
        /// would throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCalendarBackgroundStyle(object target)
        {
            return ((CalendarBase) target).BackgroundStyle;
        }

        /// <summary>
        /// The target is an ElementStyle from one of the style getters, not the control itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object target, Color value)
        {
            ((ElementStyle) target).BackColor = value;
        }

        /// <summary>
        /// This returns the style of the calendar's command area, another ElementStyle target.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCommandsBackgroundStyle(object target)
        {
            return ((MonthCalendarItem) target).CommandsBackgroundStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor2SchemePart(object target, eColorSchemePart value)
        {
            ((ElementStyle) target).BackColor2SchemePart = value;
        }

        /// <summary>
        /// The gradient angle is given in degrees and is used with BackColor2SchemePart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColorGradientAngle(object target, int value)
        {
            ((ElementStyle) target).BackColorGradientAngle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColorSchemePart(object target, eColorSchemePart value)
        {
            ((ElementStyle) target).BackColorSchemePart = value;
        }

        /// <summary>
        /// The border type, the colour part and the width are three separate setters, and all three
        /// apply to the top edge only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderTop(object target, eStyleBorderType value)
        {
            ((ElementStyle) target).BorderTop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderTopColorSchemePart(object target, eColorSchemePart value)
        {
            ((ElementStyle) target).BorderTopColorSchemePart = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderTopWidth(object target, int value)
        {
            ((ElementStyle) target).BorderTopWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDisplayMonth(object target, DateTime value)
        {
            ((MonthCalendarItem) target).DisplayMonth = value;
        }

        /// <summary>
        /// This marks exact dates, while SetMonthlyMarkedDates repeats the day number in every
        /// month.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMarkedDates(object target, object value)
        {
            ((MonthCalendarItem) target).MarkedDates = (DateTime[]) value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMonthlyMarkedDates(object target, object value)
        {
            ((MonthCalendarItem) target).MonthlyMarkedDates = (DateTime[]) value;
        }

        /// <summary>
        /// This returns the style of the month navigation bar, which the ElementStyle setters can
        /// also use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNavigationBackgroundStyle(object target)
        {
            return ((MonthCalendarItem) target).NavigationBackgroundStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTodayButtonVisible(object target, bool value)
        {
            ((MonthCalendarItem) target).TodayButtonVisible = value;
        }

        /// <summary>
        /// Unlike the other marked-date setters, this takes a DayOfWeek array, so a DateTime array
        /// fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWeeklyMarkedDays(object target, object value)
        {
            ((MonthCalendarItem) target).WeeklyMarkedDays = (DayOfWeek[]) value;
        }

        /// <summary>
        /// ClientSize sets the area inside the border and title bar, not the outer window size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object target, Size value)
        {
            ((Form) target).ClientSize = value;
        }

        /// <summary>
        /// The border style decides whether the user can resize the form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object target, FormBorderStyle value)
        {
            ((Form) target).FormBorderStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object target, bool value)
        {
            ((Form) target).MaximizeBox = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(object target, bool value)
        {
            ((Form) target).MinimizeBox = value;
        }

        /// <summary>
        /// Name is only an identifier and does not change the displayed text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object target, object value)
        {
            ((Control) target).Name = (string) value;
        }

        /// <summary>
        /// The handler runs once, before the form is first shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoad(object target, object value)
        {
            ((Form) target).Load += (EventHandler) value;
        }

        /// <summary>
        /// With true, pending layout runs at once. With false, it waits until PerformControlLayout
        /// or a later layout pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object target, bool value)
        {
            ((Control) target).ResumeLayout(value);
        }

        /// <summary>
        /// This forces layout now, which is usually done after resuming layout with false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object target)
        {
            ((Control) target).PerformLayout();
        }

        /// <summary>
        /// This ends an initialization batch that BeginInit started on the same object, and the
        /// control applies its deferred settings here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object target)
        {
            ((ISupportInitialize) target).EndInit();
        }

        /// <summary>
        /// This does the same as ResumeControlLayout, and because it casts to Control it accepts
        /// the form itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object target, bool value)
        {
            ((Control) target).ResumeLayout(value);
        }
    }
}

/*
 * Adds static helpers to the Frm_分批盘点 form. Each helper takes its control as a plain object, casts
 * it to one concrete WinForms or DotNetBar type, and then does one thing: sets a property,
 * attaches an event handler, reads a member, or closes an initialization or layout phase. The
 * helpers keep no fields and share no state, so each call works only on the target it is given.
 * The three getters return DotNetBar style objects as object, and those objects can be passed
 * straight back as targets to the ElementStyle setters. EndInitialize and the Resume helpers only
 * mean something as the closing half of a BeginInit or SuspendLayout pairing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Stock
{
    public partial class Frm_分批盘点 : Frame.FrmBaseSizeFrame
    {
        /// <summary>
        /// Casts target to DotNetBar's ExpandableSplitter and assigns the expand-line scheme part.
        /// A target of any other type throws InvalidCastException, and a null target throws
        /// NullReferenceException at the assignment. NoInlining stops the JIT from folding the
        /// method into its caller, so each call stays a separate frame in stack traces. Every
        /// setter below has this same cast-then-assign shape and the same two failure cases,
        /// differing only in the cast type and the member written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetExpandLineColorSchemePart(object target, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)target).ExpandLineColorSchemePart = value;
        }

        /// <summary>
        /// GripDarkColor and GripLightColor take fixed Color values for the grip's two shades. Each
        /// has a SchemePart twin that takes an eColorSchemePart instead, so the same grip element
        /// can be styled either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGripDarkColor(object target, Color value)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)target).GripDarkColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGripDarkColorSchemePart(object target, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)target).GripDarkColorSchemePart = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGripLightColor(object target, Color value)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)target).GripLightColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGripLightColorSchemePart(object target, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)target).GripLightColorSchemePart = value;
        }

        /// <summary>
        /// The Hot setters from here through SetHotGripLightColorSchemePart mirror the plain ones
        /// as Color and SchemePart pairs. HotBackColor and HotBackColor2 are two separate back
        /// colors, and each has its own scheme-part setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotBackColor(object target, Color value)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)target).HotBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotBackColor2(object target, Color value)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)target).HotBackColor2 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotBackColor2SchemePart(object target, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)target).HotBackColor2SchemePart = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotBackColorSchemePart(object target, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)target).HotBackColorSchemePart = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotExpandFillColor(object target, Color value)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)target).HotExpandFillColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotExpandFillColorSchemePart(object target, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)target).HotExpandFillColorSchemePart = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotExpandLineColor(object target, Color value)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)target).HotExpandLineColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotExpandLineColorSchemePart(object target, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)target).HotExpandLineColorSchemePart = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotGripDarkColor(object target, Color value)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)target).HotGripDarkColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotGripDarkColorSchemePart(object target, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)target).HotGripDarkColorSchemePart = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotGripLightColor(object target, Color value)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)target).HotGripLightColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotGripLightColorSchemePart(object target, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)target).HotGripLightColorSchemePart = value;
        }

        /// <summary>
        /// The enum is written to the splitter's Style property, so the helper's name and the
        /// property's name differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterStyle(object target, DevComponents.DotNetBar.eSplitterStyle value)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)target).Style = value;
        }

        /// <summary>
        /// Casts to the standard Splitter type instead of ExpandableSplitter, so it accepts any
        /// control derived from Splitter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterTabStop(object target, bool value)
        {
            ((Splitter)target).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelBorderStyle(object target, BorderStyle value)
        {
            ((Panel)target).BorderStyle = value;
        }

        /// <summary>
        /// With ReadOnly set to true, no cell of the grid can be edited through the UI.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridReadOnly(object target, bool value)
        {
            ((DataGridView)target).ReadOnly = value;
        }

        /// <summary>
        /// Applies to a single column. A column value other than NotSet overrides the grid-wide
        /// AutoSizeColumnsMode for that column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnAutoSizeMode(object target, DataGridViewAutoSizeColumnMode value)
        {
            ((DataGridViewColumn)target).AutoSizeMode = value;
        }

        /// <summary>
        /// Takes no target and cannot fail on a cast. It reads SystemColors.Control on every call,
        /// so the result follows the current Windows color settings rather than a fixed value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        /// <summary>
        /// Common.MyCountBar's members appear here only by name. This setter and SetRemainColor
        /// pass their values to Lb_RemainEnable and RemainColor unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRemainEnable(object target, bool value)
        {
            ((Common.MyCountBar)target).Lb_RemainEnable = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRemainColor(object target, Color value)
        {
            ((Common.MyCountBar)target).RemainColor = value;
        }

        /// <summary>
        /// The handler arrives as object and is cast to MyCountBar's own ItemMouseEnterHandler
        /// delegate type. A delegate of any other type, such as a plain EventHandler, throws
        /// InvalidCastException before anything is attached. AddItemMouseLeave works the same way
        /// with ItemMouseLeaveHandler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItemMouseEnter(object target, object handler)
        {
            ((Common.MyCountBar)target).ItemMouseEnter += (Common.MyCountBar.ItemMouseEnterHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItemMouseLeave(object target, object handler)
        {
            ((Common.MyCountBar)target).ItemMouseLeave += (Common.MyCountBar.ItemMouseLeaveHandler)handler;
        }

        /// <summary>
        /// Works on any Control and needs an EventHandler delegate. The += adds to any handlers
        /// already attached rather than replacing them, so attaching the same delegate twice makes
        /// it run twice for each mouse-leave. AddMouseEnter behaves the same way for MouseEnter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseLeave(object target, object handler)
        {
            ((Control)target).MouseLeave += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseEnter(object target, object handler)
        {
            ((Control)target).MouseEnter += (EventHandler)handler;
        }

        /// <summary>
        /// CanvasColor and ColorSchemeStyle are set on the PanelControl itself. The following
        /// setters target its ElementStyle objects instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCanvasColor(object target, Color value)
        {
            ((DevComponents.DotNetBar.PanelControl)target).CanvasColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorSchemeStyle(object target, DevComponents.DotNetBar.eDotNetBarStyle value)
        {
            ((DevComponents.DotNetBar.PanelControl)target).ColorSchemeStyle = value;
        }

        /// <summary>
        /// Returns the panel's Style typed as object. That value fits the object-typed target
        /// parameter of the ElementStyle setters below, which cast it back to ElementStyle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPanelStyle(object target)
        {
            return ((DevComponents.DotNetBar.PanelControl)target).Style;
        }

        /// <summary>
        /// From here through SetTextColorSchemePart, each setter casts to ElementStyle. A
        /// PanelControl passed directly fails the cast, so pass a style obtained from
        /// GetPanelStyle, GetStyleMouseDown or GetStyleMouseOver.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor2SchemePart(object target, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ElementStyle)target).BackColor2SchemePart = value;
        }

        /// <summary>
        /// The angle is passed through as a raw int, and no range check is made here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColorGradientAngle(object target, int value)
        {
            ((DevComponents.DotNetBar.ElementStyle)target).BackColorGradientAngle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColorSchemePart(object target, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ElementStyle)target).BackColorSchemePart = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderColorSchemePart(object target, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ElementStyle)target).BorderColorSchemePart = value;
        }

        /// <summary>
        /// The border type and its width are set by separate calls for each side. Setting a width
        /// without a border type, or the reverse, changes only that one property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderLeft(object target, DevComponents.DotNetBar.eStyleBorderType value)
        {
            ((DevComponents.DotNetBar.ElementStyle)target).BorderLeft = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderLeftWidth(object target, int value)
        {
            ((DevComponents.DotNetBar.ElementStyle)target).BorderLeftWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderRight(object target, DevComponents.DotNetBar.eStyleBorderType value)
        {
            ((DevComponents.DotNetBar.ElementStyle)target).BorderRight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderRightWidth(object target, int value)
        {
            ((DevComponents.DotNetBar.ElementStyle)target).BorderRightWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderTop(object target, DevComponents.DotNetBar.eStyleBorderType value)
        {
            ((DevComponents.DotNetBar.ElementStyle)target).BorderTop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderTopWidth(object target, int value)
        {
            ((DevComponents.DotNetBar.ElementStyle)target).BorderTopWidth = value;
        }

        /// <summary>
        /// The corner diameter is a plain int that goes through unchecked. SetCornerType sets the
        /// corner style separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCornerDiameter(object target, int value)
        {
            ((DevComponents.DotNetBar.ElementStyle)target).CornerDiameter = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCornerType(object target, DevComponents.DotNetBar.eCornerType value)
        {
            ((DevComponents.DotNetBar.ElementStyle)target).CornerType = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextColorSchemePart(object target, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ElementStyle)target).TextColorSchemePart = value;
        }

        /// <summary>
        /// Returns the panel's mouse-down style as object, and GetStyleMouseOver does the same for
        /// the mouse-over style. Both results can be passed to the ElementStyle setters, just like
        /// the result of GetPanelStyle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleMouseDown(object target)
        {
            return ((DevComponents.DotNetBar.PanelControl)target).StyleMouseDown;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleMouseOver(object target)
        {
            return ((DevComponents.DotNetBar.PanelControl)target).StyleMouseOver;
        }

        /// <summary>
        /// Sets which DotNetBar color table the ButtonX draws with.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonColorTable(object target, DevComponents.DotNetBar.eButtonColor value)
        {
            ((DevComponents.DotNetBar.ButtonX)target).ColorTable = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonTextAlignment(object target, DevComponents.DotNetBar.eButtonTextAlignment value)
        {
            ((DevComponents.DotNetBar.ButtonX)target).TextAlignment = value;
        }

        /// <summary>
        /// LabelX takes System.Drawing.StringAlignment, while ButtonX and ElementStyle each use
        /// their own DotNetBar enum. Each alignment helper therefore accepts only the enum that
        /// matches its own cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelTextAlignment(object target, StringAlignment value)
        {
            ((DevComponents.DotNetBar.LabelX)target).TextAlignment = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleTextAlignment(object target, DevComponents.DotNetBar.eStyleTextAlignment value)
        {
            ((DevComponents.DotNetBar.ElementStyle)target).TextAlignment = value;
        }

        /// <summary>
        /// Casts to ButtonBase, so it accepts buttons, check boxes and radio buttons alike.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object target, bool value)
        {
            ((ButtonBase)target).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// CheckedChanged fires both for user clicks and for assignments to Checked in code. A
        /// handler attached here therefore also runs when Checked is set programmatically.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckedChanged(object target, object handler)
        {
            ((CheckBox)target).CheckedChanged += (EventHandler)handler;
        }

        /// <summary>
        /// The handler must be a DataGridViewCellEventHandler. A plain EventHandler fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCellValueChanged(object target, object handler)
        {
            ((DataGridView)target).CellValueChanged += (DataGridViewCellEventHandler)handler;
        }

        /// <summary>
        /// MaxInputLength limits how many characters can be typed into a cell's editing box. Values
        /// assigned to cells in code are not cut to this length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaxInputLength(object target, int value)
        {
            ((DataGridViewTextBoxColumn)target).MaxInputLength = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelWordWrap(object target, bool value)
        {
            ((DevComponents.DotNetBar.LabelX)target).WordWrap = value;
        }

        /// <summary>
        /// ClientSize sets the area inside the borders and title bar. The form's outer Size follows
        /// from it and the current border style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object target, Size value)
        {
            ((Form)target).ClientSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object target, FormBorderStyle value)
        {
            ((Form)target).FormBorderStyle = value;
        }

        /// <summary>
        /// With KeyPreview set to true, the form receives key events before the focused control
        /// does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeyPreview(object target, bool value)
        {
            ((Form)target).KeyPreview = value;
        }

        /// <summary>
        /// The value must be a string. Any other non-null type throws InvalidCastException at the
        /// cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        /// <summary>
        /// A FormClosing handler can stop the close by setting e.Cancel. FormClosed handlers,
        /// attached by the next helper, run only once the close has gone through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosing(object target, object handler)
        {
            ((Form)target).FormClosing += (FormClosingEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosed(object target, object handler)
        {
            ((Form)target).FormClosed += (FormClosedEventHandler)handler;
        }

        /// <summary>
        /// Load is raised before the form is shown for the first time. A handler attached after
        /// that point does not run for the current showing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoad(object target, object handler)
        {
            ((Form)target).Load += (EventHandler)handler;
        }

        /// <summary>
        /// ResumeLayout only undoes a SuspendLayout, and nested suspensions each need their own
        /// resume. Passing false lifts the suspension without an immediate layout pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object target, bool performLayout)
        {
            ((Control)target).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Works on any ISupportInitialize, such as a DataGridView. It ends the batch of property
        /// changes opened by BeginInit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object target)
        {
            ((ISupportInitialize)target).EndInit();
        }

        /// <summary>
        /// Casts to DotNetBar's TabControl but calls the same inherited ResumeLayout, so its
        /// behavior matches ResumeControlLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeTabControlLayout(object target, bool performLayout)
        {
            ((DevComponents.DotNetBar.TabControl)target).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Forces a layout pass right away. It usually follows a ResumeLayout(false) call, which
        /// does not lay out on its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object target)
        {
            ((Control)target).PerformLayout();
        }

        /// <summary>
        /// Casts to Control and calls ResumeLayout exactly as ResumeControlLayout does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object target, bool performLayout)
        {
            ((Control)target).ResumeLayout(performLayout);
        }
    }
}

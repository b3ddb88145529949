/*
 * Static one-line helpers for the payment dialog that each do exactly one thing to the object they
 * are given: assign a property, attach an event handler, or resume or force layout. Nothing here
 * reads or keeps form state, so any order among the calls is set by the caller. Several helpers
 * pair up: the ElementStyle getters return the style object that the style-class and bottom-border
 * setters then change, and the layout helpers follow the usual WinForms suspend, resume, perform
 * sequence. None of them checks its arguments, so a null control or style throws
 * NullReferenceException.
 */
using System;
using System.Drawing;
using Frame;

using Finance;
using ItemsSetting;
using Common;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;

namespace Finance
{
    public partial class FrmD_销售_Pay : FrmBaseDialog
    {
        /// <summary>
        /// In WinForms, Dock and Anchor exclude each other, so setting one resets the other and the
        /// later call decides how the control resizes.
        /// </summary>
        internal static void SetDock(Control control, DockStyle dock)
        {
            control.Dock = dock;
        }

        /// <summary>
        /// Does the same as SetFormName; both only assign Control.Name.
        /// </summary>
        internal static void SetName(Control control, string name)
        {
            control.Name = name;
        }

        internal static void SetAutoSize(Control control, bool autoSize)
        {
            control.AutoSize = autoSize;
        }

        internal static void SetTextAlign(Label label, ContentAlignment align)
        {
            label.TextAlign = align;
        }

        internal static void SetAnchor(Control control, AnchorStyles anchor)
        {
            control.Anchor = anchor;
        }

        /// <summary>
        /// The returned ElementStyle is what SetStyleClass and the SetBorderBottom helpers take, so
        /// their changes apply to the control it came from.
        /// </summary>
        internal static ElementStyle GetBackgroundStyle(BaseItemControl control)
        {
            return control.BackgroundStyle;
        }

        internal static void SetStyleClass(ElementStyle style, string styleClass)
        {
            style.Class = styleClass;
        }

        /// <summary>
        /// RightToLeft is an ambient property, so child controls that keep the Inherit value follow
        /// what is set here.
        /// </summary>
        internal static void SetRightToLeft(Control control, RightToLeft rightToLeft)
        {
            control.RightToLeft = rightToLeft;
        }

        /// <summary>
        /// Only stores the flag on the TextNumBox; what the flag does is up to that control.
        /// </summary>
        internal static void SetNumAllowDown(TextNumBox box, bool allow)
        {
            box.allowDown = allow;
        }

        internal static void SetNumAllowEnter(TextNumBox box, bool allow)
        {
            box.allowEnter = allow;
        }

        internal static void SetNumAllowUp(TextNumBox box, bool allow)
        {
            box.allowUp = allow;
        }

        internal static ElementStyle GetBorder(TextBoxX box)
        {
            return box.Border;
        }

        internal static void SetDecimalPlaces(TextNumBox box, int places)
        {
            box.DecimalPlaces = places;
        }

        internal static void SetFocusHighlightEnabled(TextBoxX box, bool enabled)
        {
            box.FocusHighlightEnabled = enabled;
        }

        /// <summary>
        /// Sets how the input method editor behaves while this control has focus.
        /// </summary>
        internal static void SetImeMode(Control control, ImeMode mode)
        {
            control.ImeMode = mode;
        }

        internal static void SetCharInputControl(TextNumBox box, TextNumBox.enum_字符输入控制 inputControl)
        {
            box.Input_字符输入控制 = inputControl;
        }

        internal static void SetInputType(TextNumBox box, TextNumBox.enumInputType inputType)
        {
            box.InputType = inputType;
        }

        /// <summary>
        /// Uses +=, so calling this twice with the same handler makes it run twice for each text
        /// change.
        /// </summary>
        internal static void AddTextChanged(Control control, EventHandler handler)
        {
            control.TextChanged += handler;
        }

        /// <summary>
        /// Does the same as AddFormKeyDown; both subscribe with +=.
        /// </summary>
        internal static void AddKeyDown(Control control, KeyEventHandler handler)
        {
            control.KeyDown += handler;
        }

        internal static void SetAddSpace(MyComboBox combo, bool addSpace)
        {
            combo.Add_Space = addSpace;
        }

        internal static void SetComboAllowDown(MyComboBox combo, bool allow)
        {
            combo.allowDown = allow;
        }

        internal static void SetComboAllowEnter(MyComboBox combo, bool allow)
        {
            combo.allowEnter = allow;
        }

        internal static void SetComboAllowUp(MyComboBox combo, bool allow)
        {
            combo.allowUp = allow;
        }

        internal static void SetContentType(MyComboBox combo, EnumContentType contentType)
        {
            combo.ContentType = contentType;
        }

        internal static void SetDrawMode(ComboBox combo, DrawMode drawMode)
        {
            combo.DrawMode = drawMode;
        }

        internal static void SetDropDownHeight(ComboBox combo, int height)
        {
            combo.DropDownHeight = height;
        }

        /// <summary>
        /// With ComboBoxStyle.DropDownList the user can only pick listed items and cannot type free
        /// text.
        /// </summary>
        internal static void SetDropDownStyle(ComboBox combo, ComboBoxStyle style)
        {
            combo.DropDownStyle = style;
        }

        internal static void SetFormattingEnabled(ListControl list, bool enabled)
        {
            list.FormattingEnabled = enabled;
        }

        internal static void SetIntegralHeight(ComboBox combo, bool integral)
        {
            combo.IntegralHeight = integral;
        }

        internal static void SetItemHeight(ComboBox combo, int height)
        {
            combo.ItemHeight = height;
        }

        /// <summary>
        /// Only stores the string on the MyComboBox; nothing here reads it.
        /// </summary>
        internal static void SetOption(MyComboBox combo, string option)
        {
            combo.option = option;
        }

        internal static void SetComboStyle(ComboBoxEx combo, eDotNetBarStyle style)
        {
            combo.Style = style;
        }

        /// <summary>
        /// With false, the Tab key skips this control, though it can still get focus by mouse or in
        /// code.
        /// </summary>
        internal static void SetTabStop(Control control, bool tabStop)
        {
            control.TabStop = tabStop;
        }

        /// <summary>
        /// Uses +=, so each call adds another subscription, and the handler runs once for each.
        /// </summary>
        internal static void AddSelectedValueChanged(ListControl list, EventHandler handler)
        {
            list.SelectedValueChanged += handler;
        }

        internal static void SetBorderBottom(ElementStyle style, eStyleBorderType border)
        {
            style.BorderBottom = border;
        }

        internal static void SetBorderBottomColor(ElementStyle style, Color color)
        {
            style.BorderBottomColor = color;
        }

        internal static void SetBorderBottomWidth(ElementStyle style, int width)
        {
            style.BorderBottomWidth = width;
        }

        internal static void SetLineColor(Frame.MyControls.LableLine line, Color color)
        {
            line.LineColor = color;
        }

        internal static void SetAccessibleRole(Control control, AccessibleRole role)
        {
            control.AccessibleRole = role;
        }

        internal static void SetColorTable(ButtonX button, eButtonColor color)
        {
            button.ColorTable = color;
        }

        /// <summary>
        /// When true and visual styles are on, the button draws the system background instead of
        /// its BackColor.
        /// </summary>
        internal static void SetUseVisualStyleBackColor(ButtonBase button, bool use)
        {
            button.UseVisualStyleBackColor = use;
        }

        /// <summary>
        /// Uses +=, so calling this twice with the same handler makes it run twice for each checked
        /// change.
        /// </summary>
        internal static void AddCheckedChanged(CheckBox checkBox, EventHandler handler)
        {
            checkBox.CheckedChanged += handler;
        }

        /// <summary>
        /// With an accept button set, pressing Enter clicks that button unless the focused control
        /// handles Enter itself.
        /// </summary>
        internal static void SetAcceptButton(Form form, IButtonControl button)
        {
            form.AcceptButton = button;
        }

        /// <summary>
        /// Scaling compares these dimensions with the current font or DPI, so they should be set
        /// together with AutoScaleMode before layout resumes.
        /// </summary>
        internal static void SetAutoScaleDimensions(ContainerControl container, SizeF dimensions)
        {
            container.AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(ContainerControl container, AutoScaleMode mode)
        {
            container.AutoScaleMode = mode;
        }

        internal static void SetClientSize(Form form, Size size)
        {
            form.ClientSize = size;
        }

        /// <summary>
        /// With KeyPreview true, the form gets key events before the focused control, so a handler
        /// added by AddFormKeyDown sees keys first.
        /// </summary>
        internal static void SetKeyPreview(Form form, bool keyPreview)
        {
            form.KeyPreview = keyPreview;
        }

        internal static void SetFormName(Control control, string name)
        {
            control.Name = name;
        }

        internal static void AddLoad(Form form, EventHandler handler)
        {
            form.Load += handler;
        }

        internal static void AddFormKeyDown(Control control, KeyEventHandler handler)
        {
            control.KeyDown += handler;
        }

        /// <summary>
        /// Passing false resumes layout without running it; PerformLayoutOf can then run it once
        /// after all controls are set.
        /// </summary>
        internal static void ResumeLayoutOf(Control control, bool performLayout)
        {
            control.ResumeLayout(performLayout);
        }

        internal static void PerformLayoutOf(Control control)
        {
            control.PerformLayout();
        }

        /// <summary>
        /// Does the same as ResumeLayoutOf; both call Control.ResumeLayout with the given flag.
        /// </summary>
        internal static void ResumeFormLayout(Control control, bool performLayout)
        {
            control.ResumeLayout(performLayout);
        }
    }
}

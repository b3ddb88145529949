/*
 * Static helpers that take their targets as untyped objects, cast each one to a concrete WinForms,
 * DotNetBar or Frame control type, and then set a single property, attach an event handler or
 * resume layout. The getters return style objects as object, and the ElementStyle setters cast
 * them back, so a style fetched from a panel can be configured through these calls. A bad cast
 * throws InvalidCastException at the call. A null target throws when its member is used. Layout is
 * applied only when ResumeControlLayout, ResumeFormLayout or RefreshControlLayout runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using Frame;

namespace Common
{
    public partial class FrmD_拆分: Frame.FrmBaseDialog
    {
        /// <summary>
        /// Assigns Control.Name from an object that must be a string or null; any other type throws
        /// on the cast.
        /// </summary>
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// Adds the handler to TextChanged, so it then runs on every Text change, including changes
        /// made in code. Calling this twice with the same delegate subscribes it twice.
        /// </summary>
        internal static void BindControlTextChanged(object control, object handler)
        {
            ((Control)control).TextChanged += (EventHandler)handler;
        }

        internal static Color GetTransparentColor()
        {
            // Control.BackColor accepts this only if the control's style supports a transparent
            // back color. Otherwise the setter throws ArgumentException.
            return Color.Transparent;
        }

        /// <summary>
        /// Color is passed as a value, not as an object, so there is no unboxing here. Only the
        /// control argument is cast.
        /// </summary>
        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static object GetBackgroundStyle(object control)
        {
            // Returns the ElementStyle that BaseItemControl exposes as BackgroundStyle. The border
            // setters below modify that object directly, so their changes reach the control.
            return ((BaseItemControl)control).BackgroundStyle;
        }

        /// <summary>
        /// The style argument must be an ElementStyle, such as one returned by GetBackgroundStyle
        /// or GetPanelStyle.
        /// </summary>
        internal static void SetBorderBottomStyle(object style, eStyleBorderType value)
        {
            ((ElementStyle)style).BorderBottom = value;
        }

        internal static void SetBorderBottomColor(object style, Color color)
        {
            ((ElementStyle)style).BorderBottomColor = color;
        }

        internal static void SetBorderBottomWidth(object style, int width)
        {
            ((ElementStyle)style).BorderBottomWidth = width;
        }

        internal static void SetLineColor(object line, Color color)
        {
            ((Frame.MyControls.LableLine)line).LineColor = color;
        }

        internal static Color GetDefaultControlColor()
        {
            // SystemColors.Control follows the current Windows color scheme, so this value can
            // differ between machines.
            return SystemColors.Control;
        }

        /// <summary>
        /// Works only on DevComponents PanelControl. PanelEx has its own separate helpers further
        /// down.
        /// </summary>
        internal static void SetPanelCanvasColor(object panel, Color color)
        {
            ((PanelControl)panel).CanvasColor = color;
        }

        internal static void SetPanelColorSchemeStyle(object panel, eDotNetBarStyle value)
        {
            ((PanelControl)panel).ColorSchemeStyle = value;
        }

        internal static object GetPanelStyle(object panel)
        {
            // Returns PanelControl.Style as object, so callers can hand it back to the
            // ElementStyle setters without naming the type.
            return ((PanelControl)panel).Style;
        }

        internal static void SetBackColor2SchemePart(object style, eColorSchemePart value)
        {
            ((ElementStyle)style).BackColor2SchemePart = value;
        }

        /// <summary>
        /// The angle is passed through to ElementStyle unchanged. The gradient runs between the
        /// BackColorSchemePart and BackColor2SchemePart colors.
        /// </summary>
        internal static void SetBackColorGradientAngle(object style, int angle)
        {
            ((ElementStyle)style).BackColorGradientAngle = angle;
        }

        internal static void SetBackColorSchemePart(object style, eColorSchemePart value)
        {
            ((ElementStyle)style).BackColorSchemePart = value;
        }

        internal static void SetBorderColorSchemePart(object style, eColorSchemePart value)
        {
            ((ElementStyle)style).BorderColorSchemePart = value;
        }

        internal static void SetBorderLeftStyle(object style, eStyleBorderType value)
        {
            ((ElementStyle)style).BorderLeft = value;
        }

        internal static void SetBorderLeftWidth(object style, int width)
        {
            ((ElementStyle)style).BorderLeftWidth = width;
        }

        internal static void SetBorderRightStyle(object style, eStyleBorderType value)
        {
            ((ElementStyle)style).BorderRight = value;
        }

        internal static void SetBorderRightWidth(object style, int width)
        {
            ((ElementStyle)style).BorderRightWidth = width;
        }

        internal static void SetBorderTopStyle(object style, eStyleBorderType value)
        {
            ((ElementStyle)style).BorderTop = value;
        }

        internal static void SetBorderTopWidth(object style, int width)
        {
            ((ElementStyle)style).BorderTopWidth = width;
        }

        internal static void SetCornerDiameter(object style, int diameter)
        {
            ((ElementStyle)style).CornerDiameter = diameter;
        }

        internal static void SetCornerType(object style, eCornerType value)
        {
            ((ElementStyle)style).CornerType = value;
        }

        internal static void SetTextAlignment(object style, eStyleTextAlignment value)
        {
            ((ElementStyle)style).TextAlignment = value;
        }

        internal static void SetTextColorSchemePart(object style, eColorSchemePart value)
        {
            ((ElementStyle)style).TextColorSchemePart = value;
        }

        internal static void SetTextLineAlignment(object style, eStyleTextAlignment value)
        {
            ((ElementStyle)style).TextLineAlignment = value;
        }

        internal static object GetPanelStyleMouseDown(object panel)
        {
            // Returns the style that is applied while the mouse button is held down on the panel,
            // separate from the normal Style.
            return ((PanelControl)panel).StyleMouseDown;
        }

        internal static object GetPanelStyleMouseOver(object panel)
        {
            // Returns the hover-state style. Settings on it are independent of Style and of
            // StyleMouseDown.
            return ((PanelControl)panel).StyleMouseOver;
        }

        internal static void SetControlAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Unlike the ComboBox helpers below, the combo helpers from here to SetComboContentType,
        /// plus SetComboOption, require a MyComboBox. A plain ComboBox throws on the cast.
        /// </summary>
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

        internal static void SetComboContentType(object combo, EnumContentType value)
        {
            ((MyComboBox)combo).ContentType = value;
        }

        internal static void SetComboDrawMode(object combo, DrawMode value)
        {
            ((ComboBox)combo).DrawMode = value;
        }

        internal static void SetComboDropDownStyle(object combo, ComboBoxStyle value)
        {
            ((ComboBox)combo).DropDownStyle = value;
        }

        /// <summary>
        /// Casts to ListControl, so this works for any ComboBox or ListBox, not only MyComboBox.
        /// </summary>
        internal static void SetFormattingEnabled(object control, bool value)
        {
            ((ListControl)control).FormattingEnabled = value;
        }

        internal static void SetComboItemHeight(object combo, int height)
        {
            ((ComboBox)combo).ItemHeight = height;
        }

        /// <summary>
        /// The option argument must be a string or null before it is assigned to MyComboBox.option.
        /// </summary>
        internal static void SetComboOption(object combo, object option)
        {
            ((MyComboBox)combo).option = (string)option;
        }

        /// <summary>
        /// Requires the DevComponents ComboBoxEx type, not the MyComboBox type used by the other
        /// combo setters.
        /// </summary>
        internal static void SetComboBoxExStyle(object combo, eDotNetBarStyle value)
        {
            ((ComboBoxEx)combo).Style = value;
        }

        internal static void BindComboSelectedIndexChanged(object combo, object handler)
        {
            ((ComboBox)combo).SelectedIndexChanged += (EventHandler)handler;
        }

        internal static void SetLabelTextAlign(object label, ContentAlignment value)
        {
            ((Label)label).TextAlign = value;
        }

        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetPanelExCanvasColor(object panel, Color color)
        {
            ((PanelEx)panel).CanvasColor = color;
        }

        internal static void SetPanelExColorSchemeStyle(object panel, eDotNetBarStyle value)
        {
            ((PanelEx)panel).ColorSchemeStyle = value;
        }

        internal static void SetControlDock(object control, DockStyle value)
        {
            ((Control)control).Dock = value;
        }

        /// <summary>
        /// Both arguments are cast: the button to btn_SmallDoc and the combo to MyComboBox. If
        /// either has the wrong type, the call throws before anything is assigned.
        /// </summary>
        internal static void SetBoundComboBox(object button, object combo)
        {
            ((btn_SmallDoc)button).Set_绑定MyComboBox = (MyComboBox)combo;
        }

        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }

        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static void SetControlAccessibleRole(object control, AccessibleRole value)
        {
            ((Control)control).AccessibleRole = value;
        }

        internal static void SetButtonColorTable(object button, eButtonColor value)
        {
            ((ButtonX)button).ColorTable = value;
        }

        internal static void SetFormClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        /// <summary>
        /// Sets Control.Name, not Text, so it behaves exactly like SetControlName.
        /// </summary>
        internal static void SetControlLabel(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// Load is raised once, before the form is first shown. Shown is raised after it, and the
        /// handler bound in BindFormShown runs at that point.
        /// </summary>
        internal static void BindFormLoad(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static void BindFormShown(object form, object handler)
        {
            ((Form)form).Shown += (EventHandler)handler;
        }

        /// <summary>
        /// ResumeLayout(false) leaves pending layout unapplied until a later PerformLayout.
        /// ResumeLayout(true) lays out the control immediately.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Forces a layout pass right away. This is typically paired with ResumeLayout(false) so
        /// child layout runs at a chosen point.
        /// </summary>
        internal static void RefreshControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Any Control is accepted despite the name, and the behavior is identical to
        /// ResumeControlLayout.
        /// </summary>
        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }
    }
}

/*
 * Static helpers that each take a designer-built component as a plain object, cast it to one
 * concrete control, style or form type, and set one property, add one event handler, or run one
 * layout or initialisation step. A wrong target type throws InvalidCastException at the cast and a
 * null target throws NullReferenceException, so callers must pass the matching component. The
 * getters for a panel's style objects return values typed as object that can be fed back as the
 * target of the ElementStyle setters, since those cast to ElementStyle. The Resume, PerformLayout
 * and EndInit helpers close the usual WinForms SuspendLayout and BeginInit pairs, so they belong
 * after the property setters.
 */
namespace MainSpace
{
	#region Using Directives
		
	using System;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	
	using DevComponents.DotNetBar;
	
	#endregion

	public partial class FrmSystemSet : Frame.FrmBaseFrame
	{
		#region Methods
		
		#region Designer helpers
		
		/// <summary>
		/// NoInlining makes the runtime keep each helper as its own call instead of folding its
		/// body into the caller. allowEnter, allowUp and option are MyComboBox members used as they
		/// stand.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboAllowEnter(object target, bool value)
		{
			((Common.MyComboBox)target).allowEnter = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboAllowUp(object target, bool value)
		{
			((Common.MyComboBox)target).allowUp = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboContentType(object target, Common.EnumContentType value)
		{
			((Common.MyComboBox)target).ContentType = value;
		}
		
		/// <summary>
		/// A null value passes the string cast and sets option to null; any other non-string value
		/// throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboOption(object target, object value)
		{
			((Common.MyComboBox)target).option = (string)value;
		}
		
		/// <summary>
		/// A null value passes the Control cast, so the tab is left with no attached control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabItemAttachedControl(object target, object value)
		{
			((TabItem)target).AttachedControl = (Control)value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabItemName(object target, object value)
		{
			((TabItem)target).Name = (string)value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabItemText(object target, object value)
		{
			((TabItem)target).Text = (string)value;
		}
		
		/// <summary>
		/// Returns opaque black (alpha 255, red, green and blue 0) for the colour setters such as
		/// SetPanelCanvasColor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlackColor()
		{
			return Color.Black;
		}
		
		/// <summary>
		/// WinForms throws ArgumentOutOfRangeException when the value is below 1 or above 100.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaxDropDownItems(object target, int value)
		{
			((ComboBox)target).MaxDropDownItems = value;
		}
		
		/// <summary>
		/// Accepts any ListControl, so it works for both ComboBox and ListBox targets. ValueMember
		/// names the data source property that SelectedValue is read from.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetValueMember(object target, object value)
		{
			((ListControl)target).ValueMember = (string)value;
		}
		
		/// <summary>
		/// A negative value makes TextBoxBase throw ArgumentOutOfRangeException; zero means no
		/// limit beyond the platform default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaxLength(object target, int value)
		{
			((TextBoxBase)target).MaxLength = value;
		}
		
		/// <summary>
		/// Adding a null delegate leaves the KeyPress handler list unchanged; adding the same
		/// delegate twice makes it run twice per key press.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddKeyPressHandler(object target, object value)
		{
			((Control)target).KeyPress += (KeyPressEventHandler)value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPopupItemControlStyle(object target, eDotNetBarStyle value)
		{
			((PopupItemControl)target).Style = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetReadOnly(object target, bool value)
		{
			((TextBoxBase)target).ReadOnly = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboItemText(object target, object value)
		{
			((DevComponents.Editors.ComboItem)target).Text = (string)value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelCanvasColor(object target, Color value)
		{
			((PanelControl)target).CanvasColor = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelColorSchemeStyle(object target, eDotNetBarStyle value)
		{
			((PanelControl)target).ColorSchemeStyle = value;
		}
		
		/// <summary>
		/// The result is the panel's normal-state ElementStyle, typed as object so it can be passed
		/// on to the ElementStyle setters below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPanelStyle(object target)
		{
			return ((PanelControl)target).Style;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor2SchemePart(object target, eColorSchemePart value)
		{
			((ElementStyle)target).BackColor2SchemePart = value;
		}
		
		/// <summary>
		/// The angle is in degrees; 90 runs the gradient from BackColorSchemePart at the top to
		/// BackColor2SchemePart at the bottom.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColorGradientAngle(object target, int value)
		{
			((ElementStyle)target).BackColorGradientAngle = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColorSchemePart(object target, eColorSchemePart value)
		{
			((ElementStyle)target).BackColorSchemePart = value;
		}
		
		/// <summary>
		/// Each side has a border type and a width setter; a side shows only when both give it a
		/// visible border.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderBottom(object target, eStyleBorderType value)
		{
			((ElementStyle)target).BorderBottom = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderBottomWidth(object target, int value)
		{
			((ElementStyle)target).BorderBottomWidth = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderColorSchemePart(object target, eColorSchemePart value)
		{
			((ElementStyle)target).BorderColorSchemePart = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderLeft(object target, eStyleBorderType value)
		{
			((ElementStyle)target).BorderLeft = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderLeftWidth(object target, int value)
		{
			((ElementStyle)target).BorderLeftWidth = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderRight(object target, eStyleBorderType value)
		{
			((ElementStyle)target).BorderRight = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderRightWidth(object target, int value)
		{
			((ElementStyle)target).BorderRightWidth = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderTop(object target, eStyleBorderType value)
		{
			((ElementStyle)target).BorderTop = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderTopWidth(object target, int value)
		{
			((ElementStyle)target).BorderTopWidth = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCornerDiameter(object target, int value)
		{
			((ElementStyle)target).CornerDiameter = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextAlignment(object target, eStyleTextAlignment value)
		{
			((ElementStyle)target).TextAlignment = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextColorSchemePart(object target, eColorSchemePart value)
		{
			((ElementStyle)target).TextColorSchemePart = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextLineAlignment(object target, eStyleTextAlignment value)
		{
			((ElementStyle)target).TextLineAlignment = value;
		}
		
		/// <summary>
		/// Returns the style used while the mouse button is held down, which can also be passed to
		/// the ElementStyle setters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPanelStyleMouseDown(object target)
		{
			return ((PanelControl)target).StyleMouseDown;
		}
		
		/// <summary>
		/// Returns the style used while the pointer hovers over the panel.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPanelStyleMouseOver(object target)
		{
			return ((PanelControl)target).StyleMouseOver;
		}
		
		/// <summary>
		/// With a cancel button set, pressing Escape on the form clicks that button; a value that
		/// is not an IButtonControl throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormCancelButton(object target, object value)
		{
			((Form)target).CancelButton = (IButtonControl)value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormClientSize(object target, Size value)
		{
			((Form)target).ClientSize = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormBorderStyle(object target, FormBorderStyle value)
		{
			((Form)target).FormBorderStyle = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormMaximizeBox(object target, bool value)
		{
			((Form)target).MaximizeBox = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormMinimizeBox(object target, bool value)
		{
			((Form)target).MinimizeBox = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormLoadHandler(object target, object value)
		{
			((Form)target).Load += (EventHandler)value;
		}
		
		/// <summary>
		/// Passing true runs any layout requests that built up since the matching SuspendLayout;
		/// passing false only lowers the suspend count.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object target, bool value)
		{
			((Control)target).ResumeLayout(value);
		}
		
		/// <summary>
		/// Forces an immediate layout pass, typically after ResumeLayout(false) so that a single
		/// pass covers all the queued changes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object target)
		{
			((Control)target).PerformLayout();
		}
		
		/// <summary>
		/// Closes an ISupportInitialize batch; the component treats the properties set since
		/// BeginInit as one group and may check or apply them at this point.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndComponentInit(object target)
		{
			((System.ComponentModel.ISupportInitialize)target).EndInit();
		}
		
		/// <summary>
		/// Only a DotNetBar TabControl passes this cast, while ResumeContainerLayout below accepts
		/// any Control for the same ResumeLayout call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeTabControlLayout(object target, bool value)
		{
			((DevComponents.DotNetBar.TabControl)target).ResumeLayout(value);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeContainerLayout(object target, bool value)
		{
			((Control)target).ResumeLayout(value);
		}
		
		#endregion
		
		#endregion
	}
}
